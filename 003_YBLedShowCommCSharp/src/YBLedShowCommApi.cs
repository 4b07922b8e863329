/*
 * Declares the managed entry points into the native LEDShowCommDLL.dll, which the program uses to
 * drive an LED display controller. There is no logic here: each static extern method forwards its
 * arguments to the exported C function of the same name. CSConn fills in an Int32 through its ref
 * sock parameter, and almost every other command takes an Int32 socket or sock argument of the
 * same type, plus an ack pointer and a timeout in seconds. Most commands return a byte that
 * callers compare with TRUE (1), while MonSystemRebootFunc and ActiveDefaultAppFunc return bool.
 * Reply structures such as ack and the various info outputs are typed as IntPtr, so the caller
 * must allocate that unmanaged memory, marshal it and free it. Text and paths are passed as byte
 * arrays with explicit lengths, and CSConn's char[] address is marshaled with CharSet.Ansi as one
 * byte per character.
 */
namespace YBLedShowCommCSharp
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;

    /// <summary>
    /// 此封?是封?了LEDShowComm.DLL目前没?使用的接口， VB 可以直接引用LEDShowComm.DLL。
    /// 如果C#客户想用该封?，?先User需要修改dll的名字刚?LEDShowComm.DLL
    /// 然后把dll的名字路?改成公司里使用的名字
    /// 然后把VC提供的dll放到执行文件的当前路?，则可使用该封??
    /// 打包为dll，在C#中直接调用dll??
    /// 注意，路径或文件名请用ASCII字符串
    /// 
    /// </summary>
    /// 

    /// <summary>
    /// 
    /// The above function succeed if a reaches message, otherwise failure;
    /// 以上函数都会成功找到响应消息，否则失败；
    /// </summary> 
    /// 



    public class YBLedShowCommApi
    {
        /// <summary>
        /// What the native calls return on success.
        /// </summary>
        public const int TRUE = 1;

        //about 通信建立相关函数
        //1
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Ansi)]
        public static extern byte INITCOMM();

        //2
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Ansi)]
        public static extern byte FREECOMM();

        //3
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Ansi)]
        public static extern byte CSConn(char[] ip, int port, short clino, byte link_mode, ref System.Int32 sock, IntPtr mts);

        //4
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Disconn_ctl(System.Int32 socket);

        //5
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetTimer_Recv(int seconds, System.Int32 sockClient);//may used, not use for test

        //查询命令状态
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryCmdStatus(UInt32 CmdTimeStamp, IntPtr ack, byte[] r_data, ref Int32 r_len, System.Int32 sock, int timeout_sec);

        //about play list相关命令函数
        //[case 6,19]New,设置播放列表
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Setplaylist(byte[] temp_data, System.Int32 Length, IntPtr ack, System.Int32 socket, int timeout_sec);

        //7
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Playlist(byte[] temp_data, System.Int32 len , IntPtr ack, System.Int32 socket, int timeout_sec);

        //8
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Stop_program(IntPtr ack, System.Int32 socket, int timeout_sec);

        //9
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Resume_program(IntPtr ack, System.Int32 socket, int timeout_sec);

        //9
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Insert_program(byte insertmode,UInt16 inserttime,byte[] document_name, System.Int32 len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //9
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Uninsert_program(IntPtr ack, System.Int32 socket, int timeout_sec);

        //9
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Lock_program(byte lockmode, byte[] program_name, System.Int32 len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //10
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte UnLock_program(IntPtr ack, System.Int32 socket, int timeout_sec);

        //11
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Querycurrprograminfo(IntPtr ret_programinfo, IntPtr ack, System.Int32 socket, int timeout_sec);

        //11
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte Program_enableclocksec(byte enableflag, IntPtr ack, System.Int32 socket, int timeout_sec);

 
        //about 安全相关函数
        //new,75，用户登录
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte UserLogin(byte[] loginname, System.Int32 loginname_len, byte[] password, Int32 loginpsw_len, byte[] randomcode, IntPtr ack, System.Int32 sock, int timeout_sec);

        //new，76，用户退出登录
        [DllImport("LEDShowCommDLL.dll")]
        public static extern byte UserLogout(IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,77.修改用戶密码
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte UserChangePassword(byte u_type,byte[] old_psw, int old_psw_len, byte[] new_psw,int new_psw_len, IntPtr ack, System.Int32 sock, int timeout_sec);

        //78.复位用户登录名，和密码
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte UserResetPassword(IntPtr ack, System.Int32 sock, int timeout_sec);


        //about  插播接口
        //new,80.发送插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte Bulletin_Send(byte[] name, UInt16 X, UInt16 Y, UInt16 Width, UInt16 Height,
                UInt32 BgColor, byte CoverFlag, byte PowerDownProtection,
                byte[] StartDate, byte[] StopDate, byte[] OnTime1, byte[] OffTime1, byte[] OnTime2, byte[] OffTime2, byte[] OnTime3, byte[] OffTime3,
                byte[] FontName, UInt16 FontSize, UInt32 FontColor, UInt16 playtime,
                byte[] BulletinContent, int N, IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,81.删除所有插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte Bulletin_AllDelete(IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,82.保存所有插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte Bulletin_AllSave(IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,83.使能插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte Bulletin_Enable(IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,84.不使能插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte Bulletin_Disable(IntPtr ack, System.Int32 socket, int timeout_sec);

        //new,85.移动/锁定插播
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetBulletinMove(byte MoveFlg, IntPtr ack, System.Int32 socket, int timeout_sec);



        //about  文件操作相关接口
        //new,86.
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMCopyFile(byte[] SourcePath, Int32 s_len, byte[] TargetPath, Int32 t_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //87
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMMoveFile(byte[] SourcePath, Int32 s_len, byte[] TargetPath, Int32 t_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //88
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMDeleteFile(byte[] TargerPath, Int32 t_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //89
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMRenameFile(byte[] OldName, Int32 o_len, byte[] NewName, Int32 n_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMMakeDir(byte[] TargetPath, Int32 t_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //91
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMClearDir(byte[] TargetPath, Int32 t_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //92
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMDownloadFileFromServer(byte[] FtpIP, Int32 f_len, byte[] TargetName, Int32 t_len, byte[] SavePath, Int32 s_len, byte[] LoginName, Int32 n_len, byte[] loginPassword, Int32 p_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //92
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMCancelDownloadFile(IntPtr ack);

        //new,92
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMUpLoadFileToFtpServer(byte[] FtpIP, Int32 f_len, byte[] LoginName, Int32 n_len, byte[] LoginPassword, Int32 p_len, byte FileType, byte[] TargetName, Int32 t_len, byte[] RemoteSavePath, Int32 s_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMCancelUploadFile(IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMQueryFtpTaskStatus(IntPtr ack, IntPtr queryftptaskstatus, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMQueryDiskList(IntPtr r_disks, IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMQueryDiskInfo(byte[] Data, int reallen, IntPtr ack, IntPtr r_info, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMFormatDisk(byte[] Data, int reallen, byte Format, IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMMountDisk(byte[] Data, int reallen, IntPtr ack, System.Int32 socket, int timeout_sec);

        //90
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RMUmountDisk(byte[] Data, int reallen, IntPtr ack, System.Int32 socket, int timeout_sec);



        //about 软件功能相关操作
        //new,93
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte InstallFunc(IntPtr mainpatterndir, IntPtr ack, System.Int32 socket, int timeout_sec);

        //94
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte UninstallFunc(IntPtr apppath, IntPtr ack, System.Int32 socket, int timeout_sec);

        //96
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ActivateFunc(IntPtr apppath, IntPtr ack, System.Int32 socket, int timeout_sec);

        //97
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RestartFunc(byte reset_flag, IntPtr ack, System.Int32 socket, int timeout_sec);

        //98
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryInstalledFunc(IntPtr ack, IntPtr installinfo, System.Int32 socket, int timeout_sec);

        //99
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryCurrInfoFunc(IntPtr ack, IntPtr currinfo, ref Int32 info_len, System.Int32 socket, int timeout_sec);

        //100
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern bool MonSystemRebootFunc(IntPtr ack, System.Int32 socket, int timeout_sec);

        //101
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern bool ActiveDefaultAppFunc(IntPtr ack, System.Int32 socket, int timeout_sec);

        //102
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte tcpudpSetEthernetIPFunc(IntPtr intptr, IntPtr ack, System.Int32 socket, int timeout_sec);

        //103
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte EnableClientModeFunc(IntPtr setServer, IntPtr ack, System.Int32 socket, int timeout_sec);

        //104
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte NetworkSearchFunc(IntPtr networkinfo, IntPtr ack, System.Int32 socket, int timeout_sec);

        //106
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetMacAddressFunc(IntPtr ack, byte[] mac, System.Int32 sock, int timeout_sec);

        //107
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte FontInstallFunc(byte[] AppName, int name_len, IntPtr ack, System.Int32 socket, int timeout_sec);

        //108
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte FontQueryInstalledFunc(IntPtr ack, IntPtr r_info, System.Int32 socket, int timeout_sec);

        //109
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte FontUninstallFunc(byte UninstallMode, byte[] FontName, Int32 length, IntPtr ack, System.Int32 socket, int timeout_sec);

        //110
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SystemRebootFunc(IntPtr ack, System.Int32 socket, int timeout_sec);

        //111
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SystemClockCorrectFunc(IntPtr clockinfo, IntPtr ack, System.Int32 socket, int timeout_sec);

        //112
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryCurrRtcTimeFunc(IntPtr ack, IntPtr RtcTime, System.Int32 socket, int timeout_sec);

        //113
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ForceSwitchScreenFunc(byte ScreenStatus, IntPtr ack, int socket, int timeout_sec);

        //114
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte AdjustBrightnessFunc(IntPtr brightinfo, IntPtr ack, System.Int32 socket, int timeout_sec);

        //115
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ReadControllerIDFunc(IntPtr ack, IntPtr controlinfo, System.Int32 socket, int timeout_sec);

        //ReadCopyrightInfoFunc
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ReadCopyrightInfoFunc(IntPtr ack, IntPtr copyrightinfo, System.Int32 socket, int timeout_sec);

        //新增接口 
        //116
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetDispOptimizationOptionFunc(IntPtr ack);

        //117,118,119
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryControllerStatusFunc(IntPtr ack, IntPtr controlstatus, System.Int32 socket, int timeout_sec);

        //120,121,122
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte PingFunc(IntPtr ack, IntPtr pinginfo, System.Int32 socket, int timeout_sec);

        //123,124,125
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetRelayStatusFunc(byte RelayStatus, IntPtr ack, System.Int32 socket, int timeout_sec);

        //126,127,128
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryRelayStatusFunc(IntPtr ack, ref byte RelayStatus, System.Int32 socket, int timeout_sec);
        
        //129,130,131
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ScreenCaptureFunc(IntPtr filename, IntPtr ack, System.Int32 socket, int timeout_sec);

        //132
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte RestoreFactorySettingsFunc(IntPtr ack, System.Int32 socket, int timeout_sec);

        //133
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte LockScreenFunc(byte LockMode, IntPtr ack, System.Int32 socket, int timeout_sec);

        //134
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryPropertyFunc(byte[] Name, IntPtr ack, byte[] propertyinfo, System.Int32 socket, int timeout_sec);

        //135
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetVolumeFunc(byte volume, IntPtr ack, System.Int32 socket, int timeout_sec);

        //136
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SystemInitializefunc(byte storagemedia, IntPtr ack, System.Int32 socket, int timeout_sec);

        //137
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetBootParaFunc(Int16 screenw, Int16 screenh , Int16 resolutionw, Int16 resolutionh, IntPtr ack, System.Int32 sock, int timeout_sec);

        //138
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetBootLogoFunc(byte enableflag,byte[] filepath,int filelen, IntPtr ack, System.Int32 sock, int timeout_sec);

        //139
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetLogLevelFunc(byte LogMode, IntPtr ack, System.Int32 socket, int timeout_sec);

        //140
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ClearLogFileFunc(IntPtr ack, System.Int32 socket, int timeout_sec);

        //141
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ResetFPGAFunc(IntPtr ack, System.Int32 sock, int timeout_sec);

        //142
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte UpdateSyncScanParasFunc(byte updatesync, UInt16 updatesyncflag, IntPtr ack, System.Int32 sock, int timeout_sec);

        //144
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte QueryFPGAVerFunc(IntPtr ack, IntPtr currInfo, System.Int32 sock, int timeout_sec);

        /// <summary>
        /// Sends the first s_len bytes of s_data and writes the reply into r_data, which the caller
        /// must allocate beforehand and make large enough. A byte array is pinned and passed as a
        /// pointer to its own storage, so whatever the native side writes appears directly in
        /// r_data. r_len is passed by reference, so read it after the call to find how many bytes
        /// of r_data were filled. For example, with a 256-byte r_data and r_len set to 12 after the
        /// call, only r_data[0] through r_data[11] are meaningful. A return value equal to TRUE
        /// means the call succeeded.
        /// </summary>
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SendFPGAPassTroughFunc(byte[] s_data, Int32 s_len, IntPtr ack, byte[] r_data, ref Int32 r_len, System.Int32 sock, Int32 timeout_sec);

        //146
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SetCommWaitTimeOutFunc(UInt16 waittimeout, IntPtr ack, ref Int32 def_waittimeout, System.Int32 sock, Int32 timeout_sec);

        //147
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte EnableSchTaskFunc(byte EnableFlag, IntPtr ack, System.Int32 sock, int timeout_sec);

        //148 暂时不用 定时任务信息读
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte ClearAllSchTaskFunc(IntPtr ack, System.Int32 sock, int timeout_sec);

        //148 new 暂时不用  同步报告数据
        [DllImport("LEDShowCommDLL.dll", CharSet = CharSet.Auto)]
        public static extern byte SendDataSyncInfo(IntPtr ack, Int32 socket, int timeout_sec);
    
   }
}
