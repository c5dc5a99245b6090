/*
 * Base for strip-tracking display controls. It holds the current and previous coil numbers, the
 * fill amount and a palette of 21 colours indexed by internal coil number, and leaves painting to
 * subclasses. InitializeComponent, called first in the constructor, wires Paint to the abstract
 * ControlBase_Paint, so each repaint goes to the subclass. Every appearance setter calls
 * Invalidate to queue that repaint. ColorSelect turns an internal number into its palette colour.
 * SetRegion lets a subclass change the control's shape without a needless redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 控件基类
    /// </summary>
    public abstract class ControlBase : Control
    {
        #region Fields

        #region 带钢显示相关属性

        /// <summary>
        /// 内编号最大值
        /// </summary>
        private int InneridMax = 20;

        /// <summary>
        /// 带钢显示宽度
        /// </summary>
        private int bandSteelWidth = 15;

        /// <summary>
        /// 预内钢卷号
        /// </summary>
        private int preInnerID = 0;

        /// <summary>
        /// 现内钢卷号
        /// </summary>
        private int curInnerID = 0;

        /// <summary>
        /// 预钢卷号
        /// </summary>
        private string preCoilID = "XXXXX";

        /// <summary>
        /// 现钢卷号
        /// </summary>
        private string curCoilID = "XXXXX";

        /// <summary>
        /// 填充长度占比
        /// </summary>
        private Int32 fillPercent = 0;

        /// <summary>
        /// 充满长度(米)
        /// </summary>
        private Int32 fillLength = 20;

        /// <summary>
        /// 工艺段长度(米)
        /// </summary>
        private Int32 sumLength = 0;

        /// <summary>
        /// 填充哪种长度标志
        /// </summary>
        public Int32 flag = -10;

        /// <summary>
        /// 内钢卷0号填充色
        /// </summary>
        private Color cor0 = Color.Gray;

        /// <summary>
        /// 内钢卷1号填充色
        /// </summary>
        private Color cor1 = Color.Green;

        /// <summary>
        /// 内钢卷2号填充色
        /// </summary>
        private Color cor2 = Color.Honeydew;

        /// <summary>
        /// 内钢卷3号填充色
        /// </summary>
        private Color cor3 = Color.HotPink;

        /// <summary>
        /// 内钢卷4号填充色
        /// </summary>
        private Color cor4 = Color.Ivory;

        /// <summary>
        /// 内钢卷5号填充色
        /// </summary>
        private Color cor5 = Color.Lavender;

        /// <summary>
        /// 内钢卷6号填充色
        /// </summary>
        private Color cor6 = Color.LawnGreen;

        /// <summary>
        /// 内钢卷7号填充色
        /// </summary>
        private Color cor7 = Color.LightBlue;

        /// <summary>
        /// 内钢卷8号填充色
        /// </summary>
        private Color cor8 = Color.LightCoral;

        /// <summary>
        /// 内钢卷9号填充色
        /// </summary>
        private Color cor9 = Color.LightGoldenrodYellow;

        /// <summary>
        /// 内钢卷10号填充色
        /// </summary>
        private Color cor10 = Color.LightPink;

        /// <summary>
        /// 内钢卷11号填充色
        /// </summary>
        private Color cor11 = Color.LightSkyBlue;

        /// <summary>
        /// 内钢卷12号填充色
        /// </summary>
        private Color cor12 = Color.LightSlateGray;

        /// <summary>
        /// 内钢卷13号填充色
        /// </summary>
        private Color cor13 = Color.LimeGreen;

        /// <summary>
        /// 内钢卷14号填充色
        /// </summary>
        private Color cor14 = Color.Magenta;

        /// <summary>
        /// 内钢卷15号填充色
        /// </summary>
        private Color cor15 = Color.MediumAquamarine;

        /// <summary>
        /// 内钢卷16号填充色
        /// </summary>
        private Color cor16 = Color.MediumOrchid;

        /// <summary>
        /// 内钢卷17号填充色
        /// </summary>
        private Color cor17 = Color.MediumPurple;

        /// <summary>
        /// 内钢卷18号填充色
        /// </summary>
        private Color cor18 = Color.MediumTurquoise;

        /// <summary>
        /// 内钢卷19号填充色
        /// </summary>
        private Color cor19 = Color.MistyRose;

        /// <summary>
        /// 内钢卷20号填充色
        /// </summary>
        private Color cor20 = Color.OldLace;

        #region 线相关属性

        /// <summary>
        /// 线的厚度
        /// </summary>
        private Int32 thickness;

        /// <summary>
        /// 抗锯齿
        /// </summary>
        private Boolean antiAlias;

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlBase()
        {
            // Attaching ControlBase_Paint here means the subclass override handles painting from
            // the first repaint on.
            InitializeComponent();
            // SupportsTransparentBackColor must be on before BackColor is set to Transparent
            // below, because WinForms throws ArgumentException for a transparent back colour
            // without it. ResizeRedraw repaints the whole control on every resize, not only the
            // newly exposed area.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            // With Selectable off, the control does not take focus from a click and is skipped
            // when tabbing through the form.
            SetStyle(ControlStyles.Selectable, false);
            // Going through the property also calls Invalidate. Before the window handle exists,
            // that call has no effect.
            Thickness = 0;
            antiAlias = true;
            BackColor = Color.Transparent;
            ForeColor = Color.CadetBlue;
            // Double buffering paints into an off-screen buffer first, which keeps the frequent
            // Invalidate calls from the setters from flickering.
            DoubleBuffered = true;
        }

        #region 字段访问器

        /// <summary>
        /// 控件相关画笔
        /// </summary>
        protected Pen pen;

        #endregion

        #region Event Handlers

        /// <summary>
        /// 子类重绘绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void ControlBase_Paint(Object sender, PaintEventArgs e);

        /// <summary>
        /// 设置控件区域：与当前区域相同时不再设置，因为设置区域会使控件重绘
        /// </summary>
        protected void SetRegion(Region region)
        {
            // Region.Equals needs a Graphics to compare the two regions. The using statement
            // covers only the if, so the Graphics is released before Region is assigned.
            using (Graphics g = CreateGraphics())
                if (Region != null && Region.Equals(region, g))
                {
                    // The caller hands over ownership of region. When it matches the current one,
                    // it is disposed here and the control keeps its existing Region, so the caller
                    // must not use the object after the call.
                    region.Dispose();
                    return;
                }
            // When the control has no Region yet, the comparison is skipped and the new region is
            // always applied. Assigning a Region clips drawing and hit testing to it and repaints
            // the control.
            Region = region;
        }

        #endregion

        #region Final Finalizers

        /// <summary>
        /// Releases the unmanaged resources used by the ControlBase and optionally releases
        /// the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged
        /// resources.
        /// </param>
        protected override void Dispose(Boolean disposing)
        {
            // The pen is released only on an explicit Dispose, not on the finalizer path, where
            // other managed objects must not be touched. A subclass that never creates a pen
            // leaves it null and nothing is released.
            if (disposing && pen != null)
            {
                pen.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Method

        /// <summary>
        /// 颜色选择
        /// </summary>
        /// <param name="coilid"></param>
        /// <returns></returns>
        public Color ColorSelect(int coilid)
        {
            // The starting value is replaced on every path, since the default branch also assigns.
            Color color = Color.Aquamarine;
            switch (coilid)
            {
                // Internal numbers 0 to 20 map to Cor0 to Cor20 in order. For example, coil 3 is
                // drawn with Cor3, which is HotPink unless it was changed.
                case 0: color = Cor0;
                    break;
                case 1: color = Cor1;
                    break;
                case 2: color = Cor2;
                    break;
                case 3: color = Cor3;
                    break;
                case 4: color = Cor4;
                    break;
                case 5: color = Cor5;
                    break;
                case 6: color = Cor6;
                    break;
                case 7: color = Cor7;
                    break;
                case 8: color = Cor8;
                    break;
                case 9: color = Cor9;
                    break;
                case 10: color = Cor10;
                    break;
                case 11: color = Cor11;
                    break;
                case 12: color = Cor12;
                    break;
                case 13: color = Cor13;
                    break;
                case 14: color = Cor14;
                    break;
                case 15: color = Cor15;
                    break;
                // This case reads the field cor16 instead of the Cor16 property. The getter only
                // returns that field, so the colour is the same.
                case 16: color = cor16;
                    break;
                case 17: color = Cor17;
                    break;
                case 18: color = Cor18;
                    break;
                case 19: color = Cor19;
                    break;
                case 20: color = Cor20;
                    break;
                // Any number outside 0 to 20, such as -1 or 21, gets the no-strip colour Cor0, so
                // an unknown coil is drawn like an empty line.
                default: color = Cor0;
                    break;
            }

            return color;
        }

        #endregion

        #region 属性专用

        #region 线相关属性

        /// <summary>
        /// 抗锯齿 Gets or sets a value indicating whether AntiAlias.
        /// </summary>
        [DefaultValue(true)]
        [Category("Line Properties")]
        public Boolean AntiAlias
        {
            get
            {
                // The value is only stored here; no code in this class applies it to drawing.
                return antiAlias;
            }

            set
            {
                // Invalidate queues a repaint, so a change made at run time shows on the next
                // paint without further calls.
                antiAlias = value;
                //请求重绘
                Invalidate();
            }
        }

        /// <summary>
        /// 设置线宽(缩放比) Gets or sets Thickness.
        /// </summary>
        [DefaultValue(0)]
        [Category("Line Properties")]
        public Int32 Thickness
        {
            get
            {
                return thickness;
            }

            set
            {
                // No range check is made, so zero or negative values are stored as given. The
                // constructor starts it at 0.
                thickness = value;
                //请求重绘
                Invalidate();
            }
        }

        /// <summary>
        /// 设置带卷厚度，缩放时使用 Gets or sets BandSteelWidth.
        /// </summary>
        [DefaultValue("15")]
        [Category("Appearance")]
        [Description("带钢宽度")]
        public int BandSteelWidth
        {
            get
            {
                return bandSteelWidth;
            }
            set
            {
                // Any integer is accepted without a check. The field starts at 15, and a change
                // shows on the next repaint.
                bandSteelWidth = value;
                //请求重绘
                Invalidate();
            }
        }

        #endregion

        #region 内部函数

        /// <summary>
        /// 控件背景颜色
        /// </summary>
        public override Color BackColor
        {
            get
            {
                // This passes straight through to the base property.
                return base.BackColor;
            }
            set
            {
                // A Transparent value is accepted only because the constructor turned on
                // SupportsTransparentBackColor.
                base.BackColor = value;
            }
        }

        /// <summary>
        /// 从右往左跟踪，和RTL一样
        /// </summary>
        [DefaultValue("")]
        [Description("带钢跟踪方向")]
        [Category("Appearance")]
        public override RightToLeft RightToLeft
        {
            get
            {
                // The value is kept by the base Control. Nothing in this class reads it, so any
                // effect on the tracking direction depends on the subclass's painting.
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        /// <summary>
        /// 预内钢卷号
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内部钢卷编号")]
        public int PreInnerID
        {
            get
            {
                return preInnerID;
            }
            set
            {
                // Setting this directly does not touch CurInnerID. The CurInnerID setter writes
                // this field itself, bypassing this setter.
                preInnerID = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 预钢卷号
        /// </summary>
        [Description("钢卷号")]
        [Category("Appearance")]
        [DefaultValue("")]
        public string PreCoilID
        {
            get
            {
                return preCoilID;
            }
            set
            {
                // Setting this directly leaves CurCoilID as it was. The CurCoilID setter
                // overwrites this value on every call.
                preCoilID = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 现内钢卷号
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("内部钢卷编号")]
        public int CurInnerID
        {
            get
            {
                // A stored value above InneridMax reads back as 0 and is also written back as 0,
                // so this getter can change the field.
                if (curInnerID > InneridMax)
                    curInnerID = 0;
                return curInnerID;
            }
            set
            {
                // The previous number changes only when the value really changes. With 5 current,
                // setting 7 gives Pre 5 and Cur 7; setting 7 again leaves Pre at 5.
                if (curInnerID != value)
                {
                    preInnerID = curInnerID;
                }
                // An id above InneridMax (20) is stored as 0.
                if (value > InneridMax)
                    curInnerID = 0;
                else
                    curInnerID = value;

                // Continuing the example, setting 25 next records 7 as previous and stores 0, so
                // ColorSelect gives Cor0. Negative values are not clamped and are stored as given.
                Invalidate();
            }
        }

        /// <summary>
        /// 现钢卷号
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("钢卷号")]
        public string CurCoilID
        {
            get
            {
                return curCoilID;
            }
            set
            {
                // Unlike CurInnerID, the previous coil number is overwritten on every set, even
                // with the same value. Starting from XXXXX, setting A and then A again leaves both
                // PreCoilID and CurCoilID as A.
                this.preCoilID = this.CurCoilID;
                curCoilID = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢填充比例
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("带钢跟踪百分比")]
        public Int32 FillPercent
        {
            get
            {
                return fillPercent;
            }
            set
            {
                // flag records which fill setter ran last: 1 after FillPercent or SumLength, 0
                // after FillLength, and -10 before either. No range check is made, so values
                // outside 0 to 100 are stored as given.
                fillPercent = value;   //充满百分比
                flag = 1;  //采用百分比绘图方式
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢充满长度(米)
        /// </summary>
        [DefaultValue("")]
        [Description("带钢跟踪长度")]
        [Category("Appearance")]
        public Int32 FillLength
        {
            get
            {
                return fillLength;
            }
            set
            {
                fillLength = value;   //充满长度
                // Setting the length switches flag to 0 even if FillPercent was set earlier, so
                // whichever of these setters runs last decides the drawing mode. The field starts
                // at 20.
                flag = 0;  //采用长度绘图方式
                Invalidate();
            }
        }
            

        /// <summary>
        /// 带钢跟踪段总长度
        /// </summary>
        [Category("Appearance")]
        [Description("带钢跟踪总长度")]
        [DefaultValue("")]
        public Int32 SumLength
        {
            get
            {
                return sumLength;
            }
            set
            {
                // The total length switches flag back to 1. Setting SumLength after FillLength
                // therefore undoes the length mode that FillLength chose.
                sumLength = value;   //总长度
                flag = 1;  //采用百分比绘图方式
                Invalidate();
            }
        }

        

        #region 钢卷填色属性

        /// <summary>
        /// 无带钢时颜色
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("无带钢时颜色设置")]
        public Color Cor0
        {
            get
            {
                // Besides number 0, ColorSelect also returns this colour for any number outside 0
                // to 20, so changing it also recolours unknown coils.
                return cor0;
            }
            set
            {
                cor0 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪1号色
        /// </summary>
        [Category("Appearance")]
        [Description("内编号为1的带钢跟踪颜色")]
        [DefaultValue("")]
        public Color Cor1
        {
            get
            {
                return cor1;
            }
            set
            {
                // Each colour setter stores the value and calls Invalidate. The palette fields
                // belong to each instance, so only this control repaints with the new colour.
                cor1 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪2号色
        /// </summary>
        [Description("内编号为2的带钢跟踪颜色")]
        [DefaultValue("")]
        [Category("Appearance")]
        public Color Cor2
        {
            get
            {
                return cor2;
            }
            set
            {
                cor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪3号色
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内编号为3的带钢跟踪颜色")]
        public Color Cor3
        {
            get
            {
                return cor3;
            }
            set
            {
                cor3 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪4号色
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("内编号为4的带钢跟踪颜色")]
        public Color Cor4
        {
            get
            {
                return cor4;
            }
            set
            {
                cor4 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪5号色
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内编号为5的带钢跟踪颜色")]
        public Color Cor5
        {
            get
            {
                return cor5;
            }
            set
            {
                cor5 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪6号色
        /// </summary>
        [Description("内编号为6的带钢跟踪颜色")]
        [Category("Appearance")]
        [DefaultValue("")]
        public Color Cor6
        {
            get
            {
                return cor6;
            }
            set
            {
                cor6 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪7号色
        /// </summary>
        [Category("Appearance")]
        [Description("内编号为7的带钢跟踪颜色")]
        [DefaultValue("")]
        public Color Cor7
        {
            get
            {
                return cor7;
            }
            set
            {
                cor7 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪8号色
        /// </summary>
        [Description("内编号为8的带钢跟踪颜色")]
        [Category("Appearance")]
        [DefaultValue("")]
        public Color Cor8
        {
            get
            {
                return cor8;
            }
            set
            {
                cor8 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪9号色
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("内编号为9的带钢跟踪颜色")]
        public Color Cor9
        {
            get
            {
                return cor9;
            }
            set
            {
                cor9 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪10号色
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内编号为10的带钢跟踪颜色")]
        public Color Cor10
        {
            get
            {
                return cor10;
            }
            set
            {
                cor10 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪11号色
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内编号为11的带钢跟踪颜色")]
        public Color Cor11
        {
            get
            {
                return cor11;
            }
            set
            {
                cor11 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪12号色
        /// </summary>
        [DefaultValue("")]
        [Description("内编号为12的带钢跟踪颜色")]
        [Category("Appearance")]
        public Color Cor12
        {
            get
            {
                return cor12;
            }
            set
            {
                cor12 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪13号色
        /// </summary>
        [Description("内编号为13的带钢跟踪颜色")]
        [Category("Appearance")]
        [DefaultValue("")]
        public Color Cor13
        {
            get
            {
                return cor13;
            }
            set
            {
                cor13 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪14号色
        /// </summary>
        [Description("内编号为14的带钢跟踪颜色")]
        [Category("Appearance")]
        [DefaultValue("")]
        public Color Cor14
        {
            get
            {
                return cor14;
            }
            set
            {
                cor14 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪15号色
        /// </summary>
        [DefaultValue("")]
        [Description("内编号为15的带钢跟踪颜色")]
        [Category("Appearance")]
        public Color Cor15
        {
            get
            {
                return cor15;
            }
            set
            {
                cor15 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪16号色
        /// </summary>
        [Description("内编号为16的带钢跟踪颜色")]
        [DefaultValue("")]
        [Category("Appearance")]
        public Color Cor16
        {
            get
            {
                return cor16;
            }
            set
            {
                // This is the field that ColorSelect reads directly for number 16, so a change
                // here takes effect there too.
                cor16 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪17号色
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("内编号为17的带钢跟踪颜色")]
        public Color Cor17
        {
            get
            {
                return cor17;
            }
            set
            {
                cor17 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪18号色
        /// </summary>
        [DefaultValue("")]
        [Description("内编号为18的带钢跟踪颜色")]
        [Category("Appearance")]
        public Color Cor18
        {
            get
            {
                return cor18;
            }
            set
            {
                cor18 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪19号色
        /// </summary>
        [DefaultValue("")]
        [Description("内编号为19的带钢跟踪颜色")]
        [Category("Appearance")]
        public Color Cor19
        {
            get
            {
                return cor19;
            }
            set
            {
                cor19 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 带钢跟踪20号色
        /// </summary>
        [DefaultValue("")]
        [Description("内编号为20的带钢跟踪颜色")]
        [Category("Appearance")]
        public Color Cor20
        {
            get
            {
                return cor20;
            }
            set
            {
                // Cor20 is the highest index ColorSelect maps. It matches InneridMax, so a value
                // read from CurInnerID never points past it.
                cor20 = value;
                Invalidate();
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// This runs once, from the constructor, so the Paint handler is attached only once. The
        /// Name set here is CoilBase, not the class name.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "CoilBase";
            Paint += new PaintEventHandler(ControlBase_Paint);
        }
    }
}
