/*
 * Declares the native entry points the program calls; it has no managed logic of its own. Through
 * them the program runs a listening server for cards that dial in, opens client links to a card,
 * and sends program, user, bulletin, file, configuration, app, FPGA scan, schedule and network
 * commands. The library and each export are resolved only at first call, so a missing DLL or
 * export surfaces there as DllNotFoundException or EntryPointNotFoundException. With default
 * marshaling, bool returns are 4-byte BOOLs where any nonzero value is true, and byte[] arguments
 * arrive as a pointer to their first element.
 */
using System;
using System.Runtime.InteropServices;

namespace YQLedNetServerLib
{
    /// <summary>
    /// LedNetServerLib.dll 的调用声明: the native library that reaches the controller card.
    /// Every command takes the client handle, a timeout and the card's answer (ack).
    /// </summary>
    public class LedNetServerLibAPI
    {
        /// <summary>
        /// File name only, so Windows finds the library through its normal DLL search order,
        /// starting with the application's folder.
        /// </summary>
        private const string DLL = "LedNetServerLib.dll";

        #region 回调
        /// <summary>A card dialled in to the server: its handle and net id (ANSI).</summary>
        public delegate void CallBackLedConnect(uint dwHand, IntPtr netid);
        /// <summary>A card that had dialled in closed its connection.</summary>
        public delegate void CallBackLedClose(uint dwHand, IntPtr netid, int err);
        /// <summary>A client connection to a card closed.</summary>
        public delegate void CallBackClientClose(uint dwHand, int err);
        #endregion

