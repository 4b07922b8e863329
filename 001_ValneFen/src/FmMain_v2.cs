/*
 * Declares the main window's shared state as one part of the partial class FmMain_v2, a Form that
 * also implements IMessageFilter. The fields hold the settings objects loaded for the software,
 * the design surface and its property grids, the program tree and resource lists, the screen
 * communication objects, the temporary hash and file-name writers, and a location/size change flag
 * pair per panel type. Every member here is a field or constant, so any method of the class can
 * read or change them, and most start null, zero or false until assigned.
 */
using System;
using System.Windows.Forms;

using System.Resources;
using System.Threading;
using System.IO;
using System.Xml;

using YBUIDesignControl_v2;
using YBUIDesignControl_v2.YBImageView;

using YBLedShowCommCSharp;


using ValneFen.UIDesignAttri;

using YQLedNetServerLib;

using ValneFen.TreeNodeSet;
using ValneFen.YBProgram;



namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Base value 0x0400 (1024), the start of the Win32 range of message ids left free for a
        /// window's own messages.
        /// </summary>
        public const int USER = 0x0400;
        /// <summary>
        /// Private window message id: 1024 + 130 = 1154, which stays inside the user range. An
        /// IMessageFilter sees messages in PreFilterMessage before they are dispatched.
        /// </summary>
        public const int WM_IMGAGEUPDATE = USER + 130;
        /// <summary>
        /// Compile-time constant, so every use shares the same index; it sits next to
        /// IMAGEINDEX_CHECK (9 and 10).
        /// </summary>
        private const int IMAGEINDEX_UNCHECK = 9;
        /// <summary>
        /// Kept one above IMAGEINDEX_UNCHECK; changing one without the other breaks the pairing.
        /// </summary>
        private const int IMAGEINDEX_CHECK = 10;
        //缩放倍数改变
        private ZoomTimesChangedDelegate g_YB_ZoomTimesChanged;
        //错误日志
        private YBLog.YBErrorLog g_YB_ErrorLog = new YBLog.YBErrorLog();
        //操作日志
        private YBLog.YBOperateLog g_YB_OperateLog = new YBLog.YBOperateLog();

        /*******全局软件配置 *********/
        //1.软件配置
        //LED 软件版本配置
        private ValneFen.Settings.YBAppSoftXmlDateLayer g_YB_AppSoft_Xml_DataLayer = null;
        /// <summary>
        /// Unlike the two log fields above, this has no initializer, so it is null until assigned.
        /// </summary>
        private ValneFen.YBProgram.YBProgramXmlTools g_YB_Program_XmlTools;

        //菜单栏配置
        private ValneFen.Settings.YBAppSoftMenuSettings g_YB_AppSoft_Menu_Settings;
        //设计区域配置
        private ValneFen.Settings.YBAppSoftDesignSettings g_YB_AppSoft_DesignForm_Param_Settins;
        //运行参数配置
        private ValneFen.Settings.YBAppSoftConfigSettings g_YB_AppSoft_Config_Settings;

        //软件初始化化表
        //1.默认就地信息配置
        private ValneFen.Settings.YBProgramDefaultValueSettings g_YB_Program_Default_Value_Settings;
        //2.节目单默认配置
        private ValneFen.Settings.YBSceneDefaultValueSettings g_YB_Scene_Default_Value_Settings;

        //设计控件默认配置
        //1.图片
        private ValneFen.Settings.YBPicturePanelDefaultValueSettings g_YB_Picture_Default_Value_Settings;
        //图片单元项
        private ValneFen.Settings.YBPictureUnitDefaultValueSettings g_YB_Pic_Unit_Default_Value_Settings;
        //2.视频
        private ValneFen.Settings.YBVideoPanelDefaultValueSettings g_YB_Video_Default_Value_Settings;
        //视频单元默认值
        private ValneFen.Settings.YBVideoUnitDefaultValueSettings g_YB_Video_Unit_Value_Settings;

        //3.表盘
        private ValneFen.Settings.YBClockPanelDefaultValueSettings g_YB_ClockPanel_Default_Value_Settings;
        //4.时间
        private ValneFen.Settings.YBTimePanelDefaultValueSettings g_YB_TimePanel_Default_Value_Settings;
        //5.倒计时 
        private ValneFen.Settings.YBCountDownDefaultValueSettings g_YB_CountDown_Default_Value_Setting;
        //6.农历
        private ValneFen.Settings.YBLunarPanelDefaultValueSettings g_YB_Lunar_Default_Value_Settings;
        //7.传感器资源共享
        private ValneFen.Settings.YBSensorPanelDefaultValueSettings g_YB_Sensor_Default_Value_Settings;
        //8.文本框
        private ValneFen.Settings.YBTextPanelDefaultValueSettings g_YB_TextPanel_Default_Value_Settings;

        //字库对应列表
        private ValneFen.Settings.YBAppSoftFontSettings g_YB_FontTable_Val_Settings;
        //FTP默认值
        private ValneFen.Settings.YBAppSoftFTPSettings g_YB_FTP_Default_Val_Settings;
        //显示效果列表
        private ValneFen.Settings.YBAppSoftDisplayEffectSettings g_YB_DisplayEffectList_Val_Settings;
        //效果运行速度
        private ValneFen.Settings.YBAppSoftEffectRunSpeedSettings g_YB_EffectRunSpeedList_Val_Settings;

        /******主要全局变量 ********/
        //绘画界面
        private YBUIDesignControl_v2.YBDesignForm g_YB_Current_DesignForm;

        /// <summary>
        /// Left and top offsets of the design form. As ints they are 0 until set.
        /// </summary>
        private int g_yb_designform_left;
        private int g_yb_designform_top;

        //移动图层控件

        private YBUIDesignControl_v2.YBDesignMoveControl g_YB_Design_Move_Control;

        //节点删选对象
        private ValneFen.TreeNodeSet.YBClsFindTreeNode g_Cls_FindNode;
        /// <summary>
        /// Delegate field with no initializer; invoking it while still null throws
        /// NullReferenceException.
        /// </summary>
        private ValneFen.TreeNodeSet.YBValidTreeNodeDelegate g_Valid_TreeNode_D;

        //全局属性列表
        private ValneFen.UIDesignAttri.YBCustomPropertyGrid g_YB_PropertyGrid;
        //特定属性支列表
        private ValneFen.UIDesignAttri.YBCustomPropertyGrid g_YB_ProGrid_Special;
        //设计面板属性
        private ValneFen.UIDesignAttri.YBDesignFormProperty g_YB_DesignForm_Propery;
        /*节目组节点树*/
        private System.Windows.Forms.TreeView g_YB_Program_TreeView;
        //资源列表视图
        private System.Windows.Forms.ListView g_YB_FileList_ListView_Picture;
        /// <summary>
        /// One ListView per media type: picture, audio and video each have their own.
        /// </summary>
        private System.Windows.Forms.ListView g_YB_FileList_ListView_Audio;
        private System.Windows.Forms.ListView g_YB_FileList_ListView_Video;
        /// <summary>
        /// A ListBox per media type, alongside the matching ListView above.
        /// </summary>
        private System.Windows.Forms.ListBox g_YB_FileList_ListBox_Picture;
        private System.Windows.Forms.ListBox g_YB_FileList_ListBox_Audio;
        private System.Windows.Forms.ListBox g_YB_FileList_ListBox_Video;

        /// <summary>
        /// A further ListView for resources, separate from the per-type lists.
        /// </summary>
        private System.Windows.Forms.ListView g_YB_Resource_ListView;

        //属性栏
        private System.Windows.Forms.TabControl g_YB_TabCtrl;
        //场景节目列表

        private System.Windows.Forms.TabPage g_YB_TabPage_Scene;
        //资源列表栏
        private System.Windows.Forms.TabPage g_YB_TabPage_Resource;
        //缩略图区域
        private YBUIDesignControl_v2.YBImageView.ThumbnailFlowLayoutPanel g_YB_Thumbnail_FlowLayoutpanel;

        //缩略图显示器
        private YBUIDesignControl_v2.YBImageView.ThumbnailController g_YB_Thumbnail_Controller;
        //选定图片显示
        private YBUIDesignControl_v2.YBImageView.ImageViewer g_YB_ImageViewer;
        //选定图片路径
        private YBUIDesignControl_v2.YBImageView.ImageNameViewer g_YB_ImageNameViewer;

        /** 资源模块项目 **/
        private System.Windows.Forms.Label g_yb_lab_dis_style;
        /// <summary>
        /// Each label here is paired with the combo box declared after it: display style, run
        /// speed, stop time and repeat times.
        /// </summary>
        private System.Windows.Forms.ComboBox g_yb_cbox_dis_style;
        private System.Windows.Forms.Label g_yb_lab_run_speed;
        private System.Windows.Forms.ComboBox g_yb_cbox_run_speed;
        private System.Windows.Forms.Label g_yb_lab_stop_time;
        private System.Windows.Forms.ComboBox g_yb_cbox_stop_time;
        private System.Windows.Forms.Label g_yb_lab_repeat_times;
        private System.Windows.Forms.ComboBox g_yb_cbox_repeat_times;
        /// <summary>
        /// Single checkbox after the four label/combo pairs.
        /// </summary>
        private System.Windows.Forms.CheckBox g_yb_chkbox_cur_state;

        /// <summary>
        /// Logo form instance; null until created.
        /// </summary>
        private Fm_Logo m_FmLogo;

        //视频列表对话框
        private Fm_VideoListInfo_2 m_VideoList;
        //视频转换设置对话框
        private Fm_VideoConvSettings m_VideoConvSettins;

        //toolbar 的值
        //显示风格
        public string[] g_yb_timepanel_ymd_format;
        /// <summary>
        /// Format tables for the time panel. Arrays are null until filled, so indexing them first
        /// throws.
        /// </summary>
        public string[] g_yb_timepanel_hms_format;
        public string[] g_yb_timepanel_week_format;
        public string[] g_yb_sys_font;

        //查询所有的同类型标记
        private int g_search_node_count;
        /// <summary>
        /// Search counters start at 0 with the count and reset values kept apart from the total
        /// below.
        /// </summary>
        private int g_search_reset_count;
        private int g_search_node_total;
        //文本框的显示形式
        private int g_yb_txt_showstyle;

        /// <summary>
        /// Current screen send information, null until set.
        /// </summary>
        private YBScreenSendInfo g_yb_cur_screenSendInfo;

        /// <summary>
        /// Unsigned, so it cannot hold a negative value; it starts at 0.
        /// </summary>
        private uint g_yb_cur_dwhand;
        //声音值
        private int g_yb_cur_volume;
        //入口：亮度模式
        private int g_yb_cur_light_mode;
        //usb 上传文件数 
        private int g_yb_usb_upload_file_count;
        //usb 上传文件总数 
        private int g_yb_usb_upload_file_total;
        //通信状态
        private bool g_yb_comm_tag;

        //临时文件最后的哈希或者MD5码 
        private System.IO.FileStream g_tmp_hash_vdo_fs;
        /// <summary>
        /// Each FileStream field is paired with a TextWriter field. Both types are IDisposable, so
        /// whichever code opens them must also close them.
        /// </summary>
        private System.IO.TextWriter g_tmp_hash_vdo_tr;
        private System.IO.FileStream g_tmp_md5_fs;
        private System.IO.TextWriter g_tmp_md5_tr;
        private System.IO.FileStream g_tmp_filename_fs;
        private System.IO.TextWriter g_tmp_filename_tr;

        // 一些临时标记
        //图片位置改变和大小改变
        private bool g_yb_picpanel_location_changed;
        /// <summary>
        /// All panel change flags are bools and start false; each panel type keeps one flag for
        /// location and one for size.
        /// </summary>
        private bool g_yb_picpanel_size_changed;

        //视频位置改变和大小改变
        private bool g_yb_videopanel_location_changed;
        /// <summary>
        /// Video panel size flag, set apart from the location flag above.
        /// </summary>
        private bool g_yb_videopanel_size_changed;

        //表盘位置改变和大小改变
        private bool g_yb_clockpanel_location_changed;
        /// <summary>
        /// Clock panel pair: location above, size here.
        /// </summary>
        private bool g_yb_clockpanel_size_changed;

        //时间位置改变和大小改变
        private bool g_yb_timepanel_location_changed;
        /// <summary>
        /// Time panel size flag.
        /// </summary>
        private bool g_yb_timepanel_size_changed;

        //倒计时
        private bool g_yb_countdownpanel_location_changed;
        /// <summary>
        /// Countdown panel size flag.
        /// </summary>
        private bool g_yb_countdownpanel_size_changed;

        //农历
        private bool g_yb_luarpanel_location_changed;
        /// <summary>
        /// Lunar panel size flag.
        /// </summary>
        private bool g_yb_luarpanel_size_changed;

        //传感器
        private bool g_yb_sensorpanel_location_changed;
        /// <summary>
        /// Sensor panel size flag.
        /// </summary>
        private bool g_yb_sensorpanel_size_changed;

        //传感器 湿度
        private bool g_yb_humiditypanel_location_changed;
        /// <summary>
        /// Humidity panel size flag.
        /// </summary>
        private bool g_yb_humiditypanel_size_changed;

        //传感器 噪音
        private bool g_yb_noisepanel_location_changed;
        /// <summary>
        /// Noise panel size flag.
        /// </summary>
        private bool g_yb_noisepanel_size_changed;

        //传感器 光照
        private bool g_yb_lightpanel_location_changed;
        /// <summary>
        /// Light panel size flag.
        /// </summary>
        private bool g_yb_lightpanel_size_changed;

        /// <summary>
        /// Typed as Control, so it can refer to a panel of any of the kinds above.
        /// </summary>
        private System.Windows.Forms.Control g_yb_cur_ctrl_panel;

        /// <summary>
        /// XmlDocument for the device list; null until created and loaded.
        /// </summary>
        private System.Xml.XmlDocument m_device_list_xml;

        /// <summary>
        /// Application path string, null until assigned.
        /// </summary>
        private string m_app_path;

        /// <summary>
        /// Int setting, 0 until assigned.
        /// </summary>
        private int m_nSetDisplayMode;

        /// <summary>
        /// Public fields, so any code holding the form can read or overwrite them directly.
        /// </summary>
        public string ip;
        public int port;
        /// <summary>
        /// The FTP port is held apart from port, so the two may differ.
        /// </summary>
        public int ftp_port;
        public string user;
        public string pwd;

        //图片显示委托
        private DelegateImageViewerAddImage g_YB_ImageViewerAddImageDelegate;
        /// <summary>
        /// Delegates for adding and refreshing images in the viewer; null until assigned.
        /// </summary>
        private DelegateImageViewerRefreshImage g_YB_ImageViewerRefreshImage;
        /// <summary>
        /// Event handler for thumbnail images, null until assigned.
        /// </summary>
        private YBUIDesignControl_v2.YBImageView.ThumbnailImageEventHandler g_YB_ThumbnailImageHandler;

        //屏幕通信
        private YBLedPubComm m_Led_Comm;
        /// <summary>
        /// Thread used with m_Led_Comm; null until a thread is created.
        /// </summary>
        private System.Threading.Thread m_LedComm_Thread;
        /// <summary>
        /// Wait form reference, null until created.
        /// </summary>
        private FmWaitForm m_WaitForm;

        //音量窗体
        private bool g_yb_cur_volume_form_show;
        /// <summary>
        /// Volume form instance, kept beside the bool flag declared above it.
        /// </summary>
        private Fm_SetVolume g_cur_fm_SetVolume;

        /// <summary>
        /// Bool flag that starts false.
        /// </summary>
        private bool m_Get_ProgramPack_Flag;

        //视频转换参数
        private bool g_tmp_all_conv_settings;
        /// <summary>
        /// Video bitrate, 0 until set; it sits beside the all-settings flag above.
        /// </summary>
        private int g_tmp_video_bitrate;
    }
}
