/*
 * Downloads an update archive, unpacks it and copies its contents over an installed application,
 * showing progress in a small window. UpdateInfo holds the settings taken from an argument array,
 * and Form1_Load reads them, so GetInfo must run before the form loads. The download runs
 * asynchronously. Its completion handler then drives a chain: clear the unpack folder, run
 * unzip.exe, wait until the watched processes are closed, run xcopy, and delete the temporary
 * files. Each step calls the next only on success, and any failure shows a message and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CybeRo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The download progress and completion events of this one WebClient drive the whole update
        /// chain.
        /// </summary>
        WebClient downloader = new WebClient();
        
        /// <summary>
        /// Set when the download starts and used as the base for the average speed.
        /// </summary>
        DateTime startDownloadTime;

        readonly string unzipedPath = Application.StartupPath + "\\unziped";
        /// <summary>
        /// Comma-separated list of the watched process names, built once in Form1_Load for the
        /// retry prompt.
        /// </summary>
        string processNames;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // GetInfo sets this flag when the argument array was unusable, so the updater quits
            // without downloading.
            if (UpdateInfo.GetInfoError)
            {
                Application.Exit();
                return;
            }
            foreach (string name in UpdateInfo.AppProcessNames)
            {
                this.processNames += name + ", ";
            }
            // Drops the trailing ", ". For names {"a","b"} the loop builds "a, b, ", which becomes
            // "a, b".
            this.processNames=this.processNames.Remove(this.processNames.Length-2);
            this.Text = "正在更新 " + UpdateInfo.AppProcessNames[0];

            downloader.DownloadProgressChanged += downloader_DownloadProgressChanged;//下载进度改变事件
            downloader.DownloadFileCompleted += downloader_DownloadFileCompleted;//下载完成事件
            // 开始异步下载
            Uri uri = new Uri(UpdateInfo.DownloadURL);
            // The archive always goes to tmp.zip beside the executable, and later steps expect it
            // there.
            downloader.DownloadFileAsync(uri, Application.StartupPath + "\\tmp.zip");
            // Recorded right after the download starts. If no progress event fires at all, the
            // speed is never computed.
            this.startDownloadTime = DateTime.Now;
        }

        /// <summary>
        /// Deletes the unpack folder and everything in it through cmd's rmdir with /S /Q, so no
        /// confirmation prompt can block. WaitForExit makes sure the folder is gone before the
        /// caller continues.
        /// </summary>
        private void rmunzipedPath()
        {
            if (Directory.Exists(this.unzipedPath))
            {
                Process rm_process = new Process();
                rm_process.StartInfo.FileName = "cmd";
                rm_process.StartInfo.Arguments = " /c rmdir \"" + this.unzipedPath + "\" /S /Q";
                rm_process.StartInfo.UseShellExecute = false;
                rm_process.StartInfo.CreateNoWindow = true;
                rm_process.Start();
                rm_process.WaitForExit();
                rm_process.Dispose();
            }
        }

        /// <summary>
        /// A failed download reports e.Error and stops here, so no half-written tmp.zip is ever
        /// unpacked.
        /// </summary>
        private void downloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error!=null)
            {
                MessageBox.Show("无法下载更新...\n"+e.Error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                this.Close();
                return;
            }
            // Clears leftovers from an earlier run first, so the copy step sees only files from
            // this archive.
            this.rmunzipedPath();
            string unzipFilePath = Application.StartupPath + "\\unzip.exe";
            string unzipArguments = "\"" + Application.StartupPath + "\\tmp.zip\" -d \"" + unzipedPath + "\"";
            Trace.WriteLine(unzipArguments);
            Process unzipProcess = new Process();
            unzipProcess.StartInfo.FileName = unzipFilePath;
            unzipProcess.StartInfo.Arguments = unzipArguments;
            unzipProcess.StartInfo.RedirectStandardOutput = true;
            unzipProcess.StartInfo.CreateNoWindow = true;
            unzipProcess.StartInfo.UseShellExecute = false;
            progressBar.Style = ProgressBarStyle.Marquee;
            unzipProcess.Start();
            label_status.Text = "正在安装更新.";
            label_progress.Text = "正在解包...";
            this.button_go2downloadPage.Enabled = false;
            // unzip 的输出须读完，否则管道写满后 unzip 停住，WaitForExit 永远等下去
            unzipProcess.StandardOutput.ReadToEnd();
            unzipProcess.WaitForExit();
            int unzipExitCode = unzipProcess.ExitCode;
            unzipProcess.Dispose();
            // Any non-zero unzip exit code is treated as failure and ends the update before any
            // file in the target is touched.
            if (unzipExitCode != 0)
            {
                MessageBox.Show("无法解包更新...\nunzip 退出代码：" + unzipExitCode, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
                return;
            }
            moveToTargetDir();
        }

        private void moveToTargetDir()
        {
            // A false result means the user cancelled and the form is already closing, so nothing
            // is copied.
            if (!checkAppRunning())
            {
                return;
            }
            label_progress.Text="正在复制新文件...";
            Process copyProcess = new Process();
            copyProcess.StartInfo.FileName = "xcopy";
            // The trailing backslash is doubled, so it does not escape the closing quote.
            copyProcess.StartInfo.Arguments = "/S /Y \"" + this.unzipedPath + UpdateInfo.ZipInnerPath + "\\*.*\" \"" + UpdateInfo.TargetPath + "\\\\\"";
            copyProcess.StartInfo.CreateNoWindow = true;
            copyProcess.StartInfo.UseShellExecute = false;
            copyProcess.Start();
            copyProcess.WaitForExit();
            int copyExitCode = copyProcess.ExitCode;
            copyProcess.Dispose();
            if (copyExitCode != 0)
            {
                MessageBox.Show("无法复制新文件...\nxcopy 退出代码：" + copyExitCode, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
                return;
            }
            delTempFile();
        }

        /// <summary>
        /// Runs only after a successful copy. It removes both the unpack folder and tmp.zip, then
        /// reports completion.
        /// </summary>
        private void delTempFile()
        {
            label_progress.Text = "删除临时文件...";
            rmunzipedPath();
            if (File.Exists(Application.StartupPath + "\\tmp.zip"))
            {
                File.Delete(Application.StartupPath + "\\tmp.zip");
            }
            onComplete();
        }

        private void onComplete()
        {
            label_progress.Text = "完成";
            label_status.Text = "更新完成！";
            this.progressBar.Value = 100;
            progressBar.Style = ProgressBarStyle.Blocks;
            MessageBox.Show("更新完成！", "完成", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
            // BytesReceived/1024 is integer division, so KB values are whole numbers. Example:
            // 5,242,880 bytes after 4 s gives 5120 KB and 1280 KB/S.
            double downloaded = (e.BytesReceived/1024), // downloaded (KB)
                avgSpeed;
            TimeSpan costTime = DateTime.Now-this.startDownloadTime;
            avgSpeed= downloaded/ costTime.TotalSeconds;
            avgSpeed = Math.Round(avgSpeed,1); // 平均下载速度KB/S
            // PadRight(20) keeps the speed text starting at the same column while the size text
            // grows.
            this.label_progress.Text = "进度：" + ((e.BytesReceived/1024).ToString()+"KB/"+(e.TotalBytesToReceive/1024).ToString()+"KB").PadRight(20)
                + "传输速度：" + avgSpeed + "KB/S";
        }

        /// <summary>
        /// Returns true only when none of the named processes is running. Retry starts the whole
        /// check again, so names that were checked earlier are checked once more.
        /// </summary>
        private bool checkAppRunning()
        {
            foreach (string procName in UpdateInfo.AppProcessNames)
            {
                if (Process.GetProcessesByName(procName).Length == 0)
                {
                    continue;
                }
                label_progress.Text = "暂停中..";
                if (MessageBox.Show("为了安装更新，请先关闭 " + this.processNames + "，然后点击重试...",
                        "无法更新", MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop) == DialogResult.Retry)
                {
                    return checkAppRunning();
                }
                else
                {
                    // Cancelling closes the form and exits the application, and the false result
                    // tells moveToTargetDir to stop.
                    Close();
                    Application.Exit();
                    return false;
                }
            }
            return true;
        }

        private void button_go2downloadPage_Click(object sender, EventArgs e)
        {
            // Mono 的 Process.Start 找到 xdg-open 后并不启动它，所以在 Unix 上直接交给 xdg-open
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + UpdateInfo.DownloadPage + "\"");
            }
            else
            {
                Process.Start(UpdateInfo.DownloadPage);
            }
            this.Close();
        }
    }

    /// <summary>
    /// Settings shared by the form, filled positionally from a string array.
    /// </summary>
    public static class UpdateInfo
    {
        public static string DownloadURL;
        public static string ZipInnerPath;
        public static string TargetPath;
        public static string DownloadPage;
        public static string[] AppProcessNames;
        public static bool GetInfoError = false;

        /// <summary>
        /// Needs at least five elements: URL, target path, inner archive path, download page and
        /// comma-separated process names. A missing element throws, and the exception is caught
        /// here and turned into GetInfoError.
        /// </summary>
        public static void GetInfo(string[] info)
        {
            try
            {
                UpdateInfo.DownloadURL = info[0];
                UpdateInfo.TargetPath = info[1];
                UpdateInfo.ZipInnerPath = info[2];
                UpdateInfo.DownloadPage = info[3];
                // Split does no trimming, so "a, b" yields " b", and that name would never match a
                // running process.
                AppProcessNames = info[4].Split(',');
            }
            catch
            {
                MessageBox.Show("参数传递错误！\n你不应该执行此程序，此程序应由其调用进程调用。");
                GetInfoError = true;
            }
        }
    }
}
