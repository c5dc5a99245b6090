/*
 * Paints one frame of a strip moving through a Z-shaped path: a top leg from the left edge, a
 * vertical leg near x = zLeftSideLength, and a bottom leg out to the right edge. SetFillStyle
 * supplies a progress percentage, which is scaled onto the path's full length to place the strip
 * head. RightToLeft decides whether the head enters at the top-left end or the bottom-right end,
 * and one of three cases, chosen by which leg holds the head, builds two polygons. The part
 * already passed is filled with the CurInnerID colour and the rest with the PreInnerID colour,
 * after BackColor border bands, and the outer Z outline is finally handed to SetRegion.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// 镜面布卷的推进布卷过程
        /// </summary>
        private void ZeroZshapeBandSteel(Graphics g)
        {
            // Integer math, so the result is truncated; Width 200 at 50 percent gives 100. Every
            // polygon below is laid out from this x, the outer right edge of the vertical leg.
            int zLeftSideLength = Width*ZLeftSideLengthPercent/100;
            // Colour of the coil now entering; it fills the stretch the head has already passed.
            Color colorNow = ColorSelect(CurInnerID);
            // Colour of the preceding coil; it fills the stretch of the Z the head has not reached
            // yet.
            Color colorPre = ColorSelect(PreInnerID);
            int step = 0;
            // SetFillStyle is handed 0, and the line below uses its return value as the head's
            // progress in percent of the path length.
            step = SetFillStyle(step);
            // Only a selector for the switch further down: 4 and 6 each name one case, while 8 and
            // 10 both fall to its default branch.
            int countPoint = 0;
            // Full travel length of the head. With Width 200, Height 100, BandSteelWidth 10 and
            // Thickness 2 it is 200 + 100 − 10 − 4 = 286, and step 100 puts the head exactly at
            // the far end in either direction.
            int headPosition = Width + Height - BandSteelWidth - (2*Thickness);
            // Multiplying before dividing keeps precision in integer math; with 286 and step 50
            // the head sits 143 units along the path.
            int headPositionTemp = step*headPosition/100;
            // Border band, Thickness wide, along the top of the top leg, the right side of the
            // vertical leg and the top of the bottom leg; painted in BackColor so the strip pieces
            // lie between border bands.
            Point[] drawPolygonInit = new[]
                                          {
                                              new Point(0, Thickness), new Point(0, 0),
                                              new Point(zLeftSideLength, 0),
                                              new Point(zLeftSideLength, Height - (2*Thickness) - BandSteelWidth),
                                              new Point(Width, Height - (2*Thickness) - BandSteelWidth),
                                              new Point(Width, Height - Thickness - BandSteelWidth),
                                              new Point(zLeftSideLength - Thickness,
                                                        Height - BandSteelWidth - Thickness),
                                              new Point(zLeftSideLength - Thickness, Thickness),
                                          };

            // The matching border band on the other side: under the top leg, left of the vertical
            // leg and under the bottom leg, ending on the control's bottom edge.
            Point[] drawPolygonInitReverse = new[]
                                                 {
                                                     new Point(0, BandSteelWidth + (2*Thickness)),
                                                     new Point(0, BandSteelWidth + Thickness),
                                                     new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                               Thickness + BandSteelWidth),
                                                     new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                               Height - Thickness),
                                                     new Point(Width, Height - Thickness),
                                                     new Point(Width, Height),
                                                     new Point(zLeftSideLength - BandSteelWidth - (2*Thickness), Height),
                                                     new Point(zLeftSideLength - BandSteelWidth - (2*Thickness),
                                                               BandSteelWidth + (2*Thickness))
                                                 };

            // Each branch overwrites only the arrays it needs; the switch later reads just the
            // pair belonging to the case it picks.
            Point[] drawPolygonPreInit = new Point[6];
            Point[] drawPolygonPreInitReverse = new Point[4];
            Point[] drawPolygonCurInit = new Point[6];
            Point[] drawPolygonCurInitReverse = new Point[8];
            // RightToLeft.No makes the head enter at the top-left and run right, down, then right;
            // any other value brings it in from the bottom-right and runs the same path backwards.
            if (RightToLeft == RightToLeft.No)
            {
                //老头钩形
                if (headPositionTemp <= zLeftSideLength - Thickness)
                {
                    // Head still on the top leg, whose inner length is zLeftSideLength −
                    // Thickness.
                    countPoint = 4;
                    // Passed part: the rectangle from x 0 to the head, between the top border and
                    // the strip's lower edge at Thickness + BandSteelWidth.
                    drawPolygonPreInitReverse = new[]
                                          {
                                              new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness),
                                              new Point(headPositionTemp, Thickness),
                                              new Point(headPositionTemp, Thickness + BandSteelWidth)
                                          };
                    // Not reached: the top leg from the head on, the whole vertical leg and the
                    // whole bottom leg, outlined as one eight-point Z.
                    drawPolygonCurInitReverse = new[]
                                                 {
                                                     new Point(headPositionTemp, BandSteelWidth + Thickness),
                                                     new Point(headPositionTemp, Thickness),
                                                     new Point(zLeftSideLength - Thickness, Thickness),
                                                     new Point(zLeftSideLength - Thickness,
                                                               Height - Thickness - BandSteelWidth),
                                                     new Point(Width, Height - BandSteelWidth - Thickness),
                                                     new Point(Width, Height - Thickness),
                                                     new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                               Height - Thickness),
                                                     new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                               BandSteelWidth + Thickness)
                                                 };
                }
                else if (headPositionTemp <= zLeftSideLength + Height - BandSteelWidth - (3*Thickness))
                {
                    //带钢头部铲起时
                    countPoint = 6;
                    // Head on the vertical leg; its y is the distance past the top leg plus the
                    // top leg's height, BandSteelWidth + 2·Thickness. With zLeftSideLength 100 and
                    // head 143 that is 143 − 100 + 10 + 4 = 57; at head = zLeftSideLength −
                    // Thickness it equals BandSteelWidth + Thickness, the top leg's lower edge, so
                    // the boundary moves on without a jump.
                    drawPolygonCurInit = new[]
                                             {
                                                 new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness),
                                                 new Point(zLeftSideLength - Thickness, Thickness),
                                                 new Point(
                                                     zLeftSideLength - Thickness,
                                                     headPositionTemp - zLeftSideLength + BandSteelWidth +
                                                     (2*Thickness)),
                                                 new Point(
                                                     zLeftSideLength - Thickness - BandSteelWidth,
                                                     headPositionTemp - zLeftSideLength + BandSteelWidth + (2*Thickness)),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           Thickness + BandSteelWidth)
                                             };
                    // Not reached: the vertical leg below the head plus the whole bottom leg. At
                    // this branch's upper bound the head's y comes to Height − Thickness, the
                    // strip's lower edge.
                    drawPolygonPreInit = new[]
                                                    {
                                                        new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                                  Height - Thickness),
                                                        new Point(zLeftSideLength - BandSteelWidth - Thickness,
                                                                  headPositionTemp - zLeftSideLength +
                                                                  BandSteelWidth + (2*Thickness)),
                                                        new Point(zLeftSideLength - Thickness,
                                                                  headPositionTemp - zLeftSideLength +
                                                                  BandSteelWidth + (2*Thickness)),
                                                        new Point(zLeftSideLength - Thickness,
                                                                  Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness)
                                                    };
                }
                else
                {
                    //带钢跑出前面时
                    countPoint = 10;
                    // Head on the bottom leg; its x is the head position less the vertical run
                    // Height − BandSteelWidth − 2·Thickness. Just past the previous bound it
                    // starts at about zLeftSideLength − Thickness, and at step 100 it equals
                    // Width.
                    drawPolygonCurInitReverse = new[]
                                             {
                                                 new Point(0, BandSteelWidth + Thickness),
                                                 new Point(0, Thickness),
                                                 new Point(zLeftSideLength - Thickness, Thickness),
                                                 new Point(zLeftSideLength - Thickness, Height - Thickness - BandSteelWidth),
                                                 new Point(headPositionTemp - Height + BandSteelWidth + (2*Thickness),
                                                           Height - Thickness - BandSteelWidth),
                                                 new Point(headPositionTemp - Height + BandSteelWidth + (2*Thickness),
                                                           Height - Thickness),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           Height - Thickness),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           BandSteelWidth + Thickness)
                                             };
                    // Not reached: the bottom leg from the head to the right edge, the only piece
                    // still in the preceding coil's colour.
                    drawPolygonPreInitReverse = new[]
                                                    {
                                                        new Point(
                                                            headPositionTemp - Height + BandSteelWidth + (2*Thickness),
                                                            Height - Thickness),
                                                        new Point(
                                                            headPositionTemp - Height + BandSteelWidth + (2*Thickness),
                                                            Height - BandSteelWidth - Thickness),
                                                        new Point(Width, Height - BandSteelWidth - Thickness),
                                                        new Point(Width, Height - Thickness)
                                                    };
                }
            }
            else
            {
                //各种锤子情形

                if (headPositionTemp <= Width - zLeftSideLength + Thickness + BandSteelWidth)
                {
                    // Head on the bottom leg coming in from the right edge. The bound is that
                    // leg's length, so at the bound Width − headPositionTemp meets the vertical
                    // leg's left edge, zLeftSideLength − Thickness − BandSteelWidth.
                    countPoint = 4;
                    // Passed part: the bottom-leg rectangle from Width − headPositionTemp to the
                    // right edge.
                    drawPolygonPreInitReverse = new[]
                                                    {
                                                        new Point(Width - headPositionTemp, Height - Thickness),
                                                        new Point(Width - headPositionTemp,
                                                                  Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness)
                                                    };
                    // Not reached: the whole top leg, the whole vertical leg and the bottom leg up
                    // to the head, as one Z outline.
                    drawPolygonCurInitReverse = new Point[8]
                                             {
                                                 new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness),
                                                 new Point(zLeftSideLength - Thickness, Thickness),
                                                 new Point(zLeftSideLength - Thickness,
                                                           Height - Thickness - BandSteelWidth),
                                                 new Point(Width - headPositionTemp,
                                                           Height - Thickness - BandSteelWidth),
                                                 new Point(Width - headPositionTemp, Height - Thickness),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           Height - Thickness),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           Thickness + BandSteelWidth)
                                             };
                }
                else if (headPositionTemp <= Width + Height - zLeftSideLength - Thickness)
                {
                    // Head climbing the vertical leg; y is (Height + Width) − headPositionTemp −
                    // zLeftSideLength. With Width 200, Height 100, zLeftSideLength 100 and head
                    // 143, y = 57, the same as the left-to-right case at the same step; it starts
                    // at Height − Thickness − BandSteelWidth and falls to Thickness at the upper
                    // bound.
                    countPoint = 6;
                    // Passed part: the vertical leg below the head plus the whole bottom leg.
                    drawPolygonCurInit = new[]
                                                    {
                                                        new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                                  Height - Thickness),
                                                        new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                                  (Height + Width) - headPositionTemp - zLeftSideLength),
                                                        new Point(zLeftSideLength - Thickness,
                                                                  (Height + Width) - headPositionTemp - zLeftSideLength),
                                                        new Point(zLeftSideLength - Thickness,
                                                                  Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness - BandSteelWidth),
                                                        new Point(Width, Height - Thickness),
                                                    };
                    // Not reached: the whole top leg plus the vertical leg above the head.
                    drawPolygonPreInit = new[]
                                             {
                                                 new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness),
                                                 new Point(zLeftSideLength - Thickness, Thickness),
                                                 new Point(zLeftSideLength - Thickness,
                                                           (Height + Width) - headPositionTemp - zLeftSideLength),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           (Height + Width) - headPositionTemp - zLeftSideLength),
                                                 new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                           BandSteelWidth + Thickness)
                                             };
                }
                else
                {
                    // Head on the top leg moving left; x is Width + Height − headPositionTemp −
                    // BandSteelWidth − 2·Thickness, which with head 286 in the example gives 0,
                    // the left edge.
                    countPoint = 8;
                    // Passed part: the whole bottom and vertical legs plus the top leg from x to
                    // the corner.
                    drawPolygonCurInitReverse = new[]
                                                    {
                                                        new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                                  Height - Thickness),
                                                        new Point(zLeftSideLength - Thickness - BandSteelWidth,
                                                                  BandSteelWidth + Thickness),
                                                        new Point(
                                                            Width + Height - headPositionTemp - BandSteelWidth -
                                                            (2*Thickness), BandSteelWidth + Thickness),
                                                        new Point(
                                                            Width + Height - headPositionTemp - BandSteelWidth -
                                                            (2*Thickness), Thickness),
                                                        new Point(zLeftSideLength - Thickness, Thickness),
                                                        new Point(zLeftSideLength - Thickness,
                                                                  Height - BandSteelWidth - Thickness),
                                                        new Point(Width, Height - BandSteelWidth - Thickness),
                                                        new Point(Width, Height - Thickness),
                                                    };
                    // Not reached: the top leg from the left edge to x.
                    drawPolygonPreInitReverse = new[]
                                             {
                                                 new Point(0, BandSteelWidth + Thickness),
                                                 new Point(0, Thickness),
                                                 new Point(
                                                     (Width + Height) - headPositionTemp - BandSteelWidth -
                                                     (2*Thickness),
                                                     Thickness),
                                                 new Point(
                                                     (Width + Height) - headPositionTemp - BandSteelWidth -
                                                     (2*Thickness),
                                                     BandSteelWidth + Thickness)
                                             };
                }
            }
            // Sized by countPoint, but every switch case replaces both with arrays built above.
            Point[] drawPolygonFront = new Point[countPoint];
            Point[] drawPolygonBack = new Point[countPoint];
            // Back gets the passed part and Front the part not reached, in each direction and
            // case, whatever the branch named its arrays.
            switch (countPoint)
            {
                // Head on the entry leg, from either end.
                case 4:
                    drawPolygonBack = drawPolygonPreInitReverse;
                    drawPolygonFront = drawPolygonCurInitReverse;

                    break;
                // Head on the vertical leg.
                case 6:
                    drawPolygonBack = drawPolygonCurInit;
                    drawPolygonFront = drawPolygonPreInit;
                    break;
                // Covers both 10 and 8, the head on the exit leg, since both branches put the
                // passed part in drawPolygonCurInitReverse and the rest in
                // drawPolygonPreInitReverse.
                default:
                    drawPolygonBack = drawPolygonCurInitReverse;
                    drawPolygonFront = drawPolygonPreInitReverse;
                    break;
            }

            // Border bands go down first; they don't overlap the strip pieces, which sit between
            // them.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, drawPolygonInit);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, drawPolygonInitReverse);
            // Front, the part not reached, shows the preceding coil's colour.
            using (SolidBrush brush = new SolidBrush(colorPre)) g.FillPolygon(brush, drawPolygonFront);
            // Back, the part already passed, shows the entering coil's colour; the two pieces meet
            // only along the head's edge.
            using (SolidBrush brush = new SolidBrush(colorNow)) g.FillPolygon(brush, drawPolygonBack);

            // Outer Z outline, as wide as the strip with both borders, used only as the clip shape.
            // Assigning it to Region makes the control's corners outside the Z transparent to
            // clicks and painting.
            Point[] drawPolygon = new[]
                                      {
                                          new Point(0, 0),
                                          new Point(zLeftSideLength, 0),
                                          new Point(zLeftSideLength, Height - BandSteelWidth - 2 * Thickness),
                                          new Point(Width, Height - BandSteelWidth - 2 * Thickness),
                                          new Point(Width, Height),
                                          new Point(zLeftSideLength - BandSteelWidth - 2 * Thickness, Height),
                                          new Point(zLeftSideLength - BandSteelWidth - 2 * Thickness, BandSteelWidth + 2 * Thickness),
                                          new Point(0, BandSteelWidth + 2 * Thickness),
                                      };


            // The outline goes through a GraphicsPath because the Region is built from a path.
            var gp = new GraphicsPath();
            gp.AddPolygon(drawPolygon);
            // Runs on every paint of this shape, so the clip outline follows the control's current
            // Width and Height.
            SetRegion(new Region(gp));
            // The path is freed as soon as the Region has been built from it.
            gp.Dispose();
        }
    }
}
