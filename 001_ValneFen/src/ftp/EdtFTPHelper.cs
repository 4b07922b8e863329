/*
 * Pushes program, playlist, schedule, logo, bulletin and font folders to a display card's FTP
 * server, reusing remote files whose MD5 already matches and retrying a failed run up to a
 * configured number of times. A public entry point stores paths, host and credentials in fields,
 * then starts one of the private procedures on a worker thread. Each procedure calls YB_Init_FTP
 * to open a fresh FTPClient, whose events feed the progress fields and this class's three events.
 * A file counts as finished when a 226 reply is followed by the transfer-complete event, which
 * appends it to a caller-owned list. That list lets retries skip files already sent and drives the
 * total percentage. Callers poll YB_FTP_OverTag, YB_Ftp_Error_Tag and
 * YB_Upload_Progress_Total_Val, or subscribe to the events.
 */
#region Dotnet FTP
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using EnterpriseDT.Net.Ftp;
using ValneFen.YBProgram;
using ValneFen.Settings;
#endregion

namespace ValneFen.ftp
{
    /// <summary>
    /// An instance holds one FTP session at a time in g_edtFtp. Each upload or delete call replaces
    /// that session through YB_Init_FTP, so one instance talks to one card at a time, and the
    /// fields describing the current job are overwritten by the next job.
    /// </summary>
    public class EdtFTPHelper
    {
        #region  委托
        /// <summary>
        /// The ip argument is the host string in _ftp_ip at the time of the raise, which may be an
        /// IP address or a domain name depending on the network mode; val is a per-file percentage
        /// computed in Display_Upload_File_Progress or reset to 0 at transfer start.
        /// </summary>
        public delegate void YBSingleFileUploadProgressChangedHandler(string ip, int val);
        /// <summary>
        /// Raised from YB_FtpUploadfileFinished only after a 226 reply has been seen for an upload,
        /// so in practice result is true when it reaches subscribers; filename is the remote path
        /// reported by the client.
        /// </summary>
        public delegate void YBSingleFileUploadFinishedChangedler(string ip, string filename, bool result);
        /// <summary>
        /// Carries free-text notices: upload exceptions, the fixed disconnect text on command
        /// errors, download-success lines, retry countdowns and the final failure message.
        /// </summary>
        public delegate void YBFTPUploadFileMessageNoticedHandler(string ip, string message);
        #endregion

        #region  事件

        /// <summary>
        /// Each event is checked for null before it is raised, so a helper with no subscribers
        /// still uploads; handlers run inside the call that raised them, while the transfer is in
        /// progress.
        /// </summary>
        public event YBSingleFileUploadProgressChangedHandler YBSingleFileUploadProgressChanged;
        public event YBSingleFileUploadFinishedChangedler YBSingleFileUploadFinished;
        public event YBFTPUploadFileMessageNoticedHandler YBFTPUploadFileMessageNoticed;

        #endregion

        #region  属性

        /// <summary>
        /// Counts retries used so far. It is incremented before each retry and set back to zero
        /// only when the retry limit is reached, so a run that succeeds on a retry leaves a
        /// non-zero value behind.
        /// </summary>
        public int YB_FTP_ReconnCount
        {
            get { return _local_reconn_count; }
        }

        /// <summary>
        /// Set true by a failed attempt and read in the finally block of every upload procedure;
        /// writing it from outside while a procedure is running changes whether that procedure
        /// schedules a retry.
        /// </summary>
        public bool YB_FTP_ReconnTag
        {
            get { return _reconn_tag; }
            set { _reconn_tag = value; }
        }
        /// <summary>
        /// These four values are used directly by YB_Init_FTP, but YB_Up_Project_To_SDCard,
        /// YB_Up_Project_To_SDCard_FontLib and the three screen-based methods overwrite them before
        /// connecting, so setting them only matters for direct YB_Init_FTP callers.
        /// </summary>
        public string YB_FTP_IP
        {
            get { return _ftp_ip; }
            set { _ftp_ip = value; }
        }
        public int YB_FTP_Port
        {
            get { return _ftp_port; }
            set { _ftp_port = value; }
        }
        public string YB_FTP_User
        {
            get { return _ftp_user; }
            set { _ftp_user = value; }
        }
        public string YB_FTP_Pwd
        {
            get { return _ftp_pwd; }
            set { _ftp_pwd = value; }
        }

        #endregion

        #region  私有变量 
        private ObjectPropertiesStore store = new ObjectPropertiesStore();
        /// <summary>
        /// Holds the worker started by YB_Up_Project_To_SDCard so that a later call of the program,
        /// schedule or logo kind can abort it before starting a new one; the bulletin branch
        /// replaces it without aborting.
        /// </summary>
        private System.Threading.Thread _upload_Thread; //FTP上传线程
        /// <summary>
        /// Maps remote file path to MD5 string. Ftp_Upload_Dir reads it to decide between resuming
        /// and overwriting; it is refilled by Ftp_UnLoad_Program_Thread_Proc from the card's
        /// checklists and by the font upload from its downloaded checklist.
        /// </summary>
        private Hashtable g_HashMD5 = new Hashtable();
        private Hashtable g_Local_MD5 = new Hashtable();
        /// <summary>
        /// Remote path to MD5 built from the card's md5checklist.txt files.
        /// Ftp_Upload_Program_New_Dir searches its values to find a file already on the card with
        /// the same content. Hashtable.Add is used to fill it, so the same path appearing twice
        /// throws.
        /// </summary>
        public Hashtable g_Remote_MD5 = new Hashtable();

        private bool _reconn_tag = false;                          //重连标志
        /// <summary>
        /// Upper bound for retries, taken from the saved FTP settings; with a value of 0 the first
        /// failure goes straight to the give-up branch.
        /// </summary>
        private int _ftp_reconn_count;                               //重连次数
        private int _local_reconn_count = 0;                 //内部重连次数  
        /// <summary>
        /// Milliseconds handed to the client as its timeout for each session.
        /// </summary>
        private int _timeout_tick = 20000;                          //传输延时时间
        /// <summary>
        /// Milliseconds slept before each retry.
        /// </summary>
        private int _reconn_interval = 500;                     //重连间隔时间
        private int _ftp_port = 21;                                    //端口号

        private string _select_dirpath = "";
        private string _aim_dirpath = "";
        private string _ftp_ip = "";
        private string _ftp_user = "";
        private string _ftp_pwd = "";
        /// <summary>
        /// Holds -1 while idle and 226 once a transfer-complete reply has arrived;
        /// TransferCompleteEx only counts an upload as finished while it holds 226 and resets it
        /// afterwards.
        /// </summary>
        private int _upload_file_code = -1;

        private string g_yb_appsoft_ftp_settings_xml_path = "";
        /// <summary>
        /// Number of local files for the current job, from FtpHelper.Get_Dir_File_Count; a value of
        /// 0 disables total-progress updates in YB_FtpUploadfileFinished.
        /// </summary>
        private int _file_total = 0;      //文件总数
        private int _file_upload_count = 0;     //当前上传文件计数

        private int _progress_singlefile_val = 0; //单个文件进度值
        private int _progress_total_val = 0; //进度条总进度值

        /// <summary>
        /// Length of the file now being sent; 0 means no transfer is being tracked, which stops
        /// BytesTransferred from computing a percentage and avoids a division by zero.
        /// </summary>
        private long _single_file_len = 0;               //单个文件长度
        /// <summary>
        /// Source and target pairs for YB_FTP_Up_FileList, read by FTP_Upload_FileList_Thread.
        /// </summary>
        private List<GobalData.FTP_FileList> _filename_list;             //文件列表
        /// <summary>
        /// Remote paths for YB_FTP_Delete_FileList, read by FTP_Delete_File_Thread.
        /// </summary>
        private string[] _remotefilelist;                                           //删除远程文件列表

        private YBScreenSendInfo _screensendinfo = null;
        /// <summary>
        /// Caller-owned list of remote paths confirmed as uploaded. Because the caller keeps it
        /// across calls and retries reuse it, files listed here are skipped by the directory
        /// uploaders and its Count drives the total percentage.
        /// </summary>
        private ArrayList g_upload_finished_list;

        #endregion

        #region  公共变量
        private YBLog.YBErrorLog g_YB_ErrorLog; //日志统计
        private FtpHelper   g_Ftp_Helper; 
        /// <summary>
        /// Public and replaced on every YB_Init_FTP call, so a reference taken by outside code can
        /// point at a session that has already been quit.
        /// </summary>
        public FTPClient g_edtFtp;

        private YBAppSoftXmlDateLayer g_YB_AppSoft_Xml_DataLayer; //layer 层
        public YBAppSoftFTPSettings g_YB_FTP_Settings; //FTP 链接参数 
        /// <summary>
        /// Cleared at the start of each run and set when an upload step fails or retries run out;
        /// callers read it together with YB_FTP_OverTag to tell success from failure.
        /// </summary>
        public bool YB_Ftp_Error_Tag;                              //上传错误标志
        /// <summary>
        /// Set false at the start of a run and true once the procedure reaches its end on a live
        /// connection, even when YB_Ftp_Error_Tag was set along the way.
        /// </summary>
        public bool YB_FTP_OverTag;        //上传完成  
        #endregion

        #region  构造函数

        /// <summary>
        /// Used for single-card work: YB_FTP_Up_FileList, YB_FTP_Create_Dir and
        /// YB_FTP_Delete_FileList read the screen record passed here to pick host, port and
        /// credentials, so it must not be null for those calls.
        /// </summary>
        public EdtFTPHelper(YBScreenSendInfo screensendinfo)
        {
            _screensendinfo = screensendinfo;
            if (g_YB_ErrorLog == null) { g_YB_ErrorLog = new YBLog.YBErrorLog(); }
            g_yb_appsoft_ftp_settings_xml_path = GobalData.gdata_yb_appsoft_ftp_settings_xml_path;
            g_YB_FTP_Settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
            g_Ftp_Helper = new FtpHelper();

            // Default host, port and credentials come from the saved settings object; entry points
            // that receive explicit values override them later.
            _ftp_ip = g_YB_FTP_Settings.FTP_svrIp;
            _ftp_port = g_YB_FTP_Settings.FTP_port;
            _ftp_user = g_YB_FTP_Settings.FTP_user;
            _ftp_pwd = g_YB_FTP_Settings.FTP_pwd;
            _ftp_reconn_count = g_YB_FTP_Settings.FTP_reconn_count;
        }

        /// <summary>
        /// Leaves _screensendinfo null. The three screen-based methods read
        /// _screensendinfo.yb_screen before any try block, so calling them on an instance built
        /// here throws NullReferenceException to the caller.
        /// </summary>
        public EdtFTPHelper(string file_upload_path)
        {
            // Folder whose contents btn_ftp_upload_Click uploads; an empty string there makes the
            // button show a message and return.
            _select_dirpath = file_upload_path;

            if (g_YB_ErrorLog == null) { g_YB_ErrorLog = new YBLog.YBErrorLog(); }
            g_yb_appsoft_ftp_settings_xml_path = GobalData.gdata_yb_appsoft_ftp_settings_xml_path;
            g_YB_FTP_Settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
            g_Ftp_Helper = new FtpHelper();

            _ftp_ip = g_YB_FTP_Settings.FTP_svrIp;  
            _ftp_port = g_YB_FTP_Settings.FTP_port;
            _ftp_user = g_YB_FTP_Settings.FTP_user;
            _ftp_pwd = g_YB_FTP_Settings.FTP_pwd;
            _ftp_reconn_count = g_YB_FTP_Settings.FTP_reconn_count;
        }

