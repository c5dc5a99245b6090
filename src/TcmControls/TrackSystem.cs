using System.Collections.Generic;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// track编号管理系统
    /// </summary>
    public class TrackSystem
    {
        /// <summary>
        /// 预设保存的track颜色列表大小
        /// </summary>
        private const int Size = 10;

        private SectionData[] sectionMaps = null;

        private Dictionary<int, int> innerIdDict = new Dictionary<int, int>();

        private int maxCoilNum;

        /// <summary>
        /// The cursor is static, so all TrackSystem instances share it and advance it together.
        /// </summary>
        private static int count = 0;

        private static Color[] stripColor =
                     new Color[] { Color.Green, Color.Blue, Color.Yellow, Color.Red, Color.Tomato, 
                                                                        Color.SkyBlue, Color.Brown, Color.Cyan, Color.LightGreen,Color.DarkOrange };

        public TrackSystem(int maxSection)
        {
            this.sectionMaps = new SectionData[maxSection];
            this.maxCoilNum = maxSection;
            // Ids run from 1 to maxSection; -1 marks a free slot.
            for (int i = 1; i <= maxSection; i++)
            {
                this.innerIdDict[i] = -1;
            }
        }

        /// <summary>
        /// 循环取下一个编号，可用时返回该编号，否则返回-1
        /// </summary>
        /// <returns></returns>
        public int GetCanUseTrackId()
        {
            // Advances one step and wraps past this instance's maximum back to 1, also when the
            // shared cursor was moved further by a larger instance. Only that single slot is
            // checked, so -1 can come back while other slots are free.
            ++count;
            if (count > this.maxCoilNum)
            {
                count = 1;
            }
            if (this.innerIdDict[count] == -1)
            {
                this.innerIdDict[count] = count;
                return count;
            }
            else return -1;
        }

        public void UsedTrackId(int Inner)
        {
            // Marks an id taken from outside and moves the cursor up to it, so the next hand-out
            // starts after it. An id outside 1..max is still added to the dictionary.
            this.innerIdDict[Inner] = Inner;

            count = Inner > count ? Inner : count;
        }

        public void Release(int innerId)
        {
            if (innerId >= 1 && innerId <= maxCoilNum)
            {
                this.innerIdDict[innerId] = -1;
            }
        }

        public static Color GetColor(int id)
        {
            if (id == -1)
                return Color.LightGray;
            // Colours repeat every 10 ids. For example, id 13 gives index 3 (Red) and id 10 gives
            // index 0 (Green).
            int index = id % TrackSystem.Size;
            return TrackSystem.stripColor[index];
        }
    }
}
