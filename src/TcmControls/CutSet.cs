using System.Collections.Generic;

using System.Data.OracleClient;

using System.Windows.Forms;


namespace Pribeto.ColdRolling.TcmControls
{
   	/// <summary>
	/// 切换管理中的预定切分数据
	/// </summary>
	public class CutSet
	{
		///全局切分数据
		public static CutData cutData = new CutData(-1, 1, 0);

        /// <summary>
        /// 记忆切分数据
        /// </summary>
        /// <param name="cut"></param>
		public static void AddCutSet(CutData cut)
		{
			// Stores the reference itself, so a later init() clears the caller's object too.
			cutData = cut;
		}

        /// <summary>
        /// 获取记忆的切分数据
        /// </summary>
		public static CutData GetCutSet()
		{
			return cutData;
		}

		/// <summary>
		/// Resets the shared instance in place rather than replacing it, so any caller still
		/// holding the reference from GetCutSet also sees the reset values.
		/// </summary>
		public static void init()
		{
			cutData.Data = null;
			cutData.InnerId = -1;
			cutData.Mode = 1;
			cutData.ExitLength = 0;
		}
	}

    /// <summary>
    /// 切分操作
    /// </summary>
	public class CutSchedule
	{
		///切分数据的队列
		private static System.Collections.ArrayList schedule = new System.Collections.ArrayList();

        /// <summary>
        /// 向切分数据的队列中添加
        /// </summary>
        /// <param name="cut"></param>
		public static void AddCutSchedule(CutData cut)
		{
			schedule.Add(cut);
		}

        /// <summary>
        /// 获取切分数据
        /// </summary>
        /// <param name="innerId">卷内部id</param>
        /// <returns></returns>
		public static CutData GetSchedule(int innerId)
		{
			CutData cut;
			// Returns the first entry whose InnerId matches; later duplicates are never reached.
			System.Collections.IEnumerator list = schedule.GetEnumerator();
			while(list.MoveNext())
			{
				cut = (CutData)list.Current;
				if(cut.InnerId == innerId)
					return cut;				
			}
			// Null when no entry matches or the queue is empty.
			return null;
		}

        /// <summary>
        /// 执行切分操作
        /// </summary>
        /// <returns></returns>
		public static int ExecuteCut()
		{
			// Always reports success (0).
			return 0;
		}
	}
}
