/*
 * Draws one saddle position as a user control: a top strip that holds either a coil picture or the
 * iCoils1 animation, a name band and a coil-id band beneath it, and up/down and clear buttons on
 * the right. Most properties store a value or forward it to a child control and then call
 * Invalidate, so every change ends in OnPaint, which draws the two text bands and also lays out
 * the child controls again from the current size. Button clicks become MoveUpEvent, MoveDownEvent
 * or ClearEvent, each carrying this control inside a ClickEventAgrs. TrackEventAgrs is a separate
 * payload type that bundles coil data, cut data and a message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Pribeto.ColdRolling.TcmControl;
using Pribeto.ColdRolling.TcmControls;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 鞍座控制类
    /// </summary>
    
    public partial class SkidControl : UserControl
    {
        /// <summary>
        /// 鞍座区域的字体和背景的区域
        /// </summary>
        private Pen pen = new Pen(Color.Black);
        /// <summary>
        /// Brush for the band backgrounds; OnPaint disposes it and replaces it with a new brush in
        /// the band's current colour before each fill, so the colour setters never touch brushes
        /// themselves.
        /// </summary>
        private Brush currentbr = new SolidBrush(Color.LightGray);
        #region Variables
        /// <summary>
        /// Text drawn in the upper (name) band; exposed as PosName.
        /// </summary>
        private string _Caption1 = "鞍座";
        /// <summary>
        /// Text drawn in the lower band, cut to at most coilLength characters when it passes
        /// through CoilIdText; an empty value makes DisplayString draw nothing there.
        /// </summary>
        private string _Caption2 = "AAAAAAAAAA0";
        private Color posfontcolor = Color.White;
        private Color coilfontcolor = Color.Black;
        private int _CaptionMarginSpace = 2;
        private int _CaptionPadding = 2;
        private int _Posno = 1;
        /// <summary>
        /// Neighbouring positions, set from outside through PreSkid and PostSkid; this class only
        /// keeps the references and draws nothing from them.
        /// </summary>
        SkidControl preskid = null;
        SkidControl postskid = null;
        /// <summary>
        /// Background colours of the name band and the coil-id band, read by OnPaint on every
        /// paint.
        /// </summary>
        private Color _FillColor1 = Color.LightSeaGreen;
        private Color _FillColor2 = Color.White;
        private CaptionOrizontalAlign _CaptionOrizontalAlign = CaptionOrizontalAlign.Center;
        private PosTypeEnum _posType = PosTypeEnum.鞍座;
        private ChannelEnum _channel = ChannelEnum.出口上通道;

        /// <summary>
        /// 完整的钢卷号
        /// </summary>
        [Description("完整的钢卷号")]
        public string FullCoil = "";
        //鞍座显示长度
        private int coilLength=10;
        //鞍座的状态
        private int coilstatus = -10;
        //可以上卷标记
        private int skType = 0;
        //显示的字体类型 12号加粗宋体
        private Font _f = new Font("宋体", 12, FontStyle.Bold);
        #endregion

        #region 鞍座的相关事件
        /// <summary>
        /// The MoveUpClick event.
        /// </summary>
        public event EventHandler<ClickEventAgrs> MoveUpEvent;
        /// <summary>
        /// The MoveDownClick event.
        /// </summary>
        public event EventHandler<ClickEventAgrs> MoveDownEvent;
        /// <summary>
        /// The ClearClick event.
        /// </summary>
        public event EventHandler<ClickEventAgrs> ClearEvent;
        #endregion

        #region property
        /// <summary>
        /// 用于鞍座是否显示钢卷的长度
        /// 当设定的长度大于实际长度时候，控制无作用
        /// </summary>
         [Description("鞍座的钢卷号位置显示钢卷号长度")]
        [Category("Appearance")]
        [DefaultValue(10)]
        public int CoilLength
        {
            get { return coilLength; }
            set
            {
                // Only the limit changes here: text already in _Caption2 keeps its length until
                // CoilIdText is read or set again, and characters cut off earlier do not come
                // back, because only FullCoil keeps them.
                coilLength = value;
                Invalidate();
            }
        }
        [Description("钢卷的 status 值，无钢卷默认值：-10")]
        [Category("Appearance")]
        [DefaultValue(-10)]
        public int CoilStatus
        {
            get
            {
                // The empty-text check only resets the coilstatus field; the value returned comes
                // from iCoils1 either way.
                if (_Caption2 == "")
                {
                    coilstatus = -10;
                }
                // OnPaint reads this same iCoils1 value to decide whether the animation is shown.
                return iCoils1.CoilStatus;
            }
            set
            {
                // Stored only in iCoils1; with CheckType.Status a value below -2 or above 5, such
                // as the default -10, makes the next paint hide the animation.
                iCoils1.CoilStatus = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 是否可以上卷标记
        /// </summary>
         [Description("是否可以上卷标记,0:不可以上卷,1:可以上卷（鞍座）,2:中转鞍座（下个位置可以有多个）,3:开卷机")]
        [Category("Appearance")]
        [DefaultValue("Color.White")]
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
        
        /// <summary>
        /// 鞍座上的名称
        /// </summary>
        [Description("鞍座的名称")]
        [DefaultValue("鞍座")]
        [Category("Appearance")]
        public string PosName
        {
            get
            {
                return _Caption1;
            }
            set
            {
                // Drawn in the upper band by OnPaint, using PosFontColor on PosBackColor.
                _Caption1 = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 鞍座的钢卷号
        /// </summary>
        [DefaultValue("AAAAAAAAAA0")]
        [Category("Appearance")]
        [Description("鞍座上的钢卷的钢卷号")]
        public string CoilIdText
        {
            get
            {
                // FullCoil, which keeps the whole id, takes the stored text only if it holds none
                // yet.
                if (this.FullCoil == "")
                    this.FullCoil = _Caption2;
                // The cut is written back into _Caption2, so text stored before coilLength was
                // lowered is shortened for good by the first read; with coilLength 10, an
                // 11-character id keeps only its first 10 characters.
                if (_Caption2.Length > coilLength) 
                {
                    _Caption2 = _Caption2.Substring(0, coilLength);
                }
                return _Caption2;
            }
            set
            {
                //完整的钢卷号赋值
                this.FullCoil = value;
                // FullCoil was assigned just above, so it holds the uncut id; with coilLength 8, a
                // 12-character id leaves all 12 in FullCoil and the first 8 in _Caption2. A null
                // value throws NullReferenceException at this Length check.
                if (value.Length > coilLength)
                {
                    value = value.Substring(0, coilLength);
                }
                _Caption2 = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 鞍座的位置号，用于后续的进度条工具等据以处理
        /// </summary>
        [Description("鞍座的位置号")]
        [Category("Appearance")]
        [DefaultValue(1)]
        public int PosNo
        {
            get
            {
                return _Posno;
            }
            set
            {
                _Posno = value;
                Invalidate();
            }
        }
        [Description("鞍座上的钢卷印象图片")]
        public Image poxImage
        {
            set
            {
                // Sets the picture only; whether it is seen depends on IsVisiblePicture, which
                // also hides iCoils1 on the next paint.
                this.pox.Image =value;
            }
            get 
            {
                return this.pox.Image;
            }
        }

       //鞍座名称字体颜色
        [Description("鞍座的安装名称区域的名称字体颜色")]
        [DefaultValue("Color.White")]
        [Category("Appearance")]
        public Color PosFontColor
        {
            get
            {
                return posfontcolor;
            }
            set
            {
                posfontcolor = value;
                Invalidate();
            }
        }
       //鞍座的背景颜色
        [Description("鞍座的安装名称位置的名称背景颜色")]
        [DefaultValue("Color.LightSeaGreen")]
        [Category("Appearance")]
        public Color PosBackColor
        {
            get
            {
                return _FillColor1;
            }
            set
            {
                _FillColor1 = value;
                Invalidate();
            }
        }
        //清空按钮的显示功能
        [Description("设置清空按钮是否显示")]
        [DefaultValue("BeanBool.true")]
        [Category("Appearance")]
        public bool BtnClearVisiable
        {
            get
            {
                return btnClear.Visible;
            }
            set
            {
                // The designer creates the clear button hidden, so ClearEvent can only be raised
                // once this has been set true.
                btnClear.Visible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 鞍座的钢卷号区域的背景颜色
        /// </summary>
        [Category("Appearance")]
        [Description("鞍座的钢卷号区域的背景颜色")]
        [DefaultValue("Color.White")]
        public Color CoilBackColor
        {
            get
            {
                return _FillColor2;
            }
            set
            {
                _FillColor2 = value;
                Invalidate();
            }
        }
       //鞍座的钢卷号区域的字体颜色
        [Description("鞍座的钢卷号区域的字体颜色")]
        [DefaultValue("Color.Black")]
        [Category("Appearance")]
        public Color CoilFontColor
        {
            get
            {
                return coilfontcolor;
            }
            set
            {
                coilfontcolor = value;
                Invalidate();
            }
        }

        //鞍座的前一个位置
        [Description("鞍座的前一个位置的安装")]
        public SkidControl PreSkid
        {
            get { return preskid; }
            set { preskid = value; }
        }
        //鞍座的后一个位置
        [Description("鞍座的后一个位置的安装")]
        public SkidControl PostSkid
        {
            get { return postskid; }
            set { postskid = value; }
        }

        //鞍座的按钮时间的按钮的图片
        [Description("鞍座的安装向下按钮的背景图片")]
        public Image ButtonDImage
        {
            get { return btnDown.Image;}
            set 
            { 
                btnDown.Image=value;
                Invalidate();
            }
        }
        [Description("鞍座的安装向上按钮的背景图片")]
        public Image ButtonUImage
        {
            get { return btnUp.Image;}
            set
            {
                btnUp.Image=value;
                Invalidate();
            }
        }
        //上下操作按钮是否可以被操作
        public bool UpEnable
        {
            get
            {
                return btnUp.Enabled;
            }
            set
            {
                // A disabled button raises no Click, so MoveUpEvent is not raised while this is
                // false; DownEnable does the same for MoveDownEvent.
                btnUp.Enabled = value;
                Invalidate();
            }
        }
        public bool DownEnable
        {
            get
            {
                return btnDown.Enabled;
            }
            set
            {
                btnDown.Enabled=value;
                Invalidate();
            }
        }
        //是否显示上下操作按钮
        public bool UpVisiable
        {
            get
            {
                return btnUp.Visible;
            }
            set
            {
                // Hiding a button does not free its column: OnPaint still reserves btnUp.Width on
                // the right when sizing the two bands.
                btnUp.Visible = value;
                Invalidate();
            }
        }
        public bool DownVisiable
        {
            get
            {
                return btnDown.Visible;
            }
            set
            {
                btnDown.Visible = value;
                Invalidate();
            }
        }
        //是否显示位置的选框颜色
        public bool CBoxVisiable 
        {
            get
            {
                return cbox.Visible;
            }
            set
            {
                // OnPaint places the check box just above the up button, so it only moves with
                // that button's position.
                cbox.Visible=value;
                Invalidate();
            }
        }
        //是否选中
        public bool Checked
         {
            get
            {
                return cbox.Checked;
            }set
            {
                // Only the check box state changes; no drawing in this class depends on it.
                cbox.Checked=value;
                Invalidate();
            }
            
            
         }
        //名称显示区到卷号显示区间的剧里
        
        [Description("The distance in pixels form the control margin to caption text")]
        [Category("Appearance")]
        [DefaultValue(16)]
        public int CaptionMarginSpace
        {
            get
            {
                return _CaptionMarginSpace;
            }
            set
            {
                _CaptionMarginSpace = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 显示区域的内容显示对其方式
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(CaptionOrizontalAlign.Center)]
        [Description("Tell where the text caption is aligned in the control")]
        public CaptionOrizontalAlign CaptionOrizontalAlign
        {
            get
            {
                return _CaptionOrizontalAlign;
            }
            set
            {
                // Used by DisplayString for both text bands, and it sets the vertical position as
                // well as the horizontal one.
                _CaptionOrizontalAlign = value;
                Invalidate();
            }
        }
       //控件的pos类型
        [Description("Tell what the pos 's type ")]
        [Category("Appearance")]
        [DefaultValue(PosTypeEnum.鞍座)]
        public PosTypeEnum Postype
        {
            get
            {
                return _posType;
            }set
            {
                _posType = value;
                Invalidate();
            }
        }
        //控件通道的类型
        [Description("Channel type")]
        [Category("Appearance")]
        [DefaultValue(ChannelEnum.出口上通道)]
        public ChannelEnum Channeltype
        {
            get { return _channel; }
            set { _channel = value; Invalidate(); }
        }
        /// <summary>
        /// 文字和背景区域边界的间隔
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(2)]
        [Description("The space in pixels arrownd text caption")]
        public int CaptionPadding
        {
            get
            {
                return _CaptionPadding;
            }
            set
            {
                _CaptionPadding = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 文字显示的字体
        /// </summary>
        public Font TextFont
        {
            get
            {
                return _f;
            }
            set
            {
                // DisplayString draws with this font, not with the control's Font property.
                _f = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 工作辊转动动画的内部半径
        /// </summary>
        public int RadiusInner
        {
            get
            {
                return this.iCoils1.RadiusInner;
            }
            set
            {
                // Like the colour, rate and direction properties that follow, this forwards to
                // iCoils1; Invalidate here repaints this control without invalidating its
                // children, so iCoils1 redraws only if its own setter asks for it.
                this.iCoils1.RadiusInner = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 工作辊转动动画的比率
        /// </summary>
        public double IRate
        {
            get { 
                return this.iCoils1.IRate; 
            }
            set { 
                this.iCoils1.IRate=value;
                Invalidate();
            }
        }

        /// <summary>
        /// 工作辊转动动画的主颜色
        /// </summary>
        public Color ColMain {
            get {
                return this.iCoils1.ColMain;
            }
            set { 
                this.iCoils1.ColMain=value;
                Invalidate();
            }
        }

        /// <summary>
        /// 工作辊转动动画的辅助颜色
        /// </summary>
        public Color ColSub
        {
            get
            {
                return this.iCoils1.ColSub;
            }
            set
            {
                this.iCoils1.ColSub = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 工作辊转动动画的方向
        /// </summary>
        public Direct Director {
            get {
                return this.iCoils1.Director;
            }
            set {
                this.iCoils1.Director = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 转动动画的ColSch的状态的颜色
        /// </summary>
        public Color ColReject
        {
            get {
                return this.iCoils1.ColReject;
            }
            set { 
                this.iCoils1.ColReject=value;
                Invalidate();
            }
        }

        public Color ColSch
        {
            get
            {
                return this.iCoils1.ColSch;
            }
            set
            {
                this.iCoils1.ColSch = value;
                Invalidate();
            }
        }

        public Color ColLoad
        {
            get
            {
                return this.iCoils1.ColLoad;
            }
            set
            {
                this.iCoils1.ColLoad = value;
                Invalidate();
            }
        }

        public Color ColConfirm
        {
            get
            {
                return this.iCoils1.ColConfirm;
            }
            set
            {
                this.iCoils1.ColConfirm = value;
                Invalidate();
            }
        }

        public Color ColBook
        {
            get
            {
                return this.iCoils1.ColBook;
            }
            set
            {
                this.iCoils1.ColBook = value;
                Invalidate();
            }
        }

        public Color ColNoWeight
        {
            get
            {
                return this.iCoils1.ColNoWeight;
            }
            set
            {
                this.iCoils1.ColNoWeight = value;
                Invalidate();
            }
        }

        public Color ColWeight
        {
            get
            {
                return this.iCoils1.ColWeight;
            }
            set
            {
                this.iCoils1.ColWeight = value;
                Invalidate();
            }
        }

        public Color ColSend
        {
            get
            {
                return this.iCoils1.ColSend;
            }
            set
            {
                this.iCoils1.ColSend = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Col0 to Col20 each forward one colour to the property of the same name on iCoils1; how
        /// they are chosen is left to iCoils1, with InnerId and CheckType passed through the same
        /// way.
        /// </summary>
        public Color Col0
        {
            get
            {
                return this.iCoils1.Col0;
            }
            set
            {
                this.iCoils1.Col0 = value;
                Invalidate();
            }
        }

        public Color Col1
        {
            get
            {
                return this.iCoils1.Col1;
            }
            set
            {
                this.iCoils1.Col1 = value;
                Invalidate();
            }
        }

        public Color Col2
        {
            get
            {
                return this.iCoils1.Col2;
            }
            set
            {
                this.iCoils1.Col2 = value;
                Invalidate();
            }
        }

        public Color Col3
        {
            get
            {
                return this.iCoils1.Col3;
            }
            set
            {
                this.iCoils1.Col3 = value;
                Invalidate();
            }
        }

        public Color Col4
        {
            get
            {
                return this.iCoils1.Col4;
            }
            set
            {
                this.iCoils1.Col4 = value;
                Invalidate();
            }
        }

        public Color Col5
        {
            get
            {
                return this.iCoils1.Col5;
            }
            set
            {
                this.iCoils1.Col5 = value;
                Invalidate();
            }
        }

        public Color Col6
        {
            get
            {
                return this.iCoils1.Col6;
            }
            set
            {
                this.iCoils1.Col6 = value;
                Invalidate();
            }
        }

        public Color Col7
        {
            get
            {
                return this.iCoils1.Col7;
            }
            set
            {
                this.iCoils1.Col7 = value;
                Invalidate();
            }
        }

        public Color Col8
        {
            get
            {
                return this.iCoils1.Col8;
            }
            set
            {
                this.iCoils1.Col8 = value;
                Invalidate();
            }
        }

        public Color Col9
        {
            get
            {
                return this.iCoils1.Col9;
            }
            set
            {
                this.iCoils1.Col9 = value;
                Invalidate();
            }
        }

        public Color Col10
        {
            get
            {
                return this.iCoils1.Col10;
            }
            set
            {
                this.iCoils1.Col10 = value;
                Invalidate();
            }
        }

        public Color Col11
        {
            get
            {
                return this.iCoils1.Col11;
            }
            set
            {
                this.iCoils1.Col11 = value;
                Invalidate();
            }
        }

        public Color Col12
        {
            get
            {
                return this.iCoils1.Col12;
            }
            set
            {
                this.iCoils1.Col12 = value;
                Invalidate();
            }
        }

        public Color Col13
        {
            get
            {
                return this.iCoils1.Col13;
            }
            set
            {
                this.iCoils1.Col13 = value;
                Invalidate();
            }
        }

        public Color Col14
        {
            get
            {
                return this.iCoils1.Col14;
            }
            set
            {
                this.iCoils1.Col14 = value;
                Invalidate();
            }
        }

        public Color Col15
        {
            get
            {
                return this.iCoils1.Col15;
            }
            set
            {
                this.iCoils1.Col15 = value;
                Invalidate();
            }
        }

        public Color Col16
        {
            get
            {
                return this.iCoils1.Col16;
            }
            set
            {
                this.iCoils1.Col16 = value;
                Invalidate();
            }
        }

        public Color Col17
        {
            get
            {
                return this.iCoils1.Col17;
            }
            set
            {
                this.iCoils1.Col17 = value;
                Invalidate();
            }
        }

        public Color Col18
        {
            get
            {
                return this.iCoils1.Col18;
            }
            set
            {
                this.iCoils1.Col18 = value;
                Invalidate();
            }
        }

        public Color Col19
        {
            get
            {
                return this.iCoils1.Col19;
            }
            set
            {
                this.iCoils1.Col19 = value;
                Invalidate();
            }
        }

        public Color Col20
        {
            get
            {
                return this.iCoils1.Col20;
            }
            set
            {
                this.iCoils1.Col20 = value;
                Invalidate();
            }
        }

        public CheckType CheckType
        {
            // OnPaint reads this: only CheckType.Status ties the animation's visibility to
            // CoilStatus.
            get {
                return this.iCoils1.CheckType;
            }
            set { 
                this.iCoils1.CheckType=value;
                Invalidate();
            }
        }
        /// <summary>
        /// 转动类型的颜色向量的下表
        /// </summary>
        public int InnerId
        {
            get
            {
                return this.iCoils1.InnerId;
            }
            set
            {
                this.iCoils1.InnerId = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 卷的图片是否显示
        /// </summary>
        public bool IsVisiblePicture
        {
            set
            {
                // OnPaint checks this first: when it is true, iCoils1 is hidden whatever the
                // status, so after a paint the picture and the animation never share the top
                // strip.
                this.pox.Visible = value;
                Invalidate();
            }
            get
            {
                return this.pox.Visible;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public SkidControl()
        {
            // Creates and places the child controls; their positions and sizes are set again on
            // every paint.
            InitializeComponent();
        }
        #endregion

        #region Overrides

        // paint and recalc controls position
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The layout of the children lives in OnPaint, so without this repaint a resize would
            // leave the buttons and bands where the last paint put them.
            Invalidate();
        }

        // when the font change it could change the control area
        // for text drawing
        protected override void OnFontChanged(EventArgs e)
        {
            // Goes through OnResize only to request a repaint; the text is drawn with TextFont, so
            // a new Font does not change the bands' text.
            OnResize(e);
            base.OnFontChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //绘制鞍座控件
            e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The space below the top strip is split into two equal bands, with 2 px held back; at
            // the designer size 144x124 with pox 52 high, rectHeight is (124-52-2)/2 = 35, so the
            // name band spans y 52 to 87 and the coil band y 87 to 122.
            int rectHeight = (this.Height - pox.Height - 2) / 2;
            int btnUpWidth = btnUp.Width;
            // The previous brush is disposed before the new one replaces it, so only one brush
            // object stays alive between paints.
            currentbr.Dispose();
            currentbr = new SolidBrush(_FillColor1);//控件区域一

            //绘制名称背景和文字
            Rectangle nameRect = new Rectangle(0, pox.Height, this.Width - btnUpWidth, rectHeight);
            // The outline is drawn before the fill, so the fill covers its top and left edges
            // while the right and bottom edges, one pixel beyond the filled area, stay visible.
            e.Graphics.DrawRectangle(pen, 0, pox.Height, this.Width - btnUpWidth, rectHeight);
            e.Graphics.FillRectangle(currentbr, nameRect);
            DisplayString(e, _Caption1, nameRect, this.PosFontColor);

            //绘制钢卷号背景和文字
            currentbr.Dispose();
            currentbr = new SolidBrush(_FillColor2);//控件区域二
            e.Graphics.DrawRectangle(pen, 0, rectHeight + pox.Height, this.Width - btnUpWidth, rectHeight);
            Rectangle coilRect = new Rectangle(0, rectHeight + pox.Height, this.Width - btnUpWidth, rectHeight);
            e.Graphics.FillRectangle(currentbr, coilRect);
            DisplayString(e, _Caption2, coilRect, this.CoilFontColor);

            // The up and down buttons move into the right-hand column, level with and as tall as
            // the two bands; with the designer sizes each becomes 30x35 at x=114.
            Point up = new Point(this.Width - btnUpWidth, pox.Height);
            Point down = new Point(this.Width - btnUpWidth, pox.Height + rectHeight);
            // The clear button sits 28 px in from the right edge at the top; its height follows a
            // third of the control height, e.g. 124/3-3 = 38.
            Point clear = new Point(this.Width-28, 1);
            Point pCbox = new Point(0, 0);
            //
            btnUp.Location = up;
            btnUp.Size = new System.Drawing.Size(btnUpWidth, rectHeight);

            btnDown.Location = down;
            btnDown.Size = new System.Drawing.Size(btnUpWidth, rectHeight);

            btnClear.Location = clear;
            btnClear.Size = new System.Drawing.Size(25,  this.Height/3-3);

            pox.Location = new Point(0, 0);
            // The picture strip keeps its own height but stretches across the full width left of
            // the button column.
            pox.Size = new System.Drawing.Size( this.Width-btnDown.Width, pox.Height);

            // The check box goes 10 px right of the up button's left edge and 50 px above its top;
            // with pox 52 high that is y=2.
            Point cPos = new Point(up.X+10, up.Y - 50);
            cbox.Location = cPos;

            // Centres iCoils1 over the band width with integer division: (144-30)/2 - 61/2 = 57 -
            // 30 = 27 with the designer sizes.
            int xx = (this.Width - btnDown.Width) / 2-iCoils1.Width / 2;
            iCoils1.Location = new Point(xx, 0);
            // A shown picture hides iCoils1; otherwise, in Status mode, it is hidden for statuses
            // outside -2..5 (e.g. the default -10) and shown inside that range, and in any other
            // CheckType it is shown.
            bool bPic = this.IsVisiblePicture;
            if (!bPic)
            {
                bPic = iCoils1.CheckType == CheckType.Status;
                if (bPic)
                {

                    bPic = iCoils1.CoilStatus < -2 || iCoils1.CoilStatus > 5;
                    if (bPic) iCoils1.Visible = false;
                    else iCoils1.Visible = true;
                }
                else
                {
                    iCoils1.Visible = true;
                }
            }
            else {
                iCoils1.Visible = false;
            }
        }
        //显示的字体颜色
        protected void DisplayString(PaintEventArgs e, string str, Rectangle rect, Color fontcolor)
        {
            // Empty text returns before any StringFormat or brush is created.
            if (str == "")
                return;
            //控制文字显示的类型
            StringFormat sf = new StringFormat();
            // Alignment is applied on both axes, so Left puts text in the band's top-left corner
            // and Right in its bottom-right; any other enum value keeps the StringFormat defaults.
            switch (this.CaptionOrizontalAlign)
            {
                case CaptionOrizontalAlign.Left:
                    //左侧显示
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case CaptionOrizontalAlign.Center:
                    //中部显示
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case CaptionOrizontalAlign.Right:
                    //右侧显示
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            // The text is laid out inside rect, so it wraps or is clipped at the band's edges
            // rather than spilling over; the brush is disposed when the using statement ends.
            using (SolidBrush brush = new SolidBrush(fontcolor)) e.Graphics.DrawString(str, _f, brush, rect, sf);
            sf.Dispose();
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Raises the Click event on Skid Up .
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The args carry this control, so one handler shared by many positions can tell which
            // one was clicked; with no subscribers the click is dropped.
            ClickEventAgrs eventData = new ClickEventAgrs();
            eventData.Skid =this;

            if (MoveUpEvent != null)
                MoveUpEvent(this, eventData);
        }
        /// <summary>
        /// Raises the Click event on Skid Down .
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Same pattern as the up button, raising MoveDownEvent with this control as both
            // sender and Skid.
            ClickEventAgrs eventData = new ClickEventAgrs();
            eventData.Skid =this;
            if (MoveDownEvent != null)
                MoveDownEvent(this, eventData);
        }
        /// <summary>
        /// 清除记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Raises ClearEvent with this control attached; the clear itself is left to
            // subscribers, since nothing here changes the caption or status.
            ClickEventAgrs eventData = new ClickEventAgrs();
            eventData.Skid = this;
            if (ClearEvent != null)
                ClearEvent(this,eventData);
        }
        #endregion


   

    }

    /// <summary>
    /// The ClickEvenAgrs class
    /// </summary>
    public class ClickEventAgrs : EventArgs
    {
        /// <summary>
        /// Set by the raising control to itself; the parameterless constructor leaves it null until
        /// then.
        /// </summary>
        private SkidControl _skid;
        public SkidControl Skid
        {
            get { return _skid; }
            set { _skid = value; }
        }
        public ClickEventAgrs()
        {
        }
    }

    /// <summary>
    /// The TrackingEventAgrs class
    /// </summary>
    //钢卷到位事件
  public  class TrackEventAgrs : EventArgs
    {
        /// <summary>
        /// Public fields filled by the three-argument constructor; the parameterless constructor
        /// leaves all three null.
        /// </summary>
        public CoilData data = null;
        public CutData cut = null;
        public String message = null;
        public TrackEventAgrs()
        {
        }
        public TrackEventAgrs(CoilData data, CutData cut, String message)
        {
            this.cut = cut;
            this.data = data;
            this.message = message;
        }
    }
  
 
}