        #endregion

        #region  公用方法

        //上传进度总进度值
        public int YB_Upload_Progress_Total_Val { get { return _progress_total_val; } }


        #region 基础操作
        /// <summary>
        /// Writes g_YB_FTP_Settings to the XML path copied from GobalData at construction. The data
        /// layer is created on first use, and a write failure is only logged, so the in-memory
        /// settings stay changed even when the file is not.
        /// </summary>
        private void YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc()
        {
            if (g_YB_AppSoft_Xml_DataLayer == null) { g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer(); }
            try
            {
                g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(g_YB_FTP_Settings, g_yb_appsoft_ftp_settings_xml_path);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_edtFtp", "YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc", ex.Message);
            }
        }

        private void ToolMenuItem_ftp_set_Click(object sender, EventArgs e)
        {
            // The dialog is filled with the current values so that pressing OK without edits
            // writes the same values back unchanged.
            Fm_Ftp_Settings fm_ftp_set = new Fm_Ftp_Settings();
            fm_ftp_set.Ftp_SvrIp = _ftp_ip;
            fm_ftp_set.Ftp_Port = _ftp_port;
            fm_ftp_set.Ftp_UserName = _ftp_user;
            fm_ftp_set.Ftp_Password = _ftp_pwd;
            // Only an OK result copies the edited values into both the working fields and the
            // settings object and saves them; any other result leaves everything as it was.
            if (fm_ftp_set.ShowDialog() == DialogResult.OK)
            {
                _ftp_ip = fm_ftp_set.Ftp_SvrIp;
                _ftp_port = fm_ftp_set.Ftp_Port;
                _ftp_user = fm_ftp_set.Ftp_UserName;
                _ftp_pwd = fm_ftp_set.Ftp_Password;

                g_YB_FTP_Settings.FTP_svrIp = _ftp_ip;
                g_YB_FTP_Settings.FTP_port = _ftp_port;
                g_YB_FTP_Settings.FTP_user = _ftp_user;
                g_YB_FTP_Settings.FTP_pwd = _ftp_pwd;
                YB_Fm_edtFtp_Save_FTP_Settings_Xml_Doc();
            }

        }

        private void btn_ftp_upload_Click(object sender, EventArgs e)
        {
            // Only the empty string is rejected; a path that does not exist is caught later inside
            // the thread, where it sets the retry flag.
            if (_select_dirpath == "")
            {
                MessageBox.Show("请选择需要上传的文件夹!");
                return;
            }
            try
            {
                // The thread runs Ftp_UnLoad_Program_Thread_Proc with whatever _aim_dirpath
                // currently holds; this instance's constructors leave it empty, so it must have
                // been set by an earlier call.
                System.Threading.Thread _upload_Thread = new System.Threading.Thread(Ftp_UnLoad_Program_Thread_Proc);
                _upload_Thread.Start();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 文件上传服务

        //（1）初始化到FTP服务器的链接
        //构造EnterpriseDt FTP对象,如果定义在 FtpHelper中,不会触发事件
        public void YB_Init_FTP()
        {
            // Quits the previous session only while it is still connected, then always builds a
            // new client, so event handlers and settings never carry over between runs.
            if (g_edtFtp != null && g_edtFtp.IsConnected)
            {
                g_edtFtp.Quit();
            }
            // Construction and Login have no try block here: an unreachable host or rejected login
            // throws to the calling procedure, whose catch sets _reconn_tag and so starts the
            // retry path.
            g_edtFtp = new FTPClient(_ftp_ip, _ftp_port); //定义在应用程序
            g_edtFtp.Login(_ftp_user, _ftp_pwd);
            g_edtFtp.AutoPassiveIPSubstitution = true; //设置被动传输(当前控制连接不是通过NAT或代理防火墙连接到FTP服务器时设置为true)
            // Active mode means the card opens each data connection back to this PC, so the PC
            // must accept incoming connections for Put, Get and Dir to work.
            g_edtFtp.ConnectMode = FTPConnectMode.ACTIVE;
            g_edtFtp.Timeout = _timeout_tick;
            // Binary mode keeps file bytes unchanged, which the MD5 comparisons used for reuse
            // rely on.
            g_edtFtp.TransferType = FTPTransferType.BINARY; //设置传输方式为二进制传输

            //传输文件事件
            g_edtFtp.BytesTransferred -= new BytesTransferredHandler(g_edtFtp_BytesTransferred);
            // Detaching before attaching keeps each handler attached once; on a client created a
            // line earlier the removal does nothing.
            g_edtFtp.BytesTransferred += new BytesTransferredHandler(g_edtFtp_BytesTransferred);

            //回复消息事件
            g_edtFtp.ReplyReceived -= new FTPMessageHandler(g_edtFtp_ReplyReceived);
            g_edtFtp.ReplyReceived += new FTPMessageHandler(g_edtFtp_ReplyReceived);

            //传输开始事件
            g_edtFtp.TransferStartedEx -= new TransferHandler(g_edtFtp_TransferStartedEx);
            g_edtFtp.TransferStartedEx += new TransferHandler(g_edtFtp_TransferStartedEx);

            //传递完成事件
            g_edtFtp.TransferCompleteEx -= new TransferHandler(g_edtFtp_TransferCompleteEx);
            g_edtFtp.TransferCompleteEx += new TransferHandler(g_edtFtp_TransferCompleteEx);

            //传输错误事件
            g_edtFtp.CommandError -= new FTPErrorEventHandler(g_edtFtp_CommandError);
            g_edtFtp.CommandError += new FTPErrorEventHandler(g_edtFtp_CommandError);

            //命令发送成功事件
            g_edtFtp.CommandSent -= new FTPMessageHandler(g_edtFtp_CommandSent);
            g_edtFtp.CommandSent += new FTPMessageHandler(g_edtFtp_CommandSent);
        }

        //（2）文件传输开始
        void g_edtFtp_TransferStartedEx(object sender, TransferEventArgs e)
        {
            // For an upload the local path is the file being sent, so its length becomes the
            // denominator for the per-file percentage computed in Display_Upload_File_Progress.
            string localfilepath = e.LocalFilePath;
            long len = 0;
            FileInfo i = new FileInfo(localfilepath);
            // When the local file is not there, the length and per-file progress are left as they
            // were and no event is raised.
            if (i.Exists)
            {
                len = i.Length;
                _single_file_len = len;
                _progress_singlefile_val = 0; //单个文件进度值
                // Resets the bar to 0 before the first BytesTransferred callback, and subscribers
                // get the same 0 through the event below.
                YB_Init_Single_Progress(_progress_singlefile_val);
                if (YBSingleFileUploadProgressChanged != null)
                {
                    YBSingleFileUploadProgressChanged(_ftp_ip, _progress_singlefile_val);
                }
            }

        }

        //（3）命令发送成功
        void g_edtFtp_CommandSent(object sender, FTPMessageEventArgs e)
        {
            //不需要处理
        }

        //（4）命令出错代码返回（只要出错）
        void g_edtFtp_CommandError(object sender, FTPErrorEventArgs e)
        {
            string outputstr = e.Exception.Message;

            // Every command error produces this one fixed notice, tagged with the current host,
            // whatever the failing command was.
            string showmessage = ("FTP已中断连接.\n");
            if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
        }

        //（5）文件传输结束
        void g_edtFtp_TransferCompleteEx(object sender, TransferEventArgs e)
        {
            // Downloads of md5checklist.txt also end here and take the DOWNLOAD branch, so each
            // checklist fetch posts a success notice.
            if (e.Direction == TransferDirection.UPLOAD)
            {
                bool result = false;
                // Relies on ReplyReceived having seen a 226 reply before this event for the same
                // file; without it the upload is neither listed nor reported.
                if (_upload_file_code == 226)
                {
                    if (g_upload_finished_list != null)
                    {
                        // Adding the remote path here is what lets Ftp_Upload_Dir and
                        // Ftp_Upload_Program_New_Dir skip this file on a retry, and what
                        // YB_FtpUploadfileFinished counts for total progress.
                        g_upload_finished_list.Add(e.RemoteFilename);
                    }
                    // The finished event receives result after it is set to true.
                    result = true;
                    YB_FtpUploadfileFinished(result, e.RemoteFilename);

                    // Clearing the length stops late BytesTransferred callbacks from reporting
                    // against a finished file, and clearing the code makes the next file wait for
                    // its own 226.
                    _single_file_len = 0;
                    _upload_file_code = -1;
                }
                else
                {
                    // A completed upload without a 226 reply is not reported to subscribers and
                    // does not advance total progress.
                    result = false;
                }
            }
            else if (e.Direction == TransferDirection.DOWNLOAD)
            {
                string outputstr = "文件[" + e.RemoteFilename + "]下载成功！" + "\n";
                if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, outputstr); }
            }
        }

        //（6）服务器消息回复
        void g_edtFtp_ReplyReceived(object sender, FTPMessageEventArgs e)
        {
            string reply = e.Message;
            // The check is a substring search over the whole reply text, so any reply containing
            // the digits 226 marks completion; 226 is the standard FTP reply for a finished
            // transfer.
            if (reply.IndexOf("226") > -1)
            {
                _upload_file_code = 226;
            }
            else if (reply.IndexOf("257") > -1)
            {
                // A 257 reply carries the created path in double quotes, e.g. 257 "/sd/a" created
                // splits into three parts with /sd/a at index 1.
                string[] subitems = reply.Split('\"');
                if (subitems.Length > 1)
                {
                    string outputstr = "目录[" + subitems[1] + "]已创建成功!" + "\n";
                }
            }
            else if (reply.IndexOf("550") > -1)
            {
                string str = e.Message;
            }
        }

        //（7）传输事件
        void g_edtFtp_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            // Progress is only computed while a started transfer has a known non-zero length,
            // which also keeps the division in Display_Upload_File_Progress away from zero.
            if (_single_file_len != 0)
            {
                Display_Upload_File_Progress(_single_file_len, e.ByteCount);
            }
        }
        #endregion

        #region 基础FTP Upload
        /// <summary>
        /// Uploads one local file into a remote folder, creating the folder chain first. Returns
        /// false when the local file is missing or when any FTP step throws, in which case the
        /// exception text is sent as a notice.
        /// </summary>
        public bool Ftp_Upload_File(string filename, string dir_path, FTPClient ftp, bool bdelete_other, ref bool bdeleted)
        {
            if (!File.Exists(filename))
            {
                return false;
            }
            try
            {
                string ftp_dir = dir_path;
                // An empty dir_path makes this index -1 and throws, which the catch turns into a
                // false result.
                if (ftp_dir[ftp_dir.Length - 1] != '/')
                {
                    ftp_dir = ftp_dir + '/';
                }

                // The FTP_SuperMkDir result is ignored; if the folder could not be made, the Put
                // below throws and the method returns false.
                FTP_SuperMkDir(ftp_dir, ftp);

                // bdeleted is shared across a batch by reference, so the remote folder is cleared
                // at most once per batch, before the first file goes in.
                if (bdelete_other && bdeleted == false)
                {
                    Ftp_Delete_Dir_SubObject(ftp_dir, ftp); //只删除文件
                    bdeleted = true;
                }

                // Append is false, so an existing remote file is overwritten. Example: C:\x\a.bin
                // with dir /sd/p becomes /sd/p/a.bin.
                ftp.Put(filename, ftp_dir + Path.GetFileName(filename), false);
                return true;
            }
            catch (Exception ex)
            {
                string errstr = ex.Message;
                if (YBFTPUploadFileMessageNoticed != null)
                {
                    YBFTPUploadFileMessageNoticed(_ftp_ip, errstr);
                }

                return false;
            }
        }

