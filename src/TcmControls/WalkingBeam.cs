/*
 * Shows one position on a coil line as a stacked panel: a picture box at the top, a filled band
 * with the position name, a band with the coil id, and two buttons at the bottom. Appearance
 * setters store a value and call Invalidate. OnPaint then draws the two bands from the current
 * Height and also resizes and moves the picture box and buttons, so the layout follows the
 * control's size only after a repaint, which OnResize requests. Button presses go out through
 * MoveUpEvent and MoveDownEvent. CoilIdText shows at most CoilLength characters and keeps the full
 * id in FullCoil.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    ///     Summary description for WalkingBeam.
    /// </summary>
    public class WalkingBeam : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Brush for the band fills; OnPaint assigns a new brush in the band's colour before each
        /// fill.
        /// </summary>
        private Brush currentbr = new SolidBrush(Color.LightGray);
        /// <summary>
        /// Outline pen shared by both bands.
        /// </summary>
        private readonly Pen pen = new Pen(Color.Black);
        private PictureBox pox;
        private Button btnDown;
        private Button btnUp;
        private string _Caption1 = "鞍座";
        private string _Caption2 = "AAAAAAAAAA0";
        private Color posfontcolor = Color.White;
        private Color coilfontcolor = Color.Black;
        /// <summary>
        /// Gap in pixels between the control edge and the text for Left and Right alignment; it
        /// also narrows the width used to measure the text.
        /// </summary>
        private int _CaptionMarginSpace = 2;
        /// <summary>
        /// Extra space on each side of the text; only Left and Center alignment read it when
        /// placing the text.
        /// </summary>
        private int _CaptionPadding = 2;
        private int _Posno = 1;
        private SkidControl preskid = null;
        private SkidControl postskid = null;
        private Color _FillColor1 = Color.LightSeaGreen;
        private Color _FillColor2 = Color.White;
        private CaptionOrizontalAlign _CaptionOrizontalAlign = CaptionOrizontalAlign.Center;
        private PosTypeEnum _posType = PosTypeEnum.鞍座;
        private ChannelEnum _channel = ChannelEnum.出口上通道;
        /// <summary>
        /// 当钢卷号超长时,召回钢卷全部钢卷号
        /// </summary>
        [Description("完整的钢卷号")]
        public string FullCoil="";
        /// <summary>
        /// Maximum number of characters CoilIdText shows. Ids longer than this are cut to their
        /// first coilLength characters, and the whole id is kept in FullCoil.
        /// </summary>
        private int coilLength = 10;
        /// <summary>
        /// Read back as -10 whenever the coil text is empty, whatever was last stored; see the
        /// CoilStatus getter.
        /// </summary>
        private int coilstatus = -10;
        private int skType = 0;
        /// <summary>
        /// Raised when btnUp is clicked, with this control as sender; MoveDownEvent is raised the
        /// same way by btnDown.
        /// </summary>
        public event EventHandler<ClickEventAgrs> MoveUpEvent;
        public event EventHandler<ClickEventAgrs> MoveDownEvent;

        public WalkingBeam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 钢卷号长度
        /// </summary>
        [DefaultValue(10), Description("鞍座的钢卷号位置显示钢卷号长度"), Category("Appearance")]
        public int CoilLength
        {
            get { return coilLength; }
            set
            {
                coilLength = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 钢卷 status 值
        /// </summary>
        [Description("钢卷的 status 值，无钢卷默认值：-10"),DefaultValue(-10), Category("Appearance")]
        public int CoilStatus
        {
            // An empty coil text overwrites the stored status with -10 before returning it, so a
            // cleared coil id reads as status -10 even if another value was set. The check looks
            // at the trimmed display text, not at FullCoil.
            get
            {
                if (_Caption2 == "")
                {
                    coilstatus = -10;
                }
                return coilstatus;
            }
            set
            {
                coilstatus = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否可以上卷标记
        /// </summary>
        [DefaultValue("Color.White"), Description("是否可以上卷标记,0:不可以上卷,1:可以上卷（鞍座）,2:中转鞍座（下个位置可以有多个）,3:开卷机"), Category("Appearance")]
        public int SkType
        {
            get
            {
                
                return skType;
            }
            set
            {
                skType = value;
                Invalidate();
            }
        }
        ///<summary>
        ///鞍座名称
        ///</summary>
        [Description("鞍座的名称"), Category("Appearance"), DefaultValue("鞍座")]
        public string PosName
        {
            get { return _Caption1; }
            set
            {
                _Caption1 = value;
                Invalidate();
            }
        }

        /// <summary>
        ///鞍座显示的钢卷号
        /// </summary>
        [Description("鞍座上的钢卷的钢卷号"), Category("Appearance"), DefaultValue("AAAAAAAAAA0")]
        public string CoilIdText
        {
            // Reading this gives FullCoil the stored text if it holds none yet, and trims the text
            // to the current CoilLength. A CoilLength lowered after the text was set therefore
            // takes effect here, while FullCoil keeps the whole id.
            get
            {
                if (FullCoil == "")
                    FullCoil = _Caption2;
                if (_Caption2.Length > coilLength)
                {
                    _Caption2 = _Caption2.Substring(0, coilLength);
                }
                return _Caption2;
            }
            set
            {
                // FullCoil gets the untrimmed value first. Example: with CoilLength 10,
                // "ABCDEFGHIJKL" leaves all 12 characters in FullCoil and displays "ABCDEFGHIJ". A
                // null value throws at the Length check after FullCoil has already been set.
                FullCoil = value;
                if (value.Length > coilLength)
                {
                    value = value.Substring(0, coilLength);
                }
                _Caption2 = value;
                Invalidate();
            }
        }

        /// <summary>
        ///位置号
        /// </summary>
        [Description("鞍座的位置号"), DefaultValue(1), Category("Appearance")]
        public int PosNo
        {
            get { return _Posno; }
            set
            {
                _Posno = value;
                Invalidate();
            }
        }

        /// <summary>
        ///钢卷背景图
        /// </summary>
        /// 
        [Description("鞍座上的钢卷印象图片")]
        public Image poxImage
        {
            // Passes straight through to the picture box, which redraws itself, so no Invalidate
            // is called here.
            get { return pox.Image; }
            set { pox.Image = value; }
        }

        /// <summary>
        ///Position Font Color
        /// </summary>
        [Category("Appearance"), Description("鞍座的安装名称区域的名称字体颜色"), DefaultValue("Color.White")]
        public Color PosFontColor
        {
            get { return posfontcolor; }
            set
            {
                posfontcolor = value;
                Invalidate();
            }
        }

        [Category("Appearance"), Description("鞍座的安装名称位置的名称背景颜色"), DefaultValue("Color.LightSeaGreen")]
        public Color PosBackColor
        {
            get { return _FillColor1; }
            set
            {
                _FillColor1 = value;
                Invalidate();
            }
        }

        [Description("鞍座的钢卷号区域的背景颜色"), Category("Appearance"), DefaultValue("Color.White")]
        public Color CoilBackColor
        {
            get { return _FillColor2; }
            set
            {
                _FillColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        ///Coil Font Color
        /// </summary>
        [Category("Appearance"), Description("鞍座的钢卷号区域的字体颜色"), DefaultValue("Color.Black")]
        public Color CoilFontColor
        {
            get { return coilfontcolor; }
            set
            {
                coilfontcolor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// PreSkid and PostSkid hold plain references to the neighbouring controls; setting them
        /// stores the value without checking it and does not repaint.
        /// </summary>
        [Description("鞍座的前一个位置的安装")]
        public SkidControl PreSkid
        {
            get { return preskid; }
            set { preskid = value; }
        }

        [Description("鞍座的后一个位置的安装")]
        public SkidControl PostSkid
        {
            get { return postskid; }
            set { postskid = value; }
        }

        /// <summary>
        /// 向下按钮的图片设置
        /// </summary>
        [Description("鞍座的安装向下按钮的背景图片")]
        public Image ButtonDImage
        {
            get { return btnDown.Image; }
            set
            {
                btnDown.Image = value;
                Invalidate();
            }
        }

        [Description("鞍座的安装向上按钮的背景图片")]
        public Image ButtonUImage
        {
            get { return btnUp.Image; }
            set
            {
                btnUp.Image = value;
                Invalidate();
            }
        }


        public bool UpEnable
        {
            // Enables or disables the button itself; a disabled button raises no Click when the
            // user presses it, so MoveUpEvent is not raised.
            get { return btnUp.Enabled; }
            set
            {
                btnUp.Enabled = value;
                Invalidate();
            }
        }

        public bool DownEnable
        {
            get { return btnDown.Enabled; }
            set
            {
                btnDown.Enabled = value;
                Invalidate();
            }
        }


        /// <summary>
        ///     The distance in pixels form the control margin to caption text
        /// </summary>
        [Description("The distance in pixels form the control margin to caption text"),
         DefaultValue(16),
         Category("Appearance")]
        public int CaptionMarginSpace
        {
            get { return _CaptionMarginSpace; }
            set
            {
                _CaptionMarginSpace = value;
                Invalidate();
            }
        }


        /// <summary>
        ///     Tell where the text caption is aligned in the control
        /// </summary>
        [Category("Appearance"),
         DefaultValue(CaptionOrizontalAlign.Center),
         Description("Tell where the text caption is aligned in the control")]
        public CaptionOrizontalAlign CaptionOrizontalAlign
        {
            get { return _CaptionOrizontalAlign; }
            set
            {
                _CaptionOrizontalAlign = value;
                Invalidate();
            }
        }


        [Description("Tell what the pos 's type ")]
        [DefaultValue(PosTypeEnum.鞍座)]
        [Category("Appearance")]
        public PosTypeEnum Postype
        {
            get { return _posType; }
            set
            {
                _posType = value;
                Invalidate();
            }
        }

        [DefaultValue(ChannelEnum.出口上通道)]
        [Description("Channel type")]
        [Category("Appearance")]
        public ChannelEnum Channeltype
        {
            get { return _channel; }
            set
            {
                _channel = value;
                Invalidate();
            }
        }


        /// <summary>
        /// The space in pixels arrownd text caption
        /// </summary>
        [Category("Appearance"),
         Description("The space in pixels arrownd text caption"),
         DefaultValue(2)]
        public int CaptionPadding
        {
            get { return _CaptionPadding; }
            set
            {
                _CaptionPadding = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 修改大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // This Invalidate is what moves and resizes the child controls, because OnPaint does
            // that layout.
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Treats a font change as a resize, so the next paint measures the text with the new
            // Font.
            OnResize(e);
            base.OnFontChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //绘制位置的图片显
            int coillen = (Height - pox.Height - 2)/3;
            currentbr = new SolidBrush(_FillColor1);
            e.Graphics.DrawRectangle(pen, 0, pox.Height, Width, coillen);
            // The name fill is 2 pixels shorter than its outline, while the coil band below is
            // filled at full band height.
            e.Graphics.FillRectangle(currentbr, 0, pox.Height, Width, coillen - 2);
            DisplayString(e, _Caption1, 0, pox.Height, Width, coillen, PosFontColor);
            //绘制钢卷号的显示
            currentbr = new SolidBrush(_FillColor2);
            e.Graphics.DrawRectangle(pen, 0, coillen + pox.Height, Width, coillen);
            e.Graphics.FillRectangle(currentbr, 0, coillen + pox.Height, Width, coillen);
            DisplayString(e, _Caption2, 0, coillen + pox.Height, Width, coillen, CoilFontColor);
            // Each button is half the width less one and a quarter of the height. At the default
            // 155 by 122 that is 76 by 30, with btnUp at (0, 92) and btnDown at (155 - 76 + 2 =
            // 81, 92).
            btnUp.Size = new Size(Width/2 - 1, Height/4);
            btnDown.Size = new Size(Width/2 - 1, Height/4);
            Point up = new Point(0, Height - btnUp.Height);
            Point down = new Point(Width - btnUp.Width + 2, Height - btnDown.Height);
            // The picture box's x is (Width - 150) / 2: a width of 155 gives 2, and widths under
            // 150 give a negative x.
            Point posbtn = new Point((Width - 150)/2, 0);
            btnUp.Location = up;
            btnDown.Location = down;
            pox.Location = posbtn;
        }

        /// <summary>
        /// Draws str in the control's Font. Horizontal position comes from CaptionOrizontalAlign
        /// measured across the whole control width, and the text is centred vertically in the band
        /// from y to y + height. An empty string draws nothing.
        /// </summary>
        protected void DisplayString(PaintEventArgs e, string str, int x, int y, int width, int height,Color fontcolor)
        {
            if (str == "") return;
            int offset = 0;
            int leftBoxPosition = 0;
            int rightBoxPosition = 0;
            // Measuring with a maximum width of Width less both margins means a longer string is
            // measured as wrapped, which gives a taller height and moves stringY up.
            SizeF stringSize = e.Graphics.MeasureString(str, Font, Width - CaptionMarginSpace * 2,
                                                        StringFormat.GenericDefault);
            int stringWidth = Convert.ToInt32(stringSize.Width);
            int stringHeight = Convert.ToInt32(stringSize.Height);
            switch (CaptionOrizontalAlign)
            {
                case CaptionOrizontalAlign.Left:
                    leftBoxPosition = CaptionMarginSpace;
                    rightBoxPosition = CaptionMarginSpace + CaptionPadding*2 + stringWidth;
                    break;
                case CaptionOrizontalAlign.Center:
                    // Center example: Width 155, stringWidth 60 and CaptionPadding 2 give (155 -
                    // 60) / 2 - 2 = 45.
                    leftBoxPosition = (Width - stringWidth)/2 - CaptionPadding;
                    rightBoxPosition = (Width - stringWidth)/2 + stringWidth + CaptionPadding;
                    break;
                case CaptionOrizontalAlign.Right:
                    // Right ends the text CaptionMarginSpace pixels from the control's right edge;
                    // CaptionPadding is not used in this case.
                    leftBoxPosition = Width - CaptionMarginSpace - stringWidth;
                    rightBoxPosition = Width - CaptionMarginSpace;
                    break;
                default:
                    leftBoxPosition = CaptionMarginSpace;
                    rightBoxPosition = CaptionMarginSpace;
                    break;
            }
                // The band's x is added to the aligned position; both calls in OnPaint pass 0.
                int stringX = offset + x + leftBoxPosition;            
            // Vertical centring example: a 27 pixel band at y 65 with text 14 pixels high gives 65
            // + 13 / 2 = 71.
            int stringY = y + (height - stringHeight)/2;
            e.Graphics.DrawString(str, Font, new SolidBrush(fontcolor), stringX, stringY);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Raises only when there are subscribers; with none, a click does nothing.
            if (MoveUpEvent != null)
                MoveUpEvent(this, new ClickEventAgrs());
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (MoveDownEvent != null)
                MoveDownEvent(this, new ClickEventAgrs());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on a managed dispose; the base call runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pox = new System.Windows.Forms.PictureBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pox)).BeginInit();
            this.SuspendLayout();
            // 
            // pox
            // 
            this.pox.Location = new System.Drawing.Point(21, 3);
            this.pox.Name = "pox";
            this.pox.Size = new System.Drawing.Size(77, 38);
            this.pox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pox.TabIndex = 5;
            this.pox.TabStop = false;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Image = global::Pribeto.ColdRolling.TcmControl.Properties.Resources.right;
            this.btnDown.Location = new System.Drawing.Point(77, 96);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 26);
            this.btnDown.TabIndex = 4;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.Image = global::Pribeto.ColdRolling.TcmControl.Properties.Resources.left;
            this.btnUp.Location = new System.Drawing.Point(3, 96);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(68, 26);
            this.btnUp.TabIndex = 3;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // WalkingBeam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pox);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Name = "WalkingBeam";
            this.Size = new System.Drawing.Size(155, 122);
            ((System.ComponentModel.ISupportInitialize)(this.pox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
