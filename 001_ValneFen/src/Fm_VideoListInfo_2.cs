/*
 * Shows the caller's list of videos and converts every entry to MP4 at a chosen quality level, one
 * file at a time, through YBLedPreivewMethod. The start button resets the shared counters and runs
 * ThreadProc_ConvertVideo on the UI thread. That loop starts each conversion and keeps pumping
 * messages with DoEvents so timer_Video_Convert_Tick can run. Each tick polls the converter's
 * progress. When a file reaches 100, the tick writes the output path back into the list, advances
 * g_convert_file_count and sets g_Convert_Over_Tag so the loop starts the next file. Finishing
 * sets DialogResult to OK; cancelling or closing stops the converter and deletes the partial
 * output.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using ValneFen.YBProgram;



using XPTable.Models;


using YBLog;


namespace ValneFen
{
	public partial class Fm_VideoListInfo_2 : Form
	{
        /// <summary>
        /// Each entry is a string[] with the source path at [0] and a remark at [1]; after a file
        /// converts, [0] is overwritten with the output path.
        /// </summary>
        ArrayList m_VideoList = new ArrayList();
        /// <summary>
        /// Holds control properties for the gettext localizer, which the constructor fills through
        /// Localize.
        /// </summary>
        GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();
        private YBOperateLog m_OperateLog;
        /// <summary>
        /// Taken from GobalData in the constructor; the catch blocks write to it with the form and
        /// method names.
        /// </summary>
        private YBErrorLog g_YB_ErrorLog = null;
        private bool _isConvert_Tag = false;
        private System.Threading.Thread m_DisplayProgressThread = null;
        private int g_progress_val = 0;
        private YBLedPreivewMethod mYBLedPreivew;
        /// <summary>
        /// Index into m_VideoList of the file now being converted; it also counts finished or
        /// failed files, which the progress formula relies on.
        /// </summary>
        private int g_convert_file_count = 0;
        /// <summary>
        /// Number of files to convert, set from m_VideoList.Count when conversion starts; the
        /// progress maths divides 100 by it.
        /// </summary>
        private int g_file_total = 0;
        /// <summary>
        /// Video bitrate picked from the quality radio buttons at start, applied to every file in
        /// the batch.
        /// </summary>
        private int g_video_bitrate = 0;
        /// <summary>
        /// Set by YB_Close_Thread; both loop conditions in ThreadProc_ConvertVideo test it, so it
        /// ends the batch.
        /// </summary>
        private bool g_stopConver_Tag = false;
        /// <summary>
        /// True means no conversion is running and the next file may start; the timer sets it after
        /// a file completes, the loop clears it before starting one.
        /// </summary>
        private bool g_Convert_Over_Tag = false;
        /// <summary>
        /// Output path of the file now converting; YB_Close_Thread deletes this file on cancel, and
        /// the timer copies it into m_VideoList on completion.
        /// </summary>
        private string g_video_conv_filename = "";

        /// <summary>
        /// Source paths whose YB_Video_Convert call returned false; it is cleared at the start of
        /// each batch and is public for the caller to read.
        /// </summary>
        public ArrayList m_ErrorList = new ArrayList();

        /// <summary>
        /// Screen whose soft_width and soft_height bound the output size of each video.
        /// </summary>
        YBProgram.YBScreen g_yb_screen;
        
        /// <summary>
        /// Localize must run after InitializeComponent, because it walks controls that only exist
        /// once that call has created them.
        /// </summary>
        public Fm_VideoListInfo_2(ArrayList videolist, YBScreen screen)
        {
            // 创建Form
            InitializeComponent();
            // 加载多语言接口
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);

            // Only the reference is stored, so the path replacements made during conversion land
            // in the caller's own string arrays.
            this.m_VideoList = videolist;
            this.g_yb_screen = screen;

            this.mYBLedPreivew = new YBLedPreivewMethod();
            g_YB_ErrorLog = GobalData.gdata_YB_ErrorLog;
        }

        private void Init_Form_LocationPoint()
        {
            int sw = 0, sh = 0, location_x = 0, location_y = 0;
            Rectangle rect = Screen.PrimaryScreen.Bounds;
            sw = rect.Width;
            sh = Screen.PrimaryScreen.Bounds.Height;

            location_x = (sw - this.Width) / 2;
            location_y = (sh - this.Height) - 50;

            this.Left = location_x;
            this.Top = location_y;
        }

        // 载入表格
        private void OnLoadTable()
        {
            // BeginUpdate/EndUpdate wrap the rebuild so the table redraws once, after the columns
            // and rows are both in place.
            table_VideoList.BeginUpdate();

            //------------------------
            // 字体列样式
            //------------------------
            XPTable.Models.TextColumn colName = new XPTable.Models.TextColumn(GobalData.allcatalog.GetString("FileName"), 300);
            colName.Editable = false;

            XPTable.Models.TextColumn colDesc = new XPTable.Models.TextColumn(GobalData.allcatalog.GetString("Remark"), 200);
            colDesc.Editable = false;

            //------------------------
            // 初始化表格文件字体列
            //------------------------
            this.table_VideoList.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { colName, colDesc });

            // 填充表格内容
            string[] strDataAry0 = new string[2];
            // Builds one row per list entry with two read-only cells, file name and remark, whose
            // headers come from the translation catalog.
            int tblRowMax = this.m_VideoList.Count;
            XPTable.Models.Row[] rows = new XPTable.Models.Row[tblRowMax];

            //--------------------------------
            // 填表格数据源
            //--------------------------------
            for (int i = 0; i < tblRowMax; i++)
            {
                // Each entry must be a string[] with at least two elements, or the cast or the [1]
                // index throws.
                strDataAry0 = (string[])m_VideoList[i];
                rows[i] = new XPTable.Models.Row();
                XPTable.Models.Cell[] cs = new XPTable.Models.Cell[]{
                new XPTable.Models.Cell(strDataAry0[0]),
                new XPTable.Models.Cell(strDataAry0[1])
                };

                rows[i].Cells.AddRange(cs);
            }

            XPTable.Models.TableModel model = new XPTable.Models.TableModel(rows);
            model.RowHeight = 21;

            this.table_VideoList.TableModel = model;

            table_VideoList.EndUpdate();
        }

        void Fm_VideoListInfo_Load(object sender, EventArgs e)
        {
            // Fills the table, then shows the first row's path and its proposed output name; this
            // indexes Rows[0], so the list must not be empty.
            this.OnLoadTable();

            //--------------------------------
            // 视频列表获取第一个视频源路径名称，用视频源文件名加后缀名作为转换后的视频文件
            //--------------------------------
            string video_filepath = this.table_VideoList.TableModel.Rows[0].Cells[0].Row.Cells[0].Text;

            this.tb_video_filepath.Text = video_filepath;
            this.tb_video_covert_filepath.Text = convertfilename(2, video_filepath);
        }

        /// <summary>
        /// Only a non-OK close cleans up. After a successful batch the converted files stay; on
        /// Cancel, btn_Cancel_Click and then this handler both run YB_Close_Thread.
        /// </summary>
        void Fm_VideoListInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(this.DialogResult != DialogResult.OK)
            {
                this.YB_Close_Thread();
            }
        }

        /// <summary>
        /// The Add button is hidden but is the AcceptButton, so Enter triggers it; it stops any
        /// conversion before the dialog closes with OK.
        /// </summary>
        void btn_Add_Click(object sender, EventArgs e)
        {
            this.YB_Close_Thread();
        }

        /// <summary>
        /// Stops the converter and deletes the partial output before the button's Cancel result
        /// closes the form.
        /// </summary>
        void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.YB_Close_Thread();
        }

        void table_VideoList_CellClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
            //--------------------------------
            // 视频列表获取第一个视频源路径名称，用视频源文件名加后缀名作为转换后的视频文件
            //--------------------------------
            string video_filepath = this.table_VideoList.TableModel.Rows[e.Row].Cells[0].Row.Cells[0].Text;

            // The clicked row only changes what the two text boxes show; the batch still converts
            // every entry in order.
            this.tb_video_filepath.Text = video_filepath;
            this.tb_video_covert_filepath.Text = convertfilename(2, video_filepath);
        }

        /// <summary>
        /// Runs the whole batch synchronously from this click; the form stays responsive only
        /// through the DoEvents calls inside ThreadProc_ConvertVideo.
        /// </summary>
        void btn_start_convert_Click(object sender, EventArgs e)
        {
            // The timer is turned off before the counters reset, so no tick from an earlier run
            // reads the new state halfway through.
            timer_Video_Convert.Enabled = false;
            
            int count = this.m_VideoList.Count;
            
            this.g_file_total = count;
            this.g_convert_file_count = 0;
            
            // 获取转换码率
            this.g_video_bitrate = YB_Get_Video_Convert_Bitrate();

            btn_start_convert.Enabled = false;

            this.progressBar_convert.Value = 0;
            this.g_stopConver_Tag = false;

            // Marks the converter as idle, so the inner loop of ThreadProc_ConvertVideo starts the
            // first file at once.
            this.g_Convert_Over_Tag = true;


            ThreadProc_ConvertVideo();
        }

        /// <summary>
        /// Output path from a source path: same folder, the name plus "_Convert_" and the quality
        /// letter, and an extension chosen by n (0–8, in the same order as the format combo box).
        /// Any other n gives no extension.
        /// </summary>
        public string convertfilename(int n, string s)
        {
            string extstr = "";
            string add_str = "";
            switch (n)
            {
                case 0:
                    extstr = ".avi";
                    break;
                case 1:
                    extstr = ".mpeg";
                    break;
                case 2:
                    extstr = ".mp4";
                    break;
                case 3:
                    extstr = ".mov";
                    break;
                case 4:
                    extstr = ".mkv";
                    break;
                case 5:
                    extstr = ".flv";
                    break;
                case 6:
                    extstr = ".wmv";
                    break;
                case 7:
                    extstr = ".webm";
                    break;
                case 8:
                    extstr = ".3gp";
                    break;
            }

            // Read from the radio buttons at call time, so the name follows whatever quality is
            // selected at that moment.
            string tempstr = YB_Get_Video_Convert_Quality();

            // Example: n = 2, "D:\v\clip.avi" with Middle Quality selected gives
            // "D:\v\clip_Convert_M.mp4".
            add_str = Path.Combine(Path.GetDirectoryName(s), Path.GetFileNameWithoutExtension(s) + "_Convert_" + tempstr + extstr);
            return add_str;
        }

        #region 转换视频格式

        private void ThreadProc_DisplayProgress()
        {
            MethodInvoker invoket = null;
            try
            {
                while (this.g_progress_val < 100 && this._isConvert_Tag)
                {
                    this.g_progress_val = mYBLedPreivew.YB_Video_Convert_Progress();
                    
                    if (invoket == null)
                    {
                        invoket = new MethodInvoker(() =>
                        {
                            this.progressBar_convert.Value = this.g_progress_val;

                            if (this.g_progress_val == 100)
                            {
                                this.btn_start_convert.Enabled = true;
                                this._isConvert_Tag = false;
                            }   
                        });
                    }

                    this.BeginInvoke(invoket);

                    System.Threading.Thread.Sleep(50);
                }
            }
            catch (Exception se)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_VideoListInfo_2", "ThreadProc_DisplayProgress", se.Message);
            }
            
        }

        /// <summary>
        /// Every setting except the bitrate and the output size comes from the global default
        /// conversion settings.
        /// </summary>
        private void ThreadProc_ConvertVideo()
        {
            ValneFen.Settings.YBAppVideoConvertDefaultValueSettings yb_setting = GobalData.gdata_YB_VideoConv_Default_Value_Settings;

            this.m_ErrorList.Clear();

            // Each pass rebuilds the encode info from the defaults, so the output size set for one
            // file does not carry over to the next.
            while (this.g_convert_file_count < this.g_file_total && !this.g_stopConver_Tag)
            {
                YB_EncodeConvet_Info src_enc_info = new YB_EncodeConvet_Info();

                src_enc_info.apppath = System.Windows.Forms.Application.StartupPath + "\\lib";

                src_enc_info.srcname = ((string[])m_VideoList[this.g_convert_file_count])[0];
                src_enc_info.dstname = convertfilename(2, src_enc_info.srcname);

                src_enc_info.Video_Size = yb_setting.Video_Size;
                src_enc_info.Video_w = yb_setting.Video_w;
                src_enc_info.Video_h = yb_setting.Video_h;
                src_enc_info.Video_Strecth = yb_setting.Video_Strecth;

                src_enc_info.Video_codec = yb_setting.Video_codec;
                src_enc_info.Video_bitrate = this.g_video_bitrate;

                src_enc_info.Video_Container = yb_setting.Video_Container;
                src_enc_info.Video_FPS = yb_setting.Video_FPS;
                src_enc_info.Video_AspectRatio = yb_setting.Video_AspectRatio;

                src_enc_info.Audio_bitrate = yb_setting.Audio_bitrate;
                src_enc_info.Audio_Channels = yb_setting.Audio_Channels;
                src_enc_info.Audio_codec = yb_setting.Audio_codec;
                src_enc_info.Audio_SampleRate = yb_setting.Audio_SampleRate;

                this.g_video_conv_filename = src_enc_info.dstname;

                // Lets queued messages run, which includes timer ticks and the Cancel button,
                // while this method holds the UI thread.
                System.Windows.Forms.Application.DoEvents();

                // Starts a file only while the converter is idle. A successful start leaves the
                // flag false, so this loop exits and the outer loop waits for the timer to report
                // completion.
                while (this.g_Convert_Over_Tag && this.g_convert_file_count < this.g_file_total && !this.g_stopConver_Tag)
                {
                    // Cleared before the start call, so the loop does not start the same file
                    // twice while it is converting.
                    this.g_Convert_Over_Tag = false;

                    src_enc_info.srcname = ((string[])m_VideoList[this.g_convert_file_count])[0];
                    src_enc_info.dstname = convertfilename(2, src_enc_info.srcname);
                    this.g_video_conv_filename = src_enc_info.dstname;

                    if (this.mYBLedPreivew == null)
                    {
                        this.mYBLedPreivew = new YBLedPreivewMethod();
                    }

                    YBObjectPreview.YBPPicInfo m_PicInfo = new YBObjectPreview.YBPPicInfo();
                    // Reads the source video's width and height into m_PicInfo for the size
                    // calculation below.
                    YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(src_enc_info.srcname, this.g_yb_screen, out m_PicInfo);

                    Size m_VideoSize = new Size(m_PicInfo.width, m_PicInfo.height);
                    Size m_TargetSize = new Size(yb_setting.Video_w, yb_setting.Video_h);
                    Size m_ScreenSize = new Size(this.g_yb_screen.soft_width, this.g_yb_screen.soft_height);

                    Size temp_newsize = m_TargetSize;
                    // Derives the final size from the screen size, the default target size and the
                    // source size, and this replaces the default width and height.
                    temp_newsize = YBLedFormPubMethod.YB_ConvertVideo_Get_VideoSize_By_ScreenSize(m_ScreenSize, m_TargetSize, m_VideoSize);

                    src_enc_info.Video_w = temp_newsize.Width;
                    src_enc_info.Video_h = temp_newsize.Height;

                    // Only starts the conversion; progress is read later through
                    // YB_Video_Convert_Progress in the timer.
                    bool blret = mYBLedPreivew.YB_Video_Convert(src_enc_info);

                    // When a start fails, the source is recorded and skipped, and the flag stays
                    // true, so the inner loop moves straight on to the next file.
                    if (!blret)
                    {
                        this.m_ErrorList.Add(src_enc_info.srcname);
                        this.g_convert_file_count += 1;
                        this.g_Convert_Over_Tag = true;
                    }

                    // Re-enabled after each start, because the tick turns itself off while it
                    // runs.
                    timer_Video_Convert.Enabled = true;

                    System.Windows.Forms.Application.DoEvents();

                    Thread.Sleep(600);
                }

                // The outer loop polls every 600 ms until the timer advances the count past the
                // last file or a cancel sets the stop flag.
                Thread.Sleep(600);
            }

            // After a cancel the dialog result is Cancel, and the caller's list is left with
            // whatever paths were replaced so far.
            if (this.g_stopConver_Tag)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Setting DialogResult on a modal form closes it, and the caller receives OK.
            this.YB_VideoListInfo_2_Convert_Return_Dialog_1();
        }

        private void ThreadProc_ConvertVideo_1()
        {
            ValneFen.Settings.YBAppVideoConvertDefaultValueSettings yb_setting = GobalData.gdata_YB_VideoConv_Default_Value_Settings;

            double one_size = 0.0;

            this.m_ErrorList.Clear();
            
            while (this.g_convert_file_count < this.g_file_total)
            {

                YB_EncodeConvet_Info src_enc_info = new YB_EncodeConvet_Info();

                src_enc_info.apppath = System.Windows.Forms.Application.StartupPath + "\\lib";

                src_enc_info.srcname = ((string[])m_VideoList[this.g_convert_file_count])[0];
                src_enc_info.dstname = convertfilename(2, src_enc_info.srcname);

                src_enc_info.Video_Size = yb_setting.Video_Size;
                src_enc_info.Video_w = yb_setting.Video_w;
                src_enc_info.Video_h = yb_setting.Video_h;
                src_enc_info.Video_Strecth = yb_setting.Video_Strecth;
                
                src_enc_info.Video_codec = yb_setting.Video_codec;
                src_enc_info.Video_bitrate = this.g_video_bitrate;
                
                src_enc_info.Video_Container = yb_setting.Video_Container;
                src_enc_info.Video_FPS = yb_setting.Video_FPS;
                src_enc_info.Video_AspectRatio = yb_setting.Video_AspectRatio;

                src_enc_info.Audio_bitrate = yb_setting.Audio_bitrate;
                src_enc_info.Audio_Channels = yb_setting.Audio_Channels;
                src_enc_info.Audio_codec = yb_setting.Audio_codec;
                src_enc_info.Audio_SampleRate = yb_setting.Audio_SampleRate;

                this.g_video_conv_filename = src_enc_info.dstname;

                this.g_Convert_Over_Tag = false;

                if (this.mYBLedPreivew == null)
                {
                    this.mYBLedPreivew = new YBLedPreivewMethod();
                }

                bool blret = mYBLedPreivew.YB_Video_Convert(src_enc_info);

                if (!blret)
                {
                    this.m_ErrorList.Add(src_enc_info.srcname);
                    this.g_convert_file_count += 1;
                }

                int g_cnt_progress = 0;

                while (g_cnt_progress < 100 && blret && !this.g_stopConver_Tag)
                {
                    System.Windows.Forms.Application.DoEvents();

                    g_cnt_progress = mYBLedPreivew.YB_Video_Convert_Progress();

                    int whole_cnt = 100 / this.g_file_total;
                    one_size = ((double)g_cnt_progress) / 100.0;
                    whole_cnt = (int)(one_size * whole_cnt) + this.g_convert_file_count * whole_cnt;

                    if (g_cnt_progress == 100)
                    {
                        ((string[])m_VideoList[this.g_convert_file_count])[0] = src_enc_info.dstname;
                        this.g_convert_file_count += 1;
                        this.g_Convert_Over_Tag = true;

                        whole_cnt = this.g_convert_file_count * whole_cnt;

                        if (this.g_convert_file_count == this.g_file_total)
                        {
                            whole_cnt = 100;
                        }
                    }

                    if (whole_cnt >= 0 && whole_cnt <= 100)
                    {
                        this.YB_VideoListInfo_2_Progress_Show(whole_cnt);
                    }

                    System.Threading.Thread.Sleep(500);
                }

                System.Threading.Thread.Sleep(100);
            }

            this.YB_VideoListInfo_2_Convert_Return_Dialog();
        }

        /// <summary>
        /// Returns the letter "L", "M" or "H" used in output names; it falls back to "L" if no
        /// button is checked.
        /// </summary>
        private string YB_Get_Video_Convert_Quality()
        {
            string temp_video_str = "L";
            if (this.radioButton_low_level.Checked)
            {
                temp_video_str = "L";
            }
            if (this.radioButton_middle_level.Checked)
            {
                temp_video_str = "M";
            }
            if (this.radioButton_high_level.Checked)
            {
                temp_video_str = "H";
            }

            return temp_video_str;
        }
        
        /// <summary>
        /// Returns a bitrate by quality: Low 1500, Middle 2000, High 3000, and 2000 if no button is
        /// checked.
        /// </summary>
        private int YB_Get_Video_Convert_Bitrate()
        {
            int bitrate_val = 2000;
            if (this.radioButton_low_level.Checked)
            {
                bitrate_val = 1500;
            }
            if (this.radioButton_middle_level.Checked)
            {
                bitrate_val = 2000;
            }
            if (this.radioButton_high_level.Checked)
            {
                bitrate_val = 3000;
            }
            
            return bitrate_val;
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on the button that loses the check as well as the one that gains
        /// it; the Checked test lets only the newly chosen one rename.
        /// </summary>
        void radioButton_low_level_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_low_level.Checked)
            {
                string ConvertFilename = this.tb_video_covert_filepath.Text.Trim();
                if (ConvertFilename != "")
                {
                    string tempFilename = Path.GetFileNameWithoutExtension(ConvertFilename);
                    // Removes any existing quality suffix first, so "clip_Convert_M" becomes
                    // "clip" before the new suffix is added.
                    tempFilename = tempFilename.Replace("_Convert_L", "");
                    tempFilename = tempFilename.Replace("_Convert_M", "");
                    tempFilename = tempFilename.Replace("_Convert_H", "");
                    
                    // Example: "D:\v\clip_Convert_M.mp4" becomes "D:\v\clip_Convert_L.mp4"; this
                    // updates only the text box, and conversion names still come from
                    // convertfilename.
                    string newFileName = Path.GetDirectoryName(ConvertFilename) + "\\" + tempFilename + "_Convert_L" + Path.GetExtension(ConvertFilename);
                    
                    this.tb_video_covert_filepath.Text = newFileName;
                }
            }
        }

        void radioButton_middle_level_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_middle_level.Checked)
            {
                string ConvertFilename = this.tb_video_covert_filepath.Text.Trim();
                if (ConvertFilename != "")
                {
                    string tempFilename = Path.GetFileNameWithoutExtension(ConvertFilename);
                    tempFilename = tempFilename.Replace("_Convert_L", "");
                    tempFilename = tempFilename.Replace("_Convert_M", "");
                    tempFilename = tempFilename.Replace("_Convert_H", "");

                    string newFileName = Path.GetDirectoryName(ConvertFilename) + "\\" + tempFilename + "_Convert_M" + Path.GetExtension(ConvertFilename);

                    this.tb_video_covert_filepath.Text = newFileName;
                }
            }
        }

        void radioButton_high_level_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_high_level.Checked)
            {
                string ConvertFilename = this.tb_video_covert_filepath.Text.Trim();
                if (ConvertFilename != "")
                {
                    string tempFilename = Path.GetFileNameWithoutExtension(ConvertFilename);
                    tempFilename = tempFilename.Replace("_Convert_L", "");
                    tempFilename = tempFilename.Replace("_Convert_M", "");
                    tempFilename = tempFilename.Replace("_Convert_H", "");

                    string newFileName = Path.GetDirectoryName(ConvertFilename) + "\\" + tempFilename + "_Convert_H" + Path.GetExtension(ConvertFilename);

                    this.tb_video_covert_filepath.Text = newFileName;
                }
            }
        }

        private void YB_VideoListInfo_2_Progress_Show_1(int val)
        {
            progressBar_convert.Value = val;
        }

        /// <summary>
        /// Runs on the UI thread, where it closes the modal dialog with OK.
        /// </summary>
        private void YB_VideoListInfo_2_Convert_Return_Dialog_1()
        {
            this.DialogResult = DialogResult.OK;
        }

        private void YB_VideoListInfo_2_Progress_Show(int val)
        {
            //--------------------------------
            // 通过委托设置窗体上的控件
            //--------------------------------
            MethodInvoker invoket = new MethodInvoker(() =>
            {
                progressBar_convert.Value = val;
            });
            this.BeginInvoke(invoket);
        }

        private void YB_VideoListInfo_2_Convert_Return_Dialog()
        {
            //--------------------------------
            // 通过委托设置窗体反回值
            //--------------------------------
            MethodInvoker invoket = new MethodInvoker(() =>
            {
                this.DialogResult = DialogResult.OK;
            });
            this.BeginInvoke(invoket);
        }

        /// <summary>
        /// Stop sequence for the converter: stop the timer so no more ticks advance the batch, stop
        /// the external conversion, wait, delete the current output, then set the stop flag.
        /// </summary>
        private void YB_Close_Thread()
        {
            try
            {
                this.timer_Video_Convert.Stop();

                YBObjectPreview.YBObjPreview.YB_Led_Stop_Convert_Video();
                // The delete comes after the stop call and this one-second wait, giving the
                // converter time to end before its partial file is removed.
                Thread.Sleep(1000);

                if (File.Exists(this.g_video_conv_filename))
                {
                    File.Delete(this.g_video_conv_filename);
                }

                // This is set last, so if any earlier step throws, the catch logs it and the flag
                // stays false.
                this.g_stopConver_Tag = true;
            }
            catch (Exception se)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_VideoListInfo_2", "YB_Led_Stop_Convert_Video", se.Message);
            }
        }

        /// <summary>
        /// Polls the progress of the current file. It updates the bar and, when the file reaches
        /// 100, records the output path and lets ThreadProc_ConvertVideo start the next one.
        /// </summary>
        private void timer_Video_Convert_Tick(object sender, EventArgs e)
        {
            // Disabled at entry so the timer cannot fire again while this handler is still
            // running.
            this.timer_Video_Convert.Enabled = false;
            
            try
            {
                double one_size = 0.0;
                int g_cnt_progress = 0;

                g_cnt_progress = this.mYBLedPreivew.YB_Video_Convert_Progress();

                // Each file owns 100 / total percent of the bar. With 3 files that is 33; at 50%
                // of the second file, 16 + 1 × 33 = 49.
                int whole_cnt = 100 / this.g_file_total;
                one_size = ((double)g_cnt_progress) / 100.0;
                whole_cnt = (int)(one_size * whole_cnt) + this.g_convert_file_count * whole_cnt;

                // 100 means the current file is done.
                if (g_cnt_progress == 100)
                {
                    // The bound check guards the write into the caller's list.
                    if (this.g_convert_file_count < this.m_VideoList.Count)
                    {                        
                        ((string[])this.m_VideoList[this.g_convert_file_count])[0] = this.g_video_conv_filename;
                    }

                    this.g_convert_file_count += 1;

                    // Tells the inner loop of ThreadProc_ConvertVideo that the converter is idle
                    // and it may start the next file.
                    this.g_Convert_Over_Tag = true;

                    whole_cnt = this.g_convert_file_count * whole_cnt;

                    if (this.g_convert_file_count == this.g_file_total)
                    {
                        whole_cnt = 100;
                        // Returns without re-enabling, so polling ends once the last file
                        // completes.
                        return;
                    }
                }

                // Values outside 0–100 are skipped, and the bar keeps its previous value.
                if (whole_cnt >= 0 && whole_cnt <= 100)
                {
                    this.YB_VideoListInfo_2_Progress_Show_1(whole_cnt);
                }
            }
            catch (Exception se)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_VideoList_2", "timer_Video_Convert_Tick", se.Message);
            }

            // Reached after a normal tick or a logged exception, so polling resumes every 500 ms.
            this.timer_Video_Convert.Enabled = true;
        }
    }
}
