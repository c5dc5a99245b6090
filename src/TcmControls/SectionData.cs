/*
 * A mutable holder that pairs a coil with its display position number and move length. Deepclone
 * uses MemberwiseClone, so the copy refers to the same CoilData object as the original.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    public class SectionData
    {
        /// <summary>
        /// 板卷类型——计划，上料酸区，轧机区，下料酸区
        /// </summary>
        int section = 0;
        /// <summary>
        /// 图中显示的序号——取值范围1~6
        /// 1、自动上料小车
        /// 2、上料活套区
        /// 3、酸洗检查台
        /// 4、入口剪区
        /// 5、焊机
        /// 6、拉伸机区
        /// 7、切边剪区
        /// </summary>
        int innerId = -1;
          /// <summary>
          /// 移动长度
          /// </summary>
        int length = 0;
        /// <summary>
        /// Stays null until CurrentCoil is assigned.
        /// </summary>
        CoilData data = null;

        public SectionData()
        {
        }

        public int MoveLength
        {
            get { return length; }
            set { length = value; }
        }

        public int InnerId
        {
            get { return innerId; }
            set { innerId = value; }
        }


        public CoilData CurrentCoil
        {
            get { return data; }
            set { data = value; }
        }


        public SectionData Deepclone()
        {
            return (SectionData)this.MemberwiseClone(); 
        }


    }
}