        #region 接口
        /// <summary>
        /// The version bytes go minor first, then major; since both are byte, swapping them at a
        /// call site still compiles.
        /// </summary>
        [DllImport(DLL)]
        public static extern void InitSock(byte minorVer, byte majorVer);
        [DllImport(DLL)]
        public static extern void ReleaseSock();
        /// <summary>
        /// Native code invokes the two callbacks, so the delegate instances passed here must stay
        /// referenced from managed code as long as the server may call them. A delegate created
        /// inline and then garbage-collected leaves the library calling freed memory. The port is a
        /// uint, so nothing in the type keeps it within 0 to 65535.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool StartServer(byte[] ipBuffer, uint port, CallBackLedConnect pConnectFunc, CallBackLedClose pCloseFunc);
        [DllImport(DLL)]
        public static extern void CloseServer();
        /// <summary>
        /// dwHand is a uint like the handle that CallBackLedConnect receives, so a dialled-in
        /// card's handle can be passed straight here.
        /// </summary>
        [DllImport(DLL)]
        public static extern void SetLedAliveTick(uint dwHand, int time_sec);
        /// <summary>
        /// Returns the client handle that the later commands take as dwHand; pCloseFunc follows the
        /// same lifetime rule as the server callbacks.
        /// </summary>
        [DllImport(DLL)]
        public static extern uint CreateClient(byte[] ipBuffer, uint led_port, CallBackClientClose pCloseFunc);
        [DllImport(DLL)]
        public static extern void DestroyClient(uint dwHand);
        /// <summary>
        /// ipBuffer is passed by ref, so the native side receives the address of the array
        /// reference itself rather than the array's first byte as with the other byte[] parameters.
        /// </summary>
        [DllImport(DLL)]
        public static extern void FindLedIp(uint dwHand, ref byte[] ipBuffer);
        /// <summary>
        /// Unlike the byte[] addresses elsewhere, ip is a raw pointer: the caller allocates the
        /// unmanaged text, keeps it valid for the call and frees it afterwards.
        /// </summary>
        [DllImport(DLL)]
        public static extern uint InitBroadCast(IntPtr ip, uint broad_port);
        [DllImport(DLL)]
        public static extern void CloseBroadCast();
        /// <summary>
        /// The addresses and device type are 16-bit signed, so values above 32767 need an explicit
        /// cast that wraps negative, e.g. (short)40000 is -25536. keyBuffer has no length argument,
        /// so its size must match what the library reads.
        /// </summary>
        [DllImport(DLL)]
        public static extern void SetDevParam(uint dwHand, short DstAddr, short SrcAddr, byte ProtocolVer, byte ProtocolType, short DeviceType, byte EncryptionType, byte[] keyBuffer);
        /// <summary>
        /// led1 and led_service1 follow the same raw-pointer ownership as InitBroadCast's ip, and
        /// pCloseFunc the same lifetime rule as CreateClient's.
        /// </summary>
        [DllImport(DLL)]
        public static extern uint CreateClientByName(IntPtr led1, IntPtr led_service1, CallBackClientClose pCloseFunc);
        /// <summary>
        /// The length travels separately because a marshaled byte[] carries no size; a len larger
        /// than template.Length lets the native side read past the pinned array. Every later buffer
        /// with its own length argument follows this pairing.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Program_Setplaylist(uint dwHand, int timeout_sec, ref return_type ack, byte[] template, int len);
        [DllImport(DLL)]
        public static extern bool Program_Playlist(uint dwHand, int timeout_sec, ref return_type ack, byte[] template, int len);
        [DllImport(DLL)]
        public static extern bool Program_Stop(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Program_Resume(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// inserttime is a ushort, so one insert can ask for at most 65535.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Program_Insert(uint dwHand, int timeout_sec, ref return_type ack, byte insertmode, ushort inserttime, byte[] document_name, int len);
        [DllImport(DLL)]
        public static extern bool Program_Uninsert(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Program_Lock(uint dwHand, int timeout_sec, ref return_type ack, byte lockmode, byte[] document_name, int len);
        [DllImport(DLL)]
        public static extern bool Program_UnLock(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// ps has no length argument, so the caller must allocate it at least as large as the
        /// library writes. The same holds for every output buffer passed alone, such as
        /// playlistname, ResultInfo, RtcTime and controllerinfo.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Program_Querycurrprograminfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] ps);
        [DllImport(DLL)]
        public static extern bool Program_Queryplaylist(uint dwHand, int timeout_sec, ref return_type ack, byte[] playlistname);
        [DllImport(DLL)]
        public static extern bool Program_Enableclocksec(uint dwHand, int timeout_sec, ref return_type ack, byte enableFlag);
        /// <summary>
        /// num is a byte, so one call names at most 255 entries; Program_Update takes the same mode
        /// and num plus a 32-bit unsigned szTotal.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Program_Remove(uint dwHand, int timeout_sec, ref return_type ack, byte mode, byte num, byte[] prog);
        [DllImport(DLL)]
        public static extern bool Program_Update(uint dwHand, int timeout_sec, ref return_type ack, byte mode, byte num, uint szTotal, byte[] prog);
        /// <summary>
        /// rate is written through the ref into the caller's byte, so it ranges from 0 to 255.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Program_GetUpdateRate(uint dwHand, int timeout_sec, ref return_type ack, ref byte rate);
        /// <summary>
        /// Name and password each come with their own length; random has none, so its size must
        /// match what the library expects.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool UserLogin(uint dwHand, int timeout_sec, ref return_type ack, byte[] loginNameBuffer, int loginNameLen, byte[] loginPasswordBuffer, int loginPasswordLen, byte[] random);
        [DllImport(DLL)]
        public static extern bool UserLogout(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool UserResetPassword(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool UserChangePassword(uint dwHand, int timeout_sec, ref return_type ack, byte u_type, byte[] oldPasswordBuffer, int oldPasswordLen, byte[] newPasswordBuffer, int newPasswordLen);
        [DllImport(DLL)]
        public static extern bool Bulletin_Enable(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Bulletin_Disable(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Bulletin_SetMove(uint dwHand, int timeout_sec, ref return_type ack, byte MoveFlg);
        /// <summary>
        /// Paths reach the library only as raw bytes with their lengths, so the caller's choice of
        /// text encoding when converting a path decides what the card receives.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool RMCopyFile(uint dwHand, int timeout_sec, ref return_type ack, byte[] SourcePath, int s_len, byte[] TargetPath, int t_len);
        [DllImport(DLL)]
        public static extern bool RMMoveFile(uint dwHand, int timeout_sec, ref return_type ack, byte[] SourcePath, int s_len, byte[] TargetPath, int t_len);
        [DllImport(DLL)]
        public static extern bool RMDeleteFile(uint dwHand, int timeout_sec, ref return_type ack, byte[] TargetPath, int t_len);
        [DllImport(DLL)]
        public static extern bool RMRenameFile(uint dwHand, int timeout_sec, ref return_type ack, byte[] OldName, int o_len, byte[] NewName, int n_len);
        [DllImport(DLL)]
        public static extern bool RMMakeDir(uint dwHand, int timeout_sec, ref return_type ack, byte[] TargetPath, int t_len);
        [DllImport(DLL)]
        public static extern bool RMClearDir(uint dwHand, int timeout_sec, ref return_type ack, byte[] TargetPath, int t_len);
        /// <summary>
        /// Six buffer-and-length pairs in fixed order. Swapping two lengths still compiles but
        /// sends mismatched sizes, e.g. an 11-byte FtpIP read with the length of a 20-byte
        /// SavePath.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool RMDownloadFileFromServer(uint dwHand, int timeout_sec, ref return_type ack, byte[] FtpIP, int f_len, byte[] TargetName, int t_len, byte[] SavePath, int s_len, byte[] LoginName, int n_len, byte[] LoginPassword, int p_len);
        [DllImport(DLL)]
        public static extern bool RMCancelDownloadFile(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool RMUpLoadFileToFtpServer(uint dwHand, int timeout_sec, ref return_type ack, byte[] FtpIP, int f_len, byte[] LoginName, int n_len, byte[] LoginPassword, int p_len, byte FileType, byte[] TargetName, int t_len, byte[] RemoteSavePath, int s_len);
        [DllImport(DLL)]
        public static extern bool RMCancelUploadFile(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool RMQueryFtpTaskStatus(uint dwHand, int timeout_sec, ref return_type ack, byte[] r_info);
        [DllImport(DLL)]
        public static extern bool RMQueryDiskList(uint dwHand, int timeout_sec, ref return_type ack, byte[] ResultInfo);
        [DllImport(DLL)]
        public static extern bool RMQueryDiskInfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] DiskName, int d_len, byte[] ResultInfo);
        /// <summary>
        /// Data and reallen follow the buffer-and-length pairing; Format is a separate byte option.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool RMFormatDisk(uint dwHand, int timeout_sec, ref return_type ack, byte[] Data, int reallen, byte Format);
        [DllImport(DLL)]
        public static extern bool RMMountDisk(uint dwHand, int timeout_sec, ref return_type ack, byte[] Data, int reallen);
        [DllImport(DLL)]
        public static extern bool RMSyncData(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// total_size is a signed int, so totals above 2147483647 bytes can't be expressed; App_Get
        /// has the same limit.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool RMUpdateScreenFile(uint dwHand, int timeout_sec, ref return_type ack, int total_size);
        [DllImport(DLL)]
        public static extern bool RMGetFileDownloadState(uint dwHand, int timeout_sec, ref return_type ack, byte type, ref byte rate);
        [DllImport(DLL)]
        public static extern bool Conf_SystemReboot(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Conf_SetBootLogo(uint dwHand, int timeout_sec, ref return_type ack, byte eflag, byte[] bufferfilepath, int len);
        /// <summary>
        /// All four sizes are 16-bit signed: a 1920 by 1080 value fits, while anything above 32767
        /// needs an explicit cast that wraps negative.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Conf_SetBootPara(uint dwHand, int timeout_sec, ref return_type ack, short screenw, short screenh, short resolutionw, short resolutionh);
        /// <summary>
        /// Each clock field has its own width. Year is a ushort and the other six are single bytes,
        /// so a DateTime must be split and cast field by field before the call.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Conf_SystemClockCorrect(uint dwHand, int timeout_sec, ref return_type ack, ushort year, byte Month, byte Day, byte Hour, byte Minute, byte Second, byte Week);
        [DllImport(DLL)]
        public static extern bool Conf_QueryCurrRtcTime(uint dwHand, int timeout_sec, ref return_type ack, byte[] RtcTime);
        [DllImport(DLL)]
        public static extern bool Conf_ForceSwitchScreen(uint dwHand, int timeout_sec, ref return_type ack, byte ScreenStatus);
        [DllImport(DLL)]
        public static extern bool Conf_AdjustBrightness(uint dwHand, int timeout_sec, ref return_type ack, byte[] returninfo);
        [DllImport(DLL)]
        public static extern bool Conf_ReadControllerID(uint dwHand, int timeout_sec, ref return_type ack, byte[] controllerinfo);
        [DllImport(DLL)]
        public static extern bool Conf_ReadCopyrightInfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] Copyrigntinformation);
        [DllImport(DLL)]
        public static extern bool Conf_SetDispOptimizationOption(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Conf_QueryControllerStatus(uint dwHand, int timeout_sec, ref return_type ack, byte[] controlstatusinfo);
        /// <summary>
        /// count is ref, so the native side can write it back into the caller's int alongside
        /// pinginfo.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Conf_Ping(uint dwHand, int timeout_sec, ref return_type ack, byte[] pinginfo, ref int count);
        [DllImport(DLL)]
        public static extern bool Conf_SetRelayStatus(uint dwHand, int timeout_sec, ref return_type ack, byte RelayStatus);
        [DllImport(DLL)]
        public static extern bool Conf_QueryRelayStatus(uint dwHand, int timeout_sec, ref return_type ack, byte[] RelayStatus);
        [DllImport(DLL)]
        public static extern bool Conf_ScreenCapture(uint dwHand, int timeout_sec, ref return_type ack, byte[] FileName);
        [DllImport(DLL)]
        public static extern bool Conf_RestoreFactorySettings(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Conf_LockScreen(uint dwHand, int timeout_sec, ref return_type ack, byte bLockMode);
        /// <summary>
        /// Neither buffer has a length: PropName must be laid out the way the library reads it, and
        /// ResultInfo must be sized for the reply.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Conf_QueryProperty(uint dwHand, int timeout_sec, ref return_type ack, byte[] PropName, byte[] ResultInfo);
        [DllImport(DLL)]
        public static extern bool Conf_SetVolume(uint dwHand, int timeout_sec, ref return_type ack, byte bVolume);
        [DllImport(DLL)]
        public static extern bool Conf_SystemInitialize(uint dwHand, int timeout_sec, ref return_type ack, byte storagemediatype);
        [DllImport(DLL)]
        public static extern bool Conf_QuerySysVersionInfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] Value);
        [DllImport(DLL)]
        public static extern bool Conf_UpdatePromptInfo(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool Conf_FtpServerReset(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool App_Install(uint dwHand, int timeout_sec, ref return_type ack, byte[] AppName);
        [DllImport(DLL)]
        public static extern bool App_Uninstall(uint dwHand, int timeout_sec, ref return_type ack, byte[] AppName);
        [DllImport(DLL)]
        public static extern bool App_Activate(uint dwHand, int timeout_sec, ref return_type ack, byte[] AppName);
        [DllImport(DLL)]
        public static extern bool App_Restart(uint dwHand, int timeout_sec, ref return_type ack, byte reset_flag);
        [DllImport(DLL)]
        public static extern bool App_QueryInstalled(uint dwHand, int timeout_sec, ref return_type ack, byte[] appinfo);
        /// <summary>
        /// Info_len is ref, so a length can come back with currInfo.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool App_QueryCurrInfo(uint dwHand, int timeout_sec, ref return_type ack, byte[] currInfo, ref int Info_len);
        [DllImport(DLL)]
        public static extern bool App_Get(uint dwHand, int timeout_sec, ref return_type ack, int total_size);
        [DllImport(DLL)]
        public static extern bool App_Update(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool FPGA_GetVer(uint dwHand, int timeout_sec, ref return_type ack, byte[] currtinfo);
        [DllImport(DLL)]
        public static extern bool FPGA_UpdateSyncScanParas(uint dwHand, int timeout_sec, ref return_type ack, byte updatesync, ushort updatesyncflag);
        [DllImport(DLL)]
        public static extern bool FPGA_GetControllerID(uint dwHand, int timeout_sec, ref return_type ack, byte[] tmp_controllerid);
        [DllImport(DLL)]
        public static extern bool FPGA_ScreenLock(uint dwHand, int timeout_sec, ref return_type ack, byte lk);
        [DllImport(DLL)]
        public static extern bool FPGA_Reset(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// s_len gives the bytes to send from s_data; r_len is ref, so r_data's length is exchanged
        /// through the caller's int rather than taken from the array.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool FPGA_SendPassTrough(uint dwHand, int timeout_sec, ref return_type ack, byte[] s_data, int s_len, byte[] r_data, ref int r_len);
        /// <summary>
        /// waittimeout goes in as a ushort; def_waittimeout comes back as an int through ref.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool FPGA_SetCommWaitTimeOut(uint dwHand, int timeout_sec, ref return_type ack, ushort waittimeout, ref int def_waittimeout);
        [DllImport(DLL)]
        public static extern bool FPGA_StartScan(uint dwHand, int timeout_sec, ref return_type ack);
        [DllImport(DLL)]
        public static extern bool FPGA_ExitScan(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// The nine scan parameters are positional, and several share a type, so swapping two
        /// shorts or two bytes still compiles and sends wrong values.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool FPGA_ScanSetMParas(uint dwHand, int timeout_sec, ref return_type ack, short modle_type, short mu, short hu, short empty_point_num, short empty_row_num, short chipid, byte decoder_unen, byte routeseq, byte chn);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanSetDA(uint dwHand, int timeout_sec, ref return_type ack, byte DA);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanSetOE(uint dwHand, int timeout_sec, ref return_type ack, byte OE);
        /// <summary>
        /// The four components are bytes from 0 to 255; FPGA_ScanFillRGB_PIN has the identical
        /// signature, so only the name tells the two calls apart.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool FPGA_ScanFillRGB(uint dwHand, int timeout_sec, ref return_type ack, byte red, byte green, byte blue, byte black);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanFillRGB_PIN(uint dwHand, int timeout_sec, ref return_type ack, byte red, byte green, byte blue, byte black);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanSetRowsPerChn(uint dwHand, int timeout_sec, ref return_type ack, ushort RowsPerChn);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanSetFoldNum(uint dwHand, int timeout_sec, ref return_type ack, ushort FoldNum);
        /// <summary>
        /// PixelPos, like RowPos below, is a ushort, so positions reach at most 65535.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool FPGA_ScanDrawPixel(uint dwHand, int timeout_sec, ref return_type ack, ushort PixelPos);
        [DllImport(DLL)]
        public static extern bool FPGA_ScanDrawRow(uint dwHand, int timeout_sec, ref return_type ack, ushort RowPos);
        [DllImport(DLL)]
        public static extern bool SMEnableSchTask(uint dwHand, int timeout_sec, ref return_type ack, byte EnableFlag);
        [DllImport(DLL)]
        public static extern bool SMClearAllSchTask(uint dwHand, int timeout_sec, ref return_type ack);
        /// <summary>
        /// tmp_mac has no length argument, so its size must match what the library reads.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Network_SetMacAddress(uint dwHand, int timeout_sec, ref return_type ack, byte[] tmp_mac);
        [DllImport(DLL)]
        public static extern bool Network_SetEthernetIP(uint dwHand, int timeout_sec, ref return_type ack, byte[] returninfo);
        [DllImport(DLL)]
        public static extern bool Network_EnableClientMode(uint dwHand, int timeout_sec, ref return_type ack, byte[] returninfo);
        [DllImport(DLL)]
        public static extern bool Network_Search(uint dwHand, int timeout_sec, ref return_type ack, byte[] heartbeatinfo);
        /// <summary>
        /// ftp_port is a ushort, so unlike StartServer's uint port it is bounded to 0 to 65535 by
        /// its type; tmp_ip has no length.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Network_SetRemoteFtpServer(uint dwHand, int timeout_sec, ref return_type ack, byte[] ftpdir, int ftp_len, byte[] username, int user_len, byte[] ftp_pwd, int pwd_len, byte[] tmp_ip, ushort ftp_port);
        /// <summary>
        /// CmdTimeStamp is a 32-bit unsigned value supplied by the caller; r_data and r_len use the
        /// same ref-length exchange as FPGA_SendPassTrough.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool Global_QueryCmdStatus(uint dwHand, int timeout_sec, ref return_type ack, uint CmdTimeStamp, byte[] r_data, ref int r_len);
        #endregion
    }
}
