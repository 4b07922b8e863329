/*
 * Wraps a native smart-scan library behind static methods that take managed strings, numbers, byte
 * arrays and delegates. Each method copies its string arguments into unmanaged UTF-16 buffers with
 * Marshal.StringToHGlobalUni and passes those pointers to the matching YBLedSmartScanApi member,
 * along with the other arguments in the same order. It then returns that member's result
 * unchanged. The class has no fields, so these calls share no state here; any state between calls
 * lives behind YBLedSmartScanApi. YB_GetScanName also decodes a tagScanInfo block that the native
 * call fills, and YB_GetDPARA_SetDisplayMode_Data passes two lengths and an OE value back through
 * ref parameters.
 */
using System;

namespace ValneFen
{
    /// <summary>
    /// 智能扫描C#
    /// </summary>
    public class YBLedSmartScan
    {
        /// <summary>
        /// 同步App运行路径
        /// </summary>
        /// <param name="App"></param>
        public static void YB_SyncApp(System.IntPtr App)
        {
            // The IntPtr is handed over as given, with no conversion or check, so IntPtr.Zero
            // reaches the native call unchanged.
            YBLedSmartScanApi.SyncApp(App);
        }

        /// <summary>
        /// 智能扫描控制卡设置
        /// </summary>
        /// <param name="nLanguageID"></param>
        /// <param name="nPortCount"></param>
        /// <param name="Net_Mode"></param>
        /// <param name="dwhand"></param>
        /// <param name="SmartScanFilePath"></param>
        /// <param name="ScanXMLFile"></param>
        /// <param name="FtpIP"></param>
        /// <param name="nFtpPort"></param>
        /// <param name="FtpDir"></param>
        /// <param name="FtpUser"></param>
        /// <param name="FtpPassword"></param>
        /// <param name="pCallBack_FPGA_StartScan"></param>
        /// <param name="pCallBack_FPGA_ExitScan"></param>
        /// <param name="pCallBack_FPGA_ScanSetMParas"></param>
        /// <param name="pCallBack_FPGA_ScanSetDA"></param>
        /// <param name="pCallBack_FPGA_ScanSetOE"></param>
        /// <param name="pCallBack_FPGA_ScanFillRGB"></param>
        /// <param name="pCallBack_FPGA_ScanFillRGB_PIN"></param>
        /// <param name="pCallBack_FPGA_ScanSetRowsPerChn"></param>
        /// <param name="pCallBack_FPGA_ScanSetFoldNum"></param>
        /// <param name="pCallBack_FPGA_ScanDrawPixel"></param>
        /// <param name="pCallBack_FPGA_ScanDrawRow"></param>
        /// <param name="pfpga_reset"></param>
        /// <param name="pfpga_setcommwaittimeout"></param>
        /// <param name="pfpga_sendpasstrough"></param>
        /// <param name="pfpga_updatesyncscanparas"></param>
        /// <param name="prmupdatescreenfile"></param>
        /// <param name="prmgetfiledownloadstate"></param>
        /// <param name="prmsyncdata"></param>
        /// <returns></returns>
        public static System.Int32 YB_SmartScanWizardConfig(System.Int32 nLanguageID, System.Int32 nPortCount, System.Byte Net_Mode, System.UInt32 dwhand,
                                                            System.String SmartScanFilePath, System.String ScanXMLFile, System.String FtpIP, System.Int32 nFtpPort, System.String FtpDir, System.String FtpUser, System.String FtpPassword,
                                                            YBLedSmartScanApi.CallBack_FPGA_StartScan pCallBack_FPGA_StartScan, //开始扫描
                                                            YBLedSmartScanApi.CallBack_FPGA_ExitScan pCallBack_FPGA_ExitScan, //退出扫描
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanSetMParas pCallBack_FPGA_ScanSetMParas, //设置扫描模组数
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanSetDA pCallBack_FPGA_ScanSetDA, //恒流模式 consnt：向FPGA发送DA值	恒压模式 驱动芯片消隐模式
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanSetOE pCallBack_FPGA_ScanSetOE, //恒流模式 consnt：向FPGA发送OE值 恒压模式 驱动芯片消隐模式
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanFillRGB pCallBack_FPGA_ScanFillRGB, //清屏
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanFillRGB_PIN pCallBack_FPGA_ScanFillRGB_PIN,//清屏
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanSetRowsPerChn pCallBack_FPGA_ScanSetRowsPerChn, //向FPGA发送行数,扫描表切换
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanSetFoldNum pCallBack_FPGA_ScanSetFoldNum,  //扫描模式是否镜像
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanDrawPixel pCallBack_FPGA_ScanDrawPixel,  //设置点颜色
                                                            YBLedSmartScanApi.CallBack_FPGA_ScanDrawRow pCallBack_FPGA_ScanDrawRow,	//设置行颜色
                                                            YBLedSmartScanApi.CallBack_FPGA_Reset pfpga_reset,
                                                            YBLedSmartScanApi.CallBack_FPGA_SetCommWaitTimeOut pfpga_setcommwaittimeout,
                                                            YBLedSmartScanApi.CallBack_FPGA_SendPassTrough pfpga_sendpasstrough,
                                                            YBLedSmartScanApi.CallBack_FPGA_UpdateSyncScanParas pfpga_updatesyncscanparas,
                                                            YBLedSmartScanApi.CallBack_RMUpdateScreenFile prmupdatescreenfile,
                                                            YBLedSmartScanApi.CallBack_RMGetFileDownloadState prmgetfiledownloadstate,
                                                            YBLedSmartScanApi.CallBack_RMSyncData prmsyncdata)
        {
            // Each string gets its own unmanaged block holding UTF-16 text plus a two-byte
            // terminator, so a 10-character path takes (10 + 1) * 2 = 22 bytes; a null string
            // gives IntPtr.Zero instead of a block.
            System.IntPtr hscanfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFilePath);
            System.IntPtr hscanxmlfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanXMLFile);
            System.IntPtr hFtpIP = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpIP);
            System.IntPtr hFtpDir = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpDir);
            System.IntPtr hFtpUser = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpUser);
            System.IntPtr hFtpPassword = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpPassword);
            // The value set here is replaced by the native result before it is returned.
            System.Int32 resu = 0;
            // Arguments cross in the same order as this method's parameters, with each string
            // swapped for its pointer. nFtpPort stays an Int32 between the FTP address pointer and
            // the directory pointer, and all 18 delegates follow in declaration order, so any
            // reordering must match the YBLedSmartScanApi declaration exactly. If the native side
            // keeps a callback after this call returns, the caller must keep that delegate
            // referenced, because this method stores none of them and a collected delegate cannot
            // be called back.
            resu = YBLedSmartScanApi.SmartScanWizardConfig(nLanguageID, nPortCount, Net_Mode, dwhand,
                                                           hscanfile, hscanxmlfile, hFtpIP, nFtpPort, hFtpDir, hFtpUser, hFtpPassword,
                                                           pCallBack_FPGA_StartScan, pCallBack_FPGA_ExitScan, pCallBack_FPGA_ScanSetMParas, pCallBack_FPGA_ScanSetDA, pCallBack_FPGA_ScanSetOE,
                                                           pCallBack_FPGA_ScanFillRGB, pCallBack_FPGA_ScanFillRGB_PIN, pCallBack_FPGA_ScanSetRowsPerChn, pCallBack_FPGA_ScanSetFoldNum, pCallBack_FPGA_ScanDrawPixel, pCallBack_FPGA_ScanDrawRow, pfpga_reset, pfpga_setcommwaittimeout, pfpga_sendpasstrough, pfpga_updatesyncscanparas, prmupdatescreenfile, prmgetfiledownloadstate, prmsyncdata);
            // The native status goes back as is; it is not interpreted here or turned into an
            // exception.
            return resu;
        }

        /// <summary>
        ///  屏参设置智能扫描
        /// </summary>
        /// <param name="nLanguageID">nLanguageID=1 中文 nLanguageID=0 English nLanguageID=2 繁体</param>
        /// <param name="nPortCount">控制卡连接端口数</param>
        /// <param name="Net_Mode">k2.5G /k5G2.5 1US 10US</param>
        /// <param name="dwhand">设备索引</param>
        /// <param name="SmartScanFilePath">NovaSmartScan.xml文件路径</param>
        /// <param name="ScreenXMLFile">整体屏体xml文件</param>
        /// <param name="DParaXMLFile">屏体扫描参数xml文件</param>
        /// <param name="FtpIP">FTPIP地址</param>
        /// <param name="nFtpPort">ftp端口号</param>
        /// <param name="FtpDir">ftp存放升级文件目录</param>
        /// <param name="FtpUser">FtpUser</param>
        /// <param name="FtpPassword">FtpPassword</param>
        /// <param name="ncurScreenWidth">屏体宽度</param>
        /// <param name="nsupport_receiver">支持扫描模式配置</param>
        /// <param name="pfpga_reset">设备reset回调函数</param>
        /// <param name="pfpga_setcommwaittimeout">设置通讯等待超时回调函数</param>
        /// <param name="pfpga_sendpasstrough">PasstroughSendDataCallBack回调函数</param>
        /// <param name="pfpga_updatesyncscanparas">更新扫描参数回调函数</param>
        /// <param name="prmupdatescreenfile">升级文件回调函数</param>
        /// <param name="prmgetfiledownloadstate">获取文件下载状态回调函数</param>
        /// <param name="prmsyncdata">异步数据同步回调函数</param>
        /// <returns></returns>
        public static System.Int32 YB_ScreenDisplayParametersConfig(System.Int32 nLanguageID, System.Int32 nPortCount, System.Byte Net_Mode, System.UInt32 dwhand,
                                                                    System.String SmartScanFilePath, System.String ScreenXMLFile, System.String DParaXMLFile, System.String FtpIP, System.Int32 nFtpPort, System.String FtpDir, System.String FtpUser, System.String FtpPassword,
                                                                    System.Int32 ncurScreenWidth, System.Int32 nsupport_receiver,
                                                                    YBLedSmartScanApi.CallBack_FPGA_Reset pfpga_reset,
                                                                    YBLedSmartScanApi.CallBack_FPGA_SetCommWaitTimeOut pfpga_setcommwaittimeout,
                                                                    YBLedSmartScanApi.CallBack_FPGA_SendPassTrough pfpga_sendpasstrough,
                                                                    YBLedSmartScanApi.CallBack_FPGA_UpdateSyncScanParas pfpga_updatesyncscanparas,
                                                                    YBLedSmartScanApi.CallBack_RMUpdateScreenFile prmupdatescreenfile,
                                                                    YBLedSmartScanApi.CallBack_RMGetFileDownloadState prmgetfiledownloadstate,
                                                                    YBLedSmartScanApi.CallBack_RMSyncData prmsyncdata)
        {
            // Starts at zero but is always overwritten by the native result below.
            System.Int32 resu = 0;
            // Seven strings are copied here, one more than the wizard configuration copies. The
            // screen XML file and the display-parameter XML file take the place of that method's
            // single scan XML file.
            System.IntPtr hscanfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFilePath);
            System.IntPtr screenxmlfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScreenXMLFile);
            System.IntPtr dparaxmlfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(DParaXMLFile);
            System.IntPtr hFtpIP = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpIP);
            System.IntPtr hFtpDir = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpDir);
            System.IntPtr hFtpUser = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpUser);
            System.IntPtr hFtpPassword = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(FtpPassword);
            // Only the seven reset, timeout, pass-through, scan-parameter-update and file
            // callbacks are passed; the scan-drawing callbacks of YB_SmartScanWizardConfig have no
            // slot in this call. ncurScreenWidth and nsupport_receiver sit as plain Int32 values
            // between the FTP password pointer and the first callback.
            resu = YBLedSmartScanApi.ScreenDisplayParametersConfig(nLanguageID, nPortCount, Net_Mode, dwhand,
                                                                   hscanfile, screenxmlfile, dparaxmlfile, hFtpIP, nFtpPort, hFtpDir, hFtpUser, hFtpPassword,
                                                                   ncurScreenWidth, nsupport_receiver,
                                                                   pfpga_reset,
                                                                   pfpga_setcommwaittimeout,
                                                                   pfpga_sendpasstrough,
                                                                   pfpga_updatesyncscanparas,
                                                                   prmupdatescreenfile,
                                                                   prmgetfiledownloadstate,
                                                                   prmsyncdata);
            // Returned unchanged, as in the other members.
            return resu;
        }
        /// <summary>
        /// 获取智能扫描数据
        /// </summary>
        /// <param name="nScan_YQ"></param>
        /// <param name="SmartScanFileName"></param>
        /// <param name="ScanDispParaFileName"></param>
        /// <param name="MPARA_FileName"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetSmartScanData(System.Int32 nScan_YQ, System.String SmartScanFileName, System.String ScanDispParaFileName, System.String MPARA_FileName)
        {
            // The only value that comes back through this wrapper is this Int32.
            System.Int32 resu = 0;
            // Three separate buffers are made, one per file name, each holding (length + 1) * 2
            // bytes, or IntPtr.Zero for a null name.
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            System.IntPtr ScanDispParaFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanDispParaFileName);
            System.IntPtr MPARA_FileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(MPARA_FileName);
            // nScan_YQ goes first, followed by the three file-name pointers in parameter order.
            resu = YBLedSmartScanApi.GetSmartScanData(nScan_YQ, SmartScanFileName_pointer, ScanDispParaFileName_pointer, MPARA_FileName_pointer);
            return resu;
        }
        /// <summary>
        /// 获取基本参数数据
        /// </summary>
        /// <param name="nScan_YQ"></param>
        /// <param name="ScanDispParaFileName"></param>
        /// <param name="BPARA_FileName"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetBasicDisplayParametersData(System.Int32 nScan_YQ, System.String ScanDispParaFileName, System.String BPARA_FileName)
        {
            // As in the other getters, this is overwritten by the call's result.
            System.Int32 resu = 0;
            // Two buffers are built, one for the display-parameter file name and one for
            // BPARA_FileName.
            System.IntPtr ScanDispParaFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanDispParaFileName);
            System.IntPtr BPARA_FileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(BPARA_FileName);
            // nScan_YQ and the two pointers are passed in parameter order, and the result is
            // returned directly.
            resu = YBLedSmartScanApi.GetBasicDisplayParametersData(nScan_YQ, ScanDispParaFileName_pointer, BPARA_FileName_pointer);
            return resu;
        }
        /// <summary>
        /// 获取缺省显示参数数据
        /// </summary>
        /// <param name="nScan_YQ"></param>
        /// <param name="SmartScanFilePath"></param>
        /// <param name="ScanXMLFile"></param>
        /// <param name="ncurScreenWidth"></param>
        /// <param name="nDisplayMode"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetDefaultDisplayParametersData(System.Int32 nScan_YQ, System.String SmartScanFilePath, System.String ScanXMLFile,
                                                                       System.Int32 ncurScreenWidth, System.Int32 nDisplayMode)
        {
            // This is assigned on every path before the return, so it needs no starting value.
            System.Int32 resu;
            // Only the two paths are converted; ncurScreenWidth and nDisplayMode travel as plain
            // integers.
            System.IntPtr hscanfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFilePath);
            System.IntPtr hscanxmlfile = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanXMLFile);
            // The argument order is nScan_YQ, the two path pointers, then width and display mode,
            // matching the parameter order of this method.
            resu = YBLedSmartScanApi.GetDefaultDisplayParametersData(nScan_YQ, hscanfile, hscanxmlfile, ncurScreenWidth, nDisplayMode);
            return resu;
        }

        /// <summary>
        /// 获取屏幕参数数据
        /// </summary>
        /// <param name="nScan_YQ"></param>
        /// <param name="nScreenWidth"></param>
        /// <param name="nScreenHeight"></param>
        /// <param name="SPARA_FileName"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScreenParametersData(System.Int32 nScan_YQ, System.Int32 nScreenWidth, System.Int32 nScreenHeight, System.String SPARA_FileName)
        {
            // This is assigned by the native call before it is returned.
            System.Int32 resu;
            // The single file name is the only argument that needs unmanaged memory here.
            System.IntPtr SPARA_FileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SPARA_FileName);
            // Width and height are passed as given; this wrapper does no range check on them.
            resu = YBLedSmartScanApi.GetScreenParametersData(nScan_YQ, nScreenWidth, nScreenHeight, SPARA_FileName_pointer);
            return resu;
        }

        /// <summary>
        /// 获取场景信息数据
        /// </summary>
        /// <param name="nLanguageID">中英文</param>
        /// <param name="nScan">场景扫描类型</param>
        /// <param name="nConfNumber">场景扫描类型</param>
        /// <param name="nrealscan"></param>
        /// <returns></returns>
        public static System.String YB_GetScanName(System.Int32 nLanguageID, System.Int32 nScan, System.Int32 nConfNumber, ref System.Int32 nrealscan)
        {
            // Returns the scan name as a managed string and writes the real scan value into
            // nrealscan. The struct block is allocated and freed within this one call.
            System.IntPtr ScanInfoPointer;
            ScanInfoPointer = new System.IntPtr();
            // Marshal.SizeOf reports the unmanaged size of tagScanInfo's layout, so the block
            // holds exactly one struct for the native call to write. AllocHGlobal throws
            // OutOfMemoryException if the block cannot be allocated.
            ScanInfoPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagScanInfo)));
            // The native call receives the uninitialised block and fills it; nothing is read from
            // the block until this call returns.
            YBLedSmartScanApi.GetScanName(nLanguageID, nScan, nConfNumber, ScanInfoPointer);
            tagScanInfo _TagScanInfo;
            _TagScanInfo = new tagScanInfo();
            // PtrToStructure copies the fields into a managed value. That is why the block can be
            // released later while _TagScanInfo stays usable.
            _TagScanInfo = (tagScanInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(ScanInfoPointer, typeof(tagScanInfo));
            // Reads a null-terminated UTF-16 string from wherever pScanName points. If pScanName
            // is IntPtr.Zero, the result is null and that null is what the caller gets back. This
            // method does not free the memory that pScanName points to.
            System.String szScanName = System.Runtime.InteropServices.Marshal.PtrToStringUni(_TagScanInfo.pScanName);
            // The caller's incoming nrealscan is ignored and replaced, so the caller receives it
            // next to the returned name.
            nrealscan = System.Convert.ToInt32(System.Convert.ToInt32(_TagScanInfo.nrealscan));
            // The release must come after both the struct copy and the string read, since reading
            // from the block after FreeHGlobal would touch released memory.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ScanInfoPointer);
            // This is a managed copy, so it remains valid after the unmanaged block is gone.
            return szScanName;
        }

        /// <summary>
        /// 获取场景二级场数
        /// </summary>
        /// <param name="nScan"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetCurScanConfCount(System.Int32 nScan)
        {
            // nScan goes straight through and the count comes back unchanged, with no range check
            // here.
            System.Int32 resu = YBLedSmartScanApi.GetCurScanConfCount(nScan);
            return resu;
        }
        /// <summary>
        /// 获取模组属性值
        /// </summary>
        /// <param name="nScan"></param>
        /// <param name="nConfNumber"></param>
        /// <param name="szAttribute"></param>
        /// <param name="nDefault"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScan_Attribute_IntValue(System.Int32 nScan, System.Int32 nConfNumber, System.String szAttribute, System.Int32 nDefault)
        {
            System.Int32 resu = 0;
            // A single buffer for the attribute name; a 6-character name takes 14 bytes including
            // the terminator.
            System.IntPtr szAttribute_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(szAttribute);
            // nScan, nConfNumber and nDefault are forwarded as given, and the integer the native
            // call returns is the method's result.
            resu = YBLedSmartScanApi.GetScan_Attribute_IntValue(nScan, nConfNumber, szAttribute_pointer, nDefault);
            // The attribute-name buffer is released as soon as the call returns, so the native
            // side must not keep this pointer for later use.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(szAttribute_pointer);
            return resu;
        }
        /// <summary>
        /// 获取MPARA数据
        /// </summary>
        /// <param name="SmartScanFileName"></param>
        /// <param name="ScanDispParaFileName"></param>
        /// <param name="pMPARA"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScan_MPARA_DATA(System.String SmartScanFileName, System.String ScanDispParaFileName, System.Byte[] pMPARA)
        {
            // The caller owns and sizes pMPARA. The wrapper allocates no buffer of its own, so the
            // array's length is all the room the native side has.
            System.Int32 resu = 0;
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            System.IntPtr ScanDispParaFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanDispParaFileName);
            // Two file-name pointers come first, then the caller's array, in parameter order.
            resu = YBLedSmartScanApi.GetScan_MPARA_DATA(SmartScanFileName_pointer, ScanDispParaFileName_pointer, pMPARA);
            return resu;
        }
        /// <summary>
        /// 获取扫描表数据
        /// </summary>
        /// <param name="SmartScanFileName"></param>
        /// <param name="pSCAN_TABLE"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScan_MPARA_SCAN_TABLE(System.String SmartScanFileName, System.Byte[] pSCAN_TABLE)
        {
            // This is replaced by the native result before being returned.
            System.Int32 resu = 0;
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            // pSCAN_TABLE is passed as the caller created it; the wrapper checks neither its
            // length nor null.
            resu = YBLedSmartScanApi.GetScan_MPARA_SCAN_TABLE(SmartScanFileName_pointer, pSCAN_TABLE);
            return resu;
        }
        /// <summary>
        /// 获取行显示顺序表数据
        /// </summary>
        /// <param name="SmartScanFileName"></param>
        /// <param name="ScanDispParaFileName"></param>
        /// <param name="pROW_TABLE"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScan_MPARA_ROW_TABLE(System.String SmartScanFileName, System.String ScanDispParaFileName, System.Byte[] pROW_TABLE)
        {
            // This is replaced by the native result before being returned.
            System.Int32 resu = 0;
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            System.IntPtr ScanDispParaFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanDispParaFileName);
            // Same shape as the MPARA getter: two file-name pointers, then the caller-sized
            // pROW_TABLE.
            resu = YBLedSmartScanApi.GetScan_MPARA_ROW_TABLE(SmartScanFileName_pointer, ScanDispParaFileName_pointer, pROW_TABLE);
            return resu;
        }
        /// <summary>
        /// 获取回显表数据
        /// </summary>
        /// <param name="SmartScanFileName"></param>
        /// <param name="pEMPTY_TABLE"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetScan_MPARA_EMPTY_TABLE(System.String SmartScanFileName, System.Byte[] pEMPTY_TABLE)
        {
            // This is replaced by the native result before being returned.
            System.Int32 resu = 0;
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            // Takes only the scan file pointer and the caller-sized pEMPTY_TABLE.
            resu = YBLedSmartScanApi.GetScan_MPARA_EMPTY_TABLE(SmartScanFileName_pointer, pEMPTY_TABLE);
            return resu;
        }

        /// <summary>
        /// 获取DPARA数据
        /// </summary>
        /// <param name="SmartScanFileName"></param>
        /// <param name="ScanDispParaFileName"></param>
        /// <param name="nMaxWidth"></param>
        /// <param name="nSetDisplayMode"></param>
        /// <param name="pDpara"></param>
        /// <param name="nDpara_Len"></param>
        /// <param name="pROW_TABLE"></param>
        /// <param name="nRowTable_Len"></param>
        /// <param name="nOEMin"></param>
        /// <returns></returns>
        public static System.Int32 YB_GetDPARA_SetDisplayMode_Data(System.String SmartScanFileName, System.String ScanDispParaFileName, System.Int32 nMaxWidth, System.Int32 nSetDisplayMode,
                                                                   System.Byte[] pDpara, ref System.Int32 nDpara_Len, System.Byte[] pROW_TABLE, ref System.Int32 nRowTable_Len, ref System.Int32 nOEMin)
        {
            // Starts at zero and is replaced by the native result.
            System.Int32 resu = 0;
            System.IntPtr SmartScanFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(SmartScanFileName);
            System.IntPtr ScanDispParaFileName_pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(ScanDispParaFileName);
            // The three ref arguments are forwarded as ref, so their incoming values reach the
            // native side. Whatever the native side stores in nDpara_Len, nRowTable_Len and nOEMin
            // is visible to the caller after return. pDpara and pROW_TABLE are caller-sized, as in
            // the table getters, and nMaxWidth and nSetDisplayMode pass as plain integers.
            resu = YBLedSmartScanApi.GetDPARA_SetDisplayMode_Data(SmartScanFileName_pointer, ScanDispParaFileName_pointer, nMaxWidth, nSetDisplayMode,
                                                                  pDpara, ref nDpara_Len, pROW_TABLE, ref nRowTable_Len, ref nOEMin);
            // Only the status comes back as the return value; the lengths and nOEMin return
            // through the ref parameters.
            return resu;
        }
    }
}
