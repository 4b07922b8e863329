using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_VideoConvert : Form
    {
        private IContainer components;

        private Label lab_src;

        private TextBox txtBox_src;

        private Button btn_open_video;

        private Label lab_dst;

        private TextBox txtBox_dst;

        private Label lab_width;

        private NumericUpDown numUpDown_width;

        private Label lab_height;

        private NumericUpDown numUpDown_height;

        private Label lab_bitrate;

        private NumericUpDown numUpDown_bitrate;

        private ProgressBar progressBar_convert;

        private Label lab_status;

        private Button btn_start_convert;

        private Timer timer_convert;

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
            this.components = new Container();
            this.lab_src = new Label();
            this.txtBox_src = new TextBox();
            this.btn_open_video = new Button();
            this.lab_dst = new Label();
            this.txtBox_dst = new TextBox();
            this.lab_width = new Label();
            this.numUpDown_width = new NumericUpDown();
            this.lab_height = new Label();
            this.numUpDown_height = new NumericUpDown();
            this.lab_bitrate = new Label();
            this.numUpDown_bitrate = new NumericUpDown();
            this.progressBar_convert = new ProgressBar();
            this.lab_status = new Label();
            this.btn_start_convert = new Button();
            this.timer_convert = new Timer(this.components);
            ((ISupportInitialize)this.numUpDown_width).BeginInit();
            ((ISupportInitialize)this.numUpDown_height).BeginInit();
            ((ISupportInitialize)this.numUpDown_bitrate).BeginInit();
            base.SuspendLayout();
            this.lab_src.Location = new Point(12, 15);
            this.lab_src.Name = "lab_src";
            this.lab_src.Size = new Size(70, 20);
            this.lab_src.Text = "Video Addr";
            this.txtBox_src.Location = new Point(88, 12);
            this.txtBox_src.Name = "txtBox_src";
            this.txtBox_src.Size = new Size(250, 21);
            this.txtBox_src.TabIndex = 0;
            this.btn_open_video.Location = new Point(344, 11);
            this.btn_open_video.Name = "btn_open_video";
            this.btn_open_video.Size = new Size(90, 23);
            this.btn_open_video.TabIndex = 1;
            this.btn_open_video.Text = "Open Video";
            this.btn_open_video.UseVisualStyleBackColor = true;
            this.btn_open_video.Click += new EventHandler(this.btn_open_video_Click);
            this.lab_dst.Location = new Point(12, 45);
            this.lab_dst.Name = "lab_dst";
            this.lab_dst.Size = new Size(70, 20);
            this.lab_dst.Text = "Save Addr";
            this.txtBox_dst.Location = new Point(88, 42);
            this.txtBox_dst.Name = "txtBox_dst";
            this.txtBox_dst.Size = new Size(250, 21);
            this.txtBox_dst.TabIndex = 2;
            this.lab_width.Location = new Point(12, 75);
            this.lab_width.Name = "lab_width";
            this.lab_width.Size = new Size(70, 20);
            this.lab_width.Text = "Width";
            this.numUpDown_width.Location = new Point(88, 72);
            this.numUpDown_width.Maximum = 4096;
            this.numUpDown_width.Minimum = 1;
            this.numUpDown_width.Name = "numUpDown_width";
            this.numUpDown_width.Size = new Size(100, 21);
            this.numUpDown_width.TabIndex = 3;
            this.lab_height.Location = new Point(12, 105);
            this.lab_height.Name = "lab_height";
            this.lab_height.Size = new Size(70, 20);
            this.lab_height.Text = "Height";
            this.numUpDown_height.Location = new Point(88, 102);
            this.numUpDown_height.Maximum = 4096;
            this.numUpDown_height.Minimum = 1;
            this.numUpDown_height.Name = "numUpDown_height";
            this.numUpDown_height.Size = new Size(100, 21);
            this.numUpDown_height.TabIndex = 4;
            this.lab_bitrate.Location = new Point(12, 135);
            this.lab_bitrate.Name = "lab_bitrate";
            this.lab_bitrate.Size = new Size(70, 20);
            this.lab_bitrate.Text = "VideoBit";
            this.numUpDown_bitrate.Location = new Point(88, 132);
            this.numUpDown_bitrate.Maximum = 100000;
            this.numUpDown_bitrate.Minimum = 1;
            this.numUpDown_bitrate.Name = "numUpDown_bitrate";
            this.numUpDown_bitrate.Size = new Size(100, 21);
            this.numUpDown_bitrate.TabIndex = 5;
            this.progressBar_convert.Location = new Point(12, 165);
            this.progressBar_convert.Name = "progressBar_convert";
            this.progressBar_convert.Size = new Size(422, 20);
            this.lab_status.Location = new Point(12, 196);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new Size(326, 20);
            this.btn_start_convert.Location = new Point(344, 193);
            this.btn_start_convert.Name = "btn_start_convert";
            this.btn_start_convert.Size = new Size(90, 23);
            this.btn_start_convert.TabIndex = 6;
            this.btn_start_convert.Text = "StartConvert";
            this.btn_start_convert.UseVisualStyleBackColor = true;
            this.btn_start_convert.Click += new EventHandler(this.btn_start_convert_Click);
            this.timer_convert.Interval = 100;
            this.timer_convert.Tick += new EventHandler(this.timer_convert_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(446, 228);
            base.Controls.Add(this.lab_src);
            base.Controls.Add(this.txtBox_src);
            base.Controls.Add(this.btn_open_video);
            base.Controls.Add(this.lab_dst);
            base.Controls.Add(this.txtBox_dst);
            base.Controls.Add(this.lab_width);
            base.Controls.Add(this.numUpDown_width);
            base.Controls.Add(this.lab_height);
            base.Controls.Add(this.numUpDown_height);
            base.Controls.Add(this.lab_bitrate);
            base.Controls.Add(this.numUpDown_bitrate);
            base.Controls.Add(this.progressBar_convert);
            base.Controls.Add(this.lab_status);
            base.Controls.Add(this.btn_start_convert);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_VideoConvert";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Professional Video Convert";
            ((ISupportInitialize)this.numUpDown_width).EndInit();
            ((ISupportInitialize)this.numUpDown_height).EndInit();
            ((ISupportInitialize)this.numUpDown_bitrate).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
