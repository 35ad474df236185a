using System;
using System.Windows.Forms;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            SysSetInfo.LoadSteup();
            Console.WriteLine(ReleaseInfo.ProductName + ": the main window is not in the build yet.");
        }
    }
}