        /// <summary>
        /// Runs on the caller's thread. It opens a session, uploads every entry of _filename_list
        /// in order, stops at the first failure and always quits the session; result stays false
        /// when the list is empty.
        /// </summary>
        private bool FTP_Upload_FileList_Thread(bool bdelete_other)
        {
            bool result = false;
            // One flag for the whole batch: with bdelete_other set, only the first file's target
            // folder is cleared. For files going to /a/ then /b/, /a/ is emptied and /b/ is left
            // as it is.
            bool bdelete = false;


            try
            {
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    string srceach_file = "";
                    string ftpeach_file_dir = "";
                    foreach (GobalData.FTP_FileList eachfilelist in _filename_list)//根据目录上传节目文件和操作文件
                    {
                        srceach_file = eachfilelist.LocateFile;
                        ftpeach_file_dir = eachfilelist.Ftp_Dir;
                        result = Ftp_Upload_File(srceach_file, ftpeach_file_dir, g_edtFtp, bdelete_other, ref bdelete);
                        // A failed file ends the batch at once, so the files after it are not
                        // attempted.
                        if (result == false)
                        {
                            g_edtFtp.Quit();
                            return result;
                        }
                    }

                    g_edtFtp.Quit();
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
                return false;
            }
            return result;
        }

        #endregion

        #region 删除服务器文件

        /// <summary>
        /// Opens a session and deletes each path in _remotefilelist that exists on the card. Any
        /// exception returns false for the whole batch, and deletions made before it stay done.
        /// </summary>
        private bool FTP_Delete_File_Thread()
        {
            bool result = false;
            try
            {
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    if (_remotefilelist != null)
                    {
                        for (int i = 0; i < _remotefilelist.Length; i++)
                        {
                            if (g_edtFtp.Exists(_remotefilelist[i]))
                            {
                                g_edtFtp.Delete(_remotefilelist[i]);
                            }
                        }
                    }

                    g_edtFtp.Quit();
                    // True only means the session was live and no delete threw; paths that were
                    // already missing count as success.
                    result = true;
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
                return false;
            }
            return result;
        }

        #endregion

