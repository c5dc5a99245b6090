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
            Color color1 = ColorSelect(CurInnerID);
            Color color2 = ColorSelect(PreInnerID);
            int num1 = 0;
            int num2 = 0;
            num2 = SetFillStyle(num2);
            // Fill length measured along the strip's centre path; the bracket is the track length,
            // two horizontal runs plus one vertical, less the border thicknesses and strip widths
            // at the corners. Example: Width 200, Height 100, Thickness 2, BandSteelWidth 20, fill
            // 50 gives 50 * (500 - 48) / 100 = 226.
            int num3 = (num2 * (((2 * Width) + Height) - (((4 * Thickness) + (2 * BandSteelWidth)))) / 100);
            Point[] Point1 = new Point[] { 
                new Point(0, Thickness), new Point(0, 0), new Point(Width, 0), new Point(Width, Height), new Point(0, Height), new Point(0, Height - Thickness), new Point(Width - Thickness, Height - Thickness), new Point(Width - Thickness, Thickness)
             };
            Point[] Point2 = new Point[] { 
                new Point(0, BandSteelWidth + (2 * Thickness)), new Point(0, BandSteelWidth + Thickness), new Point((Width - BandSteelWidth) - Thickness, BandSteelWidth + Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - BandSteelWidth) - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point(0, (Height - BandSteelWidth) - (2 * Thickness)), new Point((Width - BandSteelWidth) - (2 * Thickness), (Height - BandSteelWidth) - (2 * Thickness)), new Point((Width - BandSteelWidth) - (2 * Thickness), BandSteelWidth + (2 * Thickness))
             };
            Point[] Point3 = new Point[4];
            Point[] Point4 = new Point[6];
            Point[] Point5 = new Point[8];
            Point[] Point6 = new Point[6];
            if (RightToLeft == RightToLeft.No)
            {
                // The fill still ends on the first horizontal run, so the current coil is a plain
                // rectangle and the previous coil is the rest of the U.
                if (num3 < (Width - Thickness))
                {
                    num1 = 4;
                    Point3 = new Point[] { 
                        new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point(num3, (Height - Thickness) - BandSteelWidth), new Point(num3, Height - Thickness)
                     };
                    Point5 = new Point[] { 
                        new Point(num3, Height - Thickness), new Point(num3, (Height - BandSteelWidth) - Thickness), new Point((Width - BandSteelWidth) - Thickness, (Height - BandSteelWidth) - Thickness), new Point((Width - BandSteelWidth) - Thickness, BandSteelWidth + Thickness), new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness)
                     };
                }
                else if (num3 < (((Width + Height) - BandSteelWidth) - (3 * Thickness)))
                {
                    num1 = 6;
                    // The cut height falls as num3 grows, so the fill climbs the right-hand side
                    // from the bottom run.
                    Point4 = new Point[] { new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (((Width + Height) - num3) - BandSteelWidth) - (2 * Thickness)), new Point(Width - Thickness, (((Width + Height) - num3) - BandSteelWidth) - (2 * Thickness)), new Point(Width - Thickness, Height - Thickness) };
                    Point6 = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, (((Width + Height) - num3) - BandSteelWidth) - (2 * Thickness)), new Point((Width - Thickness) - BandSteelWidth, (((Width + Height) - num3) - BandSteelWidth) - (2 * Thickness)), new Point((Width - Thickness) - BandSteelWidth, BandSteelWidth + Thickness) };
                }
                else
                {
                    // Past the vertical run the fill ends on the last horizontal run; the previous
                    // coil is only the short top rectangle still left at the far end.
                    num1 = 8;
                    Point5 = new Point[] { 
                        new Point(0, Height - Thickness),
                        new Point(0, (Height - Thickness) - BandSteelWidth), 
                        new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth),
                        new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth), 
                        new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Thickness + BandSteelWidth), 
                        new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness) };
                    Point3 = new Point[] { 
                        new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Thickness + BandSteelWidth)
                     };
                }
            }
            else if (num3 < (Width - Thickness))
            {
                num1 = 4;
                Point3 = new Point[] { new Point(0, BandSteelWidth + Thickness), new Point(0, Thickness), new Point(num3, Thickness), new Point(num3, Thickness + BandSteelWidth) };
                Point5 = new Point[] { new Point(num3, BandSteelWidth + Thickness), new Point(num3, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness), new Point(0, Height - Thickness), new Point(0, Height - BandSteelWidth - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
            }
            else if (num3 < (((Width + Height) - BandSteelWidth) - (3 * Thickness)))
            {
                num1 = 6;
                // Here the cut height rises with num3, so the fill runs down the right-hand side
                // from the top.
                Point4 = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, (((BandSteelWidth + (2 * Thickness)) + num3) - Width)), new Point((Width - Thickness) - BandSteelWidth, (((BandSteelWidth + (2 * Thickness)) + num3) - Width)), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
                Point6 = new Point[] { new Point(0, Height - Thickness), new Point(0, Height - BandSteelWidth - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, (((BandSteelWidth + (2 * Thickness)) + num3) - Width)), new Point(Width - Thickness, (((BandSteelWidth + (2 * Thickness)) + num3) - Width)), new Point(Width - Thickness, Height - Thickness) };
            }
            else
            {
                num1 = 8;
                Point5 = new Point[] { new Point(0, Thickness + BandSteelWidth), new Point(0, Thickness), new Point(Width - Thickness, Thickness), new Point(Width - Thickness, Height - Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Height - Thickness), new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, (Height - BandSteelWidth) - Thickness), new Point((Width - Thickness) - BandSteelWidth, (Height - Thickness) - BandSteelWidth), new Point((Width - Thickness) - BandSteelWidth, Thickness + BandSteelWidth) };
                Point3 = new Point[] { 
                    new Point(0, Height - Thickness), new Point(0, (Height - Thickness) - BandSteelWidth), 
                    new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, (Height - Thickness) - BandSteelWidth), 
                    new Point(((((2 * Width) + Height) - (2 * BandSteelWidth)) - (4 * Thickness)) - num3, Height - Thickness)
                 };
            }

            // num1 sets which prepared arrays hold the current-coil shape (Point7) and the
            // previous-coil shape (Point8); the 8 case swaps roles because Point5 then holds the
            // current part.
            Point[] Point7 = new Point[num1];
            Point[] Point8 = new Point[num1];
            switch (num1)
            {
                case 4:
                    Point7 = Point3;
                    Point8 = Point5;
                    break;

                case 6:
                    Point7 = Point4;
                    Point8 = Point6;
                    break;
                // num1 is only ever 4, 6 or 8 above, so this case and default both handle the
                // 8-point result.
                case 5:
                    Point7 = Point5;
                    Point8 = Point3;
                    break;
                default:
                    Point7 = Point5;
                    Point8 = Point3;
                    break;
            }
            // The border frames are painted first and the strip parts on top; the current coil is
            // drawn last so it wins where edges meet.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, Point1);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, Point2);
            using (SolidBrush brush = new SolidBrush(color2)) g.FillPolygon(brush, Point8);
            using (SolidBrush brush = new SolidBrush(color1)) g.FillPolygon(brush, Point7);
            // Clip outline: the outer rectangle with the inner notch cut out, so only the U-shaped
            // band stays visible and hit-testable.
            Point[] Point9 = new Point[8];
            Point9[0] = new Point(0, 0);
            Point9[1] = new Point(Width, 0);
            Point9[2] = new Point(Width, Height);
            Point9[3] = new Point(0, Height);
            // The notch starts at the painted inner edge, BandSteelWidth plus both borders in.
            Point9[4] = new Point(0, Height - BandSteelWidth - 2 * Thickness);
            Point9[5] = new Point(Width - BandSteelWidth - 2 * Thickness, Height - BandSteelWidth - 2 * Thickness);
            Point9[6] = new Point(Width - BandSteelWidth - 2 * Thickness, BandSteelWidth + 2 * Thickness);
            Point9[7] = new Point(0, BandSteelWidth + 2 * Thickness);
            Point[] Point10 = Point9;
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(Point10);
            Region region = new Region(path);
            path.Dispose();
            SetRegion(region);
        }
        #endregion

        #region "横向"钢带
        ///绘制横向钢带
        private void Horizontal(Graphics g)
        {
            // Height is forced to fit the strip plus a border above and below, so any height set
            // by the designer is overwritten on every draw.
            this.Height = BandSteelWidth + 2 * Thickness;
            Color color1 = ColorSelect(CurInnerID);
            Color color2 = ColorSelect(PreInnerID);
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
            int num1 = 0;
            int num2 = 0;
            num1 = SetFillStyle(num1);
            // Fill length in pixels along the width; 40 percent of a 300-wide control is 120.
            // Integer division truncates.
            num2 = (num1 * this.Width) / 100;
            // The fill runs from the left only with left-to-right layout at 0 degrees, or
            // right-to-left at 180; every other combination fills from the right.
            if (RightToLeft == RightToLeft.No && AngleRotation == RotationAngles.Zero || (RightToLeft == RightToLeft.Yes && AngleRotation == RotationAngles.OneHundredEighty))
            {
                pointPreSteelStrip = new Point[]{	new Point(num2,Thickness),
													new Point(Width,Thickness),
													new Point(Width,Height-Thickness),
													new Point(num2,Height-Thickness)
												 };
                pointCurSteelStrip = new Point[]{	new Point(0,Height-Thickness),
													new Point(0,Thickness),
													new Point(num2,Thickness),
													new Point(num2,Height-Thickness)
												 };
            }
            else
            {
                pointPreSteelStrip = new Point[]{	new Point(0,Height-Thickness),
													new Point(0,Thickness),
													new Point(Width-num2,Thickness),
													new Point(Width-num2,Height-Thickness)
												 };
                pointCurSteelStrip = new Point[]{	new Point(Width-num2,Height-Thickness),
													new Point(Width-num2,Thickness),
													new Point(Width,Thickness),
													new Point(Width,Height-Thickness)
												 };
            }
            // The borders are painted in the back colour so the control reads as a channel the
            // strip runs through.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointTopSide);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointDownSide);
            using (SolidBrush brush = new SolidBrush(color2)) g.FillPolygon(brush, pointPreSteelStrip);
            using (SolidBrush brush = new SolidBrush(color1)) g.FillPolygon(brush, pointCurSteelStrip);

            // The clip region is the whole client rectangle, so this layout shows everything it
            // paints.
            Point[] myPoint = new Point[4];
            myPoint[0] = new Point(0, 0);
            myPoint[1] = new Point(Width, 0);
            myPoint[2] = new Point(Width, Height);
            myPoint[3] = new Point(0, Height);

            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(myPoint);
            Region buttonRegion = new Region(gp);
            gp.Dispose();
            SetRegion(buttonRegion);
        }
        #endregion

        #region "纵向"钢带
        ///绘制纵向钢带
        private void Vertical(Graphics g)
        {
            // Width is forced to the strip plus one border on each side, overriding any width set
            // by the designer.
            this.Width = 2 * Thickness + BandSteelWidth;
            Color color1 = ColorSelect(CurInnerID);
            Color color2 = ColorSelect(PreInnerID);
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
            int num1 = 0;
            num1 = SetFillStyle(num1);
            int num2 = 0;
            // Fill length in pixels along the height; 25 percent of 400 is 100.
            num2 = (num1 * Height) / 100;
            // The fill hangs from the top only with left-to-right at 90 degrees or right-to-left
            // at 270; otherwise it rises from the bottom.
            if (RightToLeft == RightToLeft.No && AngleRotation == RotationAngles.Ninety || (RightToLeft == RightToLeft.Yes && AngleRotation == RotationAngles.TwoHundredSeventy))
            {
                // The previous coil spans from the fill edge down to the bottom, and the current
                // coil spans the top section above it.
                pointPreSteelStrip = new Point[]{	new Point(Thickness,Height),
													new Point(Thickness,num2),
													new Point(Thickness+BandSteelWidth,num2),
													new Point(Thickness+BandSteelWidth,Height)
												  };
                pointCurSteelStrip = new Point[]{	new Point(Thickness,num2),
													new Point(Thickness,0),
													new Point(Thickness+BandSteelWidth,0),
													new Point(Thickness+BandSteelWidth,num2)
												  };
            }
            else
            {
                pointPreSteelStrip = new Point[]{	new Point(Thickness,Height-num2),
													new Point(Thickness,0),
													new Point(Thickness+BandSteelWidth,0),
													new Point(Thickness+BandSteelWidth,Height-num2)
												  };
                pointCurSteelStrip = new Point[]{	new Point(Thickness,Height),
													new Point(Thickness,Height-num2),
													new Point(Thickness+BandSteelWidth,Height-num2),
													new Point(Thickness+BandSteelWidth,Height)
												  };
            }
            // As in the horizontal case, the side rails go down first and the current coil is
            // painted last.
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointLeftSide);
            using (SolidBrush brush = new SolidBrush(BackColor)) g.FillPolygon(brush, pointRightSide);
            using (SolidBrush brush = new SolidBrush(color2)) g.FillPolygon(brush, pointPreSteelStrip);
            using (SolidBrush brush = new SolidBrush(color1)) g.FillPolygon(brush, pointCurSteelStrip);

            Point[] myPoint = new Point[4];
            myPoint[0] = new Point(0, 0);
            myPoint[1] = new Point(Width, 0);
            myPoint[2] = new Point(Width, Height);
            myPoint[3] = new Point(0, Height);
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(myPoint);
            Region buttonRegion = new Region(gp);
            gp.Dispose();
            SetRegion(buttonRegion);
        }
        #endregion
    }
}
