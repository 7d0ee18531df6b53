/*
 * Fetches update information on a background thread, trying each address until one downloads and
 * deserializes, and marks whether its version is newer than this assembly. The result lives in a
 * field, so MessageUpdateInfo needs Completed to have fired first. Accepting the update starts
 * CybeRo.exe from the program folder with five quoted arguments, in the order its Main expects.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MotivateDesktop
{
    /// <summary>
    /// 读取更新信息，有新版本时交给 CybeRo 安装
    /// </summary>
    public class Updater
    {
        private readonly string[] urls;
        /// <summary>
        /// Written on the worker thread and read later on the caller's thread.
        /// </summary>
        private UpdateInformation updateInfo;

        public event EventHandler Completed;
        public event ErrorEventHandler OnError;

        /// <param name="urls">更新信息的地址，依次尝试</param>
        public Updater(string[] urls)
        {
            this.urls = urls;
        }

        /// <summary>
        /// 在后台线程读取更新信息，完成时触发 Completed，所有地址都失败时以最后的异常触发 OnError
        /// </summary>
        public void CheckUpdate()
        {
            // 事件回到调用者的线程上触发：在 Mono 中，别的线程操作托盘图标会与界面线程互相等待
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            new Thread(new ThreadStart(() =>
            {
                // Keeps only the latest failure; with no addresses it stays null, and OnError
                // receives a null exception.
                Exception error = null;
                foreach (string url in this.urls)
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                        using (Stream stream = client.OpenRead(url))
                        {
                            this.updateInfo = (UpdateInformation)new XmlSerializer(typeof(UpdateInformation)).Deserialize(stream);
                        }
                        this.updateInfo.NeedUpdate = new Version(this.updateInfo.Version) > typeof(Updater).Assembly.GetName().Version;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        continue;
                    }
                    if (this.Completed != null)
                    {
                        // The first working address ends the loop, so later addresses are never
                        // fetched.
                        caller.Post(state => this.Completed(this, EventArgs.Empty), null);
                    }
                    return;
                }
                if (this.OnError != null)
                {
                    // Reached only when every address failed.
                    caller.Post(state => this.OnError(this, new ErrorEventArgs(error)), null);
                }
            })) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 有更新时询问是否更新，是则启动 CybeRo；没有更新时只在 notifyWhenNoUpdate 时提示
        /// </summary>
        public void MessageUpdateInfo(bool notifyWhenNoUpdate, string appName)
        {
            if (this.updateInfo.NeedUpdate)
            {
                // The process-name argument is appName, and UseShellExecute is off so the
                // executable path is started directly.
                if (MessageBox.Show("发现新版本 " + this.updateInfo.Version + "，是否现在更新？\n\n" + this.updateInfo.WhatsNew,
                        "软件更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // 参数：下载地址, 目标路径, 压缩包内路径, 下载页面, 进程名
                    Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "CybeRo.exe"),
                        "\"" + this.updateInfo.DownloadURL + "\" \"" + Application.StartupPath + "\" \"" + this.updateInfo.ZipInnerPath
                        + "\" \"" + this.updateInfo.GetURL + "\" \"" + appName + "\"") { UseShellExecute = false });
                }
            }
            else if (notifyWhenNoUpdate)
            {
                MessageBox.Show("当前已是最新版本。", "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
