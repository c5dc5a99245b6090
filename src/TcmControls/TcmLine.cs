/*
 * Draws a horizontal divider line with a caption set into a gap in it. Every appearance property
 * stores its value and calls Invalidate, so all drawing happens in OnPaint. OnPaint picks the
 * line's y position from LineVerticalAlign and places a caption box TextWidth pixels wide
 * according to TextOrizontalAlign. It draws TextTitle into that box, then draws the line in two
 * pieces, one on each side of the box. The gap width comes only from TextWidth, which is never
 * measured from the text, so a caller must set it to fit the caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    ///     Summary description for TcmLine.
    /// </summary>
    public class TcmLine : UserControl
    {
        private Color _BackColor;
        private string text = "";
        private LineVerticalAlign _LineVerticalAlign = LineVerticalAlign.Middle;
        private CaptionOrizontalAlign textOrizontalAlign = CaptionOrizontalAlign.Left;
        private Color textFontColor = Color.Black;
        /// <summary>
        /// Font used to draw the caption; painting draws with this field, so the inherited Font
        /// property does not change how the caption looks.
        /// </summary>
        private Font _f = new Font("宋体", 12, FontStyle.Bold);
        private Color lineColor = Color.DimGray;
        private int lineThickness = 1;       
        /// <summary>
        /// Width in pixels of both the caption box and the gap cut out of the line; zero makes both
        /// inner endpoints equal, so the line is drawn unbroken.
        /// </summary>
        private int textWidth;
        private IContainer components = null;

        public TcmLine()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        /// <summary>
        /// 文字内容
        /// </summary>
        [Description("The text displayed on the line"),
         DefaultValue(""),
         Category("Appearance")]
        public string TextTitle
        {
            get { return text; }
            set
            {
                text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Setting it repaints with a new gap size; it is not derived from TextTitle or TextFont,
        /// so changing those alone leaves the gap as it was.
        /// </summary>
        public int TextWidth
        {
            get { return textWidth; }
            set
            {
                textWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 文字字体的颜色
        /// </summary>
        [Description("鞍座的安装名称区域的名称字体颜色"), Category("Appearance"), DefaultValue("Color.White")]
        public Color TextFontColor
        {
            get { return textFontColor; }
            set
            {
                textFontColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 文字字体
        /// </summary>
        public Font TextFont
        {
            get { return _f; }
            set
            {
                _f = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Tell where the text caption is aligned in the control
        /// </summary>
        [Category("Appearance"),
         DefaultValue(CaptionOrizontalAlign.Left),
         Description("Tell where the text caption is aligned in the control")]
        public CaptionOrizontalAlign TextOrizontalAlign
        {
            get { return textOrizontalAlign; }
            set
            {
                textOrizontalAlign = value;
                Invalidate();
            }
        }

        public LineVerticalAlign LineVerticalAlign
        {
            get { return _LineVerticalAlign; }
            set
            {
                _LineVerticalAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        [Category("Appearance"), Description("背景颜色"), DefaultValue("Control")]
        public override Color BackColor
        {
            // The override keeps its own backing field instead of the base storage, so the getter
            // returns only what was set through this property.
            get { return _BackColor; }
            set
            {
                _BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 线条的颜色
        /// </summary>
        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                lineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 线条的宽度
        /// </summary>
        public int LineThickness
        {
            get { return lineThickness; }
            set
            {
                lineThickness = value;
                Invalidate();
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Routes a font change through OnResize before the base handler raises FontChanged.
        /// </summary>
        protected override void OnFontChanged(System.EventArgs e)
        {
            OnResize(e);
            base.OnFontChanged(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The y coordinate shared by both line segments. Middle example: Height 51 gives
            // Ceiling(25.5) = 26, minus 1 = 25; Height 50 gives 25 - 1 = 24. Top and Bottom stay 2
            // pixels in from the edge.
            int vertLinePosition;
            switch (LineVerticalAlign)
            {
                case LineVerticalAlign.Top:
                    vertLinePosition = 2;
                    break;
                case LineVerticalAlign.Middle:
                    vertLinePosition = System.Convert.ToInt32(System.Math.Ceiling(Size.Height / 2.0)) - 1;
                    break;
                case LineVerticalAlign.Bottom:
                    vertLinePosition = Size.Height - 2;
                    break;
                // An alignment value outside the three named ones puts the line on the top pixel
                // row.
                default:
                    vertLinePosition = 0;
                    break;
            }

            // Each case below fills titleBounds plus the two inner endpoints linePoint1 and
            // linePoint2, which mark where the gap for the caption starts and ends.
            StringFormat format = new StringFormat();
            Rectangle titleBounds;
            Point linePoint1, linePoint2;
            switch (TextOrizontalAlign)
            {
                // Left and Right keep an 8 pixel margin from the control edge. The text's vertical
                // position differs by case: Left aligns it to the top of the box, Center to the
                // middle and Right to the bottom.
                case CaptionOrizontalAlign.Left:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;
                    titleBounds = new Rectangle(8, 0,
                                                textWidth, this.Height);
                    linePoint1 = new Point(8, vertLinePosition);
                    linePoint2 = new Point(8 + textWidth, vertLinePosition);
                    using (SolidBrush brush = new SolidBrush(TextFontColor)) e.Graphics.DrawString(TextTitle, _f, brush, titleBounds,format);
                    break;
                case CaptionOrizontalAlign.Center:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // Center example: Width 182 and textWidth 60 give a box and gap from 91 - 30 =
                    // 61 to 121; odd values round down in each integer division.
                    linePoint1 = new Point(this.Width / 2 - textWidth / 2, vertLinePosition);
                    linePoint2 = new Point(this.Width / 2 - textWidth / 2 + textWidth, vertLinePosition);
                    titleBounds = new Rectangle(this.Width/2 - textWidth/2, 0,
                                                textWidth, this.Height);
                    using (SolidBrush brush = new SolidBrush(TextFontColor)) e.Graphics.DrawString(TextTitle, _f, brush, titleBounds,format);
                    break;
                case CaptionOrizontalAlign.Right:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Far;
                    // Right example: Width 182 and textWidth 60 give a box and gap from 182 - 60 -
                    // 8 = 114 to 174.
                    linePoint1 = new Point(this.Width - textWidth - 8, vertLinePosition);
                    linePoint2 = new Point(this.Width - 8, vertLinePosition);
                    titleBounds = new Rectangle(this.Width - textWidth - 8, 0,
                                                textWidth, this.Height);
                    using (SolidBrush brush = new SolidBrush(TextFontColor)) e.Graphics.DrawString(TextTitle, _f, brush, titleBounds, format);
                    break;
                // For an unnamed alignment no caption is drawn, but the gap is still left at the
                // Left position.
                default:
                    linePoint1 = new Point(8, vertLinePosition);
                    linePoint2 = new Point(8 + textWidth, vertLinePosition);
                    break;
            }

            //绘制线条，跳过字符显示位置
            using (Pen linePen = new Pen(LineColor, LineThickness)) e.Graphics.DrawLines(linePen, new Point[] { new Point(0, vertLinePosition), linePoint1 });
            // The pen's width spreads around the line's centre row, so with a LineThickness above
            // one a Top or Bottom line can be partly cut off at the control edge.
            using (Pen linePen = new Pen(LineColor, LineThickness)) e.Graphics.DrawLines(linePen, new Point[] { linePoint2, new Point(Width, vertLinePosition) });
            format.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on a managed dispose; the base call runs in
            // both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TcmLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TcmLine";
            this.Size = new System.Drawing.Size(182, 51);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
