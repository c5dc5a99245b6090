/*
 * Renders the cold-rolling display controls to bitmaps and checks the colour at chosen pixels, and
 * clicks their child buttons to check which events they raise. Draw, Shows and Click are helpers
 * shared by all the tests. Draw captures a control at its current size, Shows scans every pixel
 * for an exact colour, and Click finds a named button anywhere inside a control. Tests that click
 * buttons first put the control on a shown form; the drawing tests draw controls that were never
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class DisplayControlTests
    {
        /// <summary>
        /// The bitmap has the control's own size and must be disposed by the caller. DrawToBitmap
        /// paints the whole control from the origin, so pixel coordinates in the tests are control
        /// coordinates.
        /// </summary>
        private static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>
        /// Compares by ToArgb because Color equality also compares whether a colour is named, and
        /// GetPixel returns unnamed colours that would never equal Color.Red. Returns at the first
        /// match, so a miss costs Width × Height GetPixel calls.
        /// </summary>
        private static bool Shows(Bitmap bitmap, Color color)
        {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            return false;
        }

        /// <summary>
        /// Find with searchAllChildren true also searches nested containers. Indexing [0] throws if
        /// no child has that name, and the cast throws if that child is not a Button.
        /// </summary>
        private static void Click(Control tile, string button)
        {
            ((Button)tile.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void SkidButtonsRaiseTheirEventsWithTheSkid()
        {
            // The form is shown so the buttons are created and visible; PerformClick does not
            // raise Click on a button that cannot be selected.
            using (Form form = new Form())
            {
                SkidControl skid = new SkidControl();
                // Makes the clear button visible so that clicking it can raise ClearEvent.
                skid.BtnClearVisiable = true;
                form.Controls.Add(skid);
                form.Show();
                // Each handler records the event's name and whether its args carry this same skid.
                // The list therefore checks the order of the events and their payload together.
                List<string> raised = new List<string>();
                skid.MoveUpEvent += (s, e) => raised.Add("up:" + (e.Skid == skid));
                skid.MoveDownEvent += (s, e) => raised.Add("down:" + (e.Skid == skid));
                skid.ClearEvent += (s, e) => raised.Add("clear:" + (e.Skid == skid));

                Click(skid, "btnUp");
                Click(skid, "btnDown");
                Click(skid, "btnClear");

                // A missing event, a different order, or an e.Skid that points elsewhere (which
                // shows as "False") all fail this one comparison.
                Assert.Equal(new[] { "up:True", "down:True", "clear:True" }, raised);
            }
        }

        [Fact]
        public void SkidShowsTheCoilIdCutToItsLength()
        {
            // Only properties are checked, so the control needs no form or handle.
            SkidControl skid = new SkidControl();
            skid.CoilLength = 10;
            // A 12-character id with CoilLength 10: CoilIdText returns the first 10 characters and
            // FullCoil keeps all 12.
            skid.CoilIdText = "ZX0100285001";
            Assert.Equal("ZX0100285001", skid.FullCoil);
            Assert.Equal("ZX01002850", skid.CoilIdText);
            // Reading the cut id keeps the whole one.
            Assert.Equal("ZX0100285001", skid.FullCoil);

            // WalkingBeam keeps the same rule. Here FullCoil is read after the cut id, which
            // checks that reading CoilIdText does not shorten the stored id.
            WalkingBeam beam = new WalkingBeam();
            beam.CoilLength = 10;
            beam.CoilIdText = "ZX0100285001";
            Assert.Equal("ZX01002850", beam.CoilIdText);
            Assert.Equal("ZX0100285001", beam.FullCoil);
        }

        [Fact]
        public void WalkingBeamCaptionCanStandAtTheRight()
        {
            WalkingBeam beam = new WalkingBeam();
            // Red text lets the caption's pixels be told apart by R > 200 and G < 80 below, which
            // also catches anti-aliased edges.
            beam.PosFontColor = Color.Red;
            beam.CaptionOrizontalAlign = CaptionOrizontalAlign.Right;
            beam.PosName = "Skid";
            using (Bitmap bitmap = Draw(beam))
            {
                // The bounds start inverted (left = width, right = 0). If no red pixel is found,
                // right < left and the assert fails; its message shows the span that was found.
                int left = bitmap.Width, right = 0;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).R > 200 && bitmap.GetPixel(x, y).G < 80)
                        {
                            left = Math.Min(left, x);
                            right = Math.Max(right, x);
                        }
                // The name is drawn in the right half.
                Assert.True(right >= left && left > beam.Width / 2, left + ".." + right);
            }
        }

        [Fact]
        public void WalkingBeamButtonsRaiseMoveEvents()
        {
            using (Form form = new Form())
            {
                // The beam is on a shown form so that its buttons can be clicked.
                WalkingBeam beam = new WalkingBeam();
                form.Controls.Add(beam);
                form.Show();
                List<string> raised = new List<string>();
                beam.MoveUpEvent += (s, e) => raised.Add("up");
                beam.MoveDownEvent += (s, e) => raised.Add("down");

                Click(beam, "btnUp");
                Click(beam, "btnDown");

                // Both events must fire once each, in click order.
                Assert.Equal(new[] { "up", "down" }, raised);
            }
        }

        [Fact]
        public void CoilIsColouredByStatusOrByInnerId()
        {
            // At 82 × 66, pixel (41, 10) lies in the centre column, near the top of the coil.
            iCoils coil = new iCoils();
            coil.Size = new Size(82, 66);
            // With both ends of the shading in one colour the coil is drawn flat in it.
            coil.ColSub = Color.Orange;
            // Both shading ends are orange, so a correct fill is exactly orange at the sampled
            // pixel.
            coil.ColBook = Color.Orange;
            // Status 2 paints with the ColSub/ColBook pair, so the pixel is orange. Status 3 is
            // only checked to be a different colour.
            coil.CoilStatus = 2;
            using (Bitmap bitmap = Draw(coil))
                Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(41, 10).ToArgb());
            coil.CoilStatus = 3;
            using (Bitmap bitmap = Draw(coil))
                Assert.NotEqual(Color.Orange.ToArgb(), bitmap.GetPixel(41, 10).ToArgb());

            // With CheckType.Innerid, InnerId 5 selects Col5. ColSub is set to teal as well, so
            // both shading ends agree and the fill is exactly teal.
            coil.CheckType = CheckType.Innerid;
            coil.ColSub = Color.Teal;
            coil.Col5 = Color.Teal;
            coil.InnerId = 5;
            using (Bitmap bitmap = Draw(coil))
                Assert.Equal(Color.Teal.ToArgb(), bitmap.GetPixel(41, 10).ToArgb());

            // Upright, the coil's top face lies across the top edge and the corners stay empty.
            coil.Director = Direct.Vertical;
            // At 60 × 90, (30, 70) lies in the coil's body and (1, 1) in a corner that the upright
            // drawing leaves empty.
            coil.Size = new Size(60, 90);
            using (Bitmap bitmap = Draw(coil))
            {
                Assert.Equal(Color.Teal.ToArgb(), bitmap.GetPixel(30, 70).ToArgb());
                Assert.NotEqual(Color.Teal.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void OffsetBarRisesOrFallsFromTheMiddle()
        {
            // A 40 × 120 bar has its middle at y = 60. The test samples 10 pixels above the middle
            // (y = 50) and 10 below it (y = 70) in the centre column.
            iOffset offset = new iOffset();
            offset.Size = new Size(40, 120);
            offset.OffsetColor = Color.Red;
            // A positive value fills upward from the middle, so y = 50 is red and y = 70 is not.
            offset.OffsetValue = 20;
            using (Bitmap bitmap = Draw(offset))
            {
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 50).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(20, 70).ToArgb());
            }
            // A negative value fills downward instead: the samples swap.
            offset.OffsetValue = -20;
            using (Bitmap bitmap = Draw(offset))
            {
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(20, 50).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 70).ToArgb());
            }
        }

        [Fact]
        public void LineTrackColoursEachMachine()
        {
            // The track is drawn at its default size. Each machine gets its own colour, so a
            // colour missing from the bitmap points to one machine.
            linetrack track = new linetrack();
            Color[] colours = { Color.Red, Color.Lime, Color.Blue, Color.Magenta, Color.Cyan };
            track.Col1 = colours[0];
            track.Col2 = colours[1];
            track.Col3 = colours[2];
            track.Col4 = colours[3];
            track.Col5 = colours[4];
            using (Bitmap bitmap = Draw(track))
            {
                // The entry shear's strip runs in from the left edge.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(5, track.Height / 2).ToArgb());
                // The colour's name is the failure message, which shows which machine did not
                // draw.
                foreach (Color colour in colours)
                    Assert.True(Shows(bitmap, colour), colour.Name);
            }
        }

        [Fact]
        public void CutRulerFillsUpToTheCutLength()
        {
            // At a width of 520, the scale starts at 520/26 = 20 and is 520 − 520/13 = 480 long.
            // So a quarter is at x = 140 and three quarters is at x = 380, both checked on the
            // middle row.
            cutcompute ruler = new cutcompute();
            ruler.Size = new Size(520, 60);
            ruler.CutColor = Color.Red;
            ruler.Cutbackcolor = Color.White;
            ruler.Cutlong = 600;
            int left = ruler.Width / 26, length = ruler.Width - ruler.Width / 13;
            using (Bitmap bitmap = Draw(ruler))
            {
                // With Cutlong 600, the fill reaches past a quarter of the scale but not three
                // quarters: x 140 is CutColor and x 380 is still Cutbackcolor.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(left + length / 4, ruler.Height / 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(left + length * 3 / 4, ruler.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void LinesDrawTheStripAndTheCaptionGap()
        {
            // Drawn at the default size with the default cut type; x = 20 on the middle row lies
            // on the strip.
            Line line = new Line();
            line.ColorLine = Color.Red;
            using (Bitmap entry = Draw(line))
            {
                Assert.Equal(Color.Red.ToArgb(), entry.GetPixel(20, line.Height / 2).ToArgb());
                // Only the entry shear draws its wedge above the strip's right end.
                line.Cty = Cuttype.出口剪;
                // The entry bitmap was captured before the cut type changed, so it keeps the entry
                // drawing while the exit bitmap shows the new type.
                using (Bitmap exit = Draw(line))
                {
                    // The sampled point is 3 px from the right edge and 4 px above the middle,
                    // inside the wedge when it is drawn.
                    Assert.Equal(Color.Red.ToArgb(), entry.GetPixel(line.Width - 3, line.Height / 2 - 4).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), exit.GetPixel(line.Width - 3, line.Height / 2 - 4).ToArgb());
                }
            }

            // A centred 60-pixel text gap in a 182-pixel width would span about x 61 to 121, so x
            // 91 falls inside it and x 30 and x 150 fall on the line. y = 25 is the middle row of
            // 51.
            TcmLine caption = new TcmLine();
            caption.Size = new Size(182, 51);
            caption.LineColor = Color.Red;
            caption.TextWidth = 60;
            caption.TextOrizontalAlign = CaptionOrizontalAlign.Center;
            caption.LineVerticalAlign = LineVerticalAlign.Middle;
            using (Bitmap bitmap = Draw(caption))
            {
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(30, 25).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(91, 25).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(150, 25).ToArgb());
            }
        }

        [Fact]
        public void ConnectStateShowsWhetherTheValuesMatch()
        {
            // Controls[0] is the child whose background colour shows the state; it is sampled at
            // (2, 2), next to its corner.
            ConnectState state = new ConnectState();
            Control label = state.Controls[0];
            state.ConnectValue = 1;
            state.CurrentConnectValue = 1;
            // The first value after creation leaves the default colour.
            Assert.Equal(state.DefaultColor.ToArgb(), Draw(label).GetPixel(2, 2).ToArgb());
            // The second report equals ConnectValue 1, so the label turns green.
            state.CurrentConnectValue = 1;
            Assert.Equal(Color.Green.ToArgb(), Draw(label).GetPixel(2, 2).ToArgb());
            // A value that differs from ConnectValue turns the label red.
            state.CurrentConnectValue = 0;
            Assert.Equal(Color.Red.ToArgb(), Draw(label).GetPixel(2, 2).ToArgb());
        }
    }
}
