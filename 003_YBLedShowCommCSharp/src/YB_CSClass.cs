using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Drawing;

namespace YBLedShowCommCSharp
{
    #region 枚举类型

    /// <summary>
    /// CLASS XSerdefine.h 中XSer控制卡命令通道接收到的错误参数
    /// </summary>
    public enum XSer_Error
    {
        /// <summary>
        /// Each error from 0x01 to 0x80 is its own bit, so one status byte can carry several of
        /// them. XSer_Other_Err (0xFE) shares every bit except 0x01, so test for it by equality
        /// before testing single bits.
        /// </summary>
        XSer_No_Err = 0,   //正常
        XSer_Comm_Err = 0x01,   //xser通讯错误
        XSer_CRC_Err = 0x02,   //xser校验错误
        XSer_Version_Err = 0x04,   //xser 版本错误
        XSer_CMD_Err = 0x08,  //xser 命令支持错误
        XSer_NOCMD_Err = 0x10,  //xser 无命令错误
        XSer_WaitOut_Err = 0x20,   //xser等待超时
        XSer_EraseFlash_Err = 0x40,   //caretype擦除FLSH异常
        XSer_WriteFlash_Err = 0x80,   //xser MCU写FLASH错误
        XSer_Other_Err = 0xFE,  //其它未知错误
        NO_COMMAND = XSer_NOCMD_Err, //应答未检查，无命令错误
        /// <summary>
        /// The names below are the card's result byte as the program reads it (GobalData.Get_XSer_Error).
        /// </summary>
        XSerErr_OK = 0x00,
        XSer_DataCRCError = 0x01,
        XSer_InvalidCommand = 0x02,
        XSer_ExistAliasError = 0x04,
        XSer_ResourceFull = 0x08,
        XSer_StorageError = 0x10,
        XSer_ParamInvalid = 0x20,
        XSer_OtherError = 0x40,
        XSer_DataError = 0x80,
        XSer_Invalid = 0xFE
    };

    /// <summary>
    ///  CLASS XSerdefine.h 中XSer控制卡命令通道接收到的结果类别
    /// </summary>
    public enum XSer_Result
    {
        /// <summary>
        /// Values 0 to 9 come from checking the card's reply. Values 249 and up are local channel
        /// or port failures with no reply to check. Keep the two ranges apart when adding codes.
        /// </summary>
        Result_OK = 0, //执行结果OK
        Result_StatusError = 1, //应答状态错误
        Result_SendError = 2, //发送数据包错误
        Result_NoAnswer = 3, //控制卡无应答
        Result_AnswerError = 4,  //控制卡应答错误
        Result_SrcAddrError = 5, //应答地址不匹配
        Result_DstAddrError = 6, //应答地址不匹配
        Result_VersionError = 7, //应答协议版不匹配
        Result_SeqNumError = 8, //应答序列号不匹配
        Result_CommandError = 9, //命令字不匹配
        Result_NoMuli = 249, //升级程序中无对应功能
        Result_Rxc_Online_Err = 250,  //XSer串口不存在
        Result_NoRxc = 251, //XSer写端口不存在
        Result_DataErr = 252, //数据区数据错误
        Result_Rxc_List_Err = 253, //XSer锁定端口遍历错误
        Result_Other_Err = 254, //其它未知错误
        /// <summary>
        /// The names the program uses, mostly for the codes above.
        /// </summary>
        XSer_Success = Result_OK,
        Xser_Success = Result_OK,
        XSer_Result_Succeed = Result_OK,
        Ptcp_Status_Failure = Result_StatusError,
        Null_Return_Data = Result_NoAnswer,
        Return_Value_Error = Result_AnswerError,
        Check_Version_Error = Result_VersionError,
        Check_Seq_num_Error = Result_SeqNumError,
        Check_Command_Error = Result_CommandError,
        XSerr_Unpack = 10, //应答数据无法解包
        XSer_Result_Com_Rev_BadPacket = 11, //收到坏包
        Muli_Not_Set_Rxc_Error = Result_NoMuli,
        XSerr_Unfind = Result_Rxc_Online_Err,
        Txc_Not_Set_Rxc_Error = Result_NoRxc,
        Return_Datagroup_Error = Result_DataErr,
        XSer_Result_Com_Rev_UnKnow = Result_Other_Err
    };

