/*
 * Sends a prepared program folder to an LED control card and makes the card play it, reporting
 * each step through the class's optional callbacks. YB_Comm_Play_PlayList opens a card session in
 * the way chosen by yb_screen.network_mode and checks model, firmware, screen size and free space.
 * It closes the session, uploads the files through YB_UpLoad_Pack_To_SDCard, logs in again, has
 * the card take up the files and set and play /lists/playlist_1.xml, then logs out.
 * YB_UpLoad_Pack_To_SDCard wraps an EdtFTPHelper, keeps it in m_EdtFTPhelper and polls its flags
 * until the transfer ends, and the tmp_edtFtp handlers pass its per-file events on. Failures set
 * the shared _errormsg and _errorcode fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;


using System.IO;
using YQLedNetServerLib;
using YBLedShowCommCSharp;

using ValneFen.YBProgram;
using ValneFen.ftp;
using System.Threading;

namespace ValneFen
{
    /// <summary>
    /// <see cref="YBLedPubComm"/> 广告机LED屏通讯假层及相应共公方法。
    /// </summary>
    public partial class YBLedPubComm
    {
        #region 视频卡网络通讯_播放节目相关

        /// <summary>
        /// 指定LED屏幕播放节目。(提交文件至LED控制卡，然后连接LED控制卡播放节目。)
        /// </summary>
        /// <param name="screensendinfo">待发送的LED屏幕信息。</param>
        /// <param name="ip">LED屏幕IP</param>
        /// <param name="port">控制卡窗口通讯端口。</param>
        /// <param name="ftp_port">控制卡FTP端口。</param>
        /// <param name="user">登录账号</param>
        /// <param name="pwd">登录密码</param>
        /// <param name="filepath">待发送位置。</param>
        /// <param name="aimpath">目标位置，为NULL时不发送。</param>
        /// <param name="storageMedia">存储介质（1：SD卡；2：USB）</param>
        /// <returns></returns>
        public bool YB_Comm_Play_PlayList( YBScreenSendInfo screensendinfo, string ip, int port, int ftp_port, string user, string pwd, string filepath, string aimpath,  YQ_LedNet_StorageMedia storageMedia)
        {
            // Result of the latest card call. It is the method's return value on the normal path
            // and is passed to the finished callback.
            bool bret = false;
            // Template that ends every notice message with CRLF before it is passed to
            // callback_CommShowNoticeMessage.
            string msg_tplate = "{0}\r\n";
            string lasmsg = "";
            //文件夹列表字符，用于通知器提示用户本次要发送的文件列表。
            string prjliststr = "";

            // Card-side path of the playlist. Both the set-playlist call and the play call near
            // the end use it.
            string remotefilename = @"/lists/playlist_1.xml";
            //控制文件发送进度
            int FTP_total_startvalue = 1;
            // The card client's handle; 0 until a client is created.
            uint dwhand = 0;
            //显示控制卡返回的电屏应答状态信息。
            return_type retMsg = new return_type();
           
            // Any exception thrown in this block, for example from a missing programs folder or a
            // card library call, lands in the catch below. The catch reports it and records it in
            // _errormsg and _errorcode.
            try
            {
                // With no target location nothing is sent. This return, like every return inside
                // the try, comes before the final callback_CommPlayProgramFinshed call.
                if (aimpath == null)
                    return false;

                // FTP_total_startvalue records the chosen medium: 1 for SD, 2 for USB. It decides
                // the disk name queried, the space message and the work-path comparisons later on.
                // Any other storageMedia value keeps the default of 1, so it is handled as SD.
                if (storageMedia == YQ_LedNet_StorageMedia.StorgeSoftSd)
                {
                    FTP_total_startvalue = 1;
                }
                else if (storageMedia == YQ_LedNet_StorageMedia.StorgeSoftUsb)
                {
                    FTP_total_startvalue = 2;
                }
                #region 获取本次文件发送列表

                // The program folders sit under filepath\programs. Their count, dircount, is later
                // sent to the card in mode 1.
                string filelist_folder = filepath + @"\programs";

                // DirectoryInfo.GetDirectories throws DirectoryNotFoundException when the programs
                // folder is missing, which sends control to the catch block.
                DirectoryInfo idir = new DirectoryInfo(filelist_folder);
                DirectoryInfo[] dirlist = idir.GetDirectories();
                int dircount = dirlist.Length;
                // Builds a comma-separated list of folder names with no trailing comma. For
                // folders A, B and C, the first two add "A," and "B," and the last adds "C",
                // giving "A,B,C". With no folders the list stays empty.
                for (int i = 0; i < dircount; i++)
                {
                    if (i < dircount - 1)
                    {
                        prjliststr = prjliststr + @dirlist[i].Name + @",";
                    }
                    else if (i == dircount - 1)
                    {
                        prjliststr += @dirlist[i].Name;
                    }
                }

                #endregion

                #region  事件通知器通知开始播放节目。

                // Tells listeners that the task has started, with the operation code as hex text
                // and the folder list.
                if (callback_CommTaskStart != null)
                    callback_CommTaskStart(ip, YBOperateCode.PlayProgramStart.ToString("X"), YBResult.Success, " Start Play Program Task, " + prjliststr);

                #endregion

                #region 连接控制卡
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Working with TCP connection to control card..."));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                // Mode 3 first connects through YQ_LedVan_ConnectTo by the screen's seq_id. If
                // that fails it retries up to 10 more times, one second apart, so it tries at most
                // 11 times over about ten seconds.
                if (screensendinfo.yb_screen.network_mode == 3)
                {
                    bret = GobalData.g_ledcomm.YQ_LedVan_ConnectTo(screensendinfo.yb_screen.seq_id);
                    int conncount = 0;
                    //如果连接失败重试10 次
                    while (!bret && conncount < 10)
                    {
                        Thread.Sleep(1000);
                        bret = GobalData.g_ledcomm.YQ_LedVan_ConnectTo(screensendinfo.yb_screen.seq_id);
                        conncount++;
                    }

                    // After all the retries fail, the connection error is reported and the card
                    // library's error code is recorded.
                    if (!bret)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);

                        if (callback_CommShowExcuteResult != null)
                            callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                        //表示操作失败，并进行错误提示
                        _errormsg = @"TCP Connection Failed!";
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        return false;
                    }
                    // GetCardIp overwrites the local ip through ref. From here on, notices and
                    // client creation use the card's reported address.
                    bret = GobalData.g_ledcomm.YQ_LedVan_GetCardIp(screensendinfo.yb_screen.seq_id, ref ip);
                    if (!bret)
                    {
                         lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip , lasmsg);

                        if (callback_CommShowExcuteResult != null)
                            callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                        //表示操作失败，并进行错误提示
                        _errormsg = @"TCP Connection Failed!";
                        _errorcode = m_LedShow_Comm.Error_Code.ToString();
                        return false;
                    }
                    // Stores the reported address on the screen. In modes 0 and 3,
                    // YB_UpLoad_Pack_To_SDCard reads yb_screen.ip as the FTP host.
                    screensendinfo.yb_screen.ip = ip;
                }

                // Picks how the client handle is obtained. Modes 0 and 3 connect by IP and port,
                // mode 1 takes a handle from get_screen_dwhand with the shared g_ybcommsock, and
                // mode 2 connects by the stored DDNS name with the port as text.
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3)
                {
                    // The returned value is the client handle used by every later card call. Zero
                    // means the client could not be created, which is checked below.
                    dwhand = GobalData.g_ledcomm.YQ_CreateClient(ip, (uint)port, new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                else if (screensendinfo.yb_screen.network_mode == 1)
                {
                    // Only in this mode is the handle not created here. That is why the login
                    // failure path calls YQ_DestroyClient only for modes 0, 2 and 3.
                    dwhand = get_screen_dwhand(screensendinfo.yb_screen, GobalData.g_ybcommsock);
                }
                else if (screensendinfo.yb_screen.network_mode == 2)
                {
                    string ddns = screensendinfo.yb_screen.ddns;
                    dwhand = GobalData.g_ledcomm.YQ_CreateClientByName(ddns, port.ToString(), new YQLedNetServerLib.LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }


                // Zero means no client. It covers a failed create and any network_mode outside 0
                // to 3, because such a mode leaves dwhand at its initial 0.
                if (dwhand == 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);

                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                    //表示操作失败，并进行错误提示
                    _errormsg = @"TCP Connection Failed!";
                    _errorcode = m_LedShow_Comm.Error_Code.ToString();
                    return false;
                }
                // Passes the address and handle to callback_CommConnSocketInfo. YQ_SetDevParam
                // then sets addressing, protocol, device type and encryption on the handle before
                // any request is sent.
                callback_CommConnSocketInfo( ip,dwhand);
                //通知已经连接了控制卡。
                GobalData.g_ledcomm.YQ_SetDevParam(dwhand,screensendinfo.yb_screen.DstAddr,screensendinfo.yb_screen.SrcAddr,screensendinfo.yb_screen.ProtocolVer,screensendinfo.yb_screen.ProtocolType,(short)screensendinfo.yb_screen.device_type,screensendinfo.yb_screen.EncryptionType);
                #endregion



                //应用层登录
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Are logining control card..."));
                // Every card request below is judged the same way: bret is whether the call itself
                // worked, and retMsg.r_status must also be 0 for the card to have accepted it.
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                // Application-level login with the caller's account, limited by
                // GobalData.DEFULT_TIMEOUT_SEC.
                bret = GobalData.g_ledcomm.YQ_UserLogin(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, user, pwd);

                if (!bret || retMsg.r_status != 0)
                {
                    // A login refused with r_error 17 is reported as a controller model mismatch.
                    // Any other refusal gets the general login failure message.
                    if (retMsg.r_error == 17)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Controller model mismatch, file send failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                        // A client created in this method (modes 0, 2, 3) is destroyed on login
                        // failure. The mode 1 handle was supplied by get_screen_dwhand and is left
                        // alone.
                        if(screensendinfo.yb_screen.network_mode ==0||  screensendinfo.yb_screen.network_mode ==2 || screensendinfo.yb_screen.network_mode == 3) 
                             GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                        return false;
                    }
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Logining control card failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                    if(screensendinfo.yb_screen.network_mode ==0||  screensendinfo.yb_screen.network_mode ==2 || screensendinfo.yb_screen.network_mode == 3) 
                        GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                    return false;
                }

                #region 发送Ping 包确认套屏参数

                 lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Is Ping control card..."));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);


                int dev_type = 0;
                ArrayList getInfoList = new ArrayList();
                int platform = 0;
                // The ping uses a 15 second timeout and fills getInfoList with the card's reply
                // entries.
                bret = Send_Ping(dwhand, 15, ref retMsg, ref getInfoList,ref platform);
                if (!bret || retMsg.r_status != 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Ping control card failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, "030A", YBResult.Failed, "Ping " + ip);
              
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    return false;
                }
                // Only the first reply entry is used. It supplies the firmware version bytes, the
                // controller type and the screen size.
                YQ_LedNet_PingInfo pingInfo = (YQ_LedNet_PingInfo)getInfoList[0];
                // The firmware version arrives as bytes and is turned into text with ASCII
                // decoding for the compatibility check.
                string real_firm_num = System.Text.Encoding.ASCII.GetString(pingInfo.FirmwareVersion);
                dev_type = pingInfo.ControllerType;
                int soft_width = pingInfo.ScreenWidth;
                int soft_height = pingInfo.ScreenHeight;

                //判断设备类型是否相同。
                if (screensendinfo.yb_screen.device_type != dev_type)
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Controller model mismatch, file send failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);

                    return false;
                }
                if (!this.Get_Firmware_Compatible(real_firm_num, screensendinfo.yb_screen))
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware."));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
               
                    return false;
                }
                //判断屏幕大小是否相同
                if (screensendinfo.yb_screen.soft_width != soft_width || screensendinfo.yb_screen.soft_height != soft_height)
                {
                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Screen size does not match, play file send failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                
                    return false;
                }
#endregion

                #region 备用停止播放节目

                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Stop playing program..."));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                // Stops any running program before files are replaced. A refusal ends the task
                // with code 8003.
                bret = GobalData.g_ledcomm.YQ_Program_Stop(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                if (!bret || retMsg.r_status != 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Stop playing program failed!"));

                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);

                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, "8003", YBResult.Failed, "Stop Program");

                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    return false;
                }
#endregion


                #region 查询磁盘信息
                //下面为搜索硬件中磁盘信息。
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Is checking control card storage medium..."));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                YQ_LedNet_DiskList disklist = new YQ_LedNet_DiskList();
                // The disk list must be readable, but only its success is checked. The per-medium
                // query below supplies the free space.
                bret = GobalData.g_ledcomm.YQ_RMQueryDiskList(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, ref disklist);
                if (!bret || retMsg.r_status != 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Check control card storage media list failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, "0420", YBResult.Failed, "Query DiskList");

                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    return false;
                }

                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Is checking SD card infos in control card..."));
                // The disk name follows the chosen medium: "sd" for 1, and "usb1" for 2 or
                // anything else.
                string disk = "";
                if (FTP_total_startvalue == 1)
                {
                    disk = "sd";
                }
                else
                {
                    disk = "usb1";
                }
                YQ_LedNet_DiskInfo diskinfo = new YQ_LedNet_DiskInfo();
                bret = GobalData.g_ledcomm.YQ_RMQueryDiskInfo(dwhand, disk, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, ref diskinfo);
                if (!bret || retMsg.r_status != 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Check control card specified storage medium information failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);

                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, "0421", YBResult.Failed, "Query DiskInfo");

                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    return false;
                }
                #endregion



                #region  预判文件大小，判断控制卡是否有足够空间。

                long file_len = 0;
                // Sums the size of everything under filepath. It is treated as bytes, given the MB
                // conversion in the message below.
                long lenfile = YBLedFormPubMethod.YB_Get_Folder_File_Size(filepath, ref file_len);

                // FreeSize is multiplied by 1024 to compare it in the same unit as lenfile. For
                // example, FreeSize 2048 gives 2,097,152.
                long availableFreeSpace = diskinfo.FreeSize * 1024L;

                if (lenfile > availableFreeSpace)
                {
                    string netbalm = GobalData.allcatalog.GetString(@"Send play file failed,{0} do not have enough storage,play file szie is {1}MB,storage now is {2}MB!");
                    // Integer division truncates to whole MB. A 5,500,000 byte package shows as 5
                    // MB, and free space under 1 MB shows as 0.
                    int filesize = (int)(lenfile / (1024 * 1024));
                    int availableFreeSize = (int)(availableFreeSpace / (1024 * 1024));
                    string totalsize = "";
                    if (FTP_total_startvalue == 1)
                    {
                        totalsize = string.Format(netbalm,"SD",filesize, availableFreeSize);
                    }
                    else
                    {
                        totalsize = string.Format(netbalm, "USB" ,filesize, availableFreeSize);
                    }

                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, totalsize);
                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip,"0421", YBResult.Failed, totalsize);

                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                    return false;
                }
#endregion



                #region 重置FTP服务器

                // Before uploading in modes 0, 2 and 3, the card's FTP server is reset, followed
                // by a 100 ms pause. Mode 1 uses a separately stored FTP address and skips this.
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3 || screensendinfo.yb_screen.network_mode == 2)
                {
                    GobalData.g_ledcomm.YQ_Conf_FtpServerReset(dwhand,GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                    Thread.Sleep(100);
                }

                #endregion

                #region 发送节目文件到硬件SD卡

                // The card session is closed before the FTP transfer. A new login is made after
                // the upload before further card commands are sent.
                YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);

                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"upload file to the program control card..."));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);
                //记录完成的发送列表。
                ArrayList uploadfinishedlist = new ArrayList();


                // Uploads the package to aimpath over FTP and waits until the transfer is over. It
                // returns true only if the transfer ended without an FTP error.
                bret = YB_UpLoad_Pack_To_SDCard(screensendinfo, filepath, aimpath, LedCommThreadType.PlayProgram, ref uploadfinishedlist);


                if (!bret)
                {
                    if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3 || screensendinfo.yb_screen.network_mode == 2)
                    {
                   
                        // Modes 0, 2 and 3 retry up to 10 times, so there are at most 11 uploads.
                        // Each retry logs in, resets the FTP server, waits 500 ms, logs out and
                        // uploads again.
                        for (int i = 0; i < 10 && !bret; i++)
                        {
                            //如果是SD连接，则进行重置
                            YQ_LedNet_PingInfo ret_msg = new YQ_LedNet_PingInfo();
                            string ret = "";
                            // A failed login during a retry ends the method at once. The message
                            // returned in ret is shown to the user.
                            bret = YB_LedNet_Login(screensendinfo, ref dwhand, ref retMsg, ref ret_msg, false,ref ret);
                            if (!bret)
                            {
                                lasmsg = string.Format(msg_tplate, ret);
                                if (callback_CommShowNoticeMessage != null)
                                    callback_CommShowNoticeMessage(ip, lasmsg);
                                return false;
                            }

                            GobalData.g_ledcomm.YQ_Conf_FtpServerReset(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                            Thread.Sleep(500);
                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);

                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"upload file to the program control card..."));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip , lasmsg);
                            bret = YB_UpLoad_Pack_To_SDCard(screensendinfo, filepath, aimpath, LedCommThreadType.PlayProgram, ref uploadfinishedlist);
                            if (bret) break;
                        }

                        if (!bret)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"FTP upload play file failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip , lasmsg);
                            if (callback_CommShowExcuteResult != null)
                                callback_CommShowExcuteResult(ip, "FF03", YBResult.Failed, "FTP Upload Program");

                            // Returns false after all retries fail. The session is already logged
                            // out, so no logout is needed here.
                            return bret;
                        }
                    }
                    else if (screensendinfo.yb_screen.network_mode == 1)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"FTP upload play file failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                        if (callback_CommShowExcuteResult != null)
                            callback_CommShowExcuteResult(ip,"FF03", YBResult.Failed, "FTP Upload Program");
                        return bret;
                    }
                }
#endregion
                //通过FTP发送文件后，需要重连。
                YQ_LedNet_PingInfo ledNetinfo = new YQ_LedNet_PingInfo();
                string ret1 = "";
                // Logs in again after the upload. Every later step uses the dwhand refreshed by
                // this call.
                bret = YB_LedNet_Login(screensendinfo, ref dwhand, ref retMsg, ref ledNetinfo, false, ref ret1);
                if (!bret)
                {
                    lasmsg = string.Format(msg_tplate, ret1);
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                    return false;
                }
                //也就reset了以后需要重连，也就是重置udp一次。


                #region 控制卡数据同步

                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3 || screensendinfo.yb_screen.network_mode == 2)
                {

                    // In modes 0, 2 and 3 the files already sit on the card's medium, so a data
                    // sync is all that is needed here.
                    GobalData.g_ledcomm.YQ_RMSyncData(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                }
                else if (screensendinfo.yb_screen.network_mode == 1)
                {

                    // Turns FTP_total_startvalue back into the storage medium enum for a possible
                    // work-path switch.
                    YQ_LedNet_StorageMedia storage_type = YQ_LedNet_StorageMedia.StorgeSoftSd;
                    if (FTP_total_startvalue == 1)
                    {
                        storage_type = YQ_LedNet_StorageMedia.StorgeSoftSd;
                    }
                    else if (FTP_total_startvalue == 2)
                    {
                        storage_type = YQ_LedNet_StorageMedia.StorgeSoftUsb;
                    }
                    
                    
                    YQ_LedNet_Property_Info workpath = new YQ_LedNet_Property_Info();
                    // Reads the card's current work path. Mode 1 must put the card on the chosen
                    // medium before it asks the card to download.
                    bret = GobalData.g_ledcomm.YQ_Conf_QueryProperty(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, "work_path_at", ref workpath);
                    if (!bret || retMsg.r_status != 0)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                
                        YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                        return false;
                    }
               
                    // Switches when the card and the chosen medium disagree. For example, work
                    // path "SD" with USB chosen (2) switches, as does any path starting with "US"
                    // with SD chosen (1). A work path shorter than two characters makes Substring
                    // throw, which lands in the catch.
                    if ((workpath.propertyVal.ToUpper() == "SD" && FTP_total_startvalue == 2) || (workpath.propertyVal.Substring(0, 2).ToUpper() == "US" && FTP_total_startvalue == 1))
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Switching controller work path ......"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                        // System initialize moves the card to storage_type. The card then has to
                        // be reached again before further commands.
                        bret = GobalData.g_ledcomm.YQ_Conf_SystemInitialize(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, storage_type);
                        if (!bret || retMsg.r_status != 0)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);
                      
                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                            return false;
                        }
                   
                        // Waits 3 seconds, then tries to log in about once a second for up to 15
                        // seconds. The next stop call is the step whose failure ends the task.
                        Thread.Sleep(3000);
                        bret = false;
                        DateTime f = DateTime.Now;
                        TimeSpan ts15s = new TimeSpan(0, 0, 15);
                        while (!bret && DateTime.Now - f < ts15s)
                        {
                            bret = YB_LedNet_Login(screensendinfo, ref dwhand, ref retMsg, ref ledNetinfo, false, ref lasmsg);


                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"upload file to the program control card..."));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);
                            Thread.Sleep(1000);

                        }
                        //停止播放。
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Stop playing program..."));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);

                        // Program playback is stopped again after the re-initialize, before the
                        // download request.
                        bret = GobalData.g_ledcomm.YQ_Program_Stop(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                        if (!bret || retMsg.r_status != 0)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Stop playing program failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);

                            if (callback_CommShowExcuteResult != null)
                                callback_CommShowExcuteResult(ip, "8003", YBResult.Failed, "Stop Program");

                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                            return false;
                        }
                    }


                    // Recomputes the size the card must download. It is only the programs folder
                    // plus lists\playlist_1.xml and lists\md5checklist.txt, not everything under
                    // filepath.
                    file_len = 0;
                    lenfile = YBLedFormPubMethod.YB_Get_Folder_File_Size(Path.Combine(filepath,"programs"), ref file_len);
                    string playlist_file = Path.Combine(filepath, "lists\\playlist_1.xml");
                    lenfile += YBLedFormPubMethod.YB_Get_File_Size(playlist_file);
                    string md5file = Path.Combine(filepath, "lists\\md5checklist.txt");
                    lenfile += YBLedFormPubMethod.YB_Get_File_Size(md5file);
                    // Cancels any pending download, waits a second and resets the progress shown
                    // to 0 before it starts a new one.
                    bret = GobalData.g_ledcomm.YQ_RMCancelDownloadFile(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                    Thread.Sleep(1000);
                    if (callback_CommUploadProgressChanged != null)
                        callback_CommUploadProgressChanged(ip, 0);
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Controller downloading play file ......"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);
                    // Asks the card to download the program files. It passes the number of program
                    // folders as a byte and the total size as a uint.
                    bret = GobalData.g_ledcomm.YQ_Program_Update(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, (byte)0, (byte)dircount, (uint)lenfile, new byte[0]);
                    if (!bret || retMsg.r_status != 0)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Controller download play file failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
            
                        YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                        return false;
                    }


                    Thread.Sleep(1000);
                    int count = 0;
                    byte percentVal = 0;
                    // Polls about once a second until the reported percentage reaches 100 or
                    // GobalData.g_bSendTag is cleared. If any poll fails, it cancels the download,
                    // logs out and returns false.
                    while (count < 100 && GobalData.g_bSendTag)
                    {
                        bret = GobalData.g_ledcomm.YQ_Program_GetUpdateRate(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, ref percentVal);
                        if (!bret || retMsg.r_status != 0)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Controller download play file failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);
                            GobalData.g_ledcomm.YQ_RMCancelDownloadFile(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);
                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                            return false;
                        }
                        // The card's percentage drives both the loop exit and the progress
                        // callback. A reply of 37 reports 37 and keeps polling, and 100 ends the
                        // loop.
                        count = percentVal;
                         if (callback_CommUploadProgressChanged != null)
                             callback_CommUploadProgressChanged(ip,count);
                        Thread.Sleep(1000);
                    }
                    //同步数据。
                    GobalData.g_ledcomm.YQ_RMSyncData(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg);

                }
                #endregion

                #region 发送指定播放列表
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Control card is set program list......"));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                // Points the card at /lists/playlist_1.xml. A refusal ends the task with code
                // 8001.
                bret = GobalData.g_ledcomm.YQ_Program_Setplaylist(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, remotefilename);
                if (!bret || retMsg.r_status != 0)
                {
                    lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Set playing list failed!"));
                    if (callback_CommShowNoticeMessage != null)
                        callback_CommShowNoticeMessage(ip, lasmsg);

                    if (callback_CommShowExcuteResult != null)
                        callback_CommShowExcuteResult(ip, "8001", YBResult.Failed, "Set PlayList");

                    YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);

                    return false;
                }

#endregion


                #region 播放指定播放列表
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3 || screensendinfo.yb_screen.network_mode == 2)
                { 
                
                    YQ_LedNet_Property_Info workpath = new YQ_LedNet_Property_Info();
                    // In modes 0, 2 and 3 the work path was not switched before this point, so it
                    // is checked here, just before playback.
                    bret = GobalData.g_ledcomm.YQ_Conf_QueryProperty(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, "work_path_at", ref workpath);
                    if (!bret || retMsg.r_status != 0)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                        YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                        return false;
                    }
               
                    // This test is the reverse of the mode 1 one: the playlist is played only when
                    // the work path already matches the chosen medium, "SD" with 1 or "US..." with
                    // 2.
                    if ((workpath.propertyVal.ToUpper() == "SD" && FTP_total_startvalue == 1) || (workpath.propertyVal.Substring(0, 2).ToUpper() == "US" && FTP_total_startvalue == 2))
                    {
                        bret = GobalData.g_ledcomm.YQ_Program_Playlist(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, remotefilename);
                        if (!bret || retMsg.r_status != 0)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);
                     
                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                            return false;
                        }
                   
                    }
                    else
                    {
                        YQ_LedNet_StorageMedia storage_type = YQ_LedNet_StorageMedia.StorgeSoftSd;
                        if (FTP_total_startvalue == 1)
                        {
                            storage_type = YQ_LedNet_StorageMedia.StorgeSoftSd;
                        }
                        else if (FTP_total_startvalue == 2)
                        {
                            storage_type = YQ_LedNet_StorageMedia.StorgeSoftUsb;
                        }

                        // On a mismatch the card is re-initialized to the chosen medium and no
                        // separate play call is made in this branch. Its result becomes bret.
                        bret = GobalData.g_ledcomm.YQ_Conf_SystemInitialize(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, storage_type);
                        if (!bret || retMsg.r_status != 0)
                        {
                            lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                            if (callback_CommShowNoticeMessage != null)
                                callback_CommShowNoticeMessage(ip, lasmsg);
                   
                            YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                            return false;
                        }
                    }
                }
                else if (screensendinfo.yb_screen.network_mode == 1)
                {
                    // Mode 1 already aligned the work path during the download step, so it plays
                    // the playlist directly.
                    bret = GobalData.g_ledcomm.YQ_Program_Playlist(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref retMsg, remotefilename);
                    if (!bret || retMsg.r_status != 0)
                    {
                        lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"Playing program failed!"));
                        if (callback_CommShowNoticeMessage != null)
                            callback_CommShowNoticeMessage(ip, lasmsg);
                   
                        YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);
                        return false;
                    }
                
                }
#endregion

                #region 通知器通知任务结束
                // Reports success and task end with the folder list, then closes the session last.
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString(@"File sent successfully!"));
                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip, lasmsg);

                if (callback_CommTaskEnd != null)
                    callback_CommTaskEnd(ip, YBOperateCode.PlayProgramEnd.ToString("X"), YBResult.Success, "End Play Program Task " + prjliststr);
                YB_LedNet_Logout(screensendinfo, dwhand, ref retMsg);

#endregion

            }
            catch (Exception ex)
            {
                // Exceptions are reported with code FF00 and YBResult.Unknown, and the exception
                // message becomes _errormsg. bret keeps whatever value it had when the exception
                // was thrown.
                lasmsg = string.Format(msg_tplate, GobalData.allcatalog.GetString( @"File send failed!"));

                if (callback_CommShowNoticeMessage != null)
                    callback_CommShowNoticeMessage(ip,lasmsg);

                if (callback_CommShowExcuteResult != null)
                    callback_CommShowExcuteResult(ip, "FF00", YBResult.Unknown, ex.Message);

                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";

            }

            // Reached only at the end of the try block or after the catch. The early returns
            // inside the try do not raise this callback.
            if (callback_CommPlayProgramFinshed != null)
                callback_CommPlayProgramFinshed(ip,bret, _errorcode,_errormsg);
#region 是否发送成功


            return bret;
#endregion
        }

#endregion



#region 视频卡发送到FTP指定服务器
        /// <summary>
        /// 广告机控制卡指定文件列表文件到指定文件夹。
        /// </summary>
        /// <param name="filename_list">文件列表类。</param>
        /// <param name="ftp_ip">FTP服务器IP</param>
        /// <param name="ftp_port">FTP服务器端口。</param>
        /// <param name="user">账号</param>
        /// <param name="pwd">密码</param>
        /// <param name="bdelete_other">是否clear</param>
        /// <returns>是否上传成功。</returns>
        private bool YB_UpLoad_FileList_To_FtpServer(YBScreenSendInfo screensendinfo, List<GobalData.FTP_FileList> filename_list, string ftp_ip, int ftp_port, string user, string pwd, bool bdelete_other)
        {
            // Uploads a list of files through a new EdtFTPHelper built for the screen. The
            // helper's per-file events go to the same handlers used by the package upload.
            bool bret = false;
            try
            {
                EdtFTPHelper ftphelper = new EdtFTPHelper(screensendinfo);
                //注册事件
                ftphelper.YBSingleFileUploadFinished += new EdtFTPHelper.YBSingleFileUploadFinishedChangedler(tmp_edtFtp_YBSingleFileUploadFinished);
                ftphelper.YBSingleFileUploadProgressChanged += new EdtFTPHelper.YBSingleFileUploadProgressChangedHandler(tmp_edtFtp_YBSingleFileUploadProgressChanged);
                ftphelper.YBFTPUploadFileMessageNoticed += new EdtFTPHelper.YBFTPUploadFileMessageNoticedHandler(tmp_edtFtp_YBFTPUploadFileMessageNoticed);
                //调用上传方法。
                bret = ftphelper.YB_FTP_Up_FileList(filename_list, bdelete_other);
            }
            catch (Exception ex)
            {
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                return false;
            }
            return bret;
        }

        private bool YB_UpLoad_Pack_To_SDCard(YBScreenSendInfo screensendinfo,string filepath, string aimpath, LedCommThreadType threadtype, ref ArrayList uploadfinishedlist)
        {
            bool bret = false;
            try
            {
                string ftp_ip = "";
                // The stored ftp_port is only the starting value. A network_mode outside 0 to 3
                // keeps it and leaves ftp_ip empty.
                int ftp_port = screensendinfo.yb_screen.ftp_port;
                int network_mode = screensendinfo.yb_screen.network_mode;
                // Modes 0, 3 and 2 always use FTP port 21, on the screen IP (modes 0 and 3) and
                // the DDNS name (mode 2). Mode 1 uses the stored FTP address and port.
                if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3)
                {
                    ftp_ip = screensendinfo.yb_screen.ip;
                    ftp_port = 21;
                }
                else if (screensendinfo.yb_screen.network_mode == 1)
                {
                    ftp_ip = screensendinfo.yb_screen.ftp_ip;
                    ftp_port = screensendinfo.yb_screen.ftp_port;
                }
                else if (screensendinfo.yb_screen.network_mode == 2)
                {
                    ftp_ip = screensendinfo.yb_screen.ddns;
                    ftp_port = 21;
                }
                // The FTP account is read from the screen itself, not from the caller's login
                // arguments.
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;
                EdtFTPHelper ftphelper = new EdtFTPHelper(screensendinfo);

                //注册事件
                ftphelper.YBSingleFileUploadFinished += new EdtFTPHelper.YBSingleFileUploadFinishedChangedler(tmp_edtFtp_YBSingleFileUploadFinished);
                ftphelper.YBSingleFileUploadProgressChanged += new EdtFTPHelper.YBSingleFileUploadProgressChangedHandler(tmp_edtFtp_YBSingleFileUploadProgressChanged);
                ftphelper.YBFTPUploadFileMessageNoticed += new EdtFTPHelper.YBFTPUploadFileMessageNoticedHandler(tmp_edtFtp_YBFTPUploadFileMessageNoticed);

                // Reconnection is always turned on for this helper. Its reconnect count is
                // compared with the configured limit in the polling loop below.
                if (!ftphelper.YB_FTP_ReconnTag)
                    ftphelper.YB_FTP_ReconnTag = true;
                // Kept in m_EdtFTPhelper, so the active helper stays reachable from the class
                // after this call starts.
                m_EdtFTPhelper = ftphelper;
                //调用上传方法。
                bret = ftphelper.YB_Up_Project_To_SDCard( filepath,  aimpath,  ftp_ip,  ftp_port,  user,  pwd, network_mode, threadtype, ref uploadfinishedlist);
                if (bret)
                {
                    //计算FTP进度。
                    Thread.Sleep(1000);
                    // Waits a second, then clears m_ProgreessTotal_Count before polling the
                    // helper's overall progress.
                    int progressval = ftphelper.YB_Upload_Progress_Total_Val;
                    m_ProgreessTotal_Count = 0;
                    // Polls every 100 ms until YB_FTP_OverTag is set, passing the overall
                    // percentage to callback_CommUploadProgressChanged under the FTP host. For
                    // mode 2 that host is the DDNS name, not an IP.
                    while (!ftphelper.YB_FTP_OverTag)
                    {

                        progressval = ftphelper.YB_Upload_Progress_Total_Val;
                        if (callback_CommUploadProgressChanged != null)
                            callback_CommUploadProgressChanged(ftp_ip,progressval);
                    
                        // Returns true once progress reads 100 and the helper reports it is over.
                        if (progressval == 100 && ftphelper.YB_FTP_OverTag)
                        {
                            return true;
                        }

                        // Gives up when the helper has used exactly the configured number of
                        // reconnects and is still not connected.
                        if (ftphelper.YB_FTP_ReconnCount == GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_reconn_count && !ftphelper.g_edtFtp.IsConnected)
                        {
                            return false;
                        }
                        // An FTP error ends the wait with false, after quitting the FTP session if
                        // it is still connected.
                        if (ftphelper.YB_Ftp_Error_Tag)
                        {
                            if (ftphelper.g_edtFtp.IsConnected)
                            {
                                ftphelper.g_edtFtp.Quit();
                       
                            }
                            return false;
                        }
             
                        Thread.Sleep(100);
                    }
                    // If the loop ends because the transfer is over, the result is true only when
                    // no FTP error was flagged.
                    bret = !ftphelper.YB_Ftp_Error_Tag;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into false, with the message stored in _errormsg and a
                // generic code in _errorcode.
                _errormsg = ex.Message;
                _errorcode = "UnKnown Code";
                return false;
            }
            return bret;
        }


        void tmp_edtFtp_YBFTPUploadFileMessageNoticed(string ip,string message)
        {
        }

        /// <summary>
        /// Passes per-file upload progress from the helper to
        /// callback_SingleFileUploadProgressChanged when a listener is set.
        /// </summary>
        void tmp_edtFtp_YBSingleFileUploadProgressChanged(string ip,int val)
        {
            if (callback_SingleFileUploadProgressChanged != null)
                callback_SingleFileUploadProgressChanged(ip,val);
        }

        /// <summary>
        /// Builds a one-line per-file result text from the result flag and file name, ending in
        /// CRLF.
        /// </summary>
        void tmp_edtFtp_YBSingleFileUploadFinished(string ip,string filename, bool result)
        {
            string finishedmsg = @"文件上传{0}：文件名[{1}]" + "\r\n";
            if (result)
            {
                finishedmsg = string.Format(finishedmsg, "成功", filename);
            }
            else
            {
                finishedmsg = string.Format(finishedmsg, "失败", filename);
            }
        }
#endregion
    }
}
