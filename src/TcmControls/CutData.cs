/*
 * Carries one cut order for a coil: its tracking id, how the cut is triggered, the exit length
 * used by the length mode, and the coil that was cut, which is filled in through Data after
 * construction.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 切分数据
    /// </summary>
    public class CutData
    {
        /// <summary>
        /// 卷内部id
        /// </summary>
        private int innerId;
        /// <summary>
        /// 切分模式：0按出口长度切分，1按换卷电文切分
        /// </summary>
        private int mode;
        /// <summary>
        /// 出口切分长度
        /// </summary>
        private double exitLength;
        /// <summary>
        /// 切分的钢卷
        /// </summary>
        private CoilData data = null;

        /// <summary>
        /// Data is left null here and must be assigned later; Mode is stored without checking it
        /// against the two documented values.
        /// </summary>
        public CutData(int innerId, int mode, double exitLength)
        {
            this.innerId = innerId;
            this.mode = mode;
            this.exitLength = exitLength;
        }

        public int InnerId { get { return this.innerId; } set { this.innerId = value; } }
        public int Mode { get { return this.mode; } set { this.mode = value; } }
        public double ExitLength { get { return this.exitLength; } set { this.exitLength = value; } }
        public CoilData Data { get { return this.data; } set { this.data = value; } }
    }
}
