namespace CybeRo
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label_status = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button_go2downloadPage = new System.Windows.Forms.Button();
            this.label_progress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_status.Location = new System.Drawing.Point(12, 9);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(100, 19);
            this.label_status.TabIndex = 0;
            this.label_status.Text = "正在下载更新：";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 36);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(477, 23);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 1;
            // 
            // button_go2downloadPage
            // 
            this.button_go2downloadPage.Location = new System.Drawing.Point(404, 68);
            this.button_go2downloadPage.Name = "button_go2downloadPage";
            this.button_go2downloadPage.Size = new System.Drawing.Size(89, 29);
            this.button_go2downloadPage.TabIndex = 3;
            this.button_go2downloadPage.Text = "手动下载";
            this.button_go2downloadPage.UseVisualStyleBackColor = true;
            this.button_go2downloadPage.Click += new System.EventHandler(this.button_go2downloadPage_Click);
            // 
            // label_progress
            // 
            this.label_progress.Location = new System.Drawing.Point(16, 68);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(382, 29);
            this.label_progress.TabIndex = 4;
            this.label_progress.Text = "开始中...";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 106);
            this.Controls.Add(this.button_go2downloadPage);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.label_progress);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "更新中...";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button button_go2downloadPage;
        private System.Windows.Forms.Label label_progress;
    }
}
