/*
 * Holds the band steel control's appearance settings. Each setter repaints the control. The paint
 * handler picks a drawing routine from the shape, the rotation and, for inclines, the slash
 * direction. The helpers supply those routines with the fill percentage, taken from a percent or a
 * length share, and with the slope geometry of inclined segments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 带钢控件：按形状和角度选择绘制方法
    /// </summary>
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// 带钢形状
        /// </summary>
        private CoilShapeTypes coilShapeType = CoilShapeTypes.Lineshape;

        /// <summary>
        /// 旋转角度
        /// </summary>
        private RotationAngles angleRotation = RotationAngles.Zero;

        /// <summary>
        /// 斜线形式
        /// </summary>
        private SteelSlashEnum steelSlash = SteelSlashEnum.LeftSlash;

        /// <summary>
        /// 左侧段长度占比
        /// </summary>
        private int zLeftSideLengthPercent = 40;

        /// <summary>
        /// 弧线扇形起始角
        /// </summary>
        private int startAngle = 180;

        /// <summary>
        /// 弧线扇形扫过角
        /// </summary>
        private int sweepAngle = 90;

        /// <summary>
        /// 弧线内侧颜色
        /// </summary>
        private Color innerColor = Color.White;

        /// <summary>
        /// Like every setter here, the value is stored without checks and Invalidate shows it on
        /// the next paint.
        /// </summary>
        [Category("Appearance")]
        [Description("带钢形状")]
        public CoilShapeTypes CoilShapeType
        {
            get { return coilShapeType; }
            set
            {
                coilShapeType = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("旋转角度")]
        public RotationAngles AngleRotation
        {
            get { return angleRotation; }
            set
            {
                angleRotation = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("斜线形式")]
        public SteelSlashEnum SteelSlash
        {
            get { return steelSlash; }
            set
            {
                steelSlash = value;
                Invalidate();
            }
        }

        /// <summary>
        /// No range is enforced; the Z routines read whatever is stored.
        /// </summary>
        [Category("Appearance")]
        [Description("左侧段长度占宽度(90/270度Z型为高度)的百分比")]
        public int ZLeftSideLengthPercent
        {
            get { return zLeftSideLengthPercent; }
            set
            {
                zLeftSideLengthPercent = value;
                Invalidate();
            }
        }

        [Category("Pie Properties")]
        [Description("弧线扇形起始角")]
        public int StartAngle
        {
            get { return startAngle; }
            set
            {
                startAngle = value;
                Invalidate();
            }
        }

        [Category("Pie Properties")]
        [Description("弧线扇形扫过角")]
        public int SweepAngle
        {
            get { return sweepAngle; }
            set
            {
                sweepAngle = value;
                Invalidate();
            }
        }

        [Category("Pie Properties")]
        [Description("弧线内侧颜色")]
        public Color InnerColor
        {
            get { return innerColor; }
            set
            {
                innerColor = value;
                Invalidate();
            }
        }

        protected override void ControlBase_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (AntiAlias)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
            }
            switch (CoilShapeType)
            {
                // Only 180 and 270 degrees have a right-angle routine; at 0 or 90 degrees nothing
                // is drawn.
                case CoilShapeTypes.RightAngle:
                    if (AngleRotation == RotationAngles.OneHundredEighty) OneHundredEightyRightAngleBandSteel(g);
                    else if (AngleRotation == RotationAngles.TwoHundredSeventy) TwoHundredSeventyRightAngleBandSteel(g);
                    break;
                // Any angle other than 0, 90 or 180 falls to the 270-degree routine.
                case CoilShapeTypes.Zshape:
                    if (AngleRotation == RotationAngles.Zero) ZeroZshapeBandSteel(g);
                    else if (AngleRotation == RotationAngles.Ninety) NinetyZshapeBandSteel(g);
                    else if (AngleRotation == RotationAngles.OneHundredEighty) OneHundredEightyZshapeBandSteel(g);
                    else TwoHundredSeventyZshapeBandSteel(g);
                    break;
                case CoilShapeTypes.Ushape:
                    if (AngleRotation == RotationAngles.Zero) ZeroUshapeBandSteel(g);
                    else if (AngleRotation == RotationAngles.Ninety) NinetyUshapeBandSteel(g);
                    else if (AngleRotation == RotationAngles.OneHundredEighty) OneHundredEightyUshapeBandSteel(g);
                    else TwoHundredSeventyUshapeBandSteel(g);
                    break;
                // Here the rotation chooses only the orientation: 0 and 180 share one drawing, and
                // the other angles share the vertical one.
                case CoilShapeTypes.Lineshape:
                    if (AngleRotation == RotationAngles.Zero || AngleRotation == RotationAngles.OneHundredEighty) Horizontal(g);
                    else Vertical(g);
                    break;
                // Inclines are drawn only at 0 and 180 degrees, where the slash chooses the slope
                // direction; at other angles nothing is drawn.
                case CoilShapeTypes.InclineShape:
                    if (AngleRotation == RotationAngles.Zero)
                    {
                        if (SteelSlash == SteelSlashEnum.LeftSlash) HorizontalDownRightIncline(g);
                        else HorizontalUpRightIncline(g);
                    }
                    else if (AngleRotation == RotationAngles.OneHundredEighty)
                    {
                        if (SteelSlash == SteelSlashEnum.LeftSlash) InclineDownRightHorizontal(g);
                        else InclineUpRightHorizontal(g);
                    }
                    break;
                case CoilShapeTypes.Curve:
                    // The curve ignores both the rotation and the slash.
                    CurveIncline(g);
                    break;
            }
        }

        /// <summary>
        /// 填充百分比：flag为1按百分比，为0按充满长度/总长度，未设置时返回n
        /// </summary>
        private int SetFillStyle(int n)
        {
            // In percent mode FillPercent is returned as it stands. In length mode the share is
            // truncated to whole percent: FillLength 50 of SumLength 200 gives 25, and 1 of 3
            // gives 33. A SumLength of 0 falls through to n instead of dividing by zero.
            if (flag == 1)
                return FillPercent;
            if (flag == 0 && SumLength != 0)
                return FillLength * 100 / SumLength;
            return n;
        }

        /// <summary>
        /// 斜段的倾角θ：tanθ = (Height - BandSteelWidth - 2*Thickness) / run
        /// </summary>
        private double InclineAngle(int h, double run)
        {
            // Rise is the height less the strip and its two borders. For h = 110, BandSteelWidth
            // 20, Thickness 2 and run 64, atan2(86, 64) is about 53.3 degrees. Atan2 also copes
            // with a run of 0, giving 90 degrees.
            return Math.Atan2(h - BandSteelWidth - 2 * Thickness, run);
        }

        /// <summary>
        /// 带钢内外折角的水平偏移：BandSteelWidth*tan(θ/2)
        /// </summary>
        private int GetInterS(int w, int h, int zw)
        {
            // For w = 160, zw = 64 and the values above, the run is 96 and θ is about 41.9
            // degrees. tan(20.9 degrees) is about 0.382, so 20 * 0.382 rounds to 8.
            return (int)Math.Round(BandSteelWidth * Math.Tan(InclineAngle(h, w - zw) / 2));
        }

        /// <summary>
        /// 边线的水平偏移
        /// </summary>
        private int GetInterSL(int ff)
        {
            // Integer arithmetic truncates: ff 8 with Thickness 2 and BandSteelWidth 20 gives 16 /
            // 20 = 0.
            return ff * Thickness / BandSteelWidth;
        }

        /// <summary>
        /// 带钢在边缘处的竖直高度：BandSteelWidth/cosθ
        /// </summary>
        private int GetInterSA(int w, int h, int zw, int ff, int ffl)
        {
            // The run is widened by ffl. With θ about 41.9 degrees, cos is about 0.744, so a
            // 20-pixel strip becomes 20 / 0.744 ≈ 26.9, rounded to 27 pixels tall.
            return (int)Math.Round(BandSteelWidth / Math.Cos(InclineAngle(h, w - zw + ffl)));
        }

        /// <summary>
        /// 边线在边缘处的竖直高度
        /// </summary>
        private int GetInterSB(int ffa)
        {
            // Scales the vertical strip height by the border share, truncated: ffa 27 gives 27 * 2
            // / 20 = 2.
            return ffa * Thickness / BandSteelWidth;
        }

        /// <summary>
        /// 按路径设置控件区域
        /// </summary>
        private void RegionControl(GraphicsPath path)
        {
            SetRegion(new Region(path));
        }
    }
}
