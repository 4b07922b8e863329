/*
 * Runs controller operations over the network for one screen: a firmware upgrade, a boot-logo
 * change, a forced screen on/off, setting the controller's IP and a network search. The upgrade,
 * logo and screen-switch methods share one pattern. They log in with YB_LedNet_Login to get a
 * netclient handle, send commands through GobalData.g_ledcomm, and check both the bool result and
 * rth.r_status. They report through callback_CommShowNoticeMessage and related callbacks, end the
 * session and store _errormsg/_errorcode on failure. The upgrade path runs in order: check the
 * file, log in, compare versions against the rel header, find the working directory, upload by
 * FTP, optionally poll the controller's download and trigger the update, wait, log in again and
 * verify the new version.
 */
#region 基础引用
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using ValneFen.UserBatch;
using System.Windows.Forms;
#endregion

namespace ValneFen
{
    /// <summary>
    /// 公用通信协议类
    /// </summary>
    public partial class YBLedPubComm
    {
        #region 方法

        /// <summary>
        /// 升级固件
        /// </summary>
        /// <param name="screensendinfo">屏幕详细</param>
        /// <param name="firmware_file">固件文件路径</param>
        /// <param name="firmware_md5file">固件md5文件路径</param>
        /// <param name="aimpath">输出位置</param>
        /// <returns>是否成功</returns>
        public bool YB_Comm_Update_App(YBProgram.YBScreenSendInfo screensendinfo, string firmware_file, string firmware_md5file, string aimpath)
        {
            // breturn is reused as the result of every step in turn, so its value on return is the
            // outcome of the last step that ran; the early-return branches rely on that.
            bool breturn = false;
            string ip = screensendinfo.yb_screen.ip;

            //udp 通信IP，文件下载方式的IP
            string ftpip = screensendinfo.yb_screen.ftp_ip;
            int ftpport = screensendinfo.yb_screen.ftp_port;

            // The FTP target depends on network_mode: 0 uses the controller's own IP on port 21, 1
            // uses the configured FTP server and port, and 2 uses the DDNS name on port 21; any
            // other value keeps the ftp_ip/ftp_port read just above.
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                ftpip = screensendinfo.yb_screen.ip;
                ftpport = 21;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                ftpip = screensendinfo.yb_screen.ftp_ip;
                ftpport = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                ftpip = screensendinfo.yb_screen.ddns;
                ftpport = 21;
            }

            int tcpport = screensendinfo.yb_screen.tcp_port;
            string ftpuser = screensendinfo.yb_screen.user;
            string ftppwd = screensendinfo.yb_screen.pwd;

            // Every notice message passed to callback_CommShowNoticeMessage goes through this
            // pattern, so each one ends with CRLF.
            string formatstring = "{0}\r\n";
            string message = "";
            string status_value = "";
            string error_message = "";
            // These suffixes are appended to the current step's status_value, so a failure message
            // names the step that failed, e.g. "Controller process update" + failed.
            string failed = YBI18N.Get_I18N_String(" failed!");
            string success = YBI18N.Get_I18N_String(" successed!");
            // Holds the firmware file and its md5/rel file, each paired with the remote directory
            // it must be uploaded to.
            List<GobalData.FTP_FileList> filelist = new List<GobalData.FTP_FileList>();
            string workpath = "";
            bool ftp_dir_relative = false;
            string ftplist_aimpath = "";
            YBProgram.YBScreen screen = screensendinfo.yb_screen;
            // mylp is reused for every status update sent to screensendinfo.hwnd; szShowInfo and
            // enum_SendStatus always hold the most recent step, which is what the window sees on
            // each SendMessage.
            GobalData.My_lParam mylp = new GobalData.My_lParam();
            // netclient stays 0 until a login succeeds; every logout and later library call uses
            // whatever handle the latest login returned.
            uint netclient = 0;
            // Total byte count of both uploaded files, later passed to YQ_App_Get so the
            // controller knows how much to fetch.
            int download_file_size = 0;
            YQLedNetServerLib.return_type rth = new YQLedNetServerLib.return_type();
            
