/*
 * Paints a U-shaped strip channel as a fill-progress indicator for the BandSteel control and clips
 * the control to a U-shaped region. The outer wall p and inner wall q are painted in the back
 * color. The channel of width BandSteelWidth between them is split into a part in the current
 * color and a part in the previous color. SetFillStyle supplies a percentage that becomes a length
 * along the channel, measured from the top of one arm, across the bottom and up the other arm.
 * RightToLeft decides which arm the current color starts from.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        #region UbenShape

        /// <summary>
        /// Builds every polygon in control coordinates from Width, Height, Thickness and
        /// BandSteelWidth, with y growing downward so y = 0 is the open top of the U. The int i
        /// records which case was taken (4, 6 or 8) and later selects which arrays are painted as
        /// the current and previous parts.
        /// </summary>
        private void ZeroUshapeBandSteel(Graphics g)
        {
            int i = 0;
            Point[] p = new Point[8];
            Point[] q = new Point[8];
            Point[] r = new Point[4];
            Point[] s = new Point[6];
            Point[] t = new Point[8];
            Point[] x = new Point[6];
            //外圈矩形最开始时8个点坐标
            p[0] = new Point(0, Height);
            // p outlines the outer wall: a U of thickness Thickness running down the left edge,
            // along the bottom and up the right edge.
            p[1] = new Point(0, 0);
            p[2] = new Point(Thickness, 0);
            p[3] = new Point(Thickness, Height - Thickness);
            p[4] = new Point(Width - Thickness, Height - Thickness);
            p[5] = new Point(Width - Thickness, 0);
            p[6] = new Point(Width, 0);
            p[7] = new Point(Width, Height);
            //内圈矩形最开始时的8个点
            q[0] = new Point(Thickness + BandSteelWidth, Height - Thickness - BandSteelWidth);
            // q is the inner wall, the same U shape moved inward by BandSteelWidth on the sides
            // and bottom, so the gap between p and q is the channel that gets colored.
            q[1] = new Point(BandSteelWidth + Thickness, 0);
            q[2] = new Point(BandSteelWidth + 2 * Thickness, 0);
            q[3] = new Point(2 * Thickness + BandSteelWidth, Height - BandSteelWidth - 2 * Thickness);
            q[4] = new Point(Width - 2 * Thickness - BandSteelWidth, Height - 2 * Thickness - BandSteelWidth);
            q[5] = new Point(Width - 2 * Thickness - BandSteelWidth, 0);
            q[6] = new Point(Width - BandSteelWidth - Thickness, 0);
            q[7] = new Point(Width - BandSteelWidth - Thickness, Height - BandSteelWidth - Thickness);
            int fillStyle = 0;
            // fillStyle is replaced by whatever SetFillStyle returns and is used below as a
            // percentage of the channel length.
            fillStyle = SetFillStyle(fillStyle);
            // The bracket is the length taken for the whole channel, and multiplying before the
            // integer division keeps precision; for example Width 100, Height 60, Thickness 2,
            // BandSteelWidth 10 and fillStyle 50 give 50 * 192 / 100 = 96.
            int tempHeight = fillStyle * (Width + 2 * Height - 4 * Thickness - 2 * BandSteelWidth) / 100;

            // 正弯情况下带钢绘制
            if (RightToLeft == RightToLeft.No)
            {
                //1.外弯情况下，不换头，直接填满
                if (tempHeight <= (Height - Thickness))
                {
                    // The filled length is still inside the left arm (Height - Thickness, 58 in
                    // the example), so the current part r is a rectangle across that arm from the
                    // top down to tempHeight, and t is everything else in the channel.
                    i = 4;
                    r[0] = new Point(Thickness, tempHeight);
                    r[1] = new Point(Thickness, 0);
                    r[2] = new Point(Thickness + BandSteelWidth, 0);
                    r[3] = new Point(Thickness + BandSteelWidth, tempHeight);
                    //填充内侧多边形
                    t[0] = new Point(Thickness, tempHeight);
                    t[1] = new Point(Thickness + BandSteelWidth, tempHeight);
                    t[2] = new Point(Thickness + BandSteelWidth, Height - Thickness - BandSteelWidth);
                    t[3] = new Point(Width - BandSteelWidth - Thickness, Height - Thickness - BandSteelWidth);
                    t[4] = new Point(Width - BandSteelWidth - Thickness, 0);
                    t[5] = new Point(Width - Thickness, 0);
                    t[6] = new Point(Width - Thickness, Height - Thickness);
                    t[7] = new Point(Thickness, Height - Thickness);
                }
                    // 外弯换头A
                else if (tempHeight <= (Width + Height - BandSteelWidth - 3 * Thickness))
                {
                    // The filled length has passed the left arm but not the bottom (limit Width +
                    // Height - BandSteelWidth - 3*Thickness, 144 in the example), so s covers the
                    // left arm plus the bottom up to a moving x, and x covers the rest of the
                    // bottom and the right arm.
                    i = 6;
                    s[0] = new Point(Thickness, Height - Thickness);
                    s[1] = new Point(Thickness, 0);
                    s[2] = new Point(Thickness + BandSteelWidth, 0);
                    s[3] = new Point(Thickness + BandSteelWidth, Height - Thickness - BandSteelWidth);
                    // The moving edge is 2*Thickness + BandSteelWidth + tempHeight - Height: the
                    // example's tempHeight 96 gives x = 50, and tempHeight 58 gives 12 = Thickness
                    // + BandSteelWidth, the channel's inner left edge, so the part grows out of
                    // the arm's corner.
                    s[4] = new Point(2 * Thickness + BandSteelWidth + tempHeight - Height, Height - Thickness - BandSteelWidth);
                    s[5] = new Point(2 * Thickness + BandSteelWidth + tempHeight - Height, Height - Thickness);
                    // 内心弯矩形
                    x[0] = new Point(tempHeight + BandSteelWidth + 2 * Thickness - Height, Height - Thickness);
                    x[1] = new Point(tempHeight + BandSteelWidth + 2 * Thickness - Height, Height - Thickness - BandSteelWidth);
                    x[2] = new Point(Width - BandSteelWidth - Thickness, Height - Thickness - BandSteelWidth);
                    x[3] = new Point(Width - BandSteelWidth - Thickness, 0);
                    x[4] = new Point(Width - Thickness, 0);
                    x[5] = new Point(Width - Thickness, Height - Thickness);

                }
                    // 外弯换头B
                else
                {
                    // Beyond the bottom, t holds the left arm, the bottom and the right arm from
                    // the bottom up to a moving y, while r is the still unfilled top of the right
                    // arm; here t is the current part and r the previous one, the reverse of the
                    // first case.
                    i = 8;
                    t[0] = new Point(Thickness, Height - Thickness);
                    t[1] = new Point(Thickness, 0);
                    t[2] = new Point(Thickness + BandSteelWidth, 0);
                    t[3] = new Point(Thickness + BandSteelWidth, Height - BandSteelWidth - Thickness);
                    t[4] = new Point(Width - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth);
                    // The moving y is the channel length minus tempHeight: in the example
                    // tempHeight 144 gives 48 = Height - Thickness - BandSteelWidth, the top of
                    // the bottom segment, and fillStyle 100 (tempHeight 192) gives 0, filling the
                    // whole right arm.
                    t[5] = new Point(Width - Thickness - BandSteelWidth, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                    t[6] = new Point(Width - Thickness, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                    t[7] = new Point(Width - Thickness, Height - Thickness);

                    //填充内侧多边形
                    r[0] = new Point(Width - Thickness - BandSteelWidth, 2 * Height + Width - tempHeight - 4 * Thickness - 2 * BandSteelWidth);
                    // r takes the same y as t[5] and t[6], so the two parts meet without a gap.
                    r[1] = new Point(Width - Thickness - BandSteelWidth, 0);
                    r[2] = new Point(Width - Thickness, 0);
                    r[3] = new Point(Width - Thickness, 2 * Height + Width - tempHeight - 4 * Thickness - 2 * BandSteelWidth);
                }
            }
            else//反过来
            {
                //1.外弯情况下，不换头，直接填满
                if (tempHeight <= (Height - Thickness))
                {
                    // This is the mirrored layout, with the same thresholds: the current part
                    // starts at the top of the right arm, runs down, goes left along the bottom
                    // and climbs the left arm.
                    i = 4;
                    r[0] = new Point(Width - BandSteelWidth - Thickness, tempHeight);
                    r[1] = new Point(Width - BandSteelWidth - Thickness, 0);
                    r[2] = new Point(Width - Thickness, 0);
                    r[3] = new Point(Width - Thickness, tempHeight);
                    //内侧等待 t多边形
                    t[0] = new Point(Width - BandSteelWidth - Thickness, tempHeight);
                    t[1] = new Point(Width - Thickness, tempHeight);
                    t[2] = new Point(Width - Thickness, Height - Thickness);
                    t[3] = new Point(Thickness, Height - Thickness);
                    t[4] = new Point(Thickness, 0);
                    t[5] = new Point(Thickness + BandSteelWidth, 0);
                    t[6] = new Point(Thickness + BandSteelWidth, Height - Thickness - BandSteelWidth);
                    t[7] = new Point(Width - BandSteelWidth - Thickness, Height - Thickness - BandSteelWidth);
                }
                    //3外弯换头A
                else if (tempHeight <= (Width + Height - BandSteelWidth - 3 * Thickness))
                {
                    i = 6;
                    // The moving edge is Width + Height - BandSteelWidth - tempHeight -
                    // 2*Thickness: the example's tempHeight 96 gives 50, and tempHeight 58 gives
                    // 88 = Width - Thickness - BandSteelWidth, the right arm's inner edge.
                    s[0] = new Point(Width + Height - BandSteelWidth - tempHeight - 2 * Thickness, Height - Thickness);
                    s[1] = new Point(Width + Height - BandSteelWidth - tempHeight - 2 * Thickness, Height - Thickness - BandSteelWidth);
                    s[2] = new Point(Width - Thickness - BandSteelWidth, Height - BandSteelWidth - Thickness);
                    s[3] = new Point(Width - Thickness - BandSteelWidth, 0);
                    s[4] = new Point(Width - Thickness, 0);
                    s[5] = new Point(Width - Thickness, Height - Thickness);
                    //填充内侧多边形
                    x[0] = new Point(Thickness, Height - Thickness);
                    x[1] = new Point(Thickness, 0);
                    x[2] = new Point(Thickness + BandSteelWidth, 0);
                    x[3] = new Point(Thickness + BandSteelWidth, Height - BandSteelWidth - Thickness);
                    x[4] = new Point(Width + Height - BandSteelWidth - 2 * Thickness - tempHeight, Height - BandSteelWidth - Thickness);
                    x[5] = new Point(Width + Height - BandSteelWidth - 2 * Thickness - tempHeight, Height - Thickness);
                }
                    //4外弯换头B
                else
                {
                    i = 8;
                    t[0] = new Point(Thickness, Height - Thickness);
                    // t runs from the bottom left corner up the left arm to the moving y, then
                    // over the bottom and the right arm; r is the unfilled top of the left arm
                    // above that y.
                    t[1] = new Point(Thickness, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                    t[2] = new Point(Thickness + BandSteelWidth, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                    t[3] = new Point(Thickness + BandSteelWidth, Height - BandSteelWidth - Thickness);
                    t[4] = new Point(Width - Thickness - BandSteelWidth, Height - Thickness - BandSteelWidth);
                    t[5] = new Point(Width - Thickness - BandSteelWidth, 0);
                    t[6] = new Point(Width - Thickness, 0);
                    t[7] = new Point(Width - Thickness, Height - Thickness);
                    //填充内侧多边形
                    r[0] = new Point(Thickness, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                    r[1] = new Point(Thickness, 0);
                    r[2] = new Point(Thickness + BandSteelWidth, 0);
                    r[3] = new Point(Thickness + BandSteelWidth, Width + 2 * Height - 2 * BandSteelWidth - 4 * Thickness - tempHeight);
                }
            }
            Point[] outList = new Point[i];
            Point[] inList = new Point[i];
            // inList always gets the current color and outList the previous color; the current
            // part is r for case 4, s for case 6 and t for case 8, which the default branch
            // catches.
            switch (i)
            {
                case 4:
                    inList = r;
                    outList = t;
                    break;

                case 6:
                    inList = s;
                    outList = x;
                    break;

                default:
                    inList = t;
                    outList = r;
                    break;
            }
            // ColorSelect picks the filled part's color from CurInnerID and the remaining part's
            // color from PreInnerID.
            Color curColor = ColorSelect(CurInnerID);
            Color preColor = ColorSelect(PreInnerID);
            // The walls are painted first in the back color, then the previous part, and last the
            // current part, so the current color is painted last along the edge the two parts
            // share.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, p);//画出外部多边形
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, q);
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, outList);
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, inList);

            //确定区域
            Point[] cycleList = new Point[8];
            // cycleList is the control's outline with a notch cut down from the top between x =
            // BandSteelWidth + 2*Thickness and Width - BandSteelWidth - 2*Thickness, reaching the
            // inner wall's bottom edge, so the area inside the U is left out.
            cycleList[0] = new Point(0, 0);
            cycleList[1] = new Point(BandSteelWidth + 2 * Thickness, 0);
            cycleList[2] = new Point(BandSteelWidth + 2 * Thickness, Height - BandSteelWidth - 2 * Thickness);//内侧
            cycleList[3] = new Point(Width - BandSteelWidth - 2 * Thickness, Height - BandSteelWidth - 2 * Thickness);
            cycleList[4] = new Point(Width - BandSteelWidth - 2 * Thickness, 0);
            cycleList[5] = new Point(Width, 0);
            cycleList[6] = new Point(Width, Height);
            cycleList[7] = new Point(0, Height);
            GraphicsPath myPath = new GraphicsPath();
            myPath.AddPolygon(cycleList);
            // The Region is built from the path before the path is disposed, and the finished
            // Region is handed to SetRegion.
            Region myRegion = new Region(myPath);
            myPath.Dispose();
            SetRegion(myRegion);
        }

        #endregion UbenShape
    }
}
