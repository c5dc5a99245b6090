/*
 * Draws a small vertical gauge: a caption in a fixed 15-pixel strip at the top, the offset number
 * in a 15-pixel strip at the bottom, a framed box between them with a horizontal midline, and a
 * filled bar that grows up from the midline for positive offsets and down for negative ones. Each
 * appearance or value property stores its field and calls Invalidate, so all drawing happens in
 * OnPaint from the current field values. InitializeComponent switches on double buffering to
 * reduce flicker on repaint.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControl
{
    /// <summary>
    /// iOffset= In/Offset=插辊件/机架比例控制件
    ///
    /// </summary>
    public class iOffset : System.Windows.Forms.UserControl
    {
        private Color textColor =  Color.Black;
        public Color TextColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                this.Invalidate();
            }
        }


        private Font textFont = new Font("宋体", 9, FontStyle.Regular);
        public Font TextFont
        {
            get { return textFont; }
            set
            {
                textFont = value;
                this.Invalidate();
            }
        }



        private string textStr = "S#";
        public string TextName
        {
            get { return textStr; }
            set
            {
                textStr = value;
                this.Invalidate();
            }
        }




        private Color offetValueColor = Color.Black;
        public Color OffetValueColor
        {
            get { return offetValueColor; }
            set
            {
                offetValueColor = value;
                this.Invalidate();
            }
        }


        private Font offetValueFont = new Font("宋体", 9, FontStyle.Regular);
        public Font OffetValueFont
        {
            get { return offetValueFont; }
            set
            {
                offetValueFont = value;
                this.Invalidate();
            }
        }





        private Color color = Color.Red;
        public Color OffsetColor
        {
            get { return color; }
            set
            {
                color = value;
                this.Invalidate();
            }
        }



        /// <summary>
        /// The offset is used directly as a pixel length for the bar in OnPaint, and its ToString()
        /// text is what the bottom strip shows.
        /// </summary>
        private float offsetValue=0f;
        public float OffsetValue
        {
            get { return offsetValue; }
            set
            {
                offsetValue = value;
                this.Invalidate();
            }
        }


        private Color borderColor = Color.Black;
        public Color OffsetborderColor
        { 
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();

            }
        }


        private Color divColor = Color.Black;
        public Color OffsetDivLine
        {
            get { return divColor; }
            set
            {
                divColor = value;
                this.Invalidate();
            }
        }


        private int borderWidth = 1;
        public int OffsetborderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// OnPaint disposes the previous pen and builds a new one from borderColor and borderWidth,
        /// so border property changes take effect on the next paint.
        /// </summary>
        private Pen borderPen;
        /// <summary>
        /// iOffset 控件构造函数
        /// </summary>
        public iOffset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件大小改变事件
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        /// <summary>
        /// 控件字体大小改变事件
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnFontChanged(EventArgs e)
        {
            // Goes through OnResize so a font change gives the same repaint as a size change; the
            // two captions draw with textFont and offetValueFont, not the control's Font.
            OnResize(e);
            base.OnFontChanged(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderPen != null) borderPen.Dispose();
            // The pen width also sets the frame size: the box starts at y 15 with width Width -
            // borderWidth and height Height - 30, keeping its right edge inside the control.
            borderPen = new Pen(borderColor, borderWidth);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Both text strips are 15 pixels tall whatever fonts are chosen, and the box and bar
            // are laid out from this value.
            int fontHeight = 15;


            // One centered format serves both the caption and the value text and is disposed once
            // both are drawn.
            StringFormat sTextformat = new StringFormat();
            sTextformat.Alignment = StringAlignment.Center;
            sTextformat.LineAlignment = StringAlignment.Center;

            Rectangle textRectangle = new Rectangle(0, 0, this.Width, fontHeight);
            using (SolidBrush brush = new SolidBrush(textColor)) e.Graphics.DrawString(textStr, textFont, brush, textRectangle, sTextformat);
           

            //绘制值
            Rectangle valueRectangle = new Rectangle(0, this.Height - fontHeight, this.Width, fontHeight);
            using (SolidBrush brush = new SolidBrush(offetValueColor)) e.Graphics.DrawString(offsetValue.ToString(),offetValueFont, brush, valueRectangle, sTextformat);
            sTextformat.Dispose();
           

            //绘制颜色块
            if (offsetValue > 0)
            {
                // Height / 2 is integer division, then combined with the float offset. With Height
                // 90 and offset 10 the bar starts at 45 - 10 - 1 = 34 and is 10 tall, leaving a
                // one-pixel gap above the midline; with offset -10 it starts at 46. Zero takes the
                // else branch with zero height, so no bar shows. The bar is drawn before the frame
                // and midline, so they stay visible over it.
                using (SolidBrush brush = new SolidBrush(color)) e.Graphics.FillRectangle(brush, 0, this.Height / 2 - offsetValue - 1, this.Width, offsetValue);
            }
            else
                using (SolidBrush brush = new SolidBrush(color)) e.Graphics.FillRectangle(brush, 0, this.Height / 2 + 1, this.Width, -offsetValue);


            ////绘制矩形框
            e.Graphics.DrawRectangle(borderPen, 0, fontHeight, this.Width - borderWidth, this.Height - fontHeight * 2);


            ////绘制中间线
            using (Pen divPen = new Pen(divColor)) e.Graphics.DrawLine(divPen, new Point(0, this.Height / 2), new Point(this.Width, this.Height / 2));
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "iOffset";
            this.Size = new System.Drawing.Size(28, 90);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer container; it stays null because InitializeComponent adds no components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
