namespace MotivateDesktop
{
    partial class PreviewWindow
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
            this.pictureBox_wallpaper = new System.Windows.Forms.PictureBox();
            this.label_title = new System.Windows.Forms.Label();
            this.button_setWallpaper = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_wallpaper)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_wallpaper
            // 
            this.pictureBox_wallpaper.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_wallpaper.Name = "pictureBox_wallpaper";
            this.pictureBox_wallpaper.Size = new System.Drawing.Size(480, 300);
            this.pictureBox_wallpaper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_wallpaper.TabIndex = 0;
            this.pictureBox_wallpaper.TabStop = false;
            // 
            // label_title
            // 
            this.label_title.Location = new System.Drawing.Point(12, 322);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(380, 30);
            this.label_title.TabIndex = 1;
            // 
            // button_setWallpaper
            // 
            this.button_setWallpaper.Location = new System.Drawing.Point(398, 318);
            this.button_setWallpaper.Name = "button_setWallpaper";
            this.button_setWallpaper.Size = new System.Drawing.Size(94, 30);
            this.button_setWallpaper.TabIndex = 2;
            this.button_setWallpaper.Text = "设为壁纸";
            this.button_setWallpaper.UseVisualStyleBackColor = true;
            this.button_setWallpaper.Click += new System.EventHandler(this.button_setWallpaper_Click);
            // 
            // PreviewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 360);
            this.Controls.Add(this.button_setWallpaper);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.pictureBox_wallpaper);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PreviewWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "最新壁纸";
            this.Load += new System.EventHandler(this.PreviewWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_wallpaper)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_wallpaper;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Button button_setWallpaper;
    }
}
