/*
 * Simulates a strip moving along one section of a cold line and draws it. The control splits its
 * length into equal sections, kept in the sectors array. Each Run call moves the strip, adds to
 * the length of the coil that is coming in, repaints, and then calls Run on NextControl. So one
 * Run call on the first control drives every control linked through NextControl in turn, and each
 * control passes its tail section on as the incoming data of the next one. Along the way,
 * StripMoveSection sets the next control's SndTele when a new coil reaches it, and ExitCut raises
 * that control's trackEvent when a cut is due.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 示踪控件基类
    /// </summary>
    public class ColdLineControl : UserControl
    {
        #region 公共变量

        /// <summary>
        /// 偏移显示的位置
        /// </summary>
        protected int offset = 0;

        /// <summary>
        /// 工艺段速度
        /// </summary>
        protected int lineSpeed = 300;

        /// <summary>
        /// 工艺段长度
        /// </summary>
        protected int totalLength = 800;

        /// <summary>
        /// 工艺段带卷分段的段数
        /// </summary>
        protected int sectionCount = 40;

        /// <summary>
        /// 工艺段带卷开始分段的段数
        /// </summary>
        protected int startSection = 0;

        /// <summary>
        /// 每秒钟移动的步长
        /// </summary>
        protected int stepLength = 0;

        /// <summary>
        /// 上一个工艺段
        /// </summary>
        protected ColdLineControl prevControl = null;

        /// <summary>
        /// 下一个工艺段
        /// </summary>
        protected ColdLineControl nextControl = null;

        /// <summary>
        /// 下一个工艺段
        /// </summary>
        protected ColdLineControl nextControl2 = null;

        /// <summary>
        /// 钢卷进入段长度
        /// </summary>
        protected double intoLength = 0;

        /// <summary>
        /// 控件背景色
        /// </summary>
        protected Color color = Color.Gray;

        /// <summary>
        /// 对应下位机设备名称
        /// </summary>
        private string equipName = "";

        /// <summary>
        /// 发送电文状态
        /// </summary>
        private int sndTele = 0;

        /// <summary>
        /// 判断带钢标志位
        /// </summary>
        private bool first = true;

        #endregion

        #region 公共属性

        /// <summary>
        /// 段信息
        /// </summary>
        protected SectionData[] sectors = null;

        /// <summary>
        /// 新来钢卷信息
        /// </summary>
        private CoilData newInCoil = null;

        /// <summary>
        /// 工艺段分段长度
        /// </summary>
        private int sectionLength = 0;

        #endregion

        /// <summary>
        /// 开卷机点火事件
        /// </summary>
        public event TrackEventHandler trackEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColdLineControl()
        {
            // 计算工艺段分段长度
            sectionLength = TotalLength / SectionCount;

            // 初始化各段信息
            sectors = new SectionData[sectionCount];
            // With the defaults, 800 / 40 gives a section length of 20. Every slot gets its own
            // SectionData, so later reads of sectors[i].InnerId never meet a null element.
            for (int i = 0; i < sectionCount; i++) sectors[i] = new SectionData();
        }

        /// <summary>
        /// 偏移显示的位置
        /// </summary>
        [System.ComponentModel.Description("设备距离原点的长度")]
        [System.ComponentModel.Category("Appearance")]
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// 机组线速度
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue("300")]
        [System.ComponentModel.Description("工艺段线速度")]
        public int LineSpeed
        {
            get { return lineSpeed; }
            set { lineSpeed = value; }
        }

        /// <summary>
        /// 工艺段长度
        /// </summary>
        [System.ComponentModel.DefaultValue("800")]
        [System.ComponentModel.Description("工艺段长度")]
        [System.ComponentModel.Category("Appearance")]
        public int TotalLength
        {
            get { return totalLength; }
            set
            {
                // sectionLength is an integer quotient, so 810 / 40 still gives 20. A total below
                // SectionCount gives 0, and StripMoveSection divides by that value.
                totalLength = value;
                // 计算工艺段分段长度
                sectionLength = totalLength / SectionCount;
            }
        }

        /// <summary>
        /// 工艺段带卷分段的段数
        /// </summary>
        [System.ComponentModel.Description("分段个数")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue("40")]
        public int SectionCount
        {
            get { return sectionCount; }
            set
            {
                // Setting the count replaces the sectors array with fresh sections, so any strip
                // already tracked in this control is dropped. A count of 0 throws
                // DivideByZeroException in the division below.
                sectionCount = value;

                // 初始化各段信息
                sectors = new SectionData[sectionCount];
                for (int i = 0; i < sectionCount; i++) sectors[i] = new SectionData();

                // 计算工艺段分段长度
                sectionLength = TotalLength / SectionCount;
            }
        }

        /// <summary>
        /// 工艺段带卷开始分段的段数
        /// </summary>
        [System.ComponentModel.Description("段开始的位置")]
        [System.ComponentModel.DefaultValue("40")]
        [System.ComponentModel.Category("Appearance")]
        public int StartSection
        {
            get { return startSection; }
            set { startSection = value; }
        }

        /// <summary>
        /// 有新卷进入
        /// </summary>
        /// <param name="data">新卷数据</param>
        public virtual void NewCoilCome(ref CoilData data)
        {
            // Only the reference is kept; CoilData is a class here, so later changes to that coil
            // are seen through NewInCoil.
            newInCoil = data;
        }

        /// <summary>
        /// 1.检测是否有新钢卷进入
        /// </summary>
        /// <param name="section">新钢卷进入的段</param>
        /// <returns>0成功，-2未在工艺段表中找到该带钢</returns>
        public virtual int CheckSection(SectionData section)
        {
            // A missing section, or one whose InnerId is -1, counts as no strip. Run stops on the
            // -2, so nothing is moved, drawn or passed downstream on this call.
            if (section == null
                || section.InnerId == -1)
            {
                return -2;
            }

            // If sectors was set to null, it is rebuilt as empty sections, so the comparison with
            // sectors[0] below can still run.
            if (sectors == null)
            {
                // 警告无次数据
                TrackLog.AddLog(EquipName + "的sectors数组为空");

                // 初始化各段信息
                sectors = new SectionData[sectionCount];
                for (int i = 0; i < sectionCount; i++) sectors[i] = new SectionData();
            }

            // 有新钢卷进入
            if (sectors[0].InnerId != section.InnerId)
            {
                // An incoming id that differs from the one at the head (sectors[0]) means a new
                // coil is entering. intoLength restarts at 0 and NewStripInSectionLength counts up
                // again from there.
                TrackLog.AddLog("有新钢卷进入" + EquipName);
                intoLength = 0;
            }
            return 0;
        }

        /// <summary>
        /// 2.钢卷移动一段
        /// </summary>
        /// <param name="movSection"></param>
        /// <returns>0成功，-2未在工艺段表里面找到钢卷</returns>    
        public virtual int StripMoveSection(SectionData movSection, SectionData nextMove)
        {
            // 取工艺段速度表
            int speed = (int)(LineSpeed / 60.0);
            // The speed per call is LineSpeed / 60, truncated: 300 gives 5. Any speed below 60
            // gives 0, so the strip never shifts. stepLength carries the distance not yet used
            // from one call to the next.
            stepLength += speed;

            //*段间距处理，按行刷新，按列移动
            int count2move = stepLength / sectionLength;
            // Example with sectionLength 20 and 5 per call: stepLength reaches 20 on the fourth
            // call, which shifts once and leaves 0. A stepLength of 45 would shift twice and keep
            // 5.
            if (count2move > 0)
                stepLength -= sectionLength * count2move;

            for (int j = 0; j < count2move; j++)
            {
                // The tail is cloned before the shift overwrites it. If count2move is 2, the same
                // movSection reference ends up in both sectors[0] and sectors[1].
                nextMove = sectors[sectionCount - 1].Deepclone();
                for (int i = sectionCount - 1; i > 0; i--)
                {
                    sectors[i] = sectors[i - 1];
                }
                sectors[0] = movSection;
            }

            // 加一段挪一段防确保无间段
            if (count2move < 1)
            {
                // Even when no shift happens, the tail is cloned, so the next control still
                // receives data on every call.
                nextMove = sectors[sectionCount - 1].Deepclone();
            }

            // 下一区段为0，返回
            if (nextMove == null)
            {
                return 0;
            }

            // 有下一区段则所有段向前移动
            if (NextControl != null)
            {
                // The next control gets the distance per call in MoveLength, not a whole section
                // length.
                nextMove.MoveLength = speed;

                // 要发送的最后一段的索引
                int cntSndS = SectionCount <= 1 ? 0 : SectionCount - 1;

                //*发送到下一个设备第一段的钢卷数据
                if (nextMove.InnerId != -1
                    && nextMove.InnerId != NextControl.InnerId)
                {
                    // For the two coiler names, the first trigger from this control sets SndTele
                    // whatever the coiler's colour is. Later triggers set it only when the
                    // coiler's Color is not Gray. The first flag belongs to this upstream
                    // instance.
                    if (NextControl.EquipName == "1号卷取机" || NextControl.EquipName == "2号卷取机")
                    {
                        if (NextControl.Color != Color.Gray && !first)
                        {
                            NextControl.SndTele = 1;
                            TrackLog.AddLog("触发电文:" + NextControl.EquipName);
                        }
                        else if (first)
                        {
                            first = false;
                            NextControl.SndTele = 1;
                            TrackLog.AddLog("触发电文: 上开卷机 ");
                        }
                    }
                    else
                    {
                        // Any other equipment gets SndTele = 1 each time a valid tail id differs
                        // from the id at its head.
                        NextControl.SndTele = 1;
                        TrackLog.AddLog("触发电文:" + NextControl.EquipName);
                    }
                }

                if (NextControl.EquipName == "1号卷取机" || NextControl.EquipName == "2号卷取机")
                {
                    // ExitCut runs before NextControl.Run, so it sees the coiler's intoLength and
                    // head id from before this call's movement.
                    ExitCut();
                }

                // Run recurses down the line through NextControl only. NextControl2 is not
                // followed by this method.
                NextControl.Run(nextMove);
            }

            return 0;
        }

        /// <summary>
        /// 切头
        /// </summary>
        private void ExitCut()
        {
            // With Mode 0, the event fires once the next control's intoLength reaches ExitLength
            // (at 5 per call and ExitLength 100, that is 20 calls after a reset). Otherwise it
            // fires when SndTele is 1; this also applies when Mode is 0 but the length has not yet
            // been reached.
            CutData cut = CutSet.GetCutSet();
            if (cut != null)
            {
                // The cut is tagged with the id at the head of the coiler, which is the coil that
                // has just entered it.
                cut.InnerId = NextControl.sectors[0].InnerId;

                TrackEventAgrs e = new TrackEventAgrs();
                e.cut = cut;
                e.data = NextControl.sectors[0].CurrentCoil;

                if (cut.Mode == 0 && NextControl.intoLength >= cut.ExitLength)
                {
                    NextControl.intoLength = 0.0;

                    // The event is raised on NextControl's subscribers, with this upstream control
                    // as the sender.
                    if (NextControl.trackEvent != null) NextControl.trackEvent(this, e);
                }
                else if (NextControl.SndTele == 1)
                {
                    e.cut.Mode = 1;
                    // Moving SndTele from 1 to 2 makes this branch fire once per telegram. A new
                    // trigger in StripMoveSection must set it back to 1.
                    NextControl.SndTele = 2;
                    NextControl.intoLength = 0.0;

                    if (NextControl.trackEvent != null) NextControl.trackEvent(this, e);
                }
            }
        }

        /// <summary>
        /// 3.钢卷现段内的长度
        /// </summary>
        /// <returns></returns>
        public virtual int NewStripInSectionLength()
        {
            // The same per-call distance as in StripMoveSection is added here, but as a double:
            // 300 adds 5.0, and 50 adds about 0.83 instead of 0.
            intoLength += lineSpeed / 60.0;
            return 0;
        }

        /// <summary>
        /// 4.显示带钢移动情况
        /// </summary>
        public virtual int DrawStripImage()
        {
            // 当前新段
            Graphics gc = this.CreateGraphics();
            // Each section gets Width / SectionCount pixels, truncated, and the last one takes the
            // remainder. With a width of 84 and 40 sections, each is 2 wide and the last runs from
            // 78 with width 6.
            for (int i = 0; i < SectionCount; i++)
            {
                // 取段颜色
                Color color = TrackSystem.GetColor(sectors[i].InnerId);
                Brush brush = new SolidBrush(color);

                // 绘图的位置与长度
                Int32 len = this.Width / SectionCount;
                Int32 pos = len * i;

                if (i == SectionCount - 1)
                {
                    gc.FillRectangle(brush, pos, 0, this.Width - pos, this.Height);
                }
                else
                {
                    gc.FillRectangle(brush, pos, 0, len, this.Height);
                }
                brush.Dispose();
            }
            gc.Dispose();
            return 0;
        }

        /// <summary>
        /// 控件运行
        /// </summary>
        /// <param name="movSection">上一个工艺段里来的带钢数据</param>
        /// <returns>0成功 -2失败</returns>
        public virtual int Run(SectionData movSection)
        {
            // CheckSection resets intoLength for a new coil before this call's distance is added.
            // The shift happens before drawing, so the picture shows the moved strip. A -2 here
            // also stops every control further down the line for this call.
            if (CheckSection(movSection) == -2) return -2;
            if (NewStripInSectionLength() == -2) return -2;

            SectionData nextMove = new SectionData();
            nextMove.CurrentCoil = new CoilData();

            // 段移动
            StripMoveSection(movSection, nextMove);
            // 画带钢
            DrawStripImage();

            return 0;
        }

        /// <summary>
        /// 控件停止
        /// </summary>
        public virtual void Stop()
        { }

        /// <summary>
        /// 前一个工艺段
        /// </summary>
        [System.ComponentModel.Description("前一个设备")]
        [System.ComponentModel.Category("Appearance")]
        public ColdLineControl PrevControl
        {
            get { return prevControl; }
            set { prevControl = value; }
        }

        /// <summary>
        /// 下一个工艺段
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue("null")]
        [System.ComponentModel.Description("下一个设备")]
        public ColdLineControl NextControl
        {
            get { return nextControl; }
            set { nextControl = value; }
        }

        /// <summary>
        /// 下一个工艺段
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue("null")]
        [System.ComponentModel.Description("下一个设备")]
        public ColdLineControl NextControl2
        {
            get { return nextControl2; }
            set { nextControl2 = value; }
        }

        /// <summary>
        /// 控件颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
        }

        /// <summary>
        /// 发送电文状态
        /// </summary>
        [System.ComponentModel.Description("发送电文状态")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue("0")]
        public int SndTele
        {
            get { return sndTele; }
            set { sndTele = value; }
        }

        /// <summary>
        /// 对应下位设备的名字
        /// </summary>
        public string EquipName
        {
            get { return equipName; }
            set { equipName = value; }
        }
        /// <summary>
        /// 取得工艺段长度
        /// </summary>
        public int SectionLength
        {
            get { return sectionLength; }
        }
        /// <summary>
        /// 取得卷Inner
        /// </summary>
        public int InnerId
        {
            // The id at the head section is what an upstream control compares against to decide
            // whether a new coil has arrived.
            get { return sectors[0].InnerId; }
            set { sectors[0].InnerId = value; }
        }

        /// <summary>
        /// 取得、存储新进来的卷Inner
        /// </summary>
        public CoilData NewInCoil
        {
            get { return newInCoil; }
            set { newInCoil = value; }
        }

        public double IntoLength
        {
            get { return intoLength; }
            set { intoLength = value; }
        }

        /// <summary>
        /// 设置块数据
        /// </summary>
        /// <param name="coilData"></param>
        public void SetSectionData(CoilData coilData)
        {
            // Every section is filled with the same coil object and its Inner id, so the whole
            // control shows one coil. A null coilData throws NullReferenceException on the first
            // pass.
            for (int i = 0; i < sectionCount; i++)
            {
                sectors[i].CurrentCoil = coilData;
                sectors[i].InnerId = coilData.Inner;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ColdLineControl";
            this.Size = new System.Drawing.Size(84, 72);
            this.ResumeLayout(false);
        }
    }
}
