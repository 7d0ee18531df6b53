/*
 * Shows the newest feed wallpaper's title and image, and its button saves that image and sets it
 * as the desktop wallpaper before closing. It runs its own message loop, so a background thread
 * can show it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MotivateDesktop
{
    public partial class PreviewWindow : Form
    {
        // 点击 设为壁纸 后、开始下载和设置之前触发
        public event EventHandler StartSettingsWallpaper;

        private WallpaperInfo wallpaper;

        public PreviewWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 预览窗口总在自己的线程上显示：只阻塞这个线程，不去禁用设置窗口线程上的窗口
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // Blocks the calling thread until the window closes.
            Application.Run(this);
            return this.DialogResult;
        }

        private void PreviewWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // The feed is read again here, so the result may differ from what the caller saw.
                this.wallpaper = WallpaperInfo.ReadFeed()[0];
                this.label_title.Text = this.wallpaper.Title;
                this.pictureBox_wallpaper.Load(this.wallpaper.ImageURL);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法获取最新壁纸... \n\n" + ex.Message, "出错了...");
                // Posted so that the close runs after Load returns.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void button_setWallpaper_Click(object sender, EventArgs e)
        {
            if (this.StartSettingsWallpaper != null)
            {
                this.StartSettingsWallpaper(this, EventArgs.Empty);
            }
            // Errors from saving or setting are shown, and the window closes either way.
            string folder = Properties.Settings.Default.DownloadWallpaper ? Properties.Settings.Default.DownloadLocation : Path.GetTempPath();
            try
            {
                string file = this.wallpaper.Save(folder);
                if (file != null)
                {
                    WallpaperInfo.SetWallpaper(file);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置壁纸失败... \n\n" + ex.Message, "出错了...");
            }
            this.Close();
        }
    }
}
