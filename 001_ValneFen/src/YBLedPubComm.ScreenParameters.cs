/*
 * Sends three kinds of settings to an LED controller over the network: the screen and LCD size
 * with a follow-up FPGA update and restart, the receiving-card display-mode parameters, and the
 * scan parameters. Each public method logs in through YB_LedNet_Login to get a
 * communication_object, switches the screen's play status with YB_Comm_Send_SetScreenPlayStatus,
 * sends its data, and logs out. Progress and results go to the window in screensendinfo.hwnd as
 * SEND_STATUS_MSG messages tagged with the screen's csGuid, and to callback_CommShowNoticeMessage
 * when it is set. Failures store their text and code in the shared _errormsg and _errorcode
 * fields. The two receiving-card senders first turn a scan file into MPARA.BIN under app_path
 * before they connect.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using System.Xml.XPath;
using ValneFen.YBProgram;
using System.Threading;
using YQLedNetServerLib;
using YBLedShowCommCSharp;


namespace ValneFen
{
    /// <summary>
    /// 发通讯
    /// </summary>
    public partial class YBLedPubComm
    {
        #region 控制器通讯

        /// <summary>
        /// 发送屏参数
        /// </summary>
        /// <param name="screensendinfo">屏幕发送信息</param>
        /// <returns></returns>
        public bool YB_Comm_Send_Screen_Parameters(YBScreenSendInfo screensendinfo)
        {
            // bReturn holds the result of the latest step and is what the method returns, so a
            // failed step reports false whether it returns early or falls through to the end.
            bool bReturn = false;
            // Set only on the boot-parameter and FPGA failure paths, each of which returns right
            // away; the summary after logout reads it to choose between the failed and succeeded
            // text.
            bool bAreadySetID = false;
            //获取通讯参数
            string ip = screensendinfo.yb_screen.ip;
            string strFtp_Ip = screensendinfo.yb_screen.ftp_ip;
            int iFtp_Port = screensendinfo.yb_screen.ftp_port;
            // network_mode picks the controller address: 0 uses ip, 1 uses ftp_ip with ftp_port, 2
            // uses the ddns name; any other value leaves strDdns_Host empty.
            string strDdns_Host = "";
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                strDdns_Host = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                strDdns_Host = screensendinfo.yb_screen.ftp_ip;
                iFtp_Port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                strDdns_Host = screensendinfo.yb_screen.ddns;
            }
            int iPort = screensendinfo.yb_screen.tcp_port;
            string strUser = screensendinfo.yb_screen.user;
            string strPwd = screensendinfo.yb_screen.pwd;

            string msg = "";
            // s1 formats one notice line; s3 and s4 are localized suffixes joined to a step label,
            // e.g. "Set screen parameters" + " failed!".
            string s1 = "{0}\r\n";
            string s2 = "";
            string s3 = GobalData.allcatalog.GetString(" failed!");
            string s4 = GobalData.allcatalog.GetString(" successed!");
            YBScreen screen = screensendinfo.yb_screen;
            // One pLParam is reused for every status message, so fields set by an earlier message
            // stay in later ones unless overwritten; progress messages set only szShowInfo.
            GobalData.My_lParam pLParam = new GobalData.My_lParam();
            // The session handle filled by login; every later controller call and the logout use
            // it.
            uint communication_object = 0;
            return_type r_type = new return_type();
            try
            {
                // s2 is the current step label and is reassigned before each stage so failure
                // texts name that stage.
                s2 = GobalData.allcatalog.GetString("Establish communication with the controller");
                msg = string.Format(s1, s2 + " ......");
                pLParam.szShowInfo = s2 + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                YQ_LedNet_PingInfo LedNet_PingInfo = new YQ_LedNet_PingInfo();
                string msg1 = "";
                // Login also fills LedNet_PingInfo with the size the controller reports; msg1 gets
                // the error text shown when login fails, and that path returns without calling
                // logout.
                bReturn = YB_LedNet_Login(screensendinfo, ref communication_object, ref r_type, ref LedNet_PingInfo, false, ref msg1);
                if (!bReturn || r_type.r_status != 0)
                {
                    pLParam.szShowInfo = msg1;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    return false;
                }
                // Only when the controller's reported width or height differs from the configured
                // soft size does the user get a confirmation, because loading new screen
                // parameters clears programs, timer switches and brightness.
                if ((LedNet_PingInfo.ScreenWidth != screen.soft_width) || (LedNet_PingInfo.ScreenHeight != screen.soft_height))
                {
                    //提示错误，若有节目则不能设置屏参
                    string sTit = GobalData.allcatalog.GetString("Prompt");
                    string sMsg_Warning = GobalData.allcatalog.GetString("Load controller on-screen reference information will be deleted all programs, clear timer switches to restore the maximum brightness, continue?");

                    // MessageBox.Show blocks this thread until the user answers; cancelling logs
                    // out and reports Send_Sucessed, returning bReturn, which is true at this
                    // point because login succeeded.
                    if (MessageBox.Show(sMsg_Warning, sTit, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        msg = string.Format(s1, GobalData.allcatalog.GetString("Unset the screen parameters!"));
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, msg);
                        }
                        YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                        pLParam.szShowInfo = msg;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }
                }

                //设置播放状态
                bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, false, true, false, true, false);
                // Failure path: notify the callback, log out, record the error with the
                // communication library's Error_Code, then report Send_Failed to the window.
                if (!bReturn)
                {
                    msg = s2 + s3;
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, msg);
                    }
                    YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                    _errormsg = s2 + s3;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    pLParam.szShowInfo = s2 + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    return bReturn;
                }

                //验证写屏参
                s2 = GobalData.allcatalog.GetString("Set screen parameters");
                msg = string.Format(s1, s2 + " ......");
                pLParam.szShowInfo = s2 + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, msg);
                }
                //判断是否是固定lcd
                int SectionWidth = screensendinfo.yb_screen.soft_width;
                int SectionHeigth = screensendinfo.yb_screen.soft_height;
                int LcdWidth, LcdHeigth;
                int index = -1;
                int sub_index = -1;

                // Looks up the device entry for device_type in the global device list XML; index
                // and sub_index are out values not used here. A missing node makes
                // SelectSingleNode return null, and the NullReferenceException lands in the catch
                // below as a failure.
                XmlElement xn = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, screensendinfo.yb_screen.device_type, ref index, ref sub_index);
                int FixLcd = Convert.ToInt32(xn.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_fix_lcd).InnerText);
                // A fix_lcd value of 1 means the device has a fixed LCD size, read from the device
                // list instead of being derived from the section.
                if (FixLcd == 1)
                {
                    LcdWidth = Convert.ToInt32(xn.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_lcd_width).InnerText);
                    LcdHeigth = Convert.ToInt32(xn.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_lcd_height).InnerText);
                }
                else
                {
                    // Otherwise the width is rounded up to a multiple of 32 and both sides are
                    // raised to at least LCDW_MIN and LCDH_MIN; e.g. width 100 gives 100 % 32 = 4,
                    // so (3 + 1) * 32 = 128, while 96 stays 96. The height is not rounded.
                    LcdWidth = SectionWidth;
                    if ((LcdWidth % 32) != 0)
                    {
                        LcdWidth = ((LcdWidth / 32) + 1) * 32;
                    }
                    LcdHeigth = SectionHeigth;
                    if (LcdWidth < LCDW_MIN)
                    {
                        LcdWidth = LCDW_MIN;
                    }
                    if (LcdHeigth < LCDH_MIN)
                    {
                        LcdHeigth = LCDH_MIN;
                    }
                }
                // All four sizes are narrowed to short, so values above 32767 wrap; the call waits
                // up to DEFULT_TIMEOUT_SEC and reports the controller's status in r_type.
                bReturn = GobalData.g_ledcomm.YQ_Conf_SetBootPara(communication_object, GobalData.DEFULT_TIMEOUT_SEC, ref r_type, (short)SectionWidth, (short)SectionHeigth, (short)LcdWidth, (short)LcdHeigth);
                if (!bReturn || r_type.r_status != 0)
                {
                    msg = s2 + s3;
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, msg);
                    }
                    YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                    _errormsg = s2 + s3;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    pLParam.szShowInfo = s2 + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    bAreadySetID = true;
                    return bReturn;
                }

                // Devices whose entry has support_receiver set to 1 skip the screen reset in the
                // FPGA step; every other value resets.
                bool bResetScreen = true;
                if (Convert.ToInt32(xn.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                {
                    bResetScreen = false;
                }
                else
                {
                    bResetScreen = true;
                }

                // LightGear is fixed at 2 for this call.
                int LightGear = 2;
                //设置FPGA同步并复位    fpga的参数有变则重发fpga ，否则只响应帧同步
                bReturn = YB_Comm_FPGA_UpdatePara_Reset(screensendinfo, communication_object, Convert.ToByte(GobalData.FPGA_UpdateSync.UpdateAndConfig),
                    LightGear, bResetScreen);
                // Unlike the earlier failures, this path and the ones after it end the session
                // with YQ_DestroyClient rather than YB_LedNet_Logout.
                if (!bReturn)
                {
                    msg = s2 + s3;
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, msg);
                    }
                    GobalData.g_ledcomm.YQ_DestroyClient(communication_object);
                    _errormsg = s2 + s3;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    pLParam.szShowInfo = s2 + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    bAreadySetID = true;
                    return bReturn;
                }

                // When scan_yq is 1 the method only sends the play status again; otherwise the
                // whole controller is restarted and polled for the outcome.
                if (screensendinfo.yb_screen.scan_yq == 1)
                {
                    bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, false, true, false, true, false);
                    if (!bReturn)
                    {
                        msg = s2 + s3;
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, msg);
                        }
                        GobalData.g_ledcomm.YQ_DestroyClient(communication_object);
                        _errormsg = s2 + s3;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        pLParam.szShowInfo = s2 + s3;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }
                }
                else
                {
                    //整个系统重启
                    bReturn = GobalData.g_ledcomm.YQ_App_Restart(communication_object, GobalData.DEFULT_TIMEOUT_SEC, ref r_type, 1);
                    if (!bReturn || r_type.r_status != 0)
                    {
                        msg = s2 + s3;
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, msg);
                        }
                        GobalData.g_ledcomm.YQ_DestroyClient(communication_object);
                        _errormsg = s2 + s3;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        pLParam.szShowInfo = s2 + s3;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }

                    // Modes 0 and 2 sleep r_cmd_pcs_stat seconds, mode 1 adds 10 seconds; e.g. a
                    // value of 5 sleeps 15000 ms in mode 1. Any other mode does not wait. The
                    // sleep blocks the calling thread.
                    int iTimeout;
                    if (screensendinfo.yb_screen.network_mode == 0 ||
                        screensendinfo.yb_screen.network_mode == 2)
                    {
                        Thread.Sleep(r_type.r_cmd_pcs_stat * 1000);
                    }
                    else if (screensendinfo.yb_screen.network_mode == 1)
                    {
                        iTimeout = r_type.r_cmd_pcs_stat + 10;
                        Thread.Sleep(iTimeout * 1000);
                    }

                    //获取状态
                    uint r_timerid = r_type.r_timerid;
                    // Connects again after the restart, filling communication_object with a new
                    // handle for the status query and the final logout.
                    bReturn = YB_LedNet_Login(screensendinfo, ref communication_object, ref r_type, ref LedNet_PingInfo, false, ref msg1);
                    if (!bReturn || r_type.r_status != 0)
                    {
                        pLParam.szShowInfo = msg1;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return false;
                    }
                    // The status query writes into a 4096-byte buffer and returns its length; only
                    // the call's success and r_status are checked, not the buffer content.
                    byte[] cmd_status = new byte[4096];
                    int cmd_staus_lenth = 0;
                    bReturn = GobalData.g_ledcomm.YQ_Global_QueryCmdStatus(communication_object, GobalData.DEFULT_TIMEOUT_SEC, ref r_type, r_timerid, cmd_status, ref cmd_staus_lenth);
                    if (!bReturn || r_type.r_status != 0)
                    {
                        msg = s2 + s3;
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, msg);
                        }
                        _errormsg = s2 + s3;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                        pLParam.szShowInfo = s2 + s3;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }
                }

                // Every successful path reaches this single logout before the summary message is
                // built.
                YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                if (bAreadySetID)
                {
                    s2 = GobalData.allcatalog.GetString("Set the screen parameters") + s3;

                    msg = s2;
                    pLParam.szShowInfo = msg;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                else
                {
                    s2 = GobalData.allcatalog.GetString("Set the screen parameters") + s4;

                    msg = s2;
                    pLParam.szShowInfo = msg;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }
                // The summary goes both to YB_Comm_MessageNotcie and to the window, with the
                // status chosen above.
                YB_Comm_MessageNotcie(ip, msg);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed conversion of a device list value, ends here:
                // the error text is ex.Message with a generic code, the session is logged out, and
                // szShowInfo keeps the last progress text.
                bReturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                msg = _errormsg;
                YB_Comm_MessageNotcie(ip, msg);
                YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
            }
            return bReturn;
        }

        /// <summary>
        /// 发送应用参数
        /// </summary>
        /// <param name="screensendinfo">屏幕发送信息</param>
        /// <param name="app_path">程序路径</param>
        /// <param name="nSetDisplayMode">显示模式</param>
        /// <returns></returns>
        public bool YB_Comm_Send_Screen_DParaData(YBScreenSendInfo screensendinfo, string app_path, int nSetDisplayMode)
        {
            // bXserStatusOk is set to true when the receiving-card send fails, and sRxc_Status
            // keeps that failing status so the final message can explain it after the play state
            // has been restored.
            bool bReturn = false;
            XSer_Status sRxc_Status = new XSer_Status();
            bool bXserStatusOk = false;
            //获取通讯参数
            string ip = screensendinfo.yb_screen.ip;
            string strFtp_Ip = screensendinfo.yb_screen.ftp_ip;
            int iFtp_Port = screensendinfo.yb_screen.ftp_port;
            string strDdns_Host = "";
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                strDdns_Host = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                strDdns_Host = screensendinfo.yb_screen.ftp_ip;
                iFtp_Port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                strDdns_Host = screensendinfo.yb_screen.ddns;
            }
            int iPort = screensendinfo.yb_screen.tcp_port;
            string strUser = screensendinfo.yb_screen.user;
            string strPwd = screensendinfo.yb_screen.pwd;

            string msg = "";
            string s1 = "{0}\r\n";
            string s3 = GobalData.allcatalog.GetString(" failed!");
            string s4 = GobalData.allcatalog.GetString(" successed!");
            string LingerPoints = "";
            GobalData.My_lParam pLParam = new GobalData.My_lParam();
            // Tags every status message from this method as a display-parameter send; the
            // scan-parameter method leaves this field unset.
            pLParam.CommThreadType = LedCommThreadType.ScreenDPARA;
            // port is not assigned again in this method, so the unstable-cable message below takes
            // its first branch with 0.
            int port = 0;

            // MPARA.BIN under app_path is the output file that the smart-scan conversion writes
            // before the send.
            string smfile = app_path + "\\MPARA.BIN";
            // The built-in scan file is looked up in the smartscan folder by the screen's Scan and
            // Conf_Num values; scan_path is a separate user file.
            string SmartScanFilename = GobalData.Get_Scan_FileName(screensendinfo.yb_screen.ybtx.Scan,
                screensendinfo.yb_screen.ybtx.Conf_Num, app_path + "\\smartscan\\");
            string ScanPath = screensendinfo.yb_screen.scan_path;

            // The non-short-circuit | tests both paths; the method goes on when either file
            // exists.
            bReturn = (System.IO.File.Exists(SmartScanFilename) | System.IO.File.Exists(ScanPath));
            // A missing scan file fails before any network contact, so there is no session to log
            // out.
            if (!bReturn)
            {
                LingerPoints = GobalData.allcatalog.GetString("Did not find the specified scan file!");
                msg = string.Format(s1, LingerPoints);
                pLParam.szShowInfo = LingerPoints;
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, msg);
                }
                _errormsg = LingerPoints + s3;
                _errorcode = m_LedShow_Comm.Error_Code.ToString();
                pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                return bReturn;
            }
            // Converts the chosen scan data into smfile, with scan_yq choosing how the two sources
            // are used.
            YBLedSmartScan.YB_GetSmartScanData(screensendinfo.yb_screen.scan_yq, SmartScanFilename, ScanPath, smfile);
                int iFileSize = Get_File_Size(smfile);

                YBScreen screen = screensendinfo.yb_screen;
                // The label is filled with the name of the requested display mode; when none of
                // the three modes matches, the {0} placeholder stays in the text.
                string str = GobalData.allcatalog.GetString("Switch the screen display mode( {0} )");
                if (TRxc_DPARA.Get_Rxc_DisplayMode(nSetDisplayMode) == TRxc_DisplayMode.Display_Video)
                {
                    str = string.Format(str, GobalData.allcatalog.GetString("Video Mode"));
                }
                else if (TRxc_DPARA.Get_Rxc_DisplayMode(nSetDisplayMode) == TRxc_DisplayMode.Display_Recommended)
                {
                    str = string.Format(str, GobalData.allcatalog.GetString("Recommend Mode"));
                }
                else if (TRxc_DPARA.Get_Rxc_DisplayMode(nSetDisplayMode) == TRxc_DisplayMode.Display_Text)
                {
                    str = string.Format(str, GobalData.allcatalog.GetString("Text Mode"));
                }
                uint communication_object = 0;
                return_type r_type = new return_type();
                // r_Type, which differs from r_type only in case, receives the receiving-card
                // result, while r_type holds the controller's general return status.
                XSer_Status r_Type = new XSer_Status();
                try
                {
                    LingerPoints = GobalData.allcatalog.GetString("Establish communication with the controller");
                    msg = string.Format(s1, LingerPoints + " ......");
                    pLParam.szShowInfo = LingerPoints + " ......";
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    YQ_LedNet_PingInfo LedNet_PingInfo = new YQ_LedNet_PingInfo();
                    string msg1 = "";
                    // Same login as in the screen-parameter send; a failure returns false with the
                    // login's own message.
                    bReturn = YB_LedNet_Login(screensendinfo, ref communication_object, ref r_type, ref LedNet_PingInfo, false, ref msg1);
                    if (!bReturn || r_type.r_status != 0)
                    {
                        pLParam.szShowInfo = msg1;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return false;
                    }
                    //设置为检测状态
                    bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, false, true, false, true, false);
                    if (!bReturn)
                    {
                        pLParam.szShowInfo = LingerPoints + s3;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }

                    // Sends the display parameters to the receiving cards using str as the step
                    // label; a failure here does not return, so the screen is still switched back
                    // to normal play below.
                    bReturn = YBXSer.SendRxcs_DPARAParas(communication_object, str, screensendinfo, app_path, nSetDisplayMode, ref r_type, ref r_Type);
                    if (!bReturn || r_type.r_status != 0 || r_Type.xser_result != XSer_Result.Xser_Success)
                    {
                        // XSerr_Unfind means no receiving card answered and gets its own message;
                        // any other failure uses the mode label with the failed suffix.
                        if (r_Type.xser_result == XSer_Result.XSerr_Unfind)
                        {
                            msg = GobalData.allcatalog.GetString("Did not find the receiving card!");
                        }
                        else
                        {
                            msg = str + s3;
                        }
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, msg);
                        }
                        _errormsg = LingerPoints + s3;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        pLParam.szShowInfo = msg;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        // This message goes out with whatever enum_SendStatus pLParam already
                        // holds; the Send_Failed status is set only in the summary after logout.
                        bXserStatusOk = true;
                        sRxc_Status = r_Type;
                    }



                    //设置为正常播放状态
                    bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, true, true, true, true, true);
                    if (!bReturn)
                    {
                        pLParam.szShowInfo = LingerPoints + s3;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                        return bReturn;
                    }
                    YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                    // The summary prefers the saved receiving-card status: not found, unstable
                    // cable, or a generic failure; any of these also forces the return value to
                    // false.
                    if (bXserStatusOk)
                    {
                        if (sRxc_Status.xser_result == XSer_Result.XSerr_Unfind)
                        {
                            LingerPoints = GobalData.allcatalog.GetString("Did not find the receiving card!");
                        }
                        else if (r_Type.xser_result == XSer_Result.XSerr_Unpack)
                        {
                            string endmsg = GobalData.allcatalog.GetString("Network port 1");
                            int endport = 0;
                            // Ports below 4096 are reported on the first network port, and the
                            // port name is left out when the screen has a single send port; ports
                            // from 4096 to 8191 are reported on the second port as port + 4096,
                            // e.g. 5000 gives 9096.
                            if (port < 4096)
                            {
                                endport = port;
                                if (screensendinfo.yb_screen.send_port_count == 1)
                                {
                                    LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0}th receiving card network cable connection is unstable, please try again!"), endport);
                                }
                                else
                                {
                                    LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0},{1}th receiving card network cable connection is unstable, please try again!"), endmsg, endport);
                                }
                            }
                            else if (port >= 4096 && port < 8192)
                            {
                                endport = port + 4096;
                                endmsg = GobalData.allcatalog.GetString("Network port 2");
                                LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0},{1}th receiving card network cable connection is unstable, please try again!"), endmsg, endport);
                            }
                        }
                        else
                        {
                            LingerPoints = str + s3;
                        }
                        msg = LingerPoints;
                        pLParam.szShowInfo = msg;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        bReturn = false;
                    }
                    else
                    {
                        // Success text is the mode label with the succeeded suffix, e.g. "Switch
                        // the screen display mode( Video Mode )" + " successed!".
                        LingerPoints = str + s4;
                        msg = LingerPoints;
                        pLParam.szShowInfo = msg;
                        pLParam.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                    }
                    YB_Comm_MessageNotcie(ip, msg);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                }
                catch (Exception)
                {
                    // Exceptions report the mode label with the failed suffix; this handler does
                    // not log out or set _errormsg.
                    bReturn = false;
                    pLParam.szShowInfo = str + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                }
                return bReturn;
        }

        /// <summary>
        /// 发送扫描参数
        /// </summary>
        /// <param name="screensendinfo">屏幕发送信息</param>
        /// <param name="app_path">程序路径</param>
        /// <param name="aimpath">目标路径</param>
        /// <returns></returns>
        public bool YB_Comm_Send_Screen_ScanData(YBScreenSendInfo screensendinfo, string app_path, string aimpath)
        {
            // As in the display-parameter send, bXserStatusOk marks a failed receiving-card send
            // and sRxc_Status keeps its status for the summary.
            bool bReturn = false;
            XSer_Status sRxc_Status = new XSer_Status();
            bool bXserStatusOk = false;
            //获取通讯参数
            string ip = screensendinfo.yb_screen.ip;
            string strFtp_Ip = screensendinfo.yb_screen.ftp_ip;
            int iFtp_Port = screensendinfo.yb_screen.ftp_port;
            string strDdns_Host = "";
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                strDdns_Host = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                strDdns_Host = screensendinfo.yb_screen.ftp_ip;
                iFtp_Port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                strDdns_Host = screensendinfo.yb_screen.ddns;
            }
            int iPort = screensendinfo.yb_screen.tcp_port;
            string strUser = screensendinfo.yb_screen.user;
            string strPwd = screensendinfo.yb_screen.pwd;

            string msg = "";
            string s1 = "{0}\r\n";
            string s3 = GobalData.allcatalog.GetString(" failed!");
            string s4 = GobalData.allcatalog.GetString(" successed!");
            string LingerPoints = "";
            // pLParam here has no CommThreadType set, so these messages carry the field's default
            // value.
            GobalData.My_lParam pLParam = new GobalData.My_lParam();
            // port is not assigned again in this method, so the unstable-cable message takes its
            // first branch with 0.
            int port = 0;

            string smfile = app_path + "\\MPARA.BIN";
            string SmartScanFilename = GobalData.Get_Scan_FileName(screensendinfo.yb_screen.ybtx.Scan,
                screensendinfo.yb_screen.ybtx.Conf_Num, app_path + "\\smartscan\\");
            string ScanPath = screensendinfo.yb_screen.scan_path;

            // Either the built-in smartscan file or the screen's scan_path must exist; otherwise
            // the method fails before connecting.
            bReturn = (System.IO.File.Exists(SmartScanFilename) | System.IO.File.Exists(ScanPath));
            if (!bReturn)
            {
                LingerPoints = GobalData.allcatalog.GetString("Did not find the specified scan file!");
                msg = string.Format(s1, LingerPoints);
                pLParam.szShowInfo = LingerPoints;
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, msg);
                }
                _errormsg = LingerPoints + s3;
                _errorcode = m_LedShow_Comm.Error_Code.ToString();
                pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                return bReturn;
            }

            // Builds MPARA.BIN from the scan data before connecting.
            YBLedSmartScan.YB_GetSmartScanData(screensendinfo.yb_screen.scan_yq, SmartScanFilename, ScanPath, smfile);

            int iFileSize = Get_File_Size(smfile);


            YBScreen screen = screensendinfo.yb_screen;
            uint communication_object = 0;
            return_type r_type = new return_type();
            XSer_Status r_Type = new XSer_Status();
            try
            {
                LingerPoints = GobalData.allcatalog.GetString("Establish communication with the controller");
                msg = string.Format(s1, LingerPoints + " ......");
                pLParam.szShowInfo = LingerPoints + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                YQ_LedNet_PingInfo LedNet_PingInfo = new YQ_LedNet_PingInfo();
                string msg1 = "";
                // Login failure returns false with the login's message and no logout.
                bReturn = YB_LedNet_Login(screensendinfo, ref communication_object, ref r_type, ref LedNet_PingInfo, false, ref msg1);
                if (!bReturn || r_type.r_status != 0)
                {
                    pLParam.szShowInfo = msg1;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    return false;
                }

                //设置为检测状态
                bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, false, true, false, true, false);
                if (!bReturn)
                {
                    pLParam.szShowInfo = LingerPoints + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    return bReturn;
                }
                // Sends the scan parameters to the receiving cards; on failure the error is
                // recorded and the method goes on, so normal play is still restored.
                bReturn = YBXSer.SendRxcs_ScanParas(communication_object, GobalData.allcatalog.GetString("Set the screen scan parameters"), screensendinfo, app_path, ref r_type, ref r_Type);
                if (!bReturn || r_type.r_status != 0 || r_Type.xser_result != XSer_Result.Xser_Success)
                {
                    // A missing receiving card gets its own text; any other failure reports the
                    // scan-parameter step as failed.
                    if (r_Type.xser_result == XSer_Result.XSerr_Unfind)
                    {
                        msg = GobalData.allcatalog.GetString("Did not find the receiving card!");
                    }
                    else
                    {//设置扫描参数错误
                        msg = GobalData.allcatalog.GetString("Set the screen scan parameters") + s3;
                    }
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, msg);
                    }
                    _errormsg = LingerPoints + s3;
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    pLParam.szShowInfo = msg;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    bXserStatusOk = true;
                    sRxc_Status = r_Type;
                }

                //设置为正常播放状态
                bReturn = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, communication_object, true, true, true, true, true, true);
                if (!bReturn)
                {
                    pLParam.szShowInfo = LingerPoints + s3;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
                    return bReturn;
                }
                YB_LedNet_Logout(screensendinfo, communication_object, ref r_type);
                // The summary uses the saved receiving-card status so a failure still returns
                // false after the screen has been put back into normal play.
                if (bXserStatusOk)
                {
                    if (sRxc_Status.xser_result == XSer_Result.XSerr_Unfind)
                    {
                        LingerPoints = GobalData.allcatalog.GetString("Did not find the receiving card!");
                    }
                    else if (r_Type.xser_result == XSer_Result.XSerr_Unpack)
                    {
                        string endmsg = GobalData.allcatalog.GetString("Network port 1");
                        int endport = 0;
                        if (port < 4096)
                        {
                            endport = port;
                            if (screensendinfo.yb_screen.send_port_count == 1)
                            {
                                LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0}th receiving card network cable connection is unstable, please try again!"), endport);
                            }
                            else
                            {
                                LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0},{1}th receiving card network cable connection is unstable, please try again!"), endmsg, endport);
                            }
                        }
                        else if (port >= 4096 && port < 8192)
                        {
                            endport = port + 4096;
                            endmsg = GobalData.allcatalog.GetString("Network port 2");
                            LingerPoints = string.Format(GobalData.allcatalog.GetString("Detected {0},{1}th receiving card network cable connection is unstable, please try again!"), endmsg, endport);
                        }
                    }
                    else
                    {
                        LingerPoints = GobalData.allcatalog.GetString("Set the screen scan parameters") + s3;//设置扫描参数失败
                    }
                    msg = LingerPoints;
                    pLParam.szShowInfo = msg;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    bReturn = false;
                }
                else
                {
                    // Only a send with no recorded receiving-card failure reaches this success
                    // text.
                    LingerPoints = GobalData.allcatalog.GetString("Set the screen scan parameters") + s4;//设置扫描参数成功
                    msg = LingerPoints;
                    pLParam.szShowInfo = msg;
                    pLParam.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }
                YB_Comm_MessageNotcie(ip, msg);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
            }
            catch (Exception)
            {
                // Exceptions report the scan-parameter step as failed without logging out or
                // setting _errormsg.
                bReturn = false;
                pLParam.szShowInfo = GobalData.allcatalog.GetString("Set the screen scan parameters") + s3;//设置扫描参数失败
                pLParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref pLParam);
            }
            return bReturn;
        }
        #endregion
    }
}
