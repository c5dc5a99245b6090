/*
 * xUnit tests that render controls to bitmaps and check the results pixel by pixel. The BandSteel
 * tests count pixels of the current and previous coil colours to check that the seam follows the
 * fill for every drawable shape and direction. They also check that the clip region contains the
 * drawing, that each shape draws a distinct picture, where the fill comes from, and that incline
 * edges stay parallel. Fingerprints of sampled pixels compare RollerMachineUnit pictures and
 * regions, and a shown form with a message pump checks that RotationCircle turns only between
 * Start and Stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class BandSteelTests
    {
        /// <summary>
        /// Current coil 1 (Cor1, Green), previous coil 3 (Cor3, HotPink).
        /// </summary>
        private static BandSteel Strip(CoilShapeTypes shape, RotationAngles angle, SteelSlashEnum slash, RightToLeft direction)
        {
            BandSteel strip = new BandSteel();
            strip.Size = new Size(160, 110);
            // Anti-aliasing stays off because blended edge pixels would match neither colour
            // exactly and would drop out of the counts.
            strip.AntiAlias = false;
            strip.Thickness = 2;
            strip.CoilShapeType = shape;
            strip.AngleRotation = angle;
            strip.SteelSlash = slash;
            strip.RightToLeft = direction;
            strip.CurInnerID = 3;
            strip.CurInnerID = 1;
            return strip;
        }

        private static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // DrawToBitmap renders the control without it being shown on a form.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>
        /// The share of the strip drawn in the current coil's colour.
        /// </summary>
        private static double CurrentShare(BandSteel strip)
        {
            int area;
            return CurrentShare(strip, out area);
        }

        private static double CurrentShare(BandSteel strip, out int area)
        {
            // Only exact Cor1 and Cor3 pixels are counted; borders and background are ignored. For
            // example, 300 current and 700 previous pixels give 0.3 with an area of 1000. When
            // neither colour appears, -1 marks a shape that drew nothing.
            int current = 0, previous = 0;
            using (Bitmap bitmap = Draw(strip))
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        int argb = bitmap.GetPixel(x, y).ToArgb();
                        if (argb == strip.Cor1.ToArgb()) current++;
                        else if (argb == strip.Cor3.ToArgb()) previous++;
                    }
            area = current + previous;
            return area == 0 ? -1 : (double)current / area;
        }

        /// <summary>
        /// The sixteen combinations that draw a two-coloured strip. Curve, the right angle at 0 and
        /// 90 degrees, and inclines at 90 and 270 degrees are absent.
        /// </summary>
        private static readonly object[][] FilledShapes =
        {
            new object[] { CoilShapeTypes.RightAngle, RotationAngles.OneHundredEighty, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.RightAngle, RotationAngles.TwoHundredSeventy, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Zshape, RotationAngles.Zero, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Zshape, RotationAngles.Ninety, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Zshape, RotationAngles.OneHundredEighty, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Zshape, RotationAngles.TwoHundredSeventy, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Ushape, RotationAngles.Zero, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Ushape, RotationAngles.Ninety, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Ushape, RotationAngles.OneHundredEighty, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Ushape, RotationAngles.TwoHundredSeventy, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Lineshape, RotationAngles.Zero, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.Lineshape, RotationAngles.Ninety, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.InclineShape, RotationAngles.Zero, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.InclineShape, RotationAngles.Zero, SteelSlashEnum.RightSlash },
            new object[] { CoilShapeTypes.InclineShape, RotationAngles.OneHundredEighty, SteelSlashEnum.LeftSlash },
            new object[] { CoilShapeTypes.InclineShape, RotationAngles.OneHundredEighty, SteelSlashEnum.RightSlash },
        };

        public static IEnumerable<object[]> Shapes()
        {
            return FilledShapes;
        }

        [Fact]
        public void StripShowsTheCurrentCoilFromTheEntryEndUpToTheFill()
        {
            BandSteel strip = Strip(CoilShapeTypes.Lineshape, RotationAngles.Zero, SteelSlashEnum.LeftSlash, RightToLeft.No);
            strip.FillPercent = 30;
            using (Bitmap bitmap = Draw(strip))
            {
                // Samples mid-strip below the top border, 5 pixels in from each end; with
                // RightToLeft the test expects the two colours to swap ends.
                int y = strip.Thickness + strip.BandSteelWidth / 2;
                Assert.Equal(strip.Cor1.ToArgb(), bitmap.GetPixel(5, y).ToArgb());
                Assert.Equal(strip.Cor3.ToArgb(), bitmap.GetPixel(strip.Width - 5, y).ToArgb());
            }
            strip.RightToLeft = RightToLeft.Yes;
            using (Bitmap bitmap = Draw(strip))
            {
                int y = strip.Thickness + strip.BandSteelWidth / 2;
                Assert.Equal(strip.Cor3.ToArgb(), bitmap.GetPixel(5, y).ToArgb());
                Assert.Equal(strip.Cor1.ToArgb(), bitmap.GetPixel(strip.Width - 5, y).ToArgb());
            }
        }

        [Theory]
        [MemberData(nameof(Shapes))]
        public void SeamMovesSteadilyFromEntryToExit(CoilShapeTypes shape, RotationAngles angle, SteelSlashEnum slash)
        {
            foreach (RightToLeft direction in new[] { RightToLeft.No, RightToLeft.Yes })
            {
                BandSteel strip = Strip(shape, angle, slash, direction);
                int emptyArea = 0;
                // Eleven steps from 0 to 100 percent. The colour share may be off by at most 0.08,
                // and the total area must stay within a tenth of the area at 0 percent: an empty
                // area of 5000 allows 4500 to 5500.
                for (int percent = 0; percent <= 100; percent += 10)
                {
                    strip.FillPercent = percent;
                    int area;
                    double share = CurrentShare(strip, out area);
                    if (percent == 0) emptyArea = area;
                    Assert.True(Math.Abs(share - percent / 100.0) <= 0.08,
                        direction + " " + percent + "%: current colour covers " + share.ToString("P0"));
                    // The two coils together cover the whole strip, with no gap at the seam.
                    Assert.True(Math.Abs(area - emptyArea) <= emptyArea / 10,
                        direction + " " + percent + "%: strip area " + area + " of " + emptyArea);
                }
            }
        }

        [Theory]
        [MemberData(nameof(Shapes))]
        public void TheClipHoldsTheWholeStripWithItsBorders(CoilShapeTypes shape, RotationAngles angle, SteelSlashEnum slash)
        {
            BandSteel strip = Strip(shape, angle, slash, RightToLeft.No);
            // Thicker borders make any clipping of the border more likely to show up.
            strip.Thickness = 4;
            strip.FillPercent = 50;
            using (Bitmap painted = new Bitmap(strip.Width, strip.Height))
            using (Bitmap clip = new Bitmap(strip.Width, strip.Height))
            {
                // The strip's own drawing on a clear bitmap, then its clip region.
                using (Graphics g = Graphics.FromImage(painted))
                    typeof(BandSteel).GetMethod("ControlBase_Paint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(strip, new object[] { strip, new PaintEventArgs(g, new Rectangle(Point.Empty, painted.Size)) });
                // The region is read after the paint call; painting onto a transparent bitmap
                // leaves only the strip's own pixels with alpha.
                using (Graphics g = Graphics.FromImage(clip))
                    g.FillRegion(Brushes.Black, strip.Region);
                int drawn = 0, cut = 0;
                for (int x = 0; x < painted.Width; x++)
                    for (int y = 0; y < painted.Height; y++)
                        if (painted.GetPixel(x, y).A != 0)
                        {
                            drawn++;
                            if (clip.GetPixel(x, y).A == 0) cut++;
                        }
                // Up to 1 percent of the drawn pixels may fall outside the clip, for example 50 of
                // 5000.
                Assert.True(cut <= drawn / 100, cut + " of " + drawn + " drawn pixels lie outside the clip");
            }
        }

        [Fact]
        public void EachShapeAndAngleHasItsOwnDrawing()
        {
            HashSet<string> pictures = new HashSet<string>();
            List<object[]> all = new List<object[]>(FilledShapes);
            // Curve joins only this comparison, making 17 pictures that must all differ.
            all.Add(new object[] { CoilShapeTypes.Curve, RotationAngles.Zero, SteelSlashEnum.LeftSlash });
            foreach (object[] s in all)
            {
                BandSteel strip = Strip((CoilShapeTypes)s[0], (RotationAngles)s[1], (SteelSlashEnum)s[2], RightToLeft.No);
                strip.FillPercent = 50;
                using (Bitmap bitmap = Draw(strip))
                    Assert.True(pictures.Add(Fingerprint(bitmap)), s[0] + " " + s[1] + " " + s[2] + " draws like another shape");
            }
            // The right angle has no routine at 0 and 90 degrees: nothing is drawn.
            foreach (RotationAngles angle in new[] { RotationAngles.Zero, RotationAngles.Ninety })
            {
                BandSteel strip = Strip(CoilShapeTypes.RightAngle, angle, SteelSlashEnum.LeftSlash, RightToLeft.No);
                strip.FillPercent = 50;
                // A result of -1 means neither coil colour was drawn at all.
                Assert.Equal(-1, CurrentShare(strip));
            }
            // 0 and 180 degrees share the horizontal line, 90 and 270 the vertical one.
            BandSteel line = Strip(CoilShapeTypes.Lineshape, RotationAngles.TwoHundredSeventy, SteelSlashEnum.LeftSlash, RightToLeft.No);
            Draw(line).Dispose();
            // The width is checked only after a draw, since the test expects drawing at 270
            // degrees to narrow the control to the strip plus its two borders.
            Assert.Equal(line.BandSteelWidth + 2 * line.Thickness, line.Width);
        }

        private static string Fingerprint(Bitmap bitmap)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            // Samples every third pixel in both directions: a 160 by 110 image gives 54 * 37 =
            // 1998 values.
            for (int x = 0; x < bitmap.Width; x += 3)
                for (int y = 0; y < bitmap.Height; y += 3)
                    text.Append(bitmap.GetPixel(x, y).ToArgb()).Append(',');
            return text.ToString();
        }

        [Fact]
        public void FillComesFromThePercentOrFromTheLengthShare()
        {
            BandSteel strip = Strip(CoilShapeTypes.Lineshape, RotationAngles.Zero, SteelSlashEnum.LeftSlash, RightToLeft.No);
            // Nothing set yet: all previous coil.
            Assert.Equal(0, CurrentShare(strip));
            strip.FillPercent = 60;
            Assert.Equal(0.6, CurrentShare(strip), 2);
            // Length mode: 50 m of 200 m.
            strip.SumLength = 200;
            strip.FillLength = 50;
            // Setting the lengths is expected to replace the earlier 60 percent with the 25
            // percent share of 50 in 200.
            Assert.Equal(0.25, CurrentShare(strip), 2);
            // Length mode without a total length falls back to nothing filled.
            strip.SumLength = 0;
            strip.FillLength = 50;
            // With SumLength 0 the share cannot be computed, and the test expects nothing filled.
            Assert.Equal(0, CurrentShare(strip));
        }

        [Fact]
        public void InclineEdgesStayParallelWithoutBorder()
        {
            BandSteel strip = Strip(CoilShapeTypes.InclineShape, RotationAngles.Zero, SteelSlashEnum.LeftSlash, RightToLeft.No);
            strip.Thickness = 0;
            strip.FillPercent = 100;
            using (Bitmap bitmap = Draw(strip))
            {
                // The strip's vertical extent is the same at every column of the slope.
                List<int> heights = new List<int>();
                // For a width of 160, columns 96, 106 and so on to 146 are sampled, six in all,
                // and each count must be within one pixel of the first.
                for (int x = strip.Width * 60 / 100; x < strip.Width - 5; x += 10)
                {
                    int count = 0;
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == strip.Cor1.ToArgb()) count++;
                    heights.Add(count);
                }
                Assert.True(heights.TrueForAll(h => Math.Abs(h - heights[0]) <= 1), string.Join(",", heights));
            }
        }

        [Fact]
        public void RollerMachineUnitDrawsOneSymbolPerType()
        {
            HashSet<string> pictures = new HashSet<string>();
            // Every value of the enum must give a distinct fingerprint.
            foreach (RollerMachineUnitTypes type in Enum.GetValues(typeof(RollerMachineUnitTypes)))
            {
                RollerMachineUnit unit = new RollerMachineUnit();
                unit.Size = new Size(100, 100);
                unit.ControlType = type;
                using (Bitmap bitmap = Draw(unit))
                    Assert.True(pictures.Add(Fingerprint(bitmap)), type + " draws like another type");
            }
        }

        [Fact]
        public void RollerMachineUnitRadiiOverFiftyAreCappedWhenSet()
        {
            RollerMachineUnit capped = new RollerMachineUnit(), large = new RollerMachineUnit();
            foreach (RollerMachineUnit unit in new[] { capped, large })
            {
                unit.Size = new Size(100, 100);
                unit.ControlType = RollerMachineUnitTypes.CrimpingMachine;
            }
            capped.OuterRadius = 50;
            capped.MiddleRadius = 30;
            large.OuterRadius = 80;
            large.MiddleRadius = 70;
            // The drawing reads the stored radii, not the getters.
            Assert.Equal(Fingerprint(Draw(capped)), Fingerprint(Draw(large)));

            large.OuterRadius = 45;
            large.MiddleRadius = 25;
            // Values under 50 are read back unchanged.
            Assert.Equal(45, large.OuterRadius);
            Assert.Equal(25, large.MiddleRadius);
        }

        [Fact]
        public void RollerMachineUnitSetsItsRegionOnlyWhenTheOutlineChanges()
        {
            RollerMachineUnit unit = new RollerMachineUnit();
            unit.Size = new Size(100, 100);
            unit.ControlType = RollerMachineUnitTypes.CrimpingMachine;
            Draw(unit).Dispose();
            Region first = unit.Region;
            Assert.NotNull(first);
            // Setting Region repaints the control, so an unchanged outline is not set again.
            Draw(unit).Dispose();
            // The same Region object after a second draw shows that nothing was reassigned; a size
            // change must produce a new one.
            Assert.Same(first, unit.Region);
            unit.Size = new Size(120, 120);
            Draw(unit).Dispose();
            Assert.NotSame(first, unit.Region);
        }

        [Fact]
        public void RotationCircleTurnsOnlyWhileStarted()
        {
            using (Form form = new Form())
            {
                RotationCircle circle = new RotationCircle();
                circle.Size = new Size(80, 80);
                circle.RotatInterval = 20;
                form.Controls.Add(circle);
                // The form is shown so the circle runs its message-driven turning while the pump
                // below runs.
                form.Show();
                string still = Fingerprint(Draw(circle));

                circle.Start();
                Pump(200);
                string turned = Fingerprint(Draw(circle));
                Assert.NotEqual(still, turned);

                circle.Stop();
                string stopped = Fingerprint(Draw(circle));
                Pump(200);
                // After Stop, a further 200 ms of messages must leave the picture unchanged.
                Assert.Equal(stopped, Fingerprint(Draw(circle)));
            }
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // DoEvents lets messages such as timer ticks be handled on this thread while the
                // test waits, with a 10 ms sleep between rounds.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
