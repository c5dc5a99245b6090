
/*
 * Paints the strip as a Z for a 180° layout and clips the control to that Z. The method splits the
 * strip at a cut point that moves along the Z by a percentage. The part from the starting end to
 * the cut is filled with the current colour, and the rest with the previous colour. RightToLeft
 * decides which end the cut starts from. Within each direction, the cut's position picks one of
 * three legs: the lower one, the vertical one or the upper one.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        #region 函数
        /// <summary>
        /// The strip band is built from three legs. The lower leg runs from x=0 to
        /// zLeftLength-Thickness, between y=Height-Thickness-BandSteelWidth and y=Height-Thickness.
        /// The vertical leg lies between x=zLeftLength-Thickness-BandSteelWidth and
        /// x=zLeftLength-Thickness. The upper leg runs from that vertical leg to Width, between
        /// y=Thickness and y=Thickness+BandSteelWidth. A Thickness-wide border lies along every
        /// side of the band.
        /// </summary>
        private void OneHundredEightyZshapeBandSteel(Graphics g)//Z型钢板
        {
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            // Integer math, so the result truncates; for example, Width 200 and a percentage of 50
            // give 100.
            int zLeftLength = Width * ZLeftSideLengthPercent / 100;
            int fillPercent = 0;

            // The returned value is the percentage that places the cut. It is seeded with 0 before
            // the call.
            fillPercent = SetFillStyle(fillPercent);

            int fillStatus = 0;
            // This is the length of the path the cut travels along the Z. With Width 200, Height
            // 100, BandSteelWidth 20 and Thickness 2, it is 200+100-20-4=276.
            int zCutLength = Width + Height - BandSteelWidth - 2 * Thickness;
            // Multiplying before dividing keeps precision. With the values above, 50% gives
            // 50*276/100=138, and 33% gives 91 after truncation.
            int cutLocation = fillPercent * zCutLength / 100;

            // These two polygons are the Thickness-wide borders along the inner and outer edges of
            // the Z. They are painted in BackColor before the strip so the borders show behind it.
            Point[] pointBackCutWho1 = { new Point(0, Height), new Point(0, Height - Thickness), new Point(zLeftLength - Thickness, Height - Thickness), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(Width, Thickness + BandSteelWidth), new Point(Width, 2 * Thickness + BandSteelWidth), new Point(zLeftLength, BandSteelWidth + 2 * Thickness), new Point(zLeftLength, Height) };
            Point[] pointBackCutWho2 = { new Point(0, Height - Thickness - BandSteelWidth), new Point(0, Height - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - BandSteelWidth - 2 * Thickness, Height - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - BandSteelWidth - 2 * Thickness, 0), new Point(Width, 0), new Point(Width, Thickness), new Point(zLeftLength - BandSteelWidth - Thickness, Thickness), new Point(zLeftLength - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth) };

            // These arrays are placeholders. Each branch below replaces exactly the pair that the
            // switch later reads, so the initial all-zero arrays are never drawn.
            Point[] pointPreSecondAppearCut = new Point[6];
            Point[] pointFirstAppearCut = new Point[4];
            Point[] pointCurSecondAppearCut = new Point[6];
            Point[] pointThirdAppearCut = new Point[8];

            if (RightToLeft == RightToLeft.No)
            {
                // The cut lies on the lower leg while it is within zLeftLength-Thickness of the
                // left end (98 in the example). Only the rectangle from x=0 to the cut is coloured
                // as passed.
                if (cutLocation <= zLeftLength - Thickness)//左侧钢卷
                {
                    fillStatus = 4;
                    pointFirstAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(cutLocation, Height - Thickness - BandSteelWidth), new Point(cutLocation, Height - Thickness) };
                    pointThirdAppearCut = new Point[] { new Point(cutLocation, Height - Thickness), new Point(cutLocation, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Height - Thickness) };
                }
                else if (cutLocation <= Height + zLeftLength - BandSteelWidth - 3 * Thickness)//上侧钢卷
                {
                    fillStatus = 6;
                    pointCurSecondAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height + zLeftLength - cutLocation - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - Thickness, Height + zLeftLength - cutLocation - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - Thickness, Height - Thickness) };
                    pointPreSecondAppearCut = new Point[] { new Point(zLeftLength - Thickness - BandSteelWidth, Height + zLeftLength - cutLocation - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Height + zLeftLength - cutLocation - BandSteelWidth - 2 * Thickness) };
                }
                else//右侧钢卷
                {
                    fillStatus = 8;
                    // On the upper leg, the cut's x is
                    // cutLocation-Height+BandSteelWidth+2*Thickness. This starts at
                    // zLeftLength-Thickness and reaches Width when cutLocation equals zCutLength.
                    pointThirdAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(cutLocation - Height + BandSteelWidth + 2 * Thickness, Thickness), new Point(cutLocation - Height + BandSteelWidth + 2 * Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Height - Thickness) };
                    pointFirstAppearCut = new Point[] { new Point(cutLocation - Height + BandSteelWidth + 2 * Thickness, Thickness + BandSteelWidth), new Point(cutLocation - Height + BandSteelWidth + 2 * Thickness, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth) };
                }
            }
            else
            {
                // Mirrored direction: the cut starts at the right end of the upper leg at
                // x=Width-cutLocation. It stays on this leg until x reaches
                // zLeftLength-Thickness-BandSteelWidth. In the example the limit is 122, so 138
                // falls to the next branch.
                if (cutLocation <= Width - zLeftLength + Thickness + BandSteelWidth)//右侧钢卷
                {
                    fillStatus = 4;
                    pointFirstAppearCut = new Point[] { new Point(Width - cutLocation, Thickness + BandSteelWidth), new Point(Width - cutLocation, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth) };
                    pointThirdAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(Width - cutLocation, Thickness), new Point(Width - cutLocation, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Height - Thickness) };

                }
                else if (cutLocation <= Width + Height - zLeftLength - Thickness)//上侧钢卷
                {
                    fillStatus = 6;
                    // Here the cut's y is cutLocation-Width+zLeftLength and grows downward. In the
                    // example it is 138-200+100=38. The curColor part is the piece above the cut
                    // together with the upper leg.
                    pointCurSecondAppearCut = new Point[] { new Point(zLeftLength - Thickness - BandSteelWidth, cutLocation - Width + zLeftLength), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, cutLocation - Width + zLeftLength) };
                    pointPreSecondAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Height - BandSteelWidth - Thickness), new Point(zLeftLength - Thickness - BandSteelWidth, cutLocation - Width + zLeftLength), new Point(zLeftLength - Thickness, cutLocation - Width + zLeftLength), new Point(zLeftLength - Thickness, Height - Thickness) };
                    
                }
                else//左侧钢卷
                {
                    fillStatus = 8;
                    // On the lower leg, the cut's x is
                    // Width+Height-BandSteelWidth-2*Thickness-cutLocation. This reaches 0 when
                    // cutLocation equals zCutLength.
                    pointThirdAppearCut = new Point[] { new Point(Width + Height - BandSteelWidth - 2 * Thickness - cutLocation, Height - Thickness), new Point(Width + Height - BandSteelWidth - 2 * Thickness - cutLocation, Height - BandSteelWidth - Thickness), new Point(zLeftLength - BandSteelWidth - Thickness, Height - Thickness - BandSteelWidth), new Point(zLeftLength - Thickness - BandSteelWidth, Thickness), new Point(Width, Thickness), new Point(Width, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Thickness + BandSteelWidth), new Point(zLeftLength - Thickness, Height - Thickness) };
                    pointFirstAppearCut = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - Thickness - BandSteelWidth), new Point(Width + Height - BandSteelWidth - 2 * Thickness - cutLocation, Height - BandSteelWidth - Thickness), new Point(Width + Height - BandSteelWidth - 2 * Thickness - cutLocation, Height - Thickness) };
                }
            }

            Point[] pointPreColorCut;
            Point[] pointCurColorCut;

            // Which array gets which colour depends on the segment. In case 6
            // pointCurSecondAppearCut covers the passed part and is filled with curColor, while
            // pointPreSecondAppearCut gets preColor.
            switch (fillStatus)
            {
                // The fillStatus value is used only here to pick the pair of polygons. Case 4
                // means the cut is on the first leg, so the small piece before the cut gets
                // curColor.
                case 4:
                    pointCurColorCut = pointFirstAppearCut;
                    pointPreColorCut = pointThirdAppearCut;
                    break;
                case 6:
                    pointCurColorCut = pointCurSecondAppearCut;
                    pointPreColorCut = pointPreSecondAppearCut;
                    break;
                // This branch covers status 8, where the long piece from the start to the cut is
                // the passed part.
                default:
                    pointCurColorCut = pointThirdAppearCut;
                    pointPreColorCut = pointFirstAppearCut;
                    break;
            }
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointBackCutWho1);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointBackCutWho2);
            // curColor is painted last, so along the shared cut edge it covers preColor.
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, pointPreColorCut);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, pointCurColorCut);

            // This outline is the strip's full Z shape, as wide as the strip with both borders.
            Point[] pointDottedLine = { new Point(Width, 0), new Point(Width, BandSteelWidth + 2 * Thickness), new Point(zLeftLength, BandSteelWidth + 2 * Thickness), new Point(zLeftLength, Height), new Point(0, Height), new Point(0, Height - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - BandSteelWidth - 2 * Thickness, Height - BandSteelWidth - 2 * Thickness), new Point(zLeftLength - BandSteelWidth - 2 * Thickness, 0) };
            // The outline is turned into a Region through a GraphicsPath. The path is disposed
            // straight after, while the region itself is handed on and not disposed here.
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(pointDottedLine);
            Region region = new Region(gp);
            gp.Dispose();
            // The Region clips the whole control to the Z outline, so anything outside it is not
            // drawn or hit-tested. It is replaced whenever the outline changes.
            SetRegion(region);
        }
        #endregion
    }
}
