/*
 * A WinForms control that paints one straight section of line equipment: a 5-pixel band across the
 * middle in ColorLine, plus two dim-gray triangles pointing away from the band, one above it and
 * one below. When Cty is Cuttype.入口剪, it also draws slanted strokes at the right end and four
 * dim-gray rectangles. Setting either property calls Invalidate so that OnPaint redraws. All pens
 * and brushes are created and disposed inside each paint.
 */
namespace Pribeto.ColdRolling.TcmControls {
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using System.Windows.Forms;

	 /// <summary>
    /// 设备的直线段
    /// </summary>
    public class Line : UserControl
    {
        private IContainer components = null;

        Color col = Color.White;
        Cuttype ct = Cuttype.入口剪;

        /// <summary>
        /// Changing Cty only triggers a repaint; the shear strokes and rectangles appear or
        /// disappear on the next OnPaint.
        /// </summary>
        [Category("Appreance"), DefaultValue("Cuttype.入口剪")]
        public Cuttype Cty
        {
            get { return ct; }
            set {
                ct = value;
                this.Invalidate();
            }
        }
        [Category("Appearance"), DefaultValue("Color.White")]
        public Color ColorLine
        {
            get { return col; }
            set {
                col = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// These four drawing objects are reassigned and disposed within every OnPaint call, so
        /// they hold no usable object between paints.
        /// </summary>
        Pen currentpen;
        Brush currentbrush;

        Pen pen;
        Brush brush;

        public Line()
        {
            InitializeComponent();
            // This repeats the 215x90 size that InitializeComponent already sets.
            this.Width = 215;
            this.Height = 90;


        }

        /// <summary>
        /// 清理正在使用的任何资源。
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.DoubleBuffered = true;
            this.Name = "Line";
            this.Size = new Size(215, 90);
            this.Load += new EventHandler(this.Line_Load);
            this.ResumeLayout(false);
        }


        protected override void OnFontChanged(EventArgs e)
        {
            // Runs the resize handling on a font change before the base handler raises
            // FontChanged.
            OnResize(e);
            base.OnFontChanged(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // v1 and v2 are reused later as the endpoints of the shear strokes.
            Point v1 = new Point(0, this.Height / 2);
            Point v2 = new Point(this.Width, this.Height / 2);

            // The lower triangle's apex sits 5 px below the band centre. For 215x90 the points are
            // v3=(107,85), v4=(72,85) and v5=(107,50).
            Point v3 = new Point(this.Width / 2, this.Height - 5);
            Point v4 = new Point(this.Width / 2 - this.Width / 6, this.Height - 5);
            Point v5 = new Point(this.Width / 2, this.Height / 2 + 5);
            Point[] vpoints = new Point[] { v3, v4, v5 };

            // The upper triangle mirrors the lower one and extends to the right: v6=(107,5),
            // v7=(142,5) and v8=(107,40) for 215x90.
            Point v6 = new Point(this.Width / 2, 5);
            Point v7 = new Point(this.Width / 2 + this.Width / 6, 5);
            Point v8 = new Point(this.Width / 2, this.Height / 2 - 5);
            Point[] vpoints1 = new Point[] { v6, v7, v8 };


            currentpen = new Pen(col);
            currentbrush = new SolidBrush(col);

            pen = new Pen(Color.DimGray);
            brush = new SolidBrush(Color.DimGray);

            // The band starts 2 px above the vertical centre and is 5 px tall, so for a height of
            // 90 it covers rows 43 to 47.
            e.Graphics.FillRectangle(currentbrush, 0, this.Height / 2 - 2, this.Width, 5);

            // Each triangle gets an outline from DrawLine and the open DrawLines path, and is then
            // filled.
            e.Graphics.DrawLine(pen, v3, v5);
            e.Graphics.DrawLines(pen, vpoints);
            e.Graphics.FillPolygon(brush, vpoints);

            e.Graphics.DrawLine(pen, v6, v8);
            e.Graphics.DrawLines(pen, vpoints1);
            e.Graphics.FillPolygon(brush, vpoints1);

            if (ct == Cuttype.入口剪)
            {
                // Five strokes run from x=Width-10 to the right edge. Their start y steps from
                // Height/2-5 up to Height/2-9, while the end y stays between Height/2 and
                // Height/2-2, which builds a thickened wedge.
                v1.X = this.Width - 10;
                v1.Y = this.Height / 2 - 5;
                v2.X = this.Width;
                v2.Y = this.Height / 2;
                e.Graphics.DrawLine(currentpen, v1, v2);

                v1.X = this.Width - 10;
                v1.Y = this.Height / 2 - 6;
                v2.X = this.Width;
                v2.Y = this.Height / 2 - 1;
                e.Graphics.DrawLine(currentpen, v1, v2);


                v1.X = this.Width - 10;
                v1.Y = this.Height / 2 - 7;
                v2.X = this.Width;
                v2.Y = this.Height / 2 - 2;
                e.Graphics.DrawLine(currentpen, v1, v2);

                v1.X = this.Width - 10;
                v1.Y = this.Height / 2 - 8;
                v2.X = this.Width;
                v2.Y = this.Height / 2 - 2;
                e.Graphics.DrawLine(currentpen, v1, v2);

                v1.X = this.Width - 10;
                v1.Y = this.Height / 2 - 9;
                v2.X = this.Width;
                v2.Y = this.Height / 2 - 2;
                e.Graphics.DrawLine(currentpen, v1, v2);


                //绘制剪子

                e.Graphics.FillRectangle(brush, this.Width * 3 / 4, this.Height / 5, this.Width / 7, this.Height / 10);
                // With 215x90 the horizontal bars are (161,18,30,9) and (161,63,30,9). The
                // vertical bars are (171,18,10,18) and (171,54,10,18), centred on the horizontal
                // bars by offsetting Width/14-Width/40 = 15-5.
                e.Graphics.FillRectangle(brush, this.Width * 3 / 4 + this.Width / 14 - this.Width / 40, this.Height / 5, this.Width / 20, this.Height / 5);
                e.Graphics.FillRectangle(brush, this.Width * 3 / 4 + this.Width / 14 - this.Width / 40, this.Height * 4 / 5 - this.Height / 5, this.Width / 20, this.Height / 5);
                e.Graphics.FillRectangle(brush, this.Width * 3 / 4, this.Height * 4 / 5 - this.Height / 10, this.Width / 7, this.Height / 10);
                


            }
            // These are disposed here because new ones are allocated on every paint.
            currentpen.Dispose();
            currentbrush.Dispose();
            pen.Dispose();
            brush.Dispose();

        }

        private void Line_Load(object sender, EventArgs e)
        {

        }

    }
}
