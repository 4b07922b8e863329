/*
 * Lets the user pick a source video plus an output width, height and bitrate, starts the
 * conversion through Fm_SimpleVideoConvert.YB_Start_Video_Convert, and shows its progress. The
 * same YBLedPreivewMethod instance is passed to the start call and polled by the 100 ms timer, so
 * both steps act on one object. The start button stays disabled from a successful start until the
 * polled progress reaches 100.
 */
using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// 专业视频转换: like Fm_SimpleVideoConvert, with the output width, height and bitrate chosen
    /// here (they start at the stored conversion defaults).
    /// </summary>
    public partial class Fm_VideoConvert : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private YBLedPreivewMethod mYBLedPreivew = new YBLedPreivewMethod();

        public Fm_VideoConvert(FmMain_v2 fmmain)
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this.Owner = fmmain;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum,
            // so the stored defaults must lie in 1-4096 for width and height and 1-100000 for
            // bitrate.
            YBAppVideoConvertDefaultValueSettings yb_setting = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
            this.numUpDown_width.Value = yb_setting.Video_w;
            this.numUpDown_height.Value = yb_setting.Video_h;
            this.numUpDown_bitrate.Value = yb_setting.Video_bitrate;
        }

        private void btn_open_video_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtBox_src.Text = dlg.FileName;
                this.txtBox_dst.Text = "";
            }
        }

        private void btn_start_convert_Click(object sender, EventArgs e)
        {
            this.progressBar_convert.Value = 0;
            if (Fm_SimpleVideoConvert.YB_Start_Video_Convert(this.mYBLedPreivew, this.txtBox_src, this.txtBox_dst,
                (int)this.numUpDown_width.Value, (int)this.numUpDown_height.Value, (int)this.numUpDown_bitrate.Value))
            {
                // Only a true result starts polling; on false the button, label and timer stay as
                // they were.
                this.btn_start_convert.Enabled = false;
                this.lab_status.Text = GobalData.allcatalog.GetString("Video converting ......");
                this.timer_convert.Enabled = true;
            }
        }

        private void timer_convert_Tick(object sender, EventArgs e)
        {
            int progress = this.mYBLedPreivew.YB_Video_Convert_Progress();
            // Clamped to the bar's default 0-100 range, which Value would otherwise reject: 130
            // shows as 100 and -5 as 0.
            this.progressBar_convert.Value = Math.Max(0, Math.Min(100, progress));
            // Tests the raw value, so anything from 100 up ends polling, while a negative value
            // keeps the timer running.
            if (progress >= 100)
            {
                this.timer_convert.Enabled = false;
                this.btn_start_convert.Enabled = true;
                this.lab_status.Text = GobalData.allcatalog.GetString("Video convert finished!");
            }
        }
    }
}
