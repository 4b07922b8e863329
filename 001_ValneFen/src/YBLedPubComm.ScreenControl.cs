/*
 * Screen-control commands for an LED control card: clock sync, volume, brightness, switching to a
 * given program, plus a parser for the card's application info reply. Most commands follow one
 * path: open a session with YB_LedNet_Login, send one request through the shared
 * GobalData.g_ledcomm library object, close the session with YB_LedNet_Logout, then report through
 * callback_CommShowNoticeMessage and finally callback_CommTaskEnd, tagged with the operation code
 * as hex. Brightness instead connects, logs in and pings by hand so it can check the card first,
 * and also reports progress. Program switching closes its session around an FTP upload and opens a
 * new one afterwards. Any exception is caught per method and recorded in the shared _errormsg and
 * _errorcode fields.
 */
using System;
using System.Text;
using System.Collections;
using ValneFen.YBProgram;
using YQLedNetServerLib;
using YBLedShowCommCSharp;
using System.Net.NetworkInformation;
using GNU.Gettext;
using System.Security.Cryptography;

namespace ValneFen
{
    public partial class YBLedPubComm
    {
        #region 屏校准系统时间
        /// <summary>
        /// 屏校准系统时间
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool YB_Comm_SysTime_Correct(YBScreenSendInfo screensendinfo, string ip,int port,string user,string pwd)
        {
            // Stays false until a library call succeeds. On the normal path it holds the clock
            // request's true result, so the method returns true only when the whole sequence
            // passed.
            bool bRes = false;
            string strmsg = "";
            // Every notice goes through this format, so each message the callbacks receive ends
            // with a CR LF line break.
            string tempstr = "{0}\r\n";
            // Set from the local PC clock, so the card ends up on the host's local time rather
            // than UTC.
            System.DateTime correct_time = System.DateTime.Now;
            // Filled by each library call. Throughout this file a call counts as successful only
            // if it returns true and leaves r_status at 0.
            YQLedNetServerLib.return_type retun_type=new return_type();

            // The ip argument only labels the callback messages. The connection itself is made
            // from screensendinfo inside YB_LedNet_Login.
            try
            {
                // Stays 0 until login writes the session handle, and the later clock and logout
                // calls use that handle.
                uint dwHand = 0;
                YQLedNetServerLib.YQ_LedNet_PingInfo pingInfo =new YQLedNetServerLib.YQ_LedNet_PingInfo();

                string error_info="";
                // On failure the login fills error_info, and that text is shown to the user
                // instead of a fixed message.
                bRes = YB_LedNet_Login(screensendinfo, ref dwHand, ref retun_type, ref pingInfo,false,ref error_info);
                if (!bRes || retun_type.r_status != 0)
                {
                    // The login's own error text is reported. The method returns without calling
                    // YB_LedNet_Logout, because no session was confirmed.
                    strmsg = string.Format(tempstr, error_info);
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.CorrectSysTime.ToString("X"), YBResult.Failed, "system time correct");
                    // Each exit path calls the callbacks before returning, so a listener always
                    // gets one callback_CommTaskEnd per call, whether it succeeded or failed.
                    return false;
                }

                // The clock is set from the time captured when the method was entered, not when
                // the command is sent, so any login delay makes the card lag by that much.
                bRes = GobalData.g_ledcomm.YQ_Conf_SystemClockCorrect(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref retun_type, correct_time);
                // Both the call result and the card status are checked. A transport success with a
                // nonzero r_status still counts as a failure.
                if (!bRes || retun_type.r_status != 0)
                {
                    // The session is logged out before reporting so that a failed command does not
                    // leave the card session open.
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    // Messages come from the GobalData.allcatalog gettext catalog, so the English
                    // key is shown translated when a translation exists.
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Time corrected failed!"));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null) 
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.CorrectSysTime.ToString("X"), YBResult.Failed, "system time correct");
                    return false;
                }
                //判断是否需要客户端自己登出
                YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);

