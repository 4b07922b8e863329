/*
 * Drives LED controller cards through a YBLedShowComm SDK object and an EdtFTPHelper upload
 * helper, and reports progress and status text to callers through events. The public operations
 * are network search, clock correction and bulletin publishing. Clock correction and bulletin
 * publishing open a TCP session with YB_CsConn, log in on the returned socket handle and run their
 * commands before logging out and disconnecting. Bulletin publishing also uploads a package over
 * FTP and polls the helper's total progress once per second. Failures store text in _errormsg and
 * _errorcode, which keep it until overwritten.
 */
using System;
using System.Text;
using System.Windows.Forms;
using YBLedShowCommCSharp;
using ValneFen.ftp;
using ValneFen.UserBatch;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using XPTable.Models;

namespace ValneFen
{
    /// <summary>
    /// 与卡通讯接口类
    /// </summary>
    public class YBLedPubComm_Timing
    {        
        #region 公共数据

        /// <summary>
        /// 与底层SDK通讯类
        /// </summary>
        private YBLedShowComm m_LedShow_Comm;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public YBLedPubComm_Timing()
        {
            // No initializer sets this field, so each new instance creates its own SDK object and
            // calls InitComm before any public method can use it.
            if (m_LedShow_Comm == null)
            {
                m_LedShow_Comm = new YBLedShowComm();
                m_LedShow_Comm.InitComm();
            }          
        }
        /// <summary>
        /// 析构函数
        /// </summary> 
        ~YBLedPubComm_Timing()
        {
            // Runs when the garbage collector finalizes the instance, at no fixed time and on the
            // finalizer thread, and pairs with the InitComm call in the constructor.
            m_LedShow_Comm.DeInitComm();
        }

        #region 对调用程序提供的可访问接口

        /// <summary>
        /// Written by catch blocks and by some SDK failure paths, and never cleared on success, so
        /// it reports the last recorded failure rather than the outcome of the latest call.
        /// </summary>
        private string _errormsg = "";
        /// <summary>
        /// 获取最后一次错误信息
        /// </summary>
        public string YB_Comm_ErrorMsg
        {
            get { return _errormsg; }
        }

        /// <summary>
        /// Holds "UnKnown Code" after an exception; otherwise it holds the SDK Error_Code as text.
        /// </summary>
        private string _errorcode = "";
        /// <summary>
        /// 获取最后一次错误代码
        /// </summary>
        public string YB_Comm_ErrorCode
        {
            get { return _errorcode; }
        }

        #endregion

        #region 当前类的委托事件

        /// <summary>
        /// 单个文件大小的上传进度的Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="val"></param>
        public delegate void YBLedCommSingleFileUploadProgressChangedHandler(string ip, int val);

        /// <summary>
        /// 定义单个文件大小的上传进度事件
        /// </summary>
        public event YBLedCommSingleFileUploadProgressChangedHandler YBLedCommSingleFileUploadProgressChanged;

        /// <summary>
        /// Handler for the per-file finished event, carrying the card address, the file name and
        /// whether that file uploaded.
        /// </summary>
        public delegate void YBLedCommSingleFileUploadFinishedHandler(string ip,string file,bool result);

        /// <summary>
        /// Raised by tmp_edtFtp_YBSingleFileUploadFinished after it has sent the matching notice
        /// message.
        /// </summary>
        public event YBLedCommSingleFileUploadFinishedHandler YBLedCommSingleFileUploadFinished;

        /// <summary>
        /// 全部文件参与的上传总进度 Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="val"></param>
        public delegate void YBLedCommUpLoadProgressChangedHandler(string ip,int val);

        /// <summary>
        /// 定义全部文件参与的上传总进度事件
        /// </summary>
        public event YBLedCommUpLoadProgressChangedHandler YBLedCommUploadProgressChanged;


        /// <summary>
        /// 发布完成 Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="result"></param>
        /// <param name="errorcode"></param>
        /// <param name="errormsg"></param>
        public delegate void YBLedCommPlayProgramFinshedHandler(string ip, bool result, string errorcode, string errormsg);

        /// <summary>
        /// 定义发布完成事件
        /// </summary>
        public event YBLedCommPlayProgramFinshedHandler YBLedCommPlayProgramFinshed;


        /// <summary>
        /// 通讯过程提示信息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="message"></param>
        public delegate void YBLedCommShowNoticeMessageHandler(string ip, string message);

