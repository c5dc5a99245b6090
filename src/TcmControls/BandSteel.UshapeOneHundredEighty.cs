/*
 * Paints a U-shaped band steel gauge that stands open at the bottom: a thin outer border, a thin
 * inner border, and a channel between them split into a filled part and a remaining part. The
 * result of SetFillStyle is turned into a distance along the channel. That channel runs up one
 * leg, across the top and down the other leg, and RightToLeft picks which leg the fill starts
 * from. How far the distance reaches picks one of three polygon layouts. The layers are painted
 * back to front, and the control's region is then cut to the U outline.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// Geometry uses Width and Height of the control, Thickness as the width of each border and
        /// BandSteelWidth as the channel width. The channel's outer edge is Thickness in from the
        /// control edge, and its inner edge lies BandSteelWidth further in.
        /// </summary>
        private void OneHundredEightyUshapeBandSteel(Graphics g)
        {
            // CurColor paints the filled part of the channel and PreColor paints the rest, each
            // looked up from its own inner ID.
            Color CurColor = ColorSelect(this.CurInnerID);
            Color PreColor = ColorSelect(this.PreInnerID);

            // Index records which of the three layouts was built (4, 6 or 8) so the switch below
            // can pick the matching arrays.
            int Index = 0;
            int height = 0;
            height = SetFillStyle(height);      //设置满高度

            // The factor is the channel's path length: the first leg (Height - Thickness), the top
            // run (Width - 2*Thickness - BandSteelWidth) and the second leg (Height - Thickness -
            // BandSteelWidth). The result treats height as a percentage of it. Example with Width
            // 200, Height 100, Thickness 5, BandSteelWidth 20: length 340, and height 50 gives
            // 50*340/100 = 170. The multiplication comes first, so integer truncation happens only
            // once.
            int bottomHeight = height * (this.Width + 2 * this.Height - 4 * this.Thickness - 2 * this.BandSteelWidth) / 100;         //设置凹槽的高度,非常难算
            // Outer border frame, Thickness wide, traced as an inverted U from the bottom left
            // corner around to the bottom of its inner edge.
            Point[] ChartboardArr = new Point[8];
            ChartboardArr[0] = new Point(0, this.Height);
            ChartboardArr[1] = new Point(0, 0);
            ChartboardArr[2] = new Point(this.Width, 0);
            ChartboardArr[3] = new Point(this.Width, this.Height);
            ChartboardArr[4] = new Point(this.Width - this.Thickness, this.Height);
            ChartboardArr[5] = new Point(this.Width - this.Thickness, this.Thickness);
            ChartboardArr[6] = new Point(this.Thickness, this.Thickness);
            ChartboardArr[7] = new Point(this.Thickness, this.Height);

            // Inner border frame, Thickness wide, lying just inside the channel between
            // BandSteelWidth+Thickness and BandSteelWidth+2*Thickness from the edges.
            Point[] InsetBoardArr = new Point[8];
            InsetBoardArr[0] = new Point(this.Thickness + this.BandSteelWidth, this.Height);
            InsetBoardArr[1] = new Point(this.BandSteelWidth + this.Thickness, this.BandSteelWidth + this.Thickness);
            InsetBoardArr[2] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.BandSteelWidth + this.Thickness);
            InsetBoardArr[3] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Height);
            InsetBoardArr[4] = new Point(this.Width - 2 * this.Thickness - BandSteelWidth, this.Height);
            InsetBoardArr[5] = new Point(this.Width - 2 * this.Thickness - BandSteelWidth, BandSteelWidth + 2 * Thickness);
            InsetBoardArr[6] = new Point(this.BandSteelWidth + 2 * this.Thickness, BandSteelWidth + 2 * Thickness);
            InsetBoardArr[7] = new Point(BandSteelWidth + 2 * this.Thickness, this.Height);

            // Only the arrays that the chosen layout needs are rebuilt below. The others keep
            // these unused defaults.
            Point[] InBottom = new Point[4]; 
            Point[] LeftInBottom = new Point[6];          //左侧的下沉边界
            Point[] TopLeft = new Point[8];               //上左侧的坐标数据
            Point[] RightTop = new Point[6];              //上右侧的坐标数据
            Point[] CurColorPoints, PreColorPoints;                      //当前的点和前一个的点

            if (this.RightToLeft == RightToLeft.No)    //向左流动的情况
            {
                // The fill is still inside the right leg. A rectangle spans the right leg's width
                // from the bottom up to Height - bottomHeight, and TopLeft outlines everything
                // else: the left leg, the top, and the right leg above the fill. With bottomHeight
                // 0 the rectangle has no height, so the whole channel shows PreColor.
                if (bottomHeight <= this.Height - this.Thickness)  //画在右下角的情况
                {
                    Index = 4;
                    InBottom = new Point[4];
                    InBottom[0] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.Height);
                    InBottom[1] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.Height - bottomHeight);
                    InBottom[2] = new Point(this.Width - this.Thickness, this.Height - bottomHeight);
                    InBottom[3] = new Point(this.Width - this.Thickness, this.Height);

                    TopLeft = new Point[8];
                    TopLeft[0] = new Point(this.Thickness, this.Height);
                    TopLeft[1] = new Point(this.Thickness, this.Thickness);
                    TopLeft[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    TopLeft[3] = new Point(this.Width - this.Thickness, this.Height - bottomHeight);
                    TopLeft[4] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.Height - bottomHeight);
                    TopLeft[5] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.BandSteelWidth + this.Thickness);
                    TopLeft[6] = new Point(this.BandSteelWidth + this.Thickness, this.BandSteelWidth + this.Thickness);
                    TopLeft[7] = new Point(this.BandSteelWidth + this.Thickness, this.Height);
                }
                else if (bottomHeight <= this.Width + this.Height - BandSteelWidth - 3 * this.Thickness)    //右边画一半的情况
                {
                    // The fill has passed the right leg and ends on the top run. The breakpoint
                    // Width + Height - BandSteelWidth - 3*Thickness is the length of the right leg
                    // plus the top run.
                    Index = 6;
                    LeftInBottom = new Point[6];
                    // The fill front is at x = Width + Height - BandSteelWidth - bottomHeight -
                    // 2*Thickness. It reaches Width - Thickness - BandSteelWidth (the right leg's
                    // inner edge) when bottomHeight equals the leg length, and Thickness at the
                    // breakpoint. In the example, 170 gives x = 300 - 20 - 170 - 10 = 100, the
                    // middle of the top.
                    LeftInBottom[0] = new Point(this.Width + this.Height - this.BandSteelWidth - bottomHeight - 2 * this.Thickness, this.BandSteelWidth + this.Thickness);
                    LeftInBottom[1] = new Point(this.Width + this.Height - this.BandSteelWidth - bottomHeight - 2 * this.Thickness, this.Thickness);
                    LeftInBottom[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    LeftInBottom[3] = new Point(this.Width - this.Thickness, this.Height);
                    LeftInBottom[4] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Height);
                    LeftInBottom[5] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Thickness + this.BandSteelWidth);

                    // The remaining part is the left leg plus the top run left of the fill front,
                    // ending at the same x as LeftInBottom so the two shapes meet without a gap.
                    RightTop = new Point[6];
                    RightTop[0] = new Point(this.Thickness, this.Height);
                    RightTop[1] = new Point(this.Thickness, this.Thickness);
                    RightTop[2] = new Point(this.Width + this.Height - this.BandSteelWidth - bottomHeight - 2 * this.Thickness, this.Thickness);
                    RightTop[3] = new Point(this.Width + this.Height - this.BandSteelWidth - bottomHeight - 2 * this.Thickness, this.Thickness + this.BandSteelWidth);
                    RightTop[4] = new Point(this.Thickness + this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                    RightTop[5] = new Point(this.Thickness + this.BandSteelWidth, this.Height);
                }
                else
                {
                    // The fill covers the right leg and the top and goes down the left leg to y =
                    // 2*BandSteelWidth + 4*Thickness + bottomHeight - Width - Height. That gives
                    // BandSteelWidth + Thickness at the previous breakpoint and Height at the full
                    // path length. In the example, 300 gives y = 40 + 20 + 300 - 300 = 60.
                    Index = 8;
                    TopLeft = new Point[8];
                    TopLeft[0] = new Point(this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    TopLeft[1] = new Point(this.Thickness, this.Thickness);
                    TopLeft[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    TopLeft[3] = new Point(this.Width - this.Thickness, this.Height);
                    TopLeft[4] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Height);
                    TopLeft[5] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                    TopLeft[6] = new Point(this.BandSteelWidth + this.Thickness, this.BandSteelWidth + this.Thickness);
                    TopLeft[7] = new Point(this.BandSteelWidth + this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);

                    // The unfilled lower part of the left leg, from the fill front down to the
                    // bottom.
                    InBottom = new Point[4];
                    InBottom[0] = new Point(this.Thickness, this.Height);
                    InBottom[1] = new Point(this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    InBottom[2] = new Point(this.Thickness + this.BandSteelWidth, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    InBottom[3] = new Point(this.Thickness + this.BandSteelWidth, this.Height);
                }
            }
            else
            {
                // Mirror image of the branch above: the fill starts at the bottom of the left leg,
                // and the same breakpoints apply.
                if (bottomHeight <= this.Height - this.Thickness)     //画在左下角的情况
                {
                    Index = 4;
                    InBottom = new Point[4];
                    InBottom[0] = new Point(this.Thickness, this.Height);
                    InBottom[1] = new Point(this.Thickness, this.Height - bottomHeight);
                    InBottom[2] = new Point(this.Thickness + this.BandSteelWidth, this.Height - bottomHeight);
                    InBottom[3] = new Point(this.Thickness + this.BandSteelWidth, this.Height);

                    TopLeft = new Point[8];
                    // TopLeft starts and ends at the fill top, Height - bottomHeight, so it leaves
                    // out the filled rectangle in the left leg.
                    TopLeft[0] = new Point(this.Thickness, this.Height - bottomHeight);
                    TopLeft[1] = new Point(this.Thickness, this.Thickness);
                    TopLeft[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    TopLeft[3] = new Point(this.Width - this.Thickness, this.Height);
                    TopLeft[4] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Height);
                    TopLeft[5] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                    TopLeft[6] = new Point(this.Thickness + this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                    TopLeft[7] = new Point(this.Thickness + this.BandSteelWidth, this.Height - bottomHeight);
                }
                else if (bottomHeight <= this.Width + this.Height - BandSteelWidth - 3 * this.Thickness)    //左边画一半的情况
                {
                    // Here the fill front is at x = bottomHeight - Height + BandSteelWidth +
                    // 2*Thickness. It goes from Thickness + BandSteelWidth when bottomHeight
                    // equals Height - Thickness, to Width - Thickness at the second breakpoint. In
                    // the example, 170 gives x = 170 - 100 + 20 + 10 = 100.
                    Index = 6;
                    LeftInBottom = new Point[6];
                    LeftInBottom[0] = new Point(this.Thickness, this.Height);
                    LeftInBottom[1] = new Point(this.Thickness, this.Thickness);
                    LeftInBottom[2] = new Point(bottomHeight - this.Height + this.BandSteelWidth + 2 * this.Thickness, this.Thickness);
                    LeftInBottom[3] = new Point(bottomHeight - this.Height + this.BandSteelWidth + 2 * this.Thickness, this.Thickness + this.BandSteelWidth);
                    LeftInBottom[4] = new Point(this.Thickness + this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                    LeftInBottom[5] = new Point(this.Thickness + this.BandSteelWidth, this.Height);

                    // The remaining part: the top run right of the fill front and the whole right
                    // leg.
                    RightTop = new Point[6];
                    RightTop[0] = new Point(bottomHeight - this.Height + this.BandSteelWidth + 2 * this.Thickness, this.BandSteelWidth + this.Thickness);
                    RightTop[1] = new Point(bottomHeight - this.Height + this.BandSteelWidth + 2 * this.Thickness, this.Thickness);
                    RightTop[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    RightTop[3] = new Point(this.Width - this.Thickness, this.Height);
                    RightTop[4] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Height);
                    RightTop[5] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.Thickness + this.BandSteelWidth);
                }
                else
                {
                    // The fill covers the left leg and the top and goes down the right leg to the
                    // same y formula as the mirrored case, so InBottom is the unfilled lower part
                    // of the right leg.
                    Index = 8;
                    TopLeft = new Point[8];
                    TopLeft[0] = new Point(this.Thickness, this.Height);
                    TopLeft[1] = new Point(this.Thickness, this.Thickness);
                    TopLeft[2] = new Point(this.Width - this.Thickness, this.Thickness);
                    TopLeft[3] = new Point(this.Width - this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    TopLeft[4] = new Point(this.Width - this.Thickness - this.BandSteelWidth, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    TopLeft[5] = new Point(this.Width - this.Thickness - this.BandSteelWidth, this.BandSteelWidth + this.Thickness);
                    TopLeft[6] = new Point(this.BandSteelWidth + this.Thickness, this.BandSteelWidth + this.Thickness);
                    TopLeft[7] = new Point(this.BandSteelWidth + this.Thickness, this.Height);

                    InBottom = new Point[4];
                    InBottom[0] = new Point(this.Width - this.BandSteelWidth - this.Thickness, this.Height);
                    InBottom[1] = new Point(this.Width - this.BandSteelWidth - this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    InBottom[2] = new Point(this.Width - this.Thickness, 2 * this.BandSteelWidth + 4 * this.Thickness + bottomHeight - this.Width - this.Height);
                    InBottom[3] = new Point(this.Width - this.Thickness, this.Height);
                }
            }
            PreColorPoints = new Point[Index];
            CurColorPoints = new Point[Index];
            // In both directions the arrays named InBottom (layout 4), LeftInBottom (layout 6) and
            // TopLeft (layout 8) hold the filled part, so they receive CurColor.
            switch (Index)
            {
                // The pairing must stay consistent with the branch that built the arrays.
                case 4:
                    CurColorPoints = InBottom;
                    PreColorPoints = TopLeft;
                    break;
                case 6:
                    CurColorPoints = LeftInBottom;
                    PreColorPoints = RightTop;
                    break;
                default:
                    CurColorPoints = TopLeft;
                    PreColorPoints = InBottom;
                    break;
            }
            // Painting order matters: both border frames get BackColor first, then the remaining
            // channel, then the filled part. The fill is drawn last, so it wins wherever its
            // outline overlaps the remainder's.
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, ChartboardArr);
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, InsetBoardArr);
            using (SolidBrush brush = new SolidBrush(PreColor)) g.FillPolygon(brush, PreColorPoints);
            using (SolidBrush brush = new SolidBrush(CurColor)) g.FillPolygon(brush, CurColorPoints);

            // The outer U outline: the full rectangle minus the inner notch, whose sides lie
            // BandSteelWidth plus both borders in from the edges.
            Point[] UchartArr = new Point[8];          //设置图的区域
            // This notch is narrower than the channel's inner edge, so the inner border frame
            // stays inside the region.
            UchartArr[0] = new Point(0, 0);
            UchartArr[1] = new Point(this.Width, 0);
            UchartArr[2] = new Point(this.Width, this.Height);
            UchartArr[3] = new Point(this.Width - this.BandSteelWidth - 2 * Thickness, this.Height);
            UchartArr[4] = new Point(this.Width - this.BandSteelWidth - 2 * Thickness, this.BandSteelWidth + 2 * Thickness);
            UchartArr[5] = new Point(this.BandSteelWidth + 2 * Thickness, this.BandSteelWidth + 2 * Thickness);
            UchartArr[6] = new Point(this.BandSteelWidth + 2 * Thickness, this.Height);
            UchartArr[7] = new Point(0, this.Height);

            // The path is only needed to build the Region, and it is released right after.
            GraphicsPath uGp = new GraphicsPath();
            uGp.AddPolygon(UchartArr);
            Region uRegion = new Region(uGp);
            uGp.Dispose();
            // The U-shaped region goes to SetRegion, which is the method's last step after all
            // painting.
            SetRegion(uRegion);
        }
    }
}
