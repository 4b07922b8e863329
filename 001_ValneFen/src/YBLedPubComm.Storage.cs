/*
 * Talks to LED controllers over the network to prepare and inspect their storage: it creates a
 * directory on an FTP server under the controller's working root, lists the controller's disks,
 * reads a named controller property, and starts playback from an SD card or USB disk. Two
 * communication layers appear: the socket-descriptor layer in m_LedShow_Comm (connect, log in,
 * ping, query, log out, disconnect) and the handle-based layer in GobalData.g_ledcomm, reached
 * through YB_LedNet_Login and YB_LedNet_Logout. Each public method opens its own session, does its
 * work, and closes the session on success and on most failure paths. Methods that ping the
 * controller themselves also check that the reported type matches the screen's device_type.
 * Progress and failures are reported through callback_CommShowNoticeMessage, through
 * SEND_STATUS_MSG messages to the screen's window handle, through out error strings, or by setting
 * the _errormsg and _errorcode fields shared with the rest of the class.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using ValneFen.YBProgram;
using YQLedNetServerLib;


namespace ValneFen
{
    /// <summary>
    /// 控制卡等公用通信方法(TCP通信)
    /// </summary>
    public partial class YBLedPubComm
    {
        #region 创建目录

        /// <summary>
        /// FTP服务器上创建目录
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="ftp_dir">指定创建的文件夹</param>
        /// <param name="root_dir">返回控制卡文档目录名称</param>
        /// <returns></returns>
        public bool YB_FtpServer_Create_Dir(YBScreenSendInfo screensendinfo, string ftp_dir,ref string root_dir,bool bdelete_other)
        {
            // The method logs in through YB_LedNet_Login, resolves the controller's root
            // directory, and closes the controller session. It then asks the FTP helper to create
            // "/" + root_dir + ftp_dir. The result is the helper's return value, or false on an
            // earlier failure. Each failure before the FTP step posts a Send_Failed status to
            // screensendinfo.hwnd, tagged with the screen's csGuid.
            bool breturn = false;
            string ip = screensendinfo.yb_screen.ip;

            // Every progress line sent to callback_CommShowNoticeMessage ends with CRLF so successive messages appear on
            // separate lines.
            string Formatstr = "{0}" + "\r\n";
            string showinfo = "";
            // These texts are looked up once through the translation catalog and combined below
            // into every notice, status text and error message this method produces.
            string str_check = GobalData.allcatalog.GetString("Check the controller directory information");
            string str_fail = GobalData.allcatalog.GetString(" failed!");
            string ftp_path = "";
            ValneFen.YBProgram.YBScreen ybscreen = screensendinfo.yb_screen;

            // One status record is reused for every SEND_STATUS_MSG this method posts. Its fields
            // are overwritten before each send, so the progress message at the directory check
            // still carries the Send_Sending status set at the start.
            GobalData.My_lParam my_lParam_Instance = new GobalData.My_lParam();
            // The handle stays 0 until the login assigns it. The outer catch passes whatever value
            // it holds at that moment to YB_LedNet_Logout.
            uint dwhand = 0;
            YQLedNetServerLib.return_type rtype = new YQLedNetServerLib.return_type();
            
            try
            {
                my_lParam_Instance.enum_SendStatus = GobalData.SendStatus.Send_Sending;
                YQLedNetServerLib.YQ_LedNet_PingInfo card_info = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string msg = "";
                // If the login fails, the msg text filled by YB_LedNet_Login becomes the status
                // text. This path returns without calling YB_LedNet_Logout.
                breturn = YB_LedNet_Login(screensendinfo, ref dwhand, ref rtype, ref card_info, false,ref msg);
                if (!breturn || rtype.r_status != 0)
                {
                    my_lParam_Instance.szShowInfo = msg;
                    my_lParam_Instance.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref my_lParam_Instance);                    
                    return false;
                }

                //网络模式为广域网、远程客户端
                if (ybscreen.network_mode == 0 || ybscreen.network_mode == 2)
                {
                    // In modes 0 and 2 the root directory comes from the controller itself. The
                    // "work_path_at" property is queried on the logged-in handle, and its
                    // propertyVal becomes root_dir.
                    YQLedNetServerLib.YQ_LedNet_Property_Info property_info = new YQLedNetServerLib.YQ_LedNet_Property_Info();
                    breturn = GobalData.g_ledcomm.YQ_Conf_QueryProperty(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref rtype, "work_path_at", ref property_info);
                    if (!breturn || rtype.r_status != 0)
                    {
                        // On a failed property query the same failure text is sent to the notice
                        // callback (with the trailing CRLF), stored in _errormsg and shown in the
                        // status record, after the session is logged out.
                        showinfo = string.Format(Formatstr, str_check + str_fail);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, showinfo);
                        }
                        YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                        _errormsg = str_check + str_fail;
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        my_lParam_Instance.szShowInfo = str_check + str_fail;
                        my_lParam_Instance.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref my_lParam_Instance);
                        return breturn;
                    }  
                    root_dir = property_info.propertyVal;
                }
                else if (ybscreen.network_mode == 1)//广域网(FTP服务器中转)
                {
                    // Mode 1 takes the root from the screen's configured remote_ftp_dir instead of
                    // asking the controller. Any other network_mode leaves root_dir at the value
                    // the caller passed in by ref.
                    root_dir = ybscreen.remote_ftp_dir; 
                }
                
                // The parts are joined with no separator between root_dir and ftp_dir. For
                // root_dir "ab" and ftp_dir "/cd" the path is "/ab/cd", so a leading slash in
                // ftp_dir is the only separator between them.
                ftp_path = "/" + root_dir + ftp_dir;

                // showinfo is formatted here, but at this step only the status record is posted;
                // the notice callback is not invoked.
                showinfo = string.Format(Formatstr, str_check + " ......");
                my_lParam_Instance.szShowInfo = str_check + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref my_lParam_Instance);

                // The controller session is ended here with YQ_UserLogout and then
                // YB_LedNet_Logout on the same handle, before any FTP work starts. If
                // YQ_UserLogout reports failure, the method still calls YB_LedNet_Logout before
                // posting Send_Failed.
                breturn =  GobalData.g_ledcomm.YQ_UserLogout(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref rtype);
                if (!breturn || rtype.r_status != 0)
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                    _errormsg = str_check + str_fail;
                    _errorcode = str_check + str_fail;
                    my_lParam_Instance.szShowInfo = str_check + str_fail;
                    my_lParam_Instance.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref my_lParam_Instance);
                    return breturn;
                }

                YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);

                ValneFen.ftp.EdtFTPHelper ybftp;
                try
                {
                    // A new FTP helper is built from the same screensendinfo. It is wired to this
                    // class's upload-finished, progress and message handlers before the directory
                    // call, so events it raises while creating the directory reach those handlers.
                    ybftp = new ValneFen.ftp.EdtFTPHelper(screensendinfo);
                    ybftp.YBSingleFileUploadFinished += new ValneFen.ftp.EdtFTPHelper.YBSingleFileUploadFinishedChangedler(tmp_edtFtp_YBSingleFileUploadFinished);
                    ybftp.YBSingleFileUploadProgressChanged += new ValneFen.ftp.EdtFTPHelper.YBSingleFileUploadProgressChangedHandler(tmp_edtFtp_YBSingleFileUploadProgressChanged);
                    ybftp.YBFTPUploadFileMessageNoticed+=new ValneFen.ftp.EdtFTPHelper.YBFTPUploadFileMessageNoticedHandler(tmp_edtFtp_YBFTPUploadFileMessageNoticed);
                    // bdelete_other is forwarded unchanged. What it removes is decided inside
                    // YB_FTP_Create_Dir.
                    breturn = ybftp.YB_FTP_Create_Dir(ftp_path, bdelete_other);
                    
                }
                catch (System.Exception e)
                {
                    // If building the helper or creating the directory throws, the method only
                    // sets the shared error fields and returns false. No notice or Send_Failed
                    // status is sent, and no logout is made because the controller session was
                    // already closed above.
                    _errormsg = e.Message;
                    _errorcode = "UnKnown Code";
                    return false;
                }
            }
            catch (System.Exception e)
            {
                // Any other exception, including one thrown by the login or the property query, is
                // sent to the notice callback with its message and followed by a logout and a
                // Send_Failed status. The status text keeps whatever szShowInfo held last.
                showinfo = string.Format(Formatstr, str_check + str_fail + e.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, showinfo);
                }
                YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                breturn = false;
                _errormsg = e.Message;
                _errorcode = "UnKnown Code";

                my_lParam_Instance.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref my_lParam_Instance);
            }
            return breturn;
        }

        #endregion
        
        /// <summary>
        /// 获取控制器上所有磁盘存储空间(控制卡配置工具)
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="ip">控制器IP地址</param>
        /// <param name="port">控制器端口</param>
        /// <param name="user">用户名</param>
        /// <param name="pwd">密码</param>
        /// <param name="disklist">控制器磁盘列表</param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool YB_Comm_Get_LedCard_Storage(YBScreenSendInfo screensendinfo, string ip, int port, string user, string pwd, out string[] disklist, out string error)
        {
            // Both outs are set first, so every return, including the catch path, leaves an
            // assigned array and error string. This overload works entirely on the
            // socket-descriptor layer and connects with the ip, port, user and pwd arguments. Only
            // the packet header and the expected device_type come from screensendinfo.
            disklist = new string[0];
            error = "";
            try
            {
                //登录控制器
                YBLedShowCommCSharp.YB_Pack_Head pack_head = YB_Get_Pack_Head(screensendinfo.yb_screen);
                int clientfd = 0;
                // YB_Get_Pack_Head builds the header from the screen's settings, and YB_CsConn
                // fills clientfd, which every later call on this layer uses. Every later return
                // disconnects it.
                bool breturn = m_LedShow_Comm.YB_CsConn(ip, port, pack_head, ref clientfd);
                if (!breturn)
                {
                    error = GobalData.allcatalog.GetString("TCP connection control card failed!");
                    return false;
                }
                // 15 is the timeout passed to each call on this layer. A failed login only
                // disconnects, without a logout call. Library error code 17 is reported as a model
                // mismatch, and every other code as a plain login failure.
                breturn = m_LedShow_Comm.YB_User_Login(user, pwd, clientfd, 15);
                if (!breturn)
                {
                    if (m_LedShow_Comm.Error_Code == 17)//此代码是在控制卡校验时返回的
                    {
                        error = GobalData.allcatalog.GetString("Controller model mismatch, file send failed!");
                        m_LedShow_Comm.YB_CsDisConn(clientfd);
                        return false;
                    }
                    else
                    {
                        error = GobalData.allcatalog.GetString("Logining control card failed!");
                        m_LedShow_Comm.YB_CsDisConn(clientfd);
                        return false;
                    }
                }

                //Ping控制器
                int ControllerType = 0;
                YBLedShowCommCSharp.YB_LedCard_PingInfo card_info = new YBLedShowCommCSharp.YB_LedCard_PingInfo();
                // Ping returns the controller's reported type. A failed ping disconnects without
                // logging out.
                breturn = m_LedShow_Comm.YB_LedCard_Ping(out card_info, clientfd, 15);
                if (!breturn)
                {
                    error = GobalData.allcatalog.GetString("Ping control card failed!");
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }
                ControllerType = card_info.ControllerType;
                // A type mismatch logs the user out before disconnecting, so the disk list is only
                // read from a controller of the configured type.
                if (screensendinfo.yb_screen.device_type != ControllerType)
                {
                    error = GobalData.allcatalog.GetString("Controller model mismatch, file send failed!");
                    breturn = m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }

                YBLedShowCommCSharp.YB_Resource_DiskList disklistinfo = new YBLedShowCommCSharp.YB_Resource_DiskList();
                // If the disk query fails, the method returns false with error still empty, after
                // logging out and disconnecting.
                breturn = m_LedShow_Comm.YB_Resource_QueryDiskList(out disklistinfo, clientfd, 15);                
                if (!breturn)
                {
                    m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }
                
                // The reply carries six fixed byte fields. Each is decoded with Encoding.Default,
                // stripped of NUL padding and trimmed, and only non-empty names are kept, in field
                // order. For example, if only Disk2 and Disk5 hold names, disklist gets two
                // entries in that order.
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                string str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk1).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk2).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk3).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk4).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk5).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                str_disk = System.Text.Encoding.Default.GetString(disklistinfo.Disk6).Replace("\0", "").Trim();
                if (str_disk != "")
                {
                    list.Add(str_disk);
                }
                // The session is closed before the array is built, so disklist is replaced only on
                // success. Every failure return leaves the empty array set at the start.
                m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                m_LedShow_Comm.YB_CsDisConn(clientfd);
                disklist = list.ToArray(typeof(string)) as string[];                
            }
            catch (System.Exception)
            {               
                // Any exception returns false without adding a message. error stays as it was,
                // which is empty unless a message was set just before the throw.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取控制器上所有磁盘存储空间(控制卡配置工具)
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="ip">控制器IP地址</param>
        /// <param name="port">控制器端口</param>
        /// <param name="user">用户名</param>
        /// <param name="pwd">密码</param>
        /// <param name="propertyname">控制器属性名称</param>
        /// <param name="propertyinfo">控制器属性信息</param>
        /// <param name="disklist">控制器磁盘列表</param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool YB_Comm_Get_LedCard_Storage(YBScreenSendInfo screensendinfo,
                                                string ip, 
                                                int port, 
                                                string user, 
                                                string pwd, 
                                                string propertyname, 
                                                out YQLedNetServerLib.YQ_LedNet_Property_Info propertyinfo, 
                                                out string[] disklist,out string error)
        {
            // This overload uses the handle-based layer through YB_LedNet_Login and
            // GobalData.g_ledcomm, and the ip argument labels the notices. On success it returns
            // the non-empty disk names and the named property from one session.
            string showinfo = "";
            string Formatstr = "{0}" + "\r\n";

            propertyinfo = new YQLedNetServerLib.YQ_LedNet_Property_Info();
            disklist = new string[0];
            error = "";
            try
            {              
                //待返回错误代码
                YQLedNetServerLib.return_type retmsg = new YQLedNetServerLib.return_type();
                
                //更新控制卡终端参数信息
                YQLedNetServerLib.YQ_LedNet_PingInfo ledcardinfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();

                bool breturn = true;
                //第一步:登录控制器
                uint dwhand = 0;
                string msg = "";
                // A failed login forwards the msg text from YB_LedNet_Login to the notice callback
                // and returns without a logout call or an error text.
                breturn = YB_LedNet_Login(screensendinfo, ref dwhand, ref retmsg, ref ledcardinfo, false, ref msg);
                if (!breturn)
                {
                    showinfo = string.Format(Formatstr, msg);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, showinfo);
                    }
                    return false;
                }

                YQLedNetServerLib.YQ_LedNet_DiskList diskinfo = new YQLedNetServerLib.YQ_LedNet_DiskList();
                // A failed disk query, judged by both the call result and r_status, logs out and
                // returns false without setting error.
                breturn = GobalData.g_ledcomm.YQ_RMQueryDiskList(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retmsg, ref diskinfo);
                if (!breturn || retmsg.r_status != 0)
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retmsg);
                    return false;
                }
                // On this layer the disk names arrive as strings. Null and empty entries are
                // skipped, and the rest keep their Disk1 to Disk6 order.
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                if (diskinfo.Disk1 != null && diskinfo.Disk1 != "")
                {
                    list.Add(diskinfo.Disk1);
                }
                if (diskinfo.Disk2 != null && diskinfo.Disk2 != "")
                {
                    list.Add(diskinfo.Disk2);
                }
                if (diskinfo.Disk3 != null && diskinfo.Disk3 != "")
                {
                    list.Add(diskinfo.Disk3);
                }
                if (diskinfo.Disk4 != null && diskinfo.Disk4 != "")
                {
                    list.Add(diskinfo.Disk4);
                }
                if (diskinfo.Disk5 != null && diskinfo.Disk5 != "")
                {
                    list.Add(diskinfo.Disk5);
                }
                if (diskinfo.Disk6 != null && diskinfo.Disk6 != "")
                {
                    list.Add(diskinfo.Disk6);
                }
                // disklist is assigned before the property query. A caller that gets false because
                // the property query failed therefore still receives the disk names.
                disklist = list.ToArray(typeof(string)) as string[];
                
                // The property is read on the same session, right after the disk list. Its failure
                // is the only failure in this overload that sets error.
                breturn = GobalData.g_ledcomm.YQ_Conf_QueryProperty(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retmsg, propertyname, ref propertyinfo);
                if (!breturn || retmsg.r_status != 0)
                {
                    error = GobalData.allcatalog.GetString("Check controller Attribute failed!");
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retmsg);
                    return false;
                }

                YB_LedNet_Logout(screensendinfo, dwhand, ref retmsg);
                
            }
            catch (System.Exception)
            {                
                // An exception returns false with no logout call. disklist and propertyinfo keep
                // whatever they held when it was thrown.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取控制卡属性信息
        /// </summary>
        /// <param name="propertyname"></param>
        /// <param name="screensendinfo"></param>
        /// <param name="propertyinfo"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool YB_Comm_Query_LedCard_PropertyInfo(string propertyname,
                                                       YBScreenSendInfo screensendinfo,
                                                       out YBLedShowCommCSharp.YB_LedCard_Property_Info propertyinfo,
                                                       out string error)
        {
            // The method follows the same connect, login, ping and type-check sequence as the
            // socket-layer storage query. Here, though, ip, port, user and pwd are read from the
            // screen itself, and the last step reads one named property.
            propertyinfo = new YBLedShowCommCSharp.YB_LedCard_Property_Info();
            error = "";
            try
            {
                //登录控制器
                string ip = screensendinfo.yb_screen.ip;
                int port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;
                YBLedShowCommCSharp.YB_Pack_Head pack_head = YB_Get_Pack_Head(screensendinfo.yb_screen);
                int clientfd = 0;
                // clientfd is used by every call below, and every return after a successful
                // connect disconnects it.
                bool breturn = m_LedShow_Comm.YB_CsConn(ip, port, pack_head, ref clientfd);
                if (!breturn)
                {
                    error = GobalData.allcatalog.GetString("TCP connection control card failed!");
                    return false;
                }
                // A failed login disconnects without a logout call. The error text separates
                // library code 17 from every other failure.
                breturn = m_LedShow_Comm.YB_User_Login(user, pwd, clientfd, 15);
                if (!breturn)
                {
                    if (m_LedShow_Comm.Error_Code == 17)//此代码是在控制卡校验时返回的
                    {
                        error = GobalData.allcatalog.GetString("Controller model mismatch!");
                        m_LedShow_Comm.YB_CsDisConn(clientfd);
                        return false;
                    }
                    else
                    {
                        error = GobalData.allcatalog.GetString("Logining control card failed!");
                        m_LedShow_Comm.YB_CsDisConn(clientfd);
                        return false;
                    }
                }

                //Ping控制器
                int ControllerType = 0;
                YBLedShowCommCSharp.YB_LedCard_PingInfo card_info = new YBLedShowCommCSharp.YB_LedCard_PingInfo();
                breturn = m_LedShow_Comm.YB_LedCard_Ping(out card_info, clientfd, 15);
                if (!breturn)
                {
                    error = GobalData.allcatalog.GetString("Ping control card failed!");
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }
                ControllerType = card_info.ControllerType;
                // A pinged type that differs from the screen's device_type logs out and
                // disconnects. This restricts the property read to a controller of the configured
                // type.
                if (screensendinfo.yb_screen.device_type != ControllerType)
                {
                    error = GobalData.allcatalog.GetString("Controller model mismatch!");
                    breturn = m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }
                
                // The property is requested by the given name and returned through propertyinfo.
                // On failure the caller gets whatever the call assigned, along with an error text.
                breturn = m_LedShow_Comm.YB_LedCard_QueryProperty(propertyname, clientfd, 15, out propertyinfo);
                if (!breturn)
                {
                    error = GobalData.allcatalog.GetString("Check controller Attribute failed!");
                    m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                    m_LedShow_Comm.YB_CsDisConn(clientfd);
                    return false;
                }
                m_LedShow_Comm.YB_User_Logout(clientfd, 15);
                m_LedShow_Comm.YB_CsDisConn(clientfd);
            }
            catch (System.Exception)
            {
                // Unlike both storage queries, an exception here also sets an error text, the same
                // one a failed property query gives.
                error = GobalData.allcatalog.GetString("Check controller Attribute failed!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 播放SD卡或者U盘节目
        /// </summary>
        /// <param name="screensendinfo"></param>
        /// <param name="usbplayfile"></param>        
        /// <returns></returns>
        public bool YB_Comm_Play_SD_USB(YBScreenSendInfo screensendinfo, YQLedNetServerLib.YQ_LedNet_StorageMedia storagemedia, string usbplayfile)
        {
            // The method opens a handle according to the screen's network mode, logs in, pings,
            // and checks the controller type and firmware. It then asks the controller to
            // initialise from the chosen medium, waits, and logs in again to confirm the
            // controller responds, before reporting success and logging out. breturn starts false,
            // so an exception makes the method return false.
            bool breturn = false;
            string Formatstr = "{0}" + "\r\n";
            string msg = "";
            string showinfo = "";
            YQLedNetServerLib.return_type rtype = new YQLedNetServerLib.return_type();

            try
            {
                string ip = screensendinfo.yb_screen.ip;
                int port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;
                // ddns is used only in mode 2, where the handle is created from a host name
                // instead of an IP address.
                string ddns = screensendinfo.yb_screen.ddns;
               

                showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Working with TCP connection to control card..."));
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, showinfo);
                }

                uint dwhand = 0;
                if (screensendinfo.yb_screen.network_mode == 1)//广域网(FTP服务器中转)
                {
                    // Mode 1 does not create a handle. It reuses the one stored for the screen's
                    // network_id in the shared socket table.
                    dwhand = get_screen_dwhand(screensendinfo.yb_screen, GobalData.g_ybcommsock);
                }
                else if (screensendinfo.yb_screen.network_mode == 0)//广域网
                {
                    // Modes 0 and 2 create a new client handle whose close events are routed to
                    // Client_OnClose.
                    dwhand = GobalData.g_ledcomm.YQ_CreateClient(ip, (uint)port, new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));                
                }
                else if (screensendinfo.yb_screen.network_mode == 2)//远程客户端
                {
                    dwhand = GobalData.g_ledcomm.YQ_CreateClientByName(ddns, port.ToString(), new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                else if (screensendinfo.yb_screen.network_mode == 3)//最后位置:智视互联
                {
                    // Mode 3 first overwrites ip with the address the library returns for the
                    // screen's seq_id, then calls YQ_LedVan_ConnectTo. A client is created on that
                    // address only if the connect succeeds; otherwise dwhand stays 0.
                    breturn = GobalData.g_ledcomm.YQ_LedVan_GetCardIp(screensendinfo.yb_screen.seq_id, ref ip);
                    if (!breturn)
                    {
                        showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, showinfo);
                        }
                        return false;
                    }
                    breturn = GobalData.g_ledcomm.YQ_LedVan_ConnectTo(screensendinfo.yb_screen.seq_id);                
                    if (breturn)
                    {
                        dwhand = GobalData.g_ledcomm.YQ_CreateClient(ip, (uint)port, new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                    }
                }
                // A handle of 0 means no connection. It covers a failed table lookup in mode 1, a
                // failed create, a failed mode 3 connect, and any network_mode outside 0 to 3.
                if(dwhand == 0)
                {
                    showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, showinfo);
                    }
                    return false;
                }

                //设置控制器参数信息
                GobalData.g_ledcomm.YQ_SetDevParam(dwhand, 
                                                    screensendinfo.yb_screen.DstAddr, 
                                                    screensendinfo.yb_screen.SrcAddr, 
                                                    screensendinfo.yb_screen.ProtocolVer, 
                                                    screensendinfo.yb_screen.ProtocolType,
                                                    (short)screensendinfo.yb_screen.device_type,
                                                    screensendinfo.yb_screen.EncryptionType);

                // The screen's addressing, protocol version and type, device type and encryption
                // settings are applied to the handle just above, before the first command sent on
                // it.
                showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Are logining control card..."));
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, showinfo);
                }
                
                // A login failure never calls YB_LedNet_Logout. Code 17 and other codes differ
                // only in the notice text, and both destroy the handle in the modes that created
                // it.
                breturn = GobalData.g_ledcomm.YQ_UserLogin(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref rtype, user, pwd);
                if (!breturn || rtype.r_status != 0)
                {
                    if (rtype.r_error == 17)//此代码是在控制卡校验时返回的
                    {
                        showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, showinfo);
                        }
                        // Only handles created in this method, in modes 0, 2 and 3, are destroyed. A
                        // mode 1 handle belongs to the shared socket table and is left open.
                        if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2 || screensendinfo.yb_screen.network_mode == 3)
                        {
                            GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                        }
                        return false;
                    }
                    else
                    {
                        showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Logining control card failed!"));
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, showinfo);
                        }
                        if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2 || screensendinfo.yb_screen.network_mode == 3)
                        {
                            GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                        }
                        return false;
                    }                    
                }

                showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Is Ping control card..."));
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, showinfo);
                }
                int itmp = 0;
                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                int ICount = 0;
                // Send_Ping collects ping results into ar, and on success the first entry is read
                // as the controller's ping info. A failed ping is also reported to
                // callback_CommShowExcuteResult as a failed result labelled with the controller's
                // address, and then the session is logged out.
                breturn = Send_Ping(dwhand, 15, ref rtype, ref ar, ref ICount);

                if (!breturn || rtype.r_status != 0)
                {
                    showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Ping control card failed!"));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, showinfo);
                    }
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, "030A", YBResult.Failed, "Ping " + ip);
                    }

                    YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                    return false;
                    
                }
                YQLedNetServerLib.YQ_LedNet_PingInfo card_info = (YQLedNetServerLib.YQ_LedNet_PingInfo)ar[0];
                // The firmware version bytes are decoded as ASCII for the compatibility check
                // below.
                string str_firmwareversion = System.Text.Encoding.ASCII.GetString(card_info.FirmwareVersion);
                itmp = card_info.ControllerType;
                // From here on, failures close the session with YB_LedNet_Logout instead of
                // destroying the handle directly.
                if (screensendinfo.yb_screen.device_type != itmp)
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);

                    showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("Controller model mismatch!"));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, showinfo);
                    }
                    return false;
                }              
               
                // Get_Firmware_Compatible judges the decoded version against the screen. If it
                // refuses, the method logs out and ends with an upgrade notice.
                if (!Get_Firmware_Compatible(str_firmwareversion, screensendinfo.yb_screen))
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                    showinfo = string.Format(Formatstr, GobalData.allcatalog.GetString("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware."));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, showinfo);

                    }
                    return false;
                }
                
                // The SD card and USB disk branches make the same YQ_Conf_SystemInitialize call
                // with the given medium. The medium matters afterwards only for choosing the
                // notice text.
                if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_SdCard)
                {
                    breturn = GobalData.g_ledcomm.YQ_Conf_SystemInitialize(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref rtype,storagemedia);
                }
                else if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_UsbDisk)
                {
                    breturn = GobalData.g_ledcomm.YQ_Conf_SystemInitialize(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref rtype, storagemedia);                    
                }
                
                // The failure notice names the medium. It is sent through YB_Comm_MessageNotcie
                // for this ip before the logout.
                if (!breturn || rtype.r_status != 0)
                {
                    if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_SdCard)
                    {
                        msg = GobalData.allcatalog.GetString("Play SD files failed!");
                    }
                    else if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_UsbDisk)
                    {
                        msg = GobalData.allcatalog.GetString("Play U disk files failed!");                        
                    }
                    YB_Comm_MessageNotcie(ip, msg);

                    YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                    return false;
                }

                //广域网
                //此方式是保证控制器执行完命令(重新加载节目)，比如:路数据进行优化
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2)
                {
                    // After initialisation, modes 0 and 2 block the calling thread for 4000 ms
                    // before logging in again through YB_LedNet_Login. That call replaces dwhand
                    // and card_info by ref. If it fails, the play is reported as failed and the
                    // method returns without a logout call. Mode 3 skips both the wait and the
                    // second login.
                    Thread.Sleep(4000);
                    breturn = YB_LedNet_Login(screensendinfo, ref dwhand, ref rtype, ref card_info, false, ref msg);
                    if (!breturn || rtype.r_status != 0)
                    {
                        if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_SdCard)
                        {
                            msg = GobalData.allcatalog.GetString("Play SD files failed!");
                        }
                        else if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_UsbDisk)
                        {
                            msg = GobalData.allcatalog.GetString("Play U disk files failed!");
                        }
                        YB_Comm_MessageNotcie(ip, msg);
                        return false;
                    }
                }
                else if (screensendinfo.yb_screen.network_mode == 1)//广域网(FTP服务器中转)
                {
                    // Mode 1 waits 15000 ms instead of 4000 ms, then runs the same re-login check
                    // with the same failure handling.
                    Thread.Sleep(15000);
                    breturn = YB_LedNet_Login(screensendinfo, ref dwhand, ref rtype, ref card_info, false, ref msg);
                    if (!breturn || rtype.r_status != 0)
                    {
                        if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_SdCard)
                        {
                            msg = GobalData.allcatalog.GetString("Play SD files failed!");
                        }
                        else if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_UsbDisk)
                        {
                            msg = GobalData.allcatalog.GetString("Play U disk files failed!");
                        }
                        YB_Comm_MessageNotcie(ip, msg);
                        return false;
                    }
                }
                // The success notice is sent before the final logout. That logout's outcome does
                // not change the value returned.
                if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_SdCard)
                {
                    msg = GobalData.allcatalog.GetString("Play SD files successfully!");
                }
                else if (storagemedia == YQLedNetServerLib.YQ_LedNet_StorageMedia.YQ_LedNet_UsbDisk)
                {
                    msg = GobalData.allcatalog.GetString("Play U disk files successfully!");
                }

                YB_Comm_MessageNotcie(ip, msg);

                YB_LedNet_Logout(screensendinfo, dwhand, ref rtype);
                
            }
            catch (System.Exception e)
            {
                // An exception sets the shared error fields and returns false. No logout or handle
                // cleanup call is made on this path.
                breturn = false;
                _errormsg = e.Message;
                _errorcode = "UnKnown Code";
            }
            return breturn;
        }

        /// <summary>
        /// 通过指定的网络ID来获取连接句柄
        /// </summary>
        /// <param name="yb_screen"></param>
        /// <param name="ybcommsock"></param>
        /// <returns></returns>
        private uint get_screen_dwhand(ValneFen.YBProgram.YBScreen yb_screen, YBCommSocket ybcommsock)
        {            
            // The method finds the socket entry whose network ID matches the screen's and returns
            // its handle, or 0 when no entry matches. 0 is the value YB_Comm_Play_SD_USB treats as
            // a failed connection. The position filled into pos is discarded.
            YBSocketInfo sock;
            bool breturn = false;
            int pos = -1;
            sock = ybcommsock.GetSockInfoByNetID(yb_screen.network_id, ref pos, ref breturn);
            if (breturn)
            {
                return sock.dwhand;
            }
            return 0;
        }
    }
}
