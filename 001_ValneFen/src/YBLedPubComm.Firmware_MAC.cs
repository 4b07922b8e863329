/*
 * Runs firmware updates, a firmware-info query, and MAC set and check commands against an LED
 * controller, each as one blocking sequence on a network session. Every method logs in to get
 * handle_a, runs its commands through YBXSer or GobalData.g_ledcomm, logs out, and reports through
 * GobalData.SendMessage to screensendinfo.hwnd with SEND_STATUS_MSG and the screen's csGuid,
 * reusing one My_lParam per call. Text notices also go to callback_CommShowNoticeMessage or
 * YB_Comm_MessageNotcie, keyed by the screen address. Firmware and query methods use the YB_LedNet
 * login and logout pair, while the MAC methods use the UDP pair. Failures write the shared
 * _errormsg and _errorcode fields, and exceptions are caught and posted as Send_Failed.
 */
using System;
using System.Net.NetworkInformation;
using System.Text;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using ValneFen.YBProgram;

using YQLedNetServerLib;
using YBLedShowCommCSharp;

namespace ValneFen
{
    public partial class YBLedPubComm
    {
        /// <summary>
        /// Updates receiving-card firmware from a binary file. Steps run in order: log in, send the
        /// first play-status call, transfer the file, send the second play-status call, log out,
        /// then post one final result to screensendinfo.hwnd. The return value is whatever the last
        /// step left in bool_ret, so the outcome shown in the window comes from command_result
        /// instead.
        /// </summary>
        public bool YB_Comm_Send_Screen_RC_UserFirmware(YBScreenSendInfo screensendinfo, string filename, YBXSer.Para_Sector1_Type firmware_location, ushort nrc_type, bool reconfig)
        {
            // Once login succeeds, the last write to bool_ret is the second play-status call, so
            // the method returns true whenever that call succeeds and nothing later throws, even
            // if the transfer itself failed.
            bool bool_ret = false;
            // Stays at its default unless the transfer fails. The failure branch copies
            // serstatus_r into it for the summary.
            YBLedShowCommCSharp.XSer_Status xser_status = new YBLedShowCommCSharp.XSer_Status();
            bool command_result = false;
            // send_ip is the key passed with every notice from this method. The login receives
            // screensendinfo itself, not this value.
            string send_ip = screensendinfo.yb_screen.ip;
            string send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int send_ftp_port = screensendinfo.yb_screen.ftp_port;
            //反色台网络连接方式
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                send_ip = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
                send_ftp_port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                string send_ddns = screensendinfo.yb_screen.ddns;
            }
            int send_tcp_port = screensendinfo.yb_screen.tcp_port;
            string send_user = screensendinfo.yb_screen.user;
            string send_pwd = screensendinfo.yb_screen.pwd;

            // Holds the text of the most recent notice. It carries the CRLF from formatstr except
            // where a catalog string is assigned directly.
            string showinfo = "";
            // Text passed to callback_CommShowNoticeMessage gets a trailing CRLF so successive entries land on separate lines.
            string formatstr = "{0}\r\n";
            // msg stays empty until the final summary. Any text built as msg + strerr before then
            // is only the suffix, for example " failed!\r\n" once formatted.
            string msg = "";
            // Suffixes come from the gettext catalog and are appended to the item text, for
            // example msgItem + strerr.
            string strerr = GobalData.allcatalog.GetString(" failed!");
            string strsucc = GobalData.allcatalog.GetString(" successed!");
            string msgItem = GobalData.allcatalog.GetString("Update receiving card firmware");

            // Starts at 0 and is not changed in this method, so the port wording below takes its
            // first branch with port 0.
            int wIndex = 0;
            // One lParam is created per call and passed by ref to every post. The progress,
            // failure and summary posts all write into this same object.
            GobalData.My_lParam Send_result = new GobalData.My_lParam();

            // Zero until the login fills it. The play-status calls, the transfer and the logout
            // all take this handle.
            uint handle_a = 0;
            // Shared by the login, the transfer and the logout. Each call overwrites r_status, so
            // every check reads it straight after the call that set it.
            return_type returnvalue = new return_type();
            // Filled by the transfer with its detailed result. The summary reads xser_result from
            // it again.
            YBLedShowCommCSharp.XSer_Status serstatus_r = new YBLedShowCommCSharp.XSer_Status();

