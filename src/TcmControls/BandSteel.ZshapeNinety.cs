/*
 * Paints a Z-shaped strip for a rolling-line control and then clips the control to that Z. The
 * shape has three parts: a right leg from the top down to row z, a horizontal bar ending at z, and
 * a left leg from the bar down to the bottom. Thin border strips of width Thickness along both
 * sides are filled with BackColor. A percentage from SetFillStyle becomes a length along the
 * strip, which splits the band into a part in the current coil's color and a part in the previous
 * coil's color. The split starts at the top of the right leg when RightToLeft is No and at the
 * bottom of the left leg otherwise, and setType records which polygon pair to fill.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class BandSteel : ControlBase
    {
        /// <summary>
        /// All coordinates are integer pixels with y growing downward, built from Width, Height,
        /// Thickness and BandSteelWidth; the method paints with g and also calls SetRegion, so
        /// every call reshapes the control as well.
        /// </summary>
        private void NinetyZshapeBandSteel(Graphics g)
        {
            Color curColor = ColorSelect(CurInnerID);//根据ID和颜色的对应关系选取对应的颜色
            Color preColor = ColorSelect(PreInnerID); //前一个钢卷颜色
            // Multiplying before dividing keeps integer precision: with Height 200 and
            // ZLeftSideLengthPercent 50, z is 100, the row of the bar's lower outer edge.
            int z = (Height * ZLeftSideLengthPercent) / 100;//左侧段的长度换算成像素
            int setType = 0; //用于存放对Z型曲线长度比例进行判断后的结果
            // stateType is passed into SetFillStyle and replaced by its result, which is then used
            // as a percentage of the strip length.
            int stateType = 0;
            //在Z型钢带旋转的不同情况下，ApexCoord的大小可能不一样，这取决于尖角上长度所占比例
            //1. RightToLeft==No：长度不超过左侧段时点数为4，不超过左侧段加上部段时为6，否则为10
            //2. 其余情况：长度不超过右侧段时点数为4，不超过右侧段加上部段时为6，否则为8
            //设置钢带类型
            stateType = SetFillStyle(stateType);

            // Width plus Height less one band width and two border widths; with Width 100, Height
            // 200, BandSteelWidth 10 and Thickness 2 it is 286.
            int zLineLength = Width + Height - BandSteelWidth - 2 * Thickness;
            // Continuing the example with stateType 50: 50 * 286 / 100 = 143 pixels of band
            // counted from the starting end.
            int zLineLengthPercent = stateType * zLineLength / 100;//根据当前宽度，设置Z型的长度

            // Border strip along the outer side of the Z: the right edge of the left leg, the
            // lower edge of the bar and the right edge of the right leg.
            Point[] apexCoord1 =
            {
                new Point(Thickness + BandSteelWidth, Height),
                new Point(Thickness + BandSteelWidth, z - Thickness),
                new Point(Width - Thickness, z - Thickness),
                new Point(Width - Thickness, 0),
                new Point(Width, 0),
                new Point(Width, z),
                new Point(2*Thickness + BandSteelWidth, z),
                new Point(BandSteelWidth + 2 * Thickness, Height)
            };
            // Matching strip on the other side: the left edge of the left leg, the upper edge of
            // the bar and the left edge of the right leg; the band interior, BandSteelWidth wide,
            // lies between the two strips.
            Point[] apexCoord2 =
            {
                //内层
                new Point(0, Height),
                new Point(0, z - BandSteelWidth - 2 * Thickness),
                new Point(Width - BandSteelWidth - 2 * Thickness, z - BandSteelWidth - 2 * Thickness),
                new Point(Width - BandSteelWidth - 2 * Thickness, 0),
                new Point(Width - BandSteelWidth - Thickness, 0),
                new Point(Width - BandSteelWidth - Thickness, z - Thickness - BandSteelWidth),
                new Point(Thickness,  z - Thickness - BandSteelWidth),
                new Point(Thickness, Height)
            };
            // Each branch below assigns just the two of these four arrays it needs, and the switch
            // afterwards reads only that pair.
            Point[] ApexCoord3 = new Point[4];//根据当前旋转状态，带钢尖角一侧为4个点
            Point[] ApexCoord4 = new Point[6];//根据当前旋转状态，带钢Z型一侧为6个点
            Point[] ApexCoord5 = new Point[8];//根据当前旋转状态，带钢Z型一侧为8个点
            Point[] ApexCoord6 = new Point[6];//根据当前旋转状态，带钢尖角一侧为6个点

            // Here the current coil enters at the top of the right leg and moves down, then left
            // along the bar, then down the left leg; the nested tests find how far it has got.
            if (RightToLeft == RightToLeft.No)
            {
                // z - Thickness is the length of the right leg's interior; in the example 143 >
                // 98, so this case is skipped.
                if (zLineLengthPercent <= (z - Thickness))
                {
                    setType = 4;
                    // Current-coil part: the top of the right leg from row 0 down to row
                    // zLineLengthPercent.
                    ApexCoord3 = new Point[]
                    {
                    new Point(Width - BandSteelWidth  - Thickness, zLineLengthPercent),
                    new Point(Width - BandSteelWidth - Thickness, 0),
                    new Point(Width - Thickness, 0),
                    new Point(Width - Thickness, zLineLengthPercent),
                    };

                    // Previous-coil part: the rest of the band, from the bottom of the left leg
                    // through the bar and up the right leg to that same row.
                    ApexCoord5 = new Point[]
                    {
                    new Point(Thickness, Height),
                    new Point(Thickness, z - Thickness - BandSteelWidth),
                    new Point(Width - BandSteelWidth - Thickness, z - Thickness - BandSteelWidth),
                    new Point(Width - BandSteelWidth - Thickness, zLineLengthPercent),
                    new Point(Width- Thickness,zLineLengthPercent),
                    new Point(Width - Thickness, z - Thickness),
                    new Point(Thickness + BandSteelWidth,  z - Thickness),
                    new Point(Thickness + BandSteelWidth, Height)
                };
                }
                else
                {
                    // Adds the bar's run to the right leg: 100 + 100 - 10 - 6 = 184 in the
                    // example, so 143 falls here.
                    if (zLineLengthPercent <= (Width + z - BandSteelWidth - 3 * Thickness))
                    {
                        setType = 6;
                        // Current-coil part: the whole right leg plus the bar back to x = Width +
                        // z - BandSteelWidth - zLineLengthPercent - 2 * Thickness, which is 43 in
                        // the example; at zLineLengthPercent = z - Thickness this x equals the
                        // right leg's inner edge, so the split moves smoothly from leg to bar.
                        ApexCoord6 = new Point[]
                        {
                        new Point(Width + z - BandSteelWidth - zLineLengthPercent - 2*Thickness, z - Thickness),
                        new Point(Width + z - BandSteelWidth - zLineLengthPercent - 2*Thickness, z - Thickness - BandSteelWidth),
                        new Point(Width - Thickness - BandSteelWidth, z - Thickness - BandSteelWidth),
                        new Point(Width - Thickness - BandSteelWidth, 0),
                        new Point(Width - Thickness, 0),
                        new Point(Width - Thickness, z - Thickness)
                        };

                        // Previous-coil part: the whole left leg and the bar up to that same x.
                        ApexCoord4 = new Point[]
                        {
                        new Point(Thickness, Height),
                        new Point(Thickness, z - Thickness - BandSteelWidth),
                        new Point(Width + z - BandSteelWidth - zLineLengthPercent - 2*Thickness, z - Thickness - BandSteelWidth),
                        new Point(Width + z - BandSteelWidth - zLineLengthPercent - 2*Thickness, z - Thickness),
                        new Point(Thickness + BandSteelWidth,  z - Thickness),
                        new Point(Thickness + BandSteelWidth, Height),
                        };
                    }
                    else
                    {
                        // Progress has passed the horizontal segment and now runs down the
                        // bottom-left leg.
                        setType = 10;
                        // Current-coil part: right leg, bar and the left leg down to row
                        // zLineLengthPercent - Width + BandSteelWidth + 2 * Thickness.
                        ApexCoord5 = new Point[]
                        {
                        new Point(Thickness, zLineLengthPercent - Width + BandSteelWidth + 2 * Thickness),
                        new Point(Thickness, z - Thickness - BandSteelWidth),
                        new Point(Width - Thickness - BandSteelWidth, z - Thickness - BandSteelWidth),
                        new Point(Width - BandSteelWidth - Thickness, 0),
                        new Point(Width - Thickness, 0),
                        new Point(Width- Thickness,z- Thickness),
                        new Point(Thickness + BandSteelWidth,  z - Thickness),
                        new Point(Thickness + BandSteelWidth, zLineLengthPercent - Width + BandSteelWidth + 2 * Thickness),
                        };

                        // Previous-coil part is just the bottom of the left leg below that row.
                        ApexCoord3 = new Point[] //由于尖角长度的变化，故为ApexCoord1点数-4
                        {
                        new Point(Thickness, Height),
                        new Point(Thickness, zLineLengthPercent - Width + BandSteelWidth + 2 * Thickness),
                        new Point(Thickness + BandSteelWidth,zLineLengthPercent - Width + BandSteelWidth + 2 * Thickness),
                        new Point(Thickness + BandSteelWidth,Height),
                        };

                    }
                }
            }
            else
            {//在Z型带钢从Left-To-Rgiht流转过程中，当尖角上的长度比例小于或大于TrapeLeft的长度比例时，ApexCoord中点的数目
             //或者，用简化的判断，如果是left-to-right，则绘制这一程序段
                if (zLineLengthPercent <= (Height - z + Thickness + BandSteelWidth))
                {//TrapeLeft长度比例
                    // In this direction the current coil enters at the bottom of the left leg and
                    // rises; its part is the rectangle from row Height - zLineLengthPercent down
                    // to Height.
                    setType = 4;
                    ApexCoord3 = new Point[]
                    {
                    new Point(Thickness, Height),
                    new Point(Thickness, Height - zLineLengthPercent),
                    new Point(Thickness + BandSteelWidth,Height - zLineLengthPercent),
                    new Point(Thickness + BandSteelWidth, Height),
                    };

                    // Previous-coil part: from that row up the left leg, across the bar and
                    // through the whole right leg.
                    ApexCoord5 = new Point[]
                    {
                    new Point(Thickness,Height - zLineLengthPercent),
                    new Point(Thickness,z - Thickness - BandSteelWidth),
                    new Point(Width - BandSteelWidth - Thickness, z - BandSteelWidth - Thickness),
                    new Point(Width - BandSteelWidth - Thickness, 0),
                    new Point(Width - Thickness, 0),
                    new Point(Width - Thickness, z - Thickness),
                    new Point(Thickness + BandSteelWidth, z - Thickness),
                    new Point(Thickness + BandSteelWidth, Height - zLineLengthPercent),
                    };
                }
                else
                {
                    // This bound adds the bar; with Width 100, Height 200, z 100 and Thickness 2
                    // it is 198, and beyond it the current coil has reached the right leg.
                    if (zLineLengthPercent <= (Width + Height - z - Thickness))
                    {//TrapeRight长度比例
                        setType = 6;

                        // Current-coil part: the whole left leg plus the bar up to x =
                        // zLineLengthPercent - Height + z; at the previous bound this x equals
                        // Thickness + BandSteelWidth, the left leg's inner edge.
                        ApexCoord6 = new Point[]
                        {
                        new Point(Thickness, Height),
                        new Point(Thickness, z - Thickness - BandSteelWidth),
                        new Point(zLineLengthPercent - Height + z, z - BandSteelWidth - Thickness),
                        new Point(zLineLengthPercent - Height + z, z - Thickness),
                        new Point(Thickness + BandSteelWidth, z - Thickness),
                        new Point(Thickness + BandSteelWidth,  Height),
                        };
                        // Previous-coil part: the bar from that x rightwards plus the whole right
                        // leg.
                        ApexCoord4 = new Point[]//由于尖角的长度变成立体的，故为ApexCoord1点数-2
                        {
                        new Point(zLineLengthPercent - Height + z, z - Thickness),
                        new Point(zLineLengthPercent - Height + z, z - BandSteelWidth - Thickness),
                        new Point(Width - BandSteelWidth - Thickness, z - BandSteelWidth - Thickness),
                        new Point(Width- BandSteelWidth - Thickness, 0),
                        new Point(Width-Thickness,0),
                        new Point(Width- Thickness,z - Thickness),
                        };
                    }
                    else
                    {
                        // Value 8 has no case in the switch, so it reaches default, which fills
                        // ApexCoord3 with the previous color and ApexCoord5 with the current one.
                        setType = 8;
                        // Current-coil part: left leg, bar and the right leg up to row Width +
                        // Height - BandSteelWidth - 2 * Thickness - zLineLengthPercent, which
                        // reaches 0 when the percentage is 100.
                        ApexCoord5 = new Point[]
                        {
                        new Point(Thickness, Height),
                        new Point(Thickness, z - Thickness - BandSteelWidth),
                        new Point(Width - Thickness - BandSteelWidth, z - Thickness - BandSteelWidth),
                        new Point(Width - BandSteelWidth - Thickness, Width + Height - BandSteelWidth - 2 * Thickness - zLineLengthPercent),
                        new Point(Width - Thickness, Width + Height - BandSteelWidth - 2 * Thickness - zLineLengthPercent),
                        new Point(Width - Thickness, z - Thickness),
                        new Point(Thickness + BandSteelWidth, z - Thickness),
                        new Point(Thickness + BandSteelWidth, Height),
                        };

                        // Previous-coil part: the top of the right leg above that row.
                        ApexCoord3 = new Point[]//由于尖角变得更加长，故为ApexCoord1的点数-4
                        {
                        new Point(Width - Thickness - BandSteelWidth, Width + Height - BandSteelWidth - 2 * Thickness - zLineLengthPercent),
                        new Point(Width - Thickness - BandSteelWidth, 0),
                        new Point(Width - Thickness, 0),
                        new Point(Width- Thickness, Width + Height - BandSteelWidth - 2 * Thickness - zLineLengthPercent),
                        };
                    }
                }
            }

            Point[] apexLineCoord = new Point[setType];            //内层钢带形状
            Point[] fillPointsTmp = new Point[setType];         //外层钢带形状
            // Maps the branch result to a pair: fillPointsTmp gets the previous coil's color and
            // apexLineCoord the current one; 4 and 6 name their arrays, while 8 and 10 reach
            // default.
            switch (setType)
            {
                case 4:
                    fillPointsTmp = ApexCoord5;
                    apexLineCoord = ApexCoord3;
                    break;
                case 6:
                    fillPointsTmp = ApexCoord4;
                    apexLineCoord = ApexCoord6;
                    break;
                case 5:
                    fillPointsTmp = ApexCoord3;
                    apexLineCoord = ApexCoord5;
                    break;
                default:
                    fillPointsTmp = ApexCoord3;
                    apexLineCoord = ApexCoord5;
                    break;
            }

            //画出控件的外观，中部为颜色值
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, apexCoord1);
            // The border strips and the band parts share only edges, so painting the strips in
            // BackColor first leaves the band polygons intact.
            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillPolygon(brush, apexCoord2);

            //外钢带使用的前一个钢卷ID所对应的颜色：
            using (SolidBrush brush = new SolidBrush(preColor)) g.FillPolygon(brush, fillPointsTmp);
            // The current coil is painted after the previous one, so on their shared boundary edge
            // the current color is drawn last.
            using (SolidBrush brush = new SolidBrush(curColor)) g.FillPolygon(brush, apexLineCoord);

            //把控件设置成Z状的外观样式
            Point[] ApexCoord =
                {
                    new Point(Width - BandSteelWidth - 2 * Thickness,0),
                    new Point(Width,0),
                    new Point(Width,z),
                    new Point(BandSteelWidth + 2 * Thickness,z),
                    new Point(BandSteelWidth + 2 * Thickness,Height),
                    new Point(0,Height),
                    new Point(0,z - BandSteelWidth - 2 * Thickness),
                    new Point(Width - BandSteelWidth - 2 * Thickness,z - BandSteelWidth - 2 * Thickness),
                };
            // The outline runs around the outer edges of both border strips, covering the whole Z;
            // the path is needed only to build the region and is disposed once the region exists.
            GraphicsPath objPath = new GraphicsPath();
            objPath.AddPolygon(ApexCoord);
            System.Drawing.Region region = new System.Drawing.Region(objPath);
            objPath.Dispose();
            // The Z region is handed to SetRegion at the end of every call.
            SetRegion(region);
        }
    }
}
