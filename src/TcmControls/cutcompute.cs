/*
 * Draws a ruler-style gauge: two horizontal rails with 25 tick marks, a framed bar between them,
 * and a pair of triangular markers on a vertical line placed at Cutlong out of a fixed total of
 * 1200. The bar is filled with Cutbackcolor, and its left part up to the marker with CutColor.
 * Setters, resizes and font changes call Invalidate, and OnPaint recomputes all geometry from
 * Width and Height.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class cutcompute : UserControl
    {
        public cutcompute()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The pen and brushes are recreated on every paint from the current colours.
        /// </summary>
        private Pen pen;
        private Brush brush;
        private Brush cutbackBrush;
        private Brush cutBrush;




        private Color cutbackcolor = Color.Yellow;
        [Description("钢卷背景颜色设置")]
        [DefaultValue("Color.Yellow")]
        [Category("Appearance")]
        public Color Cutbackcolor
        {
            get
            {
                return cutbackcolor;
            }
            set
            {
                cutbackcolor = value;
                Invalidate();

            }
        }

        private Color cutcolor = Color.White;
        [Description("剪切长度钢卷颜色设置")]
        [DefaultValue("Color.Yellow")]
        [Category("Appearance")]
        public Color CutColor
        {
            get
            {
                return cutcolor;
            }
            set
            {
                cutcolor = value;
                Invalidate();

            }
        }

        private int cutlong = 1200;
        [Description("剪切长度")]
        [Category("Appearance")]
        [DefaultValue("1200")]
        public int Cutlong
        {
            get
            {
                return cutlong;
            }
            set
            {
                cutlong = value;
                Invalidate();

            }
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            this.OnResize(e);
            base.OnFontChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const int cuttocklong = 1200;//定尺总长
            // Only the upper bound is enforced. It is written straight into the field, so Cutlong
            // reads 1200 afterwards without triggering another paint.
            if (cutlong > cuttocklong) cutlong = cuttocklong;
            pen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
            cutBrush = new SolidBrush(cutcolor);
            Point p1 = new Point();
            Point p2 = new Point();
            // The rails are 2 pixels high, start at Width/26 and span Width - Width/13, leaving
            // roughly Width/26 on each side. At the designer width 1280 they run from x=49 to
            // 1231.
            e.Graphics.FillRectangle(brush, this.Width / 26, this.Height / 6, this.Width - this.Width / 13, 2);
            e.Graphics.FillRectangle(brush, this.Width / 26, this.Height * 5 / 6, this.Width - this.Width / 13, 2);
            // Ticks sit at Width/26*(i+1) with the division done first, so at width 1280 they fall
            // every 49 pixels from 49 to 1225, a few pixels short of the rail end. Every fourth
            // tick (i=0, 4, ..., 24) runs from the control edge to the rail; the others are short,
            // giving six groups of four intervals.
            for (int i = 0; i < 25; i++)
            {
                if (i == 0 || i == 4 || i == 8 || i == 12 || i == 16 || i == 20 || i == 24)
                {
                    p1.X = this.Width / 26 * (i + 1);
                    p1.Y = 0;
                    p2.X = this.Width / 26 * (i + 1);
                    p2.Y = this.Height / 6;
                    e.Graphics.DrawLine(pen, p1, p2);
                    p1.X = this.Width / 26 * (i + 1);
                    p1.Y = this.Height / 6 * 5;
                    p2.X = this.Width / 26 * (i + 1);
                    p2.Y = this.Height;
                    e.Graphics.DrawLine(pen, p1, p2);
                }
                else
                {
                    p1.X = this.Width / 26 * (i + 1);
                    p1.Y = this.Height / 12;
                    p2.X = this.Width / 26 * (i + 1);
                    p2.Y = this.Height / 6;
                    e.Graphics.DrawLine(pen, p1, p2);
                    p1.X = this.Width / 26 * (i + 1);
                    p1.Y = this.Height / 6 * 5 + 1;
                    p2.X = this.Width / 26 * (i + 1);
                    p2.Y = this.Height / 11 * 10;
                    e.Graphics.DrawLine(pen, p1, p2);
                }
            }
            //定尺框
            e.Graphics.DrawRectangle(pen, this.Width / 26, this.Height / 3, this.Width - this.Width / 13, this.Height / 3);
            // The background fill is inset one pixel so the black frame stays visible.
            cutbackBrush = new SolidBrush(cutbackcolor);
            e.Graphics.FillRectangle(cutbackBrush, this.Width / 26 + 1, this.Height / 3 + 1, this.Width - this.Width / 13 - 1, this.Height / 3 - 1);
            // The marker x is cutlong scaled over the bar width, multiplying before dividing so
            // integer division loses little. Example at width 1280 with Cutlong 600: 600*1182/1200
            // + 49 = 640. The upper triangle points down at the frame top, with its base about 8
            // pixels higher.
            Point p11 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26, this.Height / 3 - 2);//长刀
            Point p21 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26 + 4, this.Height / 6 * 2 - 8);
            Point p31 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26 - 4, this.Height / 6 * 2 - 8);
            Point[] p1lines ={               //长刀提示
                                  p11,
                                  p21,
                                  p31
                              };
            // FillClosedCurve fills a smooth closed curve through the three points, so the outline
            // lines drawn next supply the sharp triangle edges.
            e.Graphics.FillClosedCurve(brush, p1lines);
            Point p12 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26, this.Height / 6 + 3);//长刀
            e.Graphics.DrawLine(pen, p11, p12);
            e.Graphics.DrawLine(pen, p11, p21);
            e.Graphics.DrawLine(pen, p11, p31);
            e.Graphics.DrawLine(pen, p21, p31);
            // The lower triangle mirrors the upper one. Its tip is 3 pixels below Height/6*4, near
            // the frame bottom, and its base is 5 pixels lower, so it points up.
            Point p13 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26, this.Height / 6 * 4 + 3);//长刀
            Point p23 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26 + 4, this.Height / 6 * 4 + 8);
            Point p33 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26 - 4, this.Height / 6 * 4 + 8);
            Point[] p3lines ={               //长刀提示
                                  p13,
                                  p23,
                                  p33
                              };
            e.Graphics.DrawLines(pen, p3lines);
            e.Graphics.DrawLine(pen, p13, p33);
            e.Graphics.FillClosedCurve(brush, p3lines);
            Point p14 = new Point((cutlong) * (this.Width - this.Width / 13) / cuttocklong + this.Width / 26, this.Height / 6 * 5 - 3);//长刀
            e.Graphics.DrawLine(pen, p13, p14);

            // Drawn last, over the background, from the frame's left edge to the marker, using the
            // same scaling as the marker x.
            e.Graphics.FillRectangle(cutBrush, this.Width / 26 + 1, this.Height / 3 + 1, (cutlong) * (this.Width - this.Width / 13) / cuttocklong - 1, this.Height / 3 - 1);
        }
    }
}
