using System.Collections.Generic;
using System.Drawing;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class TrackingTests
    {
        /// <summary>
        /// A section of 40 m in 8 parts: at the default 300 m/min each Run moves it one part.
        /// </summary>
        private static ColdLineControl Section(string name)
        {
            ColdLineControl section = new ColdLineControl();
            section.EquipName = name;
            section.TotalLength = 40;
            section.SectionCount = 8;
            return section;
        }

        private static SectionData Coil(int id)
        {
            CoilData coil = new CoilData("C" + id, 500, 1.0);
            coil.Inner = id;
            return new SectionData { InnerId = id, CurrentCoil = coil };
        }

        private static TRControl Coiler()
        {
            TRControl coiler = new TRControl();
            coiler.EquipName = "1号卷取机";
            coiler.InitData();
            return coiler;
        }

        [Fact]
        public void CoilsMoveAlongTheChainAndTheCoilerRaisesTheCut()
        {
            ColdLineControl entry = Section("入口段");
            ColdLineControl exit = Section("出口段");
            TRControl coiler = Coiler();
            entry.NextControl = exit;
            exit.NextControl = coiler;
            CutSet.AddCutSet(new CutData(-1, 1, 0));
            CutData cut = new CutData(-1, 0, 20);
            List<string> events = new List<string>();
            coiler.trackEvent += (s, e) =>
            {
                events.Add((e.data == null ? "-" : e.data.CoilId) + "/" + e.cut.InnerId + "/" + e.cut.Mode);
            };

            List<int> exitIds = new List<int>();
            List<Color> coilerColors = new List<Color>();
            for (int i = 0; i < 60; i++)
            {
                entry.Run(Coil(i < 10 ? 1 : 2));
                // Once the first coil winds on the coiler, a cut every 20 m is set.
                if (coiler.InnerId == 1) CutSet.AddCutSet(cut);
                if (exitIds.Count == 0 || exitIds[exitIds.Count - 1] != exit.InnerId) exitIds.Add(exit.InnerId);
                if (coilerColors.Count == 0 || coilerColors[coilerColors.Count - 1] != coiler.TRColor) coilerColors.Add(coiler.TRColor);
            }

            Assert.Equal(2, entry.InnerId);
            Assert.Equal(new[] { -1, 1, 2 }, exitIds);
            Assert.Equal(new[] { Color.Gray, TrackSystem.GetColor(1), TrackSystem.GetColor(2) }, coilerColors);
            // C1 reaches the empty coiler (a coil-change cut with no coil on it), is cut twice
            // every 20 m, and is cut again by the change telegram when C2 arrives.
            Assert.Equal(new[] { "-/-1/1", "C1/1/0", "C1/1/0", "C1/1/1" }, events);
        }

        [Fact]
        public void CoilerCutsOnLengthInMode0AndOnTheChangeTelegramInMode1()
        {
            ColdLineControl section = Section("出口段");
            TRControl coiler = Coiler();
            section.NextControl = coiler;
            coiler.Run(Coil(1));
            List<int> modes = new List<int>();
            coiler.trackEvent += (s, e) => modes.Add(e.cut.Mode);

            // Mode 0, length not reached and no telegram: no cut.
            CutSet.AddCutSet(new CutData(-1, 0, 20));
            coiler.IntoLength = 10;
            section.Run(Coil(2));
            Assert.Empty(modes);
            Assert.Equal(10, coiler.IntoLength);

            // Mode 0, length reached: cut and the length starts again.
            coiler.IntoLength = 25;
            section.Run(Coil(2));
            Assert.Equal(new[] { 0 }, modes);
            Assert.Equal(0, coiler.IntoLength);

            // The change telegram of a new coil cuts as Mode 1 and is marked as handled.
            coiler.SndTele = 1;
            section.Run(Coil(2));
            Assert.Equal(new[] { 0, 1 }, modes);
            Assert.Equal(1, CutSet.GetCutSet().Mode);
            Assert.Equal(2, coiler.SndTele);
        }

        [Fact]
        public void CutScheduleGivesTheFirstMatchOrNull()
        {
            CutData first = new CutData(9001, 0, 100);
            CutSchedule.AddCutSchedule(first);
            CutSchedule.AddCutSchedule(new CutData(9001, 1, 200));
            CutSchedule.AddCutSchedule(new CutData(9002, 1, 300));

            Assert.Same(first, CutSchedule.GetSchedule(9001));
            Assert.Equal(300, CutSchedule.GetSchedule(9002).ExitLength);
            Assert.Null(CutSchedule.GetSchedule(9003));
        }

        [Fact]
        public void TrackSystemHandsOutEachIdOnceUntilReleased()
        {
            TrackSystem tracks = new TrackSystem(10);
            List<int> ids = new List<int>();
            for (int i = 0; i < 10; i++) ids.Add(tracks.GetCanUseTrackId());
            int last = ids[9];
            ids.Sort();
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, ids);

            // All taken: the cursor steps on to a busy slot and nothing is handed out.
            Assert.Equal(-1, tracks.GetCanUseTrackId());

            // The cursor stands one after the last hand-out; the slot after it, once released,
            // is handed out again, and only once.
            int freed = (last + 1) % 10 + 1;
            tracks.Release(freed);
            tracks.Release(0);
            Assert.Equal(freed, tracks.GetCanUseTrackId());
            Assert.Equal(-1, tracks.GetCanUseTrackId());
            Assert.Equal(TrackSystem.GetColor(3), TrackSystem.GetColor(13));

            // A smaller system wraps its ids within its own range after a larger one has moved
            // the shared cursor on.
            TrackSystem large = new TrackSystem(20), small = new TrackSystem(3);
            for (int i = 0; i < 15; i++) large.GetCanUseTrackId();
            int id = small.GetCanUseTrackId();
            Assert.InRange(id, 1, 3);
            Assert.Equal(Color.LightGray, TrackSystem.GetColor(-1));
        }
    }
}
