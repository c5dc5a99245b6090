/*
 * Builds a small cold-line mimic out of equipment controls and drives it with a one-second timer.
 * The entry section, welder, process section, exit section and coiler are chained through
 * NextControl, and each tick hands the entry section a SectionData carrying the current tracking
 * id and coil. Every twelfth tick a fresh id is taken from the shared TrackSystem, and the band
 * steel control starts showing that coil. When the coiler raises its track event, the cut coil's
 * number is shown on the skid and its tracking id goes back to the TrackSystem for reuse.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls.Example
{
    /// <summary>
    /// 示例：宿主程序放置一条短跟踪线，每秒驱动一次，卷取机事件把到达的钢卷号显示在鞍座上
    /// </summary>
    public class TrackLineForm : Form
    {
        /// <summary>
        /// 每个钢卷送入的秒数
        /// </summary>
        private const int SecondsPerCoil = 12;

        private ColdLineControl entrySection = new ColdLineControl();
        private WelderControl1 welder = new WelderControl1();
        private BandSteel bandSteel = new BandSteel();
        private ColdLineControl processSection = new ColdLineControl();
        private ColdLineControl exitSection = new ColdLineControl();
        private TRControl coiler = new TRControl();
        private SkidControl skid = new SkidControl();
        private Timer timer = new Timer();

        /// <summary>
        /// Shared pool of tracking ids: timer_Tick takes one per new coil with GetCanUseTrackId,
        /// and coiler_trackEvent hands it back with Release.
        /// </summary>
        private TrackSystem trackSystem = new TrackSystem(10);
        /// <summary>
        /// Stays -1 only until the first tick, because seconds starts at 0 and that tick takes an
        /// id at once.
        /// </summary>
        private int coilId = -1;
        private int seconds = 0;

        [STAThread]
        static void Main()
        {
            // Copies Trace output, such as the lines TrackLog writes, to the console window.
            Trace.Listeners.Add(new ConsoleTraceListener());
            Application.Run(new TrackLineForm());
        }

        public TrackLineForm()
        {
            Text = "跟踪示例";
            ClientSize = new Size(760, 330);

            // 工艺段：40米分8段，300米/分钟时每秒移动一段
            foreach (ColdLineControl section in new ColdLineControl[] { entrySection, processSection, exitSection })
            {
                section.TotalLength = 40;
                section.SectionCount = 8;
                section.Size = new Size(120, 20);
            }
            entrySection.EquipName = "入口段";
            processSection.EquipName = "工艺段";
            exitSection.EquipName = "出口段";
            welder.EquipName = "焊机";
            coiler.EquipName = "1号卷取机";

            entrySection.Location = new Point(10, 40);
            welder.SetBounds(140, 24, 40, 52);
            bandSteel.SetBounds(190, 40, 120, 20);
            processSection.Location = new Point(320, 40);
            exitSection.Location = new Point(450, 40);
            coiler.SetBounds(580, 10, 80, 80);
            skid.Location = new Point(500, 100);
            skid.PosName = "1号鞍座";

            // 钢卷依次经过：入口段→焊机→工艺段→出口段→卷取机
            entrySection.NextControl = welder;
            welder.NextControl = processSection;
            processSection.NextControl = exitSection;
            exitSection.NextControl = coiler;

            // 新钢卷到达卷取机时按换卷电文切分
            CutSet.AddCutSet(new CutData(-1, 1, 0));
            // The handler is attached before the timer starts, so no coil can reach the coiler
            // unobserved.
            coiler.trackEvent += coiler_trackEvent;

            Controls.AddRange(new Control[] { entrySection, welder, bandSteel, processSection, exitSection, coiler, skid });

            timer.Interval = 1000;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // 每SecondsPerCoil秒换一个新钢卷，带钢控件从入口端开始填充新卷颜色
            if (seconds % SecondsPerCoil == 0)
            {
                coilId = trackSystem.GetCanUseTrackId();
                bandSteel.CurInnerID = coilId;
            }
            // The fill climbs in whole percent with the seconds spent on the current coil: second
            // 0 gives (0+1)*100/12 = 8, second 5 gives 50 and second 11 gives 100, just before the
            // next coil takes over.
            bandSteel.FillPercent = (seconds % SecondsPerCoil + 1) * 100 / SecondsPerCoil;
            seconds++;

            // A new CoilData with the current id is built on every tick, so the entry section
            // receives the same coil name, for example "C3", on twelve ticks in a row.
            CoilData coil = new CoilData("C" + coilId, 500, 1.2);
            coil.Inner = coilId;
            entrySection.Run(new SectionData { InnerId = coilId, CurrentCoil = coil });
        }

        private void coiler_trackEvent(object sender, TrackEventAgrs e)
        {
            // 第一卷到达时卷取机上还没有钢卷
            if (e.data == null) return;
            // 卷完的钢卷切下放到鞍座上，释放其跟踪编号
            Console.WriteLine("卷取机事件: 钢卷 " + e.data.CoilId + " 切分, 模式 " + e.cut.Mode);
            skid.CoilIdText = e.data.CoilId;
            // Releasing the id lets a later GetCanUseTrackId hand it out again; the id comes from
            // the cut data, not from the coil number shown on the skid.
            trackSystem.Release(e.cut.InnerId);
        }
    }
}