            try
            {

                // Receives the ping data from the login through ref.
                YQ_LedNet_PingInfo ledCard_PingInfo = new YQ_LedNet_PingInfo();
                String szShowInfo = "";
                // The fifth argument is true for this first login. szShowInfo comes back with the
                // connection text that becomes the notice if login fails.
                bool_ret = YB_LedNet_Login(screensendinfo, ref handle_a, ref returnvalue, ref ledCard_PingInfo, true, ref szShowInfo);
                // A false return and a nonzero r_status both count as a failed login.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    // The login's own text is shown here, not the catalog failure suffix.
                    showinfo = string.Format(formatstr, szShowInfo);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    // Returns before any SendMessage post and without logging out, so the window
                    // hears of a login failure only through the notice callback.
                    return false;
                }
                // First play-status call, made before the transfer, with only the first flag set.
                // The second call after the transfer passes a different flag pattern.
                bool_ret = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, handle_a, true, false, false, false, false, false);
                if (!bool_ret)
                {
                    // msg is still empty, so the notice reads only the failure suffix plus CRLF.
                    showinfo = string.Format(formatstr, msg + strerr);

                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    // Error text and code reflect the first failed step, but a later failure in
                    // the same call overwrites them.
                    this._errormsg = msg + strerr;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    // szShowInfo gets the text without the CRLF that the callback notice carries.
                    Send_result.szShowInfo = msg + strerr;
                    // Send_result is reused for every post. Fields not set here, such as
                    // enum_SendStatus, keep whatever value they already had.
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // command_result marks a failed step. The method keeps going so the second
                    // play-status call and logout still happen. The flag only picks the wording
                    // and Send_Failed status of the last message.
                    command_result = true;
                }
                else
                {
                    //包下载
                    byte[] filebuffer = new byte[0xffffff];
                    // The buffer above is 0xFFFFFF bytes, 16,777,215 in all. OpenBinFile sets
                    // filelength through ref, and both go to the transfer together.
                    long filelength = 0;
                    // Buffer and length are both passed by ref, so the transfer receives whatever
                    // OpenBinFile leaves in them.
                    YBXSer.OpenBinFile(filename, ref filebuffer, ref filelength);
                    //发包下载反色台固件
                    bool_ret = YBXSer.SendRxcs_UpdateFirmware(handle_a, msgItem,
                                                              screensendinfo, reconfig, filebuffer, filelength,
                                                              ref returnvalue, ref serstatus_r);

                    // The transfer counts as good only when the call returns true, r_status is 0
                    // and xser_result is XSer_Result_Succeed, all three together.
                    if (!bool_ret || returnvalue.r_status != 0 ||
                        serstatus_r.xser_result != XSer_Result.XSer_Result_Succeed)
                    {

                        // A bad-packet reply from the transfer is reported as "receiving card not
                        // found" instead of the generic failure text.
                        if (serstatus_r.xser_result ==
                            YBLedShowCommCSharp.XSer_Result.XSer_Result_Com_Rev_BadPacket)
                        {
                            // The catalog text is used as it stands, with no CRLF, unlike the
                            // generic branch below.
                            showinfo = GobalData.allcatalog.GetString("Did not find the receiving card!");
                        }
                        else
                        {
                            showinfo = string.Format(formatstr, msgItem + strerr);
                        }

                        if (callback_CommShowNoticeMessage != null)
                        {
                            //显示连接信息
                            callback_CommShowNoticeMessage(send_ip, showinfo);
                        }
                        // _errormsg gets the generic failure text even when the notice said the
                        // receiving card was not found.
                        this._errormsg = msgItem + strerr;
                        this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        // Unlike the failure of the first play-status call, this post carries
                        // showinfo including its CRLF.
                        Send_result.szShowInfo = showinfo;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG,
                                              screensendinfo.yb_screen.csGuid, ref Send_result);
                        command_result = true;
                        // Keep the transfer status so the final summary can tell "receiving card
                        // not found" apart from a generic failure.
                        xser_status = serstatus_r;

                    }
                }

                // The second play-status call runs whether or not the transfer failed, so the
                // screen is always given its later status once login succeeded. If it fails, the
                // method logs out and returns at once, skipping the final summary.
                bool_ret = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, handle_a, true, true, false, true, false,
                                                            true);
                // A failure here returns at once. The one-second wait, the port wording and the
                // summary post are all skipped.
                if (!bool_ret)
                {
                    // msg is still empty on this path, so the text is again just the failure
                    // suffix.
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }

                    // Logout comes before the failure post because this path returns without
                    // reaching the common logout.
                    YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);
                    this._errormsg = msg + strerr;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    // Send_Failed is set explicitly here. The earlier failure posts left
                    // enum_SendStatus at whatever value it already had.
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                          ref Send_result);
                    return bool_ret;
                }

                // Logout on the normal path. returnvalue is overwritten by it but is not read
                // again afterwards.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // Waits one second after logout before the final summary is built and posted.
                Thread.Sleep(1000);

                // command_result is true when the first play-status call or the transfer failed.
                // It picks the failure wording and Send_Failed.
                if (command_result)
                {
                    // xser_status holds a value only from the transfer-failure branch. A first
                    // play-status failure leaves it at its default and falls through to the later
                    // checks.
                    if (xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Result_Com_Rev_BadPacket)
                    {
                        msg = GobalData.allcatalog.GetString("Did not find the receiving card!");
                    }
                    else if (serstatus_r.xser_result == XSer_Result.XSer_Result_Com_Rev_UnKnow)
                    {
                        // Network port 1 is the default name. Only the 0x1000 range switches it to
                        // port 2.
                        string port_name = GobalData.allcatalog.GetString("Network port 1");

                        // When wIndex is 0x2000 or more, neither branch runs and msg keeps its
                        // earlier value, which is empty on this path.
                        int port = 0;
                        // wIndex selects the port wording. Values below 0x1000 go to network port
                        // 1 and use the value as is. Values from 0x1000 to 0x1FFF go to network
                        // port 2 with 0x1000 added, for example 0x1005 becomes 0x2005.
                        if (wIndex < 0x1000)
                        {
                            // For example, wIndex 5 shows as port 5 with no offset.
                            port = wIndex;
                            // With a single send port, the port name is left out of the message.
                            if (screensendinfo.yb_screen.send_port_count == 1)
                            {
                                // This format has one placeholder, so only the port number is
                                // filled in.
                                msg = string.Format(
                                    GobalData.allcatalog.GetString(
                                        "Detected {0}th receiving card network cable connection is unstable, please try again!"),
                                    port);
                            }
                            else
                            {
                                // With two or more send ports, the port name fills {0} and the
                                // number fills {1}.
                                msg = string.Format(
                                    GobalData.allcatalog.GetString(
                                        "Detected {0},{1}th receiving card network cable connection is unstable, please try again!"),
                                    port_name, port);
                            }
                        }
                        else if (wIndex >= 0x1000 && wIndex < 0x2000)
                        {
                            port = wIndex + 0x1000;
                            // The port-2 branch always names the port, whatever send_port_count
                            // is.
                            port_name = GobalData.allcatalog.GetString("Network port 2");
                            msg = string.Format(
                                GobalData.allcatalog.GetString(
                                    "Detected {0},{1}th receiving card network cable connection is unstable, please try again!"),
                                port_name, port);

                        }
                    }
                    else
                    {
                        // Every other transfer result, and a failed first play-status call that
                        // left xser_result unset, gives the generic failure text.
                        msg = msgItem + strerr;
                    }

                    // This Send_Failed goes out with the summary post below.
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                else
                {
                    // The success summary needs both play-status calls and the transfer to have
                    // passed.
                    msg = msgItem + strsucc;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }

                // The summary is posted without CRLF, unlike most earlier notices.
                showinfo = msg;
                Send_result.szShowInfo = showinfo;
                // The summary goes through YB_Comm_MessageNotcie, not through the callback field
                // used for the step notices.
                YB_Comm_MessageNotcie(send_ip, showinfo);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                      ref Send_result);
            }
            catch (Exception ex)
            {
                // Any exception from the login, the file read, the transfer or a post ends the
                // method here with false.
                bool_ret = false;
                this._errormsg = ex.Message;
                // A fixed code string is stored because the exception carries no controller error
                // code.
                this._errorcode = "UnKnown Code";
                String szInfo = ex.Message;
                // The notice shows the raw exception text, while the window post below shows the
                // catalog failure text.
                YB_Comm_MessageNotcie(send_ip, szInfo);
                // handle_a is still 0 here if the exception came before login finished.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // The window gets the generic failure text whatever the exception said.
                Send_result.szShowInfo = msgItem + strerr;
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                      ref Send_result);


            }
            // Returns bool_ret as left by the last step reached, or false after an exception.
            return bool_ret;
        }
        /// <summary>
        /// Updates the controller FPGA firmware. When scan_yq is 1, the file goes through SendRxc
        /// and may be followed by an application restart and a second login. Otherwise it goes
        /// through SendTxc and is followed by a one-second pause. The play-status calls, logout and
        /// final report are the same as for receiving cards.
        /// </summary>
        public bool YB_Comm_Send_Screen_TC_UserFirmware(YBScreenSendInfo screensendinfo, string filename, YBXSer.Para_Sector1_Type firmware_location, bool reconfig)
        {
            // As in the receiving-card method, a failed transfer still returns true once the
            // second play-status call succeeds.
            bool bool_ret = false;
            // Set by a failure of the first play-status call, the transfer, the restart, or
            // nothing else. It decides the summary wording below.
            bool command_result = false;
            // Replaced by the DDNS name when network_mode is 2, so notices from this method are
            // then keyed by that name.
            string send_ip = screensendinfo.yb_screen.ip;
            string send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int send_ftp_port = screensendinfo.yb_screen.ftp_port;
            //反色台网络连接方式
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                send_ip = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
                send_ftp_port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                // Unlike the receiving-card and query methods, mode 2 changes the notice key here.
                send_ip = screensendinfo.yb_screen.ddns;
            }
            int send_tcp_port = screensendinfo.yb_screen.tcp_port;
            string send_user = screensendinfo.yb_screen.user;
            string send_pwd = screensendinfo.yb_screen.pwd;

            string showinfo = "";
            string formatstr = "{0}\r\n";
            string msg = "";
            string strerr = GobalData.allcatalog.GetString(" failed!");
            string strsucc = GobalData.allcatalog.GetString(" successed!");
            // The item text used in every failure and success message from this method.
            string msgItem = GobalData.allcatalog.GetString("Update the FPGA firmware of controller");

            var screencfg = screensendinfo.yb_screen;
            GobalData.My_lParam Send_result = new GobalData.My_lParam();

            // Can be replaced by the re-login below. Later calls and logout then use the new
            // session.
            uint handle_a = 0;
            return_type returnvalue = new return_type();
            // Filled by whichever transfer routine runs. Its xser_result is part of the success
            // check.
            YBLedShowCommCSharp.XSer_Status serstatus_r = new YBLedShowCommCSharp.XSer_Status();

            try
            {

                YQ_LedNet_PingInfo ledCard_PingInfo = new YQ_LedNet_PingInfo();
                String szShowInfo = "";
                // First login, with true as the fifth argument. szShowInfo receives the connection
                // text.
                bool_ret = YB_LedNet_Login(screensendinfo, ref handle_a, ref returnvalue, ref ledCard_PingInfo, true, ref szShowInfo);
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    // Unlike the receiving-card method, a login failure here is posted to the
                    // window as Send_Failed.
                    Send_result.szShowInfo = szShowInfo;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // Returns without logging out, since no session was opened.
                    return false;
                }

                // Same first play-status flags as the receiving-card update.
                bool_ret = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, handle_a, true, false, false, false, false, false);
                if (!bool_ret)
                {
                    // msg is empty, so the text is only the failure suffix plus CRLF.
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    this._errormsg = msg + strerr;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // The transfer is skipped, but the second play-status call and logout still
                    // run.
                    command_result = true;
                }
                else
                {
                    // scan_yq decides which transfer routine and follow-up run. Only the value 1
                    // takes the restart path.
                    if (screensendinfo.yb_screen.scan_yq == 1)
                    {
                        //包下载
                        byte[] filebuffer = new byte[0xffffff];
                        // filelength is set by OpenBinFile through ref. The buffer above is
                        // 0xFFFFFF bytes, as in the receiving-card method.
                        long filelength = 0;
                        // The file is read the same way in both scan_yq branches.
                        YBXSer.OpenBinFile(filename, ref filebuffer, ref filelength);
                        //发包下载反色台固件
                        bool_ret = YBXSer.SendRxc_UpdateFirmware(handle_a, msgItem,
                                                                 screensendinfo, reconfig, filebuffer, filelength,
                                                                 ref returnvalue, ref serstatus_r);

                        // All three of return value, r_status and xser_result must report success.
                        if (!bool_ret || returnvalue.r_status != 0 ||
                            serstatus_r.xser_result != XSer_Result.XSer_Result_Succeed)
                        {
                            // No bad-packet case here. Every transfer failure uses the generic
                            // text.
                            showinfo = string.Format(formatstr, msgItem + strerr);
                            if (callback_CommShowNoticeMessage != null)
                            {
                                //显示连接信息
                                callback_CommShowNoticeMessage(send_ip, showinfo);
                            }
                            this._errormsg = msgItem + strerr;
                            this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                            Send_result.szShowInfo = showinfo;
                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                                  ref Send_result);
                            // Marks failure but continues to the second play-status call and
                            // logout.
                            command_result = true;

                        }
                        else
                        {
                            // The restart and re-login run only when reconfig is true and the
                            // transfer reported success.
                            if (reconfig)
                            {
                                // The restart reply overwrites returnvalue. Its r_cmd_pcs_stat and
                                // r_timerid are read below as the wait time and the command id.
                                bool_ret = GobalData.g_ledcomm.YQ_App_Restart(handle_a, GobalData.DEFULT_TIMEOUT_SEC,
                                                                              ref returnvalue, 2);
                                // A restart failure is reported and marked, then the method
                                // continues to the second play-status call on the old session.
                                if (!bool_ret || returnvalue.r_status != 0)
                                {
                                    showinfo = string.Format(formatstr, msgItem + strerr);
                                    if (callback_CommShowNoticeMessage != null)
                                    {
                                        //显示连接信息
                                        callback_CommShowNoticeMessage(send_ip, showinfo);
                                    }
                                    this._errormsg = msgItem + strerr;
                                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                                    Send_result.szShowInfo = showinfo;
                                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG,
                                                          screensendinfo.yb_screen.csGuid, ref Send_result);
                                    // Falls through to the common play-status call without any
                                    // wait.
                                    command_result = true;
                                }
                                else
                                {
                                    // r_cmd_pcs_stat from the restart reply is used as a wait in
                                    // seconds, for example 8 gives an 8000 ms sleep. The wait and
                                    // re-login happen only when it is above 1.
                                    if (returnvalue.r_cmd_pcs_stat > 1)
                                    {
                                        // When r_cmd_pcs_stat is 0 or 1, there is no wait and no
                                        // re-login, and the session from before the restart is
                                        // used for the calls that follow.
                                        System.Threading.Thread.Sleep(returnvalue.r_cmd_pcs_stat*1000);
                                        // Save r_timerid before the login below, because that
                                        // login overwrites returnvalue. The status query needs
                                        // this id.
                                        UInt32 pcsstat = returnvalue.r_timerid;
                                        // A new login replaces handle_a. Every later call,
                                        // including the status query and logout, uses the new
                                        // session.
                                        bool_ret = YB_LedNet_Login(screensendinfo, ref handle_a, ref returnvalue,
                                                                   ref ledCard_PingInfo, false, ref szShowInfo);
                                        // The re-login passes false as the fifth argument, unlike
                                        // the first login. A failure returns false at once,
                                        // posting the re-login text as Send_Failed.
                                        if (!bool_ret || returnvalue.r_status != 0)
                                        {
                                            Send_result.szShowInfo = szShowInfo;
                                            Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG,
                                                                  screensendinfo.yb_screen.csGuid, ref Send_result);
                                            return false;
                                        }

                                        // Receive buffer for the status query. recvlen starts at 0
                                        // and is set through ref.
                                        byte[] recvdata = new byte[4096];
                                        int recvlen = 0;

                                        // Asks the controller for the status of the command
                                        // identified by pcsstat, into a 4096-byte buffer.
                                        bool_ret = GobalData.g_ledcomm.YQ_Global_QueryCmdStatus(handle_a,
                                                                                                15,
                                                                                                ref returnvalue,
                                                                                                pcsstat, recvdata,
                                                                                                ref recvlen);

                                        // A failed query or nonzero r_status ends the method here.
                                        // The second play-status call is skipped.
                                        if (!bool_ret || returnvalue.r_status != 0)
                                        {
                                            showinfo = string.Format(formatstr, msgItem + strerr);
                                            if (callback_CommShowNoticeMessage != null)
                                            {
                                                //显示连接信息
                                                callback_CommShowNoticeMessage(send_ip, showinfo);
                                            }
                                            this._errormsg = msgItem + strerr;
                                            this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                                            // Log out before posting, because this path returns
                                            // without reaching the common logout.
                                            YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);
                                            Send_result.szShowInfo = msgItem + strerr;
                                            Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG,
                                                                  screensendinfo.yb_screen.csGuid, ref Send_result);

                                            // Returns false, the value just set by the failed
                                            // query.
                                            return bool_ret;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //包下载
                        byte[] filebuffer = new byte[0xffffff];
                        // The non-restart branch reads the file the same way and sends it with
                        // SendTxc instead.
                        long filelength = 0;
                        YBXSer.OpenBinFile(filename, ref filebuffer, ref filelength);
                        //发包下载反色台固件
                        bool_ret = YBXSer.SendTxc_UpdateFirmware(handle_a, msgItem,
                                                                 screensendinfo, reconfig, filebuffer, filelength,
                                                                 ref returnvalue, ref serstatus_r);

                        // The same three-part success check as the other transfer.
                        if (!bool_ret || returnvalue.r_status != 0 ||
                            serstatus_r.xser_result != XSer_Result.XSer_Result_Succeed)
                        {
                            showinfo = string.Format(formatstr, msgItem + strerr);
                            if (callback_CommShowNoticeMessage != null)
                            {
                                //显示连接信息
                                callback_CommShowNoticeMessage(send_ip, showinfo);
                            }
                            this._errormsg = msgItem + strerr;
                            this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                            Send_result.szShowInfo = showinfo;
                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                                  ref Send_result);
                            // Marks failure. The one-second pause in the else branch is skipped.
                            command_result = true;

                        }
                        else
                        {
                            // One-second pause after a successful SendTxc transfer, before the
                            // second play-status call.
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                }

                // The second play-status call runs on handle_a, which is the re-login session if
                // one happened.
                bool_ret = YB_Comm_Send_SetScreenPlayStatus(screensendinfo, handle_a, true, true, false, true, false,
                                                            true);
                if (!bool_ret)
                {
                    // msg is still empty, so the text is only the failure suffix plus CRLF.
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    this._errormsg = msg + strerr;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                          ref Send_result);
                    // Returns false after logout and the failure post. The summary is skipped.
                    return bool_ret;
                }

                // Closes whichever session handle_a now holds.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // Unlike the receiving-card method, there is no one-second wait before the
                // summary.
                if (command_result)
                {
                    // Only generic failure wording here. There is no card-not-found or port text
                    // for the controller update.
                    msg = msgItem + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }
                else
                {
                    // Success needs every step taken on the chosen path to have passed.
                    msg = msgItem + strsucc;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                }

                showinfo = msg;
                Send_result.szShowInfo = showinfo;
                // The summary goes to YB_Comm_MessageNotcie, without CRLF.
                YB_Comm_MessageNotcie(send_ip, showinfo);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                      ref Send_result);
            }
            catch (Exception ex)
            {
                // Any exception ends the method with false and a failure post.
                bool_ret = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
                String szInfo = ex.Message;
                YB_Comm_MessageNotcie(send_ip, szInfo);
                // handle_a is the re-login session if the exception came after the re-login,
                // otherwise the first session or 0.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // A fresh lParam is used so fields from earlier posts are not carried into the
                // failure message.
                GobalData.My_lParam _lParam = new GobalData.My_lParam { szShowInfo = msgItem + strerr };
                _lParam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid,
                                      ref _lParam);
            }
            // Returns the last bool_ret value, or false after an exception.
            return bool_ret;
        }
        /// <summary>
        /// Reads the controller's current application information. On success it is posted to the
        /// window in ReadInfo, tagged QueryCurFirmwareInfo so the window knows what ReadInfo holds.
        /// </summary>
        public bool YB_Comm_Send_QueryCurFirmwareInfo(YBScreenSendInfo screensendinfo)
        {
            bool bool_ret = false;
            // Used only as the notice key. The network_mode branches below leave it as the IP in
            // every mode.
            string send_ip = screensendinfo.yb_screen.ip;
            string send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
            int send_ftp_port = screensendinfo.yb_screen.ftp_port;
            //反色台网络连接方式
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                send_ip = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                send_ftp_ip = screensendinfo.yb_screen.ftp_ip;
                send_ftp_port = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                string send_ddns = screensendinfo.yb_screen.ddns;
            }
            int send_tcp_port = screensendinfo.yb_screen.tcp_port;
            string send_user = screensendinfo.yb_screen.user;
            string send_pwd = screensendinfo.yb_screen.pwd;

            // Used for callback notices only. Window posts carry the text without CRLF.
            string formatstr = "{0}\r\n";
            string showinfo = "";
            string msg = "";
            string strerr = GobalData.allcatalog.GetString(" failed!");
            string strsucc = GobalData.allcatalog.GetString(" successed!");
            var screencfg = screensendinfo.yb_screen;
            GobalData.My_lParam Send_result = new GobalData.My_lParam();

            uint handle_a = 0;
            // Zero until login. The query and logout use it.
            return_type returnvalue = new return_type();

            // Set once before anything is posted, so every message from this method carries the
            // same thread type.
            Send_result.CommThreadType = LedCommThreadType.QueryCurFirmwareInfo;
            try
            {
                YQ_LedNet_PingInfo ledCard_PingInfo = new YQ_LedNet_PingInfo();
                String szShowInfo = "";
                // First and only login, with true as the fifth argument.
                bool_ret = YB_LedNet_Login(screensendinfo, ref handle_a, ref returnvalue, ref ledCard_PingInfo, true, ref szShowInfo);
                // A false return or a nonzero r_status fails the login. The window gets szShowInfo
                // as Send_Failed.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    Send_result.szShowInfo = szShowInfo;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // Returns without logout, since no session exists.
                    return false;
                }
                // A "......" progress message is posted before the query so the window shows
                // activity while waiting.
                msg = GobalData.allcatalog.GetString("Check the Firmware");
                // showinfo gets CRLF for the callback, while szShowInfo below gets none.
                showinfo = string.Format(formatstr, msg + " ......");
                Send_result.szShowInfo = msg + " ......";
     
                // enum_SendStatus has not been set yet at this first post.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                if (callback_CommShowNoticeMessage != null)
                {
                    //显示连接信息
                    callback_CommShowNoticeMessage(send_ip, showinfo);
                }


                // Filled through ref by the query and later posted to the window as ReadInfo.
                YBLedShowCommCSharp.YB_LedCard_App_Info ledAppInfo = new YBLedShowCommCSharp.YB_LedCard_App_Info();
                // The bool result alone decides success here, with no r_status check.
                bool_ret = bool_ret = App_QueryCurrInfo(handle_a, 15, ref ledAppInfo);
                if (!bool_ret)
                {
                    // msg now holds "Check the Firmware", so the text reads that name plus the
                    // failure suffix.
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    // The stored error is the library's own message, not the catalog text.
                    this._errormsg = m_LedShow_Comm.Error_Message;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    // Logout comes before the failure post on this path.
                    YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // Returns false from the failed query.
                    return bool_ret;
                }

                // ReadInfo carries the YB_LedCard_App_Info structure. The window must cast it back
                // to that type.
                Send_result.ReadInfo = ledAppInfo;
                // Success text is the action name plus the success suffix.
                Send_result.szShowInfo = msg + strsucc;
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;

                // Logout happens before the success post, so the session is closed by the time the
                // window sees the result.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // This is the last post. Its ReadInfo holds the application information.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);


            }
            catch (Exception ex)
            {
                // msg is still empty if the exception came before line 541, so only the failure
                // suffix and the exception text are shown.
                showinfo = string.Format(formatstr, msg + strerr + ex.Message);
                // The callback gets the exception text appended.
                if (callback_CommShowNoticeMessage != null)
                {
                    //显示连接信息
                    callback_CommShowNoticeMessage(send_ip, showinfo);
                }
                // An exception always makes the method return false.
                bool_ret = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
                // handle_a is 0 if the exception came before login filled it.
                YB_LedNet_Logout(screensendinfo, handle_a, ref returnvalue);

                // szShowInfo is not reset, so the post shows whatever text was last set, such as
                // the progress message or the login text.
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
            }
            // Returns false after any failure or exception, true only after a successful query.
            return bool_ret;
        }
        /// <summary>
        /// Writes mac_info to the controller over a UDP session, then restarts the controller
        /// application. It waits ten seconds before reporting success. UDP sessions must be closed
        /// with YB_LedUDP_Logout, not YB_LedNet_Logout.
        /// </summary>
        public bool YB_Comm_Send_ScreenMAC(YBScreenSendInfo screensendinfo, byte[] mac_info)
        {
            bool bool_ret = false;
            // No network_mode handling here. The IP is used as the notice key in every mode.
            string send_ip = screensendinfo.yb_screen.ip;

            string formatstr = "{0}\r\n";
            string showinfo = "";
            string msg = "";
            string strerr = GobalData.allcatalog.GetString(" failed!");
            string strsucc = GobalData.allcatalog.GetString(" successed!");
            // msg is set before anything runs, so every failure text names the action, unlike the
            // firmware methods, where it starts empty.
            msg = GobalData.allcatalog.GetString("Send command to set the screen MAC information");

            var screencfg = screensendinfo.yb_screen;
            GobalData.My_lParam Send_result = new GobalData.My_lParam();

            uint handle_a = 0;
            return_type returnvalue = new return_type();

            // Tags every post from this method as SetMAC.
            Send_result.CommThreadType = LedCommThreadType.SetMAC;

            try
            {
                YQ_LedNet_PingInfo ledCard_PingInfo = new YQ_LedNet_PingInfo();
                String szShowInfo = "";

                // The progress message is posted before login, so the window updates even if login
                // then fails.
                showinfo = string.Format(formatstr, msg + " ......");
                // The first post goes out with enum_SendStatus not yet set.
                Send_result.szShowInfo = msg + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                // UDP login with true as the fifth argument. szShowInfo receives its text.
                bool_ret = YB_LedUDP_Login(screensendinfo, ref handle_a, ref returnvalue, ref ledCard_PingInfo, true, ref szShowInfo);
                // A false return or a nonzero r_status is a failed UDP login.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    Send_result.szShowInfo = szShowInfo;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // Returns false without logout, since no session was opened.
                    return false;
                }

                // mac_info is passed as given, with DEFULT_TIMEOUT_SEC as the timeout.
                bool_ret = GobalData.g_ledcomm.YQ_Network_SetMacAddress(handle_a, GobalData.DEFULT_TIMEOUT_SEC, ref returnvalue, mac_info);
                // A false return or a nonzero r_status means the write failed. The restart is then
                // skipped.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    // Stores the library's error message and code from m_LedShow_Comm.
                    this._errormsg = m_LedShow_Comm.Error_Message;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    // Closes the UDP session before posting the failure.
                    YB_LedUDP_Logout(handle_a);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    return bool_ret;
                }
                // The restart follows the MAC write. Mode 0 is passed here, unlike mode 2 in the
                // FPGA update.
                bool_ret = GobalData.g_ledcomm.YQ_App_Restart(handle_a, GobalData.DEFULT_TIMEOUT_SEC, ref returnvalue, 0);
                // A failed restart is reported as a failure of the whole command, even though the
                // MAC write succeeded.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    this._errormsg = m_LedShow_Comm.Error_Message;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    // Closes the UDP session before posting the failure.
                    YB_LedUDP_Logout(handle_a);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    return bool_ret;
                }

                // The 10 in this message must match the 10 * 1000 ms sleep below, or the user is
                // told the wrong wait.
                showinfo = string.Format(GobalData.allcatalog.GetString("Restarting controller firmware( about {0} seconds ) ......"), 10);
                // This progress text has no CRLF.
                Send_result.szShowInfo = showinfo;
                // This post still carries the unset enum_SendStatus from the first post.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                // Blocks the calling thread for ten seconds, so this method must not run on the UI
                // thread.
                Thread.Sleep(10 * 1000);

                // Success is reported after the wait, with no further check of the controller.
                Send_result.szShowInfo = msg + strsucc;
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;

                // The final post, tagged SetMAC, with Send_Sucessed.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);

            }

            catch (Exception ex)
            {
                // msg always names the action here, so the notice reads that name, the failure
                // suffix and the exception text.
                showinfo = string.Format(formatstr, msg + strerr + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    //显示连接信息
                    callback_CommShowNoticeMessage(send_ip, showinfo);
                }
                bool_ret = false;
                this._errormsg = ex.Message;
                // A fixed code string is stored because the exception carries no controller code.
                this._errorcode = "UnKnown Code";
                // handle_a is still 0 here if the exception came before the UDP login.
                YB_LedUDP_Logout(handle_a);

                // szShowInfo keeps the last text set, such as the progress or restart message.
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
            }
            // false after any failure or exception, true only after the ten-second wait completes.
            return bool_ret;
        }
        /// <summary>
        /// Reads the controller's "MAC" property over a UDP session and posts its text to the
        /// window in ReadInfo, tagged CheckMAC.
        /// </summary>
        public bool YB_Comm_Check_ScreenMACInfo(YBScreenSendInfo screensendinfo)
        {
            bool bool_ret = false;
            string send_ip = screensendinfo.yb_screen.ip;

            string formatstr = "{0}\r\n";
            string showinfo = "";
            string msg = "";
            string strerr = GobalData.allcatalog.GetString(" failed!");
            string strsucc = GobalData.allcatalog.GetString(" successed!");
            // Set before any step, so failure texts include the action name.
            msg = GobalData.allcatalog.GetString("Check the screen MAC information command");

            var screencfg = screensendinfo.yb_screen;
            GobalData.My_lParam Send_result = new GobalData.My_lParam();

            uint handle_a = 0;
            return_type returnvalue = new return_type();
            // Tags every post from this method as CheckMAC.
            Send_result.CommThreadType = LedCommThreadType.CheckMAC;
            try
            {
                YQ_LedNet_PingInfo ledCard_PingInfo = new YQ_LedNet_PingInfo();
                String szShowInfo = "";
                showinfo = string.Format(formatstr, msg + " ......");
                // The window text has no CRLF. The CRLF version in showinfo is only for callbacks.
                Send_result.szShowInfo = msg + " ......";
                
                // The progress post goes out before login, with enum_SendStatus not yet set.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);

                // UDP login with true as the fifth argument, as in the MAC write.
                bool_ret = YB_LedUDP_Login(screensendinfo, ref handle_a, ref returnvalue, ref ledCard_PingInfo, true, ref szShowInfo);
                // A false return or a nonzero r_status fails the login. szShowInfo is posted as
                // Send_Failed.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    Send_result.szShowInfo = szShowInfo;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    // Returns without logout, since no session exists.
                    return false;
                }

                // Receives the queried property. Only propertyVal is read from it.
                YQ_LedNet_Property_Info queryInfo = new YQ_LedNet_Property_Info();
                // The property name "MAC" is passed as a literal. The answer comes back in
                // queryInfo.propertyVal.
                bool_ret = GobalData.g_ledcomm.YQ_Conf_QueryProperty(handle_a, GobalData.DEFULT_TIMEOUT_SEC, ref returnvalue, "MAC", ref  queryInfo);
                // Either failure indicator stops the method before the value is read.
                if (!bool_ret || returnvalue.r_status != 0)
                {
                    showinfo = string.Format(formatstr, msg + strerr);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        //显示连接信息
                        callback_CommShowNoticeMessage(send_ip, showinfo);
                    }
                    // Stores the library's error message and code.
                    this._errormsg = m_LedShow_Comm.Error_Message;
                    this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    Send_result.szShowInfo = msg + strerr;
                    Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    // Closes the UDP session before posting the failure.
                    YB_LedUDP_Logout(handle_a);
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
                    return bool_ret;
                }
                // Copied out before the session is closed.
                String queryValues = queryInfo.propertyVal;

                // The session is closed before the result is posted, and propertyVal has already
                // been copied out of queryInfo.
                YB_LedUDP_Logout(handle_a);

                // For CheckMAC, ReadInfo is a string, unlike the structure posted by the firmware
                // query.
                Send_result.ReadInfo = queryValues;
                // Success text is the action name plus the success suffix.
                Send_result.szShowInfo = msg + strsucc;
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;

                // The final post, carrying the property text in ReadInfo.
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);


            }
            catch (Exception ex)
            {
                // The exception text is appended after the action name and failure suffix.
                showinfo = string.Format(formatstr, msg + strerr + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    //显示连接信息
                    callback_CommShowNoticeMessage(send_ip, showinfo);
                }
                bool_ret = false;
                this._errormsg = ex.Message;
                this._errorcode = "UnKnown Code";
                // handle_a is 0 if the exception came before the UDP login filled it.
                YB_LedUDP_Logout(handle_a);

                // szShowInfo keeps whatever text was last set before the exception.
                Send_result.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref Send_result);
            }
            // Returns true only after a successful query, otherwise false.
            return bool_ret;
        }
    }
}
