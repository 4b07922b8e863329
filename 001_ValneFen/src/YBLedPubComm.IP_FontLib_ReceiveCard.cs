/*
 * Runs one-shot configuration jobs against an LED controller as part of the shared YBLedPubComm
 * class. The jobs are: rewriting the controller's network settings and restarting it, installing a
 * font library over a TCP session plus an FTP upload, cancelling and closing a transfer, and
 * sending or reading receiving-card data. Each job logs in through a helper that yields a handle,
 * makes one or more library calls, and treats a call as failed when it returns false or when
 * getretype.r_status is non-zero; receiving-card calls also fail when getxser.xser_result is
 * non-zero. Progress goes to the window in screensendinfo.hwnd as a My_lParam posted with
 * SEND_STATUS_MSG, and text goes to callback_CommShowNoticeMessage keyed by an IP string. Failures
 * leave text in the instance fields _errormsg and _errorcode, which the next failing job
 * overwrites.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using ValneFen;
using ValneFen.ftp;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class YBLedPubComm
    {
        /// <summary>
        /// Rewrites the controller's network configuration in a fixed order: Ethernet address,
        /// client-mode server settings, the remote FTP server (only when network_mode is 1), then
        /// an application restart followed by a 10-second wait. A step runs only after the one
        /// before it succeeds. Any failed step logs out, posts Send_Failed and returns false. The
        /// int ports and heartbeatinterval are cast to ushort, so in the default unchecked context
        /// a value above 65535 wraps; for example, tcp_port 70000 is sent as 4464.
        /// </summary>
        public bool YB_Comm_Send_ScreenIP(YBScreenSendInfo screensendinfo, byte ip_mode, byte network_mode, string static_ip, string subnet_mask, string net_gate, int tcp_port, string server_ip, int server_port, string server_password, int heartbeatinterval, string net_id, string ftp_ip, int ftp_port, string ftp_dir, string ftp_user, string ftp_pwd)
        {
            bool ret = false;
            string strIP = screensendinfo.yb_screen.ip;
            // showmsgformat adds \r\n to every text sent to callback_CommShowNoticeMessage. The
            // window text in mess.szShowInfo is built from act without it.
            string showmsgformat = "{0}\r\n";
            string showmsg = "";
            string act = GobalData.allcatalog.GetString("Set screen IP address command");
            string fail_string = GobalData.allcatalog.GetString(" failed!");
            string sucess_string = GobalData.allcatalog.GetString(" successed!");

            YBProgram.YBScreen dest_screen = screensendinfo.yb_screen;
            GobalData.My_lParam mess = new GobalData.My_lParam();
            // Every message this method posts carries the SetMAC thread type, so the receiving
            // window can tell which job the status belongs to.
            mess.CommThreadType = LedCommThreadType.SetMAC;
            // get_handle stays 0 until the login helper fills it. The catch block logs out with
            // whatever value it holds, so an exception raised before login passes 0.
            uint get_handle = 0;
            YQLedNetServerLib.return_type getretype = new YQLedNetServerLib.return_type();

            try
            {
                YQLedNetServerLib.YQ_LedNet_PingInfo logininfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string exception_string = "";
                showmsg = string.Format(showmsgformat, act + " ......");
                mess.szShowInfo = act + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                // When login fails, the exception_string filled by the helper becomes the window
                // text. This path returns without calling YB_LedUDP_Logout and without notifying
                // callback_CommShowNoticeMessage.
                ret = YB_LedUDP_Login(screensendinfo, ref get_handle, ref getretype, ref logininfo, true, ref exception_string);
                if (!ret || getretype.r_status != 0)
                {
                    mess.szShowInfo = exception_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return false;
                }
                // Sets the new Ethernet address from ip_mode, static_ip, subnet_mask and net_gate
                // together with tcp_port. The last port argument is the fixed value 5007 on every
                // call.
                ret = GobalData.g_ledcomm.YQ_Network_SetEthernetIP(get_handle, GobalData.DEFULT_TIMEOUT_SEC, ref getretype, ip_mode, static_ip, subnet_mask, net_gate, (ushort)tcp_port, (ushort)5007);
                // The same two-part test (call result and device r_status) and the same failure
                // block repeat after each later step. Only the step that failed changes between
                // them.
                if (!ret || getretype.r_status != 0)
                {
                    showmsg = string.Format(showmsgformat, act + fail_string);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(strIP, showmsg);
                    }
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    mess.szShowInfo = act + fail_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    YB_LedUDP_Logout(get_handle);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return ret;
                }
                // The client-mode server address, password, heartbeat interval and net_id are sent
                // for every network_mode, not only when the FTP branch below runs.
                ret = GobalData.g_ledcomm.YQ_Network_EnableClientMode(get_handle, GobalData.DEFULT_TIMEOUT_SEC, ref getretype, network_mode, server_ip, (ushort)server_port, server_password, (ushort)heartbeatinterval, net_id);
                if (!ret || getretype.r_status != 0)
                {
                    showmsg = string.Format(showmsgformat, act + fail_string);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(strIP, showmsg);
                    }
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    mess.szShowInfo = act + fail_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    YB_LedUDP_Logout(get_handle);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return ret;
                }
                // Only network_mode 1 also configures the remote FTP server. Every other mode goes
                // straight from the client-mode step to the restart.
                if (network_mode == 1)
                {
                    ret = GobalData.g_ledcomm.YQ_Network_SetRemoteFtpServer(get_handle, GobalData.DEFULT_TIMEOUT_SEC, ref getretype, ftp_dir, ftp_user, ftp_pwd, ftp_ip, (ushort)ftp_port);
                    if (!ret || getretype.r_status != 0)
                    {
                        showmsg = string.Format(showmsgformat, act + fail_string);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(strIP, showmsg);
                        }
                        _errormsg = m_LedShow_Comm.Error_Message;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        mess.szShowInfo = act + fail_string;
                        mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        YB_LedUDP_Logout(get_handle);
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                        return ret;
                    }
                }
                // The restart is the last device call. After it succeeds the method neither logs
                // out nor makes further requests on get_handle.
                ret = GobalData.g_ledcomm.YQ_App_Restart(get_handle, GobalData.DEFULT_TIMEOUT_SEC, ref getretype, 0);
                if (!ret || getretype.r_status != 0)
                {
                    showmsg = string.Format(showmsgformat, act + fail_string);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(strIP, showmsg);
                    }
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    mess.szShowInfo = act + fail_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    YB_LedUDP_Logout(get_handle);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return ret;
                }
                // The 10 shown in the text matches the 10000 ms sleep below. That sleep blocks the
                // calling thread for the whole wait before success is posted.
                showmsg = string.Format(GobalData.allcatalog.GetString("Restarting controller firmware( about {0} seconds ) ......"), 10);
                mess.szShowInfo = showmsg;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                System.Threading.Thread.Sleep(10000);
                mess.szShowInfo = act + sucess_string;
                mess.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);

            }
            catch (Exception ex)
            {
                // Any exception lands here, including one thrown by the notice callback or
                // SendMessage. The notice includes ex.Message, the code becomes the literal
                // "UnKnown Code", and the window gets Send_Failed with whatever szShowInfo was
                // last assigned.
                showmsg = string.Format(showmsgformat, act + fail_string + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(strIP, showmsg);
                }
                ret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                YB_LedUDP_Logout(get_handle);
                mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
            }
            return ret;
        }

        /// <summary>
        /// Stops an ongoing transfer in four steps. It disables reconnects on the shared FTP helper
        /// and quits its connection if one is open, clears the global send flag, asks the
        /// controller to cancel any file download on dwhand, and finally logs out of the network
        /// session. The FTP part is skipped when either m_EdtFTPhelper or its g_edtFtp is null.
        /// </summary>
        public void YB_Comm_CloseConn(YBScreenSendInfo screenInfos, uint dwhand)
        {
            if (m_EdtFTPhelper != null && m_EdtFTPhelper.g_edtFtp != null)
            {
                // The reconnect flag is already false by the time the connection is closed by
                // Quit.
                m_EdtFTPhelper.YB_FTP_ReconnTag = false;
                if (m_EdtFTPhelper.g_edtFtp.IsConnected)
                {
                    m_EdtFTPhelper.g_edtFtp.Quit();
                }
            }
            // g_bSendTag is read through the GobalData type, so it is shared state and not
            // specific to this screen.
            GobalData.g_bSendTag = false;
            YQLedNetServerLib.return_type getretype = new YQLedNetServerLib.return_type();
            // The cancel result in getretype is not checked. The logout below runs whether or not
            // the cancel succeeded.
            GobalData.g_ledcomm.YQ_RMCancelDownloadFile(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref getretype);

            YB_LedNet_Logout(screenInfos, dwhand, ref getretype);

        }

        /// <summary>
        /// 通知
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ip"></param>
        private void YB_Comm_MessageNotcie(string ip, string message)
        {
            // Appends \r\n to message and hands it to callback_CommShowNoticeMessage keyed by ip.
            // When no listener is attached the method does nothing.
            string showmsgformat = "{0}\r\n";
            string showmsg = "";

            showmsg = string.Format(showmsgformat, message);
            if (callback_CommShowNoticeMessage != null)
            {
                callback_CommShowNoticeMessage(ip, showmsg);
            }
        }

        #region 联网通讯部分
        /// <summary>
        /// 安装字库
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="IpAddr"></param>
        /// <param name="Tcpport"></param>
        /// <param name="Ftpport"></param>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="src_path"></param>
        /// <param name="dest_path"></param>
        /// <returns></returns>
        public bool YB_Comm_Install_FontLib(YBScreenSendInfo screensendinfo, YB_Pack_Head head, string IpAddr, int Tcpport, int Ftpport, string Username, string Password, string src_path, string dest_path)
        {
            // Installs a font library in five stages. It opens a TCP link built from head, logs in
            // with Username and Password, and pings to read the controller type. It stops unless
            // that type matches the screen's device_type, then uploads src_path to dest_path by
            // FTP on Ftpport. Last, it disconnects and hands the uploaded file names to a
            // listener. Unlike the other jobs it reports only through the notice callbacks and
            // never posts to a window.
            bool ret = false;
            string showmsgformat = "{0}\r\n";
            string showmsg = "";

            try
            {
                //连接控制卡
                showmsg = string.Format(showmsgformat, "正在连接控制卡......");
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(IpAddr, showmsg);
                }
                // dwhand is an int here, and it is used only with m_LedShow_Comm calls. The UDP
                // and network jobs in this class use a uint handle from other helpers instead.
                int dwhand = 0;
                ret = m_LedShow_Comm.YB_CsConn(IpAddr, Tcpport, head, ref dwhand);
                if (!ret)
                {
                    showmsg = "连接控制卡失败！";
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(IpAddr, showmsg);
                    }
                    _errormsg = "TCP link to controller failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return ret;
                }
                //登陆控制卡
                showmsg = string.Format(showmsgformat, "正在登录控制卡......");
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(IpAddr, showmsg);
                }
                // Every controller call in this method passes the same timeout argument, 15.
                ret = m_LedShow_Comm.YB_User_Login(Username, Password, dwhand, 15);
                if (!ret)
                {
                    showmsg = string.Format(showmsgformat, "登录控制卡失败！");
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(IpAddr, showmsg);
                    }
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    _errormsg = "Login on controller failed!";
                    m_LedShow_Comm.YB_CsDisConn(dwhand);
                    return ret;
                }
                //检查控制器型号
                showmsg = string.Format(showmsgformat, "正在检测控制卡状态......");
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(IpAddr, showmsg);
                }
                YB_LedCard_PingInfo info = new YB_LedCard_PingInfo();
                // The ping fills info, and its ControllerType is the only field used afterwards.
                ret = m_LedShow_Comm.YB_LedCard_Ping(out info, dwhand, 15);
                if (!ret)
                {
                    showmsg = string.Format(showmsgformat, "检测控制卡状态失败！");
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(IpAddr, showmsg);
                    }
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    _errormsg = "Check the status of controller failed!";
                    m_LedShow_Comm.YB_CsDisConn(dwhand);
                    return ret;
                }
                int cardtype = info.ControllerType;
                // ControllerType must equal device_type exactly. A mismatch logs the user out,
                // disconnects and returns false before any FTP upload. This branch leaves
                // _errormsg and _errorcode as they were.
                if (screensendinfo.yb_screen.device_type != cardtype)
                {
                    bool ret1 = m_LedShow_Comm.YB_User_Logout(dwhand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwhand);
                    showmsg = string.Format(showmsgformat, GobalData.allcatalog.GetString("Controller model mismatch!"));
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(screensendinfo.yb_screen.ip, showmsg);
                    }
                    return false;
                }
                showmsg = "正在上传安装字库文件......";
                YB_Comm_MessageNotcie(IpAddr, showmsg);

                // The FTP upload runs while the TCP session is still open. On failure the session
                // is disconnected without a logout, and _errorcode comes from m_LedShow_Comm even
                // though the failing step was the FTP upload.
                ret = YB_UpLoad_Pack_To_SDCard_FontLib(src_path, dest_path, IpAddr, Ftpport, Username, Password);
                if (!ret)
                {
                    showmsg = "FTP上传字库文件失败！";
                    YB_Comm_MessageNotcie(IpAddr, showmsg);
                    _errormsg = "FTP Upload Font Library Files Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    m_LedShow_Comm.YB_CsDisConn(dwhand);
                    return ret;
                }
                // The TCP session is closed before the listener is told, so callback_FontLibFilesSave runs with no open
                // connection.
                m_LedShow_Comm.YB_CsDisConn(dwhand);

                // Only bare file names reach callback_FontLibFilesSave; for example,
                // C:\fonts\a.bin is passed as a.bin. Directory.GetFiles with no search option
                // lists only the top level of src_path, so files in subfolders are not reported.
                if (callback_FontLibFilesSave != null)
                {
                    string[] filenames = Directory.GetFiles(src_path);
                    // count is read once from GetLength(0), which for this one-dimensional array
                    // equals its Length. Each entry is replaced in place by its name.
                    for (int i = 0, count = filenames.GetLength(0); i < count; i++)
                    {
                        //因为工程文件路径需要修改，所以获取文件的任务转化为通知给主页面，并在主页面中进行文件保存记录
                        System.IO.FileInfo finfo = new System.IO.FileInfo(filenames[i]);
                        filenames[i] = finfo.Name;

                    }

                    callback_FontLibFilesSave(filenames, IpAddr);

                }

            }
            catch (Exception ex)
            {
                // Any exception ends the install with false, including one from Directory.GetFiles
                // or from a listener. The raw ex.Message is sent as the notice, without a prefix.
                ret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                showmsg = _errormsg;
                YB_Comm_MessageNotcie(IpAddr, showmsg);
            }
            return ret;

        }

        /// <summary>
        /// 把工程上传到控制卡SD卡(字库）
        /// </summary>
        /// <param name="srcpath"></param>
        /// <param name="aimpath"></param>
        /// <returns></returns>
        private bool YB_UpLoad_Pack_To_SDCard_FontLib(string filepath, string aimpath, string ip, int ftp_port, string user, string pwd)
        {
            // Creates a new EdtFTPHelper for filepath and connects its per-file finished, progress
            // and message events to this class's handlers before starting the upload. This helper
            // is local, separate from m_EdtFTPhelper, so YB_Comm_CloseConn does not reach it. On
            // success the method polls the helper's total progress once a second, passing each
            // reading to callback_CommUploadProgressChanged, until it reaches 100.
            bool ret = false;
            try
            {
                //上传工程
                {
                    EdtFTPHelper edtFtpHelper = new EdtFTPHelper(filepath);

                    edtFtpHelper.YBSingleFileUploadFinished += new EdtFTPHelper.YBSingleFileUploadFinishedChangedler(tmp_edtFtp_YBSingleFileUploadFinished);

                    edtFtpHelper.YBSingleFileUploadProgressChanged += new EdtFTPHelper.YBSingleFileUploadProgressChangedHandler(tmp_edtFtp_YBSingleFileUploadProgressChanged);
                    //FTP信息实时通知侦听
                    edtFtpHelper.YBFTPUploadFileMessageNoticed += new EdtFTPHelper.YBFTPUploadFileMessageNoticedHandler(tmp_edtFtp_YBFTPUploadFileMessageNoticed);
                    // When the upload call returns false, the polling block is skipped and false
                    // is returned directly.
                    ret = edtFtpHelper.YB_Up_Project_To_SDCard_FontLib(filepath, aimpath, ip, ftp_port, user, pwd);

                    if (ret)
                    {
                        // This first reading only decides whether the loop starts. Each pass reads
                        // the value again before passing it on, so the listener never receives
                        // this one.
                        int val = edtFtpHelper.YB_Upload_Progress_Total_Val;
                        m_ProgreessTotal_Count = 0;
                        // If the helper already reports 100 when the upload call returns, this
                        // loop is skipped, no progress is sent to callback_CommUploadProgressChanged, and ret (true) is returned
                        // below.
                        while (val < 100)
                        {
                            val = edtFtpHelper.YB_Upload_Progress_Total_Val;

                            if (callback_CommUploadProgressChanged != null)
                            {
                                callback_CommUploadProgressChanged(ip, val);
                            }

                            // Returning here skips the one-second wait after the final 100 is
                            // reported to callback_CommUploadProgressChanged.
                            if (val == 100)
                            {
                                return true;
                            }
                            System.Threading.Thread.Sleep(1000);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the helper or from the progress listener end the method with
                // false rather than propagating. YB_Comm_Install_FontLib then replaces _errormsg
                // with its own upload-failure text.
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                return false;
            }

            return ret;
        }
       
        /// <summary>
        /// Copies the screen's protocol, address, encryption and secret fields into a new
        /// YB_Pack_Head. device_type is cast to short.
        /// </summary>
        private YB_Pack_Head YB_Get_Pack_Head(YBScreen screen)
        {
            YB_Pack_Head pack_head = new YB_Pack_Head();
            pack_head.DeviceType = (short)screen.device_type;
            pack_head.DstAddr = screen.DstAddr;
            pack_head.EncryptionType = screen.EncryptionType;
            pack_head.ProtocolType = screen.ProtocolType;
            pack_head.ProtocolVer = screen.ProtocolVer;
            pack_head.Secret = screen.Secret;
            pack_head.SrcAddr = screen.SrcAddr;

            return pack_head;
        }

        #endregion 联网通信部分

        #region 接收卡管理系统

        #region 联网部分
        /// <summary>
        /// 接受卡连接
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="app_path"></param>
        /// <returns></returns>
        public bool YB_Comm_Send_ReceiveCardConnection(YBScreenSendInfo screensendinfo, string app_path)
        {
            // Sends the current screen's receiving-card parameters in one call to
            // YBXSer.SendCurScreen_SPARA, placed between a network login and logout.
            // screensendinfo.yb_screen.ybtx, mess and both status structures are passed by ref, so
            // the callee may change the card data and the window text before this method posts it.
            bool ret = false;
            string strIP = screensendinfo.yb_screen.ip;
            string ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int ftp_port = screensendinfo.yb_screen.ftp_port;
            string ip_port = "";
            // Picks ip_port and ftp_port by network_mode. A network_mode other than 0, 1 or 2
            // leaves ip_port empty.
            switch (screensendinfo.yb_screen.network_mode)
            {
                case 0:
                    ip_port = screensendinfo.yb_screen.ip;
                    break;
                case 1:
                    ip_port = screensendinfo.yb_screen.ftp_ip;
                    ftp_port = screensendinfo.yb_screen.ftp_port;
                    break;
                case 2:
                    ip_port = screensendinfo.yb_screen.ddns;
                    break;
            }
            int tcp_port = screensendinfo.yb_screen.tcp_port;
            string username = screensendinfo.yb_screen.user;
            string password = screensendinfo.yb_screen.pwd;
            string exmessage = "";
            string showmsg = "";
            string fail_string = GobalData.allcatalog.GetString(" failed!");
            string sucess_string = GobalData.allcatalog.GetString(" successed!");
            string act = GobalData.allcatalog.GetString("Setting the receiving card parameters");

            YBProgram.YBScreen dest_screen = screensendinfo.yb_screen;
            // No CommThreadType is assigned here, so mess keeps whatever the My_lParam constructor
            // gives it.
            GobalData.My_lParam mess = new GobalData.My_lParam();
            uint get_handle = 0;
            YQLedNetServerLib.return_type getretype = new YQLedNetServerLib.return_type();
            YBLedShowCommCSharp.XSer_Status getxser = new YBLedShowCommCSharp.XSer_Status();
            try
            {
                YQLedNetServerLib.YQ_LedNet_PingInfo logininfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string exception_string = "";
                //联网登录
                ret = YB_LedNet_Login(screensendinfo, ref get_handle, ref getretype, ref logininfo, false, ref exception_string);
                if (!ret || getretype.r_status != 0)
                {
                    mess.szShowInfo = exception_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return false;
                }

                showmsg = act + " ......";
                exmessage = showmsg;
                mess.szShowInfo = exmessage;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                ret = YBXSer.SendCurScreen_SPARA(get_handle, 15, act, screensendinfo, ref screensendinfo.yb_screen.ybtx, ref mess, ref getretype, ref getxser);
                // Failure is any one of three signals. Only xser_result 251 replaces the window
                // text with the card-not-found message. For other failures szShowInfo keeps its
                // last value, which may have been set by SendCurScreen_SPARA through the ref mess.
                if (!ret || getretype.r_status != 0 || getxser.xser_result != 0)
                {
                    if ((int)getxser.xser_result == 251)
                    {
                        exmessage = GobalData.allcatalog.GetString("Did not find the receiving card!");
                        mess.szShowInfo = exmessage;
                    }
                    YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return false;
                }
                // The session is closed before the success text is built and posted.
                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);

                showmsg = act + sucess_string;
                exmessage = showmsg;
                mess.szShowInfo = exmessage;
                mess.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                // On success the text goes to callback_CommShowNoticeMessage as well as to the window; the failure paths above
                // post only to the window.
                YB_Comm_MessageNotcie(strIP, exmessage);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
            }
            catch (Exception ex)
            {
                // Any exception sends its message as a notice, logs out with get_handle (still 0
                // if login never filled it), and posts Send_Failed to the window with the generic
                // act-plus-failed text.
                ret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                exmessage = _errormsg;
                YB_Comm_MessageNotcie(strIP, exmessage);
                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                mess.szShowInfo = act + fail_string;
                mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
            }
            return ret;
        }

        /// <summary>
        /// 检查当前接收卡列表
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <returns></returns>
        public bool YB_Comm_Send_Check_ReceiveCard_List(YBScreenSendInfo screensendinfo)
        {
            // Reads the number of receiving cards behind the controller into num through
            // YBXSer.SendRxcs_ReadVersion. Every posted message carries the Check_ReceiveCardList
            // thread type. The window sees success only when the count is non-zero.
            bool ret = false;
            string strIP = screensendinfo.yb_screen.ip;
            string ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int ftp_port = screensendinfo.yb_screen.ftp_port;
            string ip_port = "";
            switch (screensendinfo.yb_screen.network_mode)
            {
                case 0:
                    ip_port = screensendinfo.yb_screen.ip;
                    break;
                case 1:
                    ip_port = screensendinfo.yb_screen.ftp_ip;
                    ftp_port = screensendinfo.yb_screen.ftp_port;
                    break;
                case 2:
                    ip_port = screensendinfo.yb_screen.ddns;
                    break;
            }
            int tcp_port = screensendinfo.yb_screen.tcp_port;
            string username = screensendinfo.yb_screen.user;
            string password = screensendinfo.yb_screen.pwd;
            string showmsgformat = "{0}\r\n";
            string exmessage = "";
            string act_actstring = "";
            string fail_string = GobalData.allcatalog.GetString(" failed!");
            string sucess_string = GobalData.allcatalog.GetString(" successed!");
            string act = GobalData.allcatalog.GetString("Check screen receiving card list");

            YBProgram.YBScreen dest_screen = screensendinfo.yb_screen;
            GobalData.My_lParam mess = new GobalData.My_lParam();
            mess.CommThreadType = LedCommThreadType.Check_ReceiveCardList;
            uint get_handle = 0;
            YQLedNetServerLib.return_type getretype = new YQLedNetServerLib.return_type();
            YBLedShowCommCSharp.XSer_Status getxser = new YBLedShowCommCSharp.XSer_Status();
            try
            {
                YQLedNetServerLib.YQ_LedNet_PingInfo logininfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string exception_string = "";
                // This login passes true, and a failure returns at once with the helper's
                // exception_string as the window text.
                ret = YB_LedNet_Login(screensendinfo, ref get_handle, ref getretype, ref logininfo, true, ref exception_string);
                if (!ret || getretype.r_status != 0)
                {
                    mess.szShowInfo = exception_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return false;
                }



                act_actstring = act;
                exmessage = string.Format(showmsgformat, act_actstring + " ......");
                mess.szShowInfo = act_actstring + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(strIP, exmessage);
                }

                // num starts at 0, so if the read never writes it the result is reported as no
                // receiving card found.
                UInt16 num = 0;
                ret = YBXSer.SendRxcs_ReadVersion(get_handle, 15, act, screensendinfo, ref num, ref getretype, ref getxser);
                // A failed read sends the failure notice and fills _errormsg and _errorcode from
                // m_LedShow_Comm. The method still continues to the count test below.
                if (!ret || getretype.r_status != 0 || getxser.xser_result != 0)
                {

                    exmessage = string.Format(showmsgformat, act_actstring + fail_string);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(strIP, exmessage);
                    }
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    mess.szShowInfo = act_actstring + fail_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                // The window status is decided here from num alone: 0 posts the card-not-found
                // text as Send_Failed, and any other count posts success. The method's return
                // value is still ret from the read call.
                if (num == 0)
                {
                    mess.szShowInfo = GobalData.allcatalog.GetString("Did not find the receiving card!");
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                else
                {
                    mess.szShowInfo = act_actstring + sucess_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }
                // Logs out before posting, so the window message is the last step on the normal
                // path.
                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
            }
            catch (Exception ex)
            {
                // act_actstring is assigned only after a successful login. If the exception is
                // thrown during login, the notice therefore begins with " failed!" followed by
                // ex.Message, while the window text below uses act.
                exmessage = string.Format(showmsgformat, act_actstring + fail_string + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(strIP, exmessage);
                }
                ret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                mess.szShowInfo = act + fail_string;
                mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// 检查当前接收卡的固件版本
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <returns></returns>
        public bool YB_Comm_Send_Check_TC_FirmwareVersion(YBScreenSendInfo screensendinfo)
        {
            // Reads an FPGA version into a srt_FPGAVersion through YBXSer.SendReadVersion and
            // hands it to the window in mess.ReadInfo. The request is addressed through a
            // SyncCardPHY1 whose class and destination depend on send_port_count. Every posted
            // message carries the Check_TC_FirmwareVersion thread type.
            bool ret = false;
            string strIP = screensendinfo.yb_screen.ip;
            string ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int ftp_port = screensendinfo.yb_screen.ftp_port;
            string ip_port = "";
            switch (screensendinfo.yb_screen.network_mode)
            {
                case 0:
                    ip_port = screensendinfo.yb_screen.ip;
                    break;
                case 1:
                    ip_port = screensendinfo.yb_screen.ftp_ip;
                    ftp_port = screensendinfo.yb_screen.ftp_port;
                    break;
                case 2:
                    ip_port = screensendinfo.yb_screen.ddns;
                    break;
            }
            int tcp_port = screensendinfo.yb_screen.tcp_port;
            string username = screensendinfo.yb_screen.user;
            string password = screensendinfo.yb_screen.pwd;
            string showmsgformat = "{0}\r\n";
            string exmessage = "";
            string act_actstring = "";
            string fail_string = GobalData.allcatalog.GetString(" failed!");
            string sucess_string = GobalData.allcatalog.GetString(" successed!");
            string act = GobalData.allcatalog.GetString("Check the controller FPGA version");

            YBProgram.YBScreen dest_screen = screensendinfo.yb_screen;
            GobalData.My_lParam mess = new GobalData.My_lParam();
            mess.CommThreadType = LedCommThreadType.Check_TC_FirmwareVersion;
            uint get_handle = 0;
            YQLedNetServerLib.return_type getretype = new YQLedNetServerLib.return_type();
            YBLedShowCommCSharp.XSer_Status getxser = new YBLedShowCommCSharp.XSer_Status();
            try
            {
                YQLedNetServerLib.YQ_LedNet_PingInfo logininfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string exception_string = "";
                // As in the card-list check, login passes true, and a failure posts the helper's
                // exception_string and returns false.
                ret = YB_LedNet_Login(screensendinfo, ref get_handle, ref getretype, ref logininfo, true, ref exception_string);
                if (!ret || getretype.r_status != 0)
                {
                    mess.szShowInfo = exception_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                    return false;
                }



                act_actstring = act;
                exmessage = string.Format(showmsgformat, act_actstring + " ......");
                mess.szShowInfo = act_actstring + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(strIP, exmessage);
                }

                YBXSer.srt_FPGAVersion num = new YBXSer.srt_FPGAVersion();
                SyncCardPHY1 synccardadd = new SyncCardPHY1();
                // Src_addr is the same in both branches below; only Controller_class and Dst_addr
                // change.
                synccardadd.Src_addr = 61456;

                //接受卡
                if (screensendinfo.yb_screen.send_port_count > 0)
                {
                    synccardadd.Controller_class = 0;//接受卡
                    synccardadd.Dst_addr = 61440;
                }
                else
                {
                    synccardadd.Controller_class = 1;//发指令 
                    synccardadd.Dst_addr = 0;


                } 
               //发送信息
                ret = YBXSer.SendReadVersion(get_handle, 15, ref synccardadd, act, ref mess, screensendinfo, ref num, ref getretype, ref getxser);
                if (!ret || getretype.r_status != 0 || getxser.xser_result != 0)
                {

                    exmessage = string.Format(showmsgformat, act_actstring + fail_string);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(strIP, exmessage);
                    }
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    mess.szShowInfo = act_actstring + fail_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                else
                {
                    mess.szShowInfo = act_actstring + sucess_string;
                    mess.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }

                // ReadInfo is set on success and on failure alike. After a failure the window gets
                // whatever num holds, which is the freshly constructed srt_FPGAVersion unless the
                // call wrote to it.
                mess.ReadInfo = num;

                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
            }
            catch (Exception ex)
            {
                // As in the card-list check, an exception thrown during login leaves act_actstring
                // empty, so the notice starts with " failed!". The catch returns ret (false)
                // directly, and the final return is reached only from the try block.
                exmessage = string.Format(showmsgformat, act_actstring + fail_string + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(strIP, exmessage);
                }
                ret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                YB_LedNet_Logout(screensendinfo, get_handle, ref getretype);
                mess.szShowInfo = act + fail_string;
                mess.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mess);
                return ret;
            }

            return ret;
        }

        #endregion 联网部分

        #endregion 接收卡管理系统
    }
}
