namespace Pribeto.ColdRolling.TcmControl
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bandSteel1 = new Pribeto.ColdRolling.TcmControls.BandSteel();
            this.SuspendLayout();
            // 
            // bandSteel1
            // 
            this.bandSteel1.Location = new System.Drawing.Point(12, 12);
            this.bandSteel1.Name = "bandSteel1";
            this.bandSteel1.Size = new System.Drawing.Size(200, 15);
            this.bandSteel1.TabIndex = 0;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(299, 331);
            this.Controls.Add(this.bandSteel1);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
