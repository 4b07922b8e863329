namespace ValneFen
{
    partial class FmWaitForm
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
            this.progressBar_Total = new System.Windows.Forms.ProgressBar();
            this.gpbox_progress = new System.Windows.Forms.GroupBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gBox_Single_Progress = new System.Windows.Forms.GroupBox();
            this.progressBar_SingleFile = new System.Windows.Forms.ProgressBar();
            this.richTextBox_LogInfo = new System.Windows.Forms.RichTextBox();
            this.btn_clear_log = new System.Windows.Forms.Button();
            this.gbox_loginfo = new System.Windows.Forms.GroupBox();
            this.btn_send = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.gpbox_progress.SuspendLayout();
            this.gBox_Single_Progress.SuspendLayout();
            this.gbox_loginfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar_Total
            // 
            this.progressBar_Total.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar_Total.Location = new System.Drawing.Point(3, 17);
            this.progressBar_Total.Name = "progressBar_Total";
            this.progressBar_Total.Size = new System.Drawing.Size(459, 23);
            this.progressBar_Total.TabIndex = 0;
            // 
            // gpbox_progress
            // 
            this.gpbox_progress.AutoSize = true;
            this.gpbox_progress.Controls.Add(this.progressBar_Total);
            this.gpbox_progress.Location = new System.Drawing.Point(0, 12);
            this.gpbox_progress.Name = "gpbox_progress";
            this.gpbox_progress.Size = new System.Drawing.Size(465, 43);
            this.gpbox_progress.TabIndex = 1;
            this.gpbox_progress.TabStop = false;
            this.gpbox_progress.Text = "Total Progress [{0}%]";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(119, 409);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(88, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Stop";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // gBox_Single_Progress
            // 
            this.gBox_Single_Progress.AutoSize = true;
            this.gBox_Single_Progress.Controls.Add(this.progressBar_SingleFile);
            this.gBox_Single_Progress.Location = new System.Drawing.Point(0, 61);
            this.gBox_Single_Progress.Name = "gBox_Single_Progress";
            this.gBox_Single_Progress.Size = new System.Drawing.Size(465, 45);
            this.gBox_Single_Progress.TabIndex = 3;
            this.gBox_Single_Progress.TabStop = false;
            this.gBox_Single_Progress.Text = "Current Progress [{0}%]";
            // 
            // progressBar_SingleFile
            // 
            this.progressBar_SingleFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar_SingleFile.Location = new System.Drawing.Point(3, 17);
            this.progressBar_SingleFile.Name = "progressBar_SingleFile";
            this.progressBar_SingleFile.Size = new System.Drawing.Size(459, 23);
            this.progressBar_SingleFile.TabIndex = 0;
            // 
            // richTextBox_LogInfo
            // 
            this.richTextBox_LogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_LogInfo.Location = new System.Drawing.Point(3, 17);
            this.richTextBox_LogInfo.Name = "richTextBox_LogInfo";
            this.richTextBox_LogInfo.Size = new System.Drawing.Size(453, 277);
            this.richTextBox_LogInfo.TabIndex = 4;
            this.richTextBox_LogInfo.Text = "";
            // 
            // btn_clear_log
            // 
            this.btn_clear_log.Location = new System.Drawing.Point(241, 409);
            this.btn_clear_log.Name = "btn_clear_log";
            this.btn_clear_log.Size = new System.Drawing.Size(88, 23);
            this.btn_clear_log.TabIndex = 5;
            this.btn_clear_log.Text = "Clear";
            this.btn_clear_log.UseVisualStyleBackColor = true;
            this.btn_clear_log.Click += new System.EventHandler(this.btn_clear_log_Click);
            // 
            // gbox_loginfo
            // 
            this.gbox_loginfo.Controls.Add(this.richTextBox_LogInfo);
            this.gbox_loginfo.Location = new System.Drawing.Point(3, 106);
            this.gbox_loginfo.Name = "gbox_loginfo";
            this.gbox_loginfo.Size = new System.Drawing.Size(459, 297);
            this.gbox_loginfo.TabIndex = 6;
            this.gbox_loginfo.TabStop = false;
            this.gbox_loginfo.Text = "Log Info";
            // 
            // btn_send
            // 
            this.btn_send.Location = new System.Drawing.Point(6, 409);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(88, 23);
            this.btn_send.TabIndex = 7;
            this.btn_send.Text = "Send";
            this.btn_send.UseVisualStyleBackColor = true;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(374, 409);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(88, 23);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FmWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 440);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_send);
            this.Controls.Add(this.gbox_loginfo);
            this.Controls.Add(this.btn_clear_log);
            this.Controls.Add(this.gBox_Single_Progress);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gpbox_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please Wait......";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmWaitForm_FormClosing);
            this.Load += new System.EventHandler(this.FmWaitForm_Load);
            this.gpbox_progress.ResumeLayout(false);
            this.gBox_Single_Progress.ResumeLayout(false);
            this.gbox_loginfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar_Total;
        private System.Windows.Forms.GroupBox gpbox_progress;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gBox_Single_Progress;
        private System.Windows.Forms.ProgressBar progressBar_SingleFile;
        private System.Windows.Forms.RichTextBox richTextBox_LogInfo;
        private System.Windows.Forms.Button btn_clear_log;
        private System.Windows.Forms.GroupBox gbox_loginfo;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.Button btn_Close;
    }
}