        /// <summary>
        /// 定义通讯过程提示信息事件
        /// </summary>
        public event YBLedCommShowNoticeMessageHandler YBLedCommShowNoticeMessage;

        /// <summary>
        /// 执行详细信息 Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="hexcode"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        public delegate void YBLedCommShowExcuteResultHandler(string ip,string hexcode,YBResult result,string remark);

        /// <summary>
        /// 定义执行情况事件
        /// </summary>
        public event YBLedCommShowExcuteResultHandler YBLedCommShowExcuteResult;


        /// <summary>
        /// 任务框开始事件 Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="hexcode"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        public delegate void YBLedCommTaskStartChangedHandler(string ip, string hexcode, YBResult result, string remark);

        /// <summary>
        /// 任务框开始事件
        /// </summary>
        public event YBLedCommTaskStartChangedHandler YBLedCommTaskStart;


        /// <summary>
        /// 任务框结束事件 Handler
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="hexcode"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        public delegate void YBLedCommTaskEndChangedHandler(string ip, string hexcode, YBResult result, string remark);

        /// <summary>
        /// 任务框结束事件
        /// </summary>
        public event YBLedCommTaskEndChangedHandler YBLedCommTaskEnd;

        #endregion

        /// <summary>
        /// 进度条
        /// </summary>
        ProgressBar m_ProgressBar = new ProgressBar();

        /// <summary>
        /// 所有文件的大小累加
        /// </summary>
        private int m_TotalVal = 0;

        /// <summary>
        /// 计算单个文件进度的总和
        /// </summary>
        private int m_ProgreessTotal_Count = 0;