            try
            {
                // The status starts as Sending and is only switched to Failed, UnCompatible or
                // Sucessed at the end of a branch.
                mylp.enum_SendStatus = GobalData.SendStatus.Send_Sending;
                // Firmware.pack文件存在，则发送
                breturn = File.Exists(firmware_file);
                // A missing firmware file fails before any network session is opened, so this
                // branch has no logout.
                if (!breturn)
                {
                    status_value = YBI18N.Get_I18N_String("Unable to open an invalid file, please try again!");
                    mylp.szShowInfo = status_value;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    message = string.Format(formatstring, status_value);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    _errormsg = status_value;
                    _errorcode = "UnKnown Code";
                    return breturn;
                }

                status_value = YBI18N.Get_I18N_String("Establish communication with the controller");
                message = string.Format(formatstring,
                    Convert.ToString(String.Format("{0}", status_value)) + " ......");
                mylp.szShowInfo = String.Format("{0}", status_value) + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                YQLedNetServerLib.YQ_LedNet_PingInfo pinginfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string log = "";
                // The login's own log text becomes the displayed failure reason; no logout is
                // attempted here because the session never opened.
                breturn = YB_LedNet_Login(screensendinfo, ref netclient, ref rth, ref pinginfo, true, ref log);
                if (!breturn || rth.r_status != 0)
                {
                    mylp.szShowInfo = log;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    return false;
                }
                // The running controller's version comes from the ping info filled in by the login
                // and is decoded as ASCII bytes; it is compared as a string with the rel header
                // below.
                string controller_firmware_ver = System.Text.Encoding.ASCII.GetString(pinginfo.FirmwareVersion);
                status_value = YBI18N.Get_I18N_String("Detect the compatibility of firmware version");
                message = string.Format(formatstring, status_value + " ......");
                mylp.szShowInfo = status_value + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }

                //打开MD5文件，获取固件适用版本
                GobalData.YB_Firmware_Rel_Header firmware_md5header = new GobalData.YB_Firmware_Rel_Header();
                // The rel/md5 file header supplies the version the package contains; from here on
                // a session is open, so every failure path logs out before returning.
                breturn = GobalData.YB_Read_REL_File_Header(firmware_md5file, out firmware_md5header);
                if (!breturn)
                {
                    message = string.Format(formatstring, Convert.ToString(status_value) + failed);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                    _errormsg = status_value + failed;
                    _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    mylp.szShowInfo = status_value + failed;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    return breturn;
                }
                else
                {
                    string controller_sub_ver = "";
                    string firmware_sub_ver = "";
                    // Identical versions skip the upgrade entirely and report Sucessed; breturn is
                    // still true from the header read, so the method returns true.
                    if (controller_firmware_ver == firmware_md5header.FirmwareVersion)
                    {
                        message = string.Format(formatstring, YBI18N.Get_I18N_String("The current controller firmware version is consistent with the pre upgraded version, no upgrade!"));
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, message);
                        }
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        mylp.szShowInfo = message;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }
                    else
                    {
                        // The sub version is the two characters at index 6 and 7, e.g.
                        // "ABCDEF12XY" gives "12". A version shorter than 8 characters on either
                        // side clears breturn and falls into the generic failure branch below.
                        if (controller_firmware_ver.Length >= 8)
                        {
                            controller_sub_ver = controller_firmware_ver.Substring(6,2);
                        }
                        else
                        {
                            breturn = false;
                        }

                        if (firmware_md5header.FirmwareVersion.Length >= 8)
                        {
                            firmware_sub_ver = firmware_md5header.FirmwareVersion.Substring(6, 2);
                        }
                        else
                        {
                            breturn = false;
                        }
                    }

