/*
 * Paints a Z-shaped strip of band steel into the control in two colours, split at a fill front
 * that has travelled a percentage of the way along the strip. The method measures the Z from the
 * control's Width, Height, Thickness, BandSteelWidth and ZLeftSideLengthPercent, then turns the
 * percentage into a distance along the strip. By the direction and how far that distance reaches,
 * it picks one of three cases and builds the pair of polygons on either side of the front. It
 * paints the border bands, then the previous colour, then the current colour, and finally sets the
 * control's region to the Z outline.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// 绘制带钢(Z形)
        /// </summary>
        private void TwoHundredSeventyZshapeBandSteel(System.Drawing.Graphics g)
        {
            // The current colour goes on the part between the fill's starting end and the front;
            // precolor covers the rest of the strip.
            Color curcolor = ColorSelect(CurInnerID);
            Color precolor = ColorSelect(PreInnerID);

            //Z节带钢的左边部分长度
            int leftSideLength = Height * ZLeftSideLengthPercent / 100;

            // The value returned by SetFillStyle is used as a percentage of the strip's length.
            int percent = SetFillStyle(0);

            // Each branch below sets this to 4, 6 or 8 to record which case it chose, and the
            // switch further down picks the polygon pair by it.
            int pointCount = 0;
            // Distance the fill front can travel from one end of the Z to the other; for Width
            // 200, Height 100, Thickness 2 and BandSteelWidth 10 it is 200+100-10-4 = 286.
            int length = Width + Height - BandSteelWidth - (2 * Thickness);
            // Multiplying before dividing keeps integer precision; at 50 percent of 286 this gives
            // 143.
            int fillLength = (percent * length) / 100;

            // Band Thickness wide along the left side of the left leg, under the bar, and along
            // the left side of the right leg; it is painted in the background colour.
            Point[] outerBorder = new Point[8]{
                    new Point(0,leftSideLength),new Point(0,0),
                    new Point(Thickness,0),
                    new Point(Thickness,leftSideLength-Thickness),
                    new Point(Width-Thickness-BandSteelWidth,leftSideLength-Thickness),
                    new Point(Width-Thickness-BandSteelWidth,Height),
                    new Point(Width-2*Thickness-BandSteelWidth,Height),
                    new Point(Width-2*Thickness-BandSteelWidth,leftSideLength)
                };

            // Matching band along the right side of the left leg, over the bar, and along the
            // right side of the right leg, also painted in the background colour.
            Point[] innerBorder = new Point[8]{
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Thickness+BandSteelWidth,0),
                    new Point(2*Thickness+BandSteelWidth,0),
                    new Point(2*Thickness+BandSteelWidth,leftSideLength-BandSteelWidth-2*Thickness),
                    new Point(Width,leftSideLength-2*Thickness-BandSteelWidth),
                    new Point(Width,Height),
                    new Point(Width-Thickness,Height),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth)
                };
            // Each branch fills only the two arrays its case needs, and the others stay empty.
            Point[] eightPointPart = new Point[] { };
            Point[] sixPointPrevious = new Point[] { };
            Point[] fourPointPart = new Point[] { };
            Point[] sixPointCurrent = new Point[] { };

            // With RightToLeft.No the fill starts at the top of the left leg and runs down,
            // rightward and down. Otherwise it starts at the bottom of the right leg and runs up,
            // leftward and up.
            if (RightToLeft == RightToLeft.No)
            {
                //1、蓝色部分显示=0
                if (fillLength <= (leftSideLength - Thickness))
                {
                    // The front is still on the left leg, above the bar's lower edge.
                    pointCount = 4;
                    // Top of the left leg from y = 0 down to the front.
                    fourPointPart = new Point[4]{
                    new Point(Thickness,fillLength),new Point(Thickness,0),
                    new Point(BandSteelWidth+Thickness,0),
                    new Point(BandSteelWidth+Thickness,fillLength)};
                    // Remainder of the strip from the front down the left leg, across the bar, and
                    // down the right leg to Height-Thickness.
                    eightPointPart = new Point[8]{
                    new Point(Thickness,leftSideLength-Thickness),                      new Point(Thickness,fillLength),
                    new Point(Thickness+BandSteelWidth,fillLength),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,Height-Thickness),
                    new Point(Width-Thickness-BandSteelWidth,Height-Thickness),
                    new Point(Width-Thickness-BandSteelWidth,leftSideLength-Thickness)
                    };
                }
                //2、蓝色部分显示>0
                else if (fillLength <= (leftSideLength + Width - BandSteelWidth - 3 * Thickness))
                {
                    // The fill front is on the horizontal bar. Its x position is fillLength +
                    // BandSteelWidth + 2*Thickness - leftSideLength, so both 6-point polygons
                    // share that edge.
                    pointCount = 6;
                    // The left leg and the bar up to the front. With the numbers above, a
                    // leftSideLength of 50 and fillLength 143, the front sits at x = 143+10+4-50 =
                    // 107.
                    sixPointCurrent = new Point[6]{
                    new Point(Thickness,leftSideLength-Thickness),new Point(Thickness,0),
                    new Point(Thickness+BandSteelWidth,0),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(fillLength+BandSteelWidth+2*Thickness-leftSideLength,leftSideLength-Thickness-BandSteelWidth),
                    new Point(fillLength+BandSteelWidth+2*Thickness-leftSideLength,leftSideLength-Thickness)                    
                    };
                    // Bar beyond the front plus the whole right leg.
                    sixPointPrevious = new Point[6]{
                    new Point(fillLength+BandSteelWidth+2*Thickness-leftSideLength,leftSideLength-Thickness),      new Point(fillLength+BandSteelWidth+2*Thickness-leftSideLength,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,Height-Thickness),
                    new Point(Width-Thickness-BandSteelWidth,Height-Thickness),
                    new Point(Width-BandSteelWidth-Thickness,leftSideLength-Thickness)
                    };
                }
                //3、蓝色部分显示<左边完全显示
                else
                {
                    // The fill front has reached the last vertical leg. Its y position is
                    // BandSteelWidth + 2*Thickness + fillLength - Width.
                    pointCount = 8;
                    // At 90 percent, fillLength is 257 and the front is at y = 10+4+257-200 = 71.
                    // This polygon covers the left leg, the bar and the right leg down to that y.
                    eightPointPart = new Point[8]{
                    new Point(Thickness,leftSideLength-Thickness),new Point(Thickness,0),
                    new Point(Thickness+BandSteelWidth,0),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,BandSteelWidth+2*Thickness+fillLength-Width),
                    new Point(Width-Thickness-BandSteelWidth,BandSteelWidth+2*Thickness+fillLength-Width),
                    new Point(Width-Thickness-BandSteelWidth,leftSideLength-Thickness)
                    };
                    // Right leg from the front down to Height-Thickness.
                    fourPointPart = new Point[4]{
                    new Point(Width-BandSteelWidth-Thickness,BandSteelWidth+2*Thickness+fillLength-Width),
                    new Point(Width-Thickness,BandSteelWidth+2*Thickness+fillLength-Width),
                    new Point(Width-Thickness,Height-Thickness),
                    new Point(Width-BandSteelWidth-Thickness,Height-Thickness)
                    };
                }
            }
            else
            {
                //1、蓝色部分显示=0
                if (fillLength <= (Height - leftSideLength + Thickness + BandSteelWidth))
                {
                    // The limit equals the front reaching y =
                    // leftSideLength-Thickness-BandSteelWidth, the top edge of the bar, so this
                    // case also covers climbing through the bar's height. With Height 100,
                    // leftSideLength 50, Thickness 2 and BandSteelWidth 10 the limit is 62, and
                    // the front stops at y = 38.
                    pointCount = 4;
                    // Right leg from its bottom at Height up to the front.
                    fourPointPart = new Point[4]{
                    new Point(Width-Thickness-BandSteelWidth,Height),
                    new Point(Width-Thickness-BandSteelWidth,Height-fillLength),
                    new Point(Width-Thickness,Height-fillLength),
                    new Point(Width-Thickness,Height)                  
                    };
                    // Everything above the front: the left leg, the bar, and the right leg down to
                    // Height-fillLength.
                    eightPointPart = new Point[8]{
                    new Point(Thickness,leftSideLength-Thickness),                      new Point(Thickness,0),                    
                    new Point(Thickness+BandSteelWidth,0),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,Height-fillLength),
                    new Point(Width-Thickness-BandSteelWidth,Height-fillLength),
                    new Point(Width-BandSteelWidth-Thickness,leftSideLength-Thickness)
                    };
                }
                //2、蓝色部分显示>0
                else if (fillLength <= (Width + Height - leftSideLength - Thickness))
                {
                    // The front is on the bar at x = Width+Height-fillLength-leftSideLength. This
                    // moves from Width-Thickness-BandSteelWidth at the lower limit to Thickness at
                    // the upper one; fillLength 143 gives x = 107.
                    pointCount = 6;
                    // Bar right of the front plus the whole right leg down to Height.
                    sixPointCurrent = new Point[6]{
                    new Point(Width+Height-fillLength-leftSideLength,leftSideLength-Thickness),   new Point(Width+Height-fillLength-leftSideLength,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,Height),
                    new Point(Width-Thickness-BandSteelWidth,Height),
                    new Point(Width-Thickness-BandSteelWidth,leftSideLength-Thickness)
                    };
                    // Left leg and the bar left of the front.
                    sixPointPrevious = new Point[6]{
                    new Point(Thickness,leftSideLength-Thickness),            new Point(Thickness,0),
                    new Point(Thickness+BandSteelWidth,0),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width+Height-fillLength-leftSideLength,leftSideLength-Thickness-BandSteelWidth),                    
                    new Point(Width+Height-fillLength-leftSideLength,leftSideLength-Thickness)
                    };
                }
                //3、蓝色部分显示<左边完全显示
                else
                {
                    // The front is on the left leg at y =
                    // Width+Height-BandSteelWidth-2*Thickness-fillLength, reaching 0 at 100
                    // percent. At 90 percent it is 300-14-257 = 29.
                    pointCount = 8;
                    // Bar, right leg, and the left leg from the front down.
                    eightPointPart = new Point[8]{
                    new Point(Thickness,leftSideLength-Thickness),
                    new Point(Thickness,Width+Height-BandSteelWidth-2*Thickness-fillLength),
                    new Point(Thickness+BandSteelWidth,Width+Height-BandSteelWidth-2*Thickness-fillLength),
                    new Point(Thickness+BandSteelWidth,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,leftSideLength-Thickness-BandSteelWidth),
                    new Point(Width-Thickness,Height),
                    new Point(Width-Thickness-BandSteelWidth,Height),
                    new Point(Width-Thickness-BandSteelWidth,leftSideLength-Thickness)
                    };
                    // Top of the left leg from y = 0 down to the front.
                    fourPointPart = new Point[4]{
                    new Point(Thickness,Width+Height-BandSteelWidth-2*Thickness-fillLength),   
                    new Point(Thickness,0),
                    new Point(Thickness+BandSteelWidth,0),                    
                    new Point(Thickness+BandSteelWidth,Width+Height-BandSteelWidth-2*Thickness-fillLength)
                    };                
                }
            }
            Point[] preColorPoints = new Point[pointCount];
            Point[] curColorPoints = new Point[pointCount];

            // In case 4 the 4-point polygon is the filled part and takes the current coil's colour.
            // In case 8 the roles swap: the 4-point polygon is the part past the fill front, nearest
            // the end. So the current coil is always on the side the fill starts from.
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
                default:
                    curColorPoints = eightPointPart;
                    preColorPoints = fourPointPart;
                    break;
            }

            // Both border bands are filled with the control's background colour before the strip
            // colours.
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, outerBorder);
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, innerBorder);
            // The previous colour goes first, so the current colour, painted next, covers the edge
            // the two polygons share.
            using (SolidBrush brush = new SolidBrush(precolor)) g.FillPolygon(brush, preColorPoints);
            using (SolidBrush brush = new SolidBrush(curcolor)) g.FillPolygon(brush, curColorPoints);

            // The Z outline, as wide as the strip with both borders and cornered at
            // leftSideLength, limits painting and hit-testing to the strip shape.
            Point[] clipPoints = new Point[8] { new Point(0, 0), new Point(BandSteelWidth + 2 * Thickness, 0), new Point(BandSteelWidth + 2 * Thickness, leftSideLength - BandSteelWidth - 2 * Thickness), new Point(Width, leftSideLength - BandSteelWidth - 2 * Thickness), new Point(Width, Height), new Point(Width - BandSteelWidth - 2 * Thickness, Height), new Point(Width - BandSteelWidth - 2 * Thickness, leftSideLength), new Point(0, leftSideLength) };
            // The path is needed only to build the region, so it is disposed right after.
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(clipPoints);
            Region region = new Region(path);
            path.Dispose();
            // The new region replaces any earlier, different clip.
            SetRegion(region);
        }

    }
}
