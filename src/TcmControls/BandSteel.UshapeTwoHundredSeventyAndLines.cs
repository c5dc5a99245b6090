/*
 * Draws three band-steel strip shapes for the control: a U shape open on the left, a horizontal
 * strip and a vertical strip. Each method gets the previous-coil and current-coil colours from
 * ColorSelect and turns the percentage from SetFillStyle(0) into a pixel length along the strip.
 * It then paints the borders in BackColor, paints the previous-coil part and paints the
 * current-coil part last, so the current part shows wherever the two touch. Finally it builds a
 * polygon Region and passes it to SetRegion. RightToLeft, and for the straight strips
 * AngleRotation, set which end the current-coil fill grows from.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OracleClient;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        #region "270"型钢带

        /// 绘制270型钢带
        private void TwoHundredSeventyUshapeBandSteel(Graphics g)
        {
            // The current coil's colour fills the part of the strip that is already done, and the
            // previous coil's colour fills the rest.
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            int pointCount = 0;
            int percent = SetFillStyle(0);
            // The U's centre path is made of the bottom run (Width - Thickness), the right side
            // (Height - BandSteelWidth - 2*Thickness) and the top run (Width - BandSteelWidth -
            // Thickness), so its total is 2*Width + Height - 4*Thickness - 2*BandSteelWidth.
            // Example: Width 200, Height 100, Thickness 5, BandSteelWidth 20 gives a path of 440.
            // At 50% the fill is 220, and integer division truncates, so 33% gives 145.
            int fillLength = (percent * (((2 * Width) + Height) - (((4 * Thickness) + (2 * BandSteelWidth)))) / 100);
            // This frame is Thickness wide along the top, right and bottom edges and is open on
            // the left. It is painted in BackColor.
            Point[] outerBorder = new Point[] { 
                new Point(0, Thickness), new Point(0, 0), new Point(Width, 0), new Point(Width, Height), new Point(0, Height), new Point(0, Height - Thickness), new Point(Width - Thickness, Height - Thickness), new Point(Width - Thickness, Thickness)
             };
            // This is the matching inner frame, Thickness wide, just inside the band along the
            // notch. It is also painted in BackColor.
            Point[] innerBorder = new Point[] { 
                new Point(0, BandSteelWidth + (2 * Thickness)), new Point(0, BandSteelWidth + Thickness), new Point((Width - BandSteelWidth) - Thickness, BandSteelWidth + Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - BandSteelWidth) - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point(0, (Height - BandSteelWidth) - (2 * Thickness)), new Point((Width - BandSteelWidth) - (2 * Thickness), (Height - BandSteelWidth) - (2 * Thickness)), new Point((Width - BandSteelWidth) - (2 * Thickness), BandSteelWidth + (2 * Thickness))
             };
            Point[] fourPointPart = new Point[4];
            Point[] sixPointCurrent = new Point[6];
            Point[] eightPointPart = new Point[8];
            Point[] sixPointPrevious = new Point[6];
            // Without RightToLeft, the fill starts at the left end of the bottom run, climbs the
            // right side and then runs leftwards along the top.
            if (RightToLeft == RightToLeft.No)
            {
                // While the fill is shorter than the bottom run (195 in the example), the current
                // part is a plain rectangle from x=0 to fillLength. eightPointPart then traces
                // everything else in the U.
                if (fillLength < (Width - Thickness))
                {
                    pointCount = 4;
                    fourPointPart = new Point[] { 
                        new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point(fillLength, (Height - Thickness) - BandSteelWidth), new Point(fillLength, Height - Thickness)
                     };
                    eightPointPart = new Point[] { 
                        new Point(fillLength, Height - Thickness), new Point(fillLength, (Height - BandSteelWidth) - Thickness), new Point((Width - BandSteelWidth) - Thickness, (Height - BandSteelWidth) - Thickness), new Point((Width - BandSteelWidth) - Thickness, BandSteelWidth + Thickness), new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness)
                     };
                }
                else if (fillLength < (((Width + Height) - BandSteelWidth) - (3 * Thickness)))
                {
                    // With the example sizes, 220 lies between 195 and Width + Height -
                    // BandSteelWidth - 3*Thickness = 265. The cut y is 300 - 220 - 20 - 10 = 50,
                    // halfway between the top run's inner edge (25) and the bottom run's inner
                    // edge (75).
                    pointCount = 6;
                    // The cut height falls as fillLength grows, so the fill climbs the right-hand
                    // side from the bottom run.
                    sixPointCurrent = new Point[] { new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (((Width + Height) - fillLength) - BandSteelWidth) - (2 * Thickness)), new Point(Width - Thickness, (((Width + Height) - fillLength) - BandSteelWidth) - (2 * Thickness)), new Point(Width - Thickness, Height - Thickness) };
                    sixPointPrevious = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, (((Width + Height) - fillLength) - BandSteelWidth) - (2 * Thickness)), new Point((Width - Thickness) - BandSteelWidth, (((Width + Height) - fillLength) - BandSteelWidth) - (2 * Thickness)), new Point((Width - Thickness) - BandSteelWidth, BandSteelWidth + Thickness) };
                }
                else
                {
                    // Past the right side, the cut moves left along the top run at x = total path
                    // - fillLength. Example: 265 gives 175 (= Width - BandSteelWidth - Thickness),
                    // and the full 440 gives 0. Here eightPointPart is the current part (bottom
                    // run, right side, top run up to the cut), and fourPointPart is the uncovered
                    // left end of the top run.
                    pointCount = 8;
                    eightPointPart = new Point[] { 
                        new Point(0, Height - Thickness),
                        new Point(0, (Height - Thickness) - BandSteelWidth), 
                        new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth),
                        new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth), 
                        new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Thickness + BandSteelWidth), 
                        new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness) };
                    fourPointPart = new Point[] { 
                        new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Thickness + BandSteelWidth)
                     };
                }
            }
            else if (fillLength < (Width - Thickness))
            {
                // With RightToLeft, the roles of the top and bottom runs swap: the current part
                // starts at the left end of the top run, between y=Thickness and
                // y=Thickness+BandSteelWidth.
                pointCount = 4;
                fourPointPart = new Point[] { new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness), new Point(fillLength, Thickness), new Point(fillLength, Thickness + BandSteelWidth) };
                eightPointPart = new Point[] { new Point(fillLength, BandSteelWidth + Thickness), new Point(fillLength, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness), new Point(0, Height - Thickness), new Point(0, Height - BandSteelWidth - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
            }
            else if (fillLength < (((Width + Height) - BandSteelWidth) - (3 * Thickness)))
            {
                // The cut y is BandSteelWidth + 2*Thickness + fillLength - Width. Example: 195
                // gives 25, the top run's inner edge, and 220 gives 50.
                pointCount = 6;
                // Here the cut height rises with fillLength, so the fill runs down the right-hand
                // side from the top.
                sixPointCurrent = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, (((BandSteelWidth + (2 * Thickness)) + fillLength) - Width)), new Point((Width - Thickness) - BandSteelWidth, (((BandSteelWidth + (2 * Thickness)) + fillLength) - Width)), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
                sixPointPrevious = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - BandSteelWidth - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (((BandSteelWidth + (2 * Thickness)) + fillLength) - Width)), new Point(Width - Thickness, (((BandSteelWidth + (2 * Thickness)) + fillLength) - Width)), new Point(Width - Thickness, Height - Thickness) };
            }
            else
            {
                // The cut runs leftwards along the bottom run, using the same x = total path -
                // fillLength formula as the other direction. fourPointPart is the part of the
                // bottom run still left of the cut, painted in the previous colour.
                pointCount = 8;
                eightPointPart = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Height - Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, (Height - BandSteelWidth) - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
                fourPointPart = new Point[] { 
                    new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), 
                    new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, (Height - Thickness) - BandSteelWidth), 
                    new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - fillLength, Height - Thickness)
                 };
            }

            // pointCount sets which prepared arrays hold the current-coil shape (curColorPoints) and
            // the previous-coil shape (preColorPoints); the 8 case swaps roles because eightPointPart
            // then holds the current part.
            Point[] curColorPoints = new Point[pointCount];
            Point[] preColorPoints = new Point[pointCount];
            switch (pointCount)
            {
                case 4:
                    curColorPoints = fourPointPart;
                    preColorPoints = eightPointPart;
                    break;

                case 6:
                    curColorPoints = sixPointCurrent;
                    preColorPoints = sixPointPrevious;
                    break;
                // pointCount is only ever 4, 6 or 8 above, so this case and default both handle the
                // 8-point result.
                case 5:
                    curColorPoints = eightPointPart;
                    preColorPoints = fourPointPart;
                    break;
                default:
                    curColorPoints = eightPointPart;
                    preColorPoints = fourPointPart;
                    break;
            }
            // The BackColor frames are painted first and the current part last, so the current
            // colour covers any shared edges with the previous part.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, outerBorder);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, innerBorder);
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, curColorPoints);
            // The clip outline is the full control rectangle with a notch cut in from the left
            // edge. Points 4 to 7 trace that notch, so the control's shape follows the U.
            Point[] clipPoints = new Point[8];
            clipPoints[0] = new Point(0, 0);
            clipPoints[1] = new Point(Width, 0);
            clipPoints[2] = new Point(Width, Height);
            clipPoints[3] = new Point(0, Height);
            // The notch starts at the painted inner edge, BandSteelWidth plus both borders in.
            clipPoints[4] = new Point(0, Height - BandSteelWidth - 2 * Thickness);
            clipPoints[5] = new Point(Width - BandSteelWidth - 2 * Thickness, Height - BandSteelWidth - 2 * Thickness);
            clipPoints[6] = new Point(Width - BandSteelWidth - 2 * Thickness, BandSteelWidth + 2 * Thickness);
            clipPoints[7] = new Point(0, BandSteelWidth + 2 * Thickness);
            // The path is disposed once the Region has been built from it. The Region itself is
            // handed to SetRegion and is not disposed here.
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(clipPoints);
            Region region = new Region(path);
            path.Dispose();
            SetRegion(region);
        }
        #endregion

        #region "横向"钢带
        ///绘制横向钢带
        private void Horizontal(Graphics g)
        {
            // Height is forced to one band plus two borders before any point is computed, and
            // every y coordinate below reads this new value.
            this.Height = BandSteelWidth + 2 * Thickness;
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            Point[] pointTopSide = new Point[]{	new Point(0,Thickness),//上侧实心矩形
												new Point(0,0),
												new Point(Width,0),
												new Point(Width,Thickness)
											   };
            Point[] pointDownSide = new Point[]{    new Point(0,Height),//下侧实心矩形
													new Point(0,Height-Thickness),
													new Point(Width,Height-Thickness),
													new Point(Width,Height)
											   };
            Point[] pointPreSteelStrip = new Point[4];		//钢带-卷前内圆内部已轧制部分
            Point[] pointCurSteelStrip = new Point[4];		//钢带-卷后内圆内外已轧制部分
            int percent = SetFillStyle(0);
            // The fill is measured along the whole width. Example: Width 300 at 40% gives a cut at
            // 120.
            int fillLength = (percent * this.Width) / 100;
            // && binds tighter than ||, so this branch runs for (no RightToLeft and rotation Zero)
            // or (RightToLeft and rotation 180). In this branch the current part grows from the
            // left. Every other combination takes the else branch.
            if (RightToLeft == RightToLeft.No && AngleRotation == RotationAngles.Zero || (RightToLeft == RightToLeft.Yes && AngleRotation == RotationAngles.OneHundredEighty))
            {
                // The previous part spans from the cut to the right edge, between the two border
                // strips.
                pointPreSteelStrip = new Point[]{	new Point(fillLength,Thickness),
													new Point(Width,Thickness),
													new Point(Width,Height-Thickness),
													new Point(fillLength,Height-Thickness)
												 };
                pointCurSteelStrip = new Point[]{	new Point(0,Height-Thickness),
													new Point(0,Thickness),
													new Point(fillLength,Thickness),
													new Point(fillLength,Height-Thickness)
												 };
            }
            else
            {
                // This mirrors the first branch: the cut sits at Width - fillLength (180 in the
                // example), so the current part takes the rightmost 120 pixels.
                pointPreSteelStrip = new Point[]{	new Point(0,Height-Thickness),
													new Point(0,Thickness),
													new Point(Width-fillLength,Thickness),
													new Point(Width-fillLength,Height-Thickness)
												 };
                pointCurSteelStrip = new Point[]{	new Point(Width-fillLength,Height-Thickness),
													new Point(Width-fillLength,Thickness),
													new Point(Width,Thickness),
													new Point(Width,Height-Thickness)
												 };
            }
            // Border strips come first, then the previous part, then the current part, in the same
            // order as the U shape.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointTopSide);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointDownSide);
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, pointPreSteelStrip);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, pointCurSteelStrip);

            // A straight strip has no notch, so the region is the full control rectangle.
            Point[] myPoint = new Point[4];
            myPoint[0] = new Point(0, 0);
            myPoint[1] = new Point(Width, 0);
            myPoint[2] = new Point(Width, Height);
            myPoint[3] = new Point(0, Height);

            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(myPoint);
            Region region = new Region(gp);
            gp.Dispose();
            SetRegion(region);
        }
        #endregion

        #region "纵向"钢带
        ///绘制纵向钢带
        private void Vertical(Graphics g)
        {
            // Width is forced to one band plus two borders before the side strips are built, so
            // pointRightSide ends exactly at the right edge.
            this.Width = 2 * Thickness + BandSteelWidth;
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            Point[] pointLeftSide = new Point[]{	new Point(0,Height),//左侧实心矩形
												new Point(0,0),
												new Point(Thickness,0),
												new Point(Thickness,Height)
											  };
            Point[] pointRightSide = new Point[]{	new Point(Thickness+BandSteelWidth,Height),//右侧实心矩形
													new Point(Thickness+BandSteelWidth,0),
													new Point(2*Thickness+BandSteelWidth,0),
													new Point(2*Thickness+BandSteelWidth,Height)
												};
            Point[] pointPreSteelStrip = new Point[4];		//钢带-卷前外圆外部已轧制部分
            Point[] pointCurSteelStrip = new Point[4];		//钢带-卷后外圆外部已轧制部分
            int percent = SetFillStyle(0);
            // The fill is measured along the height. Example: Height 250 at 20% gives 50.
            int fillLength = (percent * Height) / 100;
            // This branch runs for (no RightToLeft and rotation Ninety) or (RightToLeft and
            // rotation TwoHundredSeventy). Here the current part fills from the top down to
            // y=fillLength.
            if (RightToLeft == RightToLeft.No && AngleRotation == RotationAngles.Ninety || (RightToLeft == RightToLeft.Yes && AngleRotation == RotationAngles.TwoHundredSeventy))
            {
                pointPreSteelStrip = new Point[]{	new Point(Thickness,Height),
													new Point(Thickness,fillLength),
													new Point(Thickness+BandSteelWidth,fillLength),
													new Point(Thickness+BandSteelWidth,Height)
												  };
                pointCurSteelStrip = new Point[]{	new Point(Thickness,fillLength),
													new Point(Thickness,0),
													new Point(Thickness+BandSteelWidth,0),
													new Point(Thickness+BandSteelWidth,fillLength)
												  };
            }
            else
            {
                // In all other combinations the current part grows up from the bottom: it spans
                // Height - fillLength to Height (200 to 250 in the example), and the previous part
                // fills the space above it.
                pointPreSteelStrip = new Point[]{	new Point(Thickness,Height-fillLength),
													new Point(Thickness,0),
													new Point(Thickness+BandSteelWidth,0),
													new Point(Thickness+BandSteelWidth,Height-fillLength)
												  };
                pointCurSteelStrip = new Point[]{	new Point(Thickness,Height),
													new Point(Thickness,Height-fillLength),
													new Point(Thickness+BandSteelWidth,Height-fillLength),
													new Point(Thickness+BandSteelWidth,Height)
												  };
            }
            // The two side strips are painted in BackColor before the band parts, matching the
            // paint order of the other shapes.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointLeftSide);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointRightSide);
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, pointPreSteelStrip);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, pointCurSteelStrip);

            // As with the horizontal strip, the region is the whole rectangle, now using the
            // narrowed Width.
            Point[] myPoint = new Point[4];
            myPoint[0] = new Point(0, 0);
            myPoint[1] = new Point(Width, 0);
            myPoint[2] = new Point(Width, Height);
            myPoint[3] = new Point(0, Height);
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(myPoint);
            Region region = new Region(gp);
            gp.Dispose();
            SetRegion(region);
        }
        #endregion
    }
}