        #region 控制卡文件上传服务
        #region 静态IP，或者服务器IP，升级方式
        /// <summary>
        /// Program upload for the whole target: prunes remote projects and files that no longer
        /// match local MD5 checklists, records reusable remote files in g_HashMD5, then uploads
        /// _select_dirpath into _aim_dirpath through Ftp_Upload_Dir. Any exception outside the
        /// inner blocks leads to a retry from the start.
        /// </summary>
        private void Ftp_UnLoad_Program_Thread_Proc()
        {
            int deleteobject = 0;
            try
            {

                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;
                // The file count is taken before connecting; the progress percentage is
                // finished-list size over this count.
                _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                YB_Ftp_Error_Tag = false;   //上传错误标志
                bool result = false;
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    #region 新升级方式
                    string remote_md5list_path = _aim_dirpath + "programs/" + "md5checklist.txt";
                    string localpath = Application.StartupPath + "\\temp";
                    string filename = "md5checklist.txt";
                    string strdownfile = "";//下载远程文件位置
                    Hashtable remoteMD5Hashtable = new Hashtable();
                    // Reuse decisions are rebuilt on every attempt, including retries, from the
                    // checklists found on the card at that moment.
                    g_HashMD5.Clear();
                    #region 升级程序文件
                    try
                    {
                        string[] remotedir_subitems = g_edtFtp.Dir(_aim_dirpath + "programs");
                        string subitems = "";
                        int lastnoindex = -1;
                        // Local project folders under programs decide which remote project folders
                        // are kept.
                        DirectoryInfo info = new DirectoryInfo(_select_dirpath + "\\programs");
                        DirectoryInfo[] infos = info.GetDirectories();
                        ArrayList localproject = new ArrayList();
                        for (int j = 0; j < infos.Length; j++)
                        {
                            localproject.Add(infos[j].Name);
                        }
                        #region 删除本地文件之外临时文件

                        for (int i = 0; i < remotedir_subitems.Length; i++)
                        {
                            // Reduces a listing entry to its last segment:
                            // /sd/onbonbx/programs/p1/ becomes /sd/onbonbx/programs/p1 and then
                            // p1; an entry that is already bare, such as p1, gives LastIndexOf -1
                            // and stays p1.
                            subitems = remotedir_subitems[i].TrimEnd('/');
                            lastnoindex = subitems.LastIndexOf('/');
                            subitems = subitems.Substring(lastnoindex + 1);
                            #region 非升级程序文件
                            // Whether an entry is a folder is judged by the name alone: a name
                            // without a dot counts as a folder and a name with a dot is skipped as
                            // a file.
                            if (subitems.IndexOf('.') < 0) //说明是文件夹
                            {
                                // Remote project folders with no local folder of the same name are
                                // removed with their contents.
                                if (!localproject.Contains(subitems))
                                {
                                    Ftp_Delete_Dir(remotedir_subitems[i], g_edtFtp);
                                }
                                else
                                {
                                    string localcheckstring2 = _select_dirpath + "\\programs\\" + subitems + "\\" + "md5checklist.txt";
                                    Hashtable localMD5filehashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring2);
                                    #region 删除文件跟本文件列表无关的文件

                                    // Inside a kept project, remote files whose full path is not a
                                    // key of the local checklist are deleted; the checklist itself
                                    // is kept by that overload.
                                    Ftp_Delete_Dir(remotedir_subitems[i], localMD5filehashtable, g_edtFtp);
                                    #endregion
                                    remote_md5list_path = _aim_dirpath + "programs/" + subitems + "/" + "md5checklist.txt";
                                    strdownfile = Path.Combine(localpath, filename);
                                    if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表,如果是最新则不用下载
                                    {
                                        // Get saves into the local temp folder under the remote
                                        // file name, which is why strdownfile points at
                                        // temp\md5checklist.txt; the remote copy is then deleted
                                        // so the upload can put a fresh one there.
                                        g_edtFtp.Get(localpath, remote_md5list_path);
                                        g_edtFtp.Delete(remote_md5list_path);
                                        remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);
                                        string str = "";
                                        // Reuse is decided by content: a remote file is kept when
                                        // its MD5 appears anywhere among the local checklist's
                                        // values, not only under the same path. Kept entries go
                                        // into g_HashMD5 for Ftp_Upload_Dir, and the others are
                                        // deleted from the card.
                                        foreach (object key in remoteMD5Hashtable.Keys)//亮点在这里，服务器之前存在本地文件列表一样文件，直接添加到上传文件序列，不需要重新上传，
                                        {
                                            if (localMD5filehashtable.ContainsValue(remoteMD5Hashtable[key]))
                                            {
                                                g_HashMD5.Add(key, remoteMD5Hashtable[key]);
                                            }
                                            else
                                            {
                                                str = key.ToString();
                                                if (g_edtFtp.Exists(str))
                                                {
                                                    g_edtFtp.Delete(str);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region  播放列表文件处理
                        // Playlist files are handled by their MD5 alone: remote entries whose hash
                        // is not in the local lists checklist are deleted, and the remote
                        // checklist is deleted with them.
                        string localcheckstring = _select_dirpath + "\\lists\\md5checklist.txt";
                        Hashtable localMD5list = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring);
                        remote_md5list_path = _aim_dirpath + "lists/" + "md5checklist.txt";
                        strdownfile = Path.Combine(localpath, filename);
                        if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表,如果是最新则不用下载
                        {
                            g_edtFtp.Get(localpath, remote_md5list_path);
                            remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);
                            foreach (object key in remoteMD5Hashtable.Keys)
                            {
                                if (!localMD5list.ContainsValue(remoteMD5Hashtable[key]))
                                {
                                    string remoteurl = key.ToString();
                                    // The checklist may list paths under a different root.
                                    // Example: key /usb1/onbonbx/lists/a.lst gives prefix
                                    // /usb1/onbonbx/; with target /sd/onbonbx/ the file deleted is
                                    // /sd/onbonbx/lists/a.lst.
                                    int startlastdirend = remoteurl.IndexOf("list");
                                    string startdirendremoteurl = remoteurl.Substring(0, startlastdirend);
                                    if (startdirendremoteurl != _aim_dirpath)
                                    {
                                        g_edtFtp.Delete(remoteurl.Replace(startdirendremoteurl, _aim_dirpath));
                                        g_edtFtp.Delete(remote_md5list_path);
                                    }
                                    else
                                    {
                                        g_edtFtp.Delete(key.ToString());
                                        g_edtFtp.Delete(remote_md5list_path);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    catch
                    {

                    }
                    #endregion

                    #region 播放节目上传

                    try
                    {
                        bool dirtag = false;
                        // The root listing is used to see whether the target's top-level folder
                        // already exists.
                        string[] sourceitem = g_edtFtp.Dir("/");  //根目录所有文件信息列表
                        string atem = _aim_dirpath.TrimEnd('/');
                        int a = atem.LastIndexOf('/');
                        // Takes the folders between the first and last slash: /sd/onbonbx/ gives
                        // sd, /data/onbonbx/ gives data and /a/b/onbonbx/ gives a/b. The volumes
                        // sd and usb1 are never created here.
                        string tempsring = _aim_dirpath.Substring(1, a - 1);
                        // The comparison is case-insensitive for the volume names, but the lookup
                        // in the root listing below is case-sensitive.
                        if (tempsring.ToUpper() != "SD" && tempsring.ToUpper() != "USB1")
                        {
                            for (int i = 0; i < sourceitem.Length; i++)
                            {
                                if (sourceitem[i].Replace("/", "") == tempsring)
                                {
                                    dirtag = true;
                                    break;
                                }
                            }
                            if (!dirtag)
                            {
                                g_edtFtp.MkDir(tempsring);
                            }
                        }
                        // Checks the two characters after the leading slash, so /usb1/... and
                        // /sd/... skip this step and every other target has its
                        // systemInitialize.batch removed before the upload.
                        if (_aim_dirpath.Substring(1, 2).ToUpper() != "US" && _aim_dirpath.Substring(1, 2).ToUpper() != "SD")
                        {
                            string systemfilepath = _aim_dirpath + "batchs/systemInitialize.batch";
                            if (g_edtFtp.Exists(systemfilepath))
                            {
                                g_edtFtp.Delete(systemfilepath);
                            }
                        }
                        // A false result closes the session and sets the error flag, but does not
                        // set _reconn_tag, so a failed upload on a live connection is not retried
                        // unless a later call throws.
                        result = Ftp_Upload_Dir(_select_dirpath, _aim_dirpath, g_edtFtp);
                        if (result == false)
                        {
                            g_edtFtp.Quit(); YB_Ftp_Error_Tag = true;
                        }
                        // For targets on the SD volume, the batch file kept on the usb1 volume is
                        // removed after the upload.
                        if (_aim_dirpath.Substring(1, 2).ToUpper() == "SD")
                        {
                            string systemfilepath = "/usb1/onbonbx/batchs/systemInitialize.batch";
                            if (g_edtFtp.Exists(systemfilepath))
                            {
                                g_edtFtp.Delete(systemfilepath);
                            }
                        }
                        // Clearing the retry flag marks the run as done, so the finally block
                        // below does nothing.
                        g_edtFtp.Quit(); _reconn_tag = false;

                    }
                    catch (Exception ex)
                    {
                        // Exceptions during the upload phase end this attempt and ask for a retry.
                        _reconn_tag = true;
                        string str33 = ex.Message;//测试用
                    }

                    #endregion
                    #endregion
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string str = ex.Message;//测试用
            }
            finally
            {
                #region 重连下载
                // Shared by every upload procedure: a failed attempt sleeps _reconn_interval
                // milliseconds and calls the same procedure again on the same thread, so retries
                // nest up to _ftp_reconn_count levels deep.
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        // The counter is raised before the nested call, so the check above sees
                        // the retries already used.
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式
                        Ftp_UnLoad_Program_Thread_Proc();
                        #endregion
                    }
                    else
                    {
                        // Giving up sets the error flag, clears the counter and posts the failure
                        // notice; YB_FTP_OverTag is left false in this case.
                        YB_Ftp_Error_Tag = true;
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 静态IP，二级域名，升级方式
        /// <summary>
        /// Uploads programs and lists into programs.tmp and lists.tmp beside the live folders, then
        /// deletes the live folders and renames the temporary ones into place. The MD5 tables built
        /// first let Ftp_Upload_Program_New_Dir rename matching remote files instead of sending
        /// them again.
        /// </summary>
        private void Ftp_UnLoad_Program_StaticIP_Thread_Proc()
        {
            int deleteobject = 0;
            try
            {

                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;

                #region 计算文件数
                string programpath = _select_dirpath + "\\programs";
                string listpath = _select_dirpath + "\\lists";
                string aimlistpath = _aim_dirpath + "lists";
                string tmplistpath = _aim_dirpath + "lists.tmp";
                string aimprogrampath = _aim_dirpath + "programs";
                string tmpprogrampath = _aim_dirpath + "programs.tmp";
                _file_total = g_Ftp_Helper.Get_Dir_File_Count(programpath, ref deleteobject);
                _file_total = g_Ftp_Helper.Get_Dir_File_Count(listpath, ref deleteobject);
                #endregion

                // Cleared before connecting so that a caller polling this flag cannot see true
                // from a previous run while this one is still working.
                YB_FTP_OverTag = false;

                YB_Ftp_Error_Tag = false;   //上传错误标志
                bool result = false;
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    #region 新升级方式
                    string remote_md5list_path = _aim_dirpath + "programs/" + "md5checklist.txt";
                    string localpath = Application.StartupPath + "\\temp";
                    string filename = "md5checklist.txt";
                    string strdownfile = "";//下载远程文件位置
                    Hashtable remoteMD5Hashtable = new Hashtable();

                    if (g_Remote_MD5 == null) { g_Remote_MD5 = new Hashtable(); }
                    g_Remote_MD5.Clear();
                    if (g_Local_MD5 == null) { g_Local_MD5 = new Hashtable(); }
                    g_Local_MD5.Clear();
                    // The temporary programs folder is created with its parents when missing;
                    // leftovers from an earlier run are reused rather than cleared.
                    if (!FTP_FolderExists(tmpprogrampath, g_edtFtp))
                    {
                        FTP_SuperMkDir(tmpprogrampath, g_edtFtp);
                    }

                    string[] remotedir_subitems = new string[] { };//升级程序文件
                    // Only project folders that already exist on the card under programs
                    // contribute to the MD5 tables; a local project with no remote folder adds
                    // nothing here.
                    remotedir_subitems = g_edtFtp.Dir(aimprogrampath);
                    string subitems = "";
                    int lastnoindex = -1;
                    #region 计算所有本地和服务器的md5并生成 Hashtable
                    for (int i = 0; i < remotedir_subitems.Length; i++)
                    {
                        subitems = remotedir_subitems[i].TrimEnd('/');
                        lastnoindex = subitems.LastIndexOf('/');
                        subitems = subitems.Substring(lastnoindex + 1);
                        if (subitems.IndexOf('.') < 0) //说明是文件夹
                        {
                            #region 载入本地Md5
                            string localcheckstring2 = _select_dirpath + "\\programs\\" + subitems + "\\" + "md5checklist.txt";
                            Hashtable localMD5filehashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring2);
                            foreach (object key in localMD5filehashtable.Keys)
                            {
                                // Hashtable.Add throws on a path already present, so a path listed
                                // in two checklists ends the attempt in the outer catch, which
                                // schedules a retry.
                                g_Local_MD5.Add(key, localMD5filehashtable[key]);
                            }
                            #endregion
                            #region 载入服务器Md5
                            remote_md5list_path = _aim_dirpath + "programs/" + subitems + "/" + "md5checklist.txt";
                            strdownfile = Path.Combine(localpath, filename);
                            if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表
                            {
                                Thread.Sleep(100);
                                // A leftover temp\md5checklist.txt is removed first, so the file
                                // read below can only come from this download.
                                if (File.Exists(strdownfile))
                                {
                                    File.Delete(strdownfile);
                                }

                                g_edtFtp.Get(localpath, remote_md5list_path);
                                remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);

                                if (File.Exists(strdownfile))
                                {
                                    File.Delete(strdownfile);
                                }

                                foreach (object key in remoteMD5Hashtable.Keys)
                                {
                                    g_Remote_MD5.Add(key, remoteMD5Hashtable[key]);
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                    #region 参数文件MD5
                    // A single-level MkDir is enough here because FTP_SuperMkDir already created
                    // the parent folder for programs.tmp.
                    if (!FTP_FolderExists(tmplistpath, g_edtFtp))
                    {
                        g_edtFtp.MkDir(tmplistpath);
                    }
                    string localcheckstring = _select_dirpath + "\\lists\\md5checklist.txt";
                    Hashtable localMD5list = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring);

                    #region 载入本地Md5
                    foreach (object key in localMD5list.Keys)
                    {
                        g_Local_MD5.Add(key, localMD5list[key]);
                    }
                    #endregion
                    #region 载入服务器Md5
                    remote_md5list_path = _aim_dirpath + "lists/" + "md5checklist.txt";
                    strdownfile = Path.Combine(localpath, filename);
                    if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表
                    {
                        // Unlike the project checklists, no stale copy is removed before this
                        // download; the local copy is removed after it has been read.
                        g_edtFtp.Get(localpath, remote_md5list_path);
                        remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);

                        if (File.Exists(strdownfile))
                        {
                            File.Delete(strdownfile);
                        }

                        foreach (object key in remoteMD5Hashtable.Keys)
                        {
                            g_Remote_MD5.Add(key, remoteMD5Hashtable[key]);
                        }
                    }

                    #endregion
                    #endregion
                    #region 配置目录
                    bool dirtag = false;
                    string[] sourceitem = g_edtFtp.Dir("/");  //根目录所有文件信息列表
                    string atem = _aim_dirpath.TrimEnd('/');
                    int a = atem.LastIndexOf('/');
                    string tempsring = _aim_dirpath.Substring(1, a - 1);
                    if (tempsring.ToUpper() != "SD" && tempsring.ToUpper() != "USB1")
                    {
                        for (int i = 0; i < sourceitem.Length; i++)
                        {
                            if (sourceitem[i].Replace("/", "") == tempsring)
                            {
                                dirtag = true;
                                break;
                            }
                        }
                        if (!dirtag)
                        {
                            g_edtFtp.MkDir(tempsring);
                        }
                    }
                    if (_aim_dirpath.Substring(1, 2).ToUpper() != "US" && _aim_dirpath.Substring(1, 2).ToUpper() != "SD")
                    {
                        string systemfilepath = _aim_dirpath + "batchs/systemInitialize.batch";
                        if (g_edtFtp.Exists(systemfilepath))
                        {
                            g_edtFtp.Delete(systemfilepath);
                        }
                    }
                    #endregion
                    #region 上传
                    // Both uploads go into the temporary folders. A false result closes the
                    // session and sets the error flag, and the code then goes on to the delete and
                    // rename steps.
                    result = Ftp_Upload_Program_New_Dir(programpath, tmpprogrampath, g_edtFtp); //升级程序文件和播放节目
                    if (result == false) { g_edtFtp.Quit(); YB_Ftp_Error_Tag = true; }
                    result = Ftp_Upload_Program_New_Dir(listpath, tmplistpath, g_edtFtp); //播放列表  
                    if (result == false) { g_edtFtp.Quit(); YB_Ftp_Error_Tag = true; }
                    #endregion
                    #region 删除旧目录 重命名新目录 
                    #region 删除旧目录
                    // The live folders are removed only after both uploads have returned, so the
                    // card keeps its old content for the whole upload.
                    if (FTP_FolderExists(aimprogrampath, g_edtFtp))
                    {
                        Ftp_Delete_Dir(aimprogrampath, g_edtFtp); //删除文件夹
                    }
                    if (FTP_FolderExists(aimlistpath, g_edtFtp))
                    {
                        Ftp_Delete_Dir(aimlistpath, g_edtFtp); //删除文件夹
                    }
                    #endregion

                    #region 重命名新目录
                    // The renames put the freshly uploaded temporary folders at the live names;
                    // they assume the deletes above removed the old folders.
                    g_edtFtp.Rename(tmpprogrampath, aimprogrampath);
                    g_edtFtp.Rename(tmplistpath, aimlistpath);
                    #endregion

                    #region//删除原已经存在的systemInitialize.batch

                    if (_aim_dirpath.Substring(1, 2).ToUpper() == "SD")
                    {
                        string systemfilepath = "/usb1/onbonbx/batchs/systemInitialize.batch";
                        if (g_edtFtp.Exists(systemfilepath))
                        {
                            g_edtFtp.Delete(systemfilepath);
                        }
                    }
                    #endregion
                    #endregion
                    // Reached only when no step threw, so true here together with a cleared error
                    // flag means the swap completed.
                    YB_FTP_OverTag = true;
                    g_edtFtp.Quit(); _reconn_tag = false;
                    #endregion
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string str = ex.Message;//测试用
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式
                        Ftp_UnLoad_Program_StaticIP_Thread_Proc();
                        #endregion
                    }
                    else
                    {
                        YB_Ftp_Error_Tag = true;
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 服务端，升级方式
        /// <summary>
        /// Server-mode variant of the swap: the whole target tree is uploaded into a sibling whose
        /// name has onbonbx replaced by onbonbx.tmp, then the old tree is deleted and the new one
        /// renamed into its place.
        /// </summary>
        private void Ftp_UnLoad_Program_Net_Server_Thread_Proc()
        {
            int deleteobject = 0;
            try
            {

                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;
                string programpath = _select_dirpath + "\\programs";
                string listpath = _select_dirpath + "\\lists";
                string aimdirpath = _aim_dirpath;
                // Example: /sd/onbonbx/ becomes /sd/onbonbx.tmp/; every occurrence of onbonbx in
                // the path is replaced.
                string aimProDir = _aim_dirpath.Replace("onbonbx", "onbonbx.tmp");
                _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                YB_FTP_OverTag = false;

                YB_Ftp_Error_Tag = false;   //上传错误标志
                bool result = false;
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    #region 新升级方式
                    string remote_md5list_path = _aim_dirpath + "programs/" + "md5checklist.txt";
                    string localpath = Application.StartupPath + "\\temp";
                    string filename = "md5checklist.txt";
                    string strdownfile = "";//下载远程文件位置
                    Hashtable remoteMD5Hashtable = new Hashtable();
                    if (g_Remote_MD5 == null) { g_Remote_MD5 = new Hashtable(); }
                    g_Remote_MD5.Clear();
                    if (g_Local_MD5 == null) { g_Local_MD5 = new Hashtable(); }
                    g_Local_MD5.Clear();
                    // MkDir creates one level only, so the parent of the temporary folder must
                    // already exist on the card.
                    if (!FTP_FolderExists(aimProDir, g_edtFtp))
                    {
                        g_edtFtp.MkDir(aimProDir);
                    }
                    #region 获取最新的MD5 Hashtable
                    #region 升级程序文件
                    string remotePro_dir = aimdirpath + "programs";
                    // When the card has no programs folder yet, no remote MD5 entries are loaded
                    // and every file is sent in full.
                    if (FTP_FolderExists(remotePro_dir, g_edtFtp))
                    {
                        string[] remotedir_subitems = g_edtFtp.Dir(remotePro_dir);
                        string subitems = "";
                        int lastnoindex = -1;
                        #region 计算所有本地和服务器的md5并生成 Hashtable
                        for (int i = 0; i < remotedir_subitems.Length; i++)
                        {
                            subitems = remotedir_subitems[i].TrimEnd('/');
                            lastnoindex = subitems.LastIndexOf('/');
                            subitems = subitems.Substring(lastnoindex + 1);
                            if (subitems.IndexOf('.') < 0) //说明是文件夹
                            {
                                #region 载入本地本地Md5
                                string localcheckstring2 = _select_dirpath + "\\programs\\" + subitems + "\\" + "md5checklist.txt";
                                Hashtable localMD5filehashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring2);
                                foreach (object key in localMD5filehashtable.Keys)
                                {
                                    g_Local_MD5.Add(key, localMD5filehashtable[key]);
                                }
                                #endregion
                                #region 载入服务器Md5
                                remote_md5list_path = aimdirpath + "programs/" + subitems + "/" + "md5checklist.txt";
                                strdownfile = Path.Combine(localpath, filename);
                                if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表
                                {
                                    Thread.Sleep(100);
                                    if (File.Exists(strdownfile))
                                    {
                                        File.Delete(strdownfile);
                                    }

                                    g_edtFtp.Get(localpath, remote_md5list_path);
                                    remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);

                                    if (File.Exists(strdownfile))
                                    {
                                        File.Delete(strdownfile);
                                    }

                                    foreach (object key in remoteMD5Hashtable.Keys)
                                    {
                                        g_Remote_MD5.Add(key, remoteMD5Hashtable[key]);
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                    #endregion
                    #region 参数文件MD5

                    #region 载入本地Md5
                    string localcheckstring = _select_dirpath + "\\lists\\md5checklist.txt";
                    Hashtable localMD5list = YBLedFormPubMethod.YB_Read_Md5_TxtFile(localcheckstring);
                    foreach (object key in localMD5list.Keys)
                    {
                        g_Local_MD5.Add(key, localMD5list[key]);
                    }
                    #endregion
                    #region 载入服务器Md5
                    remote_md5list_path = aimdirpath + "lists/" + "md5checklist.txt";
                    strdownfile = Path.Combine(localpath, filename);
                    if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表
                    {
                        g_edtFtp.Get(localpath, remote_md5list_path);
                        remoteMD5Hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(strdownfile);
                        if (File.Exists(strdownfile))
                        {
                            File.Delete(strdownfile);
                        }
                        foreach (object key in remoteMD5Hashtable.Keys)
                        {
                            g_Remote_MD5.Add(key, remoteMD5Hashtable[key]);
                        }
                    }
                    #endregion
                    #endregion
                    #region 配置目录
                    bool dirtag = false;
                    string[] sourceitem = g_edtFtp.Dir("/");  //根目录所有文件信息列表
                    string atem = _aim_dirpath.TrimEnd('/');
                    int a = atem.LastIndexOf('/');
                    string tempsring = _aim_dirpath.Substring(1, a - 1);
                    if (tempsring.ToUpper() != "SD" && tempsring.ToUpper() != "USB1")
                    {
                        for (int i = 0; i < sourceitem.Length; i++)
                        {
                            if (sourceitem[i].Replace("/", "") == tempsring)
                            {
                                dirtag = true;
                                break;
                            }
                        }
                        if (!dirtag)
                        {
                            g_edtFtp.MkDir(tempsring);
                        }
                    }
                    if (_aim_dirpath.Substring(1, 2).ToUpper() != "US" && _aim_dirpath.Substring(1, 2).ToUpper() != "SD")
                    {
                        string systemfilepath = _aim_dirpath + "batchs/systemInitialize.batch";
                        if (g_edtFtp.Exists(systemfilepath))
                        {
                            g_edtFtp.Delete(systemfilepath);
                        }
                    }
                    #endregion
                    #endregion
                    #region 上传
                    // The whole local folder, programs and lists together, goes into the temporary
                    // tree in one recursive call.
                    result = Ftp_Upload_Program_New_Dir(_select_dirpath, aimProDir, g_edtFtp);
                    if (result == false) { g_edtFtp.Quit(); YB_Ftp_Error_Tag = true; }
                    #endregion
                    #region 重命名新目录
                    // The old tree is deleted only after the upload has returned, then the
                    // temporary tree takes its name.
                    if (FTP_FolderExists(aimdirpath, g_edtFtp))
                    {
                        Ftp_Delete_Dir(aimdirpath, g_edtFtp); //删除文件夹
                    }
                    g_edtFtp.Rename(aimProDir, aimdirpath);
                    #region//删除原已经存在的systemInitialize.batch

                    if (_aim_dirpath.Substring(1, 2).ToUpper() == "SD")
                    {
                        string systemfilepath = "/usb1/onbonbx/batchs/systemInitialize.batch";
                        if (g_edtFtp.Exists(systemfilepath))
                        {
                            g_edtFtp.Delete(systemfilepath);
                        }
                    }
                    #endregion
                    #endregion
                    YB_FTP_OverTag = true;
                    g_edtFtp.Quit(); _reconn_tag = false;
                    #endregion
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string str = ex.Message;//测试用
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式
                        Ftp_UnLoad_Program_Net_Server_Thread_Proc();
                        #endregion
                    }
                    else
                    {
                        YB_Ftp_Error_Tag = true;

                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }

        }

        #endregion
        #endregion

        #region 定时开关机任务文件上传进程
        /// <summary>
        /// Uploads a power schedule: the target folder is created with its parents, the old
        /// screen_switch.sch is removed, then the local folder is uploaded through Ftp_Upload_Dir.
        /// Retries follow the same pattern as the program upload.
        /// </summary>
        private void Ftp_Upload_ScreenSwitch_Schedules_Proc()
        {
            int deleteobject = 0;
            try
            {

                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;

                _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                YB_FTP_OverTag = false;

                YB_Ftp_Error_Tag = false;   //上传错误标志
                bool result = false;
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    if (!FTP_FolderExists(_aim_dirpath, g_edtFtp))
                    {
                        FTP_SuperMkDir(_aim_dirpath, g_edtFtp);
                    }

                    string remotefilepath = _aim_dirpath + "/screen_switch.sch";
                    // Removing the old schedule first makes the upload below send the new file
                    // fresh rather than resume into the old one.
                    if (g_edtFtp.Exists(remotefilepath)) //先删除文件
                    {
                        g_edtFtp.Delete(remotefilepath);
                    }

                    result = Ftp_Upload_Dir(_select_dirpath, _aim_dirpath, g_edtFtp);//上传文件
                    if (result == false) { g_edtFtp.Quit(); YB_Ftp_Error_Tag = true; }

                    YB_FTP_OverTag = true;
                    g_edtFtp.Quit(); _reconn_tag = false;
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string str = ex.Message;//测试用
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式
                        Ftp_Upload_ScreenSwitch_Schedules_Proc();
                        #endregion
                    }
                    else
                    {
                        YB_Ftp_Error_Tag = true;
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }

        }

        #endregion

        #region 定时设置开机Logo进程
        /// <summary>
        /// Same flow as the schedule upload, with logo.bon as the file removed before the folder is
        /// uploaded.
        /// </summary>
        private void Ftp_Upload_Logo_Proc()
        {
            int deleteobject = 0;
            try
            {

                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;

                _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                YB_FTP_OverTag = false;

                YB_Ftp_Error_Tag = false;   //上传错误标志
                bool result = false;
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    if (!FTP_FolderExists(_aim_dirpath, g_edtFtp))
                    {
                        FTP_SuperMkDir(_aim_dirpath, g_edtFtp);
                    }

                    string remotefilepath = _aim_dirpath + "/logo.bon";
                    if (g_edtFtp.Exists(remotefilepath)) //先删除文件
                    {
                        g_edtFtp.Delete(remotefilepath);
                    }

                    result = Ftp_Upload_Dir(_select_dirpath, _aim_dirpath, g_edtFtp);//上传文件
                    if (result == false) { g_edtFtp.Quit(); YB_Ftp_Error_Tag = true; }

                    YB_FTP_OverTag = true;
                    g_edtFtp.Quit(); _reconn_tag = false;
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string str = ex.Message;//测试用
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式
                        Ftp_Upload_Logo_Proc();
                        #endregion
                    }
                    else
                    {
                        YB_Ftp_Error_Tag = true;
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }

        }

        #endregion

        #region ledcard 字库特殊处理 主要是查看当前卡是否存在字库 不存在则删除超过固定数的 字库文件

        /// <summary>
        /// Trims the card's fonts folder when local and remote font files together exceed 20. Only
        /// remote fonts with no same-named local file are candidates; they are sorted newest first
        /// and the first ones in that order are deleted. Example: 15 remote and 10 local give 25,
        /// so up to 5 candidates are deleted; with 3 candidates all 3 go.
        /// </summary>
        private void YB_Check_Ledcard_Font(EnterpriseDT.Net.Ftp.FTPClient ftp, string srcpath, string aimpath)
        {
            FTPFile[] serversubitems = ftp.DirDetails(aimpath + "fonts");
            // Returns early when the card has no font files or no local fonts folder exists;
            // nothing is deleted in those cases.
            if (serversubitems == null) { return; }
            int serverfilecount = serversubitems.Length;
            if (serverfilecount == 0) { return; }
            DirectoryInfo info = new DirectoryInfo(srcpath + "\\fonts");
            if (!info.Exists) { return; }
            FileInfo[] localsubitems = info.GetFiles();
            int localfilecount = localsubitems.Length;
            int sumcount = serverfilecount + localfilecount;//字库总文件
            if (sumcount > 20)
            {
                int usefullcount = sumcount - 20; //可用个数
                ArrayList localarraylist = new ArrayList();
                ArrayList serverarraylist = new ArrayList();
                for (int i = 0; i < localfilecount; i++)
                {
                    localarraylist.Add(localsubitems[i].Name);
                }
                for (int j = 0; j < serverfilecount; j++)
                {
                    // A remote font with the same file name as a local one is kept whatever its
                    // content.
                    if (!localarraylist.Contains(serversubitems[j].Name))
                    {
                        serverarraylist.Add(serversubitems[j]);
                    }
                }
                if (serverarraylist.Count == 0)
                {
                    //完全一致 ，跳出
                    return;
                }
                FTPFile[] fontfile = serverarraylist.ToArray(typeof(FTPFile)) as FTPFile[];
                // QuickSort orders by LastModified descending, so index 0 holds the most recently
                // modified candidate.
                QuickSort(fontfile, 0, fontfile.Length - 1);
                int serverarraysum = fontfile.Length;
                // Deletes the first usefullcount entries of the sorted order, or every candidate
                // when there are no more than that.
                if (usefullcount < serverarraysum)
                {
                    for (int a = usefullcount - 1; a >= 0; a--)
                    {
                        ftp.Delete(fontfile[a].Path);
                    }
                }
                else
                {
                    for (int a = serverarraysum - 1; a >= 0; a--)
                    {
                        ftp.Delete(fontfile[a].Path);
                    }
                }
            }

        }
        /// <summary>
        /// Partitions files[low..high] around files[low] by LastModified: entries at or after the
        /// pivot time end up to its left and entries at or before it to its right; returns the
        /// pivot's final index.
        /// </summary>
        private int Partition(EnterpriseDT.Net.Ftp.FTPFile[] files, int low, int high)
        {
            FTPFile pivotkey = files[low];
            while (low < high)
            {
                // Steps high left past older-or-equal entries, then swaps; the next loop steps low
                // right past newer-or-equal ones and swaps back, narrowing until the two meet.
                while (low < high && files[high].LastModified <= pivotkey.LastModified)
                    high--;
                Swap(ref files[high], ref files[low]);
                while (low < high && files[low].LastModified >= pivotkey.LastModified)
                    low++;
                Swap(ref files[high], ref files[low]);
            }
            // The pivot is written into the meeting slot, which the swaps have left free.
            files[low] = pivotkey;
            return low;
        }
        private void Swap(ref FTPFile i, ref FTPFile j)
        {
            FTPFile t = i;
            i = j;
            j = t;
        }
        private void QuickSort(FTPFile[] arr, int low, int high)
        {
            // Ranges with fewer than two elements stop the recursion; an empty array arrives as
            // low 0, high -1 and does nothing.
            if (low <= high - 1)
            {
                int pivotloc = Partition(arr, low, high);
                QuickSort(arr, low, pivotloc - 1);
                QuickSort(arr, pivotloc + 1, high);
            }
        }
        #endregion

        #region 卡发布文件上传

        #region 发布内容信息

        /// <summary>
        /// 发布信息
        /// </summary>
        private void Ftp_UnLoad_Bulletin_Thread_Proc()
        {
            int deleteobject = 0;
            try
            {
                // Same structure as the other procedures: count files, connect, do the work, and
                // let the finally block retry when the outer catch fires.
                _progress_total_val = 0; //清空进度条  
                deleteobject = 0;
                _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                YB_Ftp_Error_Tag = false;   //上传错误标志
                YB_Init_FTP();
                //开始传输
                if (g_edtFtp.IsConnected)
                {
                    // The bulletin folder is cleared completely before each publish. No
                    // checksum-based reuse happens for bulletins. As for the schedule upload, the
                    // folders above it are made where the card has none yet.
                    Ftp_Delete_Dir(_aim_dirpath, g_edtFtp);
                    FTP_SuperMkDir(_aim_dirpath, g_edtFtp);
                    try
                    {
                        // Upload errors are reported and set the error flag. Retry starts only
                        // when connecting or deleting throws.
                        if (!Ftp_Upload_Dir(_select_dirpath, _aim_dirpath, g_edtFtp))
                        {
                            YB_Ftp_Error_Tag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        string outputstr = ex.Message;
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, outputstr); }
                    }
                    // Set even when the upload failed, so callers must check YB_Ftp_Error_Tag as
                    // well.
                    YB_FTP_OverTag = true;
                    g_edtFtp.Quit(); _reconn_tag = false;
                }
                else
                {
                    bool tag = g_edtFtp.IsConnected;   //测试用

                }
            }
            catch (Exception ex)
            {
                _reconn_tag = true;
                string outputstr = ex.Message;   //测试用
                if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, outputstr); }
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 新文件上传方式 
                        Ftp_UnLoad_Bulletin_Thread_Proc();
                        #endregion
                    }
                    else
                    {
                        // When retries run out here, YB_Ftp_Error_Tag is left as it is and only
                        // the failure notice is posted.
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！" + "\n");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }
        }
        #endregion

        #endregion

        #region Ftp 上传方式
        //上传Android主程序及其资源
        public bool Ftp_Upload_Dir(string srcPath, string aimPath, FTPClient ftp)
        {
            try
            {

                // Adds a trailing slash so child paths can be joined by plain concatenation. An
                // empty aimPath throws here and returns false through the catch.
                if (aimPath[aimPath.Length - 1] != '/')
                {
                    aimPath = aimPath + '/';
                }
                string curdir = aimPath.TrimEnd('/');
                int intPos = curdir.LastIndexOf('/');
                // Example: /sd/onbonbx/ gives curdir /sd/onbonbx and parentdir /sd/; the listing
                // of /sd/ may return onbonbx or /sd/onbonbx, and both forms are matched below.
                string parentdir = aimPath.Substring(0, intPos + 1);
                string[] ftpsubdir = ftp.Dir(parentdir);
                bool mkdirtag = true;
                for (int i = 0; i < ftpsubdir.Length; i++)
                {
                    if (ftpsubdir[i] == curdir || parentdir + ftpsubdir[i] == curdir)
                    {
                        mkdirtag = false;
                        break;
                    }
                }

                if (mkdirtag)
                {
                    // The root / is never created; for it curdir is empty and parentdir is an
                    // empty string.
                    if (aimPath != "/")
                    {
                        ftp.MkDir(aimPath);
                    }
                }


                // Entries come back in file-system order, and each folder is handled by a
                // recursive call that returns before the next entry is processed.
                string[] fileList = Directory.GetFileSystemEntries(srcPath); //得到指定路径下所有的目录

                foreach (string file in fileList)
                {
                    if (Directory.Exists(file)) //目录的上传方式
                    {
                        // The first subfolder that fails ends this level with false, so entries
                        // after it are not uploaded.
                        bool result = Ftp_Upload_Dir(file, aimPath + Path.GetFileName(file), ftp); //
                        if (!result)
                        {
                            return false;
                        }
                    }
                    else  //文件的上传
                    {
                        //需要判断是否需要上次升级
                        string remoteurl = aimPath + Path.GetFileName(file);
                        // Paths already in the finished list were confirmed on an earlier attempt
                        // and are skipped entirely.
                        if (g_upload_finished_list == null || !g_upload_finished_list.Contains((object)remoteurl))
                        {
                            // With a checklist entry for this path, a matching local MD5 means the
                            // remote file is a partial copy of the same content, so an existing
                            // file is resumed; a different MD5 means other content, so it is
                            // overwritten.
                            if (g_HashMD5.ContainsKey(remoteurl))
                            {
                                string localmd5 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(file);
                                if (localmd5 == (string)g_HashMD5[(object)remoteurl])//判断md5是否一样，推荐校验串是否一样
                                {
                                    if (ftp.Exists(remoteurl))
                                    {
                                        ftp.Resume();
                                        ftp.Put(file, remoteurl, true);  //上传断点续传 ,
                                    }
                                    else
                                    {
                                        ftp.CancelResume();
                                        ftp.Put(file, remoteurl, false);
                                    }

                                }
                                else //否则直接上传
                                {
                                    if (ftp.Exists(remoteurl))
                                    {
                                        ftp.CancelResume();
                                        ftp.Put(file, remoteurl, false);
                                    }
                                    else
                                    {
                                        ftp.CancelResume();
                                        ftp.Put(file, remoteurl, false);
                                    }

                                }
                            }
                            else  //不存在直接上传
                            {
                                // With no checklist entry, an existing remote file is assumed to
                                // be a partial copy and is resumed, whatever its content.
                                if (ftp.Exists(remoteurl))
                                {
                                    ftp.Resume();
                                    ftp.Put(file, aimPath + Path.GetFileName(file), true);  //上传断点续传
                                }
                                else
                                {
                                    ftp.CancelResume();
                                    ftp.Put(file, aimPath + Path.GetFileName(file), false);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
                // Every exception, including a missing local folder, turns into false without a
                // notice.
                return false;
            }
        }

        //上传Android主程序及其资源
        public bool Ftp_Upload_Program_New_Dir(string srcPath, string aimPath, FTPClient ftp)
        {
            try
            {

                // Same folder handling as Ftp_Upload_Dir; files differ in that a remote copy with
                // the same MD5 anywhere in g_Remote_MD5 can be moved into place by a server-side
                // rename instead of sent again.
                if (aimPath[aimPath.Length - 1] != '/')
                {
                    aimPath = aimPath + '/';
                }
                string curdir = aimPath.TrimEnd('/');
                int intPos = curdir.LastIndexOf('/');
                string parentdir = aimPath.Substring(0, intPos + 1);
                string[] ftpsubdir = ftp.Dir(parentdir);
                bool mkdirtag = true;
                for (int i = 0; i < ftpsubdir.Length; i++)
                {
                    if (ftpsubdir[i] == curdir || parentdir + ftpsubdir[i] == curdir)
                    {
                        mkdirtag = false;
                        break;
                    }
                }

                if (mkdirtag)
                {
                    if (aimPath != "/")
                    {
                        ftp.MkDir(aimPath);
                    }
                }

                string[] fileList = Directory.GetFileSystemEntries(srcPath); //得到指定路径下所有的目录

                foreach (string file in fileList)
                {

                    if (Directory.Exists(file)) //目录的上传方式
                    {
                        bool result = Ftp_Upload_Program_New_Dir(file, aimPath + Path.GetFileName(file), ftp); //
                        if (!result)
                        {
                            return false;
                        }
                    }
                    else  //文件的上传
                    {
                        //需要判断是否需要上次升级
                        string remoteurl = aimPath + Path.GetFileName(file);
                        if (g_upload_finished_list == null || !g_upload_finished_list.Contains((object)remoteurl))
                        {
                            string localmd5 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(file); //获取本地MD5值用来检索所有存在的服务器四符串查看当前URL地址
                            // The local MD5 is computed for every file not yet finished, even when
                            // no remote table was loaded.
                            if (g_Remote_MD5.ContainsValue(localmd5))
                            {
                                string remotemd5filename = Get_HashKey_By_HashValue(g_Remote_MD5, localmd5);
                                if (g_edtFtp.Exists(remotemd5filename) && !g_edtFtp.Exists(remoteurl))
                                {
                                    // The rename is only tried within one volume, judged by the
                                    // first three characters without slashes: /sd/... gives sd and
                                    // /usb1/... gives us, so an SD copy is never renamed onto
                                    // usb1. Otherwise the file is sent.
                                    string remoteurlsub = remotemd5filename.Substring(0, 3).Replace("/", "");
                                    string remoteurlsub1 = remoteurl.Substring(0, 3).Replace("/", "");

                                    if (remoteurlsub == remoteurlsub1)//先检查服务器是否存在名称相同但大小不相同的文件，存在则改名
                                    {
                                        g_edtFtp.Rename(remotemd5filename, remoteurl);
                                    }
                                    else
                                    {
                                        if (ftp.Exists(remoteurl))
                                        {
                                            ftp.Resume();
                                            ftp.Put(file, remoteurl, true);  //上传断点续传 ,
                                        }
                                        else
                                        {
                                            ftp.CancelResume();
                                            ftp.Put(file, remoteurl, false);
                                        }

                                    }
                                }
                            }

                            // This step runs for every unfinished file, including one just renamed
                            // or sent above; a file present on the card at this point takes the
                            // resume branch.
                            if (ftp.Exists(remoteurl))
                            {
                                ftp.Resume();
                                ftp.Put(file, remoteurl, true);  //上传断点续传 ,
                            }
                            else
                            {
                                ftp.CancelResume();
                                ftp.Put(file, remoteurl, false);
                            }

                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
                return false;
            }
        }

        /// <summary>
        /// Returns the first key whose value equals value, as a string; Hashtable order is
        /// unspecified, so with duplicate values any matching key may come back. Null arguments or
        /// no match give an empty string.
        /// </summary>
        public string Get_HashKey_By_HashValue(Hashtable hash, object value)
        {
            string temp = "";
            if (hash == null || value == null) { return ""; }
            foreach (object key in hash.Keys)
            {
                if (hash[key].Equals(value))
                {
                    temp = key.ToString();
                    break;
                }
            }
            return temp;
        }

        //上传Android主程序及其资源
        public bool Ftp_Upload_Dir_1(string srcPath, string aimPath, FTPClient ftp)
        {
            // Simpler recursive upload: the folder test accepts only an exact full-path match,
            // every existing remote file is deleted and sent again in full, and results of
            // subfolder calls are not checked before continuing.
            try
            {

                if (aimPath[aimPath.Length - 1] != '/')
                {
                    aimPath = aimPath + '/';
                }
                string curdir = aimPath.TrimEnd('/');
                int intPos = curdir.LastIndexOf('/');
                string parentdir = aimPath.Substring(0, intPos + 1);
                string[] ftpsubdir = ftp.Dir(parentdir);
                bool mkdirtag = true;
                for (int i = 0; i < ftpsubdir.Length; i++)
                {
                    if (ftpsubdir[i] == curdir)
                    {
                        mkdirtag = false;
                        break;
                    }
                }

                if (mkdirtag)
                {
                    ftp.MkDir(aimPath);
                }

                string[] fileList = Directory.GetFileSystemEntries(srcPath); //得到指定路径下所有的目录
                foreach (string file in fileList)
                {
                    if (Directory.Exists(file))
                    {
                        Ftp_Upload_Dir_1(file, aimPath + Path.GetFileName(file), ftp);
                    }
                    else
                    {
                        string remoteurl = aimPath + Path.GetFileName(file);
                        if (ftp.Exists(remoteurl))
                        {
                            ftp.Delete(remoteurl);
                        }
                        ftp.Resume();
                        ftp.Put(file, aimPath + Path.GetFileName(file), false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
                return false;
            }
        }
        #endregion

        #region Ftp操作

        //上传文件结果
        private void YB_FtpUploadfileFinished(bool result, string filename)
        {
            try
            {
                // Subscribers are notified first, then the total percentage is recalculated from
                // the finished list.
                if (YBSingleFileUploadFinished != null)
                {
                    YBSingleFileUploadFinished(_ftp_ip, filename, result); //上传完成
                }
                if (_file_total != 0)
                {
                    if (g_upload_finished_list != null)
                    {
                        // The count comes from the caller's list, so files confirmed on earlier
                        // attempts or earlier calls sharing the list count too.
                        _file_upload_count = g_upload_finished_list.Count;
                    }

                    // Truncates toward zero: 3 finished of 8 gives 0.375, then 37.
                    double scale = (double)_file_upload_count / (double)_file_total;
                    int f = (int)(scale * 100); //刻度
                    _progress_total_val = f; //进度条

                    // On exact completion the bar is pinned at 100 and both counters reset, so
                    // later completions with _file_total 0 no longer change the percentage.
                    if (_file_upload_count == _file_total)
                    {
                        _progress_total_val = 100; //进度条
                        _file_upload_count = 0;
                        _file_total = 0;

                    }
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;//测试用
            }
        }

        //单个文件上传进度值
        public void Display_Upload_File_Progress(long totalFileSize, long nowFileSize)
        {

            // Example: 250000 of 1000000 bytes gives 25. Values above 100 are kept in the field
            // but not raised as an event.
            int f = (int)(((double)nowFileSize / (double)totalFileSize) * 100);
            _progress_singlefile_val = f; //刻度
            if (_progress_singlefile_val <= 100)
            {
                if (YBSingleFileUploadProgressChanged != null)
                {
                    YBSingleFileUploadProgressChanged(_ftp_ip, _progress_singlefile_val); //进度条
                }
            }
        }

        //初始化文件上传进度条
        private void YB_Init_Single_Progress(int val)
        {

        }

        //上传文件到FTP Uload 方式
        public bool YB_FTP_Up_FileList(List<GobalData.FTP_FileList> filename_list, bool bdelete_other)
        {
            bool result = false;
            // An empty list returns false without connecting; a null list throws before the try
            // block.
            if (filename_list.Count == 0)
            {
                result = false;
            }
            else
            {
                _filename_list = filename_list;
                // Host choice by network_mode: 0 uses the screen's IP on port 21, 1 uses its FTP
                // host and port, 2 uses its DDNS name on port 21, and any other value keeps the
                // FTP host and port assigned just above.
                _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
                _ftp_port = _screensendinfo.yb_screen.ftp_port;
                //1:服务器 0:静态IP 2:二级域名
                if (_screensendinfo.yb_screen.network_mode == 0)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ip;
                    _ftp_port = 21;
                }
                else if (_screensendinfo.yb_screen.network_mode == 1)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
                    _ftp_port = _screensendinfo.yb_screen.ftp_port;
                }
                else if (_screensendinfo.yb_screen.network_mode == 2)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ddns;
                    _ftp_port = 21;
                }
                _ftp_user = _screensendinfo.yb_screen.user;
                _ftp_pwd = _screensendinfo.yb_screen.pwd;
                try
                {

                    #region 基本文件统一上传
                    // Runs synchronously on the caller's thread, unlike the program and schedule
                    // uploads.
                    result = FTP_Upload_FileList_Thread(bdelete_other);
                    #endregion
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    return false;
                }
                return result;
            }

            return result;
        }

        //在远程FTP上创建文件路径
        public bool YB_FTP_Create_Dir(string ftp_dir, bool bdelete_other)
        {
            // Creates a remote folder chain on the selected screen and, with bdelete_other, clears
            // its files and subfolders while keeping the folder itself. Returns the result of the
            // folder creation; a failed clear does not change it.
            bool result = false;
            //上传程序前将Ip地址根据不同的网络环境调整
            _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
            _ftp_port = _screensendinfo.yb_screen.ftp_port;

            //1:服务器 0:静态IP 2:二级域名
            if (_screensendinfo.yb_screen.network_mode == 0)
            {
                _ftp_ip = _screensendinfo.yb_screen.ip;
                _ftp_port = 21;
            }
            else if (_screensendinfo.yb_screen.network_mode == 1)
            {
                _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
                _ftp_port = _screensendinfo.yb_screen.ftp_port;
            }
            else if (_screensendinfo.yb_screen.network_mode == 2)
            {
                _ftp_ip = _screensendinfo.yb_screen.ddns;
                _ftp_port = 21;
            }
            _ftp_user = _screensendinfo.yb_screen.user;
            _ftp_pwd = _screensendinfo.yb_screen.pwd;
            try
            {
                YB_Init_FTP();
                if (g_edtFtp.IsConnected)
                {
                    string dir_path = ftp_dir;
                    // An empty ftp_dir throws inside the try and returns false.
                    if (dir_path[dir_path.Length - 1] != '/')
                    {
                        dir_path = dir_path + '/';
                    }

                    result = FTP_SuperMkDir(dir_path, g_edtFtp);
                    if (bdelete_other)
                    {
                        Ftp_Delete_Dir_SubObject(dir_path, g_edtFtp); //只删除文件
                    }

                    g_edtFtp.Quit();
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return result;
        }

        public bool YB_FTP_Delete_FileList(string[] remotefiles)
        {
            bool result = false;
            // An empty array returns false without connecting; a null array throws before the try
            // block.
            if (remotefiles.Length == 0)
            {
                result = false;
            }
            else
            {
                _remotefilelist = remotefiles;
                _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
                _ftp_port = _screensendinfo.yb_screen.ftp_port;
                //1:服务器 0:静态IP 2:二级域名
                if (_screensendinfo.yb_screen.network_mode == 0)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ip;
                    _ftp_port = 21;
                }
                else if (_screensendinfo.yb_screen.network_mode == 1)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ftp_ip;
                    _ftp_port = _screensendinfo.yb_screen.ftp_port;
                }
                else if (_screensendinfo.yb_screen.network_mode == 2)
                {
                    _ftp_ip = _screensendinfo.yb_screen.ddns;
                    _ftp_port = 21;
                }
                _ftp_user = _screensendinfo.yb_screen.user;
                _ftp_pwd = _screensendinfo.yb_screen.pwd;
                try
                {
                    #region 删除服务器文件
                    result = FTP_Delete_File_Thread();
                    #endregion
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    return false;
                }
                return result;
            }

            return result;
        }

        //发送ftp文件到SD卡
        public bool YB_Up_Project_To_SDCard(string yb_file_path, string aimpath, string ip, int port, string user, string pwd, int network_mode, LedCommThreadType threadtype, ref ArrayList uploadlist)
        {
            // Returns false only when both paths are empty; one empty path is accepted and used as
            // given.
            if (yb_file_path == "" && aimpath == "") { return false; }
            _select_dirpath = yb_file_path;
            _aim_dirpath = aimpath;
            _ftp_ip = ip;
            _ftp_port = port;
            _ftp_user = user;
            _ftp_pwd = pwd;
            // The caller's list is kept by reference: finished remote paths are added to it during
            // the run, and passing the same list again makes later runs skip those files.
            g_upload_finished_list = uploadlist;
            try
            {
                if (threadtype == LedCommThreadType.PlayProgram) //控制卡类型
                {
                    if (_upload_Thread != null)
                    {
                        _upload_Thread.Abort();
                        _upload_Thread = null;
                    }

                    // Network mode 0 (static IP), 2 (second-level domain) and 3 use the temp-folder
                    // swap per subfolder. Mode 1 (server) swaps the whole target tree.
                    if (network_mode == 0 || network_mode == 2 || network_mode == 3)
                    {
                        _upload_Thread = new System.Threading.Thread(Ftp_UnLoad_Program_StaticIP_Thread_Proc);
                    }
                    else if (network_mode == 1)
                    {
                        _upload_Thread = new System.Threading.Thread(Ftp_UnLoad_Program_Net_Server_Thread_Proc);
                    }
                }
                else if (threadtype == LedCommThreadType.ScreenSwitch)
                {
                    if (_upload_Thread != null)
                    {
                        _upload_Thread.Abort();
                        _upload_Thread = null;
                    }
                    _upload_Thread = new System.Threading.Thread(Ftp_Upload_ScreenSwitch_Schedules_Proc);
                }
                else if (threadtype == LedCommThreadType.SetLogo)
                {
                    if (_upload_Thread != null)
                    {
                        _upload_Thread.Abort();
                        _upload_Thread = null;
                    }
                    _upload_Thread = new System.Threading.Thread(Ftp_Upload_Logo_Proc);
                }
                else  //发布
                {
                    // Bulletin uploads and any other thread type do not abort a running worker
                    // before replacing the stored reference.
                    _upload_Thread = new System.Threading.Thread(Ftp_UnLoad_Bulletin_Thread_Proc);
                }

                // Returns as soon as the thread starts; success here means only that the work was
                // scheduled.
                _upload_Thread.Start();
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return true;
        }

        //删除aimPath底下的所有目录
        public bool Ftp_Delete_Dir_SubObject(string aimPath, FTPClient ftp)
        {
            try
            {
                // Expects aimPath to end with a slash, since names are joined directly: /sd/p/
                // plus a.bin gives /sd/p/a.bin. Files and subfolders are removed, and aimPath
                // itself stays.
                FTPFile[] files = ftp.DirDetails(aimPath);
                foreach (FTPFile file in files)
                {

                    if (file.Dir)
                    {
                        string temppath = aimPath + file.Name;
                        if (temppath[temppath.Length - 1] != '/')
                        {
                            temppath = temppath + '/';
                        }
                        FTPFile[] deletedirsubitem = ftp.DirDetails(temppath);
                        // A non-empty subfolder is removed by Ftp_Delete_Dir, which deletes it
                        // along with its contents; an empty one is removed with RmDir.
                        if (deletedirsubitem.Length > 0)
                        {
                            Ftp_Delete_Dir(temppath, ftp);
                        }
                        else
                        {
                            ftp.RmDir(temppath);
                        }
                    }
                    else
                    {
                        ftp.Delete(aimPath + file.Name);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        //删除AimPath底下的所有目录
        public bool Ftp_Delete_Dir(string aimPath, FTPClient ftp)
        {
            //".listing"
            try
            {
                // A .listing file inside a folder is deleted first, before the folder's own
                // listing is taken and it is removed.
                string setstr = ".listing";
                string tempdir = "";
                FTPFile[] serverinfolists = ftp.DirDetails(aimPath);

                foreach (FTPFile file in serverinfolists)
                {
                    if (file.Dir)
                    {
                        // Child paths are built with an added slash, so aimPath is expected
                        // without a trailing slash here.
                        string tempfile = aimPath + '/' + file.Name;
                        tempdir = tempfile + '/' + setstr;
                        if (ftp.Exists(tempdir))
                        {
                            ftp.Delete(tempdir);
                        }
                        FTPFile[] deletedirsubitem = ftp.DirDetails(tempfile);
                        if (deletedirsubitem.Length > 0)
                        {
                            Ftp_Delete_Dir(tempfile, ftp);
                        }
                        else
                        {
                            ftp.RmDir(tempfile);
                        }
                    }
                    else
                    {
                        ftp.Delete(file.Path);
                    }
                }

                tempdir = aimPath + '/' + setstr;
                if (ftp.Exists(tempdir))
                {
                    ftp.Delete(tempdir);
                }

                // The folder itself is removed last; if anything inside remains, RmDir throws and
                // the method returns false.
                ftp.RmDir(aimPath);
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        //删除控制卡文件目录，不属于md5文件在服务器备份文件列表的数据删除，备份的数据要重用
        public bool Ftp_Delete_Dir(string aimPath, Hashtable md5filetable, FTPClient ftp)
        {
            try
            {
                // Keeps every file whose path is a key of md5filetable plus each md5checklist.txt,
                // deletes other files and recurses into subfolders, but never removes folders.
                FTPFile[] serverinfolists = ftp.DirDetails(aimPath);
                foreach (FTPFile file in serverinfolists)
                {
                    if (file.Dir)
                    {
                        Ftp_Delete_Dir(file.Path, md5filetable, ftp);//递归
                    }
                    else
                    {
                        if (file.Name != "md5checklist.txt")//不删除
                        {
                            // Hashtable.Contains checks keys, so file.Path must match a checklist
                            // path exactly, including case.
                            if (!md5filetable.Contains(file.Path))
                            {
                                ftp.Delete(file.Path);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        #region 固件库上传服务

        //发送ftp文件到SD卡
        public bool YB_Up_Project_To_SDCard_FontLib(string yb_file_path, string aimpath, string ip, int port, string user, string pwd)
        {
            if (yb_file_path == "" && aimpath == "") { return false; }
            _select_dirpath = yb_file_path;
            _aim_dirpath = aimpath;
            // The finished files drive the total progress, which the installer polls to 100.
            g_upload_finished_list = new ArrayList();
            _ftp_ip = ip;
            _ftp_port = port;
            _ftp_user = user;
            _ftp_pwd = pwd;
            try
            {
                #region winform version

                // This thread is held only in a local variable, so the abort logic in
                // YB_Up_Project_To_SDCard never sees it.
                System.Threading.Thread _upload_Thread = new System.Threading.Thread(Ftp_UpLoad_Thread_Proc_FontLib);
                _upload_Thread.Start();
                #endregion
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return true;
        }

        private void Ftp_UpLoad_Thread_Proc_FontLib()
        {
            try
            {

                try
                {
                    _progress_total_val = 0; //清空进度条  
                    int deleteobject = 0;
                    _file_total = g_Ftp_Helper.Get_Dir_File_Count(_select_dirpath, ref deleteobject);
                    YB_Init_FTP();

                    #region 新升级方式
                    // Fonts always go to /fonts/, whatever aimpath was passed.
                    string remote_md5list_path = "/fonts/" + "md5checklist.txt";
                    // The checklist is downloaded into the source folder itself, so it is uploaded
                    // again along with the fonts by Ftp_Upload_Dir below.
                    string localpath = _select_dirpath;
                    string filename = "md5checklist.txt";
                    string strdownfile = "";//下载远程文件位置
                    if (g_edtFtp.IsConnected)
                    {
                        strdownfile = Path.Combine(localpath, filename);
                        if (g_edtFtp.Exists(remote_md5list_path))  //首先下载,查看远程文件是否是最近更新的列表
                        {
                            g_edtFtp.Get(localpath, remote_md5list_path);
                        }
                        StreamReader sr;
                        // When no checklist exists locally or remotely, g_HashMD5 keeps whatever
                        // an earlier run left in it.
                        if (File.Exists(strdownfile))//计算md5
                        {
                            sr = new StreamReader(strdownfile);
                            if (g_HashMD5 == null) { g_HashMD5 = new Hashtable(); }
                            g_HashMD5.Clear();
                            string line = "";
                            string[] linesubitem = new string[] { };

                            while ((line = sr.ReadLine()) != null)
                            {
                                // Each line is md5,path: abc,/fonts/a.ttf stores key /fonts/a.ttf
                                // with value abc. The first line for a path wins; a line without a
                                // comma throws and the outer catch schedules a retry.
                                linesubitem = line.Split(',');
                                if (!g_HashMD5.ContainsKey(linesubitem[1]))
                                {
                                    g_HashMD5.Add(linesubitem[1], linesubitem[0]);
                                }
                            }
                            sr.Close();
                            sr.Dispose();
                        }

                        //开始传输
                        string aimPath = "/fonts/";
                        try
                        {
                            Ftp_Upload_Dir(_select_dirpath, aimPath, g_edtFtp);
                        }
                        catch (Exception ex)
                        {
                            string outputstr = ex.Message;
                            if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, outputstr); }
                        }
                        // Reached after every upload attempt, successful or not, since
                        // Ftp_Upload_Dir reports failure by return value.
                        g_edtFtp.Quit();
                    }
                    else
                    {
                        bool tag = g_edtFtp.IsConnected;   //测试用

                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Connection and checklist failures set the retry flag and post the exception
                    // text.
                    _reconn_tag = true;
                    string outputstr = ex.Message;   //测试用
                    if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, outputstr); }
                }
            }
            finally
            {
                #region 重连下载
                if (_reconn_tag)  //判断是否需要重连
                {
                    if (_local_reconn_count < _ftp_reconn_count)  //判断需要重连几次
                    {
                        _local_reconn_count++; //重连次数计数
                        int showsecond = _reconn_interval / 1000;
                        string showmessage = (showsecond.ToString() + "秒后重新建立连接，请稍后...");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                        _reconn_tag = false;  //重连标志
                        System.Threading.Thread.Sleep(_reconn_interval); //等待_reconn_interval毫秒重新建立连接 建立文件上传方式
                        #region 文件上传方式

                        #region winform 方式
                        Ftp_UpLoad_Thread_Proc_FontLib();
                        #endregion

                        #endregion
                    }
                    else
                    {
                        _reconn_tag = false;//重连标志
                        _local_reconn_count = 0; //重连次数计数
                        string showmessage = ("连接FTP服务器已失败！");
                        if (YBFTPUploadFileMessageNoticed != null) { YBFTPUploadFileMessageNoticed(_ftp_ip, showmessage); }
                    }
                }
                #endregion
            }
        }
        #endregion 
        #endregion

        #region Ftp 其他操作

        //根据字符串路径返回父路径
        public string GetFTP_ParentDir(string parent_path)
        {
            // Returns the text up to and including the first slash: sd/a/b gives sd/, and any path
            // starting with a slash gives just the slash.
            string path = parent_path.Trim();
            int pos = path.IndexOf('/');
            return path.Substring(0, pos + 1);
        }
        //判断Ftp文件夹是否存在
        public bool FTP_FolderExists(string s, FTPClient ftp)
        {
            // Tests a folder by changing into it, so a true result also leaves the session's
            // working directory there; any exception, not only a missing folder, gives false.
            try
            {
                ftp.ChDir(s);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //创建Ftp多级目录
        public bool FTP_SuperMkDir(string dir_path, FTPClient ftp)
        {
            // Walks up until an existing folder is found, then creates each missing level on the
            // way back down. Example: /sd/a/b/ checks /sd/a/b/, then /sd/a/, then /sd/, and
            // creates the missing ones in that order. Expects an absolute path.
            string path = dir_path.Trim();
            if (FTP_FolderExists(path, ftp))
            {
                return true;
            }
            path = path.TrimEnd('/');
            int pos = path.LastIndexOf('/');
            string parent_path = path.Substring(0, pos + 1);
            bool exists = FTP_SuperMkDir(parent_path, ftp);
            if (exists)
            {
                try
                {
                    // Rechecks before MkDir so a level that already exists is not created twice; a
                    // failed MkDir returns false for this call and for the levels below it.
                    if (!FTP_FolderExists(path + '/', ftp))
                    {
                        ftp.MkDir(path + '/');
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
