namespace Pribeto.ColdRolling.TcmControls
{
    partial class ConnectState
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.connLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // connLab
            // 
            this.connLab.Location = new System.Drawing.Point(3, 0);
            this.connLab.Name = "connLab";
            this.connLab.Size = new System.Drawing.Size(78, 32);
            this.connLab.TabIndex = 0;
            this.connLab.Text = "ConnectName";
            // 
            // ConnectState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connLab);
            this.Name = "ConnectState";
            this.Size = new System.Drawing.Size(84, 32);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label connLab;
    }
}
