/*
 * Turns on visual styles and GDI+ compatible text off, then runs one of two forms chosen by the
 * first argument.
 */
using System;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControl
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：默认打开Form4，参数为Form1时打开Form1
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The comparison is case-sensitive: "form1" opens Form4.
            if (args.Length > 0 && args[0] == "Form1")
                Application.Run(new Form1());
            else
                Application.Run(new Form4());
        }
    }
}
