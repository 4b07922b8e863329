namespace ValneFen
{
    partial class Fm_edtFtp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_edtFtp));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btn_select_folder = new System.Windows.Forms.Button();
            this.btn_ftp_upload = new System.Windows.Forms.Button();
            this.txtBox_up_folder = new System.Windows.Forms.TextBox();
            this.progressBar_total = new System.Windows.Forms.ProgressBar();
            this.gbox_progress_singlefile = new System.Windows.Forms.GroupBox();
            this.progressBar_singlefile = new System.Windows.Forms.ProgressBar();
            this.gbox_upload = new System.Windows.Forms.GroupBox();
            this.gbox_progress_total = new System.Windows.Forms.GroupBox();
            this.gbox_record = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolMenuItem_ftp_set = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_clear_msg = new System.Windows.Forms.Button();
            this.btn_conn = new System.Windows.Forms.Button();
            this.btn_sel_file = new System.Windows.Forms.Button();
            this.btn_download = new System.Windows.Forms.Button();
            this.gbox_progress_singlefile.SuspendLayout();
            this.gbox_upload.SuspendLayout();
            this.gbox_progress_total.SuspendLayout();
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
            this.btn_select_folder.Text = "Select";
            this.btn_select_folder.UseVisualStyleBackColor = true;
            this.btn_select_folder.Visible = false;
            this.btn_select_folder.Click += new System.EventHandler(this.btn_select_folder_Click);
            // 
            // btn_ftp_upload
            // 
            this.btn_ftp_upload.Location = new System.Drawing.Point(413, 15);
            this.btn_ftp_upload.Name = "btn_ftp_upload";
            this.btn_ftp_upload.Size = new System.Drawing.Size(75, 23);
            this.btn_ftp_upload.TabIndex = 4;
            this.btn_ftp_upload.Text = "UpLoad";
            this.btn_ftp_upload.UseVisualStyleBackColor = true;
            this.btn_ftp_upload.Click += new System.EventHandler(this.btn_ftp_upload_Click);
            // 
            // txtBox_up_folder
            // 
            this.txtBox_up_folder.Location = new System.Drawing.Point(6, 17);
            this.txtBox_up_folder.Name = "txtBox_up_folder";
            this.txtBox_up_folder.Size = new System.Drawing.Size(301, 21);
            this.txtBox_up_folder.TabIndex = 3;
            this.txtBox_up_folder.Visible = false;
            // 
            // progressBar_total
            // 
            this.progressBar_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_total.Location = new System.Drawing.Point(3, 17);
            this.progressBar_total.Name = "progressBar_total";
            this.progressBar_total.Size = new System.Drawing.Size(492, 25);
            this.progressBar_total.TabIndex = 5;
            // 
            // gbox_progress_singlefile
            // 
            this.gbox_progress_singlefile.Controls.Add(this.progressBar_singlefile);
            this.gbox_progress_singlefile.Location = new System.Drawing.Point(2, 140);
            this.gbox_progress_singlefile.Name = "gbox_progress_singlefile";
            this.gbox_progress_singlefile.Size = new System.Drawing.Size(495, 45);
            this.gbox_progress_singlefile.TabIndex = 13;
            this.gbox_progress_singlefile.TabStop = false;
            this.gbox_progress_singlefile.Text = "UpLoad Progress";
            // 
            // progressBar_singlefile
            // 
            this.progressBar_singlefile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_singlefile.Location = new System.Drawing.Point(3, 17);
            this.progressBar_singlefile.Name = "progressBar_singlefile";
            this.progressBar_singlefile.Size = new System.Drawing.Size(489, 25);
            this.progressBar_singlefile.TabIndex = 0;
            // 
            // gbox_upload
            // 
            this.gbox_upload.Controls.Add(this.btn_select_folder);
            this.gbox_upload.Controls.Add(this.btn_ftp_upload);
            this.gbox_upload.Controls.Add(this.txtBox_up_folder);
            this.gbox_upload.Location = new System.Drawing.Point(2, 31);
            this.gbox_upload.Name = "gbox_upload";
            this.gbox_upload.Size = new System.Drawing.Size(498, 50);
            this.gbox_upload.TabIndex = 12;
            this.gbox_upload.TabStop = false;
            this.gbox_upload.Text = "UpLoad";
            // 
            // gbox_progress_total
            // 
            this.gbox_progress_total.Controls.Add(this.progressBar_total);
            this.gbox_progress_total.Location = new System.Drawing.Point(2, 87);
            this.gbox_progress_total.Name = "gbox_progress_total";
            this.gbox_progress_total.Size = new System.Drawing.Size(498, 45);
            this.gbox_progress_total.TabIndex = 11;
            this.gbox_progress_total.TabStop = false;
            this.gbox_progress_total.Text = "All Progress";
            // 
            // gbox_record
            // 
            this.gbox_record.Controls.Add(this.richTextBox1);
            this.gbox_record.Location = new System.Drawing.Point(2, 191);
            this.gbox_record.Name = "gbox_record";
            this.gbox_record.Size = new System.Drawing.Size(495, 177);
            this.gbox_record.TabIndex = 14;
            this.gbox_record.TabStop = false;
            this.gbox_record.Text = "Log";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenuItem_ftp_set});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(500, 25);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolMenuItem_ftp_set
            // 
            this.ToolMenuItem_ftp_set.Name = "ToolMenuItem_ftp_set";
            this.ToolMenuItem_ftp_set.Size = new System.Drawing.Size(77, 21);
            this.ToolMenuItem_ftp_set.Text = "FTP Setup";
            this.ToolMenuItem_ftp_set.Click += new System.EventHandler(this.ToolMenuItem_ftp_set_Click);
            // 
            // btn_clear_msg
            // 
            this.btn_clear_msg.Location = new System.Drawing.Point(419, 375);
            this.btn_clear_msg.Name = "btn_clear_msg";
            this.btn_clear_msg.Size = new System.Drawing.Size(75, 23);
            this.btn_clear_msg.TabIndex = 16;
            this.btn_clear_msg.Text = "Clear";
            this.btn_clear_msg.UseVisualStyleBackColor = true;
            this.btn_clear_msg.Click += new System.EventHandler(this.btn_clear_msg_Click);
            // 
            // btn_conn
            // 
            this.btn_conn.Location = new System.Drawing.Point(25, 375);
            this.btn_conn.Name = "btn_conn";
            this.btn_conn.Size = new System.Drawing.Size(75, 23);
            this.btn_conn.TabIndex = 17;
            this.btn_conn.Text = "conn";
            this.btn_conn.UseVisualStyleBackColor = true;
            this.btn_conn.Visible = false;
            this.btn_conn.Click += new System.EventHandler(this.btn_conn_Click);
            // 
            // btn_sel_file
            // 
            this.btn_sel_file.Location = new System.Drawing.Point(142, 375);
            this.btn_sel_file.Name = "btn_sel_file";
            this.btn_sel_file.Size = new System.Drawing.Size(75, 23);
            this.btn_sel_file.TabIndex = 18;
            this.btn_sel_file.Text = "Select File";
            this.btn_sel_file.UseVisualStyleBackColor = true;
            this.btn_sel_file.Visible = false;
            this.btn_sel_file.Click += new System.EventHandler(this.btn_sel_file_Click);
            // 
            // btn_download
            // 
            this.btn_download.Location = new System.Drawing.Point(322, 374);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(75, 23);
            this.btn_download.TabIndex = 19;
            this.btn_download.Text = "Download";
            this.btn_download.UseVisualStyleBackColor = true;
            this.btn_download.Visible = false;
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // Fm_edtFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 410);
            this.Controls.Add(this.btn_download);
            this.Controls.Add(this.btn_sel_file);
            this.Controls.Add(this.btn_conn);
            this.Controls.Add(this.btn_clear_msg);
            this.Controls.Add(this.gbox_progress_singlefile);
            this.Controls.Add(this.gbox_upload);
            this.Controls.Add(this.gbox_progress_total);
            this.Controls.Add(this.gbox_record);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_edtFtp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTP Client";
            this.Load += new System.EventHandler(this.Fm_edtFtp_Load);
            this.gbox_progress_singlefile.ResumeLayout(false);
            this.gbox_upload.ResumeLayout(false);
            this.gbox_upload.PerformLayout();
            this.gbox_progress_total.ResumeLayout(false);
            this.gbox_record.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btn_select_folder;
        private System.Windows.Forms.Button btn_ftp_upload;
        private System.Windows.Forms.TextBox txtBox_up_folder;
        private System.Windows.Forms.ProgressBar progressBar_total;
        private System.Windows.Forms.GroupBox gbox_progress_singlefile;
        private System.Windows.Forms.ProgressBar progressBar_singlefile;
        private System.Windows.Forms.GroupBox gbox_upload;
        private System.Windows.Forms.GroupBox gbox_progress_total;
        private System.Windows.Forms.GroupBox gbox_record;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolMenuItem_ftp_set;
        private System.Windows.Forms.Button btn_clear_msg;
        private System.Windows.Forms.Button btn_conn;
        private System.Windows.Forms.Button btn_sel_file;
        private System.Windows.Forms.Button btn_download;

    }
}
