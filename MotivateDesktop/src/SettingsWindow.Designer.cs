namespace MotivateDesktop
{
    partial class SettingsWindow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsWindow));
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox_setWallpaper = new System.Windows.Forms.GroupBox();
            this.checkBox_alertMissedWallpaper = new System.Windows.Forms.CheckBox();
            this.radioButton_previewWallpaper = new System.Windows.Forms.RadioButton();
            this.radioButton_autoSetWallpaper = new System.Windows.Forms.RadioButton();
            this.checkBox_autoStart = new System.Windows.Forms.CheckBox();
            this.groupBox_downloadSettings = new System.Windows.Forms.GroupBox();
            this.linkLabel_openSaveFolder = new System.Windows.Forms.LinkLabel();
            this.button_browse = new System.Windows.Forms.Button();
            this.textBox_saveLoc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_download = new System.Windows.Forms.CheckBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.主页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最新壁纸ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox_home = new System.Windows.Forms.PictureBox();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.pictureBox_about = new System.Windows.Forms.PictureBox();
            this.pictureBox_CheckUpdate = new System.Windows.Forms.PictureBox();
            this.label_CheckUpdate = new System.Windows.Forms.Label();
            this.label_LastCheck = new System.Windows.Forms.Label();
            this.checkBox_autoShutdown = new System.Windows.Forms.CheckBox();
            this.checkBox_setWallpaperXPMode = new System.Windows.Forms.CheckBox();
            this.groupBox_setWallpaper.SuspendLayout();
            this.groupBox_downloadSettings.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CheckUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(216, 332);
            this.button_ok.Margin = new System.Windows.Forms.Padding(4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(78, 30);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox_setWallpaper
            // 
            this.groupBox_setWallpaper.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_setWallpaper.Controls.Add(this.checkBox_alertMissedWallpaper);
            this.groupBox_setWallpaper.Controls.Add(this.radioButton_previewWallpaper);
            this.groupBox_setWallpaper.Controls.Add(this.radioButton_autoSetWallpaper);
            this.groupBox_setWallpaper.Location = new System.Drawing.Point(12, 94);
            this.groupBox_setWallpaper.Name = "groupBox_setWallpaper";
            this.groupBox_setWallpaper.Size = new System.Drawing.Size(279, 108);
            this.groupBox_setWallpaper.TabIndex = 1;
            this.groupBox_setWallpaper.TabStop = false;
            this.groupBox_setWallpaper.Text = "设置壁纸";
            // 
            // checkBox_alertMissedWallpaper
            // 
            this.checkBox_alertMissedWallpaper.AutoSize = true;
            this.checkBox_alertMissedWallpaper.Location = new System.Drawing.Point(40, 49);
            this.checkBox_alertMissedWallpaper.Name = "checkBox_alertMissedWallpaper";
            this.checkBox_alertMissedWallpaper.Size = new System.Drawing.Size(134, 17);
            this.checkBox_alertMissedWallpaper.TabIndex = 2;
            this.checkBox_alertMissedWallpaper.Text = "有错过的壁纸时提醒";
            this.checkBox_alertMissedWallpaper.UseVisualStyleBackColor = true;
            this.checkBox_alertMissedWallpaper.CheckedChanged += new System.EventHandler(this.checkBox_alertMissedWallpaper_CheckedChanged);
            // 
            // radioButton_previewWallpaper
            // 
            this.radioButton_previewWallpaper.AutoSize = true;
            this.radioButton_previewWallpaper.Checked = true;
            this.radioButton_previewWallpaper.Location = new System.Drawing.Point(18, 75);
            this.radioButton_previewWallpaper.Name = "radioButton_previewWallpaper";
            this.radioButton_previewWallpaper.Size = new System.Drawing.Size(193, 17);
            this.radioButton_previewWallpaper.TabIndex = 1;
            this.radioButton_previewWallpaper.TabStop = true;
            this.radioButton_previewWallpaper.Text = "检测到有新壁纸时显示预览窗口";
            this.radioButton_previewWallpaper.UseVisualStyleBackColor = true;
            this.radioButton_previewWallpaper.Click += new System.EventHandler(this.autoSetWallpaperChanged);
            // 
            // radioButton_autoSetWallpaper
            // 
            this.radioButton_autoSetWallpaper.AutoSize = true;
            this.radioButton_autoSetWallpaper.Location = new System.Drawing.Point(18, 24);
            this.radioButton_autoSetWallpaper.Name = "radioButton_autoSetWallpaper";
            this.radioButton_autoSetWallpaper.Size = new System.Drawing.Size(217, 17);
            this.radioButton_autoSetWallpaper.TabIndex = 0;
            this.radioButton_autoSetWallpaper.Text = "检测到有新壁纸时自动设为桌面壁纸";
            this.radioButton_autoSetWallpaper.UseVisualStyleBackColor = true;
            this.radioButton_autoSetWallpaper.Click += new System.EventHandler(this.autoSetWallpaperChanged);
            // 
            // checkBox_autoStart
            // 
            this.checkBox_autoStart.AutoSize = true;
            this.checkBox_autoStart.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_autoStart.Checked = true;
            this.checkBox_autoStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_autoStart.Location = new System.Drawing.Point(13, 13);
            this.checkBox_autoStart.Name = "checkBox_autoStart";
            this.checkBox_autoStart.Size = new System.Drawing.Size(106, 23);
            this.checkBox_autoStart.TabIndex = 2;
            this.checkBox_autoStart.Text = "开机自动启动";
            this.checkBox_autoStart.UseVisualStyleBackColor = false;
            this.checkBox_autoStart.CheckedChanged += new System.EventHandler(this.checkBox_autoStart_CheckedChanged);
            // 
            // groupBox_downloadSettings
            // 
            this.groupBox_downloadSettings.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_downloadSettings.Controls.Add(this.linkLabel_openSaveFolder);
            this.groupBox_downloadSettings.Controls.Add(this.button_browse);
            this.groupBox_downloadSettings.Controls.Add(this.textBox_saveLoc);
            this.groupBox_downloadSettings.Controls.Add(this.label1);
            this.groupBox_downloadSettings.Controls.Add(this.checkBox_download);
            this.groupBox_downloadSettings.Location = new System.Drawing.Point(12, 208);
            this.groupBox_downloadSettings.Name = "groupBox_downloadSettings";
            this.groupBox_downloadSettings.Size = new System.Drawing.Size(279, 109);
            this.groupBox_downloadSettings.TabIndex = 3;
            this.groupBox_downloadSettings.TabStop = false;
            this.groupBox_downloadSettings.Text = "下载选项";
            // 
            // linkLabel_openSaveFolder
            // 
            this.linkLabel_openSaveFolder.ActiveLinkColor = System.Drawing.SystemColors.Highlight;
            this.linkLabel_openSaveFolder.AutoSize = true;
            this.linkLabel_openSaveFolder.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_openSaveFolder.Location = new System.Drawing.Point(107, 51);
            this.linkLabel_openSaveFolder.Name = "linkLabel_openSaveFolder";
            this.linkLabel_openSaveFolder.Size = new System.Drawing.Size(74, 19);
            this.linkLabel_openSaveFolder.TabIndex = 4;
            this.linkLabel_openSaveFolder.TabStop = true;
            this.linkLabel_openSaveFolder.Text = "打开文件夹";
            this.linkLabel_openSaveFolder.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_openSaveFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_openSaveFolder_LinkClicked);
            // 
            // button_browse
            // 
            this.button_browse.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_browse.Location = new System.Drawing.Point(228, 73);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(44, 24);
            this.button_browse.TabIndex = 3;
            this.button_browse.Text = "更改";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // textBox_saveLoc
            // 
            this.textBox_saveLoc.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_saveLoc.Location = new System.Drawing.Point(40, 73);
            this.textBox_saveLoc.Name = "textBox_saveLoc";
            this.textBox_saveLoc.Size = new System.Drawing.Size(187, 23);
            this.textBox_saveLoc.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "储存位置：";
            // 
            // checkBox_download
            // 
            this.checkBox_download.AutoSize = true;
            this.checkBox_download.Checked = true;
            this.checkBox_download.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_download.Location = new System.Drawing.Point(18, 25);
            this.checkBox_download.Name = "checkBox_download";
            this.checkBox_download.Size = new System.Drawing.Size(158, 17);
            this.checkBox_download.TabIndex = 0;
            this.checkBox_download.Text = "下载并保存检测到的壁纸";
            this.checkBox_download.UseVisualStyleBackColor = true;
            this.checkBox_download.CheckedChanged += new System.EventHandler(this.checkBox_download_CheckedChanged);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Motivate Desktop";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.主页ToolStripMenuItem,
            this.最新壁纸ToolStripMenuItem,
            this.toolStripSeparator3,
            this.关于ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.设置ToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(123, 154);
            // 
            // 主页ToolStripMenuItem
            // 
            this.主页ToolStripMenuItem.Image = global::MotivateDesktop.Properties.Resources.home;
            this.主页ToolStripMenuItem.Name = "主页ToolStripMenuItem";
            this.主页ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.主页ToolStripMenuItem.Text = "主页";
            this.主页ToolStripMenuItem.Click += new System.EventHandler(this.主页ToolStripMenuItem_Click);
            // 
            // 最新壁纸ToolStripMenuItem
            // 
            this.最新壁纸ToolStripMenuItem.Name = "最新壁纸ToolStripMenuItem";
            this.最新壁纸ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.最新壁纸ToolStripMenuItem.Text = "最新壁纸";
            this.最新壁纸ToolStripMenuItem.Click += new System.EventHandler(this.最新壁纸ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(119, 6);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(119, 6);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Image = global::MotivateDesktop.Properties.Resources.setting;
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // pictureBox_home
            // 
            this.pictureBox_home.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_home.Image = global::MotivateDesktop.Properties.Resources.home;
            this.pictureBox_home.Location = new System.Drawing.Point(200, 7);
            this.pictureBox_home.Name = "pictureBox_home";
            this.pictureBox_home.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_home.TabIndex = 4;
            this.pictureBox_home.TabStop = false;
            this.pictureBox_home.Click += new System.EventHandler(this.pictureBox_home_Click);
            // 
            // pictureBox_help
            // 
            this.pictureBox_help.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_help.Image = global::MotivateDesktop.Properties.Resources.help;
            this.pictureBox_help.Location = new System.Drawing.Point(241, 7);
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_help.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_help.TabIndex = 5;
            this.pictureBox_help.TabStop = false;
            this.pictureBox_help.Click += new System.EventHandler(this.pictureBox_help_Click);
            // 
            // pictureBox_about
            // 
            this.pictureBox_about.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_about.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_about.Image = global::MotivateDesktop.Properties.Resources.about;
            this.pictureBox_about.Location = new System.Drawing.Point(271, 7);
            this.pictureBox_about.Name = "pictureBox_about";
            this.pictureBox_about.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_about.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_about.TabIndex = 6;
            this.pictureBox_about.TabStop = false;
            this.pictureBox_about.Click += new System.EventHandler(this.pictureBox_about_Click);
            // 
            // pictureBox_CheckUpdate
            // 
            this.pictureBox_CheckUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_CheckUpdate.Image = global::MotivateDesktop.Properties.Resources.SoftwareUpdate;
            this.pictureBox_CheckUpdate.Location = new System.Drawing.Point(12, 330);
            this.pictureBox_CheckUpdate.Name = "pictureBox_CheckUpdate";
            this.pictureBox_CheckUpdate.Size = new System.Drawing.Size(36, 39);
            this.pictureBox_CheckUpdate.TabIndex = 7;
            this.pictureBox_CheckUpdate.TabStop = false;
            this.pictureBox_CheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Click);
            // 
            // label_CheckUpdate
            // 
            this.label_CheckUpdate.AutoSize = true;
            this.label_CheckUpdate.BackColor = System.Drawing.Color.Transparent;
            this.label_CheckUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_CheckUpdate.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CheckUpdate.Location = new System.Drawing.Point(43, 329);
            this.label_CheckUpdate.Name = "label_CheckUpdate";
            this.label_CheckUpdate.Size = new System.Drawing.Size(87, 19);
            this.label_CheckUpdate.TabIndex = 8;
            this.label_CheckUpdate.Text = "检查软件更新";
            this.label_CheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Click);
            // 
            // label_LastCheck
            // 
            this.label_LastCheck.AutoSize = true;
            this.label_LastCheck.BackColor = System.Drawing.Color.Transparent;
            this.label_LastCheck.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LastCheck.ForeColor = System.Drawing.Color.Gray;
            this.label_LastCheck.Location = new System.Drawing.Point(44, 346);
            this.label_LastCheck.Name = "label_LastCheck";
            this.label_LastCheck.Size = new System.Drawing.Size(72, 16);
            this.label_LastCheck.TabIndex = 9;
            this.label_LastCheck.Text = "上次检查: {0}";
            // 
            // checkBox_autoShutdown
            // 
            this.checkBox_autoShutdown.AutoSize = true;
            this.checkBox_autoShutdown.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_autoShutdown.Checked = true;
            this.checkBox_autoShutdown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_autoShutdown.Location = new System.Drawing.Point(13, 38);
            this.checkBox_autoShutdown.Name = "checkBox_autoShutdown";
            this.checkBox_autoShutdown.Size = new System.Drawing.Size(153, 23);
            this.checkBox_autoShutdown.TabIndex = 10;
            this.checkBox_autoShutdown.Text = "启动5分钟后自动退出";
            this.checkBox_autoShutdown.UseVisualStyleBackColor = false;
            this.checkBox_autoShutdown.CheckedChanged += new System.EventHandler(this.checkBox_autoShutdown_CheckedChanged);
            // 
            // checkBox_setWallpaperXPMode
            // 
            this.checkBox_setWallpaperXPMode.AutoSize = true;
            this.checkBox_setWallpaperXPMode.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_setWallpaperXPMode.Location = new System.Drawing.Point(13, 64);
            this.checkBox_setWallpaperXPMode.Name = "checkBox_setWallpaperXPMode";
            this.checkBox_setWallpaperXPMode.Size = new System.Drawing.Size(243, 23);
            this.checkBox_setWallpaperXPMode.TabIndex = 11;
            this.checkBox_setWallpaperXPMode.Text = "Windows 7 中使用兼容模式设置壁纸";
            this.checkBox_setWallpaperXPMode.UseVisualStyleBackColor = false;
            this.checkBox_setWallpaperXPMode.CheckedChanged += new System.EventHandler(this.checkBox_setWallpaperXPMode_CheckedChanged);
            // 
            // SettingsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(303, 374);
            this.Controls.Add(this.checkBox_setWallpaperXPMode);
            this.Controls.Add(this.checkBox_autoShutdown);
            this.Controls.Add(this.label_LastCheck);
            this.Controls.Add(this.label_CheckUpdate);
            this.Controls.Add(this.pictureBox_about);
            this.Controls.Add(this.pictureBox_CheckUpdate);
            this.Controls.Add(this.checkBox_autoStart);
            this.Controls.Add(this.pictureBox_help);
            this.Controls.Add(this.groupBox_downloadSettings);
            this.Controls.Add(this.pictureBox_home);
            this.Controls.Add(this.groupBox_setWallpaper);
            this.Controls.Add(this.button_ok);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "SettingsWindow";
            this.Text = "Motivate Desktop 设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsWindow_FormClosing);
            this.Load += new System.EventHandler(this.SettingsWindow_Load);
            this.groupBox_setWallpaper.ResumeLayout(false);
            this.groupBox_setWallpaper.PerformLayout();
            this.groupBox_downloadSettings.ResumeLayout(false);
            this.groupBox_downloadSettings.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_home)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CheckUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox_setWallpaper;
        private System.Windows.Forms.RadioButton radioButton_previewWallpaper;
        private System.Windows.Forms.RadioButton radioButton_autoSetWallpaper;
        private System.Windows.Forms.CheckBox checkBox_autoStart;
        private System.Windows.Forms.GroupBox groupBox_downloadSettings;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.TextBox textBox_saveLoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_download;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripMenuItem 主页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.PictureBox pictureBox_home;
        private System.Windows.Forms.PictureBox pictureBox_help;
        private System.Windows.Forms.PictureBox pictureBox_about;
        private System.Windows.Forms.LinkLabel linkLabel_openSaveFolder;
        private System.Windows.Forms.CheckBox checkBox_alertMissedWallpaper;
        private System.Windows.Forms.PictureBox pictureBox_CheckUpdate;
        private System.Windows.Forms.Label label_CheckUpdate;
        private System.Windows.Forms.Label label_LastCheck;
        private System.Windows.Forms.ToolStripMenuItem 最新壁纸ToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_autoShutdown;
        private System.Windows.Forms.CheckBox checkBox_setWallpaperXPMode;
    }
}
