/*
 * Draws a round, square-sized control, a disc in the current color with a light-gray hole in its
 * centre, and recolours it from tracking data. Run takes a SectionData, keeps it as the only
 * sector, sets the color from its InnerId through TrackSystem.GetColor and adds its MoveLength to
 * intoLength. Load calls InitData, which makes the single sector slot and resets the color to
 * gray. Width decides the size: height is forced to match on every resize and paint.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class TRControl : ColdLineControl
    {
        /// <summary>
        /// 卷取机内径
        /// </summary>
        private int innerdia;
        /// <summary>
        /// 卷取机颜色
        /// </summary>
        private Color Trcolor = Color.Gray;

        /// <summary>
        /// 卷取机内径画刷
        /// </summary>
        private Brush innerBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// 卷取机颜色画刷
        /// </summary>
        private Brush colorBrush = null;

        public TRControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            this.sectionCount = 1;
            this.sectors = new SectionData[sectionCount];
            for (int i = 0; i < sectionCount; i++)
                sectors[i] = new SectionData();

            TRColor = Color.Gray;
        }

        /// <summary>
        /// 卷取机当前颜色
        /// </summary>
        [Description("卷取机当前颜色")]
        [Category("Appearance")]
        [DefaultValue("Color.Gray")]
        public Color TRColor
        {
            get
            { return Trcolor; }
            set
            {
                Trcolor = value;
                // Also copies the color into the base control's color field, so both stay in step.
                this.color = Trcolor;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 卷取内径
        /// </summary>
        [DefaultValue("1")]
        [Description("卷取内径")]
        [Category("Appearance")]
        public int InnerDiameter
        {
            get
            {
                return innerdia;
            }
            set
            {
                // Used in OnPaint as the hole's radius: the hole is 2 × value wide.
                innerdia = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 颜色更新（针对具体控件）
        /// </summary>
        /// <param name="movSection"></param>
        /// <returns></returns>
        public override int Run(SectionData movSection)
        {
            // A null section resets the display to gray, marks the held sector with InnerId -1 and
            // returns -1.
            if (movSection==null)
            {
                TRColor = Color.Gray;
                sectors[0].InnerId = -1;
                return -1;
            }
            // A section already marked -1 returns -2 and leaves color, sector and length
            // unchanged.
            if (movSection == null || movSection.InnerId == -1)
            {
                return -2;
            }

            if (sectors == null)
            {
                TrackLog.AddLog(EquipName + "的sectors为空");
                InitData();
            }
            this.sectors[0] = movSection;
            TRColor = TrackSystem.GetColor(sectors[0].InnerId);

            // Length is added up across calls and never reset here.
            this.intoLength += movSection.MoveLength;

            return 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The previous brush is disposed before a new one is made, so only one color brush is
            // alive at a time.
            if (colorBrush != null) colorBrush.Dispose();
            colorBrush = new SolidBrush(Trcolor);

            // Assigning Height here starts a resize only when it differs from Width.
            this.Height = this.Width;
            int h = this.Height;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.FillEllipse(colorBrush, 0, 0, h, h);
            // Centred hole: with h = 81 and innerdia = 10 it is drawn at (30, 30), 20 × 20, since
            // 81 / 2 is 40 in integer math; innerdia 0 gives a zero-size ellipse, so no hole
            // shows.
            e.Graphics.FillEllipse(innerBrush, h / 2 - innerdia, h / 2 - innerdia, 2 * innerdia, 2 * innerdia);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Height = this.Width;
            this.Invalidate();
        }

        private void TRControl_Load(object sender, EventArgs e)
        {
            InitData();

        }

  
    }
}
