namespace Pribeto.ColdRolling.TcmControls
{
    partial class SkidControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btnClear = new System.Windows.Forms.Button();
            this.pox = new System.Windows.Forms.PictureBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.iCoils1 = new Pribeto.ColdRolling.TcmControl.iCoils();
            this.cbox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Image = Pribeto.ColdRolling.TcmControl.Properties.Resources.id_card_error;
            this.btnClear.Location = new System.Drawing.Point(114, 33);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(30, 28);
            this.btnClear.TabIndex = 3;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pox
            // 
            this.pox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pox.Location = new System.Drawing.Point(3, 0);
            this.pox.Name = "pox";
            this.pox.Size = new System.Drawing.Size(111, 52);
            this.pox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pox.TabIndex = 2;
            this.pox.TabStop = false;
            this.pox.Visible = false;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Image = Pribeto.ColdRolling.TcmControl.Properties.Resources.down;
            this.btnDown.Location = new System.Drawing.Point(114, 93);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(30, 28);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Image = Pribeto.ColdRolling.TcmControl.Properties.Resources.up;
            this.btnUp.Location = new System.Drawing.Point(114, 63);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(30, 28);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // iCoils1
            // 
            this.iCoils1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.iCoils1.CheckType = Pribeto.ColdRolling.TcmControl.CheckType.Status;
            this.iCoils1.Col0 = System.Drawing.Color.Red;
            this.iCoils1.Col1 = System.Drawing.Color.Red;
            this.iCoils1.Col10 = System.Drawing.Color.Red;
            this.iCoils1.Col11 = System.Drawing.Color.Red;
            this.iCoils1.Col12 = System.Drawing.Color.Red;
            this.iCoils1.Col13 = System.Drawing.Color.Red;
            this.iCoils1.Col14 = System.Drawing.Color.Red;
            this.iCoils1.Col15 = System.Drawing.Color.Red;
            this.iCoils1.Col16 = System.Drawing.Color.Red;
            this.iCoils1.Col17 = System.Drawing.Color.Red;
            this.iCoils1.Col18 = System.Drawing.Color.Red;
            this.iCoils1.Col19 = System.Drawing.Color.Red;
            this.iCoils1.Col2 = System.Drawing.Color.Red;
            this.iCoils1.Col20 = System.Drawing.Color.Red;
            this.iCoils1.Col3 = System.Drawing.Color.Red;
            this.iCoils1.Col4 = System.Drawing.Color.Red;
            this.iCoils1.Col5 = System.Drawing.Color.Red;
            this.iCoils1.Col6 = System.Drawing.Color.Red;
            this.iCoils1.Col7 = System.Drawing.Color.Red;
            this.iCoils1.Col8 = System.Drawing.Color.Red;
            this.iCoils1.Col9 = System.Drawing.Color.Red;
            this.iCoils1.ColBook = System.Drawing.Color.Azure;
            this.iCoils1.ColConfirm = System.Drawing.Color.Azure;
            this.iCoils1.ColLoad = System.Drawing.Color.Azure;
            this.iCoils1.ColMain = System.Drawing.Color.SlateGray;
            this.iCoils1.ColNoWeight = System.Drawing.Color.Azure;
            this.iCoils1.ColReject = System.Drawing.Color.Azure;
            this.iCoils1.ColSch = System.Drawing.Color.Azure;
            this.iCoils1.ColSend = System.Drawing.Color.Azure;
            this.iCoils1.ColSub = System.Drawing.Color.White;
            this.iCoils1.ColWeight = System.Drawing.Color.Azure;
            this.iCoils1.Director = Pribeto.ColdRolling.TcmControl.Direct.Horizontal;
            this.iCoils1.InnerId = 0;
            this.iCoils1.IRate = 0.7D;
            this.iCoils1.Location = new System.Drawing.Point(32, 1);
            this.iCoils1.Name = "iCoils1";
            this.iCoils1.RadiusInner = 9;
            this.iCoils1.Size = new System.Drawing.Size(61, 49);
            this.iCoils1.TabIndex = 4;
            // 
            // cbox
            // 
            this.cbox.AutoSize = true;
            this.cbox.Location = new System.Drawing.Point(123, 2);
            this.cbox.Name = "cbox";
            this.cbox.Size = new System.Drawing.Size(15, 14);
            this.cbox.TabIndex = 5;
            this.cbox.UseVisualStyleBackColor = true;
            // 
            // SkidControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbox);
            this.Controls.Add(this.iCoils1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.pox);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.DoubleBuffered = true;
            this.Name = "SkidControl";
            this.Size = new System.Drawing.Size(144, 124);
            ((System.ComponentModel.ISupportInitialize)(this.pox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.PictureBox pox;
        private System.Windows.Forms.Button btnClear;
        private Pribeto.ColdRolling.TcmControl.iCoils iCoils1;
        private System.Windows.Forms.CheckBox cbox;
    }
}
