/*
 * Paints two shapes of a steel strip onto the control's Graphics: a strip that runs flat along the
 * bottom and then rises to the upper right, and a curved strip drawn as a pie sector. The incline
 * painter cuts the strip at a progress point. It fills the stretch up to that point in the colour
 * ColorSelect gives for CurInnerID, and the rest in the colour for PreInnerID. Before that it
 * blanks both end zones with BackColor. Each painter then passes a shape to SetRegion or
 * RegionControl, so the control's outline follows the drawn strip.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// Builds fixed end-zone polygons, then two split pieces whose shape depends on the flow
        /// direction and on where the progress point falls. It fills them in a fixed order and
        /// finally clips the control to the strip outline with a one-pixel margin.
        /// </summary>
        private void HorizontalUpRightIncline(Graphics g)
        {
            //颜色状态
            Color rectColorStatus = this.ColorSelect(this.CurInnerID);
            Color parrallelogramColorSatus = this.ColorSelect(this.PreInnerID);
            //段高度
            int splitHeight = Width * ZLeftSideLengthPercent / 100;
            int flag = 0;
            int plateTailLengthPercent = 0;
            // SetFillStyle returns a percentage, and scopeRight turns it into pixels along the
            // width; for example, 40 percent of 200 gives 80.
            plateTailLengthPercent = SetFillStyle(plateTailLengthPercent);

            //钢卷当前长度
            int scopeRight = (plateTailLengthPercent * Width / 100); 

         
            //底线与邻边比例
            //右上阴影块高度
            int InterS = GetInterS(this.Width,this.Height,splitHeight);
            //单半条钢卷的高度
            int InterSL = GetInterSL(InterS);

            //垂直方向裁剪尺寸
            int InterSA = GetInterSA(this.Width, this.Height, splitHeight, InterS, InterSL);
            int InterSB = GetInterSB(InterSA);
            //结尾颜色
            Point[] polygonCurCloseColorLast = new Point[6] {
             new Point(0,this.Height),
                
             new Point(0,this.Height-this.Thickness),       
			 new Point(splitHeight+InterSL, this.Height-this.Thickness),
             
             
             new Point(this.Width, InterSB+InterSA),
             new Point(this.Width, 2*InterSB+InterSA),
			 new Point(splitHeight+InterS+InterSL, this.Height)
                   
             
			};
            //开始颜色
            Point[] polygonPreCloseColorFirst = new Point[6] {
			new Point(0, this.Height- BandSteelWidth-this.Thickness),
             new Point(0, this.Height- BandSteelWidth-this.Thickness*2),
			 new Point(splitHeight-InterSL, this.Height- BandSteelWidth -this.Thickness *2),
             
             
             new Point(this.Width, 0),
             new Point(this.Width, InterSB),
             new Point(splitHeight, this.Height- this.Thickness- BandSteelWidth)
			};
            // These placeholders are replaced in every branch below, so only their sizes of four
            // and six points matter.
            Point[] polygonNew_Tail = new Point[4];
            Point[] polygonNew_Head = new Point[6];

            // Left to right, the progress point sits at x = scopeRight; right to left, it is
            // measured from the right edge at x = Width - scopeRight.
            if (this.RightToLeft == RightToLeft.No)
            {
                // The point is still on the flat run, so the tail is the rectangle from 0 to
                // scopeRight and the head is everything after it, including the whole incline.
                if (scopeRight <= splitHeight)
                {
                    flag = 0;
                    polygonNew_Tail = new Point[4] {
                      new Point(0, this.Height- this.Thickness),
			          new Point(0, this.Height- 1* this.Thickness- BandSteelWidth),
			          new Point( scopeRight, this.Height- 1* this.Thickness- BandSteelWidth),
                      new Point( scopeRight, this.Height- this.Thickness)
                    };
                    polygonNew_Head = new Point[6] {
			        new Point( scopeRight, this.Height- this.Thickness),
			        new Point( scopeRight, this.Height-BandSteelWidth- this.Thickness),
			        new Point(splitHeight, this.Height-BandSteelWidth - this.Thickness),
                    new Point(this.Width, InterSB),
                    new Point(this.Width, InterSB+ InterSA),
			        new Point(splitHeight+InterS, this.Height- this.Thickness)
			    };
                }
                else
                {
                    flag = 1;

                    // w is the vertical drop of the cut below InterSB, proportional to the
                    // horizontal distance left to the right edge. For example, Width 200,
                    // splitHeight 60, InterSL 10, Height 100, BandSteelWidth 20, Thickness 5 and
                    // scopeRight 125 give (75*70)/150 = 35.
                    int w = ((this.Width - scopeRight) * (this.Height - this.BandSteelWidth - this.Thickness * 2)) / (this.Width - splitHeight + InterSL);
                    polygonNew_Head = new Point[6] {
                    
                    new Point(0, this.Height- this.Thickness ),
                    new Point(0, this.Height- BandSteelWidth-this.Thickness),
                    new Point(splitHeight, this.Height- BandSteelWidth-this.Thickness),
                    new Point(scopeRight,InterSB+ w  ),
                    new Point(scopeRight, InterSB+ InterSA+ w),
                    new Point(splitHeight+InterS, this.Height- this.Thickness)
                    };
                    polygonNew_Tail = new Point[4]{
                    new Point(scopeRight,InterSB+ InterSA + w),
                   
                    new Point(scopeRight,InterSB+ w  ),
                    new Point(this.Width, InterSB),
                    new Point(this.Width, InterSB+ InterSA)
                    }; 
                }
            }
            else
            {
                // Right to left, the strip enters on the incline, so the cut stays on the slope
                // while scopeRight is at most Width - splitHeight; here w grows with scopeRight
                // instead of shrinking.
                if (scopeRight <= (this.Width - splitHeight))
                {
                    int w = (scopeRight * (this.Height - this.BandSteelWidth - this.Thickness * 2)) / (this.Width - splitHeight + InterSL);
                    flag = 0;
                    polygonNew_Tail = new Point[4] {
                    new Point( this.Width -scopeRight, InterSB +InterSA +w),
                    new Point( this.Width -scopeRight, InterSB+ w),
                    new Point(this.Width, InterSB),
                    new Point(this.Width, InterSB+ InterSA)
                    };
                    polygonNew_Head = new Point[6] {
                    new Point(0, this.Height- this.Thickness ),
                    new Point(0, this.Height- BandSteelWidth-this.Thickness),
                    new Point(splitHeight, this.Height- BandSteelWidth-this.Thickness),
                      new Point(this.Width -scopeRight, InterSB+ w),
                    new Point(this.Width -scopeRight, InterSB + InterSA+w),
                    new Point(splitHeight+InterS, this.Height-Thickness)
                     };
                }
                else
                {
                    // The cut has reached the flat run, so the tail becomes the left rectangle
                    // ending at Width - scopeRight.
                    flag = 1;
                    polygonNew_Head = new Point[6] {
                      new Point(this.Width -scopeRight, this.Height- this.Thickness),
                      new Point(this.Width -scopeRight, this.Height- BandSteelWidth-Thickness),
                      new Point(splitHeight, this.Height- BandSteelWidth-this.Thickness),
                      new Point(this.Width, InterSB),
                      new Point(this.Width, InterSB+ InterSA),
                      new Point(splitHeight+InterS, this.Height- this.Thickness)
                    };
                    polygonNew_Tail = new Point[4]{
                       new Point(0, this.Height- this.Thickness),
                      new Point(0, this.Height- BandSteelWidth-this.Thickness),
                      new Point(this.Width -scopeRight, this.Height- BandSteelWidth-this.Thickness),
                      new Point(this.Width -scopeRight, this.Height- this.Thickness)
                    }; 
                }
            
              
            }

            
            //绘制背景
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, polygonCurCloseColorLast);
            // Both end zones are blanked before the split pieces are drawn, so the coloured pieces
            // paint over them wherever they overlap.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, polygonPreCloseColorFirst);

            // The flag swaps head and tail so that, in every branch, the stretch of length
            // scopeRight measured from the entry side gets the CurInnerID colour and the remainder
            // gets the PreInnerID colour.
            Point[] polygonColorFirst = (flag == 0) ? polygonNew_Head : polygonNew_Tail;
            Point[] polygonColorLast = (flag == 0) ? polygonNew_Tail : polygonNew_Head;
            using (SolidBrush brush = new SolidBrush(parrallelogramColorSatus)) g.FillPolygon(brush, polygonColorFirst);
            using (SolidBrush brush = new SolidBrush(rectColorStatus)) g.FillPolygon(brush, polygonColorLast);
            
            // The clip outline covers the flat run and the incline out to the end zones. Its extra
            // pixel at several corners keeps the strip's edge pixels from being cut off.
            Point[] polygon = new Point[7] {
            new Point(this.Width-1,0),
            new Point(this.Width,0),
            new Point(this.Width,2*InterSB+1+ InterSA),
            new Point(splitHeight + InterS + InterSL+1, this.Height),
			new Point(0, this.Height),
			new Point(0, this.Height - BandSteelWidth - 2 * Thickness),
            new Point(splitHeight - InterSL - 1, this.Height - BandSteelWidth - 2 * Thickness)
			};

            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(polygon);	      //裁剪范围（阴影面积大）
            Region rgn = new Region(path);    //用阴影区进行裁剪
            // Region builds its own data from the path, so the path can be disposed as soon as the
            // region exists.
            path.Dispose();
            // The clip shape is set only when it differs from the current one.
            SetRegion(rgn);	
            

        }


        /// <summary>
        /// Draws the strip as a ring sector: the outer pie in the status colour with an inner pie
        /// in innerColor on top, leaving a band.
        /// </summary>
        private void CurveIncline(Graphics g)
        {
           //颜色状态
            Color CorlorSatus = ColorSelect(CurInnerID);	
          
          
            // Forcing the control square makes the pie rectangles below true circles, with the
            // width as the diameter.
            Height = Width;
       	   
            Rectangle fanRect = new Rectangle(0, 0, Width, Width);
            // The inner pie is inset by a quarter of BandSteelWidth and shrunk by half of it plus
            // one; for example, Width 200 and BandSteelWidth 40 give a rectangle at (10,10) of
            // size 191 by 191.
            Rectangle fanRectInner = new Rectangle(BandSteelWidth/4, BandSteelWidth/4, Width - BandSteelWidth/2+1, Height - BandSteelWidth/2+1);

		    using (SolidBrush brush = new SolidBrush(CorlorSatus)) g.FillPie(brush, fanRect, startAngle, sweepAngle);
		    using (SolidBrush brush = new SolidBrush(innerColor)) g.FillPie(brush, fanRectInner, startAngle, sweepAngle);
			
            // Both pies are added to one path, and RegionControl receives that combined path to
            // shape the control's region.
            GraphicsPath path = new GraphicsPath();
            path.AddPie(fanRect, startAngle, sweepAngle);
            path.AddPie(fanRectInner, startAngle, sweepAngle);
            RegionControl(path);
            
        }
    }
}
