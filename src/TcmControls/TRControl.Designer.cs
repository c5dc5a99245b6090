namespace Pribeto.ColdRolling.TcmControls
{
    partial class TRControl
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
            // TRControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TRControl";
            this.Size = new System.Drawing.Size(81, 79);
            this.Load += new System.EventHandler(this.TRControl_Load);
            this.ResumeLayout(false);
        }
    }
}
