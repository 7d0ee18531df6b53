/*
 * Runs the background wallpaper check and a few small platform helpers. The check reads the feed
 * and stops when the newest date equals the one stored in settings. Otherwise it may save the
 * image, records the new date, then either sets the wallpaper or opens the preview window, and
 * posts a tray balloon to the caller's thread. The state these pieces share is the user settings
 * and the static WallpaperInfo BMP flag, which the version test turns on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace MotivateDesktop
{
    internal static class MotivateDesktopUtility
    {
        /// <summary>
        /// Windows XP 及更早的版本只能设置 BMP 壁纸，因此打开兼容模式
        /// </summary>
        public static void TestVersion()
        {
            if (Environment.OSVersion.Version.Major < 6)
            {
                WallpaperInfo.SetWallpaperUsingXPMode = true;
            }
        }

        /// <summary>
        /// 壁纸站点有回应（即使是错误状态）就说明网络已准备好
        /// </summary>
        public static bool CheckNetWork()
        {
            try
            {
                // Any answer counts, so a successful response is simply closed.
                WebRequest request = WebRequest.Create("http://wallpaper-home.example");
                request.Timeout = 5000;
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                // A WebException that carries a response, such as an error status, still means the
                // site answered; a timeout has no response and gives false.
                return ex.Response != null;
            }
        }

        /// <summary>
        /// 用默认的浏览器或文件管理器打开网址或文件夹。Mono 的 Process.Start 找到 xdg-open 后并不启动它，
        /// 所以在 Unix 上直接交给 xdg-open
        /// </summary>
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Quoting keeps a path with spaces as one argument to xdg-open.
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(target);
            }
        }

        /// <summary>
        /// 在新线程中检查新壁纸，按设置保存、设为壁纸或显示预览窗口
        /// </summary>
        public static void StartCheckWallpaper(NotifyIcon notifyIcon)
        {
            // 从界面线程调用时，气泡回到界面线程上显示
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            new Thread(new ThreadStart(() =>
            {
                List<WallpaperInfo> wallpapers;
                WallpaperInfo newest;
                string file = null;
                // Read before the feed so that the missed count below uses the previous value.
                string last = Properties.Settings.Default.LastWallpaperDate;
                try
                {
                    wallpapers = WallpaperInfo.ReadFeed();
                    // An empty feed throws here, and the catch ends the check silently.
                    newest = wallpapers[0];
                    if (newest.Date == last)
                    {
                        return;
                    }
                    if (Properties.Settings.Default.DownloadWallpaper)
                    {
                        file = newest.Save(Properties.Settings.Default.DownloadLocation);
                    }
                }
                catch (Exception)
                {
                    // 读取失败时保持原样，下次启动再检查
                    return;
                }
                // Stored before the wallpaper is set, so a failure below does not bring the same
                // wallpaper back on the next check.
                Properties.Settings.Default.LastWallpaperDate = newest.Date;
                Properties.Settings.Default.Save();

                if (!Properties.Settings.Default.AutoSetWallpaper)
                {
                    // The preview window reads the feed again on this thread, and no balloon
                    // follows.
                    new PreviewWindow().ShowDialog();
                    return;
                }
                try
                {
                    if (file == null)
                    {
                        file = newest.Save(Path.GetTempPath());
                    }
                    // Save gives null for an unknown image format.
                    if (file == null)
                    {
                        return;
                    }
                    WallpaperInfo.SetWallpaper(file);
                }
                catch (Exception)
                {
                    return;
                }
                string text = "已设置新壁纸：" + newest.Title;
                // 比上次处理过的壁纸新的，除最新的一张外都错过了
                int missed = wallpapers.FindAll(w => string.CompareOrdinal(w.Date, last) > 0).Count - 1;
                if (Properties.Settings.Default.AlertMissedWallpaper && missed > 0)
                {
                    text += "\n你错过了 " + missed + " 张壁纸";
                }
                // Without a UI context, the default context runs this on a thread-pool thread.
                caller.Post(state =>
                {
                    notifyIcon.BalloonTipTitle = "Motivate Desktop";
                    notifyIcon.BalloonTipText = text;
                    notifyIcon.ShowBalloonTip(3000);
                }, null);
            })) { IsBackground = true }.Start();  // 退出时不必等预览窗口关闭
        }
    }
}
