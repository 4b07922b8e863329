/*
 * Holds the application's shared state as static members of one class: protocol and window-message
 * constants, enums, the settings objects, the connection objects and the paths of the settings XML
 * files. SendMessage delivers a My_lParam to a window and waits until it has been handled, on .NET
 * and on Mono alike. YB_FmMain_Init_Log and YB_FmMain_Set_Settings_Folder_Path have to run before
 * the YB_FmMain_Init_* loaders, because those loaders read the path fields and report failures
 * through gdata_YB_ErrorLog. Each loader reads one settings object from its XML file, writes a
 * default file when the file is missing or unreadable, and stores the result in its static field.
 * The callback_* methods forward scan and file requests to g_ledcomm through delegate fields, and
 * the other helpers serve the screen tree view, .REL headers, XML attributes, struct bytes and
 * input checks.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.XPath;
using System.Text.RegularExpressions;

using YQLedNetServerLib;
using YBLedShowCommCSharp;
using GNU.Gettext;

using ValneFen.Settings;
using ValneFen.YBProgram ;
using ValneFen.Language;

using static ValneFen.YBLedSmartScanApi;
using YBLog;

using System.Runtime.InteropServices;

namespace ValneFen
{
    /// <summary>
    /// Every member is static except the private DateDiff, so all forms and threads share one copy
    /// of these fields. The static initialisers run in declaration order when the class is first
    /// used, and that is when g_ledcomm and g_ybcommsock are constructed.
    /// </summary>
    public class GobalData
    {
       
        #region 应用程序的公共数据定义。
        /// <summary>
        /// Raw User32 binding, kept private so that every caller goes through the runtime check in
        /// SendMessage. The string wParam is marshalled as a native ANSI copy, and lParam as a
        /// pointer to a native copy of My_lParam.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int User32_SendMessage(IntPtr hWnd, int Msg, string wParam, ref My_lParam lParam);

        /// <summary>
        /// User32's SendMessage; Mono has no User32, so there the message goes to the window's
        /// DefWndProc on the window's thread, with wParam and lParam marshalled as User32 does.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int Msg, string wParam, ref My_lParam lParam)
        {
            // The type Mono.Runtime exists only when running on Mono, so on .NET the call goes
            // straight to User32 and its return value is passed back.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return User32_SendMessage(hWnd, Msg, wParam, ref lParam);
            }
            // FromHandle finds only windows created by controls in this process. For an unknown or
            // disposed window nothing is delivered and 0 is returned.
            Control window = Control.FromHandle(hWnd);
            if (window == null || window.IsDisposed)
            {
                return 0;
            }
            // StringToHGlobalAnsi makes the same kind of ANSI copy the DllImport marshaller makes
            // for a string, so a handler reads wParam the same way on both runtimes.
            IntPtr w = Marshal.StringToHGlobalAnsi(wParam);
            // The struct is marshalled into a block of Marshal.SizeOf(My_lParam) bytes, so the
            // handler receives a pointer to a native copy. Nothing here copies that block back
            // into lParam afterwards.
            IntPtr l = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(My_lParam)));
            Marshal.StructureToPtr(lParam, l, false);
            // The Message wraps the window handle, the message number and both native pointers. It
            // is put in an object array because MethodInfo.Invoke takes its arguments that way.
            object[] message = { Message.Create(hWnd, Msg, w, l) };
            // DefWndProc is protected on Control, so it is reached through reflection.
            // MethodInfo.Invoke dispatches virtually, so an override of DefWndProc in the target
            // form is the method that runs.
            System.Reflection.MethodInfo def_wnd_proc = typeof(Control).GetMethod("DefWndProc",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            try
            {
                // Control.Invoke runs the call on the thread that owns the window and blocks until
                // it returns, which keeps the call synchronous as User32's SendMessage is. When
                // called on that thread itself, it runs the call directly.
                window.Invoke(new MethodInvoker(() => def_wnd_proc.Invoke(window, message)));
            }
            catch (Exception)
            {
                // As with User32, a fault in the window's handler stays with the window.
            }
            finally
            {
                // The native memory is released only after Invoke has returned, so the pointers
                // stay valid for the whole handler, but the handler must not keep them.
                Marshal.FreeHGlobal(w);
                // DestroyStructure releases what StructureToPtr allocated for the fields, namely
                // the szShowInfo string and the IUnknown reference taken for ReadInfo, before the
                // block itself is freed.
                Marshal.DestroyStructure(l, typeof(My_lParam));
                Marshal.FreeHGlobal(l);
            }
            // On this path the result is always 0, whatever the handler put into the Message's
            // Result.
            return 0;
        }

        /// <summary>
        /// 0x0400 is the Win32 WM_USER base, so the server messages below are 1125, 1126 and 1127
        /// and stay clear of system message numbers.
        /// </summary>
        public const int USER_INFO = 0x0400;

        public const int WM_SERVER_CLOSE = USER_INFO + 101;
        public const int WM_SERVER_CONNECT = USER_INFO + 102;
        public const int WM_CLIENT_CLOSE = USER_INFO + 103;
        // Messages of the card server to FmMain_v2.DefWndProc: connect and close are the ones
        // Fm_NetServerConfig posts (1126, 1125).
        public const int WM_LED_ANALOG_Connect = WM_SERVER_CONNECT;
        public const int WM_LED_ANALOG_DisConnect = WM_SERVER_CLOSE;
        /// <summary>
        /// RECVDATA is 1024 + 104 = 1128, and REFRESHTEXT below is 1024 + 106 = 1130.
        /// </summary>
        public const int WM_LED_ANALOG_RECVDATA = USER_INFO + 104;
        /// <summary>
        /// Same value as SEND_STATUS_MSG, 1280 + 160 = 1440. A const may refer to one declared
        /// later. A handler that switches on Msg cannot tell these two apart.
        /// </summary>
        public const int WM_LED_ANALOG_BUTTON_ENABLE_REFRESH = SEND_STATUS_MSG;
        public const int WM_LED_ANALOG_REFRESHTEXT = USER_INFO + 106;
        /// <summary>
        /// A second base of 0x500 (1280), which keeps the messages built on it apart from the 1125
        /// to 1130 range above.
        /// </summary>
        public const int USER = 0x500;
        public const int SEND_STATUS_MSG = (USER + 160);

        //发送结果状态，0表示未发送，1表示传送数据中，2表示传送失败，3表示传送成功，4 参数不匹配。
        public enum SendStatus { Send_No_Send, Send_Sending, Send_Failed, Send_Sucessed, Send_Paras_Disaccord, Send_UnCompatible, Send_OtherError=255};

        /*
         *   ReceiveCard_Connection
         *   type:   byte, value=0,标准级联;value = 1,复合级联;
        */
        public enum ReceiveCard_Connection { Connection_Standed = 0, Connection_Complex = 1 };
        public enum ReceiveCard_Net_Port {Net_Port_Port1=0,Net_Port_Port2 =1 };

        //  0 - DHCP
        //  1 - Static ip
        public enum Net_Mode { Net_DHCP = 0, Net_Static_IP = 1 };



        /// <summary>
        /// Integer forms of Net_Mode with the same values: 0 for DHCP and 1 for a static address.
        /// </summary>
        public const int IP_MODE_DHCP = 0;
        public const int IP_MODE_STATIC_IP = 1;

        /// <summary>
        /// Values of a screen's network_mode. Determine_IPInfo_NoConflict compares ip for 0,
        /// network_id for 1 and ddns for 2. Mode 3 has no comparison there, so it never reports a
        /// conflict.
        /// </summary>
        public const int NETWORK_MODE_STATIC_IP = 0;
        public const int NETWORK_MODE_SERVER = 1;
        public const int NETWORK_MODE_DDNS = 2;
        public const int NETWORK_MODE_VAN = 3;

        public const string UDP_BROADCAST_IP = "255.255.255.255";
        public const int UDP_BROADCAST_PORT = 5007;
        /// <summary>
        /// 21 is the standard FTP control port.
        /// </summary>
        public const int DEFAULT_FTP_PORT = 21;

        public const string USER_PASSWORD_GUEST = "168";
        public const string USER_PASSWORD_ADMIN = "888";
        /// <summary>
        /// Three hyphen-separated hex pairs. AutoGetUserMAC returns '-' followed by three more
        /// pairs, so appending its result to a three-pair prefix like this one gives the six pairs
        /// of a MAC address.
        /// </summary>
        public const string NET_AUTO_MAC = "00-FF-FE";

        public const int CUSTOM_GAMMA = 0;
        public const int PROTOCOL_VER_INDEX = 0;
        /// <summary>
        /// Counts of seconds, going by their names. The callback_* wrappers below do not apply
        /// them; they pass on whatever timeout_sec their caller supplies.
        /// </summary>
        public const int DEFULT_TIMEOUT_SEC = 15;
        public const int DEFULT_UDP_BROADCAST_TIMEOUT_SEC = 3;
        public const int DEFULT_APP_RESET = 10;
        public const int SYNFILE_TIMEOUT_SEC = 40;

        public const int ACK_STATUS = 0;
        public const int NACK_STATUS = 1;
        /// <summary>
        /// Length of one ping record (YQ_LedNet_PingInfo). The firmware .REL header's text fields
        /// are read with the same width.
        /// </summary>
        public const int PING_INFO_LENGTH = 64;

        public const string SCREEN_PARAMETERS = "SPARA.BIN";
        public const string SCREEN_BASIC_DISPLAY = "BPARA.BIN";
        public const string SCREEN_MODULE_PARAMETERS = "MPARA.BIN";
        public const string SCREEN_UPDATE_FIRMWARE_FILE = "F001.REL";

        /// <summary>
        /// Attribute names for scan XML elements. When one is read through GetXMLAttributeValue and
        /// is missing, it is added to the element with the supplied default.
        /// </summary>
        public const string Scan_Attrib_M_Width = "M_Width";
        public const string Scan_Attrib_RowsPerChn = "RowsPerChn";
        public const string Scan_Attrib_Rec_Width = "Rec_Width";
        public const string Scan_Attrib_Rec_Height = "Rec_Height";  

        public const int DEFAULT_RC_WIDTH = 128;
        public const int DEFAULT_RC_HEIGHT = 128;


        /// <summary>
        /// Implicit values: Gray is 0, Brightness 1 and Refresh 2.
        /// </summary>
        public enum Display_Mode { Display_Mode_Gray = 0, Display_Mode_Brightness, Display_Mode_Refresh };

        /// <summary>
        /// Gettext catalog that IsIP and Determine_IPInfo_NoConflict use to translate their
        /// message-box texts. The English text passed to GetString is the lookup key, and it is
        /// also what comes back when no translation exists.
        /// </summary>
        static public GettextResourceManager allcatalog = new GettextResourceManager();

        //全局类
        public static YBErrorLog gdata_YB_ErrorLog = null;
        /// <summary>
        /// Both logs are created by YB_FmMain_Init_Log. The catch blocks of the loaders and of
        /// YB_FmMain_Save_Config_Settings_Xml_Doc call gdata_YB_ErrorLog without a null check, so
        /// the log must exist before any of them runs; otherwise a failure there becomes a
        /// NullReferenceException that leaves the method.
        /// </summary>
        public static YBOperateLog gdata_YB_OperateLog = null;


        //全局数据
        public static YB_Language_Type_Enum gdata_yb_language_type_enum = YB_Language_Type_Enum.SimplifiedChinese;

        //全局结构体
        public static YBAppSoftXmlDateLayer gdata_YB_AppSoft_Xml_DataLayer = null;
        public static YBProgramXmlTools gdata_YB_Program_XmlTools = null;
        /// <summary>
        /// Each settings field from here on stays null until its loader runs. It can still be null
        /// afterwards, when the re-read of a rebuilt file returns null, so code reading these
        /// fields has to allow for null.
        /// </summary>
        public static YBAppSoftMenuSettings gdata_YB_AppSoft_Menu_Settings = null;
        public static YBAppSoftDesignSettings gdata_YB_AppSoft_DesignForm_Param_Settins = null;
        public static YBAppSoftConfigSettings gdata_YB_AppSoft_Config_Settings = null;
        public static YBProgramDefaultValueSettings gdata_YB_Program_Default_Value_Settings = null;
        public static YBSceneDefaultValueSettings gdata_YB_Scene_Default_Value_Settings = null;
        public static YBPicturePanelDefaultValueSettings gdata_YB_Picture_Default_Value_Settings = null;
        public static YBPictureUnitDefaultValueSettings gdata_YB_Pic_Unit_Default_Value_Settings = null;
        public static YBVideoPanelDefaultValueSettings gdata_YB_Video_Default_Value_Settings = null;
        public static YBVideoUnitDefaultValueSettings gdata_YB_Video_Unit_Default_Value_Settings = null;
        public static YBClockPanelDefaultValueSettings gdata_YB_ClockPanel_Default_Value_Settings = null;
        public static YBTimePanelDefaultValueSettings gdata_YB_TimePanel_Default_Value_Settings = null;
        public static YBCountDownDefaultValueSettings gdata_YB_CountDown_Default_Value_Setting = null;
        public static YBLunarPanelDefaultValueSettings gdata_YB_Lunar_Default_Value_Settings = null;
        public static YBSensorPanelDefaultValueSettings gdata_YB_Sensor_Default_Value_Settings = null;
        public static YBTextPanelDefaultValueSettings gdata_YB_TextPanel_Default_Value_Settings = null;
        public static YBAppSoftFontSettings gdata_YB_FontTable_Default_Settings = null;
        public static YBAppSoftFTPSettings gdata_YB_FTP_Default_Value_Settings = null;
        public static YBAppVideoConvertDefaultValueSettings gdata_YB_VideoConv_Default_Value_Settings = null;
        public static YBAppVideoSizeValueSettings gdata_YB_VideoSize_Value_Settings = null;
        public static YBAppSoftDeviceSettings gdata_YB_AppSoft_Device_Setings = null;
        /// <summary>
        /// Filled by YB_FmMain_Init_DisplayEffect_Settings_Xml_Doc, and the field below by
        /// YB_FmMain_Init_EffectRunSpeed_Settings_Xml_Doc.
        /// </summary>
        public static YBAppSoftDisplayEffectSettings gdata_YB_DisplayEffectList_Value_Settings = null;
        public static YBAppSoftEffectRunSpeedSettings gdata_YB_EffectRunSpeedList_Vale_Settings = null;
        /// <summary>
        /// Filled by YB_Read_REL_File_Header from the text fields of a .REL file. ControllerType is
        /// the only field parsed into a number; the others stay text.
        /// </summary>
        public struct YB_Firmware_Rel_Header
        {
            public string FirmwareName;
            public int ControllerType;
            public string FirmwareVersion;
            /// <summary>
            /// Taken from the third text field of the header, which the reader calls
            /// v_eboot_version.
            /// </summary>
            public string AppVersion;
            public string FirmwareDateTime;
        }

        //全局数据集合
        public static XmlDocument g_device_list_xml = null;

        //全局类
        public static LedNetServerComm g_ledcomm = new LedNetServerComm();
        public static YBCommSocket g_ybcommsock = new YBCommSocket();

        //全局是否存在服务模式
        public static bool g_bServerMode_Exist = false;

        //服务器状态
        public static bool g_bServerStatus = false;

        //VAN服务器状态
        public static bool g_bVANSvrStatus = false;

        //发送标志
        public static bool g_bSendTag = true;

        //当前语言支持类型
        public static string CurrentLanguage = "en";

        /// <summary>
        /// 分控主控制器实参下拉列表选项
        /// </summary>
        public static string[] Storage_ary = new string[]{"Flash","SD card","USB storage"};

        /*
         *  配置文件，存放路径
         */
        public static string gdata_yb_appsoft_settings_path = Application.StartupPath + "\\settings";
        /// <summary>
        /// The settings folder sits under Application.StartupPath, so the folder beside the
        /// executable has to be writable. These path fields stay empty until
        /// YB_FmMain_Set_Settings_Folder_Path builds them from the folder path. Changing the folder
        /// field later does not rebuild them.
        /// </summary>
        public static string gdata_yb_appsoft_menu_settings_xml_path = "";
        public static string gdata_yb_appsoft_designform_setings_xml_path = "";
        public static string gdata_yb_appsoft_config_setting_xml_path = "";
        public static string gdata_yb_appsoft_userinfo_file_path = "";
        public static string gdata_yb_appsoft_program_settings_xml_path = "";
        public static string gdata_yb_appsoft_scene_settings_xml_path = "";
        public static string gdata_yb_appsoft_picture_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_pic_unit_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_video_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_video_unit_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_clockpanel_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_timepanel_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_countdown_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_lunar_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_sensor_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_textpanel_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_fonttable_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_ftp_settings_xml_path = "";
        public static string gdata_yb_appsoft_videoconvert_settings_xml_path = "";
        public static string gdata_yb_appsoft_videosize_settings_xml_path = "";
        public static string gdata_yb_appsoft_device_list_xml_path = "";
        /// <summary>
        /// The quick-scan list, the rc_type list and the user-info file get paths but have no
        /// loader in this class.
        /// </summary>
        public static string gdata_yb_appsoft_quick_scan_xml_path = "";
        public static string gdata_yb_appsoft_rc_type_xml_path = "";

        public static string gdata_yb_appsoft_displayeffect_val_settings_xml_path = "";
        public static string gdata_yb_appsoft_effectspeed_val_settings_xml_path = "";

       
        //回调函数
        public static CallBack_FPGA_StartScan g_FPGA_StartScan_Callback = callback_FPGA_StartScan;
        /// <summary>
        /// Static fields keep these delegate objects reachable for the whole life of the process,
        /// so whatever holds them can call them at any time. Each one points at the wrapper method
        /// of the matching name further down.
        /// </summary>
        public static CallBack_FPGA_ExitScan g_FPGA_ExitScan_Callback = callback_FPGA_ExitScan;
        public static CallBack_FPGA_ScanSetMParas g_FPGA_ScanSetMParas_Callback = callback_FPGA_ScanSetMParas;
        public static CallBack_FPGA_ScanSetDA g_FPGA_ScanSetDA_Callback = callback_FPGA_ScanSetDA;
        public static CallBack_FPGA_ScanSetOE g_FPGA_ScanSetOE_Callback = callback_FPGA_ScanSetOE;
        public static CallBack_FPGA_ScanFillRGB g_FPGA_ScanFillRGB_Callback = callback_FPGA_ScanFillRGB;
        public static CallBack_FPGA_ScanFillRGB_PIN g_FPGA_ScanFillRGB_PIN_Callback = callback_FPGA_ScanFillRGB_PIN;
        public static CallBack_FPGA_ScanSetRowsPerChn g_FPGA_ScanSetRowsPerChn_Callback = callback_FPGA_ScanSetRowsPerChn;
        public static CallBack_FPGA_ScanSetFoldNum g_FPGA_ScanSetFoldNum_Callback = callback_FPGA_ScanSetFoldNum;
        public static CallBack_FPGA_ScanDrawPixel g_FPGA_ScanDrawPixel_Callback = callback_FPGA_ScanDrawPixel;
        public static CallBack_FPGA_ScanDrawRow g_FPGA_ScanDrawRow_Callback = callback_FPGA_ScanDrawRow;
        public static CallBack_RMUpdateScreenFile g_RMUpdateScreenFile_Callback = callback_RMUpdateScreenFile;
        public static CallBack_RMGetFileDownloadState g_RMGetFileDownloadState_Callback = callback_RMGetFileDownloadState;
        public static CallBack_RMSyncData g_RMSyncData_Callback = callback_RMSyncData;
        public static CallBack_FPGA_Reset g_FPGA_Reset_Callback = callback_FPGA_Reset;
        public static CallBack_FPGA_SendPassTrough g_FPGA_SendPassTrough_Callback = callback_FPGA_SendPassTrough;
        public static CallBack_FPGA_SetCommWaitTimeOut g_FPGA_SetCommWaitTimeOut_Callback = callback_FPGA_SetCommWaitTimeOut;
        public static CallBack_FPGA_UpdateSyncScanParas g_FPGA_UpdateSyncScanParas_Callback = callback_FPGA_UpdateSyncScanParas;

        //ftp上传文件列表
        public struct FTP_FileList
        {
            /// <summary>
            /// One upload entry, going by the field names: a local file and the FTP directory it
            /// goes to.
            /// </summary>
            public string LocateFile;
            public string Ftp_Dir;
        }

        /// <summary>
        /// Payload carried as SendMessage's lParam. On either runtime the receiving window
        /// procedure gets a pointer to a marshalled native copy of this struct, not the managed
        /// value itself.
        /// </summary>
        public struct My_lParam
        {
            public LedCommThreadType CommThreadType;
            public string szShowInfo;
            public int nPercent;
            public int nController_Addr;
            public SendStatus enum_SendStatus;
            public bool bReadData;
            // Passed as IUnknown, so the receiver gets back the very object the worker sent (Mono
            // would marshal a plain object field as a new, empty System.Object).
            [MarshalAs(UnmanagedType.IUnknown)]
            public object ReadInfo;
        }

        /// <summary>
        /// callback_FPGA_UpdateSyncScanParas takes updatesync as a plain byte and passes any value
        /// through, so nothing there limits it to these three values.
        /// </summary>
        public enum FPGA_UpdateSync
        {
            UpdateAndConfig = 0x00,
            Sync = 0x01,
            OnlyUpdate = 0x02,
        }

        /**
         * 
         *应用程序的功能函数。
         */
        public static bool callback_FPGA_StartScan(uint dwHand, int timeout_sec, ref return_type ack)
        {
            // Forwards unchanged to g_ledcomm. The bool result, and whatever the library writes
            // into ack, go back to the caller as they are.
            return (g_ledcomm.YQ_FPGA_StartScan(dwHand, timeout_sec, ref ack));
        }

        public static bool callback_FPGA_ExitScan(uint dwHand, int timeout_sec, ref return_type ack)
        {
            // Forwarded the same way as callback_FPGA_StartScan. No state is kept in this class
            // between the two calls.
            return (g_ledcomm.YQ_FPGA_ExitScan(dwHand, timeout_sec, ref ack));
        }

        public static bool callback_FPGA_ScanSetMParas(uint dwHand, int timeout_sec, ref return_type ack,
            short modle_type, short mu, short hu,
            short empty_point_num, short empty_row_num,
            short chipid, byte decoder_unen, byte routeseq, byte chn)
        {
            // The module parameters pass through in the same order with no range or consistency
            // check, so the caller must supply values the device accepts.
            return (g_ledcomm.YQ_FPGA_ScanSetMParas(dwHand, timeout_sec, ref ack, modle_type, mu, hu,
                empty_point_num, empty_row_num, chipid, decoder_unen, routeseq, chn));

        }

        public static bool callback_FPGA_ScanSetDA(uint dwHand, int timeout_sec, ref return_type ack, byte DA)
        {
            // The single DA byte passes through unchanged. The OE wrapper below does the same for
            // its OE byte.
            return (g_ledcomm.YQ_FPGA_ScanSetDA(dwHand, timeout_sec, ref ack, DA));
        }

        public static bool callback_FPGA_ScanSetOE(uint dwHand, int timeout_sec, ref return_type ack, byte OE)
        {
            return (g_ledcomm.YQ_FPGA_ScanSetOE(dwHand, timeout_sec, ref ack, OE));
        }

        public static bool callback_FPGA_ScanFillRGB(uint dwHand, int timeout_sec, ref return_type ack,
        byte red, byte green, byte blue, byte black)
        {
            // The four colour bytes go to the library in the order red, green, blue, black.
            return (g_ledcomm.YQ_FPGA_ScanFillRGB(dwHand, timeout_sec, ref ack, red, green, blue, black));
        }

        public static bool callback_FPGA_ScanFillRGB_PIN(uint dwHand, int timeout_sec, ref return_type ack,
        byte red, byte green, byte blue, byte black)
        {
            // Takes the same arguments as callback_FPGA_ScanFillRGB but sends them through the
            // library's _PIN variant.
            return (g_ledcomm.YQ_FPGA_ScanFillRGB_PIN(dwHand, timeout_sec, ref ack, red, green, blue, black));
        }

        public static bool callback_FPGA_ScanSetRowsPerChn(uint dwHand, int timeout_sec, ref return_type ack, UInt16 RowsPerChn)
        {
            // RowsPerChn here and FoldNum below are unsigned 16-bit values passed straight
            // through.
            return (g_ledcomm.YQ_FPGA_ScanSetRowsPerChn(dwHand, timeout_sec, ref ack, RowsPerChn));
        }

        public static bool callback_FPGA_ScanSetFoldNum(uint dwHand, int timeout_sec, ref return_type ack, UInt16 FoldNum)
        {
            return (g_ledcomm.YQ_FPGA_ScanSetFoldNum(dwHand, timeout_sec, ref ack, FoldNum));
        }

        public static bool callback_FPGA_ScanDrawPixel(uint dwHand, int timeout_sec, ref return_type ack, ushort PixelPos)
        {
            // PixelPos here and RowPos below are unsigned 16-bit positions, so no negative value
            // can reach the library.
            return (g_ledcomm.YQ_FPGA_ScanDrawPixel(dwHand, timeout_sec, ref ack, PixelPos));
        }

        public static bool callback_FPGA_ScanDrawRow(uint dwHand, int timeout_sec, ref return_type ack, ushort RowPos)
        {
            return (g_ledcomm.YQ_FPGA_ScanDrawRow(dwHand, timeout_sec, ref ack, RowPos));
        }

        /// <summary>
        /// Private, unlike the wrappers around it. Outside this class it can only be reached
        /// through the public g_RMUpdateScreenFile_Callback field.
        /// </summary>
        private static bool callback_RMUpdateScreenFile(uint dwHand, int timeout_sec, ref return_type ack, int total_size)
        {
            return g_ledcomm.YQ_RMUpdateScreenFile(dwHand, timeout_sec, ref ack, total_size);
        }

        //获取文件下载/更新进度
        public static bool callback_RMGetFileDownloadState(uint dwHand, int timeout_sec, ref return_type ack,
            byte type, ref byte rate)
        {
            // rate is passed by reference, so the progress byte the library writes reaches this
            // method's caller.
            return g_ledcomm.YQ_RMGetFileDownloadState(dwHand, timeout_sec, ref ack,
                type, ref rate);
        }

        //同步数据
        public static bool callback_RMSyncData(uint dwHand, int timeout_sec, ref return_type ack)
        {
            // Only the handle, the timeout and ack travel with this request; this wrapper adds no
            // data of its own.
            return g_ledcomm.YQ_RMSyncData(dwHand, timeout_sec, ref ack);
        }

        //发送系统命令
        public static bool callback_FPGA_Reset(uint dwHand, int timeout_sec, ref return_type ack)
        {
            return g_ledcomm.YQ_FPGA_Reset(dwHand, timeout_sec, ref ack);
        }

        //发送透传数据
        public static bool callback_FPGA_SendPassTrough(uint dwHand, int timeout_sec, ref return_type ack,
        IntPtr s_data, int s_len,IntPtr r_data,ref int r_len)
        {
            // s_data is an unmanaged pointer, so its first s_len bytes are copied into a managed
            // array for the library. s_data must hold at least that many bytes, and a negative
            // s_len makes the array allocation throw.
            byte[] my_data = new byte[s_len] ;
            Marshal.Copy(s_data, my_data, 0, s_len);

            // Fixed receive buffer of 4 KiB (4096 bytes). r_len goes to the library by reference
            // so that it can report how many bytes it returned. With r_len 6000 the copy below is
            // 4096 bytes, while the caller still sees 6000.
            byte[] v_recv_data = new byte[4 * 1024];

            bool v_result = g_ledcomm.YQ_FPGA_SendPassTrough(dwHand, timeout_sec, ref ack,
              my_data, s_len, v_recv_data, ref r_len);

            // Exactly r_len bytes, at most the scratch buffer size, are copied back into r_data, so
            // r_data must hold at least r_len bytes.
            Marshal.Copy(v_recv_data,0,r_data,Math.Min(r_len, v_recv_data.Length)); 

            return v_result;
        }

        public static bool callback_FPGA_SetCommWaitTimeOut(uint dwHand,int timeout_sec, ref return_type ack,
            UInt16 waittimeout, ref int def_waittimeout)
        {
           // def_waittimeout is passed by reference, so a value the library writes into it reaches
           // the caller.
           return g_ledcomm.YQ_FPGA_SetCommWaitTimeOut(dwHand, timeout_sec, ref ack,waittimeout, ref def_waittimeout);

        }

        public static bool callback_FPGA_UpdateSyncScanParas(uint dwHand, int timeout_sec, ref return_type ack, byte updatesync,
         UInt16 updatesyncflag)
        {
            // updatesync and updatesyncflag both pass through unchecked.
            return g_ledcomm.YQ_FPGA_UpdateSyncScanParas(dwHand, timeout_sec, ref ack, updatesync, updatesyncflag);

        }


        /// <summary>
        /// Idempotent: each log object is created only while its field is still null. Calling this
        /// again keeps the existing instances and whatever they hold.
        /// </summary>
        public static void YB_FmMain_Init_Log()
        {
            if (gdata_YB_ErrorLog == null)
            {
                gdata_YB_ErrorLog = new YBErrorLog();
            }

            if (gdata_YB_OperateLog == null)
            {
                gdata_YB_OperateLog = new YBOperateLog();
            }
        }

        /// <summary>
        /// //设置配置文件路径
        /// </summary>
        public static void YB_FmMain_Set_Settings_Folder_Path()
        {
             // Creates the settings folder on first run. The Exists check only saves a redundant
             // call, since CreateDirectory does nothing for a folder that already exists. There is
             // no try here, so if the folder cannot be created the exception reaches the caller
             // and none of the paths below is set.
             if (!Directory.Exists(gdata_yb_appsoft_settings_path))
            {
                Directory.CreateDirectory(gdata_yb_appsoft_settings_path);
            }

            //给每种配置文件指定绝对路径|  
            gdata_yb_appsoft_menu_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_menu_settings.xml";
            // This name alone is spelled appSoft. On a case-insensitive file system that makes no
            // difference.
            gdata_yb_appsoft_designform_setings_xml_path = gdata_yb_appsoft_settings_path + "\\appSoft_designform_settings.xml";
            gdata_yb_appsoft_config_setting_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_config_settings.xml";

            // Each path is built by appending a backslash and a file name, not through
            // Path.Combine. From here on, the per-element default files follow the
            // appsoft_<name>_val_settings.xml pattern.
            gdata_yb_appsoft_program_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_program_val_settings.xml";
            gdata_yb_appsoft_scene_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_scene_val_settings.xml";
            gdata_yb_appsoft_picture_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_picture_val_settings.xml";
            gdata_yb_appsoft_pic_unit_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_pic_unit_val_settings.xml";
            gdata_yb_appsoft_video_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_video_val_settings.xml";
            gdata_yb_appsoft_video_unit_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_video_unit_val_settings.xml";
            gdata_yb_appsoft_clockpanel_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_clockpanel_val_settings.xml";
            gdata_yb_appsoft_timepanel_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_timepanel_val_settings.xml";
            gdata_yb_appsoft_countdown_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_countdown_val_settings.xml";
            gdata_yb_appsoft_lunar_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_lunar_val_settings.xml";
            gdata_yb_appsoft_sensor_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_sensor_val_settings.xml";
            gdata_yb_appsoft_textpanel_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_textpanel_val_settings.xml";
            gdata_yb_appsoft_fonttable_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_fonttable_val_settings.xml";
            gdata_yb_appsoft_ftp_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_ftp_val_settings.xml";
            gdata_yb_appsoft_videoconvert_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_videoconvert_val_settings.xml";
            gdata_yb_appsoft_videosize_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_videosize_val_settings.xml";
            gdata_yb_appsoft_displayeffect_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_displayeffect_val_settings.xml";
            gdata_yb_appsoft_effectspeed_val_settings_xml_path = gdata_yb_appsoft_settings_path + "\\appsoft_effectspeed_val_settings.xml";

            // usrinfo.ini is the only file in the folder that is not XML. device_list.xml is the
            // one loaded by YB_FmMain_Init_Device_Val_Settings.
            gdata_yb_appsoft_userinfo_file_path = gdata_yb_appsoft_settings_path + "\\usrinfo.ini";
            gdata_yb_appsoft_device_list_xml_path = gdata_yb_appsoft_settings_path + "\\device_list.xml";
            gdata_yb_appsoft_quick_scan_xml_path = gdata_yb_appsoft_settings_path + "\\quick_scan_list.xml";
            gdata_yb_appsoft_rc_type_xml_path = gdata_yb_appsoft_settings_path + "\\rc_type_list.xml";
        }



        /// <summary>
        /// Loads gdata_YB_AppSoft_Menu_Settings from appsoft_menu_settings.xml. A missing file is
        /// created from a default object. A file that exists but reads back as null is deleted and
        /// recreated. In both cases the written file is read back, so the field reflects what is on
        /// disk.
        /// </summary>
        public static void YB_FmMain_Init_Menu_Settings_Xml_Doc()
        {
            // Starting from a default object means that if the reader throws, the field still
            // receives a usable default rather than null.
            YBAppSoftMenuSettings v_menu_settings_val = new YBAppSoftMenuSettings();
            // The shared data layer is created by whichever loader or save method runs first, and
            // all of them reuse it afterwards.
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // A null result from the reader is taken to mean that the file could not be turned
                // into this settings type.
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_menu_settings_xml_path))
                {
                    v_menu_settings_val = (YBAppSoftMenuSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_menu_settings_val, gdata_yb_appsoft_menu_settings_xml_path);
                    if (v_menu_settings_val == null)
                    {
                        // The unreadable file is deleted before a default one is written, so any
                        // settings it held are discarded.
                        File.Delete(gdata_yb_appsoft_menu_settings_xml_path);
                        v_menu_settings_val = new YBAppSoftMenuSettings();
                        bool v_writer_menu_settings_val_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_menu_settings_val , gdata_yb_appsoft_menu_settings_xml_path);
                        // Reads back what was just written instead of keeping the in-memory
                        // default. If the write failed, the default object stays in the variable.
                        if (v_writer_menu_settings_val_result)
                        {
                            v_menu_settings_val = (YBAppSoftMenuSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_menu_settings_val , gdata_yb_appsoft_menu_settings_xml_path);
                        }
                    }
                }
                else
                {
                    // No file yet: the default is written first so that the next start finds a
                    // file, and then it is read back.
                    bool v_writer_menu_settings_val_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_menu_settings_val, gdata_yb_appsoft_menu_settings_xml_path);
                    if (v_writer_menu_settings_val_result)
                    {
                        v_menu_settings_val = (YBAppSoftMenuSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_menu_settings_val, gdata_yb_appsoft_menu_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Execution then continues, and the field
                // below is still assigned.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Menu_Settings_Xml_Doc", ex.Message);
            }

            // Assigned after the try, so the field gets one of three things: the object read from
            // disk; the default object, when the first read threw or a write failed; or null, when
            // a re-read returned null or a step after a null read threw.
            gdata_YB_AppSoft_Menu_Settings = v_menu_settings_val;
           
        }

        /// <summary>
        /// Runs the menu loader's cycle for the design form parameters in
        /// appSoft_designform_settings.xml and stores the result in
        /// gdata_YB_AppSoft_DesignForm_Param_Settins.
        /// </summary>
        public static void YB_FmMain_Init_DesignForm_Param_Settings_Xml_Doc()
        {
            YBAppSoftDesignSettings v_designform_param_settings_val = new YBAppSoftDesignSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // The existence check comes first, so File.Delete below is reached only for a file
                // that was present and read back as null.
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_designform_setings_xml_path))
                {
                    v_designform_param_settings_val = (YBAppSoftDesignSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_designform_param_settings_val, gdata_yb_appsoft_designform_setings_xml_path);
                    if (v_designform_param_settings_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_designform_setings_xml_path);
                        v_designform_param_settings_val = new YBAppSoftDesignSettings();
                        bool v_writer_designform_param_settings_val_result = gdata_YB_AppSoft_Xml_DataLayer
                            .YB_AppSoft_Writer_Xml_Doc(v_designform_param_settings_val, gdata_yb_appsoft_designform_setings_xml_path);
                        // If this write fails, the newly built default stays in the variable, and
                        // that default is what the field receives.
                        if (v_writer_designform_param_settings_val_result) 
                        {
                            v_designform_param_settings_val = (YBAppSoftDesignSettings)gdata_YB_AppSoft_Xml_DataLayer
                            .YB_AppSoft_Reader_Xml_Doc(v_designform_param_settings_val, gdata_yb_appsoft_designform_setings_xml_path);
                        }
                    }
                }
                else
                {
                    bool v_writer_designform_param_settings_val_result = gdata_YB_AppSoft_Xml_DataLayer.
                        YB_AppSoft_Writer_Xml_Doc(v_designform_param_settings_val, gdata_yb_appsoft_designform_setings_xml_path);
                    // The casts are inside the try. A reader result of some other type therefore
                    // ends as a logged InvalidCastException, and the variable keeps the default
                    // object.
                    if (v_writer_designform_param_settings_val_result)
                    {
                        v_designform_param_settings_val = (YBAppSoftDesignSettings)gdata_YB_AppSoft_Xml_DataLayer
                            .YB_AppSoft_Reader_Xml_Doc(v_designform_param_settings_val, gdata_yb_appsoft_designform_setings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_DesignForm_Param_Settings_Xml_Doc", ex.Message);
            }

            // Each call builds a new object and replaces the field. References taken from the
            // field before a reload still point at the old object.
            gdata_YB_AppSoft_DesignForm_Param_Settins = v_designform_param_settings_val;

        }


        /// <summary>
        /// Loads the program default values from appsoft_program_val_settings.xml into
        /// gdata_YB_Program_Default_Value_Settings. The missing, unreadable and read-back cases are
        /// handled as in the menu loader.
        /// </summary>
        public static void YB_FmMain_Init_Program_Default_Settings_Xml_Doc()
        {
            YBProgramDefaultValueSettings v_program_settings_val_settings = new YBProgramDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_program_settings_xml_path))
                {
                    v_program_settings_val_settings = (YBProgramDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_program_settings_val_settings, gdata_yb_appsoft_program_settings_xml_path);
                    // Null is the only failure this branch reacts to. If the reader throws
                    // instead, the branch is skipped and the catch runs with the default object
                    // still in place.
                    if (v_program_settings_val_settings == null)
                    {
                        File.Delete(gdata_yb_appsoft_program_settings_xml_path);
                        v_program_settings_val_settings = new YBProgramDefaultValueSettings();
                        // Only the bool result of the write is checked. If the write throws, the
                        // catch runs, and the field gets the new default built just above.
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_program_settings_val_settings, gdata_yb_appsoft_program_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_program_settings_val_settings = (YBProgramDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_program_settings_val_settings, gdata_yb_appsoft_program_settings_xml_path);
                        }

                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_program_settings_val_settings, gdata_yb_appsoft_program_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_program_settings_val_settings = (YBProgramDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_program_settings_val_settings, gdata_yb_appsoft_program_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name reaches the log as a literal string, so it has to be updated by
                // hand if the method is renamed.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Program_Default_Settings_Xml_Doc", ex.Message);
            }

            gdata_YB_Program_Default_Value_Settings = v_program_settings_val_settings;
            
        }

        /// <summary>
        /// Loads the scene default values from appsoft_scene_val_settings.xml into
        /// gdata_YB_Scene_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Scene_Default_Settings_Xml_Doc()
        {
            YBSceneDefaultValueSettings v_scene_settings_val_settings = new YBSceneDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_scene_settings_xml_path))
                {
                    v_scene_settings_val_settings = (YBSceneDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_scene_settings_val_settings, gdata_yb_appsoft_scene_settings_xml_path);
                    if (v_scene_settings_val_settings == null)
                    {
                        // The old file is removed before the write is attempted. If the write then
                        // fails, the folder has no scene file until a later call writes one.
                        File.Delete(gdata_yb_appsoft_scene_settings_xml_path);
                        v_scene_settings_val_settings = new YBSceneDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_scene_settings_val_settings, gdata_yb_appsoft_scene_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_scene_settings_val_settings = (YBSceneDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_scene_settings_val_settings, gdata_yb_appsoft_scene_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    // On a first start this write creates the file with the default scene values,
                    // which are then read back.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_scene_settings_val_settings, gdata_yb_appsoft_scene_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_scene_settings_val_settings = (YBSceneDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_scene_settings_val_settings, gdata_yb_appsoft_scene_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so the caller can tell a failed load from a good one only
                // through the error log or a null field.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Scene_Default_Settings_Xml_Doc", ex.Message);
            }

            gdata_YB_Scene_Default_Value_Settings = v_scene_settings_val_settings;

        }



        
        /// <summary>
        /// Loads the picture panel default values from appsoft_picture_val_settings.xml into
        /// gdata_YB_Picture_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Picture_Default_Val_Settings()
        {
            YBPicturePanelDefaultValueSettings v_YBPicturePanelDefaultValueSettings = new YBPicturePanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // The file is checked and read again on every call, so calling this loader after
                // the file has changed picks up the new contents.
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_picture_val_settings_xml_path))
                {
                    v_YBPicturePanelDefaultValueSettings = (YBPicturePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_YBPicturePanelDefaultValueSettings, gdata_yb_appsoft_picture_val_settings_xml_path);
                    if (v_YBPicturePanelDefaultValueSettings == null)
                    {
                        File.Delete(gdata_yb_appsoft_picture_val_settings_xml_path);
                        v_YBPicturePanelDefaultValueSettings = new YBPicturePanelDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_YBPicturePanelDefaultValueSettings, gdata_yb_appsoft_picture_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_YBPicturePanelDefaultValueSettings = (YBPicturePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_YBPicturePanelDefaultValueSettings, gdata_yb_appsoft_picture_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_YBPicturePanelDefaultValueSettings, gdata_yb_appsoft_picture_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_YBPicturePanelDefaultValueSettings = (YBPicturePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_YBPicturePanelDefaultValueSettings, gdata_yb_appsoft_picture_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Picture_Default_Val_Settings", ex.Message);
            }

            // Runs whether or not the try block completed, so the previous value of the field is
            // always replaced.
            gdata_YB_Picture_Default_Value_Settings = v_YBPicturePanelDefaultValueSettings;

        }

        /// <summary>
        /// Loads the picture unit default values from appsoft_pic_unit_val_settings.xml into
        /// gdata_YB_Pic_Unit_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Pic_Unit_Default_Settings_Xml_Doc()
        {
            YBPictureUnitDefaultValueSettings v_pic_unit_settings_val_settings = new YBPictureUnitDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_pic_unit_val_settings_xml_path))
                {
                    v_pic_unit_settings_val_settings = (YBPictureUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_pic_unit_settings_val_settings, gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                    // Only a null result leads to deletion. A file whose reading throws stays on
                    // disk unchanged and is read again on the next call.
                    if (v_pic_unit_settings_val_settings == null)
                    {
                        File.Delete(gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                        v_pic_unit_settings_val_settings = new YBPictureUnitDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_pic_unit_settings_val_settings, gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_pic_unit_settings_val_settings = (YBPictureUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_pic_unit_settings_val_settings, gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    // A missing file is created here without asking the user, from the default
                    // object built at the top of the method.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_pic_unit_settings_val_settings, gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_pic_unit_settings_val_settings = (YBPictureUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_pic_unit_settings_val_settings, gdata_yb_appsoft_pic_unit_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Pic_Unit_Default_Settings_Xml_Doc", ex.Message);
            }

            gdata_YB_Pic_Unit_Default_Value_Settings = v_pic_unit_settings_val_settings;
          
        }

 

        /// <summary>
        /// Loads the video panel default values from appsoft_video_val_settings.xml into
        /// gdata_YB_Video_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Video_Default_Val_Settings()
        {
            YBVideoPanelDefaultValueSettings v_YBVideoPanelDefaultValueSettings = new YBVideoPanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_video_val_settings_xml_path))
                {
                    v_YBVideoPanelDefaultValueSettings = (YBVideoPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_YBVideoPanelDefaultValueSettings, gdata_yb_appsoft_video_val_settings_xml_path);
                    if (v_YBVideoPanelDefaultValueSettings == null)
                    {
                        File.Delete(gdata_yb_appsoft_video_val_settings_xml_path);
                        v_YBVideoPanelDefaultValueSettings = new YBVideoPanelDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_YBVideoPanelDefaultValueSettings, gdata_yb_appsoft_video_val_settings_xml_path);
                        // The read-back is skipped when the write fails. The default is then kept
                        // in memory with no file behind it.
                        if (v_writer_result)
                        {
                            v_YBVideoPanelDefaultValueSettings = (YBVideoPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_YBVideoPanelDefaultValueSettings, gdata_yb_appsoft_video_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_YBVideoPanelDefaultValueSettings, gdata_yb_appsoft_video_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        // Reading back straight after writing also tests that the defaults survive
                        // a write and a read. If the reader returns null here, the field gets
                        // null.
                        v_YBVideoPanelDefaultValueSettings = (YBVideoPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_YBVideoPanelDefaultValueSettings, gdata_yb_appsoft_video_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Video_Default_Val_Settings", ex.Message);
            }

            gdata_YB_Video_Default_Value_Settings = v_YBVideoPanelDefaultValueSettings;
            
        }

        /// <summary>
        /// Loads the video unit default values from appsoft_video_unit_val_settings.xml into
        /// gdata_YB_Video_Unit_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Video_Unit_Default_Settings_Xml_Doc()
        {
            YBVideoUnitDefaultValueSettings v_video_unit_settings_val_settings = new YBVideoUnitDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_video_unit_val_settings_xml_path))
                {
                    v_video_unit_settings_val_settings = (YBVideoUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_video_unit_settings_val_settings, gdata_yb_appsoft_video_unit_val_settings_xml_path);
                    if (v_video_unit_settings_val_settings == null)
                    {
                        // A file that exists but reads back as null is replaced by defaults, so
                        // any values set in it are lost.
                        File.Delete(gdata_yb_appsoft_video_unit_val_settings_xml_path);
                        v_video_unit_settings_val_settings = new YBVideoUnitDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_video_unit_settings_val_settings, gdata_yb_appsoft_video_unit_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_video_unit_settings_val_settings = (YBVideoUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_video_unit_settings_val_settings, gdata_yb_appsoft_video_unit_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_video_unit_settings_val_settings, gdata_yb_appsoft_video_unit_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_video_unit_settings_val_settings = (YBVideoUnitDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_video_unit_settings_val_settings, gdata_yb_appsoft_video_unit_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under the class name and the method name, and the exception is not
                // rethrown.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Video_Unit_Default_Settings_Xml_Doc", ex.Message);
            }

            gdata_YB_Video_Unit_Default_Value_Settings = v_video_unit_settings_val_settings;

        }

        /// <summary>
        /// Loads the clock panel default values from appsoft_clockpanel_val_settings.xml into
        /// gdata_YB_ClockPanel_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_ClockPanel_Default_Val_Settings()
        {
            YBClockPanelDefaultValueSettings v_val = new YBClockPanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_clockpanel_val_settings_xml_path))
                {
                    v_val = (YBClockPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                    if (v_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                        v_val = new YBClockPanelDefaultValueSettings();
                        // v_writer_car_result records whether the clock panel default file was
                        // written, and it decides whether that file is read back.
                        bool v_writer_car_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                        if (v_writer_car_result)
                        {
                            v_val = (YBClockPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_car_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                    if (v_writer_car_result)
                    {
                        v_val = (YBClockPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_clockpanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_ClockPanel_Default_Val_Settings", ex.Message);
            }

            // If the field ends up null, it is not replaced by a fresh default here.
            gdata_YB_ClockPanel_Default_Value_Settings = v_val;
        }

        /// <summary>
        /// Loads the time panel default values from appsoft_timepanel_val_settings.xml into
        /// gdata_YB_TimePanel_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_TimePanel_Default_Val_Settings()
        {
            YBTimePanelDefaultValueSettings v_val = new YBTimePanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_timepanel_val_settings_xml_path))
                {
                    // The variable is reassigned to whatever the reader returns. The default
                    // passed in remains only if the read throws.
                    v_val = (YBTimePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_timepanel_val_settings_xml_path);
                    if (v_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_timepanel_val_settings_xml_path);
                        v_val = new YBTimePanelDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_timepanel_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBTimePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_timepanel_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_timepanel_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBTimePanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_timepanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // When File.Delete throws after a null read (for example because another process
                // has locked the file), the variable is still null, so the field becomes null.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_TimePanel_Default_Val_Settings", ex.Message);
            }

            gdata_YB_TimePanel_Default_Value_Settings = v_val;
          
        }

        /// <summary>
        /// Loads the countdown default values from appsoft_countdown_val_settings.xml into
        /// gdata_YB_CountDown_Default_Value_Setting.
        /// </summary>
        public static void YB_FmMain_Init_CountDown_Default_Val_Settings()
        {
            YBCountDownDefaultValueSettings v_val = new YBCountDownDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_countdown_val_settings_xml_path))
                {
                    v_val = (YBCountDownDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_countdown_val_settings_xml_path);
                    if (v_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_countdown_val_settings_xml_path);
                        v_val = new YBCountDownDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_countdown_val_settings_xml_path);
                        // The read-back happens only after a successful write. Otherwise the
                        // default built one line earlier is kept.
                        if (v_writer_result)
                        {
                            v_val = (YBCountDownDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_countdown_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    // First-start path: this creates the countdown file in the folder that
                    // YB_FmMain_Set_Settings_Folder_Path made.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_countdown_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBCountDownDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_countdown_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_CountDown_Default_Val_Settings", ex.Message);
            }

            gdata_YB_CountDown_Default_Value_Setting = v_val;
            
        }

        /// <summary>
        /// Loads the lunar panel default values from appsoft_lunar_val_settings.xml into
        /// gdata_YB_Lunar_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Lunar_Default_Val_Settings()
        {
            YBLunarPanelDefaultValueSettings v_val = new YBLunarPanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_lunar_val_settings_xml_path))
                {
                    v_val = (YBLunarPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_lunar_val_settings_xml_path);
                    // Catches a file that the reader could not turn into
                    // YBLunarPanelDefaultValueSettings; that file is then rebuilt from defaults.
                    if (v_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_lunar_val_settings_xml_path);
                        v_val = new YBLunarPanelDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_lunar_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBLunarPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_lunar_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_lunar_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBLunarPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_lunar_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Lunar_Default_Val_Settings", ex.Message);
            }

            // The object stored here belongs to this field alone; no other loader assigns it.
            gdata_YB_Lunar_Default_Value_Settings = v_val;
        }

        /// <summary>
        /// Loads the sensor panel default values from appsoft_sensor_val_settings.xml into
        /// gdata_YB_Sensor_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_Sensor_Default_Val_Settings()
        {
            YBSensorPanelDefaultValueSettings v_val = new YBSensorPanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_sensor_val_settings_xml_path))
                {
                    v_val = (YBSensorPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_sensor_val_settings_xml_path);
                    if (v_val == null)
                    {
                        // The delete runs only after a null read. A successful read never touches
                        // the file on disk.
                        File.Delete(gdata_yb_appsoft_sensor_val_settings_xml_path);
                        v_val = new YBSensorPanelDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_sensor_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBSensorPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_sensor_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_sensor_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBSensorPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_sensor_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the log, so the exception type and stack trace of a
                // sensor settings failure are not kept.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Sensor_Default_Val_Settings", ex.Message);
            }

            gdata_YB_Sensor_Default_Value_Settings = v_val;
            
        }

        /// <summary>
        /// Loads the text panel default values from appsoft_textpanel_val_settings.xml into
        /// gdata_YB_TextPanel_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_TextPanel_Default_Val_Settings()
        {
           YBTextPanelDefaultValueSettings v_val = new YBTextPanelDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_textpanel_val_settings_xml_path))
                {

                    v_val = (YBTextPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_textpanel_val_settings_xml_path);
                    if (v_val == null)
                    {
                        File.Delete(gdata_yb_appsoft_textpanel_val_settings_xml_path);
                        v_val = new YBTextPanelDefaultValueSettings();
                        // A write failure here leaves the folder without a text panel file,
                        // because the old one was deleted just above.
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_textpanel_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBTextPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_textpanel_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_textpanel_val_settings_xml_path);
                    if (v_writer_result)
                    {

                        // After a first-start write, this read returns the text panel defaults as
                        // stored on disk, and the field receives that object.
                        v_val = (YBTextPanelDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_textpanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_TextPanel_Default_Val_Settings", ex.Message);
            }

            gdata_YB_TextPanel_Default_Value_Settings = v_val;
        }

        /// <summary>
        /// Loads gdata_YB_AppSoft_Config_Settings from appsoft_config_settings.xml. Unlike the
        /// other settings objects, this one is written back by
        /// YB_FmMain_Save_Config_Settings_Xml_Doc, so changes made to the field in memory can be
        /// saved.
        /// </summary>
        public static void YB_FmMain_Init_Config_Settings_Xml_Doc()
        {
            YBAppSoftConfigSettings v_config_settings_val = new YBAppSoftConfigSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_config_setting_xml_path))
                {
                    v_config_settings_val = (YBAppSoftConfigSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_config_settings_val, gdata_yb_appsoft_config_setting_xml_path);
                    if (v_config_settings_val == null)
                    {
                        // The rebuilt config file holds only default values; nothing from the
                        // unreadable file is carried over.
                        File.Delete(gdata_yb_appsoft_config_setting_xml_path);
                        v_config_settings_val = new YBAppSoftConfigSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_config_settings_val, gdata_yb_appsoft_config_setting_xml_path);
                        if (v_writer_result)
                        {
                            v_config_settings_val = (YBAppSoftConfigSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_config_settings_val, gdata_yb_appsoft_config_setting_xml_path);
                        }
                    }
                }
                else 
                {
                    // On a first start the default configuration is written here, before any save
                    // call can overwrite it.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_config_settings_val, gdata_yb_appsoft_config_setting_xml_path);
                    if (v_writer_result)
                    {
                        v_config_settings_val = (YBAppSoftConfigSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_config_settings_val, gdata_yb_appsoft_config_setting_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Config_Settings_Xml_Doc", ex.Message);
            }

            // The save method writes whatever object is in this field, so a null left here would
            // be handed to the writer.
            gdata_YB_AppSoft_Config_Settings=v_config_settings_val;
           
        }

        /// <summary>
        /// Writes the in-memory config settings back to appsoft_config_settings.xml. The bool
        /// result of the write is not examined; only exceptions are logged.
        /// </summary>
        public static void YB_FmMain_Save_Config_Settings_Xml_Doc()
        {
            // Creates the data layer if no loader has run yet. The config path field must still
            // have been set by YB_FmMain_Set_Settings_Folder_Path.
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // The current object is written as it stands. Nothing is re-read afterwards, so
                // the field is not replaced.
                gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(gdata_YB_AppSoft_Config_Settings, gdata_yb_appsoft_config_setting_xml_path);
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Save_Config_Settings_Xml_Doc", ex.Message);
            }
        }

        /// <summary>
        /// Loads the font table settings from appsoft_fonttable_val_settings.xml into
        /// gdata_YB_FontTable_Default_Settings.
        /// </summary>
        public static void YB_FmMain_Init_FontTable_Settings_Xml_Doc()
        {
            YBAppSoftFontSettings v_val = new YBAppSoftFontSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_fonttable_val_settings_xml_path))
                {
                    v_val = (YBAppSoftFontSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_fonttable_val_settings_xml_path);
                    if (v_val == null)
                    {
                        // The old font table file is discarded after a null read, and the default
                        // table takes its place.
                        File.Delete(gdata_yb_appsoft_fonttable_val_settings_xml_path);
                        v_val = new YBAppSoftFontSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_fonttable_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppSoftFontSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_fonttable_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_fonttable_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppSoftFontSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_fonttable_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_FontTable_Settings_Xml_Doc", ex.Message);
            }

            // The field receives the read-back table, the default table, or null, depending on
            // which step succeeded.
            gdata_YB_FontTable_Default_Settings = v_val;
            
        }

        /// <summary>
        /// Loads the FTP settings from appsoft_ftp_val_settings.xml into
        /// gdata_YB_FTP_Default_Value_Settings. DEFAULT_FTP_PORT is not applied in this method.
        /// </summary>
        public static void YB_FmMain_Init_FTP_Val_Settings()
        {
            YBAppSoftFTPSettings v_val = new YBAppSoftFTPSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_ftp_settings_xml_path))
                {
                    v_val = (YBAppSoftFTPSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_ftp_settings_xml_path);
                    if (v_val == null)
                    {
                        // A file that reads back as null is deleted and rewritten with defaults,
                        // so earlier FTP entries in it do not survive.
                        File.Delete(gdata_yb_appsoft_ftp_settings_xml_path);
                        v_val = new YBAppSoftFTPSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_ftp_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppSoftFTPSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_ftp_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_ftp_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppSoftFTPSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_ftp_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // The FTP loader logs under its own name, so the log shows which settings file
                // failed.
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_FTP_Val_Settings", ex.Message);
            }

            gdata_YB_FTP_Default_Value_Settings = v_val;
           
        }

        /// <summary>
        /// Loads the video conversion defaults from appsoft_videoconvert_val_settings.xml into
        /// gdata_YB_VideoConv_Default_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_VideoConvert_Val_Settings()
        {
            YBAppVideoConvertDefaultValueSettings v_val = new YBAppVideoConvertDefaultValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_videoconvert_settings_xml_path))
                {
                    v_val = (YBAppVideoConvertDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videoconvert_settings_xml_path);
                    if (v_val == null)
                    {
                        // Delete, write and re-read run in that order. A failure at any step sends
                        // control to the catch, with the variable holding whatever the last
                        // completed step left in it.
                        File.Delete(gdata_yb_appsoft_videoconvert_settings_xml_path);
                        v_val = new YBAppVideoConvertDefaultValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_videoconvert_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppVideoConvertDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videoconvert_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    // The default object passed to the writer is the one built at the top of the
                    // method.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_videoconvert_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppVideoConvertDefaultValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videoconvert_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_VideoConvert_Val_Settings", ex.Message);
            }

            gdata_YB_VideoConv_Default_Value_Settings = v_val;
           
        }

        /// <summary>
        /// Loads the video size values from appsoft_videosize_val_settings.xml into
        /// gdata_YB_VideoSize_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_VideoSize_Val_Settings()
        {
            YBAppVideoSizeValueSettings v_val = new YBAppVideoSizeValueSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_videosize_settings_xml_path))
                {
                    v_val = (YBAppVideoSizeValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videosize_settings_xml_path);
                    if (v_val == null)
                    {
                        // The rebuild happens only for a null read, so a readable file keeps its
                        // values even if some of them are unusable.
                        File.Delete(gdata_yb_appsoft_videosize_settings_xml_path);
                        v_val = new YBAppVideoSizeValueSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_videosize_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppVideoSizeValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videosize_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_videosize_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppVideoSizeValueSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_videosize_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_VideoSize_Val_Settings", ex.Message);
            }

            // Replaces the field on every call, including when the load fails.
            gdata_YB_VideoSize_Value_Settings = v_val;
           
        }

        /// <summary>
        /// Loads the device settings from device_list.xml into gdata_YB_AppSoft_Device_Setings. The
        /// XmlDocument field g_device_list_xml is not filled by this method.
        /// </summary>
        public static void YB_FmMain_Init_Device_Val_Settings()
        {
            YBAppSoftDeviceSettings v_val = new YBAppSoftDeviceSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_device_list_xml_path))
                {
                    v_val = (YBAppSoftDeviceSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_device_list_xml_path);
                    if (v_val == null)
                    {
                        // A device list that reads back as null is deleted, so every device entry
                        // in it is lost and replaced by the default list.
                        File.Delete(gdata_yb_appsoft_device_list_xml_path);
                        v_val = new YBAppSoftDeviceSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_device_list_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppSoftDeviceSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_device_list_xml_path);
                        }
                    }
                }
                else 
                {
                    // On a first start, device_list.xml is created with the default device
                    // settings.
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_device_list_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppSoftDeviceSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_device_list_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_Device_Val_Settings", ex.Message);
            }

            gdata_YB_AppSoft_Device_Setings = v_val;
           
        }

        /// <summary>
        /// Loads the display effect list from appsoft_displayeffect_val_settings.xml into
        /// gdata_YB_DisplayEffectList_Value_Settings.
        /// </summary>
        public static void YB_FmMain_Init_DisplayEffect_Settings_Xml_Doc()
        {
            YBAppSoftDisplayEffectSettings v_val = new YBAppSoftDisplayEffectSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_displayeffect_val_settings_xml_path))
                {
                    v_val = (YBAppSoftDisplayEffectSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                    if (v_val == null)
                    {
                        // The effect list file is rebuilt from the default object when it reads
                        // back as null.
                        File.Delete(gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                        v_val = new YBAppSoftDisplayEffectSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppSoftDisplayEffectSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppSoftDisplayEffectSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_displayeffect_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_DisplayEffect_Settings_Xml_Doc", ex.Message);
            }

            // Any earlier effect list object in the field is dropped here, whatever the outcome of
            // the load.
            gdata_YB_DisplayEffectList_Value_Settings = v_val;

        }

        /// <summary>
        /// Loads the effect run-speed list from appsoft_effectspeed_val_settings.xml into
        /// gdata_YB_EffectRunSpeedList_Vale_Settings; the file name says effectspeed while the
        /// method name says EffectRunSpeed.
        /// </summary>
        public static void YB_FmMain_Init_EffectRunSpeed_Settings_Xml_Doc()
        {
            YBAppSoftEffectRunSpeedSettings v_val = new YBAppSoftEffectRunSpeedSettings();
            if (gdata_YB_AppSoft_Xml_DataLayer == null)
            {
                gdata_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(gdata_yb_appsoft_effectspeed_val_settings_xml_path))
                {
                    v_val = (YBAppSoftEffectRunSpeedSettings)gdata_YB_AppSoft_Xml_DataLayer
                        .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                    if (v_val == null)
                    {
                        // As with the other loaders, only a null read causes the file to be
                        // deleted and rewritten.
                        File.Delete(gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                        v_val = new YBAppSoftEffectRunSpeedSettings();
                        bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                        if (v_writer_result)
                        {
                            v_val = (YBAppSoftEffectRunSpeedSettings)gdata_YB_AppSoft_Xml_DataLayer
                         .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                        }
                    }
                }
                else 
                {
                    bool v_writer_result = gdata_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(v_val, gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                    if (v_writer_result)
                    {
                        v_val = (YBAppSoftEffectRunSpeedSettings)gdata_YB_AppSoft_Xml_DataLayer
                     .YB_AppSoft_Reader_Xml_Doc(v_val, gdata_yb_appsoft_effectspeed_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                gdata_YB_ErrorLog.YB_WriterLog("GobalData", "YB_FmMain_Init_EffectRunSpeed_Settings_Xml_Doc", ex.Message);
            }

            // Last loader in the class. Each loader runs independently, so their order does not
            // matter once the log and the paths exist.
            gdata_YB_EffectRunSpeedList_Vale_Settings = v_val;
           
        }

        /**
          * @brief 初始化语言设置数据
          */
        public static void YB_FmMain_Init_Language_Settings()
        {
        }

        /// <summary>
        /// Maps a selected node to the node it belongs to, using the node's ImageIndex: 0 gives
        /// null, 1 or 17 returns the node itself, 2 or 22 returns its parent, and 8 to 16 or 18 to
        /// 21 return its grandparent. Any other index also gives null. For example, a node with
        /// ImageIndex 12 two levels below a root returns that root.
        /// </summary>
        public static TreeNode GetScreenNode(TreeNode selectednode)
        {
            TreeNode t = null;
            if (selectednode == null)
            {
                return null;
            }

            if (selectednode.ImageIndex == 0)
            {
                t = null;
            }
            else if (selectednode.ImageIndex == 1 || selectednode.ImageIndex == 17)
            {
                t = selectednode;
            }
            else if (selectednode.ImageIndex == 2 || selectednode.ImageIndex == 22)
            {
                // For a root node Parent is null, so an index 2 or 22 node at the top level yields
                // null.
                t = selectednode.Parent;
            }
            else if (selectednode.ImageIndex == 8 || selectednode.ImageIndex == 9 || selectednode.ImageIndex == 10 ||
                selectednode.ImageIndex == 11 || selectednode.ImageIndex == 12 || selectednode.ImageIndex == 13
                || selectednode.ImageIndex == 14 || selectednode.ImageIndex == 15 || selectednode.ImageIndex == 18 ||
                selectednode.ImageIndex == 19 || selectednode.ImageIndex == 20 || selectednode.ImageIndex == 21
                || selectednode.ImageIndex == 16)
            {
                // The node has to be at least two levels deep: for a root node the first Parent is
                // null, and reading its Parent throws a NullReferenceException.
                t = selectednode.Parent.Parent;
            }


            return t;
        }

        /// <summary>
        /// Lookup for a deeper layout: 1 returns the node itself, 2 its parent, 3 its grandparent,
        /// and 8 to 16 its great-grandparent. Indexes 17 to 22 are not listed, so they give null
        /// here.
        /// </summary>
        public static TreeNode GetScreenNode_1(TreeNode selectednode)
        {
            TreeNode t = null;
            if (selectednode == null)
            {
                return null;
            }

            if (selectednode.ImageIndex == 0)
            {
                t = null;
            }
            else if (selectednode.ImageIndex == 1)
            {
                t = selectednode;
            }
            else if (selectednode.ImageIndex == 2)
            {
                t = selectednode.Parent;
            }
            else if (selectednode.ImageIndex == 3)
            {
                t = selectednode.Parent.Parent ;
            }
            else if (selectednode.ImageIndex == 8 || selectednode.ImageIndex == 9 || selectednode.ImageIndex == 10 ||
                selectednode.ImageIndex == 11 || selectednode.ImageIndex == 12 || selectednode.ImageIndex == 13
                || selectednode.ImageIndex == 14 || selectednode.ImageIndex == 15 || selectednode.ImageIndex == 16)
            {
                // Needs a node at least three levels deep. For a shallower node, one of the Parent
                // reads returns null and the next one throws.
                t = selectednode.Parent.Parent.Parent;
            }

            return t;
        }

        /// <summary>
        /// Reads the text header of a firmware .REL file into app_rel_header. It skips 16
        /// characters and then 32, reads five 64-character fields (firmware name, firmware version,
        /// a field stored as AppVersion, controller type and date), trims them, and parses the
        /// controller type as an int. Any exception, from opening the file to parsing, makes it
        /// return false.
        /// </summary>
        public static bool YB_Read_REL_File_Header(string relfile, out YB_Firmware_Rel_Header app_rel_header)
        {
            bool m_result = false;
            // The out value is set before the try, so on false the caller still gets a struct. Its
            // fields are either null and 0, or filled up to the point of failure.
            app_rel_header = new YB_Firmware_Rel_Header();
            try
            {
                FileStream inputfilestream = new FileStream(relfile, FileMode.Open, FileAccess.Read);
                // A BinaryReader created without an encoding decodes UTF-8, so ReadChars counts
                // characters, not bytes. For an ASCII header the two counts are the same.
                BinaryReader input_stream_reader = new BinaryReader(inputfilestream);

                inputfilestream.Position = 0;
                input_stream_reader.ReadChars(16);
                input_stream_reader.ReadChars(32);
                // With an ASCII header the fields start at bytes 48, 112, 176, 240 and 304 (48 +
                // 64 × k), so reading the header ends at byte 368.
                char[] v_firmware_name = input_stream_reader.ReadChars(GobalData.PING_INFO_LENGTH);
                char[] v_firmware_version = input_stream_reader.ReadChars(GobalData.PING_INFO_LENGTH);
                char[] v_eboot_version = input_stream_reader.ReadChars(GobalData.PING_INFO_LENGTH);
                char[] v_controller_type = input_stream_reader.ReadChars(GobalData.PING_INFO_LENGTH);
                char[] v_firmware_date = input_stream_reader.ReadChars(GobalData.PING_INFO_LENGTH);

                char[] v_trimchar = { '\n', '\0' };  //char数组存储去掉空字符所需剪掉的字符 


                string versionStr = new string(v_eboot_version);
                string FirmwareStr = new string(v_firmware_name);
                string FWversion = new string(v_firmware_version);
                string VDateStr = new string(v_firmware_date);
                string controllerstr = new string(v_controller_type);
                // Trim(v_trimchar) strips NUL and newline padding from both ends, and Trim() then
                // removes white space. A field holding "ABC" followed by NUL padding becomes
                // "ABC".
                app_rel_header.AppVersion = versionStr.Trim(v_trimchar).Trim();
                app_rel_header.FirmwareName = FirmwareStr.Trim(v_trimchar).Trim();
                app_rel_header.FirmwareVersion = FWversion.Trim(v_trimchar).Trim();
                app_rel_header.FirmwareDateTime = VDateStr.Trim(v_trimchar).Trim();
                // Convert.ToInt32 needs decimal integer text here. Anything else throws
                // FormatException, which sends the whole read to the catch and returns false, even
                // though the text fields above are already filled.
                app_rel_header.ControllerType = Convert.ToInt32(controllerstr.Trim(v_trimchar).Trim());

                //关闭流 
                input_stream_reader.Close();
                input_stream_reader.Dispose();
                input_stream_reader = null;
                inputfilestream.Close();
                inputfilestream.Dispose();
                inputfilestream = null;

                m_result = true;
            }
            catch (Exception e)
            {
                // The exception is dropped; the caller only learns that the read failed.
                m_result = false;

            }

            return m_result;
        }

        /// <summary>
        /// 通过GUID在treeview对象中直接遍历对比
        /// </summary>
        public static TreeNode FindScreenNode(TreeView tvControl, string csGuid)
        {
            // Searches the roots in order and stops at the first root whose subtree holds a
            // YBScreen tag with csGuid. Returns null when no root does.
            TreeNode csRes = null;
            foreach (TreeNode tnParent in tvControl.Nodes)
            {
                csRes = FindScreenNode(tnParent, csGuid);
                if (csRes != null)
                {
                    break;
                }
            }
            return csRes;
        }

        /// <summary>
        /// Depth-first search. Returns tnParent when its own Tag is a YBScreen with csGuid;
        /// otherwise the first matching node among its descendants, in child order; otherwise null.
        /// </summary>
        public static TreeNode FindScreenNode(TreeNode tnParent, string csGuid)
        {
            if (tnParent == null)
            {
                return null;
            }
            YBProgram.YBScreen ybScreen;
            // The is check skips nodes whose Tag is null or of another type.
            if (tnParent.Tag is YBScreen)
            {
                ybScreen = (YBScreen) (tnParent.Tag);
                // Plain string equality, so the GUID text must match exactly, including letter
                // case.
                if (ybScreen.csGuid == csGuid)
                {
                    return tnParent;
                }
            }
            TreeNode tnRes = null;
            TreeNode tnChild = null;

            foreach (TreeNode tn in tnParent.Nodes)
            {
                tnChild = FindScreenNode(tn, csGuid);
                if (tnChild != null)
                {
                    // A non-null result from the recursion is always a node whose tag matched, so
                    // the first child subtree that holds a match ends the loop.
                    if (tnChild.Tag is YBProgram.YBScreen)
                    {
                        ybScreen = (YBProgram.YBScreen)tnChild.Tag;
                        if (ybScreen.csGuid == csGuid)
                        {
                            tnRes = tnChild;
                            break;
                        }
                    }
                }
            }

            return tnRes;

        }

        /// <summary>
        /// Reads an int attribute. When the attribute is missing, ADefault is written into the
        /// element and returned, so reading also fills in the in-memory document, and saving the
        /// document later stores the default too.
        /// </summary>
        public static int GetXMLAttributeValue(XmlElement xml_element, string szattribute, int ADefault = 0)
        {
            int ARes = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                // Convert.ToInt32 throws FormatException on non-numeric text, and nothing here
                // catches it.
                ARes = Convert.ToInt32(xml_element.Attributes[szattribute].Value);
            }
            else
            {
                xml_element.SetAttribute(szattribute, ADefault.ToString());
            }
            return ARes;
        }

        /// <summary>
        /// Bool overload, with the same missing-attribute rule as the int overload.
        /// </summary>
        public static bool GetXMLAttributeValue(XmlElement xml_element, string szattribute, bool ADefault = false)
        {
            bool ARes = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case. Text such as "1"
                // or "yes" throws FormatException.
                ARes = Convert.ToBoolean(xml_element.Attributes[szattribute].Value);
            }
            else
            {
                // bool.ToString writes "True" or "False", which the parse above reads back.
                xml_element.SetAttribute(szattribute, ADefault.ToString());
            }
            return ARes;
        }

        public static string GetXMLAttributeValue(XmlElement xml_element, string szattribute, string ADefault = "")
        {
            string ARes = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                // The stored text is returned as it is, without trimming.
                ARes = xml_element.Attributes[szattribute].Value;
            }
            else
            {
                xml_element.SetAttribute(szattribute, ADefault);
            }
            return ARes;
        }

        /// <summary>
        /// Turns a status byte from the device into XSer_Error. Apart from 0, the known codes are
        /// single bits from 0x01 to 0x80, and the switch matches exact values only. A byte with two
        /// bits set, such as 0x03, therefore goes to default and gives XSer_Invalid rather than
        /// either of the two errors.
        /// </summary>
        public static XSer_Error Get_XSer_Error(byte value)
        {
            switch (value)
            {
                case 0x00:
                    {
                        return XSer_Error.XSerErr_OK;
                    }

                case 0x01:
                    {
                        return XSer_Error.XSer_DataCRCError;
                    }

                case 0x02:
                    {
                        return XSer_Error.XSer_InvalidCommand;
                    }

                case 0x04:
                    {
                        return XSer_Error.XSer_ExistAliasError;
                    }

                case 0x08:
                    {
                        return XSer_Error.XSer_ResourceFull;
                    }

                case 0x10:
                    {
                        return XSer_Error.XSer_StorageError;
                    }

                case 0x20:
                    {
                        return XSer_Error.XSer_ParamInvalid;
                    }

                case 0x40:
                    {
                        return XSer_Error.XSer_OtherError;
                    }

                case 0x80:
                    {
                        return XSer_Error.XSer_DataError;
                    }
                // 0xFE has its own case but yields the same value as every unlisted byte.
                case 0xFE:
                    {
                        return XSer_Error.XSer_Invalid;
                    }
                default:
                    {
                        return XSer_Error.XSer_Invalid;
                    }
            }
        }

        /// <summary>
        /// Returns the YBScreen tag of the node carrying csGuid, or null. The cast cannot fail,
        /// because FindScreenNode only returns nodes whose tag is a YBScreen.
        /// </summary>
        public static YBScreen GetSelectYBScreen(TreeView treeview, string csGuid)
        {
            YBScreen ybScreen = null;
            TreeNode startupNode = FindScreenNode(treeview, csGuid);
            if (startupNode != null)
            {
                ybScreen = (YBScreen)startupNode.Tag;
            }
            return ybScreen;
            
        }

        /// <summary>
        /// Copies a struct's marshalled form into a new byte array. Marshal.SizeOf gives the size,
        /// StructureToPtr writes the struct into unmanaged memory, and the bytes are copied out
        /// from there. The type's marshalling layout, padding and MarshalAs attributes decide the
        /// bytes, not its managed layout.
        /// </summary>
        public static byte[] StructToBytes(Object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the buffer was just allocated and holds nothing to
                // release.
                Marshal.StructureToPtr(structObj, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                // The buffer is freed in finally, whether the copy succeeded or threw.
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary> 
        /// 字节数组转结构体 
        /// </summary> 
        /// <param name="bytes">字节数组</param> 
        /// <param name="strcutType">结构体类型</param>
        /// 
        /// <returns>转换后的结构体</returns> 
        public static object BytesToStruct(byte[] bytes, Type strcutType)
        {
            // Inverse of StructToBytes. bytes must hold at least Marshal.SizeOf(strcutType) bytes
            // or Marshal.Copy throws, and any extra bytes are ignored.
            int size = Marshal.SizeOf(strcutType);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, buffer, size);
                // PtrToStructure builds a new boxed object from the unmanaged copy before finally
                // frees the buffer, so the result does not depend on that buffer.
                return Marshal.PtrToStructure(buffer, strcutType);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Builds szdir + scan name + "_" + nconf_num + ".sc". nscan values 16, 8, 4, 2 and 1 keep
        /// their number, and any other value becomes "Other". szdir is joined as given, so it must
        /// already end with a separator. For example, nscan 8 and nconf_num 3 give "8_3.sc" after
        /// the directory, and nscan 32 gives "Other_3.sc".
        /// </summary>
        public static string Get_Scan_FileName( int nscan, int nconf_num,  string szdir)
        {
            string szScanname = "16";
            if (nscan == 16)
            {
                szScanname = "16";
            }
            else if (nscan == 8)
            {
                szScanname = "8";
            }
            else if (nscan == 4)
            {
                szScanname = "4";
            }
            else if (nscan == 2)
            {
                szScanname = "2";
            }
            else if (nscan == 1)
            {
                szScanname = "1";
            }
            else
            {
                szScanname = "Other";
            }

            string szconfnum = nconf_num.ToString();

            return (szdir + szScanname + "_" + szconfnum + ".sc");
        }

        /// <summary>
        /// Formats bytes as uppercase hex with no separators. With Desc set, the first len bytes
        /// are taken in reverse, so {0x12, 0x34} with len 2 gives "3412". Without Desc the whole
        /// array is formatted, whatever len is.
        /// </summary>
        public static string BytesToHexString(byte[] bytes,int len ,bool Desc)
        {
            byte[] data1 = new byte[len];
            if (Desc)
            {
                for (int i = 0; i < len; ++i)
                {
                    // Reads bytes[0] to bytes[len - 1], so bytes must have at least len entries.
                    data1[len-(i+1)] = bytes[i];
                }
            }
            else
            {
                data1 = bytes;
            }

            string returnValue = string.Empty;
            if (data1 != null || len > 0)
            {
                // BitConverter gives "12-34". The dashes become spaces and the spaces are then
                // removed, leaving "1234".
                returnValue = BitConverter.ToString(data1, 0).Replace('-', ' ');
                returnValue = Regex.Replace(returnValue, " ", "");
            }
            return returnValue;
        }

        /// <summary>
        /// Accepts text only if IPAddress.TryParse parses it and it has exactly four dot-separated
        /// parts, which rules out IPv6 text and the shortened forms TryParse also accepts. On
        /// rejection it shows a translated error box, focuses txtbox, selects all its text, and
        /// returns false.
        /// </summary>
        public static bool IsIP(string szip, TextBox txtbox)
        {
            IPAddress address;
            if (IPAddress.TryParse(szip, out address))
            {
                // TryParse also accepts forms with fewer dots, such as a single number, so this
                // part count is what enforces dotted-quad notation.
                if (szip.Split('.').Length == 4)
                {
                    return true;
                }
            }

            string sz = allcatalog.GetString("The IP address information is invalid, please re-enter!");
            string txt = allcatalog.GetString("Prompt");
            // MessageBox.Show is modal and txtbox is a control, so this has to run on the UI
            // thread that owns txtbox.
            MessageBox.Show(sz, txt, MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtbox.Focus();
            txtbox.SelectAll();
            return false;
        }

        /// <summary>
        /// Checks szIPInfo against every other screen found directly under a root node of the tree.
        /// Only screens in the same network_mode as the one given are compared: ip for mode 0,
        /// network_id for mode 1 and ddns for mode 2; other modes never conflict. The first
        /// conflict shows a translated warning, focuses and selects txtbox, and returns false; if
        /// there is none, the method returns true.
        /// </summary>
        public static bool Determine_IPInfo_NoConflict(YBScreen curybscreen , byte network_mode, string szIPInfo, TreeView treeview, TextBox txtbox)
        {
            bool bResult = true;

            //验证ip地址，dns网络id是否存在冲突。
            for (int i = 1; i < treeview.Nodes.Count + 1; i++)
            {
                
                // The loop counts from 1 to Count and subtracts one, which visits every root
                // exactly once.
                TreeNode iscreenNode  = treeview.Nodes[i - 1];
                for (int j = 1; j < iscreenNode.Nodes.Count + 1; j++)
                {
                    if (iscreenNode.Nodes[j - 1].Tag is YBScreen)
                    {
                        YBScreen ybScreen = (YBScreen)iscreenNode.Nodes[j - 1].Tag;
                        // The screen being edited is skipped by its GUID, so keeping its own
                        // address is not a conflict.
                        if (ybScreen.csGuid != curybscreen.csGuid)
                        {

                            if ((network_mode == 0) && (ybScreen.network_mode == 0))
                            {
                                // Both sides are trimmed before comparing, so " A " and "A" count
                                // as equal. The other screens' ip must not be null, or Trim
                                // throws.
                                if (ybScreen.ip.Trim() == szIPInfo.Trim())
                                {
                                    string sz = allcatalog.GetString("A controller has been set for the IP address, please re-set!");
                                    string txt = allcatalog.GetString("Prompt");
                                    MessageBox.Show(sz, txt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtbox.Focus();
                                    txtbox.SelectAll();
                                    return false;
                                }
                            }
                            else if ((network_mode == 1) && (ybScreen.network_mode == 1))
                            {
                                if (ybScreen.network_id.Trim()== szIPInfo.Trim())
                                {
                                    string sz = allcatalog.GetString("A controller has been set for the network ID, please re-set!");
                                    string txt = allcatalog.GetString("Prompt");
                                    MessageBox.Show(sz, txt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtbox.Focus();
                                    txtbox.SelectAll();
                                    return false;
                                }
                            }
                            else if ((network_mode == 2) && (ybScreen.network_mode == 2))
                            {
                                // String equality is case-sensitive, so DDNS names that differ
                                // only in letter case do not count as a conflict.
                                if (ybScreen.ddns.Trim() == szIPInfo.Trim())
                                {
                                    string sz = allcatalog.GetString("A controller has been set for the DNS, please re-set!");
                                    string txt = allcatalog.GetString("Prompt");
                                    MessageBox.Show(sz, txt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtbox.Focus();
                                    txtbox.SelectAll();
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }


        /**
         * 获取两个时间之间相差的年数。
         */
        private string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
            // Duration makes the span non-negative, so the order of the two dates does not matter.
            TimeSpan ts3 = ts1.Subtract(ts2).Duration();
            float ab;
            // Whole days are divided by 365 with no leap-day correction: 730 days gives 2, and 400
            // days gives about 1.0958904. The float is turned into text using the current culture.
            ab = ts3.Days / 365f;
            return ab.ToString();
        }

        /// <summary>
        /// Builds three hex pairs from the time elapsed since a fixed reference instant, counted in
        /// 5-second steps. Each pair is XORed with 0xAA, and the result is returned as "-XX-XX-XX".
        /// For example, 50,000,000 seconds gives macTime 10,000,000 = 0x989680, which yields bytes
        /// 0x98, 0x96 and 0x80, and after the XOR "-32-3C-2A".
        /// </summary>
        public static string AutoGetUserMAC()
        {
            // Fixed reference instant. The Duration call below keeps the span positive even if the
            // clock is set to a time earlier than this instant.
            DateTime nowTime = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            long domainNum;
            long macTime;
            byte byte1;
            byte byte2;
            byte byte3;
            byte byte4;
            byte byte5;
            byte byte6;
            string szMAC;

            TimeSpan ts1, ts2, ts3;

            DateTime DateTime1 = DateTime.Now;
            ts1 = new TimeSpan(DateTime1.Ticks);
            ts2 = new TimeSpan(nowTime.Ticks);

            ts3 = ts1.Subtract(ts2).Duration();
            // The cast truncates fractions of a second.
            domainNum = (long)ts3.TotalSeconds;
            // Dividing by 5 means that two calls within the same 5-second step return the same
            // string.
            macTime = domainNum / 5;

            // Only the low 24 bits are used, so the values repeat every 2^24 steps, which is
            // 83,886,080 seconds.
            byte1 = (byte)((macTime >> 16) & 0x00ff);
            byte2 = (byte)((macTime >> 8) & 0x00ff);
            byte3 = (byte)(macTime & 0x00ff);

            byte4 = (byte)(byte1 ^ 0xaa);
            byte5 = (byte)(byte2 ^ 0xaa);
            byte6 = (byte)(byte3 ^ 0xaa);
            // X2 keeps leading zeros, so each pair is always two uppercase hex digits and the
            // string is always 9 characters long.
            szMAC = '-' + byte4.ToString("X2") + '-' + byte5.ToString("X2") + '-' + byte6.ToString("X2");
            return szMAC;
        }

        /// <summary>
        /// Returns the first DDNS name from the numbered format, counting from 1, that no screen
        /// directly under a root uses as its ddns. A null treeview returns the name for 1.
        /// </summary>
        public static string Get_Default_DDNS(TreeView treeview)
        {
            int ddns_num = 1;
            string szDDNS = string.Format("screen{0}.ddns.example", ddns_num);

            if (treeview != null)
            {
                bool bFind = true;
                // Every match increases the number and restarts the whole scan, so the returned
                // name is used by no screen. With screens using 1 and 3, the scans try 1, then 2,
                // and return 2.
                while (bFind)
                {
                    bFind = false;

                    for (int i = 1; i < treeview.Nodes.Count + 1; i++)
                    {
                        TreeNode iscreenNode = treeview.Nodes[i - 1];
                        for (int j = 1; j < iscreenNode.Nodes.Count + 1; j++)
                        {
                            if (iscreenNode.Nodes[j - 1].Tag is YBScreen)
                            {
                                YBScreen ybScreen = (YBScreen)iscreenNode.Nodes[j - 1].Tag;
                                // ddns is trimmed without a null check, so each screen tag here is
                                // expected to carry a non-null ddns.
                                if (ybScreen.ddns.Trim() == szDDNS.Trim())
                                {
                                    ddns_num = ddns_num + 1;
                                    szDDNS = string.Format("screen{0}.ddns.example", ddns_num);
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
            }

            return szDDNS;
        }

        #endregion



    }
}
