/*
 * Starts the application: loads the user settings before any window is built, takes the shared
 * window icon from ShowMessage's resources, runs MainForm until it closes, and then writes the
 * settings back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：加载设置，运行主窗口，退出时保存设置
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SysSetInfo.LoadSetup();
            FormStyleFunc.Icon = (Icon)new ComponentResourceManager(typeof(ShowMessage)).GetObject("$this.Icon");
            Application.Run(new MainForm());
            SysSetInfo.SaveSetup();
        }
    }
}