    /// <summary>
    ///  CLASS XSerdefine.h 中YB控制卡SDK接口的执行结果枚举
    /// </summary>
    public enum ERRORTYPE
    {
        ERR_NO = 0, //正确
        ERR_OUTOFGROUP = 1, //收到不存在的命令组
        ERR_NOCMD = 2, //收到不存在的命令字
        ERR_BUSY = 3, //收到忙碌命令
        ERR_MEMORYVOLUME = 4, //接收缓存空间不足
        ERR_CHECKSUM = 5, //校验错误
        ERR_FILENOTEXIST = 6, //文件不存在
        ERR_FLASH = 7, //FLASH编程失败
        ERR_FILE_DOWNLOAD = 8, //FTP文件下载失败
        ERR_FILE_NAME = 9, //文件名错误
        ERR_FILE_TYPE = 10, //文件类型错误
        ERR_FILE_CRC16 = 11, //文件校验失败
        ERR_FONT_NOT_EXIST = 12, //字库不存在或已删除
        ERR_FIRMWARE_TYPE = 13, //固件类型不匹配
        ERR_DATE_TIME_FORMAT = 14, //时间格式错误
        ERR_FILE_EXIST = 15, //同名文件已经存在
        ERR_FILE_BLOCK_NUM = 16, //无成块文件空间能用
        ERR_CONTROLLER_TYPE = 17, //控制器类型不匹配
        ERR_SCREEN_PARA = 18, //屏幕参数配置不正确
        ERR_CONTROLLER_ID = 19, //控制器ID不正确
        ERR_USER_SECRET = 20, //写入密钥返回错误码 ，密钥不能为全0或全F
        ERR_OLD_SECRET = 21, //旧密钥不正确，无权写入新密钥
        ERR_PHY1_NO_SECRET = 22, //二级控制器没有密钥，无权写入通讯密钥
        ERR_PHY_USE_SECTET = 23, //二级控制器已经设置了通讯密钥，不允许重复写入
        ERR_FILE_READ = 24, //文件读错误
        ERR_XML_TOP = 25, //XML头不正确
        ERR_DIR_NULL = 26, //文件夹名为空
        ERR_DIR_MK = 27, //创建文件夹不成功
        ERR_DIR_NOT_EXIST = 28, //文件夹不存在
        ERR_NOHEAD = 29, //文件头不存在
        ERR_DISK_NAME = 30, //磁盘名不正确
        ERR_DISK_NOT_EXIST = 31, //磁盘不存在
        ERR_OPEN_FILE = 32, //打开文件失败
        ERR_FILE_SEEK = 33, //文件跳转错误
        ERR_CMD_UNFINISHED = 34, //命令未完成
        ERR_CMD_DBG = 35, //命令数据调用错误
        ERR_CMD_NOT_SUPPORT = 36, //不支持的命令
        ERR_PERMISSIONS = 37,//权限不足
        ERR_UNLAWFUL_OPERATION = 38, //非法操作
        ERR_NO_RTC_CHIP = 39, //没有RTC芯片
        ERR_APP_NUM = 40,//节目数量达到上限    
        ERR_APP_NOT_EXIST = 41, //节目不存在 升级或删除程序
        ERR_APP_EXIST = 42, //节目已存在  同名节目已存在
        ERR_CMD_BUSY = 43, //命令忙
        ERR_NO_LIST_PLAYING = 44, //没有节目单播放
        ERR_NO_PROGRAM_PLAYING = 45, //没有节目播放
        ERR_APP_PATH = 46, //节目路径错误
        ERR_MEMRY_USEOUT = 47,//内存区域超出存储空间
        ERR_FTP_IP = 48, //FTP IP地址错误
        ERR_USER_EXIST = 49, //用户已存在
        ERR_NOT_LOGIN = 50,//没有登录
        ERR_USER_NOT_EXIST = 51,//用户不存在
        ERR_USER_PASSWORD = 52,//用户密码不正确
        ERR_USER_ALREADY_LOGIN = 53, //用户已登录
        ERR_PASSWORD_INCONSISTENT = 54, //两次密码不一样
        ERR_USER_NUM_MAX = 55, //超过最大用户
        ERR_USER_NAME_NULL = 56, //空用户名
        ERR_LOG_MODE = 57, //日志级别设置错误
        ERR_READ_DIR = 58, //读文件夹失败
        ERR_IP_FORMAT = 59,//IP格式不正确
        ERR_NULL_TARGET = 60,//对象为空
        ERR_NULL_PATH = 61,//路径为空
        ERR_NULL_USER = 62,//用户名为空
        ERR_NULL_IP = 63, //IP为空
        ERR_FONT_FORMAT = 64, //字库格式错误
        ERR_PROPERTY_NOT_EXIST = 65, //属性不存在
        ERR_PROPERTY_READONLY = 66,//属性是只读的
        /// <summary>
        /// 253 and 254 sit apart from the card's numbered codes 0 to 66, the same high range
        /// XSer_Result uses for its non-reply failures.
        /// </summary>
        ERR_XSER_ERROR = 253, //通讯失败
        ERR_OTHER = 254 //其它错误
    };
    public enum SDCard_Log_Mode
    {
        /// <summary>
        /// The levels are cumulative: each higher value keeps everything the lower ones keep, so
        /// the numeric order is the severity order.
        /// </summary>
        None = 0x00,//不保存日志
        Error = 0x01,//只保存错误日志
        Warn = 0x02,//保存错误和警告日志
        Info = 0x03,//保存所有日志
    }
    public enum YB_LedCard_StorageMedia
    {
        Flash = 0,  //FLASH存储设备
        SD = 1, //SDCARD存储设备
        USB = 2,  //USB存储设备
        YB_LedCard_Flash = Flash,
        YBLED_LED_CARD_STORAGE_MEDIA_Flash = Flash,
        Scr_Flash = Flash,
        YB_LedCard_SD = SD,
        StorageMedia_SD_Card = SD,
        YB_LedCard_USB = USB,
        /// <summary>
        /// No medium chosen: initialised as Flash (see YB_LedCard_SystemIntialize).
        /// </summary>
        Null = Flash,
        STORAGE_NULL = Null,
    }
    public enum CmdGroup
    {
        /// <summary>
        /// Groups 0x01 to 0x0B are consecutive. The debug groups start at 0x80 and GRP_DEAM sits at
        /// 0xF0, so the group byte does not map onto a dense range.
        /// </summary>
        GRP_GLB = 0x01, //全局命令组
        GRP_TCP = 0x02,   //TCP命令组
        GRP_CONF = 0x03, //控制面板信息命令组
        GRP_OFS = 0x04, //在线自检
        GRP_APP = 0x05, // 应用程序控制命令组
        GRP_FONT = 0x06, // 字库管理
        GRP_USER = 0x07, // 用户管理
        GRP_LOG = 0x08, //日志管理
        GRP_BATCH = 0x09, //event 组
        GRP_SCHD = 0x0A,//进度条组
        /// <summary>
        /// GRP_END separates command lines rather than naming a group of commands.
        /// </summary>
        GRP_END = 0x0B, //命令行分隔符
        GRP_PROG = 0x80, //调试命令组
        GRP_BULL = 0x81, //调试命令组
        GRP_ACTV = 0x82, //调试命令组
        GRP_DEAM = 0xF0
    };
    public enum Font_Uninstall_Mode
    {
        Uninstall_All = 0x00, //卸载全部
        Uninstall_FontName = 0x01, //卸载指定文件名
        Uninstall_By_Name = Uninstall_FontName,
    };
    #endregion

