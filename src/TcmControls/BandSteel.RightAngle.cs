/*
 * Paints the bent strip of a BandSteel control in two right-angle layouts and splits it at a weld
 * seam into a previous-coil part and a current-coil part. Each method takes the two coil colours
 * from ColorSelect and a percentage from SetFillStyle(0), then scales that percentage to a seam
 * distance along the strip's centre path. RightToLeft chooses the end that distance is measured
 * from, and a length test chooses the leg that holds the seam. A dir flag then decides which of
 * the two polygons gets which colour. Last, the control is clipped to the L-shaped outline through
 * SetRegion.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 钢卷控件
    /// </summary>
    public partial class BandSteel : ControlBase
    {
        #region 带钢段控件直角处理

        /// <summary>
        /// 180度直角带钢控件处理
        /// </summary>
        /// <param name="g">画图工具</param>
        private void OneHundredEightyRightAngleBandSteel(Graphics g)
        {
            // Both colours come from ColorSelect, keyed by the current and previous inner IDs; the
            // current colour always lands on the segment between the measuring end and the seam.
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            // The SetFillStyle(0) result is used as a percentage. The path length W+H-BSW-2T is
            // the vertical leg (H-T-BSW) plus the bottom leg (W-T). Example with W=100, H=80, T=2,
            // BSW=10: the length is 166, and percent 50 gives 83. Integer division truncates.
            int percent = SetFillStyle(0);
            // dir is 0 when the seam lies on the leg where measuring starts and 1 when it lies on
            // the other leg; it later swaps which array takes which colour.
            int dir = 0;
            //焊缝距离起始焊接点的长度
            int weldLengthStart = percent * (Width + Height - BandSteelWidth - Thickness * 2) / 100;
            #region 顶点赋值
            // Outer edge: a left strip from x 0 to T over the full height, plus a bottom strip
            // from y H-T to H. It is painted with BackColor.
            var points = new[]{
                      new Point(0, Height),
                      new Point(0, 0),
                      new Point(Thickness, 0),
                      new Point(Thickness, Height - Thickness),
                      new Point(Width, Height - Thickness),
                      new Point(Width, Height)
                  };

            // Inner edge: a strip from x T+BSW to 2T+BSW down to the bend, plus a strip from y
            // H-2T-BSW to H-T-BSW. The band itself lies between these two edges.
            var ps = new[]{
                      new Point(Thickness + BandSteelWidth, Height - Thickness - BandSteelWidth),
                      new Point(Thickness + BandSteelWidth, 0),
                      new Point(Thickness*2 + BandSteelWidth, 0),
                      new Point(2*Thickness + BandSteelWidth, Height - 2*Thickness - BandSteelWidth),
                      new Point(Width, Height - BandSteelWidth - 2*Thickness),
                      new Point(Width, Height - Thickness - BandSteelWidth)
                  };

            // Every branch below replaces both arrays: 4 points make a rectangle and 6 points make
            // the L-shaped remainder.
            var prePoints = new Point[4];
            var curPoints = new Point[6];
            // With RightToLeft.No the seam distance runs leftward from the right end of the bottom
            // leg; otherwise it runs downward from the top of the vertical leg.
            if (this.RightToLeft == RightToLeft.No)
            {
                #region 每100秒焊缝向下移动
                // W-T is the bottom leg's length. In the example, 83 < 98, so the seam sits at x =
                // 100-83 = 17.
                if (weldLengthStart < Width - Thickness)
                {
                    dir = 0;
                    // This rectangle runs from the seam to the right edge; since dir is 0 it gets
                    // curColor.
                    prePoints = new[]{
                                        new Point(Width-weldLengthStart, Height- Thickness),
                                        new Point(Width-weldLengthStart, Height- BandSteelWidth- Thickness),
                                        new Point(Width, Height- BandSteelWidth- Thickness),
                                        new Point(Width,Height- Thickness)
                                    };
                    // The remainder is the whole vertical leg plus the bottom leg from x=T up to
                    // the seam; it gets preColor.
                    curPoints = new[]{
                                        new Point(Thickness, Height - Thickness),
                                        new Point(Thickness, 0),
                                        new Point(Thickness + BandSteelWidth,0),
                                        new Point(Thickness + BandSteelWidth, Height - BandSteelWidth - Thickness),
                                        new Point(Width - weldLengthStart, Height - BandSteelWidth - Thickness),
                                        new Point(Width - weldLengthStart, Height- Thickness)
                                    };
                }
                else//每100秒焊缝向右移动
                {

                    // On the vertical leg, Width + Height - weldLengthStart - BandSteelWidth -
                    // 2*Thickness is the seam's y coordinate. It shrinks toward 0 as percent
                    // approaches 100.
                    dir = 1;
                    // The whole bottom leg plus the vertical leg below the seam get curColor.
                    // Example at percent 70: weldLengthStart 116 puts the seam at y = 180-116-14 =
                    // 50, which is 18 above the bend at y 68.
                    curPoints = new[]{
                                        new Point(Width, Height- BandSteelWidth- Thickness),
                                        new Point(Width, Height- Thickness),
                                        new Point(Thickness, Height- Thickness),
                                        new Point(Thickness,Width+Height-weldLengthStart-BandSteelWidth-Thickness*2),
                                        new Point(Thickness+BandSteelWidth,Width+Height-weldLengthStart-BandSteelWidth-Thickness*2),
                                        new Point(Thickness+BandSteelWidth, Height- BandSteelWidth- Thickness)
                                    };
                    // The rectangle from y 0 down to the seam gets preColor.
                    prePoints = new[]{
                                        new Point(Thickness, 0),
                                        new Point(Thickness+BandSteelWidth, 0),
                                        new Point(Thickness+BandSteelWidth, Width+Height-BandSteelWidth-weldLengthStart-Thickness*2),
                                        new Point(Thickness,Width+Height-BandSteelWidth-weldLengthStart-Thickness*2)
                  };
                }

                #endregion
            }
            else
            {
                // Measured from the top, the seam stays on the vertical leg while weldLengthStart
                // < Height - Thickness.
                if (weldLengthStart < Height - Thickness)
                {
                    dir = 0;
                    // The top rectangle from y 0 down to y = weldLengthStart gets curColor.
                    prePoints = new[]{
                                        new Point(Thickness, weldLengthStart),
                                        new Point(Thickness, 0),
                                        new Point(Thickness+BandSteelWidth, 0),
                                        new Point(Thickness+BandSteelWidth, weldLengthStart)
                                    };
                    // The vertical leg below the seam plus the whole bottom leg get preColor.
                    curPoints = new[]{
                                        new Point(Thickness, Height- Thickness),
                                        new Point(Thickness, weldLengthStart),
                                        new Point(Thickness+BandSteelWidth, weldLengthStart),
                                        new Point(Thickness+BandSteelWidth, Height - Thickness - BandSteelWidth),
                                        new Point(Width, Height - Thickness - BandSteelWidth),
                                        new Point(Width, Height- Thickness)
                                    };
                }
                else
                {
                    dir = 1;
                    // The seam moves onto the bottom leg at x = BSW + weldLengthStart - H + 2T, so
                    // weldLengthStart 100 gives x = 10+100-80+4 = 34. The whole vertical leg plus
                    // the bottom leg up to the seam get curColor. At the full path length the seam
                    // reaches x = W.
                    curPoints = new[]{
                                        new Point(Thickness, Height- Thickness),
                                        new Point(Thickness, 0),
                                        new Point(Thickness+BandSteelWidth, 0),
                                        new Point(Thickness+BandSteelWidth, Height - Thickness - BandSteelWidth),
                                        new Point(BandSteelWidth+weldLengthStart-Height+2*Thickness, Height - BandSteelWidth - Thickness),
                                        new Point(BandSteelWidth+weldLengthStart-Height+2*Thickness, Height- Thickness)
                                    };
                    // The rectangle from the seam to the right edge gets preColor.
                    prePoints = new[]{
                                        new Point(BandSteelWidth+weldLengthStart+2*Thickness-Height, Height- Thickness),
                                        new Point(BandSteelWidth+weldLengthStart+2*Thickness-Height, Height- Thickness-BandSteelWidth),
                                        new Point(Width, Height- BandSteelWidth- Thickness),
                                        new Point(Width,Height- Thickness)
                                    };
                }
            }
            #endregion

            // The edge strips are painted first so the band fills drawn after them lie on top.
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, points);
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, ps);
            // For dir 0 the array named curPoints takes preColor and prePoints takes curColor; for
            // dir 1 the names match the colours.
            Point[] preColorPoints = dir == 0 ? curPoints : prePoints;
            Point[] curColorPoints = dir == 0 ? prePoints : curPoints;
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, curColorPoints);
            //钢卷左侧控件顶点：带钢宽度加两侧边线
            var borderPoints = new[]{
                                new Point(0,0),
                                new Point(BandSteelWidth + 2 * Thickness,0),
                                new Point(BandSteelWidth + 2 * Thickness,Height),
                                new Point(0,Height)
            };
            //钢卷右侧控件顶点
            var borderPoints2 = new[]{
                                new Point(BandSteelWidth + 2 * Thickness,Height-BandSteelWidth - 2 * Thickness),
                                new Point(Width,Height-BandSteelWidth - 2 * Thickness),
                                new Point(Width,Height),
                                new Point(BandSteelWidth + 2 * Thickness,Height)
            };

            // The left column (BSW+2T wide) and the bottom strip touch at x = BSW+2T without
            // overlapping. Together they give an L-shaped region, and the part of the control's
            // rectangle above the bottom strip and right of the column is left out.
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(borderPoints);
            path.AddPolygon(borderPoints2);
            var region = new Region(path);
            // The path is disposed once the Region has been built from it.
            path.Dispose();
            // The Region is built on every call and set when it differs from the current one.
            SetRegion(region);
        }

        /// <summary>
        /// 270度直角带钢控件处理
        /// </summary>
        /// <param name="g">画图工具</param>
        private void TwoHundredSeventyRightAngleBandSteel(Graphics g)
        {
            // The colours are looked up the same way as in the 180-degree method.
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            // The scaling formula is the same. At the full length the seam reaches x = W when
            // measured from the bottom, and y = H when measured from the right.
            int percent = SetFillStyle(0);
            int dir = 0;
            //焊缝距离起始焊接点的长度
            int weldLengthStart = percent * (Width + Height - BandSteelWidth - Thickness * 2) / 100;

            // Outer edge: a top strip from y 0 to T plus a left strip from x 0 to T. It is painted
            // with BackColor.
            var points = new[]{
                            new Point(0,Height),
                            new Point(0, 0),
                            new Point(Width, 0),
                            new Point(Width, Thickness),
                            new Point(Thickness, Thickness),
                            new Point(Thickness, Height)
                        };

            // Inner edge: a vertical strip from x T+BSW to 2T+BSW below the bend, plus a
            // horizontal strip from y T+BSW to 2T+BSW out to the right edge. The band runs up the
            // left leg and then right along the top.
            var ps = new[]{
                          new Point( Thickness + BandSteelWidth, Height),
                          new Point( BandSteelWidth + Thickness, Thickness+BandSteelWidth),
                          new Point(Width,BandSteelWidth + Thickness),
                          new Point(Width, BandSteelWidth+ Thickness*2),
                          new Point(2*Thickness + BandSteelWidth, BandSteelWidth + Thickness *2),
                          new Point(2*Thickness + BandSteelWidth, Height)
                      };

            var prePoints = new Point[4];
            var curPoints = new Point[6];
            // With RightToLeft.No the seam distance runs upward from the bottom of the left leg;
            // otherwise it runs leftward from the right end of the top leg.
            if (RightToLeft == RightToLeft.No)
            {
                // This test uses <=, so at equality the seam sits at y = T. In the example,
                // weldLengthStart 78 gives y = 80-78 = 2.
                if (weldLengthStart <= Height - Thickness)
                {
                    dir = 0;
                    // The rectangle from the bottom edge up to the seam gets curColor.
                    prePoints = new[]{
                                        new Point(Thickness, Height),
                                        new Point(Thickness, Height-weldLengthStart),
                                        new Point(Thickness+BandSteelWidth, Height-weldLengthStart),
                                        new Point(Thickness+BandSteelWidth, Height)
                    };
                    // The left leg above the seam plus the top leg out to W-T get preColor.
                    curPoints = new[]{
                                        new Point(Thickness, Height-weldLengthStart),
                                        new Point(Thickness, 0),
                                        new Point(Width-Thickness, 0),
                                        new Point(Width-Thickness, Thickness+BandSteelWidth),
                                        new Point(Thickness+BandSteelWidth, Thickness+BandSteelWidth),
                                        new Point(Thickness+BandSteelWidth, Height-weldLengthStart)
                    };
                }
                else
                {
                    dir = 1;
                    // The seam is at x = weldLengthStart-H+2T+BSW. At percent 60 in the example,
                    // weldLengthStart is 99 (9960/100 truncated), so x = 99-80+4+10 = 33. The left
                    // leg plus the top leg up to the seam get curColor.
                    curPoints = new[]{
                                        new Point(Thickness,Height),
                                        new Point(Thickness, 0),
                                        new Point(weldLengthStart-Height+2*Thickness+BandSteelWidth,Thickness),
                                        new Point(weldLengthStart-Height+2*Thickness+BandSteelWidth,Thickness+BandSteelWidth),
                                        new Point(BandSteelWidth+Thickness,Thickness+BandSteelWidth),
                                        new Point(BandSteelWidth+Thickness,Height)
                    };
                    // The top-leg rectangle from the seam to W-T gets preColor.
                    prePoints = new[]{
                                      new Point(weldLengthStart-Height+2*Thickness+BandSteelWidth,Thickness+BandSteelWidth),
                                      new Point(weldLengthStart-Height+2*Thickness+BandSteelWidth, Thickness),
                                      new Point(Width-Thickness, Thickness),
                                      new Point(Width-Thickness, Thickness+BandSteelWidth)
                    };
                }
            }
            else
            {
                // Measured from the right, the seam stays on the top leg while weldLengthStart <=
                // Width - Thickness, at x = W - weldLengthStart.
                if (weldLengthStart <= Width - Thickness)
                {
                    dir = 0;
                    // The rectangle from the seam to the right edge gets curColor.
                    prePoints = new[]{
                                           new Point(Width- weldLengthStart , Thickness+BandSteelWidth),
                                           new Point(Width- weldLengthStart , Thickness),
                                           new Point(Width, Thickness),
                                           new Point(Width, Thickness+BandSteelWidth)
                    };
                    // The top leg left of the seam plus the left leg down to H-T get preColor.
                    curPoints = new[]{
                                          new Point(Thickness, Height-Thickness),
                                          new Point(Thickness, Thickness),
                                          new Point(Width- weldLengthStart, Thickness),
                                          new Point(Width- weldLengthStart ,Thickness+BandSteelWidth),
                                          new Point(Thickness+BandSteelWidth, Thickness+BandSteelWidth),
                                          new Point(Thickness+BandSteelWidth, Height-Thickness)
                    };
                }
                else
                {
                    dir = 1;
                    // On the vertical leg, the length already run lies along the top leg, whose
                    // length follows Width, so the seam's y is weldLengthStart - Width + 2T + BSW.
                    curPoints = new[]{
                                          new Point(Thickness, weldLengthStart-Width+2*Thickness+BandSteelWidth),
                                          new Point(Thickness, Thickness),
                                          new Point(Width,Thickness),
                                          new Point(Width,Thickness+BandSteelWidth),
                                          new Point(Thickness+BandSteelWidth, BandSteelWidth+Thickness),
                                          new Point(BandSteelWidth+Thickness,weldLengthStart-Width+2*Thickness+BandSteelWidth),
                    };
                    // With weldLengthStart 120 in the example, the seam is at y = 120-100+4+10 =
                    // 34. The part of the left leg from the seam down to H-T gets preColor, and
                    // curPoints above it gets curColor.
                    prePoints = new[]{
                                          new Point(Thickness,Height-Thickness),
                                          new Point(Thickness,weldLengthStart-Width+2*Thickness+BandSteelWidth),
                                          new Point(BandSteelWidth+Thickness,weldLengthStart-Width+2*Thickness+BandSteelWidth),
                                          new Point(BandSteelWidth+Thickness,Height-Thickness),
                     };
                }
            }

            // As in the 180-degree method, the edges are painted before the band.
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, points);
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, ps);
            // The same swap applies: for dir 0, curPoints is painted in preColor.
            Point[] preColorPoints = dir == 0 ? curPoints : prePoints;
            Point[] curColorPoints = dir == 0 ? prePoints : curPoints;
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, curColorPoints);

            //钢卷左侧控件顶点：带钢宽度加两侧边线
            var borderPoints = new[]{
                                new Point(0,0),
                                new Point(BandSteelWidth + 2 * Thickness,0),
                                new Point(BandSteelWidth + 2 * Thickness,Height),
                                new Point(0,Height)
            };
            //钢卷上侧控件顶点
            var borderPoints2 = new[]{
                                new Point(BandSteelWidth + 2 * Thickness,0),
                                new Point(Width,0),
                                new Point(Width,BandSteelWidth + 2 * Thickness),
                                new Point(BandSteelWidth + 2 * Thickness,BandSteelWidth + 2 * Thickness)
            };

            // The left column plus the top strip right of x = BSW+2T form a region shaped like an
            // upside-down L, which leaves out the lower-right area of the control.
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(borderPoints);
            path.AddPolygon(borderPoints2);
            var region = new Region(path);
            path.Dispose();
            SetRegion(region);
        }

        #endregion
    }
}