        /// <summary>
        /// 采用FTP传输方式将文件一个压缩包上传推送给LED控制卡
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="aimpath">目的路径</param>
        /// <param name="ip">IP地址状态</param>
        /// <param name="ftp_port">端口号</param> 
        /// <param name="user">FTP账号</param>
        /// <param name="pwd">FTP密码</param>
        /// <returns></returns>
        private bool YB_UpLoad_Pack_To_SDCard(string filepath, string aimpath, string ip, int ftp_port, string user, string pwd)
        {
            // Uploads one package through a fresh EdtFTPHelper, then blocks the calling thread
            // while it polls the helper's total progress once a second. Each reading taken inside
            // the loop raises YBLedCommUploadProgressChanged, and the method returns true when a
            // reading equals 100. Example: loop readings of 30, 70 and 100 raise three progress
            // events, sleep twice for 1000 ms and return true on the third.
            bool result = false;

            try
            {
                // A new helper per call means the three handlers below belong to this upload only
                // and do not pile up across calls.
                EdtFTPHelper tmp_edtFtp = new EdtFTPHelper(filepath);

                tmp_edtFtp.YBSingleFileUploadFinished += new EdtFTPHelper.YBSingleFileUploadFinishedChangedler(tmp_edtFtp_YBSingleFileUploadFinished);
                tmp_edtFtp.YBSingleFileUploadProgressChanged += new EdtFTPHelper.YBSingleFileUploadProgressChangedHandler(tmp_edtFtp_YBSingleFileUploadProgressChanged);
                tmp_edtFtp.YBFTPUploadFileMessageNoticed += new EdtFTPHelper.YBFTPUploadFileMessageNoticedHandler(tmp_edtFtp_YBFTPUploadFileMessageNoticed);

                System.Collections.ArrayList uploadlist = new System.Collections.ArrayList();
                // When this returns false, polling is skipped and false is returned below.
                result = tmp_edtFtp.YB_Up_Project_To_SDCard(filepath, aimpath, ip, ftp_port, user, pwd, 0, LedCommThreadType.PlayBulletin, ref uploadlist);
                if (result)
                {
                    // This first reading only decides whether to poll. If it is already 100 or
                    // more, no progress event is raised and true is returned at the end.
                    int val = tmp_edtFtp.YB_Upload_Progress_Total_Val;
                    m_ProgreessTotal_Count = 0;
                    while (val < 100)
                    {
                        val = tmp_edtFtp.YB_Upload_Progress_Total_Val;
                        if (YBLedCommUploadProgressChanged != null)
                        {
                            YBLedCommUploadProgressChanged(ip, val);
                        }
                        if (val == 100)
                        {
                            return true;
                        }
                        // Sleeping between readings means a reading of 100 is reported up to about
                        // a second after the helper reaches it.
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the helper, including during polling, returns false and
                // stores its message.
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
                return false;
            }
            return result;
        }

        /// <summary>
        /// Forwards the helper's notice text unchanged to YBLedCommShowNoticeMessage.
        /// </summary>
        private void tmp_edtFtp_YBFTPUploadFileMessageNoticed(string ip, string message)
        {
            if (YBLedCommShowNoticeMessage != null)
            {
                YBLedCommShowNoticeMessage(ip, message);
            }
        }

        /// <summary>
        /// Forwards the helper's per-file progress unchanged to
        /// YBLedCommSingleFileUploadProgressChanged.
        /// </summary>
        private void tmp_edtFtp_YBSingleFileUploadProgressChanged(string ip, int val)
        {
            if (YBLedCommSingleFileUploadProgressChanged != null)
            {
                YBLedCommSingleFileUploadProgressChanged(ip, val);
            }
        }

        private void tmp_edtFtp_YBSingleFileUploadFinished(string ip, string filename, bool result)
        {
            // {0} gets one of two result words chosen by result, and {1} gets the file name. The
            // format already ends with a line break, so the text goes straight to the event
            // instead of through YB_Comm_MessageNotcie.
            string msg = "文件上传{0}：文件名[{1}]\r\n";
            if (result)
            {
                msg = string.Format(msg, "成功", filename);
            }
            else
            {
                msg = string.Format(msg, "失败", filename);
            }
            if (YBLedCommShowNoticeMessage != null)
            {
                YBLedCommShowNoticeMessage(ip, msg);
            }

            // The finished event fires after the notice, so a listener to both sees the text
            // first.
            if (YBLedCommSingleFileUploadFinished != null)
            {
                YBLedCommSingleFileUploadFinished(ip, filename, result);
            }
        }

        /// <summary>
        /// 时间校正
        /// </summary>
        /// <param name="yt"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool YB_Comm_SysTime_Correct(YBProgramSendInfo_Timing yt, string ip, int port, string user, string pwd)
        {
            // Connects, logs in and sends the clock command. It raises progress 25 after connect
            // and 50 after login, then 75 and 100 once the clock command returns, even if it
            // failed; result carries the outcome. Logout happens only after a successful connect,
            // while disconnect is called in every case that does not throw. Only a failed clock
            // command or an exception writes the error fields.
            bool result = false;
            // Captured before connecting, so the card is set to the time this method started, not
            // the time the command is sent.
            DateTime dt_Now = DateTime.Now;
            string strTmp = "{0}\r\n";
            string strShow = "";
            
            try
            {
                int iSocket = 0;

                // Unlike YB_Comm_Send_Bulletin, this header is copied from the caller's
                // YBProgramSendInfo_Timing, so device type, addresses, protocol and secret follow
                // that object.
                YB_Pack_Head pHead = new YB_Pack_Head();
                pHead.DeviceType = (Int16)yt.device_type;
                pHead.DstAddr = yt.DstAddr;
                pHead.EncryptionType = yt.EncryptionType;
                pHead.ProtocolType = yt.ProtocolType;
                pHead.ProtocolVer = yt.ProtocolVer;
                pHead.SrcAddr = yt.SrcAddr;
                pHead.Secret = yt.Secret;
                pHead.ReplyMode = 0;   //是否直接返回指令处理结果。

                strShow = string.Format(strTmp, YB_INF.Res_SysCorrTcpTring);
                if (YBLedCommShowNoticeMessage != null)
                {
                    YBLedCommShowNoticeMessage(ip, strShow);
                }
                // On success iSocket holds the session handle that every later call in this method
                // uses.
                result = m_LedShow_Comm.YB_CsConn(ip, port, pHead, ref iSocket);
                if (result)
                {
                    if (YBLedCommUploadProgressChanged != null)
                    {
                        YBLedCommUploadProgressChanged(ip, 25);
                    }
                    strShow = string.Format(strTmp, YB_INF.Res_SysCorrLogingString);
                    if (YBLedCommShowNoticeMessage != null)
                    {
                        YBLedCommShowNoticeMessage(ip, strShow);
                    }
                    // The trailing 15 is the same value passed to each SDK call in this class.
                    result = m_LedShow_Comm.YB_User_Login(user, pwd, iSocket,15);
                    if (result)
                    {
                        if (YBLedCommUploadProgressChanged != null)
                        {
                            YBLedCommUploadProgressChanged(ip, 50);
                        }
                        strShow = string.Format(strTmp, YB_INF.Res_SysCorrSysCorrString);
                        if (YBLedCommShowNoticeMessage != null)
                        {
                            YBLedCommShowNoticeMessage(ip, strShow);
                        }
                        result = m_LedShow_Comm.YB_LedCard_SystemClockCorrect(dt_Now, iSocket, 15);
                        if (!result)
                        {
                            this._errormsg = m_LedShow_Comm.Error_Message;
                            this._errorcode = m_LedShow_Comm.Error_Code.ToString();
                        }
                        if (YBLedCommUploadProgressChanged != null)
                        {
                            YBLedCommUploadProgressChanged(ip, 75);
                        }
                        strShow = string.Format(strTmp, YB_INF.Res_SysCorrSysCorrComplete);
                        if (YBLedCommShowNoticeMessage != null)
                        {
                            YBLedCommShowNoticeMessage(ip, strShow);
                        }
                        if (YBLedCommUploadProgressChanged != null)
                        {
                            YBLedCommUploadProgressChanged(ip, 100);
                        }
                    }
                    // Runs whether login or the clock command failed, and ends the session before
                    // the disconnect.
                    m_LedShow_Comm.YB_User_Logout(iSocket, 15);
                    
                }
                // Called even when YB_CsConn returned false, passing whatever value iSocket then
                // holds.
                m_LedShow_Comm.YB_CsDisConn(iSocket);

            }
            catch (Exception ex)
            {
                result = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
            }
            return result;

        }

        /// <summary>
        /// Fields of the 40-byte header filled by YB_Read_REL_File_Header. Bytes 0 to 3 give
        /// FileType, FileVerion, ProductType and ICType, 4 to 7 give Backup, 8 to 9 ControllerType,
        /// 10 to 17 FirmwareVersion and 18 to 36 FirmwareDateTime. Bytes 37, 38 and 39 give
        /// EncryptSeed, HeaderChecksum and FileCount. Each Int32 field holds one byte, so it ranges
        /// from 0 to 255.
        /// </summary>
        private struct YB_App_Rel_Header
        {               
            public Int32 FileType;
            public Int32 FileVerion;
            public Int32 ProductType;
            public Int32 ICType;   
            public string Backup;  
            public string ControllerType; 
            public string FirmwareVersion; 
            public string FirmwareDateTime; 
            public Int32 EncryptSeed;
            public Int32 HeaderChecksum;
            public Int32 FileCount;   
        }

        /// <summary>
        /// 创建temp\sdproject\onbonbx\batchs\batch_01.batch文件。
        /// </summary>
        private bool YB_Create_BatchFile()
        {
            // Passes UserBatchCMD.FirmwareUpdate a fixed board folder and target name, the
            // batch_01.batch path under the application's temp folder, 0 and an empty string. It
            // returns that result unchanged and catches no exception here.
            bool result = false;
            string boardpath = "/batchs/";
            string desFileName="led_app";
            string srcFilePath = Application.StartupPath + "\\temp\\sdproject\\onbonbx\\batchs\\" + "batch_01.batch";

            result = UserBatchCMD.FirmwareUpdate(boardpath, desFileName, srcFilePath, 0, "");

            return result;
        }

        /// <summary>
        /// 读取固件REL文件头
        /// </summary>
        /// <returns></returns>
        private bool YB_Read_REL_File_Header(string relfile,out YB_App_Rel_Header app_rel_header)
        {
            // Reads the first 40 bytes of relfile and slices them into the header fields. A
            // missing or unreadable file throws inside the try and yields false. A file shorter
            // than 40 bytes makes ReadBytes return fewer bytes, so an index below throws and also
            // yields false. The out header is assigned before the try, so callers get a default
            // struct on failure.
            bool result = false;
            app_rel_header = new YB_App_Rel_Header();
            try
            {
                FileStream fs_front = new FileStream(relfile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                BinaryReader br_front = new System.IO.BinaryReader(fs_front);
                fs_front.Position = 0;
                byte[] bytes_front = br_front.ReadBytes(40);

                //fileTitle
                int TYPE_1 = (int)bytes_front[0];
                int TYPE_2 = (int)bytes_front[1];
                int TYPE_3 = (int)bytes_front[2];
                int TYPE_4 = (int)bytes_front[3];
                //Columnbak
                byte[] tmp_tmp0 = new byte[] { bytes_front[4], bytes_front[5], bytes_front[6], bytes_front[7] };
                // Encoding.ASCII turns any byte above 127 into a question mark, so the string
                // fields keep only 7-bit text, and any padding bytes stay in the string.
                string columnbak = Encoding.ASCII.GetString(tmp_tmp0);
                //controllerType
                byte[] tmp_tmp1 = new byte[] { bytes_front[8], bytes_front[9] };
                string controllerType = Encoding.ASCII.GetString(tmp_tmp1);
                //firmwareVersion
                byte[] tmp_tmp2 = new byte[] { bytes_front[10], bytes_front[11], bytes_front[12], bytes_front[13], bytes_front[14], bytes_front[15], bytes_front[16], bytes_front[17] };
                string firmwareVersion = Encoding.ASCII.GetString(tmp_tmp2);
                //主控时间
                byte[] tmp_tmp3 = new byte[] { bytes_front[18], bytes_front[19], bytes_front[20], bytes_front[21], bytes_front[22], bytes_front[23], bytes_front[24], bytes_front[25], bytes_front[26], bytes_front[27], bytes_front[28], bytes_front[29], bytes_front[30], bytes_front[31], bytes_front[32], bytes_front[33], bytes_front[34], bytes_front[35], bytes_front[36] };
                // Nineteen bytes, offsets 18 through 36, form the date-time text.
                string firmwareDate = Encoding.ASCII.GetString(tmp_tmp3);
                // The last three bytes are each read as a single unsigned value, not as part of a
                // multi-byte integer.
                int bytes38 = (int)bytes_front[37];

                int bytes39 = (int)bytes_front[38];

                int bytes40 = (int)bytes_front[39];


                app_rel_header.FileType = TYPE_1;
                app_rel_header.FileVerion = TYPE_2;
                app_rel_header.ProductType = TYPE_3;
                app_rel_header.ICType = TYPE_4;
                app_rel_header.Backup = columnbak;
                app_rel_header.ControllerType = controllerType;
                app_rel_header.FirmwareVersion = firmwareVersion;
                app_rel_header.FirmwareDateTime = firmwareDate;
                app_rel_header.EncryptSeed = bytes38;
                app_rel_header.HeaderChecksum = bytes39;
                app_rel_header.FileCount = bytes40;

                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        
        }

        #region 发布接口



        /// <summary>
        /// 网络搜索LED控制卡
        /// </summary>  
        public bool YB_Comm_Search_LedCard_IP()
        {
            // Passes a socket value of 0 without opening a connection and returns only the SDK's
            // success flag; any search results stay inside the SDK object.
            bool result = false;
            try
            {
                int iSocket = 0;
                result = m_LedShow_Comm.YB_Net_NetworkSearch(iSocket, 15);


            }
            catch (Exception ex)
            {
                result = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
            }

            return result;
        }

        /// <summary>
        /// 发送公告接口
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="port">端口号</param>
        /// <param name="ftp_port">FTP端口号</param>
        /// <param name="user">账号</param>
        /// <param name="pwd">密码</param>
        /// <param name="localbullpath">压缩包的本地路径【默认】</param>
        /// <param name="aimbullpath">压缩包的目标路径【默认】</param>
        /// <returns></returns>
        public bool YB_Comm_Send_Bulletin(string ip, int port, int ftp_port, string user, string pwd, string localbullpath, string aimbullpath)
        {
            // Publishes a bulletin in six steps over one TCP session: connect, log in, disable the
            // current bulletin, FTP-upload the package, enable the bulletin, then log out and
            // disconnect. A failure after connecting undoes only what succeeded: it logs out if
            // logged in, disconnects, sends a notice and returns false. Enabling runs only after
            // the upload has returned true.
            bool result = false;
            string msg = "";
            try
            {
                //*****************************
                //第一步
                //TCP连接控制卡
                //isocket返回值
                int iSocket = 0;

                // Unlike clock correction, the header here uses fixed values rather than a
                // caller-supplied object.
                YB_Pack_Head pHead = new YB_Pack_Head();
                pHead.DeviceType = (Int16)Egd_Pack_Type.Device_ASYN;   //异步卡类型 344
                pHead.DstAddr = 0;                                 //"DstAddr":0,
                pHead.EncryptionType = 150;                        //"EncryptionType":150,
                pHead.ProtocolType = 2;                            //"ProtocolType":2,
                pHead.ProtocolVer = 5;                             //"ProtocolVer":5,
                pHead.SrcAddr = 0;                                 //"SrcAddr":0,
                pHead.Secret = new byte[6];
                pHead.ReplyMode = 0;   //是否直接返回指令处理结果。

                msg = "正在与控制卡建立TCP连接......";
                YB_Comm_MessageNotcie(ip, msg);               
                // iSocket receives the session handle that every later step uses.
                result = m_LedShow_Comm.YB_CsConn(ip, port, pHead, ref iSocket);
                if (!result)
                {
                    msg = "与控制卡建立TCP连接失败！";
                    YB_Comm_MessageNotcie(ip, msg);
                    this._errormsg = "TCP Connection Failed!";
                    this._errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return result;
                }

                //*****************************
                //第二步
                //控制卡用户登陆，校验用户的有效性
                msg = "正在登陆控制卡......";
                YB_Comm_MessageNotcie(ip, msg);
                result = m_LedShow_Comm.YB_User_Login(user, pwd, iSocket,15);
                if (!result)
                {
                    msg = "登陆控制卡失败！";
                    YB_Comm_MessageNotcie(ip, msg);
                    // Login failed, so there is no session to log out of and only the connection
                    // is closed.
                    m_LedShow_Comm.YB_CsDisConn(iSocket);
                    this._errormsg = "User Login Failed!";
                    this._errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return result;
                }

                //*****************************
                //第三步
                //发送公告前先禁能控制卡已有的公告
                msg = "正在禁能公告......";
                YB_Comm_MessageNotcie(ip, msg);
                result = m_LedShow_Comm.YB_Bulletin_DisableBulletin(iSocket, 15);
                if (!result)
                {
                    msg = "禁能公告失败！";
                    YB_Comm_MessageNotcie(ip, msg);
                    m_LedShow_Comm.YB_User_Logout(iSocket, 15);
                    m_LedShow_Comm.YB_CsDisConn(iSocket);
                    return result;
                }


                //*****************************
                //第四步
                //发送公告文件 
                msg = "正在上传公告文件......";
                YB_Comm_MessageNotcie(ip, msg);
                // The package goes over FTP on ftp_port, with the same user and password as the
                // card login, while the TCP session from the first step stays open. This call
                // blocks until its progress polling ends.
                result = this.YB_UpLoad_Pack_To_SDCard(localbullpath, aimbullpath, ip, ftp_port, user, pwd);
                if (!result)
                {
                    msg = "FTP上传公告文件失败！";
                    YB_Comm_MessageNotcie(ip, msg);
                    m_LedShow_Comm.YB_User_Logout(iSocket, 15);
                    m_LedShow_Comm.YB_CsDisConn(iSocket);
                    this._errormsg = "FTP Upload Bulletin Failed!";
                    this._errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return result;
                }

                //*****************************
                //第五步
                //使能公告
                msg = "正在使能公告......";
                YB_Comm_MessageNotcie(ip, msg);
                result = m_LedShow_Comm.YB_Bulletin_EnableBulletin(iSocket, 15);
                if (!result)
                {
                    msg = "使能公告失败！";
                    YB_Comm_MessageNotcie(ip, msg);
                    m_LedShow_Comm.YB_User_Logout(iSocket, 15);
                    m_LedShow_Comm.YB_CsDisConn(iSocket);
                    this._errormsg = m_LedShow_Comm.Error_Message;
                    this._errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return result;
                }

                //*****************************
                //第六步
                //断开网络连接
                m_LedShow_Comm.YB_User_Logout(iSocket, 15);
                // Disconnect comes after logout because logout still uses the open socket handle.
                m_LedShow_Comm.YB_CsDisConn(iSocket);

                msg = "播放公告已成功！";
                YB_Comm_MessageNotcie(ip, msg);
            }
            catch (Exception ex)
            {
                result = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
                // The exception text is also sent as a notice, so listeners see why the publish
                // stopped.
                msg = this._errormsg;
                YB_Comm_MessageNotcie(ip, msg);
            }

            return result;
        }

        /// <summary>
        /// 通用 打印显示通讯过程状态的氛围
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="message"></param>
        private void YB_Comm_MessageNotcie(string ip, string message)
        {
            // Appends a line break so each notice arrives as its own line; nothing happens when no
            // handler is subscribed.
            string strTmp = "{0}\r\n";
            string strMsg = "";
            strMsg = string.Format(strTmp, message);
            if (YBLedCommShowNoticeMessage != null)
            {
                YBLedCommShowNoticeMessage(ip, strMsg);
            }
        }
        #endregion

      
    }
}
