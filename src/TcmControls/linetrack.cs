/*
 * Draws a fixed left-to-right schematic of a strip line: triangle markers at both ends, roller
 * circles, a looping strip path, and a boxed frame near the right. The strip is drawn as five
 * colored segments, set through Col1 to Col5. Each setter stores its color and invalidates the
 * control, so OnPaint redraws with the new values. Every coordinate comes from the current Width
 * and Height through integer division, so the picture scales with the control but rounds to whole
 * pixels. OnPaint creates all pens and brushes on each call and disposes them before it returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class linetrack :UserControl
    {
        /// <summary>
        /// Black fill for the fixed parts (triangles, rollers, frames); it is only assigned, used
        /// and disposed inside OnPaint.
        /// </summary>
        private Brush brush;
        /// <summary>
        /// One-pixel pen in the Col3 color, used for the slanted lines so they match the Col3 strip
        /// segments.
        /// </summary>
        private Pen pen;
        //定义钢卷颜色
        private System.Drawing.Color col1 = Color.White;
        private System.Drawing.Color col2 = Color.White;
        private System.Drawing.Color col3 = Color.White;
        private System.Drawing.Color col4 = Color.White;
        private System.Drawing.Color col5 = Color.White;
        /// <summary>
        /// One fill brush per strip segment, rebuilt from col1 to col5 on every paint.
        /// </summary>
        private Brush brh1, brh2, brh3, brh4, brh5;
        public linetrack()
        {
            // Applies the same 557 by 133 size that InitializeComponent sets; the worked numbers
            // in OnPaint assume this default.
            InitializeComponent();
            this.Width = 557;
            this.Height = 133;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Runs the resize handling with the font-change arguments before the base font-change
            // handling.
            OnResize(e);
            base.OnFontChanged(e);
        }
        /// <summary>
        /// 入口剪钢卷颜色设置
        /// </summary>
        [DefaultValue("Color.White"), Category("Appreance"), Description("入口剪钢卷颜色设置")]
        public System.Drawing.Color Col1
        {
            get
            {
                return this.col1;
            }
            set
            {
                // Invalidate queues a repaint, so the new color appears on the next OnPaint. The
                // setter does not compare with the old value, so every set repaints.
                this.col1 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 圆盘剪钢卷颜色设置
        /// </summary>
        [DefaultValue("Color.White"), Category("Appreance"), Description("圆盘剪钢卷颜色设置")]
        public System.Drawing.Color Col2
        {
            get
            {
                return this.col2;
            }
            set
            {
                this.col2 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 检测台钢卷颜色设置
        /// </summary>
        [DefaultValue("Color.White"), Category("Appreance"), Description("检测台钢卷颜色设置")]
        public System.Drawing.Color Col3
        {
            get
            {
                return this.col3;
            }
            set
            {
                this.col3 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 钢卷颜色设置
        /// </summary>
        [DefaultValue("Color.White"), Category("Appreance"), Description("钢卷颜色设置")]
        public System.Drawing.Color Col4
        {
            get
            {
                return this.col4;
            }
            set
            {
                this.col4 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 出口剪钢卷颜色设置
        /// </summary>
        [DefaultValue("Color.White"), Category("Appreance"), Description("出口剪钢卷颜色设置")]
        public System.Drawing.Color Col5
        {
            get
            {
                return this.col5;
            }
            set
            {
                this.col5 = value;
                this.Invalidate();
            }
        }
        //设置图形界面
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //设置画笔
            pen = new Pen(col3);
            brush = new SolidBrush(Color.Black);
            brh1 = new SolidBrush(this.col1);
            brh2 = new SolidBrush(this.col2);
            brh3 = new SolidBrush(this.col3);
            brh4 = new SolidBrush(this.col4);
            brh5 = new SolidBrush(this.col5);
            // One diameter for every roller circle: 557 / 30 = 18 pixels at the default width.
            int rollerDiameter = this.Width / 30;    
            // The strip runs as a 5-pixel band from y = Height/2 - 2 (64 at the default height),
            // centred on the middle row. This Col1 segment spans x 0 to Width/6 (0 to 92).
            e.Graphics.FillRectangle(brh1, 0, this.Height / 2 - 2, this.Width / 6, 5);
            // Upper black triangle above the strip at the default size: (39,20), (61,20), (39,58).
            Point p_1 = new Point(this.Width / 14, 20);
            Point p_2 = new Point(this.Width / 14 + this.Width / 25, 20);
            Point p_3 = new Point(this.Width / 14, this.Height / 2 - 8);
            Point[] curvePoints = { p_1, p_2, p_3 };
            e.Graphics.FillPolygon(brush, curvePoints);
            // Reuses the same Point variables for the lower triangle, one pixel to the left:
            // (38,74), (38,113), (16,113).
            p_1.X = this.Width / 14 - 1;
            p_1.Y = this.Height / 2 + 8;
            p_2.X = this.Width / 14 - 1;
            p_2.Y = this.Height - 20;
            p_3.X = this.Width / 14 - this.Width / 25 - 1;
            p_3.Y = this.Height - 20;
            Point[] curvePoints1 = { p_1, p_2, p_3 };
            e.Graphics.FillPolygon(brush, curvePoints1);
            //底架
            e.Graphics.FillRectangle(brush, this.Width / 6 - this.Width / 40, this.Height / 3, this.Width / 20, this.Height / 15);
            // The second block's top is offset by Width/70, which is a width term, not a height
            // term.
            e.Graphics.FillRectangle(brush, this.Width / 6 - this.Width / 40, this.Height * 2 / 3 - this.Width / 70, this.Width / 20, this.Height / 15);
            e.Graphics.FillRectangle(brush, this.Width / 6 - this.Width / 100, this.Height / 3, this.Width / 60, this.Height / 8);
            e.Graphics.FillRectangle(brush, this.Width / 6 - this.Width / 100, this.Height / 2 + 8, this.Width / 60, this.Height / 10);
            // Col2 starts at Width/6, where Col1 ends, and is Width/12 + Width/48 long (46 + 11 =
            // 57). It ends at x 149, which is exactly where the Col3 segment below starts.
            e.Graphics.FillRectangle(brh2, this.Width / 6, this.Height / 2 - 2, this.Width / 12 + this.Width / 48, 5);
            //上、下剪刀
            e.Graphics.FillEllipse(brush, this.Width / 6 + this.Width / 12 - this.Width / 96, this.Height / 5, this.Height / 5, this.Height / 5);
            // The upper and lower circles have a diameter of Height/5, so they scale with height,
            // unlike the Width/30 rollers.
            e.Graphics.FillEllipse(brush, this.Width / 6 + this.Width / 12 - this.Width / 96, this.Height / 2 + 12, this.Height / 5, this.Height / 5);
            //圆盘剪
            e.Graphics.FillEllipse(brush, this.Width / 3, this.Height / 2 - this.Width / 26 - 4, rollerDiameter, rollerDiameter);
            // Col3 segment from x 149, 59 wide, ending at 208 at the default size.
            e.Graphics.FillRectangle(brh3, this.Width / 6 + this.Width / 12 + this.Width / 48, this.Height / 2 - 2, this.Width / 12 + this.Width / 47 + 2, 5);
            // p_1 to p_5 lie one per pixel row (y 64 to 68) of the strip at x = Width/3 + Width/24
            // - 1 (207). p_6 to p_10 lie on rows 3 to 7 of the top rail at x 223. The seven
            // one-pixel lines drawn between them form a solid slanted band rising from the strip
            // to the top rail.
            p_1.X = this.Width / 3 + this.Width / 24 - 1;
            p_1.Y = this.Height / 2 - 2;
            p_2.X = this.Width / 3 + this.Width / 24 - 1;
            p_2.Y = this.Height / 2 - 1;
            p_3.X = this.Width / 3 + this.Width / 24 - 1;
            p_3.Y = this.Height / 2;
            Point p_4 = new Point(this.Width / 3 + this.Width / 24 - 1, this.Height / 2 + 1);
            Point p_5 = new Point(this.Width / 3 + this.Width / 24 - 1, this.Height / 2 + 2);
            Point p_6 = new Point(this.Width / 2 - this.Width / 10, 3);
            Point p_7 = new Point(this.Width / 2 - this.Width / 10, 4);
            Point p_8 = new Point(this.Width / 2 - this.Width / 10, 5);
            Point p_9 = new Point(this.Width / 2 - this.Width / 10, 6);
            Point p_10 = new Point(this.Width / 2 - this.Width / 10, 7);
            Point p_11 = new Point(this.Width / 3 + this.Width / 24, this.Height / 2 + 2);
            Point p_12 = new Point(this.Width / 2 - this.Width / 10, 8);
            Point p_13 = new Point(this.Width / 3 + this.Width / 24 + 1, this.Height / 2 + 2);
            Point p_14 = new Point(this.Width / 2 - this.Width / 10, 9);
            e.Graphics.DrawLine(pen, p_1, p_6);
            e.Graphics.DrawLine(pen, p_2, p_7);
            e.Graphics.DrawLine(pen, p_3, p_8);
            e.Graphics.DrawLine(pen, p_4, p_9);
            e.Graphics.DrawLine(pen, p_5, p_10);
            e.Graphics.DrawLine(pen, p_11, p_12);
            e.Graphics.DrawLine(pen, p_13, p_14);
            // The top rail runs from x = Width/2 - Width/10 (223) to Width/2 (278), 5 pixels high
            // from y 3.
            e.Graphics.FillRectangle(brh3, this.Width / 2 - this.Width / 10, 3, this.Width / 10, 5);
            // Rollers hang under the top rail at y 10, at x 228 and x 255 by default.
            e.Graphics.FillEllipse(brush, this.Width / 2 - this.Width / 10 + this.Width / 100, 10, rollerDiameter, rollerDiameter);
            e.Graphics.FillEllipse(brush, this.Width / 2 - this.Width / 10 + this.Width / 10 - this.Width / 24, 10, rollerDiameter, rollerDiameter);
            // The vertical run at x = Width/2 goes from y 3 down Height - 6 pixels (to 130),
            // linking the top rail to the bottom rail.
            e.Graphics.FillRectangle(brh3, this.Width / 2, 3, 5, this.Height - 6);
            // The bottom rail at y = Height - 8 (125) runs from 278 to 333.
            e.Graphics.FillRectangle(brh3, this.Width / 2, this.Height - 8, this.Width / 10, 5);
            // Rollers sit above the bottom rail: y = 133 - 21 - 12 = 100.
            e.Graphics.FillEllipse(brush, this.Width / 2 + 7, this.Height - this.Width / 26 - 12, rollerDiameter, rollerDiameter);
            e.Graphics.FillEllipse(brush, this.Width / 2 + this.Width / 10 - this.Width / 26 - 2, this.Height - this.Width / 26 - 12, rollerDiameter, rollerDiameter);
            // Climbs from the bottom rail back to the strip row at x = Width/2 + Width/10 (333),
            // Height/2 pixels tall.
            e.Graphics.FillRectangle(brh3, this.Width / 2 + this.Width / 10, this.Height / 2 - 2, 5, this.Height / 2);
            // Back on the centre line, Col3 continues from 333 to 425 at the default size.
            e.Graphics.FillRectangle(brh3, this.Width / 2 + this.Width / 10, this.Height / 2 - 2, this.Width / 6, 5);
            e.Graphics.FillEllipse(brush, this.Width / 2 + this.Width / 10 + 7, this.Height / 2 + 5, rollerDiameter, rollerDiameter);
            //冲孔机架
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 6, this.Height / 2 + 8, this.Width / 10, this.Height / 8);
            // The frame's left edge is x = 278 + 55 + 92 + 27 = 452, and its width is Width*3/40
            // (41). Its top bar is at y = Height/4 - 4 (29), and its bottom bar is at Height*3/4
            // (99).
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20, this.Height / 4 - 4, this.Width * 3 / 40, 4);
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20, this.Height * 3 / 4, this.Width * 3 / 40, 4);
            // The side posts are Height/2 + 8 tall from y 29, so they reach y 103 and cover the
            // 4-pixel bottom bar at 99.
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20, this.Height / 4 - 4, 4, this.Height / 2 + 8);
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20 + this.Width * 3 / 40, this.Height / 4 - 4, 4, this.Height / 2 + 8);
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20, this.Height / 2 + 6, 13, this.Height / 30);
            e.Graphics.FillRectangle(brush, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 20 + this.Width * 3 / 40 - 10, this.Height / 2 + 6, 10, this.Height / 30);
            // Multiplying before dividing keeps precision: 557*41/48 = 475, minus 3 gives 472.
            e.Graphics.FillRectangle(brush, this.Width * 41 / 48 - 3, this.Height / 4 + 6, 9, this.Height / 6);
            e.Graphics.FillRectangle(brush, this.Width * 41 / 48 - 3, this.Height / 2 + this.Height / 20, 9, this.Height / 6);
            // Col4 starts at x 425, where Col3 ends, and is Width/8 (69) wide, so it ends at 494,
            // near the frame's right side (493 plus its 4-pixel post).
            e.Graphics.FillRectangle(brh4, this.Width / 2 + this.Width / 10 + this.Width / 6, this.Height / 2 - 2, this.Width / 8, 5);
            // The width is the full control width, so this Col5 segment runs from 494 past the
            // right border. Drawing is clipped at the edge of the control.
            e.Graphics.FillRectangle(brh5, this.Width / 2 + this.Width / 10 + this.Width / 6 + this.Width / 8, this.Height / 2 - 2, this.Width, 5);
            // The right-hand triangles mirror the left pair around x = Width - Width/20 (530).
            p_1.X = this.Width - this.Width / 20;
            p_1.Y = 20;
            p_2.X = this.Width - this.Width / 20 + this.Width / 25;
            p_2.Y = 20;
            p_3.X = this.Width - this.Width / 20;
            p_3.Y = this.Height / 2 - 8;
            Point[] curvePoints3 = { p_1, p_2, p_3 };
            e.Graphics.FillPolygon(brush, curvePoints3);

            p_1.X = this.Width - this.Width / 20 - this.Width / 25 - 1;
            p_1.Y = this.Height - 20;
            p_2.X = this.Width - this.Width / 20 - 1;
            p_2.Y = this.Height / 2 + 8;
            p_3.X = this.Width - this.Width / 20 - 1;
            p_3.Y = this.Height - 20;
            Point[] curvePoints4 = { p_1, p_2, p_3 };
            e.Graphics.FillPolygon(brush, curvePoints4);
            // Disposes every GDI object created at the top of this method; the next paint creates
            // new ones.
            pen.Dispose();
            brush.Dispose();
            brh1.Dispose(); brh2.Dispose(); brh3.Dispose(); brh4.Dispose(); brh5.Dispose();
        }

        /// <summary>
        /// InitializeComponent attaches this method to the Load event.
        /// </summary>
        private void linetrack_Load(object sender, EventArgs e)
        {

        }
    }
}
