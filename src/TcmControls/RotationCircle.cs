/*
 * Draws a circular indicator with two opposite colored sectors that turn 10 degrees per timer
 * tick. Each paint forces the control square, fills the background disk, draws both sectors offset
 * by tempHand, outlines the circle and clips the control's region to it. timer1_Tick advances
 * tempHand and requests a repaint, so rotation runs only between Start and Stop, at the timer's
 * interval.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
namespace Pribeto.ColdRolling.TcmControls
{
    public class RotationCircle : ControlBase
    {
        #region Property
        /// <summary>
        /// Sweep of each of the two sectors, in degrees.
        /// </summary>
        private int sectionDegree = 120;
        public int SectionDegree
        {
            get { return sectionDegree; }
            set { sectionDegree = value; Invalidate(); }
        }
        private Color sectionColor = Color.Red;
        /// <summary>
        /// Both brushes are rebuilt on every paint from the current colors, and the previous pair
        /// is disposed first.
        /// </summary>
        private Brush sectBrush;
        public Color SectionColor
        {
            get { return sectionColor; }
            set { sectionColor = value; Invalidate(); }
        }
        private Color sectionBackColor = Color.Silver;
        private Brush sectBackBrush ;
         
        public Color SectionBackColor
        {
            get { return sectionBackColor; }
            set { sectionBackColor = value; Invalidate(); }
        }
        /// <summary>
        /// 边宽
        /// </summary>
        private int circleBordWidth = 1;
        public int CircleBordWidth
        {
            get { return circleBordWidth; }
            set { circleBordWidth = value; Invalidate(); }
        }

        private RotatDirection rotatDirection = RotatDirection.Clockwise;
        /// <summary>
        /// 旋转方向
        /// </summary>
        public RotatDirection RotatDirection
        {
            get { return rotatDirection; }
            set { rotatDirection = value; Invalidate(); }
        }
        /// <summary>
        /// 旋转间隔
        /// </summary>
        public int RotatInterval
        {
            // Delegates to the WinForms timer, which rejects values below 1 with
            // ArgumentOutOfRangeException.
            get { return timer1.Interval; }
            set { timer1.Interval = value; Invalidate(); }
        }
        /// <summary>
        /// 旋转速度
        /// </summary>
        private Timer timer1;

        //计步器
        private int tempHand = 0;
        #endregion


        public RotationCircle()
        {
            // The timer is created stopped, so the sectors stand still until Start is called.
            this.timer1 = new Timer();
            this.timer1.Tick += new EventHandler(timer1_Tick);
        }
        protected override void ControlBase_Paint(object sender, PaintEventArgs e)
        {
            DoubleBuffered = true; 
              // Forces a square control so the pie rectangle is a circle; size is one less so the
              // right and bottom edges fit inside the client area.
              Height = Width;
            int size = this.Height -1 ;//输出扇形的矩形区域
      
            //平滑呈现文本的质量(这里是指曲线边缘的光滑度)
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
 
            if (sectBrush != null) { sectBrush.Dispose(); sectBackBrush.Dispose(); }
            sectBrush = new SolidBrush(this.sectionColor);
            sectBackBrush = new SolidBrush(this.sectionBackColor);
            //y圆弧起始位置
            int startAngle  = ((180 - sectionDegree) / 2);
           //填充圆作背景
                e.Graphics.FillPie(sectBackBrush, 0, 0, size, size, 0 , 360 );
          //裁剪圆区域
                System.Drawing.Drawing2D.GraphicsPath mygraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                // startAngle centers the first sector on 90 degrees, straight down, since GDI+
                // angles run clockwise: with sectionDegree 120 it is 30, so that sector covers 30
                // to 150 and its partner 210 to 330. At tempHand 3, clockwise shifts both by +30
                // and the other direction by -30.
                if ( rotatDirection == RotatDirection.Clockwise)
                {// 填充的圆扇形为顺时针旋转
                    e.Graphics.FillPie(sectBrush, 0, 0, size, size, startAngle + tempHand * 10, this.sectionDegree);
                    //填充另一个1对角的圆扇形
                    e.Graphics.FillPie(sectBrush, 0, 0, size, size, startAngle + 180 + tempHand * 10, this.sectionDegree);
                }
                else
                {// 填充的圆扇形为逆时针旋转
                    e.Graphics.FillPie(sectBrush, 0, 0, size, size, startAngle - tempHand * 10, this.sectionDegree);
                    //填充另一个1对角的圆扇形
                    e.Graphics.FillPie(sectBrush, 0, 0, size, size, startAngle + 180 - tempHand * 10, this.sectionDegree);
                }
               
                // The full-circle path becomes the control's Region, so pixels outside the circle
                // are not shown; the border ellipse is inset by half the pen width so the stroke
                // stays inside it.
                mygraphicsPath.AddPie(0, 0, size, size, 0, 360);
                
              //填充表盘外的圆边
                  using (Pen borderPen = new Pen(Color.Black,this.circleBordWidth)) e.Graphics.DrawEllipse(borderPen,this.circleBordWidth/2,this.circleBordWidth/2,size - this.circleBordWidth,size - this.circleBordWidth);
          //对圆进行区域设定,使圆外区域透明

                RegionControl(mygraphicsPath);

        }
        private void RegionControl(GraphicsPath mygraphicsPath)
        {
            Region myRegion = new Region(mygraphicsPath);
            this.Region = myRegion;
        }
        public void Start()
        {
            this.timer1.Start();
        }
        public void Stop()
        {
            this.timer1.Stop();
        }


        private void timer1_Tick(object sender, EventArgs e)//计步器完成一次循环振动
        {
            // From 0 the counter goes 1, 2, up to 36, then wraps back to 1, so the offsets cycle
            // through 10 to 360 degrees every 36 ticks.
            if (tempHand % 36 == 0)
            {
                tempHand = 1;
            }
            else
                tempHand++;
            Invalidate();
        }
    
    }
}
