/*
 * Entry point of the updater: it enables visual styles, passes the raw command-line arguments to
 * UpdateInfo.GetInfo, and only then creates and runs Form1.
 */
using System;
using System.Windows.Forms;

namespace CybeRo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：下载地址, 目标路径, 压缩包内路径, 下载页面, 进程名(逗号分隔)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UpdateInfo.GetInfo(args);
            Application.Run(new Form1());
        }
    }
}
