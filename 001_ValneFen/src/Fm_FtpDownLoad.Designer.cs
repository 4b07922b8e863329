using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_FtpDownLoad : Form
    {
        private IContainer components;

        private ListBox listBox_files;

        private Label lab_save_path;

        private TextBox txtBox_save_path;

        private Button btn_select_folder;

        private Button btn_download;

        private Label lab_status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBox_files = new ListBox();
            this.lab_save_path = new Label();
            this.txtBox_save_path = new TextBox();
            this.btn_select_folder = new Button();
            this.btn_download = new Button();
            this.lab_status = new Label();
            base.SuspendLayout();
            this.listBox_files.Location = new Point(12, 12);
            this.listBox_files.Name = "listBox_files";
            this.listBox_files.Size = new Size(360, 160);
            this.listBox_files.TabIndex = 0;
            this.lab_save_path.Location = new Point(12, 185);
            this.lab_save_path.Name = "lab_save_path";
            this.lab_save_path.Size = new Size(70, 20);
            this.lab_save_path.Text = "Save Addr";
            this.txtBox_save_path.Location = new Point(88, 182);
            this.txtBox_save_path.Name = "txtBox_save_path";
            this.txtBox_save_path.Size = new Size(203, 21);
            this.txtBox_save_path.TabIndex = 1;
            this.btn_select_folder.Location = new Point(297, 181);
            this.btn_select_folder.Name = "btn_select_folder";
            this.btn_select_folder.Size = new Size(75, 23);
            this.btn_select_folder.TabIndex = 2;
            this.btn_select_folder.Text = "Select";
            this.btn_select_folder.UseVisualStyleBackColor = true;
            this.btn_select_folder.Click += new EventHandler(this.btn_select_folder_Click);
            this.btn_download.Location = new Point(297, 214);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new Size(75, 23);
            this.btn_download.TabIndex = 3;
            this.btn_download.Text = "Download";
            this.btn_download.UseVisualStyleBackColor = true;
            this.btn_download.Click += new EventHandler(this.btn_download_Click);
            this.lab_status.Location = new Point(12, 219);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new Size(279, 20);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(384, 249);
            base.Controls.Add(this.listBox_files);
            base.Controls.Add(this.lab_save_path);
            base.Controls.Add(this.txtBox_save_path);
            base.Controls.Add(this.btn_select_folder);
            base.Controls.Add(this.btn_download);
            base.Controls.Add(this.lab_status);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_FtpDownLoad";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ftp DownLoad";
            base.Load += new EventHandler(this.Fm_FtpDownLoad_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