    #region 通信控制协议结构体定义

    /// <summary>
    /// CLASS YBCtlcmd.h 中,定义了控制卡通信包头的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct YB_Pack_Head
    {
        /// <summary>
        /// With Pack = 1 nothing is padded: 2+2+1+1+2+1+6+1 = 16 bytes. Reordering fields or
        /// changing a type shifts every later byte the card reads.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 DstAddr;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 SrcAddr;
        [MarshalAs(UnmanagedType.I1)]
        public byte ProtocolVer;
        [MarshalAs(UnmanagedType.I1)]
        public byte ProtocolType;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 DeviceType;
        [MarshalAs(UnmanagedType.I1)]
        public byte EncryptionType;
        /// <summary>
        /// Marshalled as exactly 6 inline bytes, so the array must be allocated with 6 elements
        /// before the header is converted to bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Secret;
        [MarshalAs(UnmanagedType.I1)]
        public byte ReplyMode;
    }

    /// <summary>
    /// CLASS YBCtlcmd.h 中,GRP_DEAM命令组接收心跳包结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_Ethernet_HeartBeatInfo
    {
        /// <summary>
        /// Packed layout: 4+4+4+2+6+12 = 32 bytes. Port follows three 4-byte fields, so it stays
        /// 2-aligned even without packing, but Mac and NetID must stay 6 and 12 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 IP;        //IP地址
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 SubNetMask; //掩码
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Gate;    //网关
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 Port;    //端口
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Mac; //MAC地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] NetID;   //NETID
    }
    