                    if (breturn)
                    {
                        // Mismatched sub versions abort with Send_UnCompatible instead of
                        // Send_Failed, and the controller's sub version fills the {0} placeholder
                        // of the message.
                        if (controller_sub_ver != firmware_sub_ver)
                        {
                            breturn = false;
                            status_value = YBI18N.Get_I18N_String("Detection system connected to the controller and the pre-upgrade controller program sub version is inconsistent, reload the controller program version type <V******{0}>!");
                            message = String.Format(status_value, controller_sub_ver);
                            if (callback_CommShowNoticeMessage != null)
                            {
                                callback_CommShowNoticeMessage(ip, message);
                            }
                            _errormsg = this.m_LedShow_Comm.Error_Message;
                            _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                            YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                            mylp.szShowInfo = message;
                            mylp.enum_SendStatus = GobalData.SendStatus.Send_UnCompatible;
                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                            return breturn;
                        }
                    }
                    else
                    {
                        message = string.Format(formatstring, Convert.ToString(status_value) + failed);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, message);
                        }
                        _errormsg = this.m_LedShow_Comm.Error_Message;
                        _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }
                }

                //控制器升级工作目录
                if (screen.network_mode == 0 || screen.network_mode == 2)
                {
                    YQLedNetServerLib.YQ_LedNet_Property_Info wpinfo = new YQLedNetServerLib.YQ_LedNet_Property_Info();
                    //获取整机固件升级的工作目录
                    breturn = GobalData.g_ledcomm.YQ_Conf_QueryProperty(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth, "work_path_at", ref wpinfo);
                    if (!breturn || rth.r_status != 0)
                    {
                        message = string.Format(formatstring, Convert.ToString(status_value) + failed);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, message);
                        }
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        _errormsg = status_value + failed;
                        _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }
                    workpath = wpinfo.propertyVal;
                    ftp_dir_relative = false;

                }
                else if (screen.network_mode == 1)
                {
                    workpath = screen.remote_ftp_dir;
                    ftp_dir_relative = true;
                }

                // Both files go to "/" + workpath + "/onbonbx/update/", e.g. workpath "data" gives
                // "/data/onbonbx/update/".
                string batchfile_fullname = string.Concat("/", workpath, "/onbonbx/update/");
                download_file_size = Get_File_Size(firmware_file);
                download_file_size += Get_File_Size(firmware_md5file);
                // The same flist variable is filled twice, once with the firmware file and once
                // with the rel file; both entries point at the same remote directory.
                GobalData.FTP_FileList flist = new GobalData.FTP_FileList();
                flist.LocateFile = firmware_file;
                flist.Ftp_Dir = batchfile_fullname;
                filelist.Add(flist);
                flist.LocateFile = firmware_md5file;
                flist.Ftp_Dir = batchfile_fullname;
                filelist.Add(flist);

                status_value = YBI18N.Get_I18N_String("Controller process update");
                message = string.Format(formatstring, status_value + " ......");
                mylp.szShowInfo = status_value + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);

                // In modes 0 and 2 the command session is closed before uploading straight to the
                // controller's FTP. In mode 1 it stays open because netclient is used afterwards
                // to make the controller fetch from the FTP server.
                if (screen.network_mode == 0 || screen.network_mode == 2)
                {
                    YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                }


                if (screen.network_mode == 0 || screen.network_mode == 2)
                {
                    status_value = YBI18N.Get_I18N_String("Upload firmware to the controller by FTP");
                }
                else if (screen.network_mode == 1)
                {
                    status_value = YBI18N.Get_I18N_String("Upload firmware to the FTP server");
                }

                message = string.Format(formatstring, status_value + " ......");
                mylp.szShowInfo = status_value + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }
                // Uploads every entry of filelist with the chosen host, port and credentials; a
                // failure is reported through callback_CommShowExcuteResult with the FTPUpload
                // code in hex, as well as through YB_Comm_MessageNotcie.
                breturn = YB_UpLoad_FileList_To_FtpServer(screensendinfo, filelist, ftpip, ftpport, ftpuser, ftppwd, ftp_dir_relative);
                if (!breturn)
                {
                    if (callback_CommShowExcuteResult != null)
                    {
                        callback_CommShowExcuteResult(ip, YBOperateCode.FTPUpload.ToString("X"), YBResult.Failed, status_value + failed);
                    }
                    message = status_value + failed;
                    YB_Comm_MessageNotcie(ip, message);
                    mylp.szShowInfo = status_value + failed;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    return breturn;
                }

                // Minutes to wait for the controller to apply the update before reconnecting: 1
                // when files went straight to the controller, raised to 2 after the mode-1 fetch.
                int downloadtimeout = 1;
                if (screen.network_mode == 1)
                {
                    //On-Board通过FTP
                    status_value = YBI18N.Get_I18N_String("FTP server ready to synchronize data to the controller");
                    message = string.Format(formatstring, status_value + " ......");
                    mylp.szShowInfo = status_value + " ......";
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    //通知控制器下载固件包
                    breturn = GobalData.g_ledcomm.YQ_App_Get(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth, download_file_size);
                    if (!breturn || rth.r_status != 0)
                    {
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }

                    // Pauses 3 seconds after YQ_App_Get before the first progress query.
                    Thread.Sleep(3000);
                    // A download whose progress stays the same for a minute has stalled and fails
                    // below.
                    DateTime progresstime = DateTime.Now;
                    //开始询问下载状态，每秒轮询一次，直到下载进度达到100%
                    for (byte count = 0; count < 100; )
                    {
                        byte downloadType = 2;
                        // lastcount snapshots the percentage before the query so a changed value
                        // can reset progresstime.
                        byte lastcount = count;
                        //获取下载进度百分比
                        status_value = YBI18N.Get_I18N_String("Is synchronous FTP server data to the controller({0}%)");
                        status_value = string.Format(status_value, count);
                        message = string.Format(formatstring, status_value + " ......");
                        mylp.szShowInfo = status_value + " ......";
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        breturn = GobalData.g_ledcomm.YQ_RMGetFileDownloadState(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth, downloadType, ref count);
                        if (count != lastcount)
                        {
                            progresstime = DateTime.Now;
                        }
                        else if (DateTime.Now - progresstime > TimeSpan.FromMinutes(1))
                        {
                            breturn = false;
                        }
                        if (!breturn || rth.r_status != 0)
                        {
                            YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                            mylp.szShowInfo = status_value + failed;
                            mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                            GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                            return breturn;
                        }

                        // Shows the newly reported percentage, then waits 1 second, so the
                        // controller is polled about once per second plus the query time.
                        status_value = YBI18N.Get_I18N_String("Is synchronous FTP server data to the controller({0}%)");
                        status_value = string.Format(status_value, count);
                        message = string.Format(formatstring, status_value + " ......");
                        mylp.szShowInfo = status_value + " ......";
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        Thread.Sleep(1000);
                    }

                    status_value = YBI18N.Get_I18N_String("Controller process update");
                    message = string.Format(formatstring, status_value + " ......");
                    mylp.szShowInfo = status_value + " ......";
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    //通知控制器进行升级
                    breturn = GobalData.g_ledcomm.YQ_RMSyncData(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                    if (!breturn || rth.r_status != 0)
                    {
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }

                    breturn = GobalData.g_ledcomm.YQ_App_Update(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                    
                    if (!breturn || rth.r_status != 0)
                    {
                        YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                        return breturn;
                    }
                    
                    downloadtimeout = 2;
                }

                status_value = YBI18N.Get_I18N_String("Controller process update");
                // Builds a text such as "Controller process update(Probably need 2 minutes)" from
                // the downloadtimeout chosen above.
                error_message = YBI18N.Get_I18N_String("Probably need {0} minutes");
                error_message = string.Format(error_message, downloadtimeout);
                error_message = status_value + "(" + error_message + ")";
                message = string.Format(formatstring, error_message + " ......");
                mylp.szShowInfo = error_message + " ......";
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }

                //升级的时间大约需几分钟
                DateTime boottime = System.DateTime.Now.AddMinutes(downloadtimeout);
                
                //等待控制器升级完成后再重新连接
                while (boottime > System.DateTime.Now)
                {
                    Thread.Sleep(100);
                }

                // Logs in again after the controller's update; netclient is overwritten with the
                // new handle, and a failure returns without a logout, as with the first login.
                breturn = YB_LedNet_Login(screensendinfo, ref netclient, ref rth, ref pinginfo, true, ref log);
                if (!breturn || rth.r_status != 0)
                {
                    mylp.szShowInfo = log;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
                    return false;
                }

                YBLedShowCommCSharp.YB_LedCard_App_Info appInfo = new YBLedShowCommCSharp.YB_LedCard_App_Info();
                // Queries the running application's info with a 15-second timeout. Success
                // requires its Version to equal the version in the rel header; any other version,
                // or a failed query, ends as Send_Failed.
                breturn = App_QueryCurrInfo(netclient, 15, ref appInfo);
                if (breturn)
                {
                    if (appInfo.Version != firmware_md5header.FirmwareVersion)
                    {
                        breturn = false;
                        message = string.Format(formatstring, Convert.ToString(status_value) + failed);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, message);
                        }
                        _errormsg = this.m_LedShow_Comm.Error_Message;
                        _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        mylp.szShowInfo = status_value + failed;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                    }
                    else
                    {
                        message = string.Format(formatstring, Convert.ToString(status_value) + success);
                        if (callback_CommShowNoticeMessage != null)
                        {
                            callback_CommShowNoticeMessage(ip, message);
                        }
                        mylp.szShowInfo = status_value + success;
                        mylp.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                    }
                }
                else
                {
                    message = string.Format(formatstring, Convert.ToString(status_value) + failed);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    _errormsg = this.m_LedShow_Comm.Error_Message;
                    _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    mylp.szShowInfo = status_value + failed;
                    mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                }


                // All three verification outcomes share this logout, and the final status set
                // above is sent to the window only after it.
                YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
            }
            catch (Exception ex)
            {
                // The exception text is appended to the last step's status. szShowInfo is not
                // updated, so the window keeps the text of the step that was running while its
                // status becomes Failed.
                message = string.Format(formatstring, Convert.ToString(status_value) + failed + ex.Message);
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }
                YB_LedNet_Logout(screensendinfo, netclient, ref rth);
                breturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                mylp.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                GobalData.SendMessage(screensendinfo.hwnd, SEND_STATUS_MSG, screensendinfo.yb_screen.csGuid, ref mylp);
            }
            return breturn;
        }

        /// <summary>
        /// 创建DynamicBatch.bin文件
        /// </summary>
        /// <param name="ftpappdir">应用程序目录</param>
        /// <param name="ftpappname">应用程序文件名</param>
        /// <param name="batchfullname">批处理目录全路径</param>
        /// <returns>是否成功</returns>
        private bool YB_Create_BatchFile(string ftpappdir, string ftpappname, string batchfullname)
        {
            string appdir = ftpappdir;
            string appfile = ftpappname;
            bool breturn = false;
            // Passes the directory, file name and batch path to UserBatchCMD.FirmwareUpdate with
            // fixed extra arguments 0 and "", and returns its result unchanged.
            breturn = UserBatchCMD.FirmwareUpdate(appdir, appfile, batchfullname,0,"");
            return breturn;
        }

        /// <summary>
        /// 异步模式下发送LOGO控制
        /// </summary>
        /// <param name="screensendinfo">屏幕详细</param>
        /// <param name="logopath">LOGO路径</param>
        /// <param name="aimpath">输出位置</param>
        /// <returns>是否成功</returns>
        public bool YB_Comm_Set_Logo(YBProgram.YBScreenSendInfo screensendinfo, string logopath, string aimpath)
        {
            bool breturn = false;
            string formatstring = "{0}\r\n";
            string message = "";
            string value = "";
            string ip = screensendinfo.yb_screen.ip;

            //udp 通信IP，文件下载方式的IP
            string ftpip = screensendinfo.yb_screen.ftp_ip;
            int ftpport = screensendinfo.yb_screen.ftp_port;

            // Host selection mirrors the upgrade, but modes 0 and 2 do not override the port, so
            // they keep the screen's ftp_port.
            if (screensendinfo.yb_screen.network_mode == 0)
            {
                ftpip = screensendinfo.yb_screen.ip;
            }
            else if (screensendinfo.yb_screen.network_mode == 1)
            {
                ftpip = screensendinfo.yb_screen.ftp_ip;
                ftpport = screensendinfo.yb_screen.ftp_port;
            }
            else if (screensendinfo.yb_screen.network_mode == 2)
            {
                ftpip = screensendinfo.yb_screen.ddns;
            }
            int tcpport = screensendinfo.yb_screen.tcp_port;
            string ftpuser = screensendinfo.yb_screen.user;
            string ftppwd = screensendinfo.yb_screen.pwd;
            try
            {
                //Logo.bon文件是否存在
                string logopath_bonfile = logopath + "\\logo.bon";
                breturn = File.Exists(logopath_bonfile);
                // A missing logo file returns before any connection and sets only
                // _errormsg/_errorcode; no callback is raised.
                if (!breturn)
                {
                    value = YBI18N.Get_I18N_String("Unable to open an invalid file, please try again!");
                    _errormsg = value;
                    _errorcode = "UnKnown Code";
                    return breturn;
                }

                //以上条件满足，发送相关内容
                uint netclient = 0;
                YQLedNetServerLib.return_type rth = new YQLedNetServerLib.return_type();
                YQLedNetServerLib.YQ_LedNet_PingInfo pinginfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string log = "";
                // This first login only checks that the controller answers; its session is logged
                // out and the client destroyed right after, before the upload starts.
                breturn = YB_LedNet_Login(screensendinfo, ref netclient, ref rth, ref pinginfo, false, ref log);
                if (!breturn || rth.r_status != 0)
                {
                    message = string.Format(formatstring, log);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    return false;
                }

                GobalData.g_ledcomm.YQ_UserLogout(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                GobalData.g_ledcomm.YQ_DestroyClient(netclient);
                ArrayList myarraylist = new ArrayList();
                // YB_UpLoad_Pack_To_SDCard transfers the logo directory for the SetLogo thread
                // type and fills myarraylist by ref; the list is not read afterwards in this
                // method.
                breturn = YB_UpLoad_Pack_To_SDCard(screensendinfo, logopath, aimpath, LedCommThreadType.SetLogo, ref myarraylist);
                if (!breturn)
                {
                    message = string.Format(formatstring, "FTP上传Logo文件失败！"); ;
                    if (callback_CommShowExcuteResult != null)
                    {
                        // Upload failure is reported through callback_CommShowExcuteResult with
                        // operate code "FF03", not through the notice callback.
                        callback_CommShowExcuteResult(ip, "FF03", YBResult.Failed, "FTP Upload Logo File");
                    }
                    _errormsg = "FTP Upload Logo File Failed!";
                    _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    return breturn;
                }

                // A second session is opened after the upload to issue the boot-logo setting.
                breturn = YB_LedNet_Login(screensendinfo, ref netclient, ref rth, ref pinginfo, false, ref log);
                if (!breturn || rth.r_status != 0)
                {
                    message = string.Format(formatstring, log); ;
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    return false;
                }

                // The controller is pointed at this fixed path, which is passed together with the
                // value 1 to YQ_Conf_SetBootLogo.
                string setvalue = "/share/logo.bon";

                breturn = GobalData.g_ledcomm.YQ_Conf_SetBootLogo(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth, 1, setvalue);
                if (!breturn || rth.r_status != 0)
                {
                    // Each exit after a successful login logs out and destroys the client before
                    // reporting.
                    GobalData.g_ledcomm.YQ_UserLogout(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                    GobalData.g_ledcomm.YQ_DestroyClient(netclient);
                    //设置开机Logo失败
                    message = string.Format(formatstring, YBI18N.Get_I18N_String("Set Logo failed!"));
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, message);
                    }
                    return false;
                }

                GobalData.g_ledcomm.YQ_UserLogout(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                GobalData.g_ledcomm.YQ_DestroyClient(netclient);
                message = string.Format(formatstring, YBI18N.Get_I18N_String("Set Logo Successed!"));
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }
            }
            catch (Exception ex)
            {
                // No logout happens here, so a session opened before the exception is left to the
                // library.
                breturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                message = string.Format(formatstring, YBI18N.Get_I18N_String("Set Logo failed!"));
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, message);
                }
            }
            return breturn;
        }

        /// <summary>
        /// 异步模式下发送屏体开关命令
        /// </summary>
        /// <param name="screensendinfo">屏幕详细</param>
        /// <param name="status">屏体开关状态</param>
        /// <returns>是否成功</returns>
        public bool YB_Comm_Screen_TurnOnOff(YBProgram.YBScreenSendInfo screensendinfo, int status)
        {
            bool breturn = false;
            string value = "";
            string formatstring = "{0}\r\n";
            string ip = screensendinfo.yb_screen.ip;
            try
            {
                uint netclient = 0;
                YQLedNetServerLib.return_type rth = new YQLedNetServerLib.return_type();
                YQLedNetServerLib.YQ_LedNet_PingInfo pinginfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                string log = "";

                // A login failure is reported twice: as a notice and as a task end with the
                // ScreenTurnOnOff operate code in hex.
                breturn = YB_LedNet_Login(screensendinfo, ref netclient, ref rth, ref pinginfo, false, ref log);
                if (!breturn || rth.r_status != 0)
                {
                    value = string.Format(formatstring, log);
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, value);
                    }
                    if (callback_CommTaskEnd != null)
                    {
                        callback_CommTaskEnd(ip, YBOperateCode.ScreenTurnOnOff.ToString("X"), YBResult.Failed, value);
                    }
                    return false;
                }

                // status is cast to byte, so only its low 8 bits are sent, e.g. 257 becomes 1 in
                // an unchecked context. The messages below treat only 1 as "On" and every other
                // value as "Off".
                breturn = GobalData.g_ledcomm.YQ_Conf_ForceSwitchScreen(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth, (byte)status);

                if (!breturn || rth.r_status != 0)
                {
                    if (status == 1)
                    {
                        value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn On the screen failed!"));
                    }
                    else
                    {
                        value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn Off the screen failed!"));
                    }
                    if (callback_CommShowNoticeMessage != null)
                    {
                        callback_CommShowNoticeMessage(ip, value);
                    }
                    _errormsg = value;
                    // A failed switch command sets the fixed error code "FF0304" rather than a
                    // code taken from the library.
                    _errorcode = "FF0304";
                    GobalData.g_ledcomm.YQ_UserLogout(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                    GobalData.g_ledcomm.YQ_DestroyClient(netclient);
                    if (callback_CommTaskEnd != null)
                    {
                        callback_CommTaskEnd(ip, YBOperateCode.ScreenTurnOnOff.ToString("X"), YBResult.Failed, value);
                    }
                    return false;
                }
                // The session is closed before the success callbacks run, so a handler that starts
                // another operation does not find this session open.
                GobalData.g_ledcomm.YQ_UserLogout(netclient, GobalData.DEFULT_TIMEOUT_SEC, ref rth);
                GobalData.g_ledcomm.YQ_DestroyClient(netclient);

                if (status == 1)
                {
                    value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn On the screen success!"));
                }
                else
                {
                    value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn Off the screen success!"));
                }
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, value);
                }
                if (callback_CommTaskEnd != null)
                {
                    callback_CommTaskEnd(ip, YBOperateCode.ScreenTurnOnOff.ToString("X"), YBResult.Success, value);
                }
            }
            catch (Exception ex)
            {
                // The catch picks its On/Off wording from status just as the normal path does, and
                // also signals task end so callers waiting on callback_CommTaskEnd are not left
                // waiting.
                breturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                if (status == 1)
                {
                    value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn On the screen failed!"));
                }
                else
                {
                    value = string.Format(formatstring, YBI18N.Get_I18N_String("Turn Off the screen failed!"));
                }
                if (callback_CommShowNoticeMessage != null)
                {
                    callback_CommShowNoticeMessage(ip, value);
                }
                if (callback_CommTaskEnd != null)
                {
                    callback_CommTaskEnd(ip, YBOperateCode.ScreenTurnOnOff.ToString("X"), YBResult.Failed, value);
                }
            }
            return breturn;
        }
        /// <summary>
        /// 设置控制器IP
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="subnetmask">子网掩码</param>
        /// <param name="gateway">默认网关</param>
        /// <param name="port">端口号</param>
        /// <param name="head">包头</param>
        /// <returns>是否成功</returns>
        public bool YB_Comm_Set_LedCard_IP(string ip, string subnetmask, string gateway, int port, YBLedShowCommCSharp.YB_Pack_Head head)
        {
            bool breturn = false;
            try
            {
                // The IP mode and the UDP port come from the global default FTP settings, not from
                // parameters; the caller's port argument is the new port sent to the controller.
                int setmode = GobalData.gdata_YB_FTP_Default_Value_Settings.IP_mode;
                int udpport = GobalData.gdata_YB_FTP_Default_Value_Settings.Udp_port;
                // Resolves the local host name and takes its first address; a resolution failure
                // throws and is caught below as "UnKnown Code".
                IPHostEntry ihe1 = Dns.Resolve(Dns.GetHostName());
                string ip1 = ihe1.AddressList[0].ToString();
                int tcpconnect = 0;
                // Opens a TCP connection to the controller's current IP on the UDP port from the
                // settings; tcpconnect receives the connection id and is passed to
                // YB_Net_SetEthernetIP using the asynchronous protocol.
                breturn = this.m_LedShow_Comm.YB_CsConn(ip, udpport, (int)YBConnectMode.TCPONLYONE, head, ref tcpconnect);
                if (breturn)
                {
                    breturn = this.m_LedShow_Comm.YB_Net_SetEthernetIP(setmode, ip, subnetmask, gateway, port, udpport, tcpconnect, (int)YBProtocolType.PROTOCOLTYPE_ASYN);
                    if (!breturn)
                    {
                        // Only a failed set copies the library's error message and code; a failed
                        // connection returns false without changing them.
                        _errormsg = this.m_LedShow_Comm.Error_Message;
                        _errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                breturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
            }
            return breturn;
        }

        /// <summary>
        /// 搜索控制
        /// </summary>
        /// <returns>是否成功</returns>
        public bool YB_Comm_Search_LedCard_IP()
        {
            bool breturn = false;
            try
            {
                int tcpconnect = 0;
                // Runs the library's network search with connection id 0 and the asynchronous
                // protocol, and returns its result directly.
                breturn = this.m_LedShow_Comm.YB_Net_NetworkSearch(tcpconnect, (int)YBProtocolType.PROTOCOLTYPE_ASYN);
            }
            catch (Exception ex)
            {
                breturn = false;
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
            }
            return breturn;
        }
        #endregion
    }
}