                // The success notice is sent only after logout, so listeners see the session
                // already closed when they get the result.
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Time corrected Successed!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null) 
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.CorrectSysTime.ToString("X"), YBResult.Success, "system time correct");

            }
            catch (Exception ex)
            {
                // Any exception is turned into a false result, with the message kept in _errormsg
                // and reported through both callbacks.
                bRes = false;
                // _errorcode gets a fixed text here because an exception carries no library error
                // code. Callers that read these fields after a false return cannot tell which step
                // threw.
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Time corrected failed!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.CorrectSysTime.ToString("X"), YBResult.Failed, "system time correct " + ex.Message);
            }
            // An exception leaves bRes false. A normal pass through the try block returns the
            // final request's true value.
            return bRes;
        }

        #endregion


        #region 设置屏音量
        /// <summary>
        /// 设置屏音量
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        public bool YB_Comm_Set_Volume(YBScreenSendInfo screensendinfo, int volume)
        {
            // The same result rule as the clock method applies: true only after the volume request
            // succeeds and the session is logged out.
            bool bRes = false;

            YQLedNetServerLib.return_type retun_type = new return_type();

            // Read before the try block, so a null screensendinfo or yb_screen throws to the
            // caller instead of being reported through the callbacks.
            string ip = screensendinfo.yb_screen.ip;
            string tempstr = "{0}\r\n";
            string strmsg = "";
           
            try
            {
                // Only YB_LedNet_Login uses the connection details, and it reads them from
                // screensendinfo itself.
                int port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;

                uint dwHand = 0;
                YQLedNetServerLib.YQ_LedNet_PingInfo pingInfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();

                string error_info = "";
                // The ref pingInfo is filled by the login but is not read by this method.
                bRes = YB_LedNet_Login(screensendinfo, ref dwHand, ref retun_type, ref pingInfo,false,ref error_info);
                // Unlike the other commands, this login check ignores r_status, so a login that
                // returns true with a nonzero status goes on to send the volume.
                if (!bRes)
                {
                    // For volume, callback_CommTaskEnd gets the formatted message as its detail
                    // text, line break included, rather than a fixed description like the clock
                    // command uses.
                    strmsg = string.Format(tempstr, error_info);
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.SetVolume.ToString("X"), YBResult.Failed, strmsg);
                    return false;
                }

                // The value is cast to byte with no range check, so values outside 0..255 wrap,
                // for example 300 becomes 44.
                bRes = GobalData.g_ledcomm.YQ_Conf_SetVolume(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref retun_type, (byte)volume);
                // The session is logged out on this failure path too, so a rejected volume never
                // leaves an open session behind.
                if (!bRes || retun_type.r_status != 0)
                {
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Set Volume failed!"));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.SetVolume.ToString("X"), YBResult.Failed, strmsg);
                    return false;
                }
                //判断是否需要客户端自己登出
                YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);

                // The task-end detail here is the translated success text with its trailing CR LF.
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Set Volume Successed!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.SetVolume.ToString("X"), YBResult.Success, strmsg);

            }
            catch (Exception ex)
            {
                // The catch reports only the translated failure text. The exception message goes
                // into _errormsg and is not passed on to the callbacks.
                bRes = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Set Volume failed!"));
               
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.SetVolume.ToString("X"), YBResult.Failed, strmsg);
            }
            // Returns the volume request's success only if nothing threw and every check passed.
            return bRes;
        }

        #endregion


        /// <summary>
        /// 调亮度
        /// </summary>
        /// <param name="mode">0:软件调节亮度 1:光敏调节亮度</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool YB_Comm_Adjust_Brightness(YBScreenSendInfo screensendinfo, int mode, byte[] data)
        {
            // This method does not use YB_LedNet_Login. It runs connect, device parameters, login,
            // ping, model check and firmware check itself before adjusting.
            bool bRes = false;
            string strmsg = "";
            string tempstr = "{0}\r\n";

            // ip is used both as the connect address for mode 0 and as the label for every
            // callback. ddns is used only for mode 2.
            string ip = screensendinfo.yb_screen.ip;
            string ddns = screensendinfo.yb_screen.ddns;
            YQLedNetServerLib.return_type retun_type = new return_type();
            // Any throw inside, including an empty ping list, ends in the catch with the
            // brightness failure message.
            try
            {
                int port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;

                // The first notice is sent before any connection attempt, so listeners see
                // activity even when connecting fails.
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Working with TCP connection to control card..."));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                //用于建立连接的临时变量
                uint dwHand = 0;

                //建立连接,此处连接是为了判断连接是否合法,连接不合法返回
                if (screensendinfo.yb_screen.network_mode == 0)
                {
                    // Mode 0 opens a new TCP client to ip and port, and Client_OnClose is
                    // registered to hear when the connection closes.
                    dwHand = GobalData.g_ledcomm.YQ_CreateClient(ip, (uint)port, new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                else if (screensendinfo.yb_screen.network_mode == 1)
                {
                    // Mode 1 does not create a connection. It looks up a handle from the shared
                    // GobalData.g_ybcommsock, so this method must not destroy it.
                    dwHand = get_screen_dwhand(screensendinfo.yb_screen, GobalData.g_ybcommsock);
                }
                else if (screensendinfo.yb_screen.network_mode == 2)
                {
                    // Mode 2 connects by the DDNS host name. The library takes the port as a
                    // string here.
                    dwHand = GobalData.g_ledcomm.YQ_CreateClientByName(ddns, port.ToString(), new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                // Any network_mode other than 0, 1 or 2 leaves dwHand at 0 and ends here, the same
                // as a failed connect.
                if (dwHand == 0)
                {
                    // The connect failure is reported twice: as a CsConn execute result, and as
                    // the Brightness task end.
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    //连接TCP失败
                    if (this.callback_CommShowExcuteResult != null)
                        this.callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                    this._errormsg = "TCP Connection Failed!";
                    // _errorcode is taken from m_LedShow_Comm.Error_Code, not from this method's
                    // own library calls.
                    this._errorcode = m_LedShow_Comm.Error_Code.ToString();

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    return false;
                }


                //设置设备参数
                GobalData.g_ledcomm.YQ_SetDevParam(dwHand, screensendinfo.yb_screen.DstAddr, screensendinfo.yb_screen.SrcAddr, screensendinfo.yb_screen.ProtocolVer, screensendinfo.yb_screen.ProtocolType, (short)screensendinfo.yb_screen.device_type, screensendinfo.yb_screen.EncryptionType);


                // Progress is reported at 33 after connecting, 66 after the card checks, and 100
                // once brightness is set.
                if (this.callback_CommUploadProgressChanged != null)
                    this.callback_CommUploadProgressChanged(ip, 33);


                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Are logining control card..."));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                // The login uses the credentials copied from yb_screen above.
                bRes = GobalData.g_ledcomm.YQ_UserLogin(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref retun_type, user, pwd);
                // A rejected login is checked for the model-mismatch error first, and otherwise
                // gets a generic login failure message.
                if (!bRes || retun_type.r_status != 0)
                {
                    //控制卡机型不匹配
                    if (retun_type.r_error == 17)
                    {
                        // Error 17 is the only r_error value this method maps to a specific
                        // message.
                        strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        //文字信息显示
                        if (this.callback_CommShowNoticeMessage != null)
                            this.callback_CommShowNoticeMessage(ip, strmsg);

                        //销毁会话可客户端自己销毁,也可以等超时搜索机制
                        if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2)
                            GobalData.g_ledcomm.YQ_DestroyClient(dwHand);

                        //下载完成
                        if (this.callback_CommTaskEnd != null)
                            this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                        // Before login succeeds, only handles this method created itself (modes 0
                        // and 2) are destroyed. Mode 1 handles are left to the shared socket.
                        return false;
                    }
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Logining control card failed!"));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //销毁会话可客户端自己销毁,也可以等超时搜索机制
                    if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2)
                        GobalData.g_ledcomm.YQ_DestroyClient(dwHand);

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    // This path has no logout because the login failed, and the client is
                    // destroyed directly instead.
                    return false;
                }

                // The ping reply supplies the card's model and firmware version for the two checks
                // that follow.
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Is Ping control card..."));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                // This method logs in step by step, unlike the other commands, so it can check the
                // card model and firmware before it changes anything.
                int controller_type = 0;

                // Send_Ping fills this list with boxed YQ_LedNet_PingInfo values, and the cast
                // below relies on that element type.
                ArrayList al_ping = new ArrayList();

                int readed_num = 0;
                // A failed ping is reported through callback_CommShowExcuteResult with a literal operation code, in addition
                // to the final callback_CommTaskEnd result.
                bRes = Send_Ping(dwHand,15,ref retun_type, ref al_ping,ref readed_num);
                if (!bRes || retun_type.r_status != 0)
                {
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Ping control card failed!"));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //Ping失败
                    if (this.callback_CommShowExcuteResult != null)
                        this.callback_CommShowExcuteResult(ip, "030A", YBResult.Failed, "Ping " + ip);

                    // From here on, a failure path logs out through YB_LedNet_Logout instead of
                    // destroying the client directly, because the session is logged in.
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    // After a ping failure the method returns before any brightness change, with
                    // the session already closed.
                    return false;
                }

                // Only the first ping reply is used. If the call reports success but the list is
                // empty, this throws and the catch below reports the failure.
                YQ_LedNet_PingInfo temp_pinginfo = (YQ_LedNet_PingInfo)al_ping[0];
                // The firmware bytes are decoded as ASCII as they stand, so any trailing padding
                // stays in the string passed to the compatibility check.
                string nowversion = System.Text.Encoding.ASCII.GetString(temp_pinginfo.FirmwareVersion);
                // ControllerType is compared directly with yb_screen.device_type, so both use the
                // same numbering.
                controller_type = temp_pinginfo.ControllerType;

                // This guards the step below. Brightness is only adjusted on a card whose reported
                // type equals the configured device_type.
                if (screensendinfo.yb_screen.device_type != controller_type)
                {
                    // Logout comes first, then the notice, so the session is closed before
                    // listeners hear of the mismatch.
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Controller model mismatch!"));
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    return false;
                }

                // Get_Firmware_Compatible decides from the decoded firmware text and the screen
                // config. A false result stops the method before the card is changed.
                if (!Get_Firmware_Compatible(nowversion, screensendinfo.yb_screen))
                {
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    // The message tells the user to upgrade the firmware. No upgrade is attempted
                    // here.
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware."));
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    return false;
                }


                // 66 is reported only after both the model and firmware checks have passed.
                if (this.callback_CommUploadProgressChanged != null)
                    this.callback_CommUploadProgressChanged(ip, 66);

                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Adjusting brightness ....."));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);
                // mode and data go straight to the library with no checks here. Per the summary,
                // mode 0 is software adjustment and mode 1 is light-sensor adjustment.
                bRes = GobalData.g_ledcomm.YQ_Conf_AdjustBrightness(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref retun_type, mode, data);
                if (!bRes || retun_type.r_status != 0)
                {
                    YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                    
                    // A failed adjustment has no separate progress report. Progress stays at 66
                    // and the task ends as failed.
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Adjust brightness failed!"));
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                      
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);

                    return false;
                }

                // 100 is sent before logout, so a listener can see full progress even though the
                // session is still open.
                if (this.callback_CommUploadProgressChanged != null)
                    this.callback_CommUploadProgressChanged(ip, 100);

                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Adjust brightness success!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                // On success the logout comes after the success notice but before
                // callback_CommTaskEnd. The other commands log out before any success notice.
                YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Success, strmsg);

            }
            catch (Exception ex)
            {
                // If the throw happened after connecting, this path neither logs out nor destroys
                // the handle, and the client stays as it was when the throw occurred.
                bRes = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Adjust brightness failed!"));
                if (this.callback_CommShowNoticeMessage != null)
                this.callback_CommShowNoticeMessage(ip, strmsg);
                
                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.Brightness.ToString("X"), YBResult.Failed, strmsg);
            }
            // True only when the adjustment request returned true and nothing threw afterwards.
            return bRes;
        }

        /// <summary>
        /// 切换到指定节目
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="filepath"></param>
        /// <param name="aimpath"></param>
        /// <returns></returns>
        public bool YB_Comm_Screen_Switch(YBScreenSendInfo screensendinfo, string filepath, string aimpath)
        {
            // Success needs two logins, a successful upload and the final sync request to have
            // been sent.
            bool bRes = false;
            string strmsg = "";
            string tempstr = "{0}\r\n";
            // Read outside the try block, so a null screen config throws to the caller instead of
            // reaching the callbacks.
            string ip = screensendinfo.yb_screen.ip;
            try
            {

                uint dwHand = 0;
                YQLedNetServerLib.return_type retun_type = new return_type();
                YQLedNetServerLib.YQ_LedNet_PingInfo pingInfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();

                string error_info = "";
                // The first login only confirms that the card is reachable and accepts the
                // credentials before anything is uploaded.
                bRes = YB_LedNet_Login(screensendinfo, ref dwHand, ref retun_type, ref pingInfo, false, ref error_info);
                if (!bRes || retun_type.r_status != 0)
                {
                    strmsg = string.Format(tempstr, error_info);
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.ScreenSwitch.ToString("X"), YBResult.Failed, strmsg);

                    return false;
                }

                // The session is closed right away, and the upload in YB_UpLoad_Pack_To_SDCard
                // runs with no open library session from this method.
                YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Uploading switch screen file to control card..."));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                // Passed by ref and may be filled by the upload routine. It is discarded when this
                // method returns.
                ArrayList al_filecount_all = new ArrayList();

                // The switch file is uploaded by FTP to the card's storage. al_filecount_all is
                // filled but not used here.
                bRes = YB_UpLoad_Pack_To_SDCard(screensendinfo, filepath, aimpath,LedCommThreadType.ScreenSwitch, ref al_filecount_all);
                if (!bRes)
                {
                    // Two notices are sent on upload failure: first the FTP cause, then the
                    // general switch failure. The task-end detail carries only the second.
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("FTP upload switch screen file failed!"));

                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    }
                    strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Screen switch failed!"));

                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, strmsg);
                    }
                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.ScreenSwitch.ToString("X"), YBResult.Failed, strmsg);
                    
                    // No logout is needed here because the session was already closed before the
                    // upload.
                    return false;
                }

                // A new session is opened with the same handle variable and error_info, so any
                // error text shown comes from this second attempt.
                bRes = YB_LedNet_Login(screensendinfo, ref dwHand, ref retun_type, ref pingInfo,false,ref error_info);
                if (!bRes || retun_type.r_status != 0)
                {
                    strmsg = string.Format(tempstr, error_info);
                    //文字信息显示
                    if (this.callback_CommShowNoticeMessage != null)
                        this.callback_CommShowNoticeMessage(ip, strmsg);

                    //下载完成
                    if (this.callback_CommTaskEnd != null)
                        this.callback_CommTaskEnd(ip, YBOperateCode.ScreenSwitch.ToString("X"), YBResult.Failed, strmsg);

                    // If this second login fails, the method reports failure even though the file
                    // was already uploaded to the card.
                    return false;
                }

                //重新设置参数并播放
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2)
                    GobalData.g_ledcomm.YQ_RMSyncData(dwHand, GobalData.DEFULT_TIMEOUT_SEC, ref retun_type);

                // Logout happens whether or not the sync request returned success.
                YB_LedNet_Logout(screensendinfo, dwHand, ref retun_type);
                
                // Success is reported once the second login passes and the method reaches this
                // point.
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Screen switch success!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.ScreenSwitch.ToString("X"), YBResult.Success, strmsg);

            }
            catch (Exception ex)
            {
                // An exception at any stage, before or after the upload, gives the same switch
                // failure message.
                bRes = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                strmsg = string.Format(tempstr, GobalData.allcatalog.GetString("Screen switch failed!"));
                //文字信息显示
                if (this.callback_CommShowNoticeMessage != null)
                    this.callback_CommShowNoticeMessage(ip, strmsg);

                //下载完成
                if (this.callback_CommTaskEnd != null)
                    this.callback_CommTaskEnd(ip, YBOperateCode.ScreenSwitch.ToString("X"), YBResult.Failed, strmsg);
            }
            // Returns the second login's result when no exception occurred.
            return bRes;
        }

        /// <summary>
        /// 获得APP版本
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ledcard_app_info"></param>
        /// <returns></returns>
        public bool App_QueryCurrInfo(uint dwHand, int timeout_sec, ref YB_LedCard_App_Info ledcard_app_info)
        {
            // This fixed 4096-byte buffer is handed to the library to fill. Only the fixed offsets
            // below are read, never readnum.
            byte[] pbuf = new byte[4096]; 
            // Set by the library to the number of bytes read. The parsing below uses fixed offsets
            // instead.
            int readnum = 0;
            // Kept local, so callers see only the bool result and not the card's status or error
            // codes.
            YQLedNetServerLib.return_type retun_type = new return_type();
   
            // Unlike the commands above, this query needs an already logged-in handle from the
            // caller and sends no callbacks.
            bool bRes = GobalData.g_ledcomm.YQ_App_QueryCurrInfo(dwHand, timeout_sec, ref retun_type, pbuf, ref readnum);
            if (!bRes || retun_type.r_status != 0)
            {
                // On failure ledcard_app_info is returned unchanged, so callers must check the
                // result before using its fields.
                return false;
            }

            // Reply layout read from pbuf: name (128 bytes), version (8), date/time text
            // (20), a count byte, then count entries of 1 flag byte plus 8 ASCII bytes. The three
            // fixed fields start at offsets 0, 128 and 128 + 8.
            ledcard_app_info.AppName = System.Text.Encoding.ASCII.GetString(pbuf, 0, 128);
            // Each fixed field is decoded at its full width, so any zero bytes after the text stay
            // in the string as '\0' characters.
            ledcard_app_info.Version = System.Text.Encoding.ASCII.GetString(pbuf, 128, 8);
            // The date field starts at offset 136 and covers bytes 136 to 155.
            ledcard_app_info.Datetime = System.Text.Encoding.ASCII.GetString(pbuf, 128 + 8, 20);

            //取出协议版本列表
            byte yl_ver_num = pbuf[128 + 8 + 20];

            // Only flag values 0 and 1 are acted on in the loop.
            byte is_major_ver=0;//0为协议号码，1为软件号码
            int curr_start_pos=0;
            string tempstr = "";
            // AppName is cleared right after being filled from the reply, so callers get an empty
            // AppName whatever the card sent. XSerVersion is cleared so it stays empty when no
            // entry has flag 0.
            ledcard_app_info.AppName = "";
            ledcard_app_info.XSerVersion = "";
            // Even with the largest count, 255, the last entry (j = 254) starts at 157 + 254 * 9 =
            // 2443 and its text ends at byte 2451, well inside the 4096-byte buffer.
            for (int j = 0; j < yl_ver_num; j++)
            {
                // Each entry is 9 bytes, one flag byte then 8 ASCII bytes. For example, entry j =
                // 2 starts at 128 + 29 + 18 and its text is read from the next byte.
                curr_start_pos = 128 + 8 + 20 + 1 + j * (1+8);
                // The flag byte decides which field this entry's text goes into.
                is_major_ver = pbuf[curr_start_pos];
                // Like the fixed fields, the 8 bytes are decoded as they stand, with no trimming
                // of padding.
                tempstr = System.Text.Encoding.ASCII.GetString(pbuf, curr_start_pos+1, 8);


                // If more than one entry has the same flag, the last one wins. Entries whose flag
                // is neither 0 nor 1 are skipped, and AppVersion keeps whatever the caller passed
                // in when no entry has flag 1.
                if (is_major_ver == 0)//协议代码
                {
                    // XSerVersion was cleared above, so it ends up as the last flag-0 entry, or
                    // empty.
                    ledcard_app_info.XSerVersion = tempstr;
                }
                else if (is_major_ver == 1)//1为软件号码
                {
                    // AppVersion is not cleared before the loop, unlike XSerVersion.
                    ledcard_app_info.AppVersion  = tempstr;
                }
            }

            // bRes is still true from the query at this point, so a reply that reaches the parsing
            // always returns true, whatever the entries held.
            return bRes;
        }
    }
}
