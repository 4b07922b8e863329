/*
 * Sets up the main form at startup and wires it to the LED communication layer. The constructor
 * copies shared settings objects and paths from GobalData, localizes the controls through Gettext,
 * and then runs an ordered chain of UI setup steps. Later steps read state that earlier steps set,
 * such as config flags and the tree view. The Load handler sets up sockets, subscribes to the
 * communication object's events and starts the network server if any group needs it. Settings XML
 * files are read if present, or else written from defaults and read back, and saved from the
 * current UI state.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;

using XPTable.Models;

using YBUIDesignControl_v2;

using YBLog;

using YBLedShowCommCSharp;
using ValneFen.YBProgram;
using ValneFen.TreeNodeSet;
using ValneFen.Settings;
using ValneFen.UIDesignAttri;

using YQLedNetServerLib;


using GNU.Gettext;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Passed to both Localizer.Revert and Localizer.Localize in the constructor, so the two
        /// calls share one record of the controls' localized property values.
        /// </summary>
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        /// <summary>
        /// Starts as SimplifiedChinese but is replaced by GobalData's value in
        /// YB_FmMain_Init_Param_Settings. That value also drives g_selectlanguage.
        /// </summary>
        private ValneFen.Language.YB_Language_Type_Enum g_yb_language_type_enum = ValneFen.Language.YB_Language_Type_Enum.SimplifiedChinese;

        private Panel g_YB_DesignForm_Left_Panel = new Panel();
        private Panel g_YB_DesignForm_Right_Panel = new Panel();
        private Panel g_YB_DesignForm_Top_Panel = new Panel();
        private Panel g_YB_DesignForm_Bottom_Panel = new Panel();
        private Panel g_YB_RunStyle_Param_Panel = new Panel();

        private ToolTip g_yb_tool_tip = new ToolTip();

        private Hashtable g_YB_Hashtable_SceneInfo = new Hashtable();
        private ArrayList g_YB_ScenePic_List = new ArrayList();

        private double g_yb_design_zoom_times = 1.0;
        private double g_yb_fix_to_win_times = 1.0;
        private string g_yb_preview_screen_csguid = "";
        private string g_yb_preview_program_csguid = "";
        private string g_yb_preview_scene_csguid = "";

        public string g_selectlanguage = "zh-CHS";

        //-----------------------------------------------------------------
        // 自定义成员变量
        private string g_str_node_key = "";

        private int g_yb_screen_x = 677;
        private int g_yb_screen_y = 284;

        private int g_yb_panel_min_val = 8;

        private int g_yb_screen_program_checked_state = 7;

        /// <summary>
        /// Starts as an empty array rather than null, so code that reads its Length before any
        /// value is set sees 0.
        /// </summary>
        private byte[] g_yb_cur_light_val = new byte[0];

        /// <summary>
        /// A fixed 4 by 3 grid whose string entries all start as null.
        /// </summary>
        private string[,] g_yb_cur_screen_switch_val = new string[4, 3];

        private string g_yb_cur_export_path = "";
        //----新声明成员变量
        private bool g_yb_program_saved = true;
        //----全局路径 ----
        private string g_yb_appsoft_path = Application.StartupPath;
        /// <summary>
        /// Built by plain concatenation with a backslash, so it assumes Windows path separators,
        /// unlike the project path below.
        /// </summary>
        private string g_yb_appsoft_temp_path = Application.StartupPath + "\\temp";
        private string g_yb_appsoft_temp_video_path = "";
        private string g_yb_appsoft_temp_video_conv_file = "";

        /// <summary>
        /// This default is overwritten with GobalData's settings path during
        /// YB_FmMain_Init_Param_Settings.
        /// </summary>
        private string g_yb_appsoft_settings_path = Application.StartupPath + "\\settings";
        private string g_yb_appsoft_menu_settings_xml_path = "";
        private string g_yb_appsoft_designform_setings_xml_path = "";
        private string g_yb_appsoft_config_setting_xml_path = "";
        private string g_yb_appsoft_picture_val_settings_xml_path = "";
        private string g_yb_appsoft_video_val_settings_xml_path = "";
        private string g_yb_appsoft_clockpanel_val_settings_xml_path = "";
        private string g_yb_appsoft_timepanel_val_settings_xml_path = "";
        private string g_yb_appsoft_countdown_val_settings_xml_path = "";
        private string g_yb_appsoft_textpanel_val_settings_xml_path = "";
        private string g_yb_appsoft_fonttable_val_settings_xml_path = "";
        private string g_yb_appsoft_ftp_val_settings_xml_path = "";
        private string g_yb_sdcard_root_path = "";

        private string g_yb_appsoft_export_sdcard_filepath = Application.StartupPath + "\\temp\\sdproject";
        /// <summary>
        /// Ends with a separator so a file name can be appended directly; the picture subfolder
        /// below follows the same rule.
        /// </summary>
        private string g_yb_appsoft_text_path = Application.StartupPath + "\\temp\\text\\";
        private string g_yb_appsoft_text_pic_path = Application.StartupPath + "\\temp\\text\\pic\\";
        private string g_yb_appsoft_program_soft_xml_path = Application.StartupPath + "\\soft_program.xml";
        private string g_yb_appsoft_program_sdcard_xml_path = Application.StartupPath + "\\sdcard_program.xml";
        private string g_yb_appsoft_program_preview_pic_path = Application.StartupPath + "\\preview_pic\\";
        /// <summary>
        /// Uses Path.Combine and appends the platform separator, so the value always ends with a
        /// separator.
        /// </summary>
        private string g_yb_appsoft_project_path = System.IO.Path.Combine(Application.StartupPath, "project") + System.IO.Path.DirectorySeparatorChar;
        private string g_yb_appsoft_project_program_path = "";
        private string g_yb_appsoft_project_program_play_list_xml_path = "";
        private string g_yb_appsoft_project_program_soft_xml_file = "";
        private string g_yb_appsoft_project_programlist_path = "";
        private string g_yb_appsoft_project_scenepic_path = "";
        private string g_yb_appsoft_project_preview_pic_path = "";
        private string g_yb_appsoft_project_scenepic_xml_file = "";
        private string g_yb_appsoft_project_program_resource_path = "";
        private string g_yb_appsoft_project_program_resource_pic_path = "";
        private string g_yb_appsoft_project_program_resource_video_path = "";
        private string g_yb_appsoft_project_program_resource_audio_path = "";
        private string g_yb_appsoft_project_program_resource_material_path = "";
        private string g_yb_appsoft_project_program_resource_bulletin_path = "";
        private string g_yb_appsoft_single_bulletin_path = "";
        private string g_yb_appsoft_project_program_resource_scan_path = "";
        private string g_yb_appsoft_project_program_resource_schedules_path = "";

        private string g_yb_import_project_folder_name = "";
        private string g_yb_import_project_program_path = "";
        private string g_yb_import_project_program_xml_path = "";

        private string g_yb_usb_path = "";
        private bool g_yb_usb_play = true;

        private string g_yb_import_parameters_path = "";
        private string g_yb_export_parameters_path = "";

        /// <summary>
        /// Starts as None, meaning no communication thread kind is set when the form is created.
        /// </summary>
        private LedCommThreadType m_LedCommThreadType = LedCommThreadType.None;
        private string g_tmp_video_desc_file = "";

        private event ZoomTimesChangedDelegate ZoomTimesChanged;

        //-----------------------------------------------------------------	
        // 构造函数
        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public FmMain_v2()
        {
            // Must run before the try block, because every init step below reads or changes
            // designer-created controls.
            InitializeComponent();

            // Any exception from the chain below is logged and swallowed. The form is then still
            // constructed, but later steps in the chain are skipped.
            try
            {
                // Runs first because later steps read the fields it assigns, for example
                // g_YB_AppSoft_Config_Settings in the sensor visibility step and g_YB_ErrorLog in
                // the catch below.
                YB_FmMain_Init_Param_Settings();
                // Hard-codes the current thread's UI culture to English, whatever language was
                // selected in GobalData.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                // Revert first restores the values kept in store, then Localize applies
                // GobalData.allcatalog. This order keeps a second localization from translating
                // already translated text.
                GNU.Gettext.WinForms.Localizer.Revert(this, store);
                GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
                YB_FmMain_Init_Language_Settings();
                YB_FmMain_InitSettings();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the "FmMain" source and a
                // "YB_FmMain_Init" tag.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init", ex.Message);
            }
        }
        /// <summary>
        /// 客户端代理
        /// </summary>
        /// <param name="hand"></param>
        /// <param name="imei"></param>
        public static void Client_OnConnect(uint hand, IntPtr imei)
		{
		}
        /// <summary>
        /// int errcode : 全局连接关闭
        /// </summary>
        /// <param name="hand"></param>
        /// <param name="imei"></param>
        /// <param name="err"></param>
        public static void Server_OnClose(uint hand, IntPtr imei, int err)
        {
        }

        #region --- 窗体初始化---
        /// <summary>
        /// 设置参数
        /// </summary>
        private void YB_FmMain_Init_Param_Settings()
        {
            // Assigns the form's fields from the shared GobalData values; nothing is read from
            // disk here. Every later init step relies on these being set.
            g_YB_ErrorLog = GobalData.gdata_YB_ErrorLog;
            g_YB_OperateLog = GobalData.gdata_YB_OperateLog;

            g_YB_AppSoft_Xml_DataLayer = GobalData.gdata_YB_AppSoft_Xml_DataLayer;

            g_YB_Program_XmlTools = GobalData.gdata_YB_Program_XmlTools;

            g_YB_AppSoft_Menu_Settings = GobalData.gdata_YB_AppSoft_Menu_Settings;
            g_YB_AppSoft_DesignForm_Param_Settins = GobalData.gdata_YB_AppSoft_DesignForm_Param_Settins;
            g_YB_AppSoft_Config_Settings = GobalData.gdata_YB_AppSoft_Config_Settings;

            g_YB_Program_Default_Value_Settings = GobalData.gdata_YB_Program_Default_Value_Settings;
            g_YB_Scene_Default_Value_Settings = GobalData.gdata_YB_Scene_Default_Value_Settings;
            g_YB_Picture_Default_Value_Settings = GobalData.gdata_YB_Picture_Default_Value_Settings;
            g_YB_Pic_Unit_Default_Value_Settings = GobalData.gdata_YB_Pic_Unit_Default_Value_Settings;
            g_YB_Video_Default_Value_Settings = GobalData.gdata_YB_Video_Default_Value_Settings;

            g_YB_Video_Unit_Value_Settings = GobalData.gdata_YB_Video_Unit_Default_Value_Settings;

            g_YB_ClockPanel_Default_Value_Settings = GobalData.gdata_YB_ClockPanel_Default_Value_Settings;
            g_YB_TimePanel_Default_Value_Settings = GobalData.gdata_YB_TimePanel_Default_Value_Settings;
            g_YB_CountDown_Default_Value_Setting = GobalData.gdata_YB_CountDown_Default_Value_Setting;
            g_YB_Lunar_Default_Value_Settings = GobalData.gdata_YB_Lunar_Default_Value_Settings;
            g_YB_Sensor_Default_Value_Settings = GobalData.gdata_YB_Sensor_Default_Value_Settings;

            g_YB_TextPanel_Default_Value_Settings = GobalData.gdata_YB_TextPanel_Default_Value_Settings;

            // Overrides the StartupPath-based default, so the settings folder used from here on is
            // whatever GobalData holds.
            g_yb_appsoft_settings_path = GobalData.gdata_yb_appsoft_settings_path;
            g_yb_appsoft_menu_settings_xml_path = GobalData.gdata_yb_appsoft_menu_settings_xml_path;
            g_yb_appsoft_designform_setings_xml_path = GobalData.gdata_yb_appsoft_designform_setings_xml_path;
            g_yb_appsoft_config_setting_xml_path = GobalData.gdata_yb_appsoft_config_setting_xml_path;
            g_yb_appsoft_picture_val_settings_xml_path = GobalData.gdata_yb_appsoft_picture_val_settings_xml_path;
            g_yb_appsoft_video_val_settings_xml_path = GobalData.gdata_yb_appsoft_video_val_settings_xml_path;
            g_yb_appsoft_clockpanel_val_settings_xml_path = GobalData.gdata_yb_appsoft_clockpanel_val_settings_xml_path;
            g_yb_appsoft_timepanel_val_settings_xml_path = GobalData.gdata_yb_appsoft_timepanel_val_settings_xml_path;
            g_yb_appsoft_countdown_val_settings_xml_path = GobalData.gdata_yb_appsoft_countdown_val_settings_xml_path;
            g_yb_appsoft_textpanel_val_settings_xml_path = GobalData.gdata_yb_appsoft_textpanel_val_settings_xml_path;

            g_YB_FontTable_Val_Settings = GobalData.gdata_YB_FontTable_Default_Settings;
            g_yb_appsoft_fonttable_val_settings_xml_path = GobalData.gdata_yb_appsoft_fonttable_val_settings_xml_path;
            g_YB_FTP_Default_Val_Settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
            g_yb_appsoft_ftp_val_settings_xml_path = GobalData.gdata_yb_appsoft_ftp_settings_xml_path;

            // Dereferences the config settings object, so GobalData must have a non-null config by
            // now or the constructor's catch takes over.
            g_yb_sdcard_root_path = g_YB_AppSoft_Config_Settings.SDCard_Root;

            g_YB_DisplayEffectList_Val_Settings = GobalData.gdata_YB_DisplayEffectList_Value_Settings;
            g_YB_EffectRunSpeedList_Val_Settings = GobalData.gdata_YB_EffectRunSpeedList_Vale_Settings;

            g_yb_language_type_enum = GobalData.gdata_yb_language_type_enum;
            // Turns the language enum into its description string, such as the "zh-CHS" default.
            // The result is also stored globally so other forms see the same language.
            g_selectlanguage = ValneFen.Language.LanguageDescription.GetDescription(g_yb_language_type_enum);

            GobalData.CurrentLanguage = g_selectlanguage;

        }

        private void YB_FmMain_Init_EditPanel_CenterPoint()
        {
            int screen_Width, screen_height;
            // Reads the primary screen size to center the 677 by 284 area. For a 1920 by 1080
            // screen, x = (1920 - 677) / 2 = 621 and y = (1080 - 284) / 2 = 398, using integer
            // division.
            Rectangle rect = Screen.PrimaryScreen.Bounds;
            screen_Width = rect.Width;
            screen_height = Screen.PrimaryScreen.Bounds.Height;

            g_yb_screen_x = (screen_Width - 677) / 2;
            g_yb_screen_y = (screen_height - 284) / 2;
        }
        /// <summary>
        /// 引用框架设置
        /// </summary>
        private void YB_FmMain_InitSettings()
        {
            // Translation runs first so that controls created or set up by the following steps see
            // translated text.
            YB_FmMain_Language_UI_Settings();    //翻译

            YB_FmMain_Init_EditPanel_CenterPoint();

            // Object preview and time-panel formats are prepared before the view and tree, which
            // are set up next.
            YB_FmMain_Init_OBJ_Preview();
            YB_FmMain_Init_TimePanel();

            YB_FmMain_Init_View_Settings();

            YB_FmMain_Init_Program_TreeView();

            YB_FmMain_Init_Set_UI_Display_Style();

            // The finder is built only after YB_FmMain_Init_Program_TreeView, because it wraps
            // g_YB_Program_TreeView. The validation delegate is bound to YB_Valid_TreeNode just
            // before the lock-state step.
            g_Cls_FindNode = new YBClsFindTreeNode(g_YB_Program_TreeView);
            g_Valid_TreeNode_D = YB_Valid_TreeNode;
            YB_FmMain_Init_Set_UI_Scene_LockState();

            // Noise, preview, stop and bulletin commands start disabled. Sensor buttons are then
            // shown or hidden from config, and the right main panel starts hidden.
            YB_FmMain_Disable_Tool_Buttons();

            FmMain_Temperature_Humidity_Noise_Visable();
            YB_Init_MainPanel_right_Visable(false);
        }
        #region --StatusBar--
        /// <summary>
        /// StatusBar
        /// </summary>
        private void YB_FmMain_Set_StatusBar()
        {
            // Spring is turned off so the fixed widths below take effect. It is turned back on at
            // the end so the info label takes the leftover width.
            StatusLabel_StatusInfo.Spring = false;
            StatusLabel_StatusInfo.Width = 455;
            StatusLabel_User.Width = 192;
            toolStatus_zoompercet.Width = 200;
            // Exactly one of the progress bar and the location label gets 350 pixels. If the bar
            // is visible it gets 350 and the label is set to 0 and hidden. Otherwise the bar is
            // set to 0 and the label gets 350 and is shown.
            if (StatusProgress_Total.Visible == true)
            {
                StatusProgress_Total.Width = 350;
                StatusLabel_ProgressLocation.AutoSize = false;
                StatusLabel_ProgressLocation.Width = 0;
                StatusLabel_ProgressLocation.Visible = false;
            }
            else
            {
                StatusProgress_Total.Width = 0;
                StatusLabel_ProgressLocation.AutoSize = false;
                StatusLabel_ProgressLocation.Width = 350;
                StatusLabel_ProgressLocation.Visible = true;
            }
            StatusLabel_StatusInfo.Spring = true;
        }
        #endregion

        private void YB_FmMain_Disable_Tool_Buttons()
        {
            // The noise menu item and toolbar button are disabled as a pair, as are the menu and
            // toolbar preview commands.
            AddNoisetoolStripMenuItem.Enabled = false;
            toolStpBtn_Noise.Enabled = false;

            previewToolStripMenuItem.Enabled = false;
            toolStripBtn_preview.Enabled = false;
            toolStripBtn_Stop.Enabled = false;

            toolStripButton_Bulletin.Enabled = false;
        }

        private void FmMain_Temperature_Humidity_Noise_Visable()
        {
            // Each sensor's toolbar button and its menu item share one config flag, so they are
            // always shown or hidden together.
            toolStpBtn_Temperature.Visible = g_YB_AppSoft_Config_Settings.Sensor_Temperature;
            addTemperatureZoneToolStripMenuItem.Visible = g_YB_AppSoft_Config_Settings.Sensor_Temperature;

            toolStpBtn_Humidity.Visible = g_YB_AppSoft_Config_Settings.Sensor_Humidity;
            addHumidityZoneToolStripMenuItem.Visible = g_YB_AppSoft_Config_Settings.Sensor_Humidity;

            toolStpBtn_Noise.Visible = g_YB_AppSoft_Config_Settings.Sensor_Noise;
            AddNoisetoolStripMenuItem.Visible = g_YB_AppSoft_Config_Settings.Sensor_Noise;
        }

        private void YB_Init_MainPanel_right_Visable(bool b)
        {
            this.MainPanel_right.Visible = b;
        }

        private void YB_Write_Effects()
        {
        }
       
        private void YB_Check_Screen_Network_Mode()
        {
            // -- 网口管理服务端启动
            if (g_YB_Program_TreeView == null)
            {
                return;
            }
            int index = g_YB_Program_TreeView.Nodes.Count;
            if (index > 0)
            {
                YBGroup[] iYbGroup = new YBGroup[index];
                for (int i = 0; i < index; i++)
                {
                    // Every top-level node's Tag is cast to YBGroup, so a node with any other Tag
                    // type throws InvalidCastException here. This call is outside Load's try
                    // block.
                    iYbGroup[i] = (YBGroup)g_YB_Program_TreeView.Nodes[i].Tag;
                }
                bool for_exist = YBLedFormPubMethod.YB_Check_Exists_YBScreen_Network_Mode_Server(iYbGroup);
                if (for_exist == true)
                {
                    // The server is started only when at least one group in the array is reported
                    // to use network server mode.
                    Fm_NetServerConfig.YQ_StartServer();
                }
            }
        }
        #endregion

        #region --- 窗体控件响应事件 ---
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void FmMain_v2_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Clock styles and font lists are filled before the communication objects are
                // created. A failure at any step skips the rest of this block.
                YB_Init_ClockPanel_ClockStyle();
                YB_Init_Clock_Time_CountDown_FontName_ComboBox();
                // Passes the form's window handle, which forces the handle to exist at this point.
                YBLedSmartScan.YB_SyncApp(this.Handle);

                // The tooltip appears after 500 ms, disappears after 5000 ms, and shows only while
                // the form is active.
                this.g_yb_tool_tip.AutoPopDelay = 5000;
                this.g_yb_tool_tip.InitialDelay = 500;
                this.g_yb_tool_tip.ShowAlways = false;

                GobalData.g_ledcomm.YQ_InitSock(2, 2);

                // A new communication object is created on each Load. Its events are routed to
                // this form's handlers: progress, completion, play result and socket info.
                m_Led_Comm = new YBLedPubComm();
                m_Led_Comm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(this.m_Led_Comm_YBLedCommShowNoticeMessage);
                m_Led_Comm.YBLedCommSingleFileUploadProgressChanged +=new  YBLedPubComm.YBLedCommSingleFileUploadProgressChangedHandler(this.m_Led_Comm_YBLedCommSingleFileUploadProgressChanged);
                m_Led_Comm.YBLedCommSingleFileUploadFinished += new YBLedPubComm.YBLedCommSingleFileUploadFinishedHandler(this.m_Led_Comm_YBLedCommSingleFileUploadFinished);
                m_Led_Comm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(this.m_Led_Comm_YBLedCommUploadProgressChanged);
                m_Led_Comm.YBLedCommPlayProgramFinshed += new YBLedPubComm.YBLedCommPlayProgramFinshedHandler(this.m_Led_Comm_YBLedCommPlayProgramFinshed);
                m_Led_Comm.YBLedCommConnSocketInfo += new YBLedPubComm.YBLedCommConnSocketInfoChangedHandler(this.m_Led_Comm_YBLedCommConnSocketInfo);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_InitSettings", ex.Message);
            }
            // Runs outside the try, so the status bar layout is applied even when communication
            // setup failed.
            YB_FmMain_Set_StatusBar();

            // Registers this form as an application-wide message filter through its IMessageFilter
            // implementation, and keeps the window handle in g_yb_formhand.
            Application.AddMessageFilter(this);
            g_yb_formhand = this.Handle;
            // Runs last, after the tree view was built during construction, so it can inspect the
            // loaded groups.
            YB_Check_Screen_Network_Mode();
        }

        private void m_Led_Comm_YBLedCommConnSocketInfo(string ip, uint dwhand)
        {
            // Keeps only the most recent handle reported; each event replaces the previous value,
            // and the ip argument is ignored.
            g_yb_cur_dwhand = dwhand;
        }

        private void m_Led_Comm_YBLedCommSingleFileUploadFinished(string ip, string file, bool result)
        {
            // Sets the single-file bar to 100 whatever the result flag says. Does nothing when no
            // wait form is open.
            if (m_WaitForm != null)
            {
                m_WaitForm.YB_Progress_SingleFile_Value = 100;
            }
        }

        private void m_Led_Comm_YBLedCommSingleFileUploadProgressChanged(string ip, int val)
        {
            // Writes the single-file progress to the wait form directly on the thread that raised
            // the event, without BeginInvoke. Does nothing when no wait form exists.
            if (m_WaitForm != null)
            {
                m_WaitForm.YB_Progress_SingleFile_Value = val;
            }

        }

        private void m_Led_Comm_YBLedCommPlayProgramFinshed(string ip, bool result, string errorcode, string errormsg)
        {
            // The ip argument is dropped; only the result and error details are passed on.
            YB_FmMain_Log_PlayProgram_Failure(result, errorcode, errormsg);
        }

        /// <summary>
        /// Logs a failed play result on the UI thread. A successful
        /// result leaves no trace.
        /// </summary>
        private void YB_FmMain_Log_PlayProgram_Failure(bool result, string errorcode, string errormsg)
        {
            // The check runs inside the queued delegate, so every result is posted to the UI
            // thread even when it is true and nothing gets logged.
            MethodInvoker method = new MethodInvoker(() =>
            {
                if (result == false)
                {
                    // For errorcode "E1" and errormsg "timeout", the logged text is "ErrorCode :
                    // E1 ; ErrorMessage : timeout".
                    string msg = "ErrorCode : " + errorcode + " ; ErrorMessage : " + errormsg;
                    g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "m_Led_Comm_YBLedCommPlayProgramFinshed", msg);
                }
            });
            // BeginInvoke queues the delegate and returns at once. It needs the form's handle to
            // exist, and the log is written later on the UI thread.
            this.BeginInvoke(method);
        }

        /// <summary>
        /// 上传进度
        /// </summary>
        /// <param name="val"></param>
        private void m_Led_Comm_YBLedCommUploadProgressChanged(string ip, int val)
        {
            // Both the wait form bar and the status bar progress get the same value. The
            // ToolStripProgressBar throws ArgumentOutOfRangeException if val is outside its
            // Minimum to Maximum range.
            MethodInvoker method = new MethodInvoker(() =>
            {
                if (m_WaitForm != null)
                {
                    m_WaitForm.YB_Progress_Value = val;
                }
                StatusProgress_Total.Value = val;
            });
            // Runs asynchronously on the UI thread, so several progress events can be queued
            // before any of them updates the bars.
            this.BeginInvoke(method);
        }
        #endregion



        #region ---初始化目录
        private void YB_FmMain_Set_Settings_Folder_Path()
        {
            // Creates the settings folder if it is missing, then builds each settings file path by
            // appending a fixed file name to that folder.
            if (Directory.Exists(this.g_yb_appsoft_settings_path) == false)
            {
                Directory.CreateDirectory(this.g_yb_appsoft_settings_path);
            }

            this.g_yb_appsoft_menu_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_menu_settings.xml";
            this.g_yb_appsoft_designform_setings_xml_path = this.g_yb_appsoft_settings_path + "\\appSoft_designform_settings.xml";
            this.g_yb_appsoft_config_setting_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_config_settings.xml";
            this.g_yb_appsoft_picture_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_picture_val_settings.xml";
            this.g_yb_appsoft_video_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_video_val_settings.xml";
            this.g_yb_appsoft_clockpanel_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_clockpanel_val_settings.xml";
            this.g_yb_appsoft_timepanel_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_timepanel_val_settings.xml";
            this.g_yb_appsoft_countdown_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_countdown_val_settings.xml";
            this.g_yb_appsoft_textpanel_val_settings_xml_path = this.g_yb_appsoft_settings_path + "\\appsoft_textpanel_val_settings_xml";
        }
        #endregion


        #region --- DesignForm_Set_UI ---
        /// <summary>
        /// 设置对象预览配置
        /// </summary>
        private void YB_FmMain_Init_OBJ_Preview()
        {
            // Binds the object preview to panel_middle_middle. YB_FmMain_DeInit_OBJ_Preview is its
            // counterpart.
            YBObjectPreview.YBObjPreview.YB_Init_Object_Preivew(panel_middle_middle);
        }

        private void YB_FmMain_Init_Set_UI_Display_Style()
        {
            this.FmMain_Add_Panel_Pic_DisplayStyle();
        }

        private void YB_FmMain_Init_TimePanel()
        {
            // Reads the three time formats once and copies them into static fields on the combo
            // box item classes. Every item of those types then formats with the same strings.
            YBLedPreivewMethod iYbLedPreivewMethod = new YBLedPreivewMethod();
            g_yb_timepanel_ymd_format = iYbLedPreivewMethod.YB_Get_TimePanel_YMD_Format();
            g_yb_timepanel_hms_format = iYbLedPreivewMethod.YB_Get_TimePanel_HMS_Format();
            g_yb_timepanel_week_format = iYbLedPreivewMethod.YB_Get_TimePanel_Week_Format();

            YBComboBoxItem_YMD_Format._ymd_format = g_yb_timepanel_ymd_format;
            YBComboBoxItem_HMS_Format._hms_format = g_yb_timepanel_hms_format;
            YBComboBoxItem_Week_Format._week_format = g_yb_timepanel_week_format;
        }

        private void YB_FmMain_DeInit_OBJ_Preview()
        {
            YBObjectPreview.YBObjPreview.YB_DeInit_Object_Preview();
        }
        #endregion
        #region --- 设置界面显示 ---
        private void YB_FmMain_Init_Log()
        {
            // Creates each log only when it is still null, so log objects already taken from
            // GobalData are kept.
            if (g_YB_ErrorLog == null)
            {
                g_YB_ErrorLog = new YBErrorLog();
            }
            if (g_YB_OperateLog == null)
            {
                g_YB_OperateLog = new YBOperateLog();
            }
        }

        /// <summary>
        /// 主界面显示参数 菜单栏 工具箱 状态栏等
        /// </summary>
        private void YB_FmMain_Init_Menu_Settings_Xml_Doc()
        {
            // Starts from a default instance. If the file exists it is read; if not, the defaults
            // are written and read back. If the write fails or an exception occurs, the defaults
            // stay in place.
            YBAppSoftMenuSettings appsoft_menu_settings = new YBAppSoftMenuSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(this.g_yb_appsoft_menu_settings_xml_path) == true)
                {
                    appsoft_menu_settings = (YBAppSoftMenuSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(appsoft_menu_settings, this.g_yb_appsoft_menu_settings_xml_path);
                }
                else
                {
                    bool for_write = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(appsoft_menu_settings, this.g_yb_appsoft_menu_settings_xml_path);
                    if (for_write)
                    {
                        appsoft_menu_settings = (YBAppSoftMenuSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(appsoft_menu_settings, this.g_yb_appsoft_menu_settings_xml_path);
                    }
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_Menu_Settings_Xml_Doc", ex.Message);
            }
            // Runs after the catch as well, so the field is always assigned an object, either read
            // from the file or the defaults.
            g_YB_AppSoft_Menu_Settings = appsoft_menu_settings;
        }

        private void YB_FmMain_Save_Menu_Settings_Xml_Doc()
        {
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // Nothing is written when the view menu is not visible. Otherwise the three area
                // check states are copied into the settings and the whole object is written.
                if (this.g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_View_Visible == true)
                {
                    g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Program_Visible = programAreaToolStripMenuItem.Checked;
                    g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Resource_Visible = resourceAreaToolStripMenuItem.Checked;
                    g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Attribute_Visible = propertyAreaToolStripMenuItem.Checked;
                    g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(g_YB_AppSoft_Menu_Settings, this.g_yb_appsoft_menu_settings_xml_path);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Save_Menu_Settings_Xml_Doc", ex.Message);
            }
        }

        /// <summary>
        /// 设计界面背景、网格参数初始化
        /// </summary>
        private void YB_FmMain_Init_DesignForm_Param_Settings_Xml_Doc()
        {
            // Uses the same read, or write then read back, pattern as the menu settings, and falls
            // back to a default instance on failure.
            YBAppSoftDesignSettings appsoft_designform_settings = new YBAppSoftDesignSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(this.g_yb_appsoft_designform_setings_xml_path) == true)
                {
                    appsoft_designform_settings = (YBAppSoftDesignSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(appsoft_designform_settings, this.g_yb_appsoft_designform_setings_xml_path);
                }
                else
                {
                    bool for_write = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(appsoft_designform_settings, this.g_yb_appsoft_designform_setings_xml_path);
                    if (for_write)
                    {
                        appsoft_designform_settings = (YBAppSoftDesignSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(appsoft_designform_settings, this.g_yb_appsoft_designform_setings_xml_path);
                    }
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_DesignForm_Param_Settings_Xml_Doc", ex.Message);
            }
            g_YB_AppSoft_DesignForm_Param_Settins = appsoft_designform_settings;
        }

        private void YB_FmMain_Save_DesignForm_Param_Settings_Xml_Doc()
        {
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }
            try
            {
                // Copies position, size and auto-size from the current design form. A null
                // g_YB_Current_DesignForm throws here, and the catch logs it without saving.
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left = g_YB_Current_DesignForm.Left;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top = g_YB_Current_DesignForm.Top;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width = g_YB_Current_DesignForm.Width;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height = g_YB_Current_DesignForm.Height;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize = g_YB_Current_DesignForm.YB_AutoSize;

                // Color.Name gives the known color name, or a hex ARGB string for unnamed colors.
                // On every save the background image is cleared to "" and the display style is set
                // to 1.
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor = g_YB_Current_DesignForm.BackColor.Name;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroundImage = "";
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_DisplayStyle = 1;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible = g_YB_Current_DesignForm.YB_BackgroudImage_Visible;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Visable = g_YB_Current_DesignForm.YB_Grid_Visible;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Color = g_YB_Current_DesignForm.YB_Grid_Color.Name;

                // Writes the whole settings object, so any other fields it holds are saved as they
                // are in memory.
                g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(g_YB_AppSoft_DesignForm_Param_Settins, this.g_yb_appsoft_designform_setings_xml_path);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Save_DesignForm_Param_Settings_Xml_Doc", ex.Message);
            }
        }
        #endregion
    }
}
