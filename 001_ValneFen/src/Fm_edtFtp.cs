/*
 * Uploads a local folder tree to an FTP server on a background thread with the EnterpriseDT
 * FTPClient, and shows per-file progress, overall progress and a log on the form. A click or
 * YB_Up_Project_To_SDCard starts a worker, normally Ftp_UnLoad_Thread_Proc_3. The worker queues a
 * UI reset that counts the local files, connects through YB_Init_FTP, then walks the folder
 * recursively in Ftp_Upload_Dir. The client's events feed shared fields: the transfer-start
 * handler records the file length, the reply handler records a 226 code, and the completion
 * handler turns that code into a per-file result and advances the total. Control updates are
 * posted to the UI thread with BeginInvoke, and a failed attempt sets _reconn_tag so the worker's
 * finally block sleeps and calls itself again up to the configured retry count.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using ValneFen.Settings;
using ValneFen.ftp;
using YBLog;

namespace ValneFen
{
    public partial class Fm_edtFtp : Form
    {

        /// <summary>
        /// Store passed to Localizer.Localize in the constructor together with this form and the
        /// shared catalog.
        /// </summary>
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();
        /// <summary>
        /// The worker started by the upload button; its IsAlive check stops a second click from
        /// starting another upload. Threads started by YB_Up_Project_To_SDCard are not stored here.
        /// </summary>
        private Thread _upload_Thread = null;
        /// <summary>
        /// Set when an attempt throws or Ftp_Upload_Dir returns false, then read and cleared in the
        /// workers' finally blocks to decide on a retry.
        /// </summary>
        private bool _reconn_tag = false;
        /// <summary>
        /// Retries made so far by Ftp_UnLoad_Thread_Proc_1 or _3; it is cleared only when the limit
        /// in _ftp_reconn_count is reached.
        /// </summary>
        private int _local_reconn_count = 0;
        /// <summary>
        /// Replaced by FTP_reconn_count from the settings in Load. With 3, a failing upload runs at
        /// most four times: the first try plus three retries.
        /// </summary>
        private int _ftp_reconn_count = 3; //默认值为3次
        /// <summary>
        /// In milliseconds and passed to Thread.Sleep; the log message divides it by 1000, so 3000
        /// is shown as 3 seconds.
        /// </summary>
        private int _reconn_interval = 3000; //循环重连的时间间隔
        private int _ftp_port = 0;
        /// <summary>
        /// Local root of the upload, set by the constructor, the folder dialog or
        /// YB_Up_Project_To_SDCard. An empty string blocks the upload button.
        /// </summary>
        private string _select_dirpath = "";
        private string _ftp_ip = "";
        private string _ftp_user = "";
        private string _ftp_pwd = "";
        /// <summary>
        /// Number of local files, set on the UI thread by the reset each worker queues first; the
        /// completion handler divides by it.
        /// </summary>
        private int _file_total = 0;
        /// <summary>
        /// Files finished so far, counted on the UI thread in YB_FtpUploadfileFinished. It is reset
        /// to 0 when it reaches _file_total or when Ftp_UnLoad_Thread_Proc_3 starts.
        /// </summary>
        private int _file_upload_count = 0;
        private int _progress_singlefile_val = 0;
        private int _progress_total_val = 0;
        /// <summary>
        /// Zero means no transfer is in progress, so g_edtFtp_BytesTransferred skips the progress
        /// update and never divides by zero.
        /// </summary>
        private long _single_file_len = 0; //正在上传的文件长度
        /// <summary>
        /// Stays -1 until the reply handler sees 226 during the current transfer. The completion
        /// handler reads it and puts it back to -1, so each file needs its own 226.
        /// </summary>
        private int _upload_file_code = -1;
        private YBErrorLog g_YB_ErrorLog = null;
        /// <summary>
        /// Created in Load and used here only to count local files in the workers' reset step.
        /// </summary>
        private FtpHelper g_Ftp_Helper = null;
        /// <summary>
        /// Current client, replaced by each YB_Init_FTP call and each btn_conn click, and shared
        /// between the worker and btn_sel_file.
        /// </summary>
        private FTPClient g_edtFtp = null;
        //----- 编辑数据类的类对象-------
        private YBAppSoftXmlDateLayer g_YB_AppSoft_Xml_DataLayer = null;
        /// <summary>
        /// Shared settings object from GobalData; the menu handler edits it in place before saving
        /// it to XML.
        /// </summary>
        public YBAppSoftFTPSettings g_YB_FTP_Settings = null;
        private string g_yb_appsoft_ftp_settings_xml_path = "";

        /// <summary>
        /// Only stores the path and fetches the shared settings here. Load copies the connection
        /// values into fields and creates g_Ftp_Helper, which the workers' reset step uses.
        /// </summary>
        public Fm_edtFtp(string file_upload_path)
        {
            InitializeComponent();
            // Localizes the controls right after InitializeComponent has created them.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            _select_dirpath = file_upload_path;
            if (g_YB_ErrorLog == null)
            {
                g_YB_ErrorLog = new YBErrorLog();
            }
            g_yb_appsoft_ftp_settings_xml_path = GobalData.gdata_yb_appsoft_ftp_settings_xml_path;
            g_YB_FTP_Settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
        }

        /// <summary>
        /// Last total percentage, written on the UI thread by YB_FtpUploadfileFinished. It reaches
        /// 100 when every counted file is done, and Ftp_UnLoad_Thread_Proc_3 sets it back to 0.
        /// </summary>
        public int YB_Upload_Progress_Total_Val
        {
            get
            {
                return _progress_total_val;
            }
        }

        /// <summary>
        /// 保存编辑FTP参数设置数据到XML中
        /// </summary>
        private void YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc()
        {
            // The data layer is created on the first save and kept for later ones.
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(g_YB_FTP_Settings, g_yb_appsoft_ftp_settings_xml_path);
            }
            catch (Exception ex)
            {
                // Write errors go only to the error log. The caller gets no signal, and the
                // in-memory settings keep their new values.
                g_YB_ErrorLog.YB_WriterLog("Fm_edtFtp", "YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc", ex.Message);
            }
        }

        /// <summary>
        /// Copies server, port, account and retry count from the shared settings into fields; later
        /// edits through the menu update both places.
        /// </summary>
        private void Fm_edtFtp_Load(object sender, EventArgs e)
        {
            
            g_Ftp_Helper = new FtpHelper();
            _ftp_ip = g_YB_FTP_Settings.FTP_svrIp;
            _ftp_port = g_YB_FTP_Settings.FTP_port;
            _ftp_user = g_YB_FTP_Settings.FTP_user;
            _ftp_pwd = g_YB_FTP_Settings.FTP_pwd;
            _ftp_reconn_count = g_YB_FTP_Settings.FTP_reconn_count;
        }

        /// <summary>
        /// Opens the settings dialog prefilled with the current values. On OK the new values go to
        /// the fields and to g_YB_FTP_Settings and are written to XML. The retry count is not part
        /// of this dialog.
        /// </summary>
        private void ToolMenuItem_ftp_set_Click(object sender, EventArgs e)
        {
            Fm_Ftp_Settings f_Settings = new Fm_Ftp_Settings();
            f_Settings.Ftp_SvrIp = _ftp_ip;
            f_Settings.Ftp_Port = _ftp_port;
            f_Settings.Ftp_UserName = _ftp_user;
            f_Settings.Ftp_Password = _ftp_pwd;

            if (f_Settings.ShowDialog() == DialogResult.OK)
            {
                _ftp_ip = f_Settings.Ftp_SvrIp;
                _ftp_port = f_Settings.Ftp_Port;
                _ftp_user = f_Settings.Ftp_UserName;
                _ftp_pwd = f_Settings.Ftp_Password;

                g_YB_FTP_Settings.FTP_svrIp = _ftp_ip;
                g_YB_FTP_Settings.FTP_port = _ftp_port;
                g_YB_FTP_Settings.FTP_user = _ftp_user;
                g_YB_FTP_Settings.FTP_pwd = _ftp_pwd;

                YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc();
            }
        }

        /// <summary>
        /// The picked path is trimmed and becomes the upload root.
        /// </summary>
        private void btn_select_folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _select_dirpath = dlg.SelectedPath.Trim();
                txtBox_up_folder.Text = _select_dirpath;
            }
        }

        /// <summary>
        /// Runs the upload on a new thread, so the form stays responsive while files are sent.
        /// </summary>
        private void btn_ftp_upload_Click(object sender, EventArgs e)
        {
            if (_select_dirpath == "")
            {
                MessageBox.Show("请选择需要上传的文件夹!");
                return;
            }
            try
            {
                // A click while the previous worker is alive is ignored without a message.
                if (_upload_Thread != null && _upload_Thread.IsAlive)
                {
                    return;
                }
                _upload_Thread = new Thread(new ThreadStart(Ftp_UnLoad_Thread_Proc_3));
                _upload_Thread.Start();
            }
            catch (Exception ex)
            {
                richTextBox1.AppendText(ex.Message + "\n");
            }
        }

        /// <summary>
        /// Builds a new client for each attempt, logs in, and sets binary mode so files are sent
        /// byte for byte. Any exception goes back to the calling worker, which treats it as a
        /// failed attempt.
        /// </summary>
        private void YB_Init_FTP()
        {
            g_edtFtp = new FTPClient(_ftp_ip, _ftp_port);
            g_edtFtp.Login(_ftp_user, _ftp_pwd);
            g_edtFtp.AutoPassiveIPSubstitution = true;
            g_edtFtp.TransferType = FTPTransferType.BINARY;

            // Removing each handler before adding it keeps a single subscription per event, even
            // if this ran twice on the same client.
            g_edtFtp.BytesTransferred -= new BytesTransferredHandler(g_edtFtp_BytesTransferred);
            g_edtFtp.BytesTransferred += new BytesTransferredHandler(g_edtFtp_BytesTransferred);

            g_edtFtp.ReplyReceived -= new FTPMessageHandler(g_edtFtp_ReplyReceived);
            g_edtFtp.ReplyReceived += new FTPMessageHandler(g_edtFtp_ReplyReceived);

            g_edtFtp.TransferStartedEx -= new TransferHandler(g_edtFtp_TransferStartedEx);
            g_edtFtp.TransferStartedEx += new TransferHandler(g_edtFtp_TransferStartedEx);

            g_edtFtp.TransferCompleteEx -= new TransferHandler(g_edtFtp_TransferCompleteEx);
            g_edtFtp.TransferCompleteEx += new TransferHandler(g_edtFtp_TransferCompleteEx);

            g_edtFtp.CommandError -= new FTPErrorEventHandler(g_edtFtp_CommandError);
            g_edtFtp.CommandError += new FTPErrorEventHandler(g_edtFtp_CommandError);

            g_edtFtp.CommandSent -= new FTPMessageHandler(g_edtFtp_CommandSent);
            g_edtFtp.CommandSent += new FTPMessageHandler(g_edtFtp_CommandSent);
        }

        /// <summary>
        /// Runs at the start of each file transfer. It reads the local length so BytesTransferred
        /// can compute a percentage, then posts a reset of the single-file bar to 0.
        /// </summary>
        private void g_edtFtp_TransferStartedEx(object sender,TransferEventArgs e)
        {
            string temp_local_path = e.LocalFilePath;
            long temp_fileLen = 0;
            // The length comes from the local file, for example 1,024,000 bytes, and is the
            // denominator for this file's progress.
            FileInfo fileInfo = new FileInfo(temp_local_path);
            temp_fileLen = fileInfo.Length;

            _single_file_len = temp_fileLen;
            _progress_singlefile_val = 0;
            YB_Init_Single_Progress(_progress_singlefile_val);
        }

        private void g_edtFtp_CommandSent(object sender, FTPMessageEventArgs e)
        {
        }

        /// <summary>
        /// Only the exception text is logged; the error does not trigger a retry here.
        /// </summary>
        private void g_edtFtp_CommandError(object sender, FTPErrorEventArgs e)
        {
            Write_Log_Msg(e.Exception.Message);
        }

        /// <summary>
        /// Marks the file a success only if a 226 reply arrived during this transfer. It then
        /// clears the length and the code, so the next file starts with neither.
        /// </summary>
        private void g_edtFtp_TransferCompleteEx(object sender, TransferEventArgs e)
        {
            bool result = false;
            if (_upload_file_code == 226)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            YB_FtpUploadfileFinished(result, e.RemoteFilename);
            _single_file_len = 0;
            _upload_file_code = -1;
        }

        /// <summary>
        /// Scans each server reply as text. In FTP, 226 is the reply for a completed transfer, 257
        /// for a created path and 550 for a refused action; only 226 is recorded, and the other two
        /// are logged.
        /// </summary>
        private void g_edtFtp_ReplyReceived(object sender, FTPMessageEventArgs e)
        {
            string temp_message = e.Message;
            // Matches the digits anywhere in the message, not only as the leading code.
            if (temp_message.IndexOf("226") > -1)
            {
                _upload_file_code = 226;
                return;
            }
            if (temp_message.IndexOf("257") > -1)
            {
                // For a reply such as 257 "/a/b" created, splitting on double quotes puts /a/b at
                // index 1; a reply without quotes logs nothing.
                string[] arr_str = temp_message.Split('\"');
                if (arr_str.Length > 1)
                {
                    Write_Log_Msg(string.Format("目录[{0}]已创建成功!", arr_str[1]));
                }

            }
            else
            {
                if (temp_message.IndexOf("550") > -1)
                {
                    Write_Log_Msg(e.Message);
                }
            }
        }

        /// <summary>
        /// ByteCount is treated as the bytes sent so far for this file. Updates that arrive before
        /// the length is known, or for an empty file, are dropped.
        /// </summary>
        private void g_edtFtp_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            if (_single_file_len != 0)
            {
                Display_Upload_File_Progress(_single_file_len, e.ByteCount);
            }
        }

        /// <summary>
        /// Posts the append to the UI thread, so workers and FTP event handlers can call it; it
        /// returns without waiting.
        /// </summary>
        private void Write_Log_Msg(string message)
        {
            MethodInvoker mi = new MethodInvoker(
               () =>
               {
                   richTextBox1.AppendText(message + "\n");
               }
            );
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Uploads the whole selected folder to /what/ followed by its last folder name. Unlike _1
        /// and _3, it sets no retry flag, so failures are only logged.
        /// </summary>
        private void Ftp_UnLoad_Thread_Proc()
        {
            MethodInvoker mi = null;
            try
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(
                       () =>
                       {
                           progressBar_singlefile.Value = 0;
                           progressBar_total.Value = 0;
                           gbox_progress_total.Text = "总进度[0%]";
                           gbox_progress_singlefile.Text = "上传进度[0%]";
                           int file_TotalCount = 0;
                           _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref file_TotalCount);
                       }
                    );
                }
                // Queued before connecting, so on the UI thread the reset and file count run ahead
                // of the progress updates the upload posts afterwards.
                this.BeginInvoke(mi);
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    string temp_str = _select_dirpath;
                    // For C:\data\proj the last backslash gives proj, and the target becomes
                    // /what/proj. With no backslash, flag is -1 and the whole path is used.
                    int flag = temp_str.LastIndexOf("\\");
                    string last_dir_name = "what/" + temp_str.Substring(flag + 1);
                    string temp_aimPath = "/" + last_dir_name;
                    Ftp_Upload_Dir(_select_dirpath, temp_aimPath, g_edtFtp);
                    g_edtFtp.Quit();
                }
                // Logs a disconnect whenever the client reports no connection at this point.
                if (!g_edtFtp.IsConnected)
                {
                    MethodInvoker miw = new MethodInvoker(
                   () =>
                   {
                       richTextBox1.AppendText("disconn server! \n");
                   }
                   );
                    this.BeginInvoke(miw);
                }
            }
            catch (Exception ex)
            {
                Write_Log_Msg(ex.Message);
            }
        }

        /// <summary>
        /// Uploads the onbonbx subfolder of the selected folder to /onbonbx/ and retries failed
        /// attempts from its finally block. Only an exception counts as a failure here, because the
        /// return value of Ftp_Upload_Dir is not checked.
        /// </summary>
        private void Ftp_UnLoad_Thread_Proc_1()
        {
            MethodInvoker mi = null;
            try
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(
                       () =>
                       {
                           progressBar_singlefile.Value = 0;
                           progressBar_total.Value = 0;
                           gbox_progress_total.Text = "总进度[0%]";
                           gbox_progress_singlefile.Text = "上传进度[0%]";
                           int file_TotalCount = 0;
                           _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref file_TotalCount);
                       }
                    );
                }
                this.BeginInvoke(mi);
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    string temp_str = "onbonbx" + "/";
                    string temp_aimPath = "/" + temp_str;
                    Ftp_Upload_Dir(_select_dirpath + "\\onbonbx", temp_aimPath, g_edtFtp);

                    g_edtFtp.Quit();
                }
                if (!g_edtFtp.IsConnected)
                {
                    MethodInvoker miw = new MethodInvoker(
                      () =>
                      {
                          richTextBox1.AppendText("disconn server! \n");
                      }
                      );
                    this.BeginInvoke(miw);
                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                Write_Log_Msg(ex.Message);
            }
            finally
            {

                // On each retry the counter goes up, the wait is logged and the flag is cleared so
                // the next call starts clean; then the thread sleeps and calls this method again
                // on the same thread. With a limit of 3, the fourth failure shows the error box
                // and clears the counter.
                if (_reconn_tag)
                {
                    if (_local_reconn_count < _ftp_reconn_count)
                    {
                        _local_reconn_count++;

                        int reconn_interval_sec = _reconn_interval / 1000;
                        string temp_str_warning = reconn_interval_sec.ToString() + "秒后重新建立连接，请稍后...";
                        Write_Log_Msg(temp_str_warning);
                        _reconn_tag = false;
                        Thread.Sleep(_reconn_interval);
                        // Each retry is a nested call, so the stack grows by one frame per retry
                        // until the limit ends it.
                        Ftp_UnLoad_Thread_Proc_1();
                    }
                    else
                    {
                        _reconn_tag = false;
                        _local_reconn_count = 0;
                        string error_message = "连接FTP服务器已失败！";
                        YB_Thread_Message_Error(error_message);
                    }
                }
            }
        }

        /// <summary>
        /// The worker used by both the upload button and YB_Up_Project_To_SDCard. It uploads the
        /// contents of the onbonbx subfolder directly into the server root. Both an exception and a
        /// false return from Ftp_Upload_Dir count as a failed attempt.
        /// </summary>
        private void Ftp_UnLoad_Thread_Proc_3()
        {
            MethodInvoker mi = null;
            try
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(
                       () =>
                       {
                           progressBar_singlefile.Value = 0;
                           progressBar_total.Value = 0;
                           // Also clears the overall counters, so a retry restarts the total at 0%
                           // and counts the files again.
                           _progress_total_val = 0;
                           _file_upload_count = 0;
                           gbox_progress_total.Text = "总进度[0%]";
                           gbox_progress_singlefile.Text = "上传进度[0%]";
                           int file_TotalCount = 0;
                           // Counts only the files under the onbonbx subfolder, matching what this
                           // worker uploads.
                           _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath + "\\onbonbx", ref file_TotalCount);
                       }
                    );
                }
                this.BeginInvoke(mi);
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    // With "/" as the target, Ftp_Upload_Dir skips MkDir, so the subfolder's
                    // entries land directly in the root.
                    string temp_aimPath = "/";
                    if (!Ftp_Upload_Dir(_select_dirpath + "\\onbonbx", temp_aimPath, g_edtFtp))
                    {
                        _reconn_tag = true;
                    }

                    // Quit runs even after a failed upload, before the retry decision in the
                    // finally block.
                    g_edtFtp.Quit();
                }
                if (!g_edtFtp.IsConnected)
                {
                    MethodInvoker miw = new MethodInvoker(
                      () =>
                      {
                          richTextBox1.AppendText("disconn server! \n");
                      }
                      );
                    this.BeginInvoke(miw);
                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                Write_Log_Msg(ex.Message);
            }
            finally
            {

                if (_reconn_tag)
                {
                    // Same bounded retry as Ftp_UnLoad_Thread_Proc_1. For example, with a limit of
                    // 3 and a server that never answers, the log shows the wait message three
                    // times, then an error box appears and the counter returns to 0.
                    if (_local_reconn_count < _ftp_reconn_count)
                    {
                        _local_reconn_count++;

                        int reconn_interval_sec = _reconn_interval / 1000;
                        string temp_str_warning = reconn_interval_sec.ToString() + "秒后重新建立连接，请稍后...";
                        Write_Log_Msg(temp_str_warning);
                        _reconn_tag = false;
                        Thread.Sleep(_reconn_interval);
                        Ftp_UnLoad_Thread_Proc_3();
                    }
                    else
                    {
                        _reconn_tag = false;
                        _local_reconn_count = 0;
                        string error_message = "连接FTP服务器已失败！";
                        YB_Thread_Message_Error(error_message);
                    }
                }
            }
        }

        /// <summary>
        /// Same upload target as Ftp_UnLoad_Thread_Proc, but any exception makes it sleep and call
        /// itself again with no retry counter. It keeps trying until an attempt finishes without
        /// throwing.
        /// </summary>
        private void Ftp_UnLoad_Thread_Proc_2()
        {
            MethodInvoker mi = null;
            try
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(
                       () =>
                       {
                           progressBar_singlefile.Value = 0;
                           progressBar_total.Value = 0;
                           gbox_progress_total.Text = "总进度[0%]";
                           gbox_progress_singlefile.Text = "上传进度[0%]";
                           int file_TotalCount = 0;
                           _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref file_TotalCount);
                       }
                    );
                }
                this.BeginInvoke(mi);
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    string temp_str = _select_dirpath;
                    int flag = temp_str.LastIndexOf("\\");
                    string last_dir_name = "what/" + temp_str.Substring(flag + 1);
                    string temp_aimPath = "/" + last_dir_name;
                    Ftp_Upload_Dir(_select_dirpath, temp_aimPath, g_edtFtp);
                    g_edtFtp.Quit();
                }
                if (!g_edtFtp.IsConnected)
                {
                    MethodInvoker miw = new MethodInvoker(
                   () =>
                   {
                       richTextBox1.AppendText("disconn server! \n");
                   }
                   );
                    this.BeginInvoke(miw);
                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                Write_Log_Msg(ex.Message);
            }
            finally
            {

                if (_reconn_tag)
                {
                    int reconn_interval_sec = _reconn_interval / 1000;
                    string temp_str_warning = reconn_interval_sec.ToString() + "秒后重新建立连接，请稍后...";
                    Write_Log_Msg(temp_str_warning);
                    _reconn_tag = false;
                    Thread.Sleep(_reconn_interval);
                    Ftp_UnLoad_Thread_Proc_2();
                }
            }
        }

        /// <summary>
        /// Shows the message box on the UI thread; BeginInvoke lets the worker go on without
        /// waiting for the user.
        /// </summary>
        private void YB_Thread_Message_Error(string message)
        {
            MethodInvoker mi = new MethodInvoker(
               () =>
               {
                   MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               }
                );
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Uploads srcPath into aimPath recursively. It makes sure the remote folder exists,
        /// recurses into subfolders and sends each file, replacing any remote file of the same
        /// name. On the first exception or failed subfolder it logs the error and returns false,
        /// and each enclosing level returns false too.
        /// </summary>
        public bool Ftp_Upload_Dir(string srcPath, string aimPath, FTPClient ftp)
        {

            try
            {
                // Adds a trailing slash if missing, so "/what/proj" becomes "/what/proj/".
                if (aimPath[aimPath.Length - 1] != '/')
                {
                    aimPath = aimPath + '/';
                }
                string dirname = aimPath.TrimEnd('/');
                int flag = dirname.LastIndexOf('/');

                // For "/what/proj/", dirname is "/what/proj", flag is 5 and the parent listed is
                // "/what/". For "/", dirname is empty, flag is -1 and the parent is the empty
                // string.
                string temp_aimPath = aimPath.Substring(0, flag + 1);
                string[] all_dir_name = ftp.Dir(temp_aimPath);
                bool tag = true;
                // The folder counts as existing only if a listed entry equals dirname exactly.
                for (int i = 0; i < all_dir_name.Length; i++)
                {
                    if (all_dir_name[i] == dirname)
                    {
                        tag = false;
                        break;
                    }
                }
                // The root itself is never created.
                if (tag && aimPath != "/")
                {
                    ftp.MkDir(aimPath);//目录名 分割符全部要改为'/'
                }

                // Files and folders come back in one list; Directory.Exists tells them apart.
                string[] fileList = Directory.GetFileSystemEntries(srcPath);
                foreach (string file in fileList)
                {
                    if (Directory.Exists(file))
                    {
                        if (!Ftp_Upload_Dir(file, aimPath + Path.GetFileName(file), ftp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        string temp_str_file = aimPath + Path.GetFileName(file);
                        // An existing remote file is deleted first, so the Put below writes a
                        // complete new copy.
                        if (ftp.Exists(temp_str_file))
                        {
                            ftp.Delete(temp_str_file);
                        }
                        ftp.Resume(); //断点续传
                        ftp.Put(file, aimPath + Path.GetFileName(file), false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string temp_str_error = ex.Message;
                Write_Log_Msg(temp_str_error);
                return false;
            }
        }

        /// <summary>
        /// Variant of Ftp_Upload_Dir that also issues MkDir for the root. It ignores the result of
        /// each subfolder, so the remaining entries still upload, and it returns false on an
        /// exception without logging it.
        /// </summary>
        public bool Ftp_Upload_Dir_1(string srcPath, string aimPath, FTPClient ftp)
        {
            try
            {
                if (aimPath[aimPath.Length - 1] != '/')
                {
                    aimPath = aimPath + '/';
                }
                string dirname = aimPath.TrimEnd('/');
                int flag = dirname.LastIndexOf('/');

                string temp_aimPath = aimPath.Substring(0, flag + 1);
                string[] all_dir_name = ftp.Dir(temp_aimPath);
                bool tag = true;
                for (int i = 0; i < all_dir_name.Length; i++)
                {
                    if (all_dir_name[i] == dirname)
                    {
                        tag = false;
                        break;
                    }
                }
                if (tag)
                {
                    ftp.MkDir(aimPath);//目录名 分割符全部要改为'/'
                }

                string[] fileList = Directory.GetFileSystemEntries(srcPath);
                foreach (string file in fileList)
                {
                    if (Directory.Exists(file))
                    {
                        Ftp_Upload_Dir_1(file, aimPath + Path.GetFileName(file), ftp);
                    }
                    else
                    {
                        string temp_str_file = aimPath + Path.GetFileName(file);
                        if (ftp.Exists(temp_str_file))
                        {
                            ftp.Delete(temp_str_file);
                        }
                        ftp.Resume(); //断点续传
                        ftp.Put(file, aimPath + Path.GetFileName(file), false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string temp_str_error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Posts the per-file log line and the progress update to the UI thread. The total percent
        /// is truncated: 3 of 8 files gives 0.375, shown as 37%. When the count reaches
        /// _file_total, both bars read 100 and the counters go back to 0 for the next run.
        /// </summary>
        private void YB_FtpUploadfileFinished(bool result, string filename)
        {
            string temp_str_info = "";
            if (result)
            {
                temp_str_info = "上传成功！";
            }
            else
            {
                temp_str_info = "上传失败！";
            }
            MethodInvoker mi = new MethodInvoker(
               () =>
               {
                   richTextBox1.AppendText(string.Format("文件[{0}]{1} \n", filename, temp_str_info));
                   progressBar_singlefile.Value = 100;
                   gbox_progress_singlefile.Text = "上传进度[100%]";
                   // Incremented on the UI thread, the same thread that reads and resets it, so
                   // successive files are counted in the order their updates were posted.
                   _file_upload_count++;

                   //---------------设置总进度条----------------
                   double file_currenttotal = (double)_file_upload_count / (double)_file_total;
                   int currenttotal = (int)(file_currenttotal * 100);
                   progressBar_total.Value = currenttotal;
                   _progress_total_val = currenttotal;
                   gbox_progress_total.Text = string.Format("总进度[{0}%]", currenttotal);

                   if (_file_upload_count == _file_total)
                   {
                       gbox_progress_total.Text = "总进度[100%]";
                       gbox_progress_singlefile.Text = "上传进度[100%]";
                       progressBar_singlefile.Value = 100;

                       progressBar_total.Value = 100;
                       _progress_total_val = 100;
                       _file_upload_count = 0;
                       _file_total = 0;
                   }
               }
            );
            this.BeginInvoke(mi);
        }

        //显示进度
        public void Display_Upload_File_Progress(long totalFileSize, long nowFileSize)
        {
            // Computes the percentage on the UI thread and truncates it, so 512,000 of 1,024,000
            // bytes gives 50. Values above 100 are not applied to the bar.
            MethodInvoker mi = new MethodInvoker(
             () =>
             {
                 int progress = (int)(((double)nowFileSize / (double)totalFileSize) * 100);
                 _progress_singlefile_val = progress;
                 if (_progress_singlefile_val <= 100)
                 {
                     progressBar_singlefile.Value = _progress_singlefile_val;
                     gbox_progress_singlefile.Text = string.Format("上传进度[{0}%]", _progress_singlefile_val);
                 }
             }
            );
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Sets the single-file bar and its caption to val on the UI thread; the transfer-start
        /// handler calls it with 0.
        /// </summary>
        private void YB_Init_Single_Progress(int val)
        {
            MethodInvoker mi = new MethodInvoker(
            () =>
            {
                _progress_singlefile_val = val;
                if (_progress_singlefile_val <= 100)
                {
                    progressBar_singlefile.Value = _progress_singlefile_val;
                    gbox_progress_singlefile.Text = string.Format("上传进度[{0}%]", _progress_singlefile_val);
                }
            }
           );
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Clears only the log text; the progress bars and counters stay as they are.
        /// </summary>
        private void btn_clear_msg_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = "";
        }

        /// <summary>
        /// Connects and logs in on the UI thread for the single-file upload button. On failure the
        /// message is written to the log and the method returns before the status check.
        /// </summary>
        private void btn_conn_Click(object sender, EventArgs e)
        {
            // The address and the saved port setting are both used by this connection.
            try
            {
                g_edtFtp = new FTPClient(_ftp_ip, _ftp_port);
                g_edtFtp.Login(_ftp_user, _ftp_pwd);
            }
            catch (Exception ex)
            {
                richTextBox1.AppendText(ex.Message + "\n");
                return;
            }
            g_edtFtp.AutoPassiveIPSubstitution = true; //有些服务器返回的IP是内网IP这句可以去掉内网IP
            if (g_edtFtp.IsConnected)
            {
                richTextBox1.AppendText("connection to server successed! \n");
            }
            else
            {
                richTextBox1.AppendText("connection to server failed! \n");
            }
        }

        /// <summary>
        /// Sends the chosen file to the server root under its own name over the connection opened
        /// by btn_conn. It then closes that connection with QuitImmediately, so each further file
        /// needs a new connection.
        /// </summary>
        private void btn_sel_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string temp_filename = dlg.FileName;
                txtBox_up_folder.Text = temp_filename;
                if (g_edtFtp != null && g_edtFtp.IsConnected)
                {
                    g_edtFtp.Put(temp_filename, "/" + Path.GetFileName(temp_filename));
                    richTextBox1.AppendText("文件[" + temp_filename + "]已上传！\n");
                    g_edtFtp.QuitImmediately();
                    richTextBox1.AppendText("关闭FTP服务器连接！\n");
                }
                else
                {
                    richTextBox1.AppendText("与FTP服务器已断开连接！\n");
                }
            }
        }

        /// <summary>
        /// Opens the download form modally, owned by this form and given the current server and
        /// account values.
        /// </summary>
        private void btn_download_Click(object sender, EventArgs e)
        {
            Fm_FtpDownLoad dlg = new Fm_FtpDownLoad(_ftp_ip, _ftp_port, _ftp_user, _ftp_pwd);
            dlg.Owner = this;
            dlg.ShowDialog();
        }

        /// <summary>
        /// 上传工程文件到服务器
        /// </summary>
        public bool YB_Up_Project_To_SDCard(string yb_file_path, string ip, int port, string user, string pwd)
        {
            // An empty path returns true with nothing uploaded.
            if (yb_file_path == "")
            {
                return true;
            }
            // Overwrites the form's connection fields, so later uploads from this form use these
            // values too.
            _select_dirpath = yb_file_path;
            _ftp_ip = ip;
            _ftp_port = port;
            _ftp_user = user;
            _ftp_pwd = pwd;

            try
            {
                // Returns true as soon as the thread starts, so the result says nothing about
                // whether the upload succeeded. This thread is not kept in _upload_Thread.
                Thread g_Thread = new Thread(new ThreadStart(Ftp_UnLoad_Thread_Proc_3));
                g_Thread.Start();
            }
            catch (Exception ex)
            {
                Write_Log_Msg(ex.Message);
                return false;
            }

            return true;
        }
    }
}