    /// <summary>
    /// CLASS Packclass.h 中YB_LedCard_Ping命令返回的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct YB_LedCard_PingInfo
    {

        /// <summary>
        /// Pack = 1 keeps the UInt16 fields unaligned right after single bytes, so the total is
        /// 2+8+1+2+1+2+2+1+1+1+2+8 = 31 bytes. Natural alignment would insert padding and misread
        /// every field after FirmwareVersion.
        /// </summary>
        public UInt16 ControllerType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] FirmwareVersion;
        public byte ScreenParaStatus;
        public UInt16 Address;
        public byte Baudrate;
        public UInt16 ScreenWidth;
        public UInt16 ScreenHeight;
        public byte Color;
        public byte CurrentBrightness;
        public byte CurrentOnOffStatus;
        public UInt16 ScanConfNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Backup;
    }

    /// <summary>
    /// 查询属性时返回的属性信息
    /// </summary>
    public struct YB_LedCard_Property_Info
    {
        /// <summary>
        /// This type has no layout attribute and holds managed strings, so it is filled field by
        /// field rather than copied from packet bytes.
        /// </summary>
        public int propertyType; //属性类型
        public String propertyVal; //属性值
    }

    /// <summary>
    /// 获取当前节目信息时返回的结构体
    /// </summary>
    public struct YB_LedCard_App_Info
    {
        /// <summary>
        /// All managed strings, so this is a decoded view built from a raw reply such as
        /// QueryCurrInfo, not a wire layout.
        /// </summary>
        public String AppName; //节目名称
        public String Version; //节目版本
        public String Datetime; //节目创建时间
        public String XSerVersion; //XSer固件程序版本号
        public String AppVersion; //内容文件版本号
        public String FPGAVersion; //FPGA版本
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,定义了以太网配置的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Set_EthernetIP
    {
        /// <summary>
        /// Packed size is 1+4+4+4+2+2 = 17 bytes. The 4-byte address arrays follow a single byte,
        /// which is why Pack = 1 is required.
        /// </summary>
        public byte ConnectMode; //连接模式  0-->固定IP模式  1-->DHCP自动获取IP模式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] IPAddress; //IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SubNetMask; //子网掩码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] GateWay; //网关
        public UInt16 Tcp_Port; //TCP端口
        public UInt16 Udp_Port; //UDP端口    
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,定义了连接服务器配置的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Set_Server
    {
        /// <summary>
        /// Packed size is 1+4+2+8+2+12 = 29 bytes. Without Pack = 1, ServerPort and
        /// HeartBeatInterval would be padded to even offsets.
        /// </summary>
        public byte Enable_flag; //是否启动GPRS功能 0-->关闭  1-->启用
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ServerIpAddr; //服务端IP地址
        public UInt16 ServerPort; //服务端端口
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ServerAccessPassWord; //服务端访问密码
        public UInt16 HeartBeatInterval; //socket客户端心跳间隔时间，单位秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] NetID;//NETID
    }

    /// <summary>
    /// CLASS YBCtlcmd.h 中YB_App_QueryCurrInfo命令返回的结构体
    /// </summary>
    public struct QueryCurrInfo  //查询当前节目URL路径对应的节目信息
    {
        /// <summary>
        /// This struct has no explicit layout attribute. It still lays out sequentially with no
        /// padding because every field is a byte array: 128+8+20+1+1+8+1+8 = 175 bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] AppName;   //节目名称 不足处为0x00
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Version;   //节目版本 不足处为0x00
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Time;      //节目创建时间 不足处为0x00
        /// <summary>
        /// The single-element arrays each hold one count byte. Read them as index 0.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] FileCount; //当前节目包含文件个数
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] XSerFile;  //XSer文件个数
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] XSerVersion;  //XSer固件程序版本号
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] AppFile;      //内容文件个数
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] AppVersion;   //内容文件版本号
    }

    /// <summary>
    /// 查询当前播放节目信息时返回的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Struct_Querycurrprograminfo
    {
        /// <summary>
        /// Packed size is 128+128+32+20+20+20 = 348 bytes. Each text field is fixed width, so
        /// longer values are cut off by the card's layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] programinfo; //当前节目
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] playlistinfo; //当前播放列表
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] playmode; //播放模式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] starttime; //开始时间
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] stoptime; //结束时间
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] realstoptime; //实际结束时间
    }

    /// <summary>
    /// CLASS YBCtlcmd.h 中获取当前节目中FPGA版本的结构体
    /// </summary>
    public struct YB_LedCard_FPGA_Version
    {
        public String FPGA_Version;   //字符串格式返回FPGA版本信息
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,查询属性时返回的结构体
    /// </summary>
    public struct QueryFPGAVersion
    {
        /// <summary>
        /// Default sequential layout gives 2+4+2 = 8 bytes with no padding, because the UInt16
        /// comes first and the total is already even.
        /// </summary>
        public UInt16 Controller_Type;  //控制卡型号
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] FPGAVersion;  //FPGA版本
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserved;     //保留
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,获取控制卡已安装的节目或增强显示任务时返回的结构体
    /// </summary>
    public struct QueryInstalledInfo
    {
        /// <summary>
        /// num is private, so callers only see the 640-byte block. 640 = 128 name bytes + 512 font
        /// bytes, exactly one install record.
        /// </summary>
        byte num;//当前安装的节目个数
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 640)]
        public byte[] AllInstallInfo;   //每个节目和节目关联的字库详细信息 每组安装信息 节目名称（128）+关联字库（512） 不足处为0x00
    }

    /// <summary>
    /// 查询已安装字库时返回的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_Font_FontInstallInfo
    {
        /// <summary>
        /// 1 + 640 = 641 bytes. num counts records, but the buffer holds only 640 bytes, which is
        /// the size of one 128+512 record.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte num; //已安装个数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
        public byte[] Appname; //安装信息 不足处为0x00
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,安装节目时返回的结构体
    /// </summary>
    public struct InstallMainPattern
    {
        /// <summary>
        /// UTF-8 names in 256 bytes. A CJK character usually takes 3 bytes, so about 85 of them
        /// fit.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] MainPattern;//当前安装或激活运行节目名称 中文UTF8编码
    }

    /// <summary>
    /// COMMON public yb_led_card.h 中,卸载节目时发送的结构体
    /// </summary>
    public struct Uninstall
    {
        /// <summary>
        /// Only 128 bytes here against 256 in InstallMainPattern. A name that fits on install can
        /// exceed this buffer on uninstall.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] MainName;//当前安装节目名称  中文UTF8编码
    }

    /// <summary>
    /// CLASS ledcard_csclient.h 中GRP_TCP命令组下客户端主机连接服务器或控制卡的结构体
    /// </summary>
    public struct ClientNO_Progress
    {
        /// <summary>
        /// 0 identifies the card-to-host connection and 1 to 500 the host-to-card ones, so Int16 is
        /// wide enough.
        /// </summary>
        public Int16 clientno;//客户端编号；0为控制卡连主机，1~500分别为主机连控制卡
        public IntPtr cthd;//线程句柄
    }

    /// <summary>
    /// CLASS ledcard_csclient.h 中连接成功后主机端的客户端编号和套接字信息
    /// </summary>
    public struct ClientNo_Socket
    {
        public Int16 clientno;//客户端编号；0为控制卡连主机，1~500分别为主机连控制卡
        public Int32 cskt;//和控制卡的连接套接字号
    }

    /// <summary>
    /// CLASS YBCtlcmd.h 中,定义了查询时钟RTC结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_LedCard_SystemClockCorrect
    {
        /// <summary>
        /// Packed size is 2+6 = 8 bytes, with the year as a full UInt16 rather than an offset.
        /// </summary>
        public UInt16 year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
        public byte Week;
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中使用的主机和控制卡交互数据的结构体
    /// </summary>
    public struct transdatactoctl
    {
        /// <summary>
        /// There is no Pack attribute, so two padding bytes follow cmd to align datalen. The size
        /// is 4+4+IntPtr: 12 bytes on a 32-bit process and 16 on a 64-bit one.
        /// </summary>
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte cmdgroup; //请求命令组
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte cmd; //请求命令字
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        public int datalen; //请求数据长度
        /// <summary>
        /// The memory data points to must stay allocated for at least datalen bytes for as long as
        /// this struct is in use.
        /// </summary>
        public IntPtr data; //请求数据指针
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中使用的控制卡响应主机传输数据的结构体
    /// </summary>
    public struct ctrltransdata
    {
        /// <summary>
        /// The arrays here carry no size attributes. Their lengths are set by whatever code fills
        /// them, and the struct cannot be copied as one fixed block.
        /// </summary>
        public byte cmdgroup; //返回命令组
        public byte cmd; //返回命令字
        public byte[] status; //返回执行状态
        public byte[] Error; //返回错误码
        public byte[] datalen; //返回数据长度
        public byte[] data; //返回数据指针
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中使用的发送数据包中的通信协议包结构体
    /// </summary>
    public struct BACKTRANSFERPTL
    {
        public byte msghead;   //协议起始符
        public byte[] dstaddr;	  //目的地址
        public byte[] srcaddr;    //源地址
        public byte protocolver; //通信协议的版本号
        public byte protocoltype; //通信协议的类型
        public byte devicetype;   //设备类型
        public byte phytype;    //物理通道类型
        public byte reserved1;  //保留字段1
        public byte[] msgseq;   //信息序列号
        public byte reserved2;  //保留字段2
        public byte framelenmax; //每包数据最大数据区
        public byte encryptiontype; //加密类型
        public byte randomnumber; //随机数
        public byte secret; //密钥
        public byte[] datalen; //数据长度
        public byte[] datachecksum;	//数据区校验
        public byte headerchecksum; //头部校验
        /// <summary>
        /// A raw pointer field requires the assembly to be built with unsafe code enabled. Nothing
        /// in the struct keeps the pointed-to buffer alive.
        /// </summary>
        public unsafe byte* data; //数据区
        public byte msgend;	//协议结束符
    }

    /// <summary>
    /// 通信协议包结构体
    /// </summary>
    public struct COMMPTL
    {
        public byte msghead;   //协议起始符
        public byte[] dstaddr;	  //目的地址
        public byte[] srcaddr;    //源地址
        public byte protocolver; //通信协议的版本号
        public byte protocoltype; //通信协议的类型
        /// <summary>
        /// devicetype is an array here but a single byte in BACKTRANSFERPTL, and secret is an array
        /// here but a byte there. The two are not interchangeable field for field.
        /// </summary>
        public byte[] devicetype;   //设备类型
        public byte phytype;    //物理通道类型
        public byte reserved1;  //保留字段1
        public byte[] msgseq;   //信息序列号
        public byte reserved2;  //保留字段2
        public byte framelenmax; //每包数据最大数据区
        public byte encryptiontype; //加密类型
        public byte randomnumber; //随机数
        public byte[] secret; //密钥
        public byte[] datalen; //数据长度
        public byte[] datachecksum;	//数据区校验
        public byte headerchecksum; //头部校验
        public unsafe byte* data; //数据区
        public byte msgend;	//协议结束符
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中使用的接收数据包中的通信协议包结构体
    /// </summary>
    public struct TRANSFERPTL
    {
        public Byte msghead;   //协议起始符
        public Byte[] dstaddr;	  //目的地址
        public Byte[] srcaddr;    //源地址
        public Byte protocolver; //通信协议的版本号
        public Byte protocoltype; //通信协议的类型
        public Byte[] devicetype;   //设备类型
        /// <summary>
        /// phytype is an array only in this receive variant. The send variants hold it as one byte.
        /// </summary>
        public Byte[] phytype;    //物理通道类型
        public Byte reserved1;  //保留字段1
        public Byte[] msgseq;   //信息序列号
        public Byte reserved2;  //保留字段2
        public Byte framelenmax;	 //每包数据最大数据区
        public Byte encryptiontype; //加密类型
        public Byte randomnumber; //随机数
        public Byte[] secret;//密钥
        public Byte[] datalen; //数据长度
        public Byte[] datachecksum;	//数据区校验
        public Byte headerchecksum; //头部校验
        public unsafe byte* data; //数据区
        public Byte msgend;	//协议结束符
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,XSer命令通道接收到的状态结构体
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct XSer_Status
    {
        /// <summary>
        /// Both enum fields have an int underlying type, so each takes 4 bytes (8 in total), even
        /// though every defined value fits in one byte.
        /// </summary>
        public XSer_Result xser_result; //XSER结果
        public XSer_Error xser_error;  //XSER错误码
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,公共函数封装后返回的结构体
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ctl_ret
    {
        /// <summary>
        /// Packed size is 2+2+1+4+2 = 11 bytes. r_timerid sits at the unaligned offset 5, which
        /// Pack = 1 allows.
        /// </summary>
        public Int16 r_status; //执行结果
        public Int16 r_error;    //执行错误码
        public Byte r_cmd_pcs_stat;  //通知主线程指令执行情况
        public UInt32 r_timerid;	 //定时任务ID
        public Int16 xser_error;  //与USER通讯错误码
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,查询存储空间时返回的结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_Resouce_DiskInfo
    {
        /// <summary>
        /// Sizes are in KB, so UInt32 covers up to about 4 TB. UsedPercent is a single byte, at
        /// most 255.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 TotalSize;//文件存储空间总大小  单位KB
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 UsedSize;//已使用大小  单位KB
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 FreeSize;//剩余空间大小  单位KB
        [MarshalAs(UnmanagedType.U1)]
        public byte UsedPercent;
        /// <summary>
        /// Packed size is 4+4+4+1+20+50 = 83 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] path;//文件存储空间为目录  "" :监测点  "Client":客户端  "Server":服务器端
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] FileSystem;
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_Resource_DiskList
    {
        /// <summary>
        /// Six fixed 10-byte slots, 60 bytes in total. A card with more than six top-level entries
        /// cannot report them all in this layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Disk6;
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YB_LedCard_AdjustBrightness
    {
        /// <summary>
        /// 1 + 48 = 49 bytes. The 48 values give one per half hour across 24 hours.
        /// </summary>
        public byte brightnessmode;//1-->100%亮度   2--->亮度控制 3-->定时亮度控制
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] halfhourvalue;
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 中,截屏命令发送的结构体
    /// </summary>
    public struct YB_LedCard_ScreenCapture
    {
        /// <summary>
        /// There is no Pack attribute, but the only field is a byte array, so the layout is exactly
        /// 128 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] filename;//保存截图文件名
    }

    //主机和控制卡内部传输的结构体开始
    public struct YB_Bulletin_Info
    {
        public int id; //公告类型标记
        /// <summary>
        /// Valid values run from 0 up to 16 times the card dimension minus 1. For example, a card
        /// 64 wide accepts x from 0 to 1023.
        /// </summary>
        public int x;//公告框x方向坐标  x坐标值<0和x坐标值>=16*控制卡宽度都为无效坐标
        public int y;//公告框y方向坐标  y坐标值<0和y坐标值>=16*控制卡高度都为无效坐标
        public int w;//公告框宽度        公告的宽高值<0和>=16*控制卡宽高值都为无效公告   
        public int h;//公告框高度
        public String bulletinname;//公告名称
        public String fontname;//传递ASCII符串字体文件名
        public int fontsize;//传递ASCII码型字体的字号 多次设置新的字号会覆盖原来的
        public Color fontcolor;//传递ASCII码型字体的字体颜色 多次设置新的字体颜色会覆盖原来的
        public Color bgcolor;//传递字体的背景颜色
        /// <summary>
        /// The flags travel as bool here, but the card side treats zero as off and any non-zero
        /// value as on.
        /// </summary>
        public bool coverflag;//公告是否覆盖全屏幕标记 0非  /非零覆盖   
        public bool powerdownprotection;//公告是否支持掉电保存   0非  /非零支持
        public int playtime;//公告保持时间
        public String startdate;//公告有效开始时间
        public String stopdate;//公告有效结束时间
        public String ontime1;//公告亮起的开始时间段1
        public String offtime1;//公告结束的结束时间段1
        public String ontime2;//公告亮起的开始时间段2
        public String offtime2; //公告结束的结束时间段2
        public String ontime3;//公告亮起的开始时间段3
        public String offtime3;//公告结束的结束时间段3
        public int display_effects;//公告文字的显示动画效果
        public int display_speed;//公告文字的显示动画速度
        public int clear_effects;//公告文字的清除动画效果
        public int clear_speed;//公告文字的清除动画速度
        public int pixel_speed;//文字滚动的速度
        public String context;//公告文字内容
    }
    //主机和控制卡内部传输的结构体结束
    #endregion

    #region 管理接口

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义网络接口管理类
    /// </summary>
    public interface INetManage
    {
        /// <summary>
        /// The overloads add mode and/or clino on top of ip, port and head. socket is passed by ref
        /// so the connection handle is written back for later calls.
        /// </summary>
        bool YB_CsConn(string ip, Int32 port, YB_Pack_Head head, ref int socket);
        bool YB_CsConn(string ip, Int32 port, int mode, YB_Pack_Head head, ref int socket);
        bool YB_CsConn(string ip, Int32 port, Int16 clino, YB_Pack_Head head, ref int socket);
        bool YB_CsConn(string ip, Int32 port, Int16 clino, int mode, YB_Pack_Head head, ref int socket);
        void YB_CsDisConn(int socket);
        bool YB_SetTimerOut(int second, int socket);
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义节目管理类
    /// </summary>
    public interface IAppManage
    {
        bool YB_App_Install(String appfile, int socket, int timeout_sec);//安装节目
        bool YB_App_Unistall(String appname, int socket, int timeout_sec);//卸载节目
        bool YB_App_Activate(String appname, int socket, int timeout_sec);//激活节目
        /// <summary>
        /// Unlike the other commands this returns the full ctl_ret, so callers can inspect
        /// r_status, r_error and xser_error instead of a plain bool.
        /// </summary>
        ctl_ret YB_App_Restart(byte reset_flag, int socket, int timeout_sec);//节目重启
        bool YB_App_QueryInstalled(int socket, int timeout_sec);//获取控制卡已安装的节目和节目关联的字库信息
        bool YB_App_QueryCurrInfo(out YB_LedCard_App_Info ledcard_app_info, int socket, int timeout_sec);//获取当前节目的相关信息
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义控制卡接口管理类
    /// </summary>
    public interface ILedCardManage
    {
        bool YB_LedCard_SystemReboot(int socket, int timeout_sec);//系统重启
        bool YB_LedCard_SystemClockCorrect(DateTime datetime, int socket, int timeout_sec);//系统时钟校正
        bool YB_LedCard_QueryCurrRtcTime(int socket, int timeout_sec);//查询时钟RTC
        bool YB_LedCard_ForceSwitchScreen(Int32 status, int socket, int timeout_sec);//控制卡开关屏
        bool YB_LedCard_AdjustBrightness(Int32 brightnessmode, byte[] lightval, int socket, int timeout_sec);//亮度调节
        bool YB_LedCard_ReadControllerID(int socket, int timeout_sec);//查询屏体控制卡卡号
        bool YB_LedCard_ReadCopyrightInfo(int socket, int timeout_sec);//查询控制器固件版权信息
        bool YB_LedCard_QueryControllerStatus(int socket, int timeout_sec);//查询控制器状态
        bool YB_LedCard_Ping(out YB_LedCard_PingInfo ledcard_info, int socket, int timeout_sec);//查询控制卡在线状态
        bool YB_LedCard_SetRelayStatus(Int32 relaystatus, int socket, int timeout_sec);//继电器控制
        bool YB_LedCard_QueryRelayStatus(int socket, int timeout_sec);//查询继电器状态
        bool YB_LedCard_ScreenCapture(String filename, int socket, int timeout_sec);//屏体截图
        bool YB_LedCard_RestoreFactorySettings(int socket, int timeout_sec);//恢复出厂设置(卡类型和屏参)
        bool YB_LedCard_LockScreen(int lockmode, int socket, int timeout_sec);//屏体锁定
        bool YB_LedCard_QueryProperty(String propertyname, int socket, int timeout_sec, out YB_LedCard_Property_Info propertyInfo);//查询属性
        bool YB_LedCard_SetVolume(Int32 volume, int socket, int timeout_sec);//音量调节
        bool YB_LedCard_SystemIntialize(YB_LedCard_StorageMedia storagemedia, int socket, int timeout_sec);//系统初始化
        bool YB_LedCard_SetBootLogo(Int32 enableflag, string logofile, int socket, int timeout_sec);
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义用户管理类
    /// </summary>
    public interface IUserManage
    {
        bool YB_User_Login(String username, String password, int socket, int timeout_sec);
        bool YB_User_Logout(int socket, int timeout_sec);
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义字库管理类
    /// </summary>
    public interface IFontManage
    {
        bool YB_Font_Install(String fontfile, int socket, int timeout_sec);
        bool YB_Font_QueryInstalled(int socket, int timeout_sec);
        bool YB_Font_Uninstall(Font_Uninstall_Mode mode, String fontname, int socket, int timeout_sec);
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义资源管理类
    /// </summary>
    public interface IResourceManage
    {
        bool YB_Resource_RenameFile(String fullname, String name, int socket, int timeout_sec);//文件重命名
        bool YB_Resource_CopyFile(String sourcepath, String targetpath, int socket, int timeout_sec);//子节目拷贝
        bool YB_Resource_MoveFile(String sourcepath, String targetpath, int socket, int timeout_sec);//子节目剪切
        bool YB_Resource_DeleteFile(String filepath, int socket, int timeout_sec);//子节目删除
        bool YB_Resource_MakeDir(String filepath, int socket, int timeout_sec);//创建文件夹
        bool YB_Resource_ClearDir(String filepath, int socket, int timeout_sec);//清空文件夹
        bool YB_Resource_DownloadFileFromFtpServer(String ftpIp, String targetname, String savepath, String loginname, String loginpwd, int socket, int timeout_sec);//文件下载
        bool YB_Resource_CancelDownloadFile(int socket, int timeout_sec);//取消下载
        bool YB_Resource_UpLoadFileToFtpServer(int socket, int timeout_sec);//文件上传
        bool YB_Resource_CancelUploadFile(int socket, int timeout_sec);//取消上传
        bool YB_Resource_QueryFtpTaskStatus(int socket, int timeout_sec);//查询传输任务状态
        bool YB_Resource_QueryDiskList(out YB_Resource_DiskList disklist, int socket, int timeout_sec);//枚举一级目录
        bool YB_Resource_QueryDiskInfo(String diskname, out YB_Resouce_DiskInfo diskinfo, int socket, int timeout_sec);//查询存储空间
        bool YB_Resource_FormatDisk(int socket, int timeout_sec);//格式化文件系统
        bool YB_Resource_MountDisk(int socket, int timeout_sec);//挂载SD卡
        bool YB_Resource_UmountDisk(int socket, int timeout_sec);//卸载SD卡
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义系统维护类
    /// </summary>
    public interface IMonitorManage
    {
        bool YB_Monitor_SystemReboot(int socket, int timeout_sec);//监测点重启
        bool YB_Monitor_ActiveDefaultApp(int socket, int timeout_sec);//激活默认节目
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义公告管理类
    /// </summary>
    public interface IBulletinManage
    {
        bool YB_Bulletin_SendBulletin(YB_Bulletin_Info bulletininfo, int socket, int timeout_sec);
        bool YB_Bulletin_DeleteAllBulletin(int socket, int timeout_sec);//删除服务器上的所有公告
        bool YB_Bulletin_SaveAllBulletin(int socket, int timeout_sec);//保存服务器上的所有公告
        bool YB_Bulletin_EnableBulletin(int socket, int timeout_sec);//使能公告
        bool YB_Bulletin_DisableBulletin(int socket, int timeout_sec);//禁用公告
        /// <summary>
        /// The card side encodes this as 1 for forbid and 2 for allow, not 0 and 1, so the bool has
        /// to be translated before sending.
        /// </summary>
        bool YB_Bulletin_SetBulletinMove(bool movetag, int socket, int timeout_sec);//控制器滚动1-->禁止2-->允许
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义播放列表管理类
    /// </summary>
    public interface IProgramManage
    {
        bool YB_Program_SetPlaylist(String filename, int socket, int timeout_sec);//播放列表设置
        bool YB_Program_PlayList(String filename, int socket, int timeout_sec);//播放播放列表
        bool YB_Program_StopProgram(int socket, int timeout_sec);//暂停播放列表
        bool YB_Program_ResumeProgram(int socket, int timeout_sec);//恢复暂停的播放列表
        bool YB_Program_InsertProgram(Int32 mode, Int32 time, String programname, int socket, int timeout_sec);//插入节目
        bool YB_Program_UnInsertProgram(int socket, int timeout_sec);//取消插入
        bool YB_Program_LockProgram(Int32 mode, String programname, int socket, int timeout_sec);//播放固定节目
        bool YB_Program_UnLockProgram(int socket, int timeout_sec);//取消锁定
        bool YB_Program_QueryCurrProgramInfo(int socket, int timeout_sec);//查询当前节目信息
        bool YB_Program_EnableClockSec(Int32 status, int socket, int timeout_sec);//秒间隔显示
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义以太网接口管理类
    /// </summary>
    public interface IEthernetManage
    {
        bool YB_Net_SetEthernetMac(String mac, int socket, int timeout_sec);
        bool YB_Net_SetEthernetIP(Int32 mode, String ip, String subnetmask, String gateway, Int32 tcp_port, Int32 udp_port, int socket, int timeout_sec);
        bool YB_Net_EnableClientMode(Int32 enable_tag, String svr_ip, Int32 svr_port, String svr_pwd, Int32 heartbeat_interval, String netid, int socket, int timeout_sec);
        bool YB_Net_NetworkSearch(int socket, int timeout_sec);
    }

    /// <summary>
    /// CLASS YBCtlCommDef.h 定义日志管理类
    /// </summary>
    public interface ILogManage
    {
        bool YB_Log_SetLogLevel(SDCard_Log_Mode logmode, int socket, int timeout_sec);//设置日志出力等级
        bool YB_Log_ClearLogFile(int socket, int timeout_sec);//清空记录的日志文件
    }
#endregion
}
