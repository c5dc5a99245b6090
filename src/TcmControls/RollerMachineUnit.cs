/*
 * Draws one of several rolling-line machine symbols as a Windows Forms control derived from
 * ControlBase, and clips the control to the outline of that symbol. The machine is chosen by
 * ControlType. Properties hold angles, radii, colours and widths; their setters store the value
 * and usually call Invalidate, so changes take effect on the next paint. ControlBase_Paint picks
 * one Draw method, which builds rectangles or point arrays from Width, Height, Thickness,
 * BandSteelWidth, ScissorWidthPercent and BorderWidth and fills them in order. The same shapes
 * then go into a GraphicsPath that RegionControl turns into a Region and passes to SetRegion, so
 * the visible outline is rebuilt on every repaint.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OracleClient;

#endregion

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// The control's appearance depends entirely on ControlType plus the shared fields below. No
    /// geometry is cached, so every paint recomputes both the drawing and the clip region from the
    /// current size and property values.
    /// </summary>
    public class RollerMachineUnit:ControlBase
    {
        
        #region member variable
        /// <summary>
        /// Selects which Draw method ControlBase_Paint runs. The constructor sets it to PieRoller.
        /// </summary>
        private RollerMachineUnitTypes controlType;
        /// <summary>
        /// Used in degrees, as GDI+ measures them: clockwise from the positive x-axis.
        /// DrawOffsetCircle uses it as the start of the first wedge. DrawTriangle reads it only as
        /// 0, 90, 180 or 270 to pick an orientation; any other value, including the default 330,
        /// keeps the upward triangle.
        /// </summary>
        private int angleStart = 330;
        /// <summary>
        /// Width in degrees of each of the two opposite ForeColor wedges in DrawOffsetCircle. The
        /// ForeColor1 wedges fill the remaining 180 - angleSweep of each half.
        /// </summary>
        private int angleSweep = 60;
        /// <summary>
        /// The three radii are percentages of Width. DrawConcentricCircle turns each into a
        /// diameter of 2 * radius * Width / 100, so 50 gives a circle as wide as the control.
        /// </summary>
        private int outerRadius = 50;
        private int middleRadius = 40;
        private int interRadius = 20;
        private Color borderColor = Color.Purple;
        private Color foreColor1 = Color.LightPink;
        /// <summary>
        /// Sets blade and roller widths in the scissor, oiling and welding drawings as
        /// ScissorWidthPercent * Width / 20 pixels. For example, 2 on a 200-pixel-wide control
        /// gives 20.
        /// </summary>
        private int scissorWidthPercent = 2;
        /// <summary>
        /// Thickness, in pixels, of the frame drawn by the two border polygons. Also used as the
        /// top and bottom margin of the blades and rollers.
        /// </summary>
        private int borderWidth = 2;
        #endregion

        #region constructor functions

        public RollerMachineUnit()
            : base()
        {
            // Goes through the property rather than the field, so the initial value also triggers
            // an Invalidate.
            this.ControlType = RollerMachineUnitTypes.PieRoller;
         
            
        }

     
        #endregion
        
        #region Mechine Properties

        [Category("ControlType Properties"),
        DefaultValue(typeof(RollerMachineUnitTypes), "StraightLineTypes.Horizontal")]
        public RollerMachineUnitTypes ControlType
        {
            get { return this.controlType; }
            set
            {
                this.controlType = value;
                // Invalidate only queues a repaint. The drawing and the new clip region are
                // produced later in ControlBase_Paint.
                this.Invalidate();
            }
        }

        #endregion

        #region 扇形

        [Description("扇形起始角"),
         DefaultValue(""),
         Category("Pie Properties")]
        public int AngleStart
        {
            get { return this.angleStart; }
            set
            {
                this.angleStart = value;
                // Changing the angle also changes which triangle orientation DrawTriangle picks,
                // because it switches on the same field.
                this.Invalidate();
            }
        }

        [DefaultValue(""),
        Category("Pie Properties"),
        Description("扇形角度")]
        public int AngleSweep
        {
            get { return this.angleSweep; }
            set
            {
                this.angleSweep = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 卷曲机

        [Description("卷取机外圆半径设置"),
        Category("Crimping Properties"),
        DefaultValue("")]
        public int OuterRadius
        {
            get
            {
                // The getter clamps as well as the setter and writes the clamped value back to the
                // field. A value above 50 becomes 50, which keeps the outer circle's diameter at
                // or below Width.
                if (this.outerRadius > 50) this.outerRadius = 50;
                return this.outerRadius;
            }
            set
            {
                // Same cap as the getter: 60 is stored as 50, and 50 or less is stored unchanged.
                if (value > 50) this.outerRadius = 50;
                else this.outerRadius = value;

                this.Invalidate();
            }
        }
        [DefaultValue(""),
        Category("Crimping Properties"),
        Description("卷取机中圆半径设置")]
        public int MiddleRadius
        {
            get
            {
                // Unlike OuterRadius, a value above 50 is replaced by 30 rather than capped at 50.
                // For example, 70 becomes 30.
                if (this.middleRadius > 50) this.middleRadius = 30;
                return this.middleRadius;
            }
            set
            {
                // A value above 50 stores 30. Only the else branch calls Invalidate, so a replaced
                // value is shown at the next repaint from some other cause.
                if (value > 50) this.middleRadius = 30;
                else
                {
                    this.middleRadius = value;
                    this.Invalidate();
                } 
            }
        }
        [DefaultValue(""),
        Category("Crimping Properties"),
        Description("卷取机内圆半径设置")]
        public int InterRadius
        {
            get
            {
                // A stored value above 50 is replaced by 10 when read. DrawConcentricCircle reads
                // this one through the property, so it sees the replaced value.
                if (this.interRadius > 50) this.interRadius = 10;
                return this.interRadius;
            }
            set
            {
                if (this.interRadius > 50) this.interRadius = 10;
                else
                {
                    this.interRadius = value;
                    this.Invalidate();
                } 
            }
        }
        
        #endregion

        #region  Tirangle

        [Description("矩形边框颜色设置"),
         Category("Border Color"),
         DefaultValue("")]
        public Color BorderColor
        {
            get
            {
                // Used for the two frame polygons in the scissor, oiling, welding and Border
                // drawings.
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }
        [DefaultValue(""),
         Description("组件前景色1"),
         Category("Color Properties")]
        public Color ForeColor1
        {
            // Second fill colour. It is used for the alternate wedges and half discs, the
            // innermost disc of the crimping machine, and the blades and rollers.
            get { return this.foreColor1; }
            set
            {
                this.foreColor1 = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 切头飞剪

        [DefaultValue(""),
        Description("Machine Size (Percent)"),
        Category("Machine Properties")]
        public int ScissorWidthPercent
        {
            get
            {
                // A stored value above 10 resets to 2 when read, which keeps blade widths to at
                // most half the control width (10 * Width / 20).
                if (scissorWidthPercent > 10) scissorWidthPercent = 2;
                return scissorWidthPercent;
            }
            set
            {
                if (scissorWidthPercent > 10) scissorWidthPercent = 2;
                else scissorWidthPercent = value;
                // Invalidates on every assignment, whichever branch ran.
                this.Invalidate();
            }
        }
        #endregion

        #region 边框

        [Description("绘制边框时宽度"),
         DefaultValue("1"),
         Category("Appearance")]
        public int BorderWidth
        {
            // Read straight from the field with no range check. A width larger than half of Width
            // or Height makes the border polygons cross over each other.
            get { return this.borderWidth; }
            set
            {
                this.borderWidth = value;
                this.Invalidate();
            }
        }
        #endregion
        #region private drawing functions

        /// <summary>
        /// Runs on every paint. Each branch both draws the symbol and replaces the control's
        /// Region. A ControlType not listed in the switch draws nothing and leaves the previous
        /// region in place.
        /// </summary>
        protected override void ControlBase_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Thickness comes from ControlBase. The Draw methods here use it as a pixel offset
            // between an outer shape and its inner fill, and fill with brushes, not this pen.
            pen = new Pen(ForeColor, Thickness); 
            // Smoothing applies only to this paint's Graphics, so it has to be set again on every
            // call.
            if (AntiAlias)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            }
            // Each case calls exactly one Draw method with the same Graphics.
            switch (this.ControlType)
            {
                case RollerMachineUnitTypes.PieRoller:
                    DrawOffsetCircle(e.Graphics);
                    break;
                case RollerMachineUnitTypes.HalfRoller:
                    DrawHalfCircle(e.Graphics);
                    break;
                case RollerMachineUnitTypes.CrimpingMachine:
                    DrawConcentricCircle(e.Graphics);
                    break;
                case RollerMachineUnitTypes.Triangle:
                    DrawTriangle(e.Graphics);
                    break;
                case RollerMachineUnitTypes.EntryScissor:
                    DrawEntryScissor(e.Graphics);
                    break;
                case RollerMachineUnitTypes.DiskScissor:
                    DrawDiskScissor(e.Graphics);
                    break;
                case RollerMachineUnitTypes.OilingMachine:
                    DrawOilingMachine(e.Graphics);
                    break;
                case RollerMachineUnitTypes.WeldingMachine:
                    DrawWeldingMachine(e.Graphics);
                    break;
                case RollerMachineUnitTypes.Border:
                    DrawBorder(e.Graphics);
                    break;
            }
        }

        /// <summary>
        /// Draw the offset circle machine
        /// </summary>
        /// <param name="g"></param>
        private void DrawOffsetCircle(Graphics g)
        {
            //外圆矩形
            Rectangle outRect = new Rectangle(0, 0, this.Width, this.Width);
            //内圆矩形
            Rectangle offsetInnerRect = new Rectangle(1, 1, this.Width - 2, this.Width - 2);
            // Inset by Thickness on each side. Because the pies below fill only this rectangle, a
            // ring Thickness pixels wide in BackColor stays visible around them. Both rectangles
            // use Width for their height, so the disc sits in the top Width-by-Width square.
            Rectangle baseRect = new Rectangle(this.Thickness, this.Thickness, this.Width - 2 * this.Thickness, this.Width - 2 * this.Thickness);
           
            // Painted first so the 1-pixel-inset disc starts out in BackColor before the coloured
            // wedges are laid over the inner rectangle.
            g.FillEllipse(new SolidBrush(this.BackColor), offsetInnerRect);
            //内圆矩形
            g.FillEllipse(new SolidBrush(this.BackColor), baseRect);
            //扇形
            g.FillPie(new SolidBrush(this.ForeColor), baseRect, angleStart, angleSweep);
            // The four pies cover a full turn. With the defaults 330 and 60, ForeColor covers
            // 330–30° and 150–210°, and ForeColor1 covers 30–150° and 210–330°, giving two
            // opposite ForeColor wedges.
            g.FillPie(new SolidBrush(this.ForeColor1), baseRect, angleStart + angleSweep, 180 - angleSweep);
            // Uses the AngleStart property and the field angleStart interchangeably. The getter
            // just returns the field, so both give the same value.
            g.FillPie(new SolidBrush(this.ForeColor), baseRect, 180 + AngleStart, angleSweep);
            // Sweep of 180 - angleSweep closes the second half exactly. A sweep above 180 makes
            // this value negative, and GDI+ then draws that pie counter-clockwise.
            g.FillPie(new SolidBrush(this.ForeColor1), baseRect, 180 + AngleStart + angleSweep, 180-angleSweep);
            //绘制用于控件本身的区域
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //画椭圆
            path.AddEllipse(-1, -1, this.Width+2, this.Width+2);
             //去掉不要的地方
            RegionControl(path);
        }
        /// <summary>
        /// Draw the half circle machine
        /// </summary>
        /// <param name="g"></param>
        private void DrawHalfCircle(Graphics g)
        {
            //外圆矩形
            Rectangle outRect = new Rectangle(0, 0, this.Width, this.Width);
            //内圆矩形
            Rectangle baseRect = new Rectangle(this.Thickness, this.Thickness, this.Width - 2 * this.Thickness, this.Width-2*this.Thickness);
            // Fills the full Width-by-Width disc in BackColor. After the two half pies are drawn
            // on the inset rectangle, this disc shows only as the outer ring.
            g.FillEllipse(new SolidBrush(this.BackColor), outRect);
            //内圆矩形
            g.FillEllipse(new SolidBrush(this.BackColor), baseRect);
            //扇形
            g.FillPie(new SolidBrush(this.ForeColor), baseRect, 270, 180);
            // GDI+ angles run clockwise with y downward. The ForeColor pie from 270 sweeping 180
            // covers the right half, and this one from 90 covers the left half.
            g.FillPie(new SolidBrush(this.ForeColor1), baseRect, 90, 180);
            //绘制用于控件本身的区域
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //画椭圆
            path.AddEllipse(0, 0, this.Width, this.Width);
            //去掉不要的地方
            RegionControl(path);
        }
        /// <summary>
        /// Draw the concentric circle machine
        /// </summary>
        /// <param name="g"></param>
        private void DrawConcentricCircle(Graphics g)
        {
            // The colour of the coil comes from ColorSelect for CurInnerID, both defined on
            // ControlBase. So the outer ring reflects that base state rather than a property of
            // this class.
            Color ColorRoll = ColorSelect(CurInnerID);//卷的颜色
            // Despite the name, this is a diameter: 2 * radius% * Width / 100. For Width 200 with
            // the defaults 50, 40 and 20, the three circles are 200, 160 and 80 pixels across.
            int outRadius = 2 * this.outerRadius * this.Width / 100;
            int middleRadius = 2 * this.middleRadius * this.Width / 100;
            // The vertical offset (Width - diameter) / 2 uses Width, not Height, so every circle
            // is centred at (Width/2, Width/2). With Width 200 and diameter 160, the middle
            // rectangle starts at (20, 20).
            int interRadius = 2 * this.InterRadius * this.Width / 100;
            //外圆矩形
            Rectangle outRect = new Rectangle(this.Width/2-outRadius/2, (this.Width - outRadius) / 2, outRadius, outRadius);
            //外圆内部圆矩形
            Rectangle outInnerRect = new Rectangle(this.Width / 2 - outRadius / 2+ this.Thickness, (this.Width - outRadius) / 2+ this.Thickness, outRadius - 2*this.Thickness, outRadius - 2*this.Thickness);
            //中圆矩形
            Rectangle middleRect = new Rectangle(this.Width / 2  - middleRadius / 2, (this.Width - middleRadius) / 2, middleRadius, middleRadius);
            //中圆内部圆矩形
            Rectangle middleInnerRect = new Rectangle(this.Width / 2 - middleRadius / 2 + this.Thickness, (this.Width - middleRadius) / 2 + this.Thickness, middleRadius - 2 * this.Thickness, middleRadius - 2 * this.Thickness);
            //内圆矩形
            Rectangle interRect = new Rectangle(this.Width / 2 - interRadius / 2, (this.Width - interRadius) / 2, interRadius, interRadius);
            //内圆内部圆形矩形
            Rectangle interInnerRect = new Rectangle(this.Width / 2 - interRadius / 2 + this.Thickness, (this.Width - interRadius) / 2 + this.Thickness, interRadius - 2 * this.Thickness, interRadius - 2 * this.Thickness);
           
            // Each circle is painted outer-to-inner: first its full rectangle in BackColor, then
            // its Thickness-inset rectangle in a fill colour. Each later, smaller circle covers
            // the centre of the one before, leaving a BackColor outline around each level.
            g.FillEllipse(new SolidBrush(this.BackColor), outRect);

            //外圆内部
            g.FillEllipse(new SolidBrush(this.BackColor), outInnerRect);
            // The coil colour shows only in the band between the outer circle's inset edge and the
            // middle circle, because the middle circle is painted over its centre.
            g.FillEllipse(new SolidBrush(ColorRoll), outInnerRect);
            //中圆内部
            g.FillEllipse(new SolidBrush(this.BackColor), middleRect);
            g.FillEllipse(new SolidBrush(this.BackColor), middleRect);
            g.FillEllipse(new SolidBrush(this.BackColor), middleInnerRect);
            g.FillEllipse(new SolidBrush(this.ForeColor), middleInnerRect);
            //内圆内部
            g.FillEllipse(new SolidBrush(this.BackColor), interRect);
            g.FillEllipse(new SolidBrush(this.BackColor), interRect);
            g.FillEllipse(new SolidBrush(this.BackColor), interInnerRect);
            g.FillEllipse(new SolidBrush(this.ForeColor1), interInnerRect);
            // With GraphicsPath's default alternate fill mode, a point is inside the region when
            // an odd number of figures cover it. The outer ellipse is added once and every inner
            // ellipse twice, so every point of the outer disc has an odd count and the whole outer
            // disc stays in the region.
            System.Drawing.Drawing2D.GraphicsPath gPath = new System.Drawing.Drawing2D.GraphicsPath();
            //外圆
            gPath.AddEllipse(outRect);
            //外圆内部
            gPath.AddEllipse(outInnerRect);
            gPath.AddEllipse(outInnerRect);
            //中圆
            gPath.AddEllipse(middleRect);
            gPath.AddEllipse(middleRect);
            gPath.AddEllipse(middleInnerRect);
            gPath.AddEllipse(middleInnerRect);
            //内圆
            gPath.AddEllipse(interRect);
            gPath.AddEllipse(interRect);
            gPath.AddEllipse(interInnerRect);
            gPath.AddEllipse(interInnerRect);
            //去掉不要的部位
            RegionControl(gPath);
        }
        /// <summary>
        /// 画精整入口三角
        /// </summary>
        /// <param name="g"></param>
        private void DrawTriangle(Graphics g)
        {
            //内正三角矩形
            int deltaX=(int)(this.Thickness*this.Width + this.Thickness*Math.Sqrt(this.Width*this.Width+4*this.Height*this.Height))/(2*this.Height);
            // deltaX and deltaY move the inner triangle's base corners and apex so its edges sit
            // about Thickness inside the outer ones. With Width 100, Height 100 and Thickness 4:
            // deltaX = (int)(400 + 4 * sqrt(50000)) / 200 = 1294 / 200 = 6 and deltaY = 8, giving
            // the inner points (6,96), (50,8) and (94,96).
            int deltaY = 2 * this.Thickness * this.Height / this.Width;
            //三角形外
            Point[] outPoints = new Point[] {
					 new Point(0,this.Height),
					 new Point(this.Width/2,0),
					 new Point(this.Width,this.Height)
				 };
            //三角形里面
            Point[] inPoints = new Point[] {
					 new Point(deltaX,this.Height-this.Thickness),
					 new Point(this.Width/2,deltaY),
					 new Point(this.Width-deltaX,this.Height-this.Thickness)
				 };
            //倒三角形外
            Point[] outMorePoints = new Point[] {
					 new Point(0,0),
					 new Point(this.Width/2,this.Height),
					 new Point(this.Width,0)
				 };
            //倒三角形里面
            Point[] inMorePoints = new Point[] {
					 new Point(deltaX,this.Thickness),
					 new Point(this.Width/2,this.Height-deltaY),
					 new Point(this.Width-deltaX,this.Thickness)
				 };
            // Recomputed with Width and Height swapped for the sideways triangles. The upward and
            // downward arrays above were built before this line, so they keep the earlier values.
            // Moving these two assignments above those arrays would change their geometry.
            deltaX =(int)(this.Thickness*Math.Sqrt(this.Height*this.Height+4*this.Width*this.Width)+this.Thickness*this.Height)/(2*this.Width);
            // In the sideways arrays deltaY is a horizontal inset and deltaX a vertical one,
            // matching the swapped roles of Width and Height.
            deltaY = 2 * this.Thickness * this.Width / this.Height;
            Point[] outPoints1 = new Point[] {
					 new Point(0,0),
					 new Point(this.Width,this.Height/2),
					 new Point(0,this.Height)
				 };
            //旋转90度
            Point[] inPoints1 = new Point[] {
					 new Point(this.Thickness,deltaX),
					 new Point(this.Width-deltaY,this.Height/2),
					 new Point(this.Thickness,this.Height-deltaX)
				 };
            //继续旋转90度
            Point[] invertPoints1 = new Point[] {
					 new Point(this.Width,0),
					 new Point(0,this.Height/2),
					 new Point(this.Width,this.Height)
				 };
            //继续旋转90度
            Point[] invertPoints = new Point[] {
					 new Point(this.Width-this.Thickness,deltaX),
					 new Point(deltaY,this.Height/2),
					 new Point(this.Width-this.Thickness,this.Height-deltaX)
				 };
            // 0 keeps the upward triangle, 90 points right, 180 points down and 270 points left.
            // Only these exact values change the shape, and no case reads AngleSweep.
            switch (this.angleStart)
            {
                case 0:
                    break;
                case 90:
                    outPoints = outPoints1;
                    inPoints = inPoints1;
                    break;
                case 180:
                    outPoints = outMorePoints;
                    inPoints = inMorePoints;
                    break;
                case 270:
                    outPoints = invertPoints1;
                    inPoints = invertPoints;
                    break;
            }
            // The outer triangle in BackColor, with the inner one in ForeColor on top, gives a
            // Thickness-wide outline.
            g.FillPolygon(new SolidBrush(this.BackColor), outPoints);
            g.FillPolygon(new SolidBrush(this.ForeColor), inPoints);
            g.FillPolygon(new SolidBrush(this.ForeColor), inPoints);
            //绘制用于控件本身的区域
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // By the same odd-count rule as in the crimping drawing, the inner triangle is added
            // twice more, so the resulting region is the whole outer triangle.
            path.AddPolygon(outPoints);
            path.AddPolygon(inPoints);
            path.AddPolygon(inPoints);
            //去掉不要的地方
            RegionControl(path);
        }
        /// <summary>
        /// 画出入口剪
        /// </summary>
        /// <param name="g"></param>
        private void DrawEntryScissor(Graphics g)
        {
            // The strip height plus one Thickness edge line above and one below; the blades stop
            // at these edge lines.
            int bandWidth = this.BandSteelWidth + 2 * this.Thickness;
            //剪刀
            Point[] outScissorPoint = new Point[] {
					 new Point(this.Width/2-this.ScissorWidthPercent*this.Width/20,(this.Height-bandWidth)/3),
					 new Point(this.Width/2-this.ScissorWidthPercent*this.Width/20,this.BorderWidth),
					 new Point(this.Width/2,this.BorderWidth),
                     new Point(this.Width/2,(this.Height-bandWidth)/2)
				 };
            // The lower blade is the mirror of the upper one, right of centre. With Height 120,
            // BandSteelWidth 20, Thickness 2 and BorderWidth 2 (bandWidth 24), the upper blade
            // ends at y 32 on its left edge and 48 on its right. The lower blade starts at y 72 on
            // its left edge and 88 on its right, and both reach to BorderWidth from the frame.
            Point[] inScissorPoint = new Point[] {
					 new Point(this.Width/2,this.Height-this.BorderWidth),
					 new Point(this.Width/2,(this.Height+bandWidth)/2),
                     new Point(this.Width/2+this.ScissorWidthPercent*this.Width/20,this.Height/3+(this.Height+bandWidth)/3),
					 new Point(this.Width/2+this.ScissorWidthPercent*this.Width/20,this.Height-this.BorderWidth)
				 };
            //传动带
            Point[] outBandPoint = new Point[] {
					 new Point(0,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(0,(this.Height-this.BandSteelWidth)/ 2-this.Thickness),
                     new Point(this.Width,(this.Height-this.BandSteelWidth)/ 2-this.Thickness),
                     new Point(this.Width,(this.Height-this.BandSteelWidth)/ 2)
				 };
            // The band is three horizontal strips across the full width: an edge line of Thickness
            // above, the strip itself of BandSteelWidth, and an edge line below. For Height 120
            // and width 20, these cover y 48–50, 50–70 and 70–72.
            Point[] inBandPoint = new Point[] {
					 new Point(0,(this.Height+bandWidth)/ 2),
                     new Point(0,(this.Height+this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+bandWidth)/ 2)
				 };
            Point[] bandPoint = new Point[] {
					 new Point(0,(this.Height+this.BandSteelWidth)/ 2),
					 new Point(0,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+this.BandSteelWidth)/ 2)
				 };
            //边框
            Point[] outBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(0,0),
                     new Point(this.Width,0),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.BorderWidth,this.BorderWidth),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth)
				 };
            // Together with outBorderPoint, this forms a frame BorderWidth thick. That polygon is
            // the top and left strips, and this one is the bottom and right strips. They meet
            // along the diagonals from (0,Height) and (Width,0), which gives mitred corners.
            Point[] inBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.Width,0),
                     new Point(this.Width,this.Height)
				 };
            // Fill order sets what ends up on top: blades first, then the band edges and strip,
            // then the frame. Later fills cover earlier ones where they overlap.
            g.FillPolygon(new SolidBrush(this.ForeColor1), outScissorPoint);
            g.FillPolygon(new SolidBrush(this.ForeColor1), inScissorPoint);
            g.FillPolygon(new SolidBrush(this.BackColor), outBandPoint);
            g.FillPolygon(new SolidBrush(this.BackColor), inBandPoint);
            g.FillPolygon(new SolidBrush(this.ForeColor), bandPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), outBorderPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), inBorderPoint);
            //用于控件本身
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // Every shape drawn is also added to the clip path, so only these shapes remain part
            // of the control's region.
            path.AddPolygon(outScissorPoint);
            path.AddPolygon(inScissorPoint);
            path.AddPolygon(outBandPoint);
            path.AddPolygon(inBandPoint);
            path.AddPolygon(bandPoint);
            path.AddPolygon(outBorderPoint);
            path.AddPolygon(inBorderPoint);
            RegionControl(path);
        }
        /// <summary>
        /// 画出圆盘剪
        /// </summary>
        /// <param name="g"></param>
        private void DrawDiskScissor(Graphics g)
        {
            // The free height above the band, (Height - BandSteelWidth - 2 * Thickness) / 2, is
            // used as each disc's diameter. For Height 120, BandSteelWidth 20 and Thickness 2,
            // that is 48.
            int reelDiameter = (this.Height - 2 * this.Thickness-this.BandSteelWidth) / 2;
            //剪刀
            Rectangle outDiskRect = new Rectangle((this.Width-reelDiameter)/2,0,reelDiameter,reelDiameter);
            // The lower disc starts at the bottom edge of the lower band line, (Height +
            // BandSteelWidth + 2 * Thickness) / 2, which is 72 in the example above.
            Rectangle inDiskRect = new Rectangle((this.Width - reelDiameter) / 2, (this.Height+this.BandSteelWidth+2*this.Thickness) / 2, reelDiameter, reelDiameter);
            //传动带
            Point[] outBandPoint = new Point[] {
					 new Point(0,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(0,(this.Height-this.BandSteelWidth-2*this.Thickness)/ 2),
                     new Point(this.Width,(this.Height-this.BandSteelWidth-2*this.Thickness)/ 2),
                     new Point(this.Width,(this.Height-this.BandSteelWidth)/ 2)
				 };
            // The same three-strip band as in the entry scissor, written with explicit 2 *
            // Thickness offsets.
            Point[] inBandPoint = new Point[] {
					 new Point(0,(this.Height+this.BandSteelWidth+2*this.Thickness)/ 2),
                     new Point(0,(this.Height+this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+this.BandSteelWidth+2*this.Thickness)/ 2)
				 };
            Point[] bandPoint = new Point[] {
					 new Point(0,(this.Height+this.BandSteelWidth)/ 2),
					 new Point(0,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height-this.BandSteelWidth)/ 2),
                     new Point(this.Width,(this.Height+this.BandSteelWidth)/ 2)
				 };
            //边框
            Point[] outBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(0,0),
                     new Point(this.Width,0),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.BorderWidth,this.BorderWidth),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth)
				 };
            Point[] inBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.Width,0),
                     new Point(this.Width,this.Height)
				 };
            // A pie from 0 sweeping 180 is the lower half of the upper disc. For the example it
            // reaches y 48, where the top band line begins.
            g.FillPie(new SolidBrush(this.ForeColor1), outDiskRect, 0, 180);
            // From 180 sweeping 180 is the upper half of the lower disc, so both half discs face
            // the band.
            g.FillPie(new SolidBrush(this.ForeColor1), inDiskRect, 180, 180);
            g.FillPolygon(new SolidBrush(this.BackColor), outBandPoint);
            g.FillPolygon(new SolidBrush(this.BackColor), inBandPoint);
            g.FillPolygon(new SolidBrush(this.ForeColor), bandPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), outBorderPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), inBorderPoint);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //用于控件本身
            path.AddPie(outDiskRect, 0, 180);
            // The clip path uses the same half pies, not full ellipses, so the unused halves of
            // the discs are not part of the control.
            path.AddPie(inDiskRect, 180, 180);
            path.AddPolygon(outBandPoint);
            path.AddPolygon(inBandPoint);
            path.AddPolygon(bandPoint);
            path.AddPolygon(outBorderPoint);
            path.AddPolygon(inBorderPoint);
            RegionControl(path);
        }
        /// <summary>
        /// 画出涂油机
        /// </summary>
        /// <param name="g"></param>
        private void DrawOilingMachine(Graphics g)
        {
            // Base unit for the roller layout. Percent 2 on a 200-pixel-wide control gives 20.
            int scissorWidth = (this.ScissorWidthPercent * this.Width / 20);
            // Top of the upper band edge line. For Height 120, BandSteelWidth 20 and Thickness 2,
            // this is 48.
            int outBandSteelHeignt = (this.Height - this.BandSteelWidth - 2 * this.Thickness) / 2;
            // Bottom of the lower band edge line; 72 for the same numbers. The rollers keep a
            // 2-pixel gap from these lines through the -2 and +2 offsets.
            int inBandSteelHeignt = (this.Height + this.BandSteelWidth + 2 * this.Thickness) / 2;
            // An inverted U: a bar 7 units wide hanging from BorderWidth, with a 5-unit-wide notch
            // cut up from the band side to y = scissorWidth.
            Point[] outroller = new Point[] {
					 new Point(this.Width/2-3*scissorWidth-scissorWidth/2,outBandSteelHeignt-2),
					 new Point(this.Width/2-3*scissorWidth-scissorWidth/2,this.BorderWidth),
                     new Point(this.Width/2+3*scissorWidth+scissorWidth/2,this.BorderWidth),
                     new Point(this.Width/2+3*scissorWidth+scissorWidth/2,outBandSteelHeignt-2),
                     new Point(this.Width/2+2*scissorWidth+scissorWidth/2,outBandSteelHeignt-2),
                     new Point(this.Width/2+2*scissorWidth+scissorWidth/2,scissorWidth),
                     new Point(this.Width/2-2*scissorWidth-scissorWidth/2,scissorWidth),
			         new Point(this.Width/2-2*scissorWidth-scissorWidth/2,outBandSteelHeignt-2)
				 };
            // A single-unit-wide bar centred in the notch. It reaches from one third of the way
            // between scissorWidth and the band down to 2 pixels above the band.
            Point[] innerroller = new Point[] {
					 new Point(this.Width/2-scissorWidth/2,outBandSteelHeignt-2),
					 new Point(this.Width/2-scissorWidth/2,scissorWidth+(outBandSteelHeignt-scissorWidth)/3),
                     new Point(this.Width/2+scissorWidth/2,scissorWidth+(outBandSteelHeignt-scissorWidth)/3),
			         new Point(this.Width/2+scissorWidth/2,outBandSteelHeignt-2)
				 };
            // The mirror of innerroller below the band, running from 2 pixels under the band to
            // two thirds of the same distance further down.
            Point[] outInnerroller = new Point[] {
					 new Point(this.Width/2-scissorWidth/2,inBandSteelHeignt+(outBandSteelHeignt-scissorWidth)*2/3),
					 new Point(this.Width/2-scissorWidth/2,inBandSteelHeignt+2),
                     new Point(this.Width/2+scissorWidth/2,inBandSteelHeignt+2),
			         new Point(this.Width/2+scissorWidth/2,inBandSteelHeignt+(outBandSteelHeignt-scissorWidth)*2/3)
				 };
            // The lower frame around the lower centre bar, closed to the bottom at Height -
            // BorderWidth. Its inner edges step in at inBandSteelHeignt + scissorWidth.
            Point[] inInnerroller = new Point[] {
					 new Point(this.Width/2-3*scissorWidth-scissorWidth/2,this.Height-this.BorderWidth),
					 new Point(this.Width/2-3*scissorWidth-scissorWidth/2,inBandSteelHeignt+2),
                     new Point(this.Width/2-scissorWidth-scissorWidth/2,inBandSteelHeignt+2),
                     new Point(this.Width/2-scissorWidth-scissorWidth/2,inBandSteelHeignt+scissorWidth),
                     new Point(this.Width/2-2*scissorWidth-scissorWidth/2,inBandSteelHeignt+scissorWidth),
                     new Point(this.Width/2-2*scissorWidth-scissorWidth/2,this.Height-scissorWidth),
                     new Point(this.Width/2-2*scissorWidth-scissorWidth/2,this.Height-scissorWidth),
                     new Point(this.Width/2+2*scissorWidth+scissorWidth/2,this.Height-scissorWidth),
                     new Point(this.Width/2+2*scissorWidth+scissorWidth/2,inBandSteelHeignt+scissorWidth),
                     new Point(this.Width/2+scissorWidth+scissorWidth/2,inBandSteelHeignt+scissorWidth),
                     new Point(this.Width/2+scissorWidth+scissorWidth/2,inBandSteelHeignt+2),
                     new Point(this.Width/2+3*scissorWidth+scissorWidth/2,inBandSteelHeignt+2),
                     new Point(this.Width/2+3*scissorWidth+scissorWidth/2,this.Height-this.BorderWidth)
				 };
            //线带
            Point[] outBandPoint = new Point[] {
					 new Point(0,outBandSteelHeignt+this.Thickness),
                     new Point(0,outBandSteelHeignt),
                     new Point(this.Width,outBandSteelHeignt),
                     new Point(this.Width,outBandSteelHeignt+this.Thickness)
				 };
            // Both edge lines are Thickness high, and bandPoint fills the strip between them. So
            // the strip runs from outBandSteelHeignt + Thickness to inBandSteelHeignt - Thickness.
            Point[] inBandPoint = new Point[] {
					 new Point(0,inBandSteelHeignt),
                     new Point(0,inBandSteelHeignt-this.Thickness),
                     new Point(this.Width,inBandSteelHeignt-this.Thickness),
                     new Point(this.Width,inBandSteelHeignt)
				 };
            Point[] bandPoint = new Point[] {
					 new Point(0,inBandSteelHeignt-this.Thickness),
					 new Point(0,outBandSteelHeignt+this.Thickness),
                     new Point(this.Width,outBandSteelHeignt+this.Thickness),
                     new Point(this.Width,inBandSteelHeignt-this.Thickness)
				 };
            Point[] outBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(0,0),
                     new Point(this.Width,0),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.BorderWidth,this.BorderWidth),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth)
				 };
            Point[] inBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.Width,0),
                     new Point(this.Width,this.Height)
				 };
            // Rollers are filled first, and the band and frame are drawn over them, so any overlap
            // shows the band and frame colours.
            g.FillPolygon(new SolidBrush(this.ForeColor1), outroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), innerroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), outInnerroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), inInnerroller);
            g.FillPolygon(new SolidBrush(this.BackColor), outBandPoint);
            g.FillPolygon(new SolidBrush(this.BackColor), inBandPoint);
            g.FillPolygon(new SolidBrush(this.ForeColor), bandPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), outBorderPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), inBorderPoint);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //用于控件本身
            path.AddPolygon(outroller);
            path.AddPolygon(innerroller);
            path.AddPolygon(outInnerroller);
            path.AddPolygon(inInnerroller);
            path.AddPolygon(outBandPoint);
            path.AddPolygon(inBandPoint);
            path.AddPolygon(bandPoint);
            path.AddPolygon(outBorderPoint);
            path.AddPolygon(inBorderPoint);
            RegionControl(path);
        }
        /// <summary>
        /// 画出焊接机
        /// </summary>
        /// <param name="g"></param>
        private void DrawWeldingMachine(Graphics g)
        {
            int outBandSteelHeignt = (this.Height - this.BandSteelWidth - 2 * this.Thickness) / 2;
            // The same unit as in the oiling machine. Here the wide blocks are 2 units across and
            // the necks 2 * (scissorWidth / 3).
            int scissorWidth = (this.ScissorWidthPercent * this.Width / 20);
            // With Height 120, BandSteelWidth 20, Thickness 2, Width 200 and percent 2, the bounds
            // are 48 and 72. The upper block then spans y BorderWidth–32 and x 80–120, and the
            // neck spans y 32–46 and x 94–106.
            int inBandSteelHeignt = (this.Height + this.BandSteelWidth + 2 * this.Thickness) / 2;
            //焊接宽
            Point[] outroller = new Point[] {
					 new Point(this.Width/2-scissorWidth,outBandSteelHeignt*2/3),
					 new Point(this.Width/2-scissorWidth,this.BorderWidth),
                     new Point(this.Width/2+scissorWidth,this.BorderWidth),
			         new Point(this.Width/2+scissorWidth,outBandSteelHeignt*2/3),
				 };
            //窄
            Point[] innerroller = new Point[] {
					 new Point(this.Width/2-scissorWidth/3,outBandSteelHeignt-2),
					 new Point(this.Width/2-scissorWidth/3,outBandSteelHeignt*2/3),
                     new Point(this.Width/2+scissorWidth/3,outBandSteelHeignt*2/3),
			         new Point(this.Width/2+scissorWidth/3,outBandSteelHeignt-2)
				 };
            // Mirrors the upper neck: from 2 pixels under the band down one third of
            // outBandSteelHeignt, which is y 74–88 in the example.
            Point[] outInnerroller = new Point[] {
					 new Point(this.Width/2-scissorWidth/3,inBandSteelHeignt+outBandSteelHeignt/3),
					 new Point(this.Width/2-scissorWidth/3,inBandSteelHeignt+2),
                     new Point(this.Width/2+scissorWidth/3,inBandSteelHeignt+2),
			         new Point(this.Width/2+scissorWidth/3,inBandSteelHeignt+outBandSteelHeignt/3)
				 };
            // The lower block picks up where the lower neck ends and runs to Height - BorderWidth.
            Point[] inInnerroller = new Point[] {
					 new Point(this.Width/2-scissorWidth,this.Height-this.BorderWidth),
					 new Point(this.Width/2-scissorWidth,inBandSteelHeignt+outBandSteelHeignt/3),
                     new Point(this.Width/2+scissorWidth,inBandSteelHeignt+outBandSteelHeignt/3),
			         new Point(this.Width/2+scissorWidth,this.Height-this.BorderWidth)
				 };
            //线带
            Point[] outBandPoint = new Point[] {
					 new Point(0,outBandSteelHeignt+this.Thickness),
                     new Point(0,outBandSteelHeignt),
                     new Point(this.Width,outBandSteelHeignt),
                     new Point(this.Width,outBandSteelHeignt+this.Thickness)
				 };
            // The edge lines and strip match the oiling machine's, so the two symbols line up when
            // placed side by side at the same size.
            Point[] inBandPoint = new Point[] {
					 new Point(0,inBandSteelHeignt),
                     new Point(0,inBandSteelHeignt-this.Thickness),
                     new Point(this.Width,inBandSteelHeignt-this.Thickness),
                     new Point(this.Width,inBandSteelHeignt)
				 };
            Point[] bandPoint = new Point[] {
					 new Point(0,inBandSteelHeignt-this.Thickness),
					 new Point(0,outBandSteelHeignt+this.Thickness),
                     new Point(this.Width,outBandSteelHeignt+this.Thickness),
                     new Point(this.Width,inBandSteelHeignt-this.Thickness)
				 };
            Point[] outBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(0,0),
                     new Point(this.Width,0),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.BorderWidth,this.BorderWidth),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth)
				 };
            Point[] inBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.Width,0),
                     new Point(this.Width,this.Height)
				 };
            // Both electrodes are filled first, then the band, then the frame, which is the same
            // layering as the other band drawings.
            g.FillPolygon(new SolidBrush(this.ForeColor1), outroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), innerroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), outInnerroller);
            g.FillPolygon(new SolidBrush(this.ForeColor1), inInnerroller);
            g.FillPolygon(new SolidBrush(this.BackColor), outBandPoint);
            g.FillPolygon(new SolidBrush(this.BackColor), inBandPoint);
            g.FillPolygon(new SolidBrush(this.ForeColor), bandPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), outBorderPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), inBorderPoint);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //用于控件本身
            path.AddPolygon(outroller);
            path.AddPolygon(innerroller);
            path.AddPolygon(outInnerroller);
            path.AddPolygon(inInnerroller);
            path.AddPolygon(outBandPoint);
            path.AddPolygon(inBandPoint);
            path.AddPolygon(bandPoint);
            path.AddPolygon(outBorderPoint);
            path.AddPolygon(inBorderPoint);
            RegionControl(path);
        }
        /// <summary>
        /// 画出正方形
        /// </summary>
        /// <param name="g"></param>
        private void DrawBorder(Graphics g)
        {
            //反向对角
            Point[] outBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(0,0),
                     new Point(this.Width,0),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.BorderWidth,this.BorderWidth),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth)
				 };
            // This is the bottom-right half of the frame. Together with outBorderPoint it leaves
            // the inside of the square out of both the drawing and the region.
            Point[] inBorderPoint = new Point[] {
					 new Point(0,this.Height),
                     new Point(this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.Height-this.BorderWidth),
                     new Point(this.Width-this.BorderWidth,this.BorderWidth),
			         new Point(this.Width,0),
                     new Point(this.Width,this.Height)
				 };
            // Both halves use BorderColor, so the diagonal seam between them is not visible.
            g.FillPolygon(new SolidBrush(this.BorderColor), outBorderPoint);
            g.FillPolygon(new SolidBrush(this.BorderColor), inBorderPoint);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //用于控件本身
            path.AddPolygon(outBorderPoint);
            // The region is only the frame strip BorderWidth wide, so the middle of the control is
            // not part of its region.
            path.AddPolygon(inBorderPoint);
            RegionControl(path);
        }
        /// <summary>
        /// 绘制控件本身区域
        /// </summary>
        private   void RegionControl(System.Drawing.Drawing2D.GraphicsPath mygraphicsPath)
        {
            //是按填充方式绘制
            System.Drawing.Region myRegion = new Region(mygraphicsPath);
            // The path is disposed here. The Draw methods create a new path on each call and do
            // not touch it after passing it in, and any other caller must do the same.
            mygraphicsPath.Dispose();
            //除去区域,这个非常有用,可写成一个通用过程;拿掉不要的区域
            SetRegion(myRegion);

        }
        #endregion
    }
}
