/*
 * Prefixes each message with the local time down to milliseconds and writes it as one Trace line
 * to whatever listeners are registered.
 */
using System;
using System.Diagnostics;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 跟踪日志：每条消息带时间写成一行 Trace，宿主程序添加监听器即可看到
    /// </summary>
    public class TrackLog
    {
        public static void AddLog(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
        }
    }
}
