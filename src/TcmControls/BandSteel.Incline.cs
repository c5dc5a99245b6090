/*
 * Draws a band that runs straight along one side of the control and slants across it on the other,
 * in three layouts, and clips the control to that outline. Each method takes its geometry from
 * Width, Height, Thickness, BandSteelWidth and ZLeftSideLengthPercent, plus four values from the
 * GetInterS helpers. It paints the two edge strips in BackColor, then splits the band at a fill
 * position from SetFillStyle. The part up to the fill position gets the ColorSelect colour of
 * CurInnerID and the rest gets that of PreInnerID. RightToLeft decides whether that position is
 * measured from the left or the right edge. Last, each method builds a Region from the outline and
 * passes it to SetRegion.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 带钢样式控件
    /// </summary>
    public partial class BandSteel : ControlBase
    {

        /// <summary>
        /// 横向 下右斜
        /// </summary>
        /// <param name="g"></param>
        private void HorizontalDownRightIncline(Graphics g)
        {

            // The current colour fills the band from the reading-start edge up to the fill
            // position.
            Color curcolor = ColorSelect(CurInnerID);
            // The previous colour fills the remainder of the band beyond the fill position.
            Color precolor = ColorSelect(PreInnerID);
            // Multiplying before dividing keeps integer precision: with Width 200 and a 30 percent
            // setting this gives 6000 / 100 = 60, whereas dividing first would give 0. zw is the x
            // where the straight top run ends and the slant begins.
            int zw = Width * ZLeftSideLengthPercent / 100;
            // The four helper results must be taken in this order, because each later call
            // consumes earlier results. In the points below, ff and ffl shift the bend corners
            // sideways. ffa is the band's vertical extent at the slanted end, and ffb is each edge
            // strip's vertical extent there.
            int ff = GetInterS(Width, Height, zw);
            int ffl = GetInterSL(ff);
            int ffa = GetInterSA(Width, Height, zw, ff, ffl);
            int ffb = GetInterSB(ffa);         

            // pol picks the colouring: 0 gives the current colour to the four-point piece, and 1
            // gives it to the six-point piece.
            int pol = 0;
            int style = 0;
            // The value returned is read as a percentage of the width, not as pixels.
            style = SetFillStyle(style);
            // For example, a style of 35 on a 200-pixel control puts the split at x = 7000 / 100 =
            // 70.
            int styleWidth = style * Width / 100;


            // Upper edge strip, running along y 0 to Thickness from x 0 to the bend, then slanting
            // down to the right edge. At the right edge it spans ffb pixels, from Height - ffa - 2
            // * ffb to Height - ffa - ffb.
            Point[] leftside = new Point[6] { 
                                            new Point(0, Thickness),
                                            new Point(0, 0),
                                            new Point(zw + ff + ffl, 0),
                                            new Point(Width, Height - ffa - 2 * ffb),
                                            new Point(Width, Height - ffa - ffb),
                                            new Point(zw + ff, Thickness)
            };
            // Lower edge strip, lying under the band from BandSteelWidth + Thickness down to
            // BandSteelWidth + 2 * Thickness on the straight run. It ends at the right edge
            // between Height - ffb and Height.
            Point[] rightside = new Point[6] { 
                                            new Point(0, BandSteelWidth + 2 * Thickness),
                                            new Point(0, BandSteelWidth + Thickness),
                                            new Point(zw, Thickness + BandSteelWidth),
                                            new Point(Width, Height - ffb),
                                            new Point(Width, Height),
                                            new Point(zw - ffl, 2 * Thickness + BandSteelWidth)
            };
            // Every branch below replaces both arrays. The four-point piece is the one on the far
            // side of the split from the bend, and the six-point piece contains the bend's
            // corners.
            Point[] pleft = new Point[4];
            Point[] pright = new Point[6];

            //根据不同状况进行左右上侧多边形计算

            if (this.RightToLeft == RightToLeft.No)
            {
                // With the split inside the straight run, the piece before it is a plain rectangle
                // from x 0 to styleWidth.
                if (styleWidth <= zw)
                {
                    // Here the rectangle before the split takes the current colour.
                    pol = 0;
                    pleft = new Point[4] { 
                                            new Point(0, BandSteelWidth + Thickness),                                                                  
                                            new Point(0, Thickness),                                         
                                            new Point(styleWidth, Thickness),
                                            new Point(styleWidth, Thickness + BandSteelWidth)
                    };

                    // The rest of the band runs from the split through the bend down to the right
                    // edge.
                    pright = new Point[6] { 
                                            new Point(styleWidth, Thickness + BandSteelWidth),                                         
                                            new Point(styleWidth, Thickness),                                        
                                            new Point(zw + ff + ffl, Thickness),                                          
                                            new Point(Width, Height - ffa - ffb),
                                            new Point(Width, Height - ffb),
                                            new Point(zw - ffl, Thickness + BandSteelWidth)
                    };
                }
                else
                {
                    // The split lies on the slant, so the piece before it now contains the bend
                    // and takes the current colour.
                    pol = 1;
                    // The slant's drop is prorated by the split's distance past the bend. For
                    // example, with Width 200, Height 100, BandSteelWidth 30, Thickness 5, zw 60
                    // and ff 10, styleWidth 125 gives (125 - 70) * 60 / 130 = 25 after truncation.
                    int p_wid = (styleWidth - zw - ff) * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw - ff);
                    // The last two corners sit on the slant at x = styleWidth, with the band's
                    // vertical extent ffa between them.
                    pright = new Point[6] { 
                                            new Point(0, BandSteelWidth + Thickness),                                                                                                                    
                                            new Point(0, Thickness), 
                                            new Point(zw + ff, Thickness),
                                            new Point(styleWidth, Thickness + p_wid),
                                            new Point(styleWidth, Thickness + ffa + p_wid),                                        
                                            new Point(zw, Thickness + BandSteelWidth)                                           
                    };

                    // The piece past the split on the slant is a quadrilateral ending at the right
                    // edge.
                    pleft = new Point[4] { 
                                            new Point(styleWidth, Thickness + p_wid), 
                                            new Point(Width, Height - ffb - ffa),                                        
                                            new Point(Width, Height - ffb), 
                                            new Point(styleWidth, Thickness + ffa + p_wid)                                         
                    };
                }
            }
            else
            {
                // Measured from the right edge, Width - zw - ff is how far the slanted run
                // reaches. A fill up to that length stays on the slant.
                if (styleWidth <= Width - zw - ff)
                {
                    // With reading direction from the right, the fill is measured inward from the
                    // right edge, so the drop of its edge grows with styleWidth. For example, with
                    // styleWidth 40, Height 100, Width 200, BandSteelWidth 30, Thickness 5, zw 60
                    // and ffl 4, it is 40 * 60 / 144 = 16 after truncation.
                    int pw = styleWidth * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw + ffl);
                    // The slanted quadrilateral at the right edge is the piece before the split,
                    // so it gets the current colour.
                    pol = 0;
                    // The corners are at x = Width - styleWidth, lifted by pw from the right-edge
                    // band corners so they follow the slant.
                    pleft = new Point[4] { 
                                            new Point(Width - styleWidth, Height - ffb - pw),
                                            new Point(Width - styleWidth, Height - ffb - ffa - pw),                                        
                                            new Point(Width, Height - ffb - ffa),                                         
                                            new Point(Width, Height - ffb)
                    };

                    // The remainder runs from the left edge along the straight run and through the
                    // bend to the split on the slant.
                    pright = new Point[6] { 
                                            new Point(0, Thickness + BandSteelWidth),                                                                   
                                            new Point(0, Thickness),
                                            new Point(zw + ff, Thickness),
                                            new Point(Width - styleWidth, Height - ffb - ffa - pw),
                                            new Point(Width - styleWidth, Height - ffb - pw),                                      
                                            new Point(zw, Thickness + BandSteelWidth)
                    };
                }
                else
                {
                    // A longer fill crosses the bend, so the split falls on the straight run at x
                    // = Width - styleWidth.
                    pol = 1;
                    // This six-point piece spans from the split, through the bend, to the right
                    // edge, and gets the current colour.
                    pright = new Point[6] { 
                                            new Point(Width - styleWidth, Thickness + BandSteelWidth),                                                                
                                            new Point(Width - styleWidth, Thickness),
                                            new Point(zw + ff, Thickness),
                                            new Point(Width, Height - ffb - ffa), 
                                            new Point(Width, Height - ffb),                                         
                                            new Point(zw, Thickness + BandSteelWidth)                                        
                    };

                    // The straight part left of the split is a rectangle and gets the previous
                    // colour.
                    pleft = new Point[4] { 
                                            new Point(0, Thickness + BandSteelWidth),                                   
                                            new Point(0, Thickness),
                                            new Point(Width - styleWidth, Thickness),                                        
                                            new Point(Width - styleWidth, Thickness + BandSteelWidth)
                    };
                }
            }

            //绘制左右槽
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, leftside);
            // Both edge strips are painted in BackColor before any band piece, so the coloured
            // band is drawn over their shared edges.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, rightside);


            // For example, with zw 60 and reading from the left, styleWidth 40 gives pol 0: the
            // rectangle from 0 to 40 gets the current colour and everything else gets the previous
            // colour.
            Point[] preColorPoints = (pol == 0 ? pright : pleft);
            Point[] curColorPoints = (pol == 0 ? pleft : pright);
            // The previous colour is painted first and the current colour second, so the current
            // piece shows along the line where the two meet.
            using (SolidBrush brush = new SolidBrush(precolor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curcolor)) g.FillPolygon(brush, curColorPoints);


            // The outline encloses both strips and the band. Two corners, the top end of the upper
            // strip and the inner bend of the lower strip, are pushed one pixel outward compared
            // with the strip points.
            Point[] pol_point = new Point[7] { 
             new Point(0, 0),
             new Point(zw + ff+ffl+1, 0),
             new Point(Width, Height - ffa - 2 * ffb),
             new Point(Width, Height),
             new Point(Width-ff-ffl, Height),
             new Point(zw - ffl, BandSteelWidth + 2 * Thickness + 1),
             new Point(0, BandSteelWidth + 2 * Thickness)
            };

            // The path serves only as input to the Region and is disposed once the region has been
            // built from it.
            System.Drawing.Drawing2D.GraphicsPath f = new System.Drawing.Drawing2D.GraphicsPath();
            f.AddPolygon(pol_point);
            Region r = new Region(f);
            f.Dispose();
            // The new Region is handed to SetRegion and is not disposed in this method.
            SetRegion(r);

        }

        /// <summary>
        /// 横向 右上斜
        /// </summary>
        /// <param name="g"></param>
        private void InclineUpRightHorizontal(Graphics g)
        {
            // The current colour fills from the reading-start edge to the fill position.
            Color curcolor = ColorSelect(CurInnerID);
            Color precolor = ColorSelect(PreInnerID);
            int zw = Width * ZLeftSideLengthPercent / 100;  //左侧偏差位置长度占总宽度百分比
            // 0 gives the current colour to the four-point piece, and 1 gives it to the six-point
            // piece.
            int pol = 0;

            int style = 0;
            style = SetFillStyle(style);
            // For example, a style of 25 on a 200-pixel control gives 5000 / 100 = 50.
            int styleWidth = style * Width / 100;

            // Each helper consumes the results before it, so these four calls must stay in this
            // order.
            int ff = GetInterS(Width, Height, zw);
            int ffl = GetInterSL(ff);
            int ffa = GetInterSA(Width, Height, zw, ff, ffl);
            int ffb = GetInterSB(ffa);

            // Upper edge strip in this layout. It slants up from the left edge, spanning ffb
            // pixels there, to the bend near Width - zw, then runs straight along y 0 to Thickness
            // to the right edge.
            Point[] leftside = new Point[6] { 
                                                new Point(0, Height - ffb - ffa),
                                                new Point(0, Height - 2 * ffb - ffa),
                                                new Point(Width - zw - ff - ffl, 0),
                                                new Point(Width, 0),
                                                new Point(Width, Thickness),
                                                new Point(Width - zw - ffl, Thickness)
            };
            // Lower edge strip, starting at the bottom-left corner and following the slant up to
            // the straight run. There it lies between BandSteelWidth + Thickness and
            // BandSteelWidth + 2 * Thickness.
            Point[] rightside = new Point[6] { 
                                                new Point(0, Height), 
                                                new Point(0, Height - ffb),                                             
                                                new Point(Width - zw, Thickness + BandSteelWidth),                                        
                                                new Point(Width, BandSteelWidth + Thickness),
                                                new Point(Width, Thickness * 2 + BandSteelWidth),
                                                new Point(Width - zw + ffl, 2 * Thickness + BandSteelWidth)
            };
            Point[] pleft = new Point[4];
            Point[] pright = new Point[6];

            //根据不同状况进行左右上侧多边形计算


            if (this.RightToLeft == RightToLeft.No)
            {
                // The slant covers x 0 to Width - zw, so a fill no longer than that ends on the
                // slant.
                if (styleWidth <= Width - zw)
                {
                    pol = 0;
                    // This is how far the band has risen at x = styleWidth. For example, with
                    // Height 100, BandSteelWidth 30, Thickness 5, Width 200, zw 60 and ffl 4,
                    // styleWidth 50 gives 50 * 60 / 144 = 20 after truncation.
                    int p_wid = styleWidth * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw + ffl);
                    // The slanted quadrilateral from the left edge to the split gets the current
                    // colour.
                    pleft = new Point[4] { 
                                                new Point(0, Height - ffb),
                                                new Point(0, Height - ffb - ffa),
                                                new Point(styleWidth, Height - ffb - ffa - p_wid),                                        
                                                new Point(styleWidth, Height - ffb - p_wid)                                         
                    };

                    // The remainder climbs from the split through the bend and runs straight to
                    // the right edge.
                    pright = new Point[6] { 
                                                new Point(styleWidth, Height - ffb - ffa - p_wid),
                                                new Point(Width - zw - ff, Thickness),
                                                new Point(Width, Thickness),
                                                new Point(Width, BandSteelWidth + Thickness), 
                                                new Point(Width - zw, Thickness + BandSteelWidth),
                                                new Point(styleWidth, Height - ffb - p_wid)                                         
                    };
                }
                else
                {
                    // The split is on the straight run, so the piece before it includes the bend
                    // and gets the current colour.
                    pol = 1;
                    pright = new Point[6] { 
                                                new Point(0, Height - ffb),                                                    
                                                new Point(0, Height - ffa - ffb),                                             
                                                new Point(Width - zw - ff, Thickness),                                       
                                                new Point(styleWidth, Thickness),
                                                new Point(styleWidth, Thickness + BandSteelWidth),
                                                new Point(Width - zw, Thickness + BandSteelWidth)                                          
                    };

                    // The rectangle from the split to the right edge gets the previous colour.
                    pleft = new Point[4] { 
                                                new Point(styleWidth, Thickness + BandSteelWidth),                                                                    
                                                new Point(styleWidth, Thickness), 
                                                new Point(Width, Thickness),                                                
                                                new Point(Width, BandSteelWidth + Thickness) 
                    };
                }
            }
            else
            {
                // Reading from the right, the straight run is zw long, so a fill that short stays
                // on it.
                if (styleWidth <= zw)
                {
                    pol = 0;
                    // The rectangle from Width - styleWidth to the right edge gets the current
                    // colour.
                    pleft = new Point[4] { 
                                            new Point(Width - styleWidth, Thickness + BandSteelWidth),                                        
                                            new Point(Width - styleWidth, Thickness),
                                            new Point(Width, Thickness),
                                            new Point(Width, Thickness + BandSteelWidth)
                    };

                    // The remaining piece runs from the left edge up the slant and along the
                    // straight run to the split.
                    pright = new Point[6] { 
                                                new Point(0, Height - ffb),
                                                new Point(0, Height - ffa - ffb), 
                                                new Point(Width - zw - ff, Thickness),                                                 
                                                new Point(Width - styleWidth, Thickness), 
                                                new Point(Width - styleWidth, Thickness + BandSteelWidth),
                                                new Point(Width - zw, Thickness + BandSteelWidth)
                    };

                }
                else
                {
                    // The rise is computed for the split's distance from the left edge, Width -
                    // styleWidth. That way it matches the left-reading formula evaluated at the
                    // same x.
                    int p_wid = (Width - styleWidth) * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw + ffl);

                    pol = 1;
                    // This six-point piece runs from the split on the slant, through the bend, to
                    // the right edge, and gets the current colour.
                    pright = new Point[6] { 
                                                new Point(Width - styleWidth, Height - ffb - p_wid),
                                                new Point(Width - styleWidth, Height - ffa - ffb - p_wid),                                                
                                                new Point(Width - zw - ff, Thickness),
                                                new Point(Width, Thickness),
                                                new Point(Width, Thickness + BandSteelWidth),
                                                new Point(Width - zw, Thickness + BandSteelWidth)
                    };

                    // The slanted quadrilateral between the left edge and the split gets the
                    // previous colour.
                    pleft = new Point[4] { 
                                                new Point(0, Height - ffa - ffb),
                                                new Point(0, Height - ffb), 
                                                new Point(Width - styleWidth, Height - ffb - p_wid), 
                                                new Point(Width - styleWidth, Height - ffb - ffa - p_wid)};

                }
                
            } 

            //绘制左右槽
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, leftside);
            // The strips go down in BackColor first, so the band pieces painted next lie over
            // their edges.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, rightside);


            // The piece between the reading-start edge and the split always receives the current
            // colour, whichever array holds it.
            Point[] preColorPoints = (pol == 0 ? pright : pleft);
            Point[] curColorPoints = (pol == 0 ? pleft : pright);

            //绘制轧卷槽
            using (SolidBrush brush = new SolidBrush(precolor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curcolor)) g.FillPolygon(brush, curColorPoints);


            // The outline encloses both strips and the band. Several corners are moved by one
            // pixel relative to the strip points, for example the top end of the slant and the
            // bottom-left corner.
            Point[] pol_point = new Point[6] { 
             new Point(Width - zw - ff-ffl-1, 0),
             new Point(Width, 0),
             new Point(Width, BandSteelWidth + 2 * Thickness),
             new Point(Width - zw + ffl+1, BandSteelWidth + 2 * Thickness - 1),             
             new Point(1, Height),             
             new Point(0, Height - ffa - 2 * ffb - 1)             
            };

            // The path is disposed as soon as the Region has been constructed from it.
            System.Drawing.Drawing2D.GraphicsPath f = new System.Drawing.Drawing2D.GraphicsPath();
            f.AddPolygon(pol_point);
            Region r = new Region(f);
            f.Dispose();
            // The region is built each time this shape is drawn and set when it differs from the
            // current one, so the clip always matches the current Width and Height.
            SetRegion(r);

        }

        /// <summary>
        /// 横向 右下斜
        /// </summary>
        /// <param name="g"></param>
        private void InclineDownRightHorizontal(Graphics g)
        {

            // The current colour is used from the reading-start edge to the split, and the
            // previous colour is used beyond it.
            Color curcolor = ColorSelect(CurInnerID);
            Color precolor = ColorSelect(PreInnerID);
            int zw = Width * ZLeftSideLengthPercent / 100;
            // 0 gives the current colour to the four-point piece, and 1 gives it to the six-point
            // piece.
            int pol = 0;

            int style = 0;
            style = SetFillStyle(style);
            // The result is read as a percentage: a style of 60 on a 150-pixel control gives 9000
            // / 100 = 90.
            int styleWidth = style * Width / 100;

            // Later helpers consume earlier results, so the order of these calls matters.
            int ff = GetInterS(Width, Height, zw);
            int ffl = GetInterSL(ff);
            int ffa = GetInterSA(Width, Height, zw, ff, ffl);
            int ffb = GetInterSB(ffa);

            // Lower edge strip in this layout. It slants down from the left edge, spanning ffb
            // from ffb + ffa to 2 * ffb + ffa, to the bend, then runs straight along Height -
            // Thickness to Height.
            Point[] leftside = new Point[6] { 
                                               new Point(0, 2 * ffb + ffa), 
                                               new Point(0, ffb + ffa), 
                                               new Point(Width - zw - ff, Height - Thickness),   
                                               new Point(Width, Height - Thickness),
                                               new Point(Width, Height),
                                               new Point(Width - zw - ff - ffl, Height)
            };
            // Upper edge strip, starting at the top-left corner and following the slant down to
            // the straight run. There it lies between Height - 2 * Thickness - BandSteelWidth and
            // Height - Thickness - BandSteelWidth.
            Point[] rightside = new Point[6] { 
                                               new Point(0, ffb),                                                                     
                                               new Point(0, 0),
                                               new Point(Width - zw + ffl, Height - 2 * Thickness - BandSteelWidth),
                                               new Point(Width, Height - Thickness * 2 - BandSteelWidth),
                                               new Point(Width, Height - Thickness - BandSteelWidth),
                                               new Point(Width - zw, Height - Thickness - BandSteelWidth)
            };
            Point[] pleft = new Point[4];
            Point[] pright = new Point[6];

            //根据不同状况进行左右上侧多边形计算

            if (this.RightToLeft == RightToLeft.No)
            {
                // The slant covers x 0 to Width - zw, so a shorter fill ends on the slant.
                if (styleWidth <= Width - zw)
                {
                    pol = 0;
                    // This is how far the band has dropped at x = styleWidth. It is added to ffb
                    // below, because this layout descends from the top-left.
                    int p_wid = styleWidth * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw + ffl);
                    // The slanted quadrilateral from the left edge to the split gets the current
                    // colour.
                    pleft = new Point[4] { 
                                                 new Point(0, ffb + ffa),
                                                 new Point(0, ffb), 
                                                 new Point(styleWidth, ffb + p_wid),                                         
                                                 new Point(styleWidth, ffb + ffa + p_wid)         
                    };

                    // The remainder descends from the split through the bend and runs straight to
                    // the right edge.
                    pright = new Point[6] { 
                                                 new Point(styleWidth, ffb + ffa + p_wid),
                                                 new Point(styleWidth, ffb + p_wid),
                                                 new Point(Width - zw, Height - Thickness - BandSteelWidth),                                                                 
                                                 new Point(Width, Height - Thickness - BandSteelWidth),                                      
                                                 new Point(Width, Height - Thickness),
                                                 new Point(Width - zw - ff, Height - Thickness)
                    };

                }
                else
                {
                    // The split is on the straight run, so the piece before it contains the bend
                    // and gets the current colour.
                    pol = 1;
                    pright = new Point[6] { 
                                                 new Point(0, ffa + ffb),                                                                     
                                                 new Point(0, ffb),                                        
                                                 new Point(Width - zw, Height - Thickness - BandSteelWidth),
                                                 new Point(styleWidth, Height - Thickness - BandSteelWidth),
                                                 new Point(styleWidth, Height - Thickness),
                                                 new Point(Width - zw - ff, Height - Thickness)                                          
                    };

                    // The rectangle from the split to the right edge gets the previous colour.
                    pleft = new Point[4] { 
                                                 new Point(styleWidth, Height - Thickness),
                                                 new Point(styleWidth, Height - Thickness - BandSteelWidth), 
                                                 new Point(Width, Height - Thickness - BandSteelWidth),                                                
                                                 new Point(Width, Height - Thickness)
                    };
                }
            }
            else
            {
                // Reading from the right, a fill no longer than zw stays on the straight run at
                // the bottom.
                if (styleWidth <= zw)
                {
                    pol = 0;
                    // The rectangle from Width - styleWidth to the right edge gets the current
                    // colour.
                    pleft = new Point[4] { 
                                                 new Point(Width - styleWidth, Height - Thickness), 
                                                 new Point(Width - styleWidth, Height - BandSteelWidth - Thickness),                                         
                                                 new Point(Width, Height - BandSteelWidth - Thickness),       
                                                 new Point(Width, Height - Thickness)
                    };

                    // The rest runs from the left edge down the slant and along the straight run
                    // to the split.
                    pright = new Point[6] { 
                                                 new Point(0, ffa + ffb),   
                                                 new Point(0, ffb),    
                                                 new Point(Width - zw, Height - Thickness - BandSteelWidth),  
                                                 new Point(Width - styleWidth, Height - BandSteelWidth - Thickness),
                                                 new Point(Width - styleWidth, Height - Thickness),
                                                 new Point(Width - zw - ff, Height - Thickness)      
                    };


                }
                else
                {
                    // The drop is taken at x = Width - styleWidth, measured from the left edge, so
                    // the split corners lie on the slant.
                    int p_wid = (Width - styleWidth) * (Height - BandSteelWidth - 2 * Thickness) / (Width - zw + ffl);
                    pol = 1;
                    // This six-point piece runs from the split on the slant, through the bend, to
                    // the right edge, and gets the current colour.
                    pright = new Point[6] { 
                                                 new Point(Width - styleWidth, ffb + ffa + p_wid),
                                                 new Point(Width - styleWidth, ffb + p_wid),                                       
                                                 new Point(Width - zw, Height - BandSteelWidth - Thickness),
                                                 new Point(Width, Height - BandSteelWidth - Thickness),
                                                 new Point(Width, Height - Thickness),
                                                 new Point(Width - zw - ff, Height - Thickness)
                    };

                    // The quadrilateral between the left edge and the split gets the previous
                    // colour.
                    pleft = new Point[4] { 
                                                 new Point(0, ffb + ffa),
                                                 new Point(0, ffb),
                                                 new Point(Width - styleWidth, ffb + p_wid),
                                                 new Point(Width - styleWidth, ffb + ffa + p_wid)
                    };

                    
                }
            }
            //绘制左右槽
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, leftside);
            // The strips are painted before the band so the band covers their shared edges.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, rightside);


            // The piece from the reading-start edge to the split gets the current colour, painted
            // after the previous one.
            Point[] preColorPoints = (pol == 0 ? pright : pleft);
            Point[] curColorPoints = (pol == 0 ? pleft : pright);
            using (SolidBrush brush = new SolidBrush(precolor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curcolor)) g.FillPolygon(brush, curColorPoints);



            // The outline encloses both strips and the band. The inner bend and the bottom end of
            // the slant are shifted one pixel outward from the strip points.
            Point[] pol_point = new Point[6] { 
             new Point( 0, 0),
             new Point( Width -zw+ffl+1, Height-BandSteelWidth - 2 * Thickness),
             new Point(Width, Height-BandSteelWidth - 2 * Thickness),
             new Point(Width, Height ),
             new Point(Width - zw - ff-ffl-1, Height),
             new Point(0, 2*ffb+ffa)             
            };

            // The path is used only to build the Region and is disposed right after.
            System.Drawing.Drawing2D.GraphicsPath f = new System.Drawing.Drawing2D.GraphicsPath();
            f.AddPolygon(pol_point);
            Region r = new Region(f);
            f.Dispose();
            // The Region is passed on and is not disposed in this method.
            SetRegion(r);
        }

    }
}
