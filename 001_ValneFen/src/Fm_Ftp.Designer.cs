using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    partial class Fm_Ftp
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btn_select_folder = new System.Windows.Forms.Button();
            this.txtBox_up_folder = new System.Windows.Forms.TextBox();
            this.btn_ftp_upload = new System.Windows.Forms.Button();
            this.progressBar_total = new System.Windows.Forms.ProgressBar();
            this.gbox_progress_total = new System.Windows.Forms.GroupBox();
            this.gbox_upload = new System.Windows.Forms.GroupBox();
            this.gbox_progress_singlefile = new System.Windows.Forms.GroupBox();
            this.progressBar_singlefile = new System.Windows.Forms.ProgressBar();
            this.gbox_record = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolMenuItem_ftp_set = new System.Windows.Forms.ToolStripMenuItem();
            this.gbox_progress_total.SuspendLayout();
            this.gbox_upload.SuspendLayout();
            this.gbox_progress_singlefile.SuspendLayout();
            this.gbox_record.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3, 17);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(489, 157);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // btn_select_folder
            // 
            this.btn_select_folder.Location = new System.Drawing.Point(320, 15);
            this.btn_select_folder.Name = "btn_select_folder";
            this.btn_select_folder.Size = new System.Drawing.Size(75, 23);
            this.btn_select_folder.TabIndex = 2;
            this.btn_select_folder.Text = " 选择";
            this.btn_select_folder.UseVisualStyleBackColor = true;
            this.btn_select_folder.Click += new System.EventHandler(this.btn_select_folder_Click);
            // 
            // txtBox_up_folder
            // 
            this.txtBox_up_folder.Location = new System.Drawing.Point(6, 17);
            this.txtBox_up_folder.Name = "txtBox_up_folder";
            this.txtBox_up_folder.Size = new System.Drawing.Size(301, 21);
            this.txtBox_up_folder.TabIndex = 3;
            // 
            // btn_ftp_upload
            // 
            this.btn_ftp_upload.Location = new System.Drawing.Point(413, 15);
            this.btn_ftp_upload.Name = "btn_ftp_upload";
            this.btn_ftp_upload.Size = new System.Drawing.Size(75, 23);
            this.btn_ftp_upload.TabIndex = 4;
            this.btn_ftp_upload.Text = "上传";
            this.btn_ftp_upload.UseVisualStyleBackColor = true;
            this.btn_ftp_upload.Click += new System.EventHandler(this.btn_ftp_upload_Click);
            // 
            // progressBar_total
            // 
            this.progressBar_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_total.Location = new System.Drawing.Point(3, 17);
            this.progressBar_total.Name = "progressBar_total";
            this.progressBar_total.Size = new System.Drawing.Size(492, 25);
            this.progressBar_total.TabIndex = 5;
            // 
            // gbox_progress_total
            // 
            this.gbox_progress_total.Controls.Add(this.progressBar_total);
            this.gbox_progress_total.Location = new System.Drawing.Point(12, 89);
            this.gbox_progress_total.Name = "gbox_progress_total";
            this.gbox_progress_total.Size = new System.Drawing.Size(498, 45);
            this.gbox_progress_total.TabIndex = 6;
            this.gbox_progress_total.TabStop = false;
            this.gbox_progress_total.Text = "总进度";
            // 
            // gbox_upload
            // 
            this.gbox_upload.Controls.Add(this.btn_select_folder);
            this.gbox_upload.Controls.Add(this.btn_ftp_upload);
            this.gbox_upload.Controls.Add(this.txtBox_up_folder);
            this.gbox_upload.Location = new System.Drawing.Point(12, 33);
            this.gbox_upload.Name = "gbox_upload";
            this.gbox_upload.Size = new System.Drawing.Size(498, 50);
            this.gbox_upload.TabIndex = 7;
            this.gbox_upload.TabStop = false;
            this.gbox_upload.Text = "上传";
            // 
            // gbox_progress_singlefile
            // 
            this.gbox_progress_singlefile.Controls.Add(this.progressBar_singlefile);
            this.gbox_progress_singlefile.Location = new System.Drawing.Point(12, 142);
            this.gbox_progress_singlefile.Name = "gbox_progress_singlefile";
            this.gbox_progress_singlefile.Size = new System.Drawing.Size(495, 45);
            this.gbox_progress_singlefile.TabIndex = 8;
            this.gbox_progress_singlefile.TabStop = false;
            this.gbox_progress_singlefile.Text = "上传文件进度";
            // 
            // progressBar_singlefile
            // 
            this.progressBar_singlefile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_singlefile.Location = new System.Drawing.Point(3, 17);
            this.progressBar_singlefile.Name = "progressBar_singlefile";
            this.progressBar_singlefile.Size = new System.Drawing.Size(489, 25);
            this.progressBar_singlefile.TabIndex = 0;
            // 
            // gbox_record
            // 
            this.gbox_record.Controls.Add(this.richTextBox1);
            this.gbox_record.Location = new System.Drawing.Point(12, 193);
            this.gbox_record.Name = "gbox_record";
            this.gbox_record.Size = new System.Drawing.Size(495, 177);
            this.gbox_record.TabIndex = 9;
            this.gbox_record.TabStop = false;
            this.gbox_record.Text = "记录";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenuItem_ftp_set});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(519, 25);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolMenuItem_ftp_set
            // 
            this.ToolMenuItem_ftp_set.Name = "ToolMenuItem_ftp_set";
            this.ToolMenuItem_ftp_set.Size = new System.Drawing.Size(64, 21);
            this.ToolMenuItem_ftp_set.Text = "FTP设置";
            this.ToolMenuItem_ftp_set.Click += new System.EventHandler(this.ToolMenuItem_ftp_set_Click);
            // 
            // Fm_Ftp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 380);
            this.Controls.Add(this.gbox_record);
            this.Controls.Add(this.gbox_progress_singlefile);
            this.Controls.Add(this.gbox_upload);
            this.Controls.Add(this.gbox_progress_total);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Ftp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTP";
            this.Load += new System.EventHandler(this.Fm_Ftp_Load);
            this.gbox_progress_total.ResumeLayout(false);
            this.gbox_upload.ResumeLayout(false);
            this.gbox_upload.PerformLayout();
            this.gbox_progress_singlefile.ResumeLayout(false);
            this.gbox_record.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RichTextBox richTextBox1;
        private Button btn_select_folder;
        private TextBox txtBox_up_folder;
        private Button btn_ftp_upload;
        private ProgressBar progressBar_total;
        private GroupBox gbox_progress_total;
        private GroupBox gbox_upload;
        private GroupBox gbox_progress_singlefile;
        private ProgressBar progressBar_singlefile;
        private GroupBox gbox_record;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolMenuItem_ftp_set;

    }
}
