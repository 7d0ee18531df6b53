/*
 * Runs the tray-resident settings window: on load it migrates stored settings, copies them into
 * the controls, hides the window (except on first run) and starts wallpaper checking once the
 * network answers. Most option handlers save their value to Properties.Settings.Default at once;
 * the auto-start box writes the registry instead, and the save folder is stored only when the
 * window is closed. The user never really closes the form: FormClosing cancels unless ReadyClose
 * is set by 退出ToolStripMenuItem_Click, which the tray menu, the auto-shutdown timer and session
 * end all go through. Update checks build an Updater whose Completed and OnError events record the
 * check time and report results, with notifyWhenNoUpdate deciding whether anything is shown.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace MotivateDesktop
{
    public partial class SettingsWindow : Form
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. When auto-shutdown is turned off,
        /// autoShutdown replaces this field with a fresh instance, which drops the Tick handler
        /// attached earlier.
        /// </summary>
        private System.Windows.Forms.Timer autoShutdownTimer = new System.Windows.Forms.Timer();

        // 是否允许真正关闭窗口
        private bool ReadyClose;

        /// <summary>
        /// Keeps the latest Updater so updater_Completed can call MessageUpdateInfo on it; every
        /// doCheckUpdate call replaces it.
        /// </summary>
        private Updater updater;

        public SettingsWindow()
        {
            InitializeComponent();
        }

        private void SettingsWindow_Load(object sender, EventArgs e)
        {
            // Load runs once: Mono raises it again each time the handle is recreated, which
            // changing ShowInTaskbar does.
            this.Load -= this.SettingsWindow_Load;

            // 迁移设置以保留用户设置
            if (Properties.Settings.Default.NeedUpdate)
            {
                // Upgrade pulls values from an earlier version's settings store. NeedUpdate is
                // cleared and saved so this only happens while the stored flag is still true.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.NeedUpdate = false;
                Properties.Settings.Default.Save();
            }

            // Logoff or shutdown is routed into the normal exit path, so ReadyClose is set and
            // FormClosing does not cancel the close.
            SystemEvents.SessionEnded += new SessionEndedEventHandler(SystemEvents_SessionEnded);

            // LoadSettings can start an automatic update check and the auto-shutdown timer. Both
            // start here, whether or not the window is hidden below.
            this.LoadSettings();
            // 检查 IsFirstRun 标志
            if (Properties.Settings.Default.IsFirstRun)
            {
                // On first run the window stays visible. Clearing the flag makes every later start
                // go straight to the tray.
                Properties.Settings.Default.IsFirstRun = false;
                Properties.Settings.Default.Save();
            }
            else
            {
                // Load runs while the form is being shown, so hiding waits until it is up.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.ShowInTaskbar = false;
                    this.Hide();
                }));
            }

            MotivateDesktopUtility.TestVersion();
            // Windows XP and older report a major version below 6, so the box is disabled there.
            // Its saved value was already passed to WallpaperInfo by LoadSettings.
            if (Environment.OSVersion.Version.Major < 6)
            {
                this.checkBox_setWallpaperXPMode.Enabled = false;
            }

            // 等待一小段时间以继续检查壁纸，这是为了避免电脑开机时网络没准备好
            bool networkReady = MotivateDesktopUtility.CheckNetWork();
            if (networkReady)
            {
                MotivateDesktopUtility.StartCheckWallpaper(this.notifyIcon);
            }
            else
            {
                // Polls every 6000 ms (6 s) until CheckNetWork returns true. A System.Timers.Timer
                // raises Elapsed on a thread-pool thread, so StartCheckWallpaper then runs off the
                // UI thread.
                System.Timers.Timer checkNetworkTimer = new System.Timers.Timer() { Interval = 6000, Enabled = true };
                checkNetworkTimer.Elapsed += (s, evt) =>
                {
                    networkReady = MotivateDesktopUtility.CheckNetWork();
                    if (networkReady)
                    {
                        // The timer is stopped before the check starts, so no later tick starts
                        // the check a second time.
                        checkNetworkTimer.Stop();
                        MotivateDesktopUtility.StartCheckWallpaper(this.notifyIcon);
                    }
                };
            }
        }

        /// <summary>
        /// Exit goes through the same handler as the menu so that ReadyClose is set before Close.
        /// </summary>
        void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
        {
            this.退出ToolStripMenuItem_Click(sender, null);
        }


        /// <summary>
        /// 从配置中读取设置项
        /// </summary>
        private void LoadSettings()
        {
            // 保存位置
            if (string.IsNullOrEmpty(Properties.Settings.Default.DownloadLocation))
            {
                // An empty setting falls back to a MotivateDesktop folder under the user's
                // Personal (Documents) folder. The value stays in memory until some later Save
                // call.
                Properties.Settings.Default.DownloadLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MotivateDesktop");
            }
            this.textBox_saveLoc.Text = Properties.Settings.Default.DownloadLocation;

            // 是否下载
            this.checkBox_download.Checked = Properties.Settings.Default.DownloadWallpaper;
            // The folder is created only when downloading is on. FormClosing later refuses to
            // store a path that does not exist.
            if (Properties.Settings.Default.DownloadWallpaper && !Directory.Exists(Properties.Settings.Default.DownloadLocation))
            {
                Directory.CreateDirectory(Properties.Settings.Default.DownloadLocation);
            }

            // 是否自动设置壁纸
            this.radioButton_autoSetWallpaper.Checked = Properties.Settings.Default.AutoSetWallpaper;
            // The alert option can be used only in auto-set mode. The radio buttons raise
            // autoSetWallpaperChanged on Click only, so assigning Checked here saves nothing.
            this.checkBox_alertMissedWallpaper.Enabled = Properties.Settings.Default.AutoSetWallpaper;
            this.checkBox_alertMissedWallpaper.Checked = Properties.Settings.Default.AlertMissedWallpaper;

            this.checkBox_autoShutdown.Checked = Properties.Settings.Default.AutoShutdown;
            this.checkBox_setWallpaperXPMode.Checked = Properties.Settings.Default.SetWallpaperUsingXPMode;
            // Passed on explicitly because CheckedChanged does not fire when the saved value
            // equals the designer's unchecked default.
            WallpaperInfo.SetWallpaperUsingXPMode = checkBox_setWallpaperXPMode.Checked;
            // Called explicitly because assigning Checked raises CheckedChanged only when the
            // value differs from the designer default (checked). Without this call, a saved true
            // would never start the timer.
            this.autoShutdown(checkBox_autoShutdown.Checked);

            // 自动启动
            this.checkBox_autoStart.Checked = IsAutoStart();

            // 检查更新
            this.AutoCheckUpdate();
            // Shows the stored LastCheckUpdate. If AutoCheckUpdate started a check,
            // updater_Completed refreshes the label again.
            this.UpdateCheckTime();
        }

        private void autoShutdown(bool on)
        {
            if (on)
            {
                // 300000 ms is 5 minutes. After that, Tick exits the whole application through
                // 退出ToolStripMenuItem_Click.
                autoShutdownTimer.Interval = 300000;
                autoShutdownTimer.Tick += autoShutdownTimer_Tick;
                autoShutdownTimer.Start();
                Properties.Settings.Default.AutoShutdown = true;
                Properties.Settings.Default.Save();
            }
            else
            {
                // 禁用自动退出功能
                autoShutdownTimer.Stop();
                // A new timer with no handler replaces the stopped one, so a later
                // autoShutdown(true) attaches Tick to a clean instance.
                autoShutdownTimer = new System.Windows.Forms.Timer();
                Properties.Settings.Default.AutoShutdown = false;
                Properties.Settings.Default.Save();
            }
        }

        private void autoShutdownTimer_Tick(object sender, EventArgs e)
        {
            this.退出ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// 自动设置为桌面背景
        /// </summary>
        private void autoSetWallpaperChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this Click handler, so the state of the auto-set button
            // alone decides the mode.
            if (this.radioButton_autoSetWallpaper.Checked)
            {
                Properties.Settings.Default.AutoSetWallpaper = true;
                this.checkBox_alertMissedWallpaper.Enabled = true;
            }
            else
            {
                Properties.Settings.Default.AutoSetWallpaper = false;
                this.checkBox_alertMissedWallpaper.Enabled = false;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 是否下载图片
        /// </summary>
        private void checkBox_download_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_download.Checked)
            {
                this.textBox_saveLoc.Enabled = true;
                this.button_browse.Enabled = true;
            }
            else
            {
                this.textBox_saveLoc.Enabled = false;
                this.button_browse.Enabled = false;
            }
            // Only the flag is saved here. The folder path in the text box is stored when the
            // window closes.
            Properties.Settings.Default.DownloadWallpaper = this.checkBox_download.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 确认按钮 事件
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, which only hides the window unless the application
            // is exiting.
            this.Close();
        }

        /// <summary>
        /// 点击 设置 菜单
        /// </summary>
        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            // Setting TopMost on and then off brings the window to the front without keeping it
            // always on top. ShowInTaskbar restores the taskbar button that Load removed.
            this.TopMost = true;
            this.TopMost = false;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// 点击 退出 菜单
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ReadyClose must be set before Close, or FormClosing cancels the close.
            // Application.Exit then ends the message loop.
            this.ReadyClose = true;
            this.Close();
            Application.Exit();
        }


        /// <summary>
        /// 关闭窗口时最小化到托盘
        /// </summary>
        private void SettingsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without ReadyClose the close is cancelled first. If downloading is on and the typed
            // folder is missing, the message box is shown and Hide is skipped, so the window stays
            // open. During a real exit, Cancel is not set, so the form still closes after the
            // message.
            if (!this.ReadyClose)
            {
                e.Cancel = true;
            }
            if (Properties.Settings.Default.DownloadWallpaper)
            {
                if (Directory.Exists(this.textBox_saveLoc.Text))
                {
                    Properties.Settings.Default.DownloadLocation = this.textBox_saveLoc.Text;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    MessageBox.Show("指定的壁纸保存文件夹不存在！");
                    return;
                }
            }
            this.Hide();
        }

        /// <summary>
        /// 单击托盘图标
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the window. A right click is left to the ContextMenuStrip
            // attached to the icon.
            if (e.Button == MouseButtons.Left)
            {
                设置ToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// 点击 浏览按钮
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                
                // This only fills the text box. FormClosing stores it once the folder is confirmed
                // to exist.
                this.textBox_saveLoc.Text = this.folderBrowserDialog.SelectedPath;
            }
        }


        /// <summary>
        /// 主页按钮
        /// </summary>
        private void 主页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening runs on a new thread, so the UI thread does not wait on
            // MotivateDesktopUtility.Open.
            new Thread(new ThreadStart(() =>
                {
                    MotivateDesktopUtility.Open("http://wallpaper-home.example");
                })).Start();

        }

        /// <summary>
        /// 关于按钮
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutWindow about = new AboutWindow();
            // ShowDialog keeps the About window modal until it is closed.
            about.ShowDialog();
        }

        /// <summary>
        /// 主页图标
        /// </summary>
        private void pictureBox_home_Click(object sender, EventArgs e)
        {
            this.主页ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// 关于图标
        /// </summary>
        private void pictureBox_about_Click(object sender, EventArgs e)
        {
            this.关于ToolStripMenuItem_Click(null, null);
        }

        private void linkLabel_openSaveFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the text box, which may hold an edited path that has not been saved yet.
            if (Directory.Exists(textBox_saveLoc.Text))
            {
                MotivateDesktopUtility.Open(textBox_saveLoc.Text);
            }
            else
            {
                MessageBox.Show("文件夹不存在！");
            }
        }

        private void pictureBox_help_Click(object sender, EventArgs e)
        {
            new Thread(new ThreadStart(() =>
            {
                MotivateDesktopUtility.Open("http://author-blog.example/entries/blog/motivate-desktop");
            })).Start();
        }

        private void checkBox_alertMissedWallpaper_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.AlertMissedWallpaper = this.checkBox_alertMissedWallpaper.Checked;
            Properties.Settings.Default.Save();
        }


        private void SetAutoStart(bool Started)
        {
            RegistryKey loc = Microsoft.Win32.Registry.CurrentUser;
            // CreateSubKey opens the key if it exists and creates it otherwise.
            RegistryKey key = loc.CreateSubKey("SOFTWARE\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run\\"); //登记启动项
            if (Started)
            {
                try
                {
                    // The value name is Application.ProductName, and the data is the executable
                    // path in quotes so that a path with spaces stays one argument.
                    key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "增加开机启动项出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                try
                {
                    // A failed delete, such as when the value is absent, is ignored on purpose.
                    key.DeleteValue(Application.ProductName);  //删除启动项
                }
                catch (Exception)
                {
                }
            }
            // The Run subkey is closed whichever way the change went.
            key.Close();
        }

        private bool IsAutoStart()
        {
            RegistryKey loc = Microsoft.Win32.Registry.CurrentUser;
            // If the value exists but points at another path, as after the executable moves, it is
            // rewritten to the current path and still counts as enabled.
            RegistryKey key = loc.CreateSubKey("SOFTWARE\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run\\");
            object obj = key.GetValue(Application.ProductName);
            key.Close();
            if (obj != null)
            {
                if (obj.ToString() != "\"" + Application.ExecutablePath + "\"") //如果启动路径不是本执行文件的路径的话则修改启动项信息
                {
                    this.SetAutoStart(true);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void checkBox_autoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_autoStart.Checked == true)
            {
                this.SetAutoStart(true);
            }
            else
            {
                this.SetAutoStart(false);
            }

            // The box is re-read from the registry, so it shows the real state. If adding the
            // entry failed, the box becomes unchecked.
            this.checkBox_autoStart.Checked = this.IsAutoStart();
        }


        /**********  检查更新相关方法  ***********/

        /**
         * 检查软件更新
         */
        private void CheckUpdate_Click(object sender, EventArgs e)
        {
            // A manual check passes true, so errors and a no-update result are both reported.
            this.doCheckUpdate(true);
        }

        /**
         * 进行检查软件更新操作
         */
        public void doCheckUpdate(bool notify)
        {
      
            // Stored in a field because updater_OnError and updater_Completed run later and read
            // it.
            this.notifyWhenNoUpdate = notify;

            if (this.notifyWhenNoUpdate)
            {
                this.notifyIcon.BalloonTipText = "正在检查更新...";
                this.notifyIcon.BalloonTipTitle = "MotivateDesktop";
                this.notifyIcon.ShowBalloonTip(30);
            }

            // EmbededDotNet picks which of the two update manifests is read.
            if (Properties.Settings.Default.EmbededDotNet)
            {
                this.updater = new Updater(new string[] { "http://ftp.update-host.example/files/MotivateDesktopWithDotNetUpdate.xml" });
            }
            else
            {
                this.updater = new Updater(new string[] { "http://ftp.update-host.example/files/MotivateDesktopUpdate.xml" });
            }
            // Handlers are attached to each new Updater, so each check reports to this form once.
            this.updater.Completed += new EventHandler(updater_Completed);
            this.updater.OnError += new System.IO.ErrorEventHandler(updater_OnError);
            this.updater.CheckUpdate();
        }

        private void updater_OnError(object sender, System.IO.ErrorEventArgs e)
        {
            // Errors are shown only for user-started checks; automatic checks fail silently.
            if (this.notifyWhenNoUpdate)
            {
                MessageBox.Show("获取更新信息失败... \n\n" + e.GetException().Message, "出错了...");
            }
        }

        private void updater_Completed(object sender, EventArgs e)
        {
            // The time is recorded only on completion, not on error, so a failed automatic check
            // is tried again on the next start by AutoCheckUpdate.
            Properties.Settings.Default.LastCheckUpdate = DateTime.Now;//更新检查时间
            Properties.Settings.Default.Save();
            
            //更新检查动作触发之后, 不管有没有更新都关闭提示
            this.CloseBalloonTip();

            //提示更新相应
            this.updater.MessageUpdateInfo(notifyWhenNoUpdate,"MotivateDesktop");

            /**
             * 更新检查时间
             */
            this.UpdateCheckTime();
        }

        /**
         *  更新上次检查更新的时间
         */
        public void UpdateCheckTime()
        {
            // Turns off cross-thread checking so the label can be set from whichever thread raises
            // Completed. The previous setting is restored afterwards.
            bool checkCrossThreadCalls = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = false;
            this.label_LastCheck.Text = "上次检查：" + Properties.Settings.Default.LastCheckUpdate.ToString("yyyy年M月d日");
            Control.CheckForIllegalCrossThreadCalls = checkCrossThreadCalls;
        }

        /**
         *  是否超过了7 天需要检查
         */
        public void AutoCheckUpdate()
        {
            // TimeSpan.Days counts whole days, so 7 days and 23 hours gives 7 and skips the check,
            // while 8 days triggers a silent check.
            if ((DateTime.Now - Properties.Settings.Default.LastCheckUpdate).Days > 7)
            {
                this.doCheckUpdate(false);
            } 
        }


        // 没有更新时是否提示
        private bool notifyWhenNoUpdate;

        private void CloseBalloonTip()
        {
            this.notifyIcon.Visible = false;
            this.notifyIcon.Visible = true; // 这才是真正把那个气泡关掉了
        }

        /// <summary>
        /// 最新壁纸按钮
        /// </summary>
        private void 最新壁纸ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PreviewWindow runs its own modal message loop on a new thread. Its
            // StartSettingsWallpaper handler can therefore be raised off this form's UI thread.
            new Thread(new ThreadStart(() =>
            {
                PreviewWindow previewWindow = new PreviewWindow();
                previewWindow.StartSettingsWallpaper += new EventHandler(previewWindow_StartSettingsWallpaper);
                previewWindow.ShowDialog();
            })).Start();
           
        }

        private void previewWindow_StartSettingsWallpaper(object sender, EventArgs e)
        {
            if (this.notifyIcon != null)
            {
                notifyIcon.BalloonTipTitle = "Motivate Desktop";
                notifyIcon.BalloonTipText = "正在下载和设置壁纸...";
                notifyIcon.ShowBalloonTip(3);
            }
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the help icon's handler so both open the same page.
            this.pictureBox_help_Click(sender, null);
        }

        private void checkBox_autoShutdown_CheckedChanged(object sender, EventArgs e)
        {
            this.autoShutdown(this.checkBox_autoShutdown.Checked);
        }

        private void checkBox_setWallpaperXPMode_CheckedChanged(object sender, EventArgs e)
        {
            // Passed to WallpaperInfo at once so the next wallpaper change uses it, and saved so
            // that LoadSettings restores it.
            WallpaperInfo.SetWallpaperUsingXPMode = this.checkBox_setWallpaperXPMode.Checked;
            Properties.Settings.Default.SetWallpaperUsingXPMode = this.checkBox_setWallpaperXPMode.Checked;
            Properties.Settings.Default.Save();
        }

    }
}
