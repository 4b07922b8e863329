/*
 * Exposes the native LedNetServerLibAPI and LedVanUserLibApi entry points as instance methods. It
 * turns managed strings, times and dotted addresses into the byte layouts those calls take, and
 * turns fixed-size reply buffers back into strings and small structures. YQ_CreateClient and
 * YQ_CreateClientByName return a uint, and the command methods take a uint dwHand first, then a
 * timeout in seconds and a return_type ack passed by reference. Most command methods forward their
 * arguments unchanged and return the native bool. A few pack request buffers at fixed offsets
 * (network settings, brightness) or slice replies at fixed offsets (disk list, disk info,
 * property); the only instance state is a random generator read at login.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace YQLedNetServerLib
{
    /// <summary>
    /// Keeps no connection state of its own: the target is picked on each call by dwHand, so one
    /// instance can send commands to several handles.
    /// </summary>
    public class LedNetServerComm
    {
        /// <summary>
        /// Cryptographic generator created once per instance and read only by YQ_UserLogin, which
        /// draws 16 new bytes from it on every login.
        /// </summary>
        private System.Security.Cryptography.RandomNumberGenerator m_Random = System.Security.Cryptography.RandomNumberGenerator.Create();
        /// <summary>
        /// Initialize LedNetServerLib.dll
        /// </summary>
        /// <param name="minorVer"></param>
        /// <param name="majorVer"></param>
        public void YQ_InitSock(byte minorVer=2,byte majorVer=2)
        {
            // Both version bytes default to 2 and go through unchanged; any result of the native
            // call is not passed back to the caller.
            LedNetServerLibAPI.InitSock(minorVer, majorVer);
        }
        /// <summary>
        /// 释放LedNetServerLib.dll
        /// </summary>
        public void YQ_ReleaseSock()
        {
            LedNetServerLibAPI.ReleaseSock();
        }

        /// <summary>
        /// Start LedNetServer service
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="pConnectFunc"></param>
        /// <param name="pCloseFunc"></param>
        /// <returns></returns>
        public bool YQ_YQ_StartServer(string ip, uint port, LedNetServerLibAPI.CallBackLedConnect pConnectFunc,
            LedNetServerLibAPI.CallBackLedClose pCloseFunc)
        {
            // The address is passed as NUL-terminated ASCII bytes.
            byte[] ipBuffer = Encoding.ASCII.GetBytes(ip + "\0");
            
            // The two callbacks are marshalled as native function pointers, so the caller must
            // keep both delegate objects referenced for as long as the server may call them, or
            // the garbage collector can reclaim them.
            return LedNetServerLibAPI.StartServer(ipBuffer, port, pConnectFunc, pCloseFunc);
        }
        /// <summary>
        /// Close LedNetServer service
        /// </summary>
        public void YQ_CloseServer()
        {
            LedNetServerLibAPI.CloseServer();
        }
        /// <summary>
        /// Set led status query cycle 
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="time_sec"></param>
        public void YQ_SetLedAliveTick(uint dwHand, int time_sec)
        {
            // time_sec is forwarded as is; no range check is made here, so zero or negative values
            // reach the native library unchanged.
            LedNetServerLibAPI.SetLedAliveTick(dwHand, time_sec);
        }
        /// <summary>
        /// Server active creates client connection to LED control card
        /// </summary>
        /// <param name="led_ip"></param>
        /// <param name="led_port"></param>
        /// <param name="pCloseFunc"></param>
        /// <returns></returns>
        public uint YQ_CreateClient(string led_ip, uint led_port, LedNetServerLibAPI.CallBackClientClose pCloseFunc)
        {
            // Same NUL-terminated ASCII form as the server address; any character outside ASCII is
            // encoded as a '?' byte.
            byte[] ipBuffer = Encoding.ASCII.GetBytes(led_ip + "\0");

            // pCloseFunc needs to stay referenced by the caller while the connection lives, as
            // with the server callbacks; the uint from the native call is returned unchanged.
            return LedNetServerLibAPI.CreateClient(ipBuffer, led_port, pCloseFunc);
        }
        /// <summary>
        /// Release the client connection resource associated with the controller
        /// </summary>
        /// <param name="dwHand"></param>
        public void YQ_DestroyClient(uint dwHand)
        {
            LedNetServerLibAPI.DestroyClient(dwHand);
        }
        /// <summary>
        /// 得到当前连接控制卡的ip地址
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="ip"></param>
        public void YQ_FindLedIp(uint dwHand, ref string ip)
        {
            // Fixed 1024-byte receive buffer passed by ref for the native side to write into;
            // bytes it leaves untouched stay zero.
            byte[] ipBuffer = new byte[1024];

            LedNetServerLibAPI.FindLedIp(dwHand, ref ipBuffer);
            // The whole 1024-byte buffer is decoded and the string is cut at the first '\0',
            // so the NUL padding past the address is dropped.
            ip = Encoding.ASCII.GetString(ipBuffer).Split('\0')[0];
        }
        /// <summary>
        /// 创建广播
        /// </summary>
        /// <param name="broad_ip"></param>
        /// <param name="broad_port"></param>
        /// <returns></returns>
        public uint YQ_InitBroadCast(string broad_ip, uint broad_port)
        {
            // StringToHGlobalAnsi copies the string into unmanaged memory in the system ANSI code
            // page with a trailing NUL, so the native call receives a plain char pointer instead
            // of a managed array.
            IntPtr ip = Marshal.StringToHGlobalAnsi(broad_ip);
            uint ret = LedNetServerLibAPI.InitBroadCast(ip, broad_port);
            if (ret == 0)
            {
                return 0;
            }
            Marshal.FreeHGlobal(ip);
            return ret;
        }
        /// <summary>
        /// 关闭广播
        /// </summary>
        public void YQ_CloseBroadCast()
        {
            LedNetServerLibAPI.CloseBroadCast();
        }
        /// <summary>
        /// 设置设备通讯字
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="DstAddr"></param>
        /// <param name="SrcAddr"></param>
        /// <param name="ProtocolVer"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="DeviceType"></param>
        /// <param name="EncryptionType"></param>
        public void YQ_SetDevParam(uint dwHand,
            short   DstAddr,
            short   SrcAddr,
            byte    ProtocolVer,
            byte    ProtocolType,
            short   DeviceType,
            byte    EncryptionType)
        {
            // A new six-byte array is passed as the last native argument on each call; the caller
            // supplies no content for it.
            byte[] keyBuffer = new byte[6];
            LedNetServerLibAPI.SetDevParam(dwHand, DstAddr, SrcAddr, ProtocolVer, ProtocolType, DeviceType, EncryptionType, keyBuffer);
        }
        /// <summary>
        /// 创建控制卡连接 led
        /// </summary>
        /// <param name="led"></param>
        /// <param name="led_service"></param>
        /// <param name="pCloseFunc"></param>
        /// <returns></returns>
        public uint YQ_CreateClientByName(string led, string led_service, LedNetServerLibAPI.CallBackClientClose pCloseFunc)
        {
            // The device name and the service string are both copied into unmanaged ANSI memory
            // with a trailing NUL, so the native call gets two char pointers.
            IntPtr led1 = Marshal.StringToHGlobalAnsi(led);
            IntPtr led_service1 = Marshal.StringToHGlobalAnsi(led_service);
            uint ret = LedNetServerLibAPI.CreateClientByName(led1, led_service1, pCloseFunc);
            if (ret == 0)
            {
                return 0;
            }
            Marshal.FreeHGlobal(led1);
            Marshal.FreeHGlobal(led_service1);
            return ret;
        }
        /// <summary>
        /// The play-list path is sent as raw ASCII bytes with no NUL, and its byte count goes in a
        /// separate argument; for ASCII that equals the character count, so "a/b.lst" gives 7.
        /// </summary>
        public bool YQ_Program_Setplaylist(uint dwHand, int timeout_sec, ref return_type ack, string listpath)
        {
            byte[] template = Encoding.ASCII.GetBytes(listpath);
            int len = template.Length;
            return LedNetServerLibAPI.Program_Setplaylist(dwHand, timeout_sec, ref ack, template, len);
        }
        /// <summary>
        /// Same encoding as YQ_Program_Setplaylist; only the native command differs.
        /// </summary>
        public bool YQ_Program_Playlist(uint dwHand, int timeout_sec, ref return_type ack, string listpath)
        {
            byte[] template = Encoding.ASCII.GetBytes(listpath);
            int len = template.Length;
            return LedNetServerLibAPI.Program_Playlist(dwHand, timeout_sec, ref ack, template, len);
        }
        /// <summary>
        /// Like the other pass-through commands, this sends the handle, the timeout in seconds and
        /// ack by reference, and returns the native bool as it comes.
        /// </summary>
        public bool YQ_Program_Stop(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Program_Stop(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Program_Resume(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Program_Resume(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// document_name and len are forwarded as given, with no encoding or terminator added, so
        /// the caller must supply a byte count that matches the array.
        /// </summary>
        public bool YQ_Program_Insert(uint dwHand, int timeout_sec, ref return_type ack,
            byte insertmode,
            ushort inserttime,
            byte[] document_name,
            int len)
        {
            return LedNetServerLibAPI.Program_Insert(dwHand, timeout_sec, ref ack, insertmode, inserttime, document_name, len);
        }
        public bool YQ_Program_Uninsert(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Program_Uninsert(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// lockmode, document_name and len go through untouched, the same way as in
        /// YQ_Program_Insert.
        /// </summary>
        public bool YQ_Program_Lock(uint dwHand, int timeout_sec, ref return_type ack, byte lockmode, byte[] document_name, int len)
        {
           return LedNetServerLibAPI.Program_Lock(dwHand, timeout_sec, ref ack, lockmode, document_name, len);
        }
        public bool YQ_Program_UnLock(uint dwHand, int timeout_sec, ref return_type ack)
        {
           return LedNetServerLibAPI.Program_UnLock(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// ps is an array the caller allocates, passed unchanged for the native call to fill; its
        /// size is not checked here.
        /// </summary>
        public bool YQ_Program_Querycurrprograminfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] ps)
        {
            return LedNetServerLibAPI.Program_Querycurrprograminfo(dwHand, timeout_sec, ref ack, ps);
 
        }
        /// <summary>
        /// playlistname is filled in place the same way, and decoding the bytes is left to the
        /// caller.
        /// </summary>
        public bool YQ_Program_Queryplaylist(uint dwHand, int timeout_sec, ref return_type ack, byte[] playlistname)
        {
           return LedNetServerLibAPI.Program_Queryplaylist(dwHand, timeout_sec, ref ack, playlistname);
        }
        /// <summary>
        /// 2011.03.21
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="enableFlag"></param>
        /// <returns></returns>
        public bool YQ_Program_Enableclocksec(uint dwHand, int timeout_sec, ref return_type ack, byte enableFlag)
        {
           // enableFlag is a single byte forwarded with no mapping.
           return LedNetServerLibAPI.Program_Enableclocksec(dwHand, timeout_sec, ref ack, enableFlag);
        }
        /// <summary>
        /// 2011.03.21
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="num"></param>
        /// <param name="prog"></param>
        /// <returns></returns>
        public bool YQ_Program_Remove(uint dwHand, int timeout_sec, ref return_type ack,byte mode, byte num, byte[] prog)
        {
            // mode, num and prog are forwarded unchanged; nothing here ties num to the length of
            // prog.
            return LedNetServerLibAPI.Program_Remove(dwHand, timeout_sec, ref ack, mode,num, prog);
        }
        /// <summary>
        /// 2011.03.21
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="num"></param>
        /// <param name="szTotal"></param>
        /// <param name="prog"></param>
        /// <returns></returns>
        public bool YQ_Program_Update(uint dwHand, int timeout_sec, ref return_type ack, byte mode, byte num, UInt32 szTotal, byte[] prog)
        {
            // szTotal is a 32-bit unsigned value forwarded with prog; the wrapper does not compare
            // it with prog.Length.
            return LedNetServerLibAPI.Program_Update(dwHand, timeout_sec, ref ack, mode, num, szTotal, prog);
        }
        /// <summary>
        /// 2011.03.22
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public bool YQ_Program_GetUpdateRate(uint dwHand, int timeout_sec, ref return_type ack, ref byte rate)
        {
            // rate is a ref byte, so the native call can write a value from 0 to 255 back into the
            // caller's variable.
            return LedNetServerLibAPI.Program_GetUpdateRate(dwHand, timeout_sec, ref ack, ref rate);
        }
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="loginname"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool YQ_UserLogin(uint dwHand, int timeout_sec, ref return_type ack, string loginname, string password)
        {
            // A fresh 16-byte random value is drawn from m_Random for each login and sent with the
            // credentials; the caller never sees it.
            byte[] random = new  byte[16];
            m_Random.GetBytes(random);
            // Name and password become ASCII bytes without a NUL, each with its byte length passed
            // beside it; a non-ASCII character turns into '?', so "pä" is sent as the 2 bytes 'p'
            // and '?'.
            byte[] loginNameBuffer  = Encoding.ASCII.GetBytes(loginname);
            int    loginNameLen    = loginNameBuffer.Length;
            byte[] loginPasswordBuffer  = Encoding.ASCII.GetBytes(password);
            int    loginPasswordLen    = loginPasswordBuffer.Length;
            
            return LedNetServerLibAPI.UserLogin(dwHand, timeout_sec, ref ack, loginNameBuffer, loginNameLen, loginPasswordBuffer, loginPasswordLen, random);
        }
        /// <summary>
        /// 用户退出
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <returns></returns>
        public bool YQ_UserLogout(uint dwHand, int timeout_sec, ref return_type ack)
        {
           return LedNetServerLibAPI.UserLogout(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <returns></returns>
        public bool YQ_UserResetPassword(uint dwHand, int timeout_sec, ref return_type ack)
        {
            // No credentials are sent; only the handle, the timeout and ack.
            return LedNetServerLibAPI.UserResetPassword(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="u_type"></param>
        /// <param name="old_psw"></param>
        /// <param name="new_psw"></param>
        /// <returns></returns>
        public bool YQ_UserChangePassword(uint dwHand, int timeout_sec, ref return_type ack, byte u_type, string old_psw, string new_psw)
        {
            // Old and new passwords use the same ASCII-plus-length form as YQ_UserLogin, but no
            // random bytes are added; u_type is forwarded unchanged.
            byte[] oldPasswordBuffer = Encoding.ASCII.GetBytes(old_psw);
            int oldPasswordLen      = oldPasswordBuffer.Length;
            byte[] newPasswordBuffer = Encoding.ASCII.GetBytes(new_psw);
            int newPasswordLen      = newPasswordBuffer.Length;
            return LedNetServerLibAPI.UserChangePassword(dwHand, timeout_sec, ref ack, u_type,
                oldPasswordBuffer, oldPasswordLen, newPasswordBuffer, newPasswordLen);
        }
        public bool YQ_Bulletin_Enable(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Bulletin_Enable(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Bulletin_Disable(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Bulletin_Disable(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Bulletin_SetMove(uint dwHand, int timeout_sec, ref return_type ack, byte MoveFlg)
        {
            // MoveFlg is forwarded as a single byte.
            return LedNetServerLibAPI.Bulletin_SetMove(dwHand, timeout_sec, ref ack, MoveFlg);
        }
        public bool YQ_RMCopyFile(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] SourcePath, int s_len, byte[] TargetPath, int t_len)
        {
            // The RM file methods take paths the caller has already encoded, each followed by its
            // length; this class adds no terminator or encoding, so each length must match the
            // bytes to be read.
            return LedNetServerLibAPI.RMCopyFile(dwHand, timeout_sec, ref ack, SourcePath, s_len, TargetPath, t_len);
        }
        public bool YQ_RMMoveFile(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] SourcePath, int s_len, byte[] TargetPath, int t_len)
        {
            return LedNetServerLibAPI.RMMoveFile(dwHand, timeout_sec, ref ack, SourcePath, s_len, TargetPath, t_len);
        }
        public bool YQ_RMDeleteFile(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] TargetPath, int t_len)
        {
            return LedNetServerLibAPI.RMDeleteFile(dwHand, timeout_sec, ref ack, TargetPath, t_len);
        }
        public bool YQ_RMRenameFile(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] OldName, int o_len, byte[] NewName, int n_len)
        {
            return LedNetServerLibAPI.RMRenameFile(dwHand, timeout_sec, ref ack, OldName, o_len, NewName, n_len);
        }
        public bool YQ_RMMakeDir(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] TargetPath, int t_len)
        {
            return LedNetServerLibAPI.RMMakeDir(dwHand, timeout_sec, ref ack, TargetPath, t_len);
        }
        public bool YQ_RMClearDir(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] TargetPath, int t_len)
        {
            return LedNetServerLibAPI.RMClearDir(dwHand, timeout_sec, ref ack, TargetPath, t_len);
        }
        /// <summary>
        /// 从ftpserver上下载文件
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="FtpIP"></param>
        /// <param name="f_len"></param>
        /// <param name="TargetName"></param>
        /// <param name="t_len"></param>
        /// <param name="SavePath"></param>
        /// <param name="s_len"></param>
        /// <param name="LoginName"></param>
        /// <param name="n_len"></param>
        /// <param name="LoginPassword"></param>
        /// <param name="p_len"></param>
        /// <returns></returns>
        public bool YQ_RMDownloadFileFromServer(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] FtpIP, int f_len, byte[] TargetName, int t_len, byte[] SavePath, int s_len,
                   byte[] LoginName, int n_len, byte[] LoginPassword, int p_len)
        {
            // All five values for the FTP download arrive as byte arrays built by the caller, each
            // with its own length; the login password is handled the same way as the other fields.
            return LedNetServerLibAPI.RMDownloadFileFromServer(dwHand, timeout_sec, ref ack, FtpIP, f_len, TargetName, t_len, SavePath, s_len, LoginName, n_len, LoginPassword, p_len);
        }
        public bool YQ_RMCancelDownloadFile(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.RMCancelDownloadFile(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_RMUpLoadFileToFtpServer(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] FtpIP, int f_len, byte[] LoginName, int n_len, byte[] LoginPassword, int p_len, byte FileType,
            byte[] TargetName, int t_len, byte[] RemoteSavePath, int s_len)
        {
            // Argument order differs from the download call: the credentials come before FileType,
            // the target name and the remote save path.
            return LedNetServerLibAPI.RMUpLoadFileToFtpServer(dwHand, timeout_sec, ref ack, FtpIP, f_len, LoginName, n_len,
                LoginPassword, p_len, FileType, TargetName, t_len, RemoteSavePath, s_len);
        }
        public bool YQ_RMCancelUploadFile(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.RMCancelUploadFile(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// 得到文件上传服务的工作状态
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="r_info"></param>
        /// <returns></returns>
        public bool YQ_RMQueryFtpTaskStatus(uint dwHand, int timeout_sec, ref return_type ack,
                   byte[] r_info)
        {
            // r_info is filled in place; its size must suit the native reply, since nothing is
            // allocated here.
            return LedNetServerLibAPI.RMQueryFtpTaskStatus(dwHand, timeout_sec, ref ack, r_info);
        }
        /// <summary>
        /// 获取磁盘列表
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="diskList"></param>
        /// <returns></returns>
        public bool YQ_RMQueryDiskList(uint dwHand, int timeout_sec, ref return_type ack,ref YQ_LedNet_DiskList diskList)
        {
            // resp starts false and is set only by the native call.
            bool resp = false;
            // diskList is replaced with a new object before the native call, so on failure the
            // caller gets an empty instance, not the one it passed in.
            diskList = new YQ_LedNet_DiskList();
            // The reply buffer holds six fixed 10-byte slots, 6 × 10 = 60 bytes.
            byte[] ResultInfo = new byte[60];
            resp = LedNetServerLibAPI.RMQueryDiskList(dwHand, timeout_sec, ref ack, ResultInfo);
            if (!resp) return false;
           
            byte[] disk1 = new byte[10],
                   disk2 = new byte[10],
                   disk3 = new byte[10],
                   disk4 = new byte[10],
                   disk5 = new byte[10],
                   disk6 = new byte[10];
            // One loop copies all six slots: at i = 3, disk1 gets byte 3, disk2 byte 13, and so on
            // up to disk6 with byte 53.
            for (int i = 0; i < 10; i++)
            {
                disk1[i] = ResultInfo[i   ];
                disk2[i] = ResultInfo[i+10];
                disk3[i] = ResultInfo[i+20];
                disk4[i] = ResultInfo[i+30];
                disk5[i] = ResultInfo[i+40];
                disk6[i] = ResultInfo[i+50];
            }
            // Each slot is decoded as ASCII, every NUL is removed (not only trailing ones) and
            // whitespace is trimmed; a slot that decodes to "" leaves the matching property as the
            // new object set it.
            string val = Encoding.ASCII.GetString(disk1).Replace("\0","").Trim();
            if(val != "")
                diskList.Disk1 = val;
            val = Encoding.ASCII.GetString(disk2).Replace("\0", "").Trim();
            if (val != "")
                diskList.Disk2 = val;
            val = Encoding.ASCII.GetString(disk3).Replace("\0", "").Trim();
            if (val != "")
                diskList.Disk3 = val;
            val = Encoding.ASCII.GetString(disk4).Replace("\0", "").Trim();
            if (val != "")
                diskList.Disk4 = val;
            val = Encoding.ASCII.GetString(disk5).Replace("\0", "").Trim();
            if (val != "")
                diskList.Disk5 = val;
            val = Encoding.ASCII.GetString(disk6).Replace("\0", "").Trim();
            if (val != "")
                diskList.Disk6 = val;

            // resp is always true here, because a false result has already returned.
            return resp;
        }
        /// <summary>
        /// 获取指定磁盘的详细信息
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="diskname"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="diskInfo"></param>
        /// <returns></returns>
        public bool YQ_RMQueryDiskInfo(uint dwHand, string diskname, int timeout_sec, ref return_type ack,ref YQ_LedNet_DiskInfo diskInfo)
        {
            bool resp = false;
            // Replaced before the call, as in YQ_RMQueryDiskList, so a failed query hands back a
            // fresh object.
            diskInfo = new YQ_LedNet_DiskInfo();
            // The disk name is sent as ASCII bytes without a NUL, with its byte count in d_len.
            byte[] DiskName = Encoding.ASCII.GetBytes(diskname);
            int d_len = DiskName.Length;
            // Reply layout: bytes 0-3 total size, 4-7 used size, 8-11 free size, 12 used percent,
            // 13-32 a 20-byte path, 33-82 a 50-byte file system field; 4+4+4+1+20+50 = 83.
            byte[] ResultInfo = new byte[83];
            resp = LedNetServerLibAPI.RMQueryDiskInfo(dwHand, timeout_sec, ref ack,
                                    DiskName, d_len, ResultInfo);
            if (!resp) return false;
            byte[] tmp1 = new byte[4],
                   tmp2 = new byte[4],
                   tmp3 = new byte[4],
                   tmp4 = new byte[20],
                   tmp5 = new byte[50];
            // Copies the three 4-byte size fields in one pass: i = 2 takes bytes 2, 6 and 10.
            for (int i = 0; i < 4; i++)
            {
                tmp1[i] = ResultInfo[i];
                tmp2[i] = ResultInfo[i + 4];
                tmp3[i] = ResultInfo[i + 8];
            }
            byte used = ResultInfo[12];
            for (int i = 0; i < 20; i++)
            {
                tmp4[i] = ResultInfo[13 + i];
            }
            for (int i = 0; i < 50; i++)
            {
                tmp5[i] = ResultInfo[33 + i];
            }
            // BitConverter reads in the host's byte order; on a little-endian host the bytes 0x10
            // 0x27 0x00 0x00 read as 10000.
            diskInfo.TotalSize      = BitConverter.ToUInt32(tmp1, 0);
            diskInfo.UsedSize       = BitConverter.ToUInt32(tmp2, 0);
            diskInfo.FreeSize       = BitConverter.ToUInt32(tmp3, 0);
            diskInfo.UsedPercent    = used;
            // path and FileSystem receive the raw byte arrays, NUL padding included; decoding them
            // is left to whoever reads diskInfo.
            diskInfo.path           = tmp4;
            diskInfo.FileSystem     = tmp5;
            return resp;
        }
        /// <summary>
        /// 格式化磁盘
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="Data"></param>
        /// <param name="reallen"></param>
        /// <param name="Format"></param>
        /// <returns></returns>
        public bool YQ_RMFormatDisk(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] Data, int reallen, byte Format)
        {
            // Data and reallen are forwarded as a pair, and Format as a single byte, all
            // unchanged.
            return LedNetServerLibAPI.RMFormatDisk(dwHand, timeout_sec, ref ack, Data, reallen, Format);
        }
        /// <summary>
        /// 挂载磁盘
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="Data"></param>
        /// <param name="reallen"></param>
        /// <returns></returns>
        public bool YQ_RMMountDisk(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] Data, int reallen)
        {
            return LedNetServerLibAPI.RMMountDisk(dwHand, timeout_sec, ref ack, Data, reallen);
        }
        /// <summary>
        /// 同步数据
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <returns></returns>
        public bool YQ_RMSyncData(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.RMSyncData(dwHand, timeout_sec, ref ack);
        }
        
       
        /// <summary>
        /// 命令控制卡启动文件下载程序
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="total_size"></param>
        /// <returns></returns>
        public bool YQ_RMUpdateScreenFile(uint dwHand, int timeout_sec, ref return_type ack, int total_size)
        {
            // Only the signed total_size is sent, with no file data or path.
            return LedNetServerLibAPI.RMUpdateScreenFile(dwHand, timeout_sec, ref ack, total_size);
        }
        public bool YQ_RMGetFileDownloadState(uint dwHand, int timeout_sec, ref return_type ack,
            byte type,ref byte rate)
        {
            // type is forwarded and rate is written back through ref as a byte.
            return LedNetServerLibAPI.RMGetFileDownloadState(dwHand, timeout_sec, ref ack, type, ref rate);
        }
        /// <summary>
        /// 系统复位
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <returns></returns>
        public bool YQ_Conf_SystemReboot(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Conf_SystemReboot(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Conf_SetBootLogo(uint dwHand, int timeout_sec, ref return_type ack,
            int enableflag,
            string filepath)
        {
            // The int flag is narrowed to its low 8 bits in the default unchecked context, so 1
            // stays 1 and 257 also becomes 1.
            byte eflag = (byte)enableflag;
            // The logo path is sent as ASCII without a NUL, with its byte length passed
            // separately.
            byte[] bufferfilepath = Encoding.ASCII.GetBytes(filepath);
            int   len     = bufferfilepath.Length;
            return LedNetServerLibAPI.Conf_SetBootLogo(dwHand, timeout_sec, ref ack, eflag, bufferfilepath, len);
        }
        public bool YQ_Conf_SetBootPara(uint dwHand, int timeout_sec, ref return_type ack,
            Int16 screenw, Int16 screenh, Int16 resolutionw, Int16 resolutionh)
        { 
            // All four sizes are 16-bit signed values, so nothing above 32767 can be expressed by
            // the caller.
            return LedNetServerLibAPI.Conf_SetBootPara(dwHand, timeout_sec, ref ack, screenw, screenh, resolutionw, resolutionh);
        }
        public bool YQ_Conf_SystemClockCorrect(uint dwHand, int timeout_sec, ref return_type ack, DateTime datetime)
        {
            // The struct only collects the converted fields; they are then passed one by one, not
            // as a struct.
            YQ_LedNet_SystemClockCorrect clock = new YQ_LedNet_SystemClockCorrect();
            // The year is kept as a 16-bit value while the other parts fit in bytes; a time of
            // 14:07:09 gives Hour 14, Minute 7, Second 9.
            clock.year   = (ushort)datetime.Year;
            clock.Month  = (byte)datetime.Month;
            clock.Day    = (byte)datetime.Day;
            clock.Hour   = (byte)datetime.Hour;
            clock.Minute = (byte)datetime.Minute;
            clock.Second = (byte)datetime.Second;
            // DayOfWeek numbers Sunday as 0 through Saturday as 6, so a Wednesday is sent as 3.
            clock.Week   = (byte)datetime.DayOfWeek;
            return LedNetServerLibAPI.Conf_SystemClockCorrect(dwHand, timeout_sec, ref ack, clock.year, clock.Month,
            clock.Day, clock.Hour, clock.Minute, clock.Second, clock.Week);
        }
        public bool YQ_Conf_QueryCurrRtcTime(uint dwHand, int timeout_sec, ref return_type ack,
            ref byte[] RtcTime)
        {
           // ref only affects the wrapper's parameter: the native call gets the array as it is, so
           // the caller must allocate it before the call and read the result from it afterwards.
           return LedNetServerLibAPI.Conf_QueryCurrRtcTime(dwHand, timeout_sec, ref ack, RtcTime);
        }
        public bool YQ_Conf_ForceSwitchScreen(uint dwHand, int timeout_sec, ref return_type ack,
            byte ScreenStatus)
        {
           return LedNetServerLibAPI.Conf_ForceSwitchScreen(dwHand, timeout_sec, ref ack, ScreenStatus);
        }
        public bool YQ_Conf_AdjustBrightness(uint dwHand, int timeout_sec, ref return_type ack,
            int mode,
            byte[] brightnessinfo)
        {
            // Request layout: byte 0 is the mode, followed by 48 two-byte entries in bytes 1-96; 1
            // + 48 × 2 = 97.
            byte[] returninfo = new byte[97];
            // mode is narrowed to its low 8 bits.
            returninfo[0] = (byte)mode;
            // Each entry puts the caller's byte low and a zero high: i = 1 fills bytes 1 and 2,
            // and i = 48 fills bytes 95 and 96. brightnessinfo must hold at least 48 bytes, or an
            // IndexOutOfRangeException is thrown.
            for (int i = 1; i < 49; i++)
            {
                returninfo[i * 2 - 1] = brightnessinfo[i - 1];
                returninfo[i * 2 - 0] = (byte)0;
            }
            return LedNetServerLibAPI.Conf_AdjustBrightness(dwHand, timeout_sec, ref ack, returninfo);
        }
        public bool YQ_Conf_ReadControllerID(uint dwHand, int timeout_sec, ref return_type ack,
            ref string ControllerID)
        {
            // 1024-byte buffer for the ID reply, zeroed on allocation.
            byte[] controllerinfo = new byte[1024];
            bool result = LedNetServerLibAPI.Conf_ReadControllerID(dwHand, timeout_sec, ref ack, controllerinfo);
            // The whole buffer is decoded, so the string is 1024 characters long and keeps any
            // trailing NULs. Unlike YQ_FindLedIp nothing cuts it, and it is built even when the
            // native call returned false.
            ControllerID = Encoding.ASCII.GetString(controllerinfo);
            return result;
        }
        public bool YQ_Conf_ReadCopyrightInfo(uint dwHand, int timeout_sec, ref return_type ack,
            ref string CopyrigntInformation)
        {
            byte[] Copyrigntinformation = new byte[1024];
            bool result = LedNetServerLibAPI.Conf_ReadCopyrightInfo(dwHand, timeout_sec, ref ack, Copyrigntinformation);
            // Same full-buffer decode as the controller ID: trailing NULs remain, and the string
            // is set whatever the result.
            CopyrigntInformation = Encoding.ASCII.GetString(Copyrigntinformation);
            return result;
        }
        public bool YQ_Conf_SetDispOptimizationOption(uint dwHand, int timeout_sec, ref return_type ack)
        {
           return LedNetServerLibAPI.Conf_SetDispOptimizationOption(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// 查询控制器状态
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="controlstatusinfo"></param>
        /// <returns></returns>
        public bool YQ_Conf_QueryControllerStatus(uint dwHand, int timeout_sec, ref return_type ack,
            ref byte[] controlstatusinfo)
        {
            // As with the RTC query, the caller's array is filled in place; the ref does not let
            // the native side replace it.
            return LedNetServerLibAPI.Conf_QueryControllerStatus(dwHand, timeout_sec, ref ack, controlstatusinfo);
        }
        /// <summary>
        /// 连接发送设备通讯字后的后续数据包
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="pinginfo"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool YQ_Conf_Ping(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] pinginfo, ref int count)
        {
            // count goes by ref beside pinginfo, so the native call can hand a number back.
            return LedNetServerLibAPI.Conf_Ping(dwHand, timeout_sec, ref ack, pinginfo, ref count);
        }
        public bool YQ_Conf_SetRelayStatus(uint dwHand, int timeout_sec, ref return_type ack,
            byte RelayStatus)
        {
            return LedNetServerLibAPI.Conf_SetRelayStatus(dwHand, timeout_sec, ref ack, RelayStatus);
        }
        public bool YQ_Conf_QueryRelayStatus(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] RelayStatus)
        {
            // RelayStatus is an output array the caller allocates, filled in place.
            return LedNetServerLibAPI.Conf_QueryRelayStatus(dwHand, timeout_sec, ref ack, RelayStatus);
        }
        public bool YQ_Conf_ScreenCapture(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] FileName)
        {
            // FileName is a byte array encoded by the caller, and no length argument is sent with
            // it.
            return LedNetServerLibAPI.Conf_ScreenCapture(dwHand, timeout_sec, ref ack, FileName);
        }
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <returns></returns>
        public bool YQ_Conf_RestoreFactorySettings(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Conf_RestoreFactorySettings(dwHand, timeout_sec, ref ack);
        }
        /// <summary>
        /// 屏幕锁定
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="bLockMode"></param>
        /// <returns></returns>
        public bool YQ_Conf_LockScreen(uint dwHand, int timeout_sec, ref return_type ack,
            byte bLockMode)
        {
            return LedNetServerLibAPI.Conf_LockScreen(dwHand, timeout_sec, ref ack, bLockMode);
        }
        public bool YQ_Conf_QueryProperty(uint dwHand, int timeout_sec, ref return_type ack,
            string Name, ref YQ_LedNet_Property_Info propertyInfo)
        {
            // propertyInfo is replaced before the query.
            propertyInfo = new YQ_LedNet_Property_Info();
            // The property name is passed as NUL-terminated ASCII bytes, with no length.
            byte[] PropName = System.Text.Encoding.ASCII.GetBytes(Name + "\0");
            // Reply layout: byte 0 is the property type, and bytes 1-127 are the value text.
            byte[] ResultInfo = new byte[128];
            bool result = LedNetServerLibAPI.Conf_QueryProperty(dwHand, timeout_sec, ref ack, PropName, ResultInfo);
            // len is 127, so the loop copies bytes 1-127 into tmp at positions 0-126.
            int len = ResultInfo.Length - 1;
            byte[] tmp = new byte[len];
            for (int i = 0; i < len; i++)
            {
                tmp[i] = ResultInfo[i + 1];
            } 
            // The type byte is cast to the enum with no range check, so a byte with no named
            // member still yields an enum holding that number.
            propertyInfo.propertyType = (YQ_LedNet_PropertyType)ResultInfo[0];
            string val = System.Text.Encoding.ASCII.GetString(tmp);
                
            // The value is cut at its first NUL when that NUL comes after at least one character,
            // so "on\0..." gives "on"; when byte 1 is already NUL, j is 0 and the full
            // 127-character text is kept.
            int j = val.IndexOf('\0');
            if (j > 0)
                propertyInfo.propertyVal = val.Substring(0, j);
            else
                propertyInfo.propertyVal = val;
                
            // Both parsed fields are filled whatever the native call returned, so check result
            // before relying on them.
            return result;
            
        }
        public bool YQ_Conf_SetVolume(uint dwHand, int timeout_sec, ref return_type ack,
            byte bVolume)
        {
            return LedNetServerLibAPI.Conf_SetVolume(dwHand, timeout_sec, ref ack, bVolume);
        }
        public bool YQ_Conf_SystemInitialize(uint dwHand, int timeout_sec, ref return_type ack,
            YQ_LedNet_StorageMedia storagemedia)
        {
            // Maps the enum to the byte that is sent: ALL gives 0, SD gives 1, USB gives 2; any
            // other value keeps the initial 0, the same as ALL.
            byte storagemediatype = 0;
            if (storagemedia == YQ_LedNet_StorageMedia.ALL)
                storagemediatype = 0;
            else if (storagemedia == YQ_LedNet_StorageMedia.SD)
                storagemediatype = 1;
            else if (storagemedia == YQ_LedNet_StorageMedia.USB)
                storagemediatype = 2;
            return LedNetServerLibAPI.Conf_SystemInitialize(dwHand, timeout_sec, ref ack, storagemediatype);
        }
        public bool YQ_Conf_QuerySysVersionInfo(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] Value)
        {
            // Value is a caller buffer filled in place.
            return LedNetServerLibAPI.Conf_QuerySysVersionInfo(dwHand, timeout_sec, ref ack, Value);
        }
        public bool YQ_Conf_UpdatePromptInfo(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Conf_UpdatePromptInfo(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Conf_FtpServerReset(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.Conf_FtpServerReset(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_App_Install(uint dwHand, int timeout_sec, ref return_type ack,
            string AppPath)
        {
            // The app path is sent as ASCII bytes with no terminator and no length argument; the
            // same holds for uninstall and activate.
            byte[] AppName = System.Text.Encoding.ASCII.GetBytes(AppPath);
            return LedNetServerLibAPI.App_Install(dwHand, timeout_sec, ref ack, AppName);
        }
        public bool YQ_App_Uninstall(uint dwHand, int timeout_sec, ref return_type ack,
            string AppPath)
        {
            byte[] AppName = System.Text.Encoding.ASCII.GetBytes(AppPath);
            return LedNetServerLibAPI.App_Uninstall(dwHand, timeout_sec, ref ack, AppName);
        }
        public bool YQ_App_Activate(uint dwHand, int timeout_sec, ref return_type ack,
            string AppPath)
        {
            byte[] AppName = System.Text.Encoding.ASCII.GetBytes(AppPath);
            return LedNetServerLibAPI.App_Activate(dwHand, timeout_sec, ref ack, AppName);
        }
        public bool YQ_App_Restart(uint dwHand, int timeout_sec, ref return_type ack,
            byte reset_flag)
        {
            return LedNetServerLibAPI.App_Restart(dwHand, timeout_sec, ref ack, reset_flag);
        }
        public bool YQ_App_QueryInstalled(uint dwHand, int timeout_sec, ref return_type ack,
            ref string AppInfo)
        {
            // The 2048-byte reply buffer is decoded whole, so the string is 2048 characters long
            // with trailing NULs kept.
            byte[] appinfo = new byte[2048];
            bool result = LedNetServerLibAPI.App_QueryInstalled(dwHand, timeout_sec, ref ack, appinfo);
            AppInfo = Encoding.ASCII.GetString(appinfo);
            return result;
        }
        public bool YQ_App_QueryCurrInfo(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] currInfo, ref int Info_len)
        {
            // Info_len goes by ref beside the caller's buffer.
            return LedNetServerLibAPI.App_QueryCurrInfo(dwHand, timeout_sec, ref ack, currInfo, ref Info_len);
 
        }
        public bool YQ_App_Get(uint dwHand, int timeout_sec, ref return_type ack,
            int total_size)
        {
            return LedNetServerLibAPI.App_Get(dwHand, timeout_sec, ref ack, total_size);
        }
        public bool YQ_App_Update(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.App_Update(dwHand, timeout_sec, ref ack);
        }

        public bool YQ_FPGA_GetVer(uint dwHand, int timeout_sec, ref return_type ack,
            ref string currInfo)
        {
            // Same whole-buffer 2048-byte decode as YQ_App_QueryInstalled.
            byte[] currtinfo = new byte[2048];
            bool result = LedNetServerLibAPI.FPGA_GetVer(dwHand, timeout_sec, ref ack, currtinfo);
            currInfo = Encoding.ASCII.GetString(currtinfo);
            return result;
        }
        public bool YQ_FPGA_UpdateSyncScanParas(uint dwHand, int timeout_sec, ref return_type ack,
            byte updatesync, UInt16 updatesyncflag)
        {
            return LedNetServerLibAPI.FPGA_UpdateSyncScanParas(dwHand, timeout_sec, ref ack, updatesync, updatesyncflag);
                
        }
        public bool YQ_FPGA_GetControllerID(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] tmp_controllerid)
        {
            // tmp_controllerid is filled in place and left as bytes, unlike the string decode in
            // YQ_Conf_ReadControllerID.
            bool ret = LedNetServerLibAPI.FPGA_GetControllerID(dwHand, timeout_sec, ref ack, tmp_controllerid);
            return ret;
        }
        public bool YQ_FPGA_ScreenLock(uint dwHand, int timeout_sec, ref return_type ack,byte lk)
        {
            return LedNetServerLibAPI.FPGA_ScreenLock(dwHand, timeout_sec, ref ack, lk);
        }
        public bool YQ_FPGA_Reset(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.FPGA_Reset(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_FPGA_SendPassTrough(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] s_data, int s_len, byte[] r_data, ref int r_len)
        {
            // s_data is sent with s_len; r_data is the caller's reply buffer, and r_len is passed
            // by ref.
            return LedNetServerLibAPI.FPGA_SendPassTrough(dwHand, timeout_sec, ref ack, s_data, s_len, r_data, ref r_len);
        }
        public bool YQ_FPGA_SetCommWaitTimeOut(uint dwHand, int timeout_sec, ref return_type ack,
            UInt16 waittimeout, ref int def_waittimeout)
        {
            // def_waittimeout is passed by ref so the native call can write a value back.
            return LedNetServerLibAPI.FPGA_SetCommWaitTimeOut(dwHand, timeout_sec, ref ack, waittimeout, ref def_waittimeout);
        }

        public bool YQ_FPGA_StartScan(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.FPGA_StartScan(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_FPGA_ExitScan(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.FPGA_ExitScan(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_FPGA_ScanSetMParas(uint dwHand, int timeout_sec, ref return_type ack,
            Int16 modle_type, Int16 mu, Int16 hu, Int16 empty_point_num,Int16 empty_row_num, Int16 chipid, byte decoder_unen, byte routeseq, byte  chn)
        {
            // Six Int16 values and three bytes go through in the order given.
            return LedNetServerLibAPI.FPGA_ScanSetMParas(dwHand, timeout_sec, ref ack, modle_type, mu, hu, empty_point_num, empty_row_num, chipid, decoder_unen, routeseq, chn);
        }
        public bool YQ_FPGA_ScanSetDA(uint dwHand, int timeout_sec, ref return_type ack, byte DA)
        {
            return LedNetServerLibAPI.FPGA_ScanSetDA(dwHand, timeout_sec, ref ack, DA);
        }
        public bool YQ_FPGA_ScanSetOE(uint dwHand, int timeout_sec, ref return_type ack, byte OE)
        {
            return LedNetServerLibAPI.FPGA_ScanSetOE(dwHand, timeout_sec, ref ack, OE);
        }
        public bool YQ_FPGA_ScanFillRGB(uint dwHand, int timeout_sec, ref return_type ack,
            byte red, byte green, byte blue, byte black)
        {
            return LedNetServerLibAPI.FPGA_ScanFillRGB(dwHand, timeout_sec, ref ack, red, green, blue, black);
        }
        public bool YQ_FPGA_ScanFillRGB_PIN(uint dwHand, int timeout_sec, ref return_type ack,
            byte red, byte green, byte blue, byte black)
        {
            return LedNetServerLibAPI.FPGA_ScanFillRGB_PIN(dwHand, timeout_sec, ref ack, red, green, blue, black);
        }
        public bool YQ_FPGA_ScanSetRowsPerChn(uint dwHand, int timeout_sec, ref return_type ack,
            UInt16 RowsPerChn)
        {
            return LedNetServerLibAPI.FPGA_ScanSetRowsPerChn(dwHand, timeout_sec, ref ack, RowsPerChn);
        }
        public bool YQ_FPGA_ScanSetFoldNum(uint dwHand, int timeout_sec, ref return_type ack,
            UInt16 FoldNum)
        {
            return LedNetServerLibAPI.FPGA_ScanSetFoldNum(dwHand, timeout_sec, ref ack, FoldNum);
        }
        public bool YQ_FPGA_ScanDrawPixel(uint dwHand, int timeout_sec, ref return_type ack,
            UInt16 PixelPos)
        {
            return LedNetServerLibAPI.FPGA_ScanDrawPixel(dwHand, timeout_sec, ref ack, PixelPos);
        }
        public bool YQ_FPGA_ScanDrawRow(uint dwHand, int timeout_sec, ref return_type ack,
            UInt16 RowPos)
        {
            return LedNetServerLibAPI.FPGA_ScanDrawRow(dwHand, timeout_sec, ref ack, RowPos);
        }
        public bool YQ_SMEnableSchTask(uint dwHand, int timeout_sec, ref return_type ack,
            byte EnableFlag)
        {
            return LedNetServerLibAPI.SMEnableSchTask(dwHand, timeout_sec, ref ack, EnableFlag);
        }
        public bool YQ_SMClearAllSchTask(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return LedNetServerLibAPI.SMClearAllSchTask(dwHand, timeout_sec, ref ack);
        }
        public bool YQ_Network_SetMacAddress(uint dwHand, int timeout_sec, ref return_type ack,
            byte[] tmp_mac)
        {
            return LedNetServerLibAPI.Network_SetMacAddress(dwHand, timeout_sec, ref ack, tmp_mac);
        }
        public bool YQ_Network_SetEthernetIP(uint dwHand, int timeout_sec, ref return_type ack,
            byte IPMode, string IPAddress, string SubNetMask, string GateWay, UInt16 TcpPort, UInt16 UdpPort)
        {
            // Request layout: byte 0 is the IP mode, 1-4 the address, 5-8 the subnet mask, 9-12
            // the gateway, 13-14 the TCP port, 15-16 the UDP port; 1+4+4+4+2+2 = 17.
            byte[] returninfo = new byte[17];
            int i = 0;
            returninfo[i++] = IPMode;
            string[] tmp_arr;
            // Each dotted part goes through Convert.ToByte, which throws FormatException on
            // non-numbers and OverflowException above 255. Each of the three strings must have
            // exactly four parts for the fields to land at their offsets, and extra parts run past
            // the array end with IndexOutOfRangeException.
            tmp_arr = IPAddress.Split('.');
            foreach (string val in tmp_arr)
            {
                returninfo[i++] = Convert.ToByte(val);
            }
            tmp_arr = SubNetMask.Split('.');
            foreach (string val in tmp_arr)
            {
                returninfo[i++] = Convert.ToByte(val);
            }
            tmp_arr = GateWay.Split('.');
            foreach (string val in tmp_arr)
            {
                returninfo[i++] = Convert.ToByte(val);
            }
            // Ports are written low byte first: 8080 gives 8080 % 256 = 144, then 8080 / 256 = 31.
            returninfo[i++] = (byte)(TcpPort % 256);
            returninfo[i++] = (byte)(TcpPort / 256);
            returninfo[i++] = (byte)(UdpPort % 256);
            returninfo[i++] = (byte)(UdpPort / 256);
            return LedNetServerLibAPI.Network_SetEthernetIP(dwHand, timeout_sec, ref ack, returninfo);
        }
        public bool YQ_Network_EnableClientMode(uint dwHand, int timeout_sec, ref return_type ack,
            byte NetMode, string ServerIP, UInt16 ServerPort, string ServerPwd, UInt16 HeartInterval, string Net_ID)
        {
            // Request layout: byte 0 is the mode, 1-4 the server address, 5-6 the port, 7-14 the
            // password, 15-16 the heartbeat interval, 17-28 the ID; 1+4+2+8+2+12 = 29.
            byte[] returninfo = new byte[29];
            int i = 0;
            returninfo[i++] = NetMode;
            string[] tmp_arr;
            tmp_arr = ServerIP.Split('.');
            foreach (string val in tmp_arr)
            {
                returninfo[i++] = Convert.ToByte(val);
            }
            // The port goes low byte first, as in YQ_Network_SetEthernetIP.
            returninfo[i++] = (byte)(ServerPort % 256);
            returninfo[i++] = (byte)(ServerPort / 256);
            string tmp_str;
            // The password is right-padded with '0' characters to 8, and only its first 8
            // characters are sent: "abc" becomes "abc00000", and a 10-character password loses its
            // last 2.
            tmp_str = ServerPwd; while (tmp_str.Length < 8) tmp_str += '0';
            // Convert.ToByte(char) takes the UTF-16 code, so a character above 255 throws
            // OverflowException.
            for (int k = 0; k < 8; k++) returninfo[i++] = Convert.ToByte(tmp_str[k]);
            returninfo[i++] = (byte)(HeartInterval % 256);
            returninfo[i++] = (byte)(HeartInterval / 256);
            // The ID is padded with '0' to 12 characters and cut to 12 the same way.
            tmp_str = Net_ID; while (tmp_str.Length < 12) tmp_str += '0';
            for (int k = 0; k < 12; k++) returninfo[i++] = Convert.ToByte(tmp_str[k]);
            return LedNetServerLibAPI.Network_EnableClientMode(dwHand, timeout_sec, ref ack, returninfo);
        }
        public bool YQ_Network_Search(uint dwHand, int timeout_sec, ref return_type ack,
            ref byte[] heartbeatinfo)
        {
            // The caller's array is filled in place; ref does not let it be replaced.
            return LedNetServerLibAPI.Network_Search(dwHand, timeout_sec, ref ack, heartbeatinfo);
        }
        public bool YQ_Network_SetRemoteFtpServer(uint dwHand, int timeout_sec, ref return_type ack,
            string ftp_dir, string userName, string pwd, string ftp_ip, UInt16 ftp_port)
        {
            // Directory, user name and password become ASCII bytes without a NUL, each with its
            // byte length.
            byte[] ftpdir   = Encoding.ASCII.GetBytes(ftp_dir);
            int    ftp_len  = ftpdir.Length;
            byte[] username = Encoding.ASCII.GetBytes(userName);
            int    user_len = username.Length;
            byte[] ftp_pwd  = Encoding.ASCII.GetBytes(pwd);
            int    pwd_len  = ftp_pwd.Length;
            string[] tmp_arr;
            tmp_arr = ftp_ip.Split('.');
            // The FTP address is packed into four bytes: more than four dotted parts throw
            // IndexOutOfRangeException, and each part must parse to a value from 0 to 255.
            byte[] tmp_ip = new byte[4];
            int k = 0;
            foreach (string val in tmp_arr)
            {
                tmp_ip[k++] = Convert.ToByte(val);
            }
            // ftp_port is passed as a 16-bit value, not split into bytes as in the network setting
            // methods.
            return LedNetServerLibAPI.Network_SetRemoteFtpServer(dwHand, timeout_sec, ref ack, ftpdir, ftp_len, username, user_len, 
                ftp_pwd, pwd_len, tmp_ip, ftp_port);
        }
        public bool YQ_Global_QueryCmdStatus(uint dwHand, int timeout_sec, ref return_type ack,
            UInt32 CmdTimeStamp, byte[] r_data, ref int r_len)
        {
            // CmdTimeStamp is forwarded; the reply lands in r_data, with r_len by ref.
            return LedNetServerLibAPI.Global_QueryCmdStatus(dwHand, timeout_sec, ref ack, CmdTimeStamp, r_data, ref r_len);
        }
        /// <summary>
        /// LedVanUserLib调用
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool YQ_LedVan_Start(int port)
        {
            // The int port is narrowed to short by keeping its low 16 bits: 8000 stays 8000, but
            // 40000 wraps to -25536.
            return LedVanUserLibApi.LedVan_Start((short)port);
        }
        public bool YQ_LedVan_Login(string user, string pwd, string svrIp, int svrPort)
        {
            // The LedVan methods encode with Encoding.Default, not ASCII, so the bytes depend on
            // the runtime's default encoding; these login strings get no NUL terminator.
            byte[] bUser = Encoding.Default.GetBytes(user);
            byte[] bPwd = Encoding.Default.GetBytes(pwd);
            byte[] bSvrIp = Encoding.Default.GetBytes(svrIp);
            // Same 16-bit narrowing as in YQ_LedVan_Start.
            short sSvrPort = (short)svrPort;
            int result = LedVanUserLibApi.LedVan_Login(bUser, bPwd, bSvrIp, sSvrPort);
            // The native int is read as a status: zero or above means success, and a negative
            // value means failure.
            if (result >= 0)
                return true;
            return false;
        }
        public bool YQ_LedVan_StartTap()
        {
            return LedVanUserLibApi.LedVan_StartTap();
        }
        public bool YQ_LedVan_GetDevList(byte[] devList)
        {
            // Same sign rule as YQ_LedVan_Login: any result of 0 or more counts as success, and
            // devList is filled in place.
            int result = LedVanUserLibApi.LedVan_GetDevList(devList);
            if (result >= 0)
            {
                return true;
            }
            return false;
        }
        public bool YQ_LedVan_GetCardIp(string cardId, ref string cardIp)
        {
            bool result = false;
            // cardIp is reset first, so a failed lookup always leaves it empty.
            cardIp = "";
            // The card ID gets a trailing NUL, and the reply buffer is 256 bytes.
            byte[] bCardId = Encoding.Default.GetBytes(cardId + "\0");
            byte[] bCardIp = new byte[256];
            result = LedVanUserLibApi.LedVan_GetCardIp(bCardId, bCardIp);
            if (result)
                cardIp = Encoding.Default.GetString(bCardIp).Split('\0')[0];
            return result;
        }
        public bool YQ_LedVan_ConnectTo(string cardId)
        {
            // NUL-terminated in the default encoding, like YQ_LedVan_GetCardIp.
            byte[] bCardId = Encoding.Default.GetBytes(cardId + "\0");
            return LedVanUserLibApi.LedVan_ConnectTo(bCardId);
        }
        public void YQ_LedVan_DisConnect(string cardId)
        {
            byte[] bCardId = Encoding.Default.GetBytes(cardId);
            LedVanUserLibApi.LedVan_DisConnect(bCardId);
        }
        public void YQ_LedVan_CloseTap()
        {
            LedVanUserLibApi.LedVan_CloseTap();
        }
        public void YQ_LedVan_Logout()
        {
            LedVanUserLibApi.LedVan_Logout();
        }
        public void YQ_LedVan_Close()
        {
            LedVanUserLibApi.LedVan_Close();
        }
    }
}
