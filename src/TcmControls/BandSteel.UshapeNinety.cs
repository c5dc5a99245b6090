/*
 * Paints a band-steel control drawn as a U lying on its side, open to the right, and shows how far
 * something has advanced along the strip. A fill percentage becomes a pixel distance measured
 * along the U from one open end. The strip is split into the advanced part, painted in the current
 * color, and the remainder, painted in the previous color. The advance runs in three phases: along
 * one arm, down the back, then along the other arm, and each phase builds its own pair of
 * polygons. RightToLeft decides whether the advance starts at the top or the bottom arm. After
 * painting, the control's region is cut to the U outline, so the area between the arms stops
 * belonging to the control.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase  // 带钢 
    {
        //---------------绘制U型带钢---------------
        private void NinetyUshapeBandSteel(Graphics g)
        {
            // The current ID's color fills the advanced part of the strip, which is painted last,
            // so it lies over the previous color.
            Color CurColor = ColorSelect(this.CurInnerID);
            // The previous ID's color fills whatever part of the strip the advance has not yet
            // reached.
            Color PreColor = ColorSelect(this.PreInnerID);
      
            int percent = 0;

            // SetFillStyle turns the starting value 0 into the percentage used below, and the
            // pixel formula treats that result as a share of 100.
            percent = SetFillStyle(percent);


            // The bracket is the length of the path along the strip: two arms of Width minus
            // Thickness minus BandSteelWidth each, plus the back. Multiplying before dividing
            // keeps integer precision. For example, Width 100, Height 60, Thickness 5 and
            // BandSteelWidth 10 give a length of 200+60-20-20 = 220, so 50 percent gives pixel
            // 110.
            int pixel = percent * (this.Width * 2 + this.Height - (Thickness<<2) - (BandSteelWidth << 1)) / 100;
            Point[] bodypoint = null;
            Point[] outerpoint = null;


            //---------------计算point数组---------------

            //--------------绘制底板形状多边形顶点坐标数组----------------
            Point[] basepoint = new Point[8] {
								  new Point(0,this.Height),
								  new Point(0,0),
								  new Point(this.Width,0),
								  new Point(this.Width ,Thickness+0),
								  new Point(Thickness,Thickness+0),
								  new Point(Thickness,this.Height-Thickness),
								  new Point(this.Width ,this.Height-Thickness),
								  new Point(this.Width - Thickness,this.Height)};




            //--------------绘制次板形状多边形顶点坐标数组----------------
            Point[] secondpoint = new Point[8] { 
								   new Point(BandSteelWidth + Thickness,this.Height-BandSteelWidth-Thickness),//7
								   new Point(BandSteelWidth+Thickness,BandSteelWidth+Thickness),//8
								   new Point(this.Width ,BandSteelWidth+Thickness), 
								   new Point(this.Width ,2*Thickness+BandSteelWidth), 
								   new Point(BandSteelWidth+2*Thickness,2*Thickness+BandSteelWidth),
								   new Point( BandSteelWidth+2*Thickness,this.Height-BandSteelWidth-2*Thickness),//
								   new Point( this.Width ,this.Height-BandSteelWidth-2*Thickness),//12
								   new Point( this.Width ,this.Height-BandSteelWidth-Thickness)//13
								   };



            // These empty arrays are only placeholders. Each branch below replaces exactly the
            // pair that its k value later selects, so an unassigned array is never painted.
            Point[] baseStripepoint = new Point[6];
            Point[] secondStripepoint = new Point[6];
            Point[] stripepoint = new Point[8];
            Point[] outerStripepoint = new Point[4];


            // k records which of the three phases was reached, and the switch uses it to pick
            // which polygon pair gets which color.
            int k = 0;
            // With RightToLeft.No the advance starts at the open end of the top arm; otherwise it
            // starts at the open end of the bottom arm, and the polygons are mirrored top to
            // bottom.
            if (RightToLeft == RightToLeft.No)
            {
                // Phase one covers the top arm, from x = Width back to x = Thickness. In the
                // example, pixel below 95 only moves the cut edge Width - pixel leftward along the
                // top arm.
                if (pixel < this.Width - Thickness)//画一竖凸条
                {
                    k = 4;
                   
                    //头部突出
                    outerStripepoint = new Point[4] { 
								   new Point(this.Width - pixel,Thickness+BandSteelWidth),
								   new Point(this.Width - pixel,Thickness),
								   new Point(this.Width ,Thickness),
								   new Point(this.Width ,Thickness+BandSteelWidth)
								   };
                    //竖直部突出
                    stripepoint = new Point[8] { 
								   new Point(Thickness,this.Height-Thickness),
								  new Point(Thickness,Thickness),
								   new Point(this.Width-pixel ,Thickness), 
								   new Point(this.Width-pixel ,Thickness+BandSteelWidth), 
								   new Point(Thickness+BandSteelWidth,Thickness+BandSteelWidth),
								   new Point( Thickness+BandSteelWidth,this.Height - BandSteelWidth-Thickness),
                                   new Point( this.Width - Thickness,this.Height-BandSteelWidth-Thickness),
                                   new Point( this.Width - Thickness,this.Height - Thickness)
								   };
                }
                else
                {
                    // Phase two covers the back of the U. With the example numbers, pixel from 95
                    // to 134 moves the cut edge downward. At 110 it sits at y = 10+10+110-100 =
                    // 30. At the lower threshold it equals Thickness+BandSteelWidth, which is the
                    // inner edge of the top arm, so the phases join without a jump.
                    if (pixel < this.Width + this.Height - BandSteelWidth - 3 * Thickness)//画横凸条
                    {
                        k = 6;
                       
                        //竖部突出
                        baseStripepoint = new Point[6] { 
								   new Point(Thickness  , 2 * Thickness + BandSteelWidth + pixel - this.Width), 
								   new Point(Thickness  , Thickness),
								   new Point(this.Width, Thickness), 
								   new Point(this.Width   ,BandSteelWidth + Thickness), 
								   new Point(Thickness + BandSteelWidth, BandSteelWidth + Thickness),
								   new Point(BandSteelWidth + Thickness,BandSteelWidth+ 2*Thickness + pixel - this.Width)
								   };
                        secondStripepoint = new Point[6] { 
								  new Point(Thickness,this.Height - Thickness),
								   new Point(Thickness,2*Thickness + BandSteelWidth + pixel - this.Width),
								   new Point(Thickness + BandSteelWidth,BandSteelWidth + 2*Thickness + pixel - this.Width),
								   new Point(Thickness + BandSteelWidth,this.Height - BandSteelWidth - Thickness),
								   new Point(this.Width - Thickness,this.Height - BandSteelWidth - Thickness),
								   new Point(this.Width - Thickness,this.Height - Thickness)
								   };
                    }
                    else  //画拐点
                    {
                        // Phase three covers the bottom arm. The cut x = 2*BandSteelWidth +
                        // 4*Thickness + pixel - Width - Height starts at Thickness+BandSteelWidth,
                        // which is 15 when pixel is 135 in the example, and reaches Width (100)
                        // when pixel is 220, the full length.
                        k = 8;
                        //底部突出
                        stripepoint = new Point[8] {
								   new Point(Thickness , this.Height - Thickness),
								   new Point(Thickness , Thickness),
                                   new Point(this.Width , Thickness), 
								   new Point(this.Width ,BandSteelWidth + Thickness),
								   new Point(BandSteelWidth + Thickness ,BandSteelWidth + Thickness),
								   new Point(BandSteelWidth + Thickness ,this.Height - BandSteelWidth-Thickness),
								   new Point(2 * BandSteelWidth + 4 * Thickness + pixel-this.Width - this.Height,this.Height-Thickness-BandSteelWidth),
								   new Point(2 * BandSteelWidth + 4 * Thickness + pixel-this.Width - this.Height,this.Height-Thickness), 
								  };
                        //底板突出
                        outerStripepoint = new Point[4] { 
								  
								   new Point( pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height,this.Height - Thickness),
								   new Point( pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height,this.Height-BandSteelWidth-Thickness),
								   new Point(this.Width  , this.Height - BandSteelWidth-Thickness),
								   new Point(this.Width  , this.Height - Thickness)};

                    }
                }


            }
            else
            {
                // This is the mirrored phase one: the cut edge Width - pixel moves leftward along
                // the bottom arm, and the current color fills the part between it and the right
                // edge.
                if (pixel < this.Width - Thickness) //画一竖凸条
                {
                    k = 4;
                    //尾部突出
                    outerStripepoint = new Point[4] { 
								   
								   new Point(this.Width -pixel,this.Height - Thickness),
								   new Point(this.Width -pixel,this.Height-Thickness-BandSteelWidth), 
								   new Point(this.Width,this.Height-Thickness-BandSteelWidth),  
								   new Point(this.Width, this.Height-Thickness)};
                    //竖直部突出
                    stripepoint = new Point[8] { 
								   new Point(Thickness,this.Height-Thickness),
								   new Point(Thickness,Thickness),
								   new Point(this.Width ,Thickness),
								   new Point(this.Width ,Thickness+BandSteelWidth), 
								   new Point(Thickness+BandSteelWidth,Thickness+BandSteelWidth),
								   new Point( Thickness+BandSteelWidth,this.Height-BandSteelWidth-Thickness),
								   new Point( this.Width - pixel,this.Height-BandSteelWidth-Thickness), 
								   new Point( this.Width-pixel ,this.Height - Thickness)
								   };
                }
                else
                {
                    // This is the mirrored phase two. The cut edge rises from y = Height -
                    // BandSteelWidth - Thickness, reached when pixel is Width - Thickness, toward
                    // the top of the back.
                    if (pixel < this.Width + this.Height - BandSteelWidth - 3 * Thickness)  //画横凸条
                    {
                        k = 6;
                        //竖部突出
                        baseStripepoint = new Point[6] { 
								   new Point(Thickness   , this.Height - Thickness), 
								   new Point(Thickness   , this.Height - BandSteelWidth -2*Thickness- pixel + this.Width),
								   new Point(Thickness + BandSteelWidth,this.Height -BandSteelWidth-2*Thickness- pixel + this.Width ), 
								   new Point( Thickness + BandSteelWidth,this.Height - BandSteelWidth-Thickness),
								   new Point( this.Width, this.Height - BandSteelWidth-Thickness),
								   new Point( this.Width ,this.Height - Thickness)
								   };
                        //头部突出
                        secondStripepoint = new Point[6] { 
								   new Point(Thickness  , this.Height -BandSteelWidth-2*Thickness- pixel + this.Width), 
								   new Point(Thickness  , Thickness),
								   new Point(this.Width , Thickness),
								   new Point(this.Width ,BandSteelWidth+Thickness),
								   new Point(Thickness+BandSteelWidth , BandSteelWidth+Thickness),
								   new Point(BandSteelWidth + Thickness ,this.Height - BandSteelWidth- 2* Thickness + this.Width- pixel)
								   };

                    }
                    else //画拐点
                    {
                        // This is the mirrored phase three. Here the advanced polygon already
                        // covers the bottom arm and the back, and it extends along the top arm to
                        // the same x cut as in the other direction.
                        k = 8;
                        //头部突出
                        stripepoint = new Point[8] { 
								   new Point(Thickness , this.Height-Thickness), 
								   new Point(Thickness , Thickness), 
								   new Point(pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height ,Thickness), 
								   new Point(pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height, BandSteelWidth + Thickness),
								   new Point(BandSteelWidth+Thickness,  BandSteelWidth + Thickness),
								   new Point(BandSteelWidth+Thickness,  this.Height - BandSteelWidth- Thickness),
								   new Point(this.Width,this.Height - BandSteelWidth-Thickness), 
								   new Point(this.Width  , this.Height-Thickness)
								   };
                        //底板突出
                        outerStripepoint = new Point[4] { 								   
								   new Point(pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height,Thickness+BandSteelWidth),
								   new Point(pixel + 2 * BandSteelWidth + 4 * Thickness-this.Width - this.Height,Thickness), 
								   new Point(this.Width,Thickness), 
								   new Point(this.Width ,Thickness+BandSteelWidth)
								   };
                    }
                }
            }

            //---------------计算point数组---------------

            bodypoint = new Point[k];
            outerpoint = new Point[k];
            //---------------底层色表示方式---------------

            switch (k)
            {
                // In phase one the arm segment beyond the cut gets the current color, and the rest
                // of the U gets the previous color.
                case 4:
                    {
                        outerpoint = outerStripepoint;//头部
                        bodypoint = stripepoint;//尾部
                        break;
                    }
                case 5:
                    {
                        outerpoint = stripepoint;
                        bodypoint = outerStripepoint;
                        break;
                    }
                // In phase two each polygon covers one arm plus part of the back. The one
                // containing the starting arm gets the current color.
                case 6:
                    {
                        outerpoint = baseStripepoint;//尾部
                        bodypoint = secondStripepoint;//头部
                        break;
                    }
                // In phase three the large polygon holds everything already passed, so it gets the
                // current color, and the remaining stub of the far arm gets the previous color.
                default:
                    {
                        outerpoint = stripepoint;
                        bodypoint = outerStripepoint;
                        break;
                    }
            }

           

            //--------------绘制多边形到graph中----------------
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, basepoint);
            // The background frame and inner strip are painted first. They border the band on both
            // sides with Thickness-wide edges, and the two strip colors are painted over them in
            // the band between.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, secondpoint);
            // Order matters here: the previous color goes down before the current color, so the
            // advanced part always ends up on top.
            using (SolidBrush brush = new SolidBrush(PreColor)) g.FillPolygon(brush, bodypoint);
            using (SolidBrush brush = new SolidBrush(CurColor)) g.FillPolygon(brush, outerpoint);




            //---------------非矩形控件的异型显示---------------

            //---------------设置hole数组--------------------
            Point[] hole = new Point[8];
            // The outline runs around the outer edge of the U and steps into the gap between the
            // arms at BandSteelWidth + 2*Thickness, which is the inner edge of the background
            // strip.
            hole[0] = new Point(0, 0);
            hole[1] = new Point(this.Width, 0);
            hole[2] = new Point(this.Width, this.BandSteelWidth + 2 * Thickness);
            hole[3] = new Point(BandSteelWidth + 2 * Thickness, BandSteelWidth + 2 * Thickness);
            hole[4] = new Point(BandSteelWidth + 2 * Thickness, this.Height - BandSteelWidth - 2 * Thickness);
            hole[5] = new Point(this.Width, this.Height - BandSteelWidth - 2 * Thickness);
            hole[6] = new Point(this.Width, this.Height);
            hole[7] = new Point(0, this.Height);

            // The path exists only to build the region from the polygon, so it is disposed as soon
            // as the region has been created.
            GraphicsPath myPath = new GraphicsPath();

            myPath.AddPolygon(hole);
            Region polyRegion = new Region(myPath);
            myPath.Dispose();

            // The Region is replaced only when the outline has changed.
            SetRegion(polyRegion);

        }
        //---------------绘制U型带钢---------------
    }
}
