/*
 * Converts one video with the stored conversion defaults and shows its progress. Start resets the
 * bar and passes the default size and bitrate to YB_Start_Video_Convert. That method checks the
 * source, derives a destination when none is given, builds the encoder settings and starts the
 * conversion. On success Start is disabled and a timer polls the same preview instance until it
 * reports 100, then re-enables Start. Choosing a new source clears the destination so a fresh name
 * is derived for it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// 简易视频转换: converts one video with the stored conversion defaults through
    /// YBLedPreivewMethod, as Fm_VideoListInfo_2 does, and shows the progress. Start without an
    /// existing source file only asks for one. The output goes beside the source as
    /// name_Convert.mp4 unless another path is given.
    /// </summary>
    public partial class Fm_SimpleVideoConvert : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private YBLedPreivewMethod mYBLedPreivew = new YBLedPreivewMethod();

        public Fm_SimpleVideoConvert(FmMain_v2 fmmain)
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this.Owner = fmmain;
        }

        /// <summary>
        /// Fills the encoder settings from GobalData's conversion defaults, with the given size and
        /// bitrate, and starts the conversion. False when the source is missing or the encoder
        /// does not start; otherwise the caller polls YB_Video_Convert_Progress.
        /// </summary>
        internal static bool YB_Start_Video_Convert(YBLedPreivewMethod preview, TextBox src, TextBox dst, int width, int height, int bitrate)
        {
            // The trimmed path is checked first, so a missing or empty source returns false before
            // the destination box or encoder is touched, and the caller leaves Start enabled.
            if (!File.Exists(src.Text.Trim()))
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a video file!"));
                return false;
            }
            if (dst.Text.Trim() == "")
            {
                // For example, a source of C:\v\clip.avi gives C:\v\clip_Convert.mp4; the name is
                // written back into the box, so later starts reuse it until a new source is
                // opened.
                dst.Text = Path.Combine(Path.GetDirectoryName(src.Text.Trim()), Path.GetFileNameWithoutExtension(src.Text.Trim()) + "_Convert.mp4");
            }
            YBAppVideoConvertDefaultValueSettings yb_setting = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
            YB_EncodeConvet_Info enc_info = new YB_EncodeConvet_Info();
            // The encoder is given the lib folder beside the executable as its application path.
            enc_info.apppath = Application.StartupPath + "\\lib";
            enc_info.srcname = src.Text.Trim();
            enc_info.dstname = dst.Text.Trim();
            enc_info.Video_Size = yb_setting.Video_Size;
            enc_info.Video_w = width;
            enc_info.Video_h = height;
            enc_info.Video_Strecth = yb_setting.Video_Strecth;
            enc_info.Video_codec = yb_setting.Video_codec;
            enc_info.Video_bitrate = bitrate;
            enc_info.Video_Container = 2;
            enc_info.Video_FPS = yb_setting.Video_FPS;
            enc_info.Video_AspectRatio = yb_setting.Video_AspectRatio;
            enc_info.Audio_bitrate = yb_setting.Audio_bitrate;
            enc_info.Audio_Channels = yb_setting.Audio_Channels;
            enc_info.Audio_codec = yb_setting.Audio_codec;
            enc_info.Audio_SampleRate = yb_setting.Audio_SampleRate;
            // Progress is read later from this same preview instance, so callers must poll the
            // instance they passed in here.
            return preview.YB_Video_Convert(enc_info);
        }

        private void btn_open_video_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtBox_src.Text = dlg.FileName;
                // Clearing the box makes YB_Start_Video_Convert derive a name beside the new
                // source instead of keeping the previous one.
                this.txtBox_dst.Text = "";
            }
        }

        private void btn_start_convert_Click(object sender, EventArgs e)
        {
            // Only the size and bitrate are taken from here; the helper reads the other defaults
            // itself.
            YBAppVideoConvertDefaultValueSettings yb_setting = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
            // Reset so a new run does not start from the previous run's value.
            this.progressBar_convert.Value = 0;
            if (YB_Start_Video_Convert(this.mYBLedPreivew, this.txtBox_src, this.txtBox_dst, yb_setting.Video_w, yb_setting.Video_h, yb_setting.Video_bitrate))
            {
                this.btn_start_convert.Enabled = false;
                this.lab_status.Text = GobalData.allcatalog.GetString("Video converting ......");
                // Start stays disabled until a tick reads 100, so this button cannot start a
                // second conversion on the same instance mid-run.
                this.timer_convert.Enabled = true;
            }
        }

        private void timer_convert_Tick(object sender, EventArgs e)
        {
            int progress = this.mYBLedPreivew.YB_Video_Convert_Progress();
            // Clamped to 0-100, so a reading of -1 shows as 0 and 105 as 100.
            this.progressBar_convert.Value = Math.Max(0, Math.Min(100, progress));
            // The raw reading is tested, so anything above 100 also ends the run, while a negative
            // reading keeps the timer polling.
            if (progress >= 100)
            {
                this.timer_convert.Enabled = false;
                this.btn_start_convert.Enabled = true;
                this.lab_status.Text = GobalData.allcatalog.GetString("Video convert finished!");
            }
        }
    }
}
