namespace Pribeto.ColdRolling.TcmControls
{
    partial class linetrack
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // linetrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "linetrack";
            this.Size = new System.Drawing.Size(557, 133);
            this.Load += new System.EventHandler(this.linetrack_Load);
            this.ResumeLayout(false);
        }
    }
}
