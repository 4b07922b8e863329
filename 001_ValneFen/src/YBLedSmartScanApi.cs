/*
 * Declares the managed signatures for the native SmartScan.dll library: the callback delegate
 * types it calls back into, plus the exported configuration and data functions. Two configuration
 * calls, SmartScanWizardConfig and ScreenDisplayParametersConfig, take file paths as raw pointers
 * together with a set of callbacks. Through those callbacks the native side drives scan, FPGA and
 * receiver-file operations on the managed side. The Get* functions either read or write data files
 * named by pointer, or fill byte arrays that the caller allocates. No managed state is kept here,
 * so the caller must build every pointer, delegate and buffer before a call and keep them alive
 * until it returns.
 */
using System;
using System.Runtime.InteropServices;
using YQLedNetServerLib;

namespace ValneFen {
    /// <summary>
    /// Has no fields and no instance members. Every method is a static extern entry point and every
    /// nested type is a callback signature, so callers use the class only through its type name.
    /// </summary>
    public class YBLedSmartScanApi {
        /// <summary>
        /// 很关键的函数，务必保证smartscan.dll每次都调用一次
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public unsafe static extern void SyncApp( IntPtr App);
        #region Smartscan api define
        /// <summary>
        /// 回调函数格式定义
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ExitScan( uint dwHand, int timeout_sec, ref return_type ack );
        /// <summary>
        /// Same shape as the ExitScan and StartScan callbacks. Each one gets the handle and a
        /// timeout in seconds, may write into ack through the reference, and returns a bool, which
        /// is marshalled as a 4-byte Win32 BOOL by default.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_Reset( uint dwHand, int timeout_sec, ref return_type ack );
        /// <summary>
        /// PixelPos arrives as a 16-bit unsigned value, so it ranges from 0 to 65535.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanDrawPixel( uint dwHand, int timeout_sec, ref return_type ack, ushort PixelPos );
        /// <summary>
        /// RowPos is also a 16-bit unsigned value, the same width as PixelPos in the pixel
        /// callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanDrawRow( uint dwHand, int timeout_sec, ref return_type ack, ushort RowPos );
        /// <summary>
        /// Colour channels and black arrive as single bytes (0 to 255).
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanFillRGB( uint dwHand, int timeout_sec, ref return_type ack, byte red, byte green, byte blue, byte black );
        /// <summary>
        /// Has the same signature as CallBack_FPGA_ScanFillRGB but is a separate delegate type. An
        /// instance of one cannot be passed where the other is expected without wrapping it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanFillRGB_PIN( uint dwHand, int timeout_sec, ref return_type ack, byte red, byte green, byte blue, byte black );
        /// <summary>
        /// The DA value is a single byte, so it ranges from 0 to 255.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanSetDA(uint dwHand, int timeout_sec, ref return_type ack, byte DA);
        /// <summary>
        /// FoldNum is a 16-bit unsigned value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanSetFoldNum( uint dwHand, int timeout_sec, ref return_type ack ,ushort FoldNum);
        /// <summary>
        /// Parameter order and widths must match the native prototype exactly. Seven arguments are
        /// 16-bit signed and the last three are single bytes, so reordering or widening any of them
        /// shifts every later argument on the stdcall stack.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanSetMParas( uint dwHand, int timeout_sec, ref return_type ack,
            short modle_type, short mu, short hu, short empty_point_num, short empty_row_num,
            short chipid, byte decoder_unen, byte routeseq, byte chn );
        /// <summary>
        /// OE is passed as one byte, in the same form as DA in the DA callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanSetOE(uint dwHand, int timeout_sec, ref return_type ack, byte OE);
        /// <summary>
        /// RowsPerChn is a 16-bit unsigned value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_ScanSetRowsPerChn(uint dwHand, int timeout_sec, ref return_type ack, ushort RowsPerChn);
        /// <summary>
        /// The native caller passes raw buffer pointers, so the managed implementation must move
        /// bytes itself, for example with Marshal.Copy, reading s_len bytes from s_data and writing
        /// into r_data. Because r_len is by reference, the value stored there is what the native
        /// side reads back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_SendPassTrough( uint dwHand, int timeout_sec, ref return_type ack, IntPtr s_data, int s_len,IntPtr r_data , ref int r_len);
        /// <summary>
        /// waittimeout comes in as a 16-bit unsigned value. def_waittimeout is by reference, so
        /// whatever the implementation assigns is returned to the native caller.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_SetCommWaitTimeOut( uint dwHand, int timeout_sec, ref return_type ack, UInt16 waittimeout,ref int def_waittimeout);
        /// <summary>
        /// Uses the base shape shared with Reset and ExitScan: no arguments beyond handle, timeout
        /// and ack.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_StartScan( uint dwHand, int timeout_sec, ref return_type ack );
        /// <summary>
        /// Carries one byte and one 16-bit flag word in addition to the common handle, timeout and
        /// ack arguments.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_FPGA_UpdateSyncScanParas( uint dwHand, int timeout_sec, ref return_type ack , byte updatesync,ushort updatesyncflag);
        /// <summary>
        /// rate is a by-reference byte, so the implementation reports its value by assigning it
        /// before returning.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_RMGetFileDownloadState( uint dwHand, int timeout_sec, ref return_type ack , byte type, ref byte rate);//获取文件下载进度！！
        /// <summary>
        /// Uses the base shape with no extra arguments.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_RMSyncData( uint dwHand, int timeout_sec, ref return_type ack );
        /// <summary>
        /// total_size is a signed 32-bit int.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public unsafe delegate bool CallBack_RMUpdateScreenFile(uint dwHand, int timeout_sec, ref return_type ack, int total_size );
        /// <summary>
        /// Takes 18 callbacks, one of each delegate type declared above, and their order must match
        /// the native prototype. Marshalled delegates can be collected by the garbage collector if
        /// nothing managed still references them, so the caller must keep every instance referenced
        /// for as long as the native side may invoke it. The string inputs are IntPtr, so the Ansi
        /// CharSet converts none of them; the caller supplies pointers already in the expected
        /// encoding.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public unsafe static extern int SmartScanWizardConfig(
             int nLanguageID,                                        //当前语言, 0表示中文，非0表示英文
             int nPortCount,                                         //当前串口号,对于硬件向导需配置
             byte Net_Mode,                                           //网卡模式
             uint dwhand,                                             //对于网卡模式,dwhand 对应初始化网卡的dwhand
                                                                    //对于串口模式,dwhand 取值为无效值 uint 0
                                                                    //对于U盘模式, dwhand 取值为 (int)pBoot
             IntPtr SmartScanFilePath,                               //SmartScan文件夹目录 
	         IntPtr ScanXMLFile,
             IntPtr FtpIP,				                             //[in]服务器IP，为NULL则表示不使用该参数, 占64字节
             int nFtpPort,			                                 //[in]服务器端口号，为-1则表示不使用该参数
             IntPtr FtpDir,			                                 //[in]FTP下载服务器上路径, Linux服务器下载路径前需要加"/";为NULL则表示不使用该参数
             IntPtr FtpUser,			                             //[in]FTP用户名, 为NULL则表示不使用该参数, 占32字节
             IntPtr FtpPassword,		                             //[in]FTP密码, 为NULL则表示不使用该参数, 占32字节

             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_StartScan pCallBack_FPGA_StartScan,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ExitScan pCallBack_FPGA_ExitScan,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanSetMParas pCallBack_FPGA_ScanSetMParas,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanSetDA pCallBack_FPGA_ScanSetDA,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanSetOE pCallBack_FPGA_ScanSetOE,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanFillRGB pCallBack_FPGA_ScanFillRGB,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanFillRGB_PIN pCallBack_FPGA_ScanFillRGB_PIN,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanSetRowsPerChn pCallBack_FPGA_ScanSetRowsPerChn,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanSetFoldNum pCallBack_FPGA_ScanSetFoldNum,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanDrawPixel pCallBack_FPGA_ScanDrawPixel,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_ScanDrawRow pCallBack_FPGA_ScanDrawRow,
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_Reset pCallBack_FPGA_Reset,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_SetCommWaitTimeOut pfpga_setcommwaittimeout,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_SendPassTrough pfpga_sendpasstrough,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_UpdateSyncScanParas pfpga_updatesyncscanparas,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMUpdateScreenFile prmupdatescreenfile,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMGetFileDownloadState prmgetfiledownloadstate,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMSyncData prmsyncdata);

        /// <summary>
        /// Takes the Screen and DPara XML pointers plus a width and a receiver flag, but only 7
        /// callbacks: Reset through RMSyncData, in the same order as the tail of
        /// SmartScanWizardConfig's list. The same rule about keeping delegate instances referenced
        /// applies here.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public unsafe static extern int ScreenDisplayParametersConfig(
             int nLanguageID,                                        //当前语言, 0表示中文，非0表示英文
             int nPortCount,                                         //当前串口号,对于硬件向导需配置
             byte Net_Mode,                                           //网卡模式
             uint dwhand,                                             //对于网卡模式,dwhand 对应初始化网卡的dwhand
                                                                    //对于串口模式,dwhand 取值为无效值 uint 0
                                                                    //对于U盘模式, dwhand 取值为 (int)pBoot
             IntPtr SmartScanFilePath,                               //SmartScan文件夹目录 
	         IntPtr ScreenXMLFile,				                     //[in]Screen.XML路径
             IntPtr DParaXMLFile,				                     //[in]DPara.XML路径
             IntPtr FtpIP,				                             //[in]服务器IP，为NULL则表示不使用该参数, 占64字节
             int nFtpPort,			                                 //[in]服务器端口号，为-1则表示不使用该参数
             IntPtr FtpDir,			                                 //[in]FTP下载服务器上路径, Linux服务器下载路径前需要加"/";为NULL则表示不使用该参数
             IntPtr FtpUser,			                             //[in]FTP用户名, 为NULL则表示不使用该参数, 占32字节
             IntPtr FtpPassword,		                             //[in]FTP密码, 为NULL则表示不使用该参数, 占32字节
             int ncurScreenWidth,                                    //当前使用宽度,对于定制下合理的长宽，运行向导会自动选择一定的长宽
             int nsupport_receiver,                                   //当前是否支持Receiver,硬件向导
             [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_Reset pCallBack_FPGA_Reset,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_SetCommWaitTimeOut pfpga_setcommwaittimeout,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_SendPassTrough pfpga_sendpasstrough,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_FPGA_UpdateSyncScanParas pfpga_updatesyncscanparas,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMUpdateScreenFile prmupdatescreenfile,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMGetFileDownloadState prmgetfiledownloadstate,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallBack_RMSyncData prmsyncdata
            );
        #region scangraph.dll 对外接口的函数定义
        /// <summary>
        /// scangraph dll 对外接口的函数定义
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public unsafe static extern int GetSmartScanData(int nScan_YQ, IntPtr SmartScanFileName, IntPtr ScanDispParaFileName, IntPtr MPARA_FileName);
        /// <summary>
        /// Like GetSmartScanData, every path is a caller-built pointer, and the result goes to the
        /// file named by BPARA_FileName rather than into a managed buffer.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public unsafe static extern int GetBasicDisplayParametersData(int nScan_YQ, IntPtr ScanDispParaFileName, IntPtr BPARA_FileName);
        /// <summary>
        /// Unlike the functions above it, this one has no unsafe modifier. Its arguments are plain
        /// ints and pointers, so nothing here needs unsafe code on the C# side.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDefaultDisplayParametersData(
            int nScan_YQ,                                                      //[in]扫描口/远距离
		    IntPtr SmartScanFilePath,				                                //[in]SmartScan文件夹目录
		    IntPtr ScanXMLFile,				                                //[in]Scan.XML文件路径
		    int ncurScreenWidth,			                                //[in]当前使用宽度，-1表示采用默认值
		    int nDisplayMode			                                //[in]指定返回的是哪一种DisplayMode
         );
        /// <summary>
        /// To skip saving, pass IntPtr.Zero as pSPARA_FileName. Width and height are plain ints
        /// passed by value.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScreenParametersData(
            int nScan_YQ,                                                //[in]扫描口/远距离
		    int nScreenWidth,				                        //[in]屏幕宽度
		    int nScreenHeight,				                        //[in]屏幕高度
		    IntPtr pSPARA_FileName);		                            //[in]SPARA数据文件的名称;NULL为不保存数据
        /// <summary>
        /// ptagScanInfo is memory the caller allocates, for example with Marshal.AllocHGlobal, and
        /// must size to the native structure. After the call the caller reads the result from it,
        /// for example with Marshal.PtrToStructure, and then frees it.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScanName(
            int nLanguageID,                            //当前语言, 0表示中文，非0表示英文
		    int nScan,                                  //扫描口
		    int nConfNumber,                            //选择的Conf编号，以0开始
		    IntPtr ptagScanInfo                         //指向tagScanInfo的指针, 用于返回相应的信息
        );
        /// <summary>
        /// Takes only the scan port, unlike GetScanName and GetScan_Attribute_IntValue, which also
        /// take a conf number.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCurScanConfCount(int nScan);
        /// <summary>
        /// pAttribute points to a caller-built name string; the Unicode CharSet does not convert an
        /// IntPtr. When the attribute is not set, nDefault is the int that comes back.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScan_Attribute_IntValue(
            int nScan,                  //扫描口
            int nConfNumber,            //Conf编号
            IntPtr pAttribute,          //属性名称
            int nDefault                //如果属性没有设置，返回的数值
         );
        /// <summary>
        /// The [In,Out] byte array is pinned for the duration of the call, and native writes appear
        /// directly in it. No length is passed, so the array must already be at least as large as
        /// the data the native side writes.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScan_MPARA_DATA(IntPtr SmartScanFileName, IntPtr ScanDispParaFileName, [In,Out]byte[] pMPARA);

        //pROW_TABLE 需要的长度是 16*75191 * 2 * sizeof(unsigned int) -> header(16*91+16) ->(+16*63016 entry)-> ....  + (16*7584 entry)->8110128 bytes
        // NOTE : >>>need align 16 bytes  :>>>   ( mpara  + 8110112 ) >=  occupyed memory
        //            ( mpara  + 16*8192 ) >=  occupyed memory
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScan_MPARA_SCAN_TABLE(IntPtr SmartScanFileName, [In,Out]byte[] pSCAN_TABLE);

        /// <summary>
        /// As with the other table getters, no buffer length is passed, so the caller's array alone
        /// must cover everything written. Unlike the scan and empty tables, this call also takes
        /// the display-parameter file pointer.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScan_MPARA_ROW_TABLE(IntPtr SmartScanFileName, IntPtr ScanDispParaFileName, [In,Out]byte[] pROW_TABLE);
        /// <summary>
        /// Takes only the SmartScan path and the output array; no display-parameter file is
        /// involved. The array must be large enough for whatever the native side writes.
        /// </summary>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScan_MPARA_EMPTY_TABLE(IntPtr SmartScanFileName, [In,Out]byte[] pEMPTY_TABLE);

        /// <summary>
        /// D数据的整个保存内容，在函数内部处理， SetDisplayMode对应的部分在 SLT_SET_DISPLAY_MODE
        /// </summary>
        /// <param name="pSmartScanFileName">SmartScan文件夹目录</param>
        /// <param name="pScanDispParaFileName"> DISPLAY_PARA.BIN文件目录，可以为NULL</param>
        /// <param name="nMaxWidth">setdisplaymode最大宽度</param>
        /// <param name="nSetDisplayMode">setdisplaymode编号</param>
        /// <param name="pDpara">输出 d数据</param>
        /// <param name="nDpara_Len">d数据长度</param>
        /// <param name="pROW_TABLE"> 输出row table </param>
        /// <param name="nRowTable_Len">输出 row table 长度 </param>
        /// <param name="nOEMin"> 4行扫描下最小 OE 值 </param>
        /// <returns>TRUE/FALSE</returns>
        [DllImport("SmartScan.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDPARA_SetDisplayMode_Data(IntPtr pSmartScanFileName, IntPtr pScanDispParaFileName,
             int nMaxWidth, int nSetDisplayMode, [In,Out]byte[] pDpara, ref int nDpara_Len, [In,Out]byte[] pROW_TABLE, ref int nRowTable_Len, ref int nOEMin);
        #endregion
        #endregion
    }
}
