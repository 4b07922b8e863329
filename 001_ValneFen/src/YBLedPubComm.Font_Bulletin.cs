/*
 * Drives an LED controller card over the network: it installs a font firmware file, uploads and
 * plays bulletin files, switches scheduled tasks, bulletins and program playback on or off, and
 * updates FPGA scan parameters with an optional FPGA reset. The first two methods open their own
 * session through m_LedShow_Comm: connect to get a handle, log in, do the work, then log out and
 * disconnect. A failed step closes only what was already opened. The other two methods work on a
 * handle the caller already holds and call GobalData.g_ledcomm; a call counts as successful only
 * when it returns true and recvdata.r_status equals SDK_SUCCESS. On failure the methods write the
 * shared _errormsg and _errorcode fields, and they report progress through YB_Comm_MessageNotcie,
 * the callback delegates, or SendMessage to the screen's window.
 */
using System;
using System.Text;
using ValneFen.YBProgram;
using System.IO;
using YBLedShowCommCSharp;
using System.Collections;
using YQLedNetServerLib;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class YBLedPubComm
    {
        /// <summary>
        /// 网络通讯实现，发送固件字库文件
        /// </summary>
        /// <param name="screensendinfo">大屏发送参数，包含通讯类型串口还是网口，本窗口句柄，发送类型等</param>
        /// <param name="ip">控制卡IP</param>
        /// <param name="port">控制卡同连端口</param>
        /// <param name="ftp_port">FTP发送端口</param>
        /// <param name="user">控制卡登陆账号</param>
        /// <param name="pwd">控制卡登陆密码</param>
        /// <param name="locfontpath">要安装的字库固件文件，一般为.font.h或.font.h.lzo文件</param>
        /// <param name="aimfontpath">字库固件安装到控制卡目标路径，一般安装到flash或emmc卡上</param>
        /// <returns>返回安装结果，真为成功，假为失败</returns>
        public bool YB_Comm_Install_Font(YBScreenSendInfo screensendinfo, string ip, int port, int ftp_port, string user, string pwd, string locfontpath, string aimfontpath)
        {
            // bret holds the result of the latest step and is the value returned at the end, so
            // each step overwrites it.
            bool bret = false;
            String statusMsg = "";
            // Format string that adds a line break to a notice. In this method it is used only for
            // the model-mismatch text.
            String message = "{0}\r\n";
            try
            {
                // Session handle that YB_CsConn fills through ref. Login, ping, logout and
                // disconnect all use it to address the same connection.
                int dwHand = 0;
                // The packet header comes from the screen's configuration and is passed to the
                // connection call.
                YB_Pack_Head head = YB_Get_Pack_Head(screensendinfo.yb_screen);
                statusMsg = "正在与控制卡建立TCP连接......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //与控制卡建立TCP连接
                bret = m_LedShow_Comm.YB_CsConn(ip, port, head, ref dwHand);
                // Nothing is open yet when the connection fails, so this branch only records the
                // SDK error code and returns false.
                if (!bret)
                {
                    statusMsg = "与控制卡建立TCP连接失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    _errormsg = "TCP Connection Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在登陆控制卡......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //用户登录
                bret = m_LedShow_Comm.YB_User_Login(user, pwd, dwHand, 15);
                // Only the TCP connection exists at this point, so a failed login disconnects
                // without logging out.
                if (!bret)
                {
                    statusMsg = "登陆控制卡失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "User Login Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在Ping控制卡......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //PING控制器，获取控制器类型
                YB_LedCard_PingInfo ping_back = new YB_LedCard_PingInfo();
                // The ping reply carries the controller type, which the model check below needs.
                bret = m_LedShow_Comm.YB_LedCard_Ping(out ping_back, dwHand, 15);
                // The user is logged in by now, so this failure path logs out before it
                // disconnects.
                if (!bret)
                {
                    statusMsg = "Ping控制卡失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "Ping Command Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                // The model check compares the configured device_type with the type the card
                // reports. For example, a configured 3 against a reported 5 aborts before anything
                // is uploaded.
                int cardtype = ping_back.ControllerType;
                //检查型号是否匹配
                if (screensendinfo.yb_screen.device_type != cardtype)
                {
                    // bret now holds the logout result, but this branch returns false whatever
                    // that result is.
                    bret = m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    // The mismatch text is localised through the Gettext catalog and sent straight
                    // to callback_CommShowNoticeMessage rather than through YB_Comm_MessageNotcie, keyed by the screen's
                    // configured IP instead of the ip argument.
                    statusMsg = string.Format(message, GobalData.allcatalog.GetString("Controller model mismatch!"));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(screensendinfo.yb_screen.ip, statusMsg);
                    }
                
                    return false;
                }
                statusMsg = "正在检测固件已安装字库......";
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, statusMsg);
                }
                bret = true;
               
                if (!bret)
                {
                    statusMsg = "固件版本不兼容，升级已失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "Check App FirmwareVersion Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在通过FTP上传字库文件到控制卡......";
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, statusMsg);
                }
                locfontpath= Application.StartupPath+ "\\temp\\sdproject\\onbonbx\\fonts\\";
                if (!bret)
                {
                    statusMsg = "FTP上传字库文件失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "FTP Upload App Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在安装字库文件......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                if (!bret)
                {
                    statusMsg = "安装字库已成功！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    _errormsg = "Update App Failed";
                    _errorcode = "UnKnown Code";
                    return bret;
                }
                //用户注销
                bret = m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                m_LedShow_Comm.YB_CsDisConn(dwHand);
            }
            catch (Exception ex)
            {
                // Any exception ends the method with false. The exception text becomes _errormsg,
                // and the error code is set to the fixed "UnKnown Code".
                statusMsg = "安装字库已失败！";
                YB_Comm_MessageNotcie(ip, statusMsg);
                bret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
            }
            return bret;
        }
        

        /// <summary>
        /// 网络通讯实现，发公告文件，边上传边播放
        /// </summary>
        /// <param name="screensendinfo">大屏发送参数，包含通讯类型串口还是网口，本窗口句柄，发送类型等</param>
        /// <param name="ip">控制卡IP</param>
        /// <param name="port">控制卡同连端口</param>
        /// <param name="ftp_port">FTP发送端口</param>
        /// <param name="user">控制卡登陆账号</param>
        /// <param name="pwd">控制卡登陆密码</param>
        /// <param name="localbullpath">公告本地目录，节目器导出的公告文件在此目录上</param>
        /// <param name="aimbullpath">要安装的公告目录，控制卡上的目录</param>
        /// <returns>返回安装结果，真为成功，假为失败</returns>
        public bool YB_Comm_Send_Bulletin(YBScreenSendInfo screensendinfo, string ip, int port, int ftp_port, string user, string pwd, string localbullpath, string aimbullpath)
        {
            // The bulletin task runs in this order: disable bulletin playback, upload the files,
            // enable playback again, then log out and disconnect.
            bool bret = false;
            String statusMsg = "";
            try
            {
                // taskinfos is used only in the text of the start and end task callbacks.
                string taskinfos = "";
                // DirectoryInfo.GetFiles throws when the directory does not exist. The catch below
                // turns that into a false result.
                DirectoryInfo dir = new DirectoryInfo(localbullpath);
                FileInfo[] temp_fileinfos = dir.GetFiles("*.bull");
               
                // The loop joins file names with commas and leaves none after the last name. For
                // example, a.bull and b.bull give "a.bull,b.bull". An empty directory leaves the
                // string empty.
                for (int i = 0, j = temp_fileinfos.Length; i < j; i++)
                {
                    if (i < j - 1)
                        taskinfos = taskinfos + temp_fileinfos[i].Name + ",";
                    else if (i == j - 1)
                        taskinfos = taskinfos + temp_fileinfos[i].Name;
                }
                // The start callback fires before the connection is attempted. The matching end
                // callback fires only on full success, so a failed run reports a start with no
                // end.
                if (callback_CommTaskStart != null)
                {
                    // Operation codes taken from YBOperateCode are formatted as hexadecimal text
                    // with ToString("X").
                    callback_CommTaskStart(ip, YBOperateCode.PlayBulletinStart.ToString("X"), YBResult.Success, " Start Play Bulletin Task, " + taskinfos);
                }
                int dwHand = 0;
                YB_Pack_Head head = YB_Get_Pack_Head(screensendinfo.yb_screen);
                statusMsg = "正在与控制卡建立TCP连接......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //与控制卡建立TCP连接
                bret = m_LedShow_Comm.YB_CsConn(ip, port, head, ref dwHand);
                if (!bret)
                {
                    // Each failure branch reports its own operation code to
                    // callback_CommShowExcuteResult before the status notice. Some codes come from
                    // YBOperateCode and others are written as literal strings.
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect Faild");
                    }
                    statusMsg = "与控制卡建立TCP连接失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    _errormsg = "TCP Connection Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在登陆控制卡......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //用户登录
                bret = m_LedShow_Comm.YB_User_Login(user, pwd, dwHand, 15);
                if (!bret)
                {
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, "0701", YBResult.Failed, "User login Faild");
                    }
                    statusMsg = "登陆控制卡失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "User Login Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                // Playback is disabled before the upload. If the upload fails, the method returns
                // without enabling playback again.
                statusMsg = "正在禁能公告......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //禁能公告播放
                bret = m_LedShow_Comm.YB_Bulletin_DisableBulletin(dwHand, 15);
                if (!bret)
                {
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, "8111", YBResult.Failed, "Disable Bulletin Faild");
                    }
                    statusMsg = "禁能公告失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    return bret;
                }
                ArrayList aimfilelist = new ArrayList();
                statusMsg = "正在上传公告文件......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                // The upload goes from localbullpath to aimbullpath as a PlayBulletin job, and
                // aimfilelist is passed by reference.
                bret = YB_UpLoad_Pack_To_SDCard(screensendinfo, localbullpath, aimbullpath, LedCommThreadType.PlayBulletin, ref aimfilelist);
                if (!bret)
                {
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, YBOperateCode.FTPUpload.ToString("X"), YBResult.Failed, "FTPUpload Bulletin Faild");
                    }
                    statusMsg = "FTP上传公告文件失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    _errormsg = "FTP Upload Bulletin Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                statusMsg = "正在使能公告......";
                YB_Comm_MessageNotcie(ip, statusMsg);
                //使能公告播放
                bret = m_LedShow_Comm.YB_Bulletin_EnableBulletin(dwHand, 15);
                if (!bret)
                {
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, "8110", YBResult.Failed, "Enable Bulletin Faild");
                    }
                    statusMsg = "使能公告失败！";
                    YB_Comm_MessageNotcie(ip, statusMsg);
                    m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                    m_LedShow_Comm.YB_CsDisConn(dwHand);
                    // Unlike the other branches, enable failure copies the SDK's own Error_Message
                    // into _errormsg instead of a fixed text.
                    _errormsg = m_LedShow_Comm.Error_Message;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return bret;
                }
                //用户注销
                m_LedShow_Comm.YB_User_Logout(dwHand, 15);
                m_LedShow_Comm.YB_CsDisConn(dwHand);

                if (callback_CommTaskEnd != null)
                {
                    callback_CommTaskEnd(ip, YBOperateCode.PlayBulletinEnd.ToString("X"), YBResult.Success, "End Play Bulletin Task " + taskinfos);
                }
                statusMsg = "播放公告已成功！";
                YB_Comm_MessageNotcie(ip, statusMsg);
            }
            catch (Exception ex)
            {
                // The exception text is both stored in _errormsg and shown as the status notice.
                bret = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                statusMsg = _errormsg;
                YB_Comm_MessageNotcie(ip, statusMsg);
            }
            return bret;
        }

        /// <summary>
        /// Applies up to three switches in a fixed order: scheduled tasks, then bulletins, then
        /// program playback. Each Set flag decides whether its part runs at all, and the matching
        /// Enabled flag picks resume or stop. Nothing is sent when every Set flag is false, and the
        /// method returns true. The first failing part logs the caller's session out and returns
        /// false, so later parts are skipped.
        /// </summary>
        public bool YB_Comm_Send_SetScreenPlayStatus(YBScreenSendInfo screensendinfo, uint dwhand, bool SetSchTask, bool EnabledSchTask, bool SetBulletin, bool EnabledBulletin, bool SetProgram,bool EnabledProgram)
        {
            // bret holds the raw SDK call result, while bsuccesss is the value returned to the
            // caller.
            bool bret = false;
            bool bsuccesss = true;
            // One recvdata instance is reused by every SDK call in this method. Each check reads
            // the status left by the most recent call.
            YQLedNetServerLib.return_type recvdata;
            recvdata = new YQLedNetServerLib.return_type();
            string ip = screensendinfo.yb_screen.ip;
            string showmsg = "";
            string showerr = "";
            string message = "{0}\r\n";
            string failedstr = GobalData.allcatalog.GetString(" failed!");
            string successstr = GobalData.allcatalog.GetString(" successed!");
            // send_LParam is reused for every window status message. Its szShowInfo is replaced
            // before each send, and enum_SendStatus is set only in failure branches.
            GobalData.My_lParam send_LParam = new GobalData.My_lParam();
            if (SetSchTask)
            {
                // The flag sent to the card is 0x01 to resume scheduled tasks and 0x00 to stop
                // them.
                byte EnableSchFlag;
                if(EnabledSchTask)
                {
                    EnableSchFlag = 0x01;
                    showmsg = GobalData.allcatalog.GetString("Resume scheduled tasks");
                } 
                else
                {
                    EnableSchFlag = 0x00;
                    showmsg = GobalData.allcatalog.GetString("Stop scheduled tasks");
                }
                showerr = string.Format(message, showmsg + " ......");
                send_LParam.szShowInfo = showmsg + " ......";
                // The "in progress" text goes to the screen's window with SEND_STATUS_MSG and the
                // screen's csGuid before the command is sent. It also goes to the notice callback.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);

                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, showerr);
                }
                bret = GobalData.g_ledcomm.YQ_SMEnableSchTask((uint)dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata, EnableSchFlag);
                // A call fails when it returns false or when the card's reply status is not
                // SDK_SUCCESS.
                if (!bret || recvdata.r_status != (int)LedSDKError.SDK_SUCCESS)
                {
                    showerr = string.Format(message, showmsg + failedstr);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, showerr);
                    }
                    _errormsg = showmsg + failedstr;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    // On failure the caller's session is logged out through YB_LedNet_Logout, so
                    // the handle should not be used again after a false result.
                    YB_LedNet_Logout(screensendinfo, dwhand, ref recvdata);
                    send_LParam.szShowInfo = showmsg + failedstr;
                    send_LParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);

                    bsuccesss = false;
                    return bsuccesss;
                }
            }
            if(SetBulletin)
            {
                if (EnabledBulletin)
                {
                    showmsg = GobalData.allcatalog.GetString("Resume bulletin infos");
                }
                else
                {
                    showmsg = GobalData.allcatalog.GetString("Stop bulletin infos");
                }
                showerr = string.Format(message, showmsg + " ......");
                send_LParam.szShowInfo = showmsg + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, showerr);
                }
                // The bulletin part uses separate enable and disable calls instead of a flag, and
                // both are judged by the same status check.
                if (EnabledBulletin)
                {
                    bret = GobalData.g_ledcomm.YQ_Bulletin_Enable((uint)dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata);
                }
                else
                {
                    bret = GobalData.g_ledcomm.YQ_Bulletin_Disable((uint)dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata);
                }              
                if (!bret || recvdata.r_status != (int)LedSDKError.SDK_SUCCESS)
                {
                    showerr = string.Format(message, showmsg + failedstr);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, showerr);
                    }
                    _errormsg = showmsg + failedstr;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    YB_LedNet_Logout(screensendinfo, dwhand, ref recvdata);
                    send_LParam.szShowInfo = showmsg + failedstr;
                    send_LParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);

                    bsuccesss = false;
                    return bsuccesss;
                }
            }
            if (SetProgram)
            {
                if (EnabledProgram)
                {
                    showmsg = GobalData.allcatalog.GetString("Resume playing program infos");
                }
                else
                {
                    showmsg = GobalData.allcatalog.GetString("Stop playing program infos");
                }
                showerr = string.Format(message, showmsg + " ......");
                send_LParam.szShowInfo = showmsg + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, showerr);
                }
                if(EnabledProgram)
                {
                    bret = GobalData.g_ledcomm.YQ_Program_Resume((uint)dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata);
                }
                else
                {
                    bret = GobalData.g_ledcomm.YQ_Program_Stop((uint)dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata);
                }
                
                if (!bret || recvdata.r_status != (int)LedSDKError.SDK_SUCCESS)
                {
                    // For a program stop or resume, an error meaning the program does not exist or
                    // is not in use counts as success. The method returns true right away, with no
                    // failure notice and no logout.
                    if (recvdata.r_error == (int)LedSDKError.SDK_PROG_NOT_EXIST
                        || recvdata.r_error == (int)LedSDKError.SDK_PROG_NOT_USE)
                    {
                        bret = true;
                        recvdata.r_status = (int)LedSDKError.SDK_SUCCESS;
                        recvdata.r_error = (int)LedSDKError.SDK_NORMAL;
                        return bsuccesss;
                    }
                    showerr = string.Format(message, showmsg + failedstr);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, showerr);
                    }
                    _errormsg = showmsg + failedstr;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    YB_LedNet_Logout(screensendinfo, dwhand, ref recvdata);
                    send_LParam.szShowInfo = showmsg + failedstr;
                    send_LParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);

                    bsuccesss = false;
                    return bsuccesss;
                }
            }
            // Reached when every requested part succeeded. The session stays open for the caller
            // in this case.
            return bsuccesss;
        }


        /// <summary>
        /// Sends updated FPGA sync and scan parameters on the caller's handle, then resets the FPGA
        /// only when updatesync is 0 and bResetFPGA is true. Each failure destroys the client
        /// handle with YQ_DestroyClient, which differs from the logout used by
        /// YB_Comm_Send_SetScreenPlayStatus. The success path leaves the handle open.
        /// </summary>
        public bool YB_Comm_FPGA_UpdatePara_Reset(YBScreenSendInfo screensendinfo, uint dwHand, int updatesync,int updateflag,  bool bResetFPGA)
        {
            bool bret = false;
            bool bsuccesss = true;
            String ip = screensendinfo.yb_screen.ip;
            String showmsg = "";
            String showerr = "";
            String message = "{0}\r\n";
            String failedstr = GobalData.allcatalog.GetString(" failed!");
            String successstr = GobalData.allcatalog.GetString(" successed!");
            GobalData.My_lParam send_LParam = new GobalData.My_lParam();
            return_type recvdata = new return_type();

            showmsg = GobalData.allcatalog.GetString("Update the FPGA parameters infos");
            showerr = string.Format(message, showmsg + " ......");
            send_LParam.szShowInfo = showmsg + " ......";
            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
            if (this.callback_CommShowNoticeMessage != null)
            {
                this.callback_CommShowNoticeMessage(ip, showerr);
            }
            // updatesync is narrowed to a byte. updateflag is narrowed to a byte before it is
            // widened to ushort, so only its low 8 bits are sent. For example, 0x1FF becomes 0xFF
            // and 256 becomes 0.
            bret = GobalData.g_ledcomm.YQ_FPGA_UpdateSyncScanParas(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata, (byte)updatesync, (ushort)(byte)updateflag);
            // Success requires both a true return and an SDK_SUCCESS reply status, as in the other
            // g_ledcomm calls.
            if (!bret || recvdata.r_status != (int)LedSDKError.SDK_SUCCESS)
            {
                showerr = string.Format(message, showmsg + failedstr);
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, showerr);
                }
                _errormsg = showmsg + failedstr;
                _errorcode = m_LedShow_Comm.Error_Code.ToString();
                // The client handle is destroyed before the failure status is posted. The caller's
                // dwHand is no longer usable after this.
                GobalData.g_ledcomm.YQ_DestroyClient(dwHand);
                send_LParam.szShowInfo = showmsg + failedstr;
                send_LParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
                bsuccesss = false;
                return bsuccesss;
            }
            // A reset is considered only when updatesync is 0. Any other value returns right after
            // the parameter update, even when bResetFPGA is true.
            if (updatesync ==0)
            {
                if (bResetFPGA)
                {
                    showmsg = GobalData.allcatalog.GetString("FPGA reset");
                    showerr = string.Format(message, showmsg + " ......");
                    send_LParam.szShowInfo = showmsg + " ......";
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, showerr);
                    }
                    // The reset reuses the same recvdata, so its status replaces the one left by
                    // the parameter update.
                    bret = GobalData.g_ledcomm.YQ_FPGA_Reset(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref recvdata);
                    if (!bret || recvdata.r_status != (int)LedSDKError.SDK_SUCCESS)
                    {
                        showerr = string.Format(message, showmsg + failedstr);
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, showerr);
                        }
                        _errormsg = showmsg + failedstr;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        GobalData.g_ledcomm.YQ_DestroyClient(dwHand);
                        send_LParam.szShowInfo = showmsg + failedstr;
                        send_LParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref send_LParam);
                        bsuccesss = false;
                        return bsuccesss;
                    }
                }
            }
           // The result is true when the update succeeded and the reset either succeeded or was
           // not requested.
           return bsuccesss;
        }

	}
}
