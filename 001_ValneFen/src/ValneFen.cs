/*
 * Holds shared declarations for the main form, an editable video-window property set whose setters
 * keep the window inside a screen, a serializable screen and device configuration with a deep
 * copy, and a builder that writes a firmware update batch file. YBVideoProperty accepts a new
 * position or size only when the rectangle still fits the current screen size, then raises the
 * matching changed event with the stored value. YBScreen is plain public state with defaults, and
 * Clone round-trips it through BinaryFormatter. FirmwareUpdate assembles a sectioned text command,
 * picks one of two forms by mode and directory ending, and saves it to the given path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using YBLedShowCommCSharp;
using DynamicTypeDescriptor;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Static, so one value is shared by every form instance; it stays IntPtr.Zero until some
        /// code assigns it.
        /// </summary>
        public static IntPtr g_yb_formhand = IntPtr.Zero;
        /// <summary>
        /// These lines only declare delegate signatures for a scroll-position update and the
        /// image-viewer and zoom callbacks below; nothing here creates instances of them.
        /// </summary>
        protected delegate void AutoScrollPositionDelegate(ScrollableControl ctrl, Point p);

        private delegate void DelegateImageViewerAddImage(String imagefile);
        private delegate void DelegateImageViewerRefreshImage(String imagefile);

        private delegate void ZoomTimesChangedDelegate(double zoomtimes);
    }
}

namespace ValneFen.UIDesignAttri
{
    //视频文件属性
    class YBVideoProperty : GlobalizedObject
    {
        /// <summary>
        /// Position and size of the video window in screen pixels. All four start at 0, so the
        /// first X or Y that is set is checked against a zero width or height.
        /// </summary>
        private int g_yb_x;
        private int g_yb_y;
        private int g_yb_w;
        private int g_yb_h;
        /// <summary>
        /// Lower bounds enforced by the width and height setters; a width or height below these is
        /// ignored.
        /// </summary>
        private int g_yb_min_w = 10;
        private int g_yb_min_h = 10;
        /// <summary>
        /// Screen extent that bounds x + width and y + height. The setters read it at set time, so
        /// changing it later does not re-check values already stored.
        /// </summary>
        private int g_yb_screen_w = 800;
        private int g_yb_screen_h = 600;

        /// <summary>
        /// 窗口X坐标
        /// </summary>
        [GlobalizedCategory("Size Location")]
        [Id(1, 1)]
        [DisplayName("x")]
        [Description("x")]
        public int YB_X { get { return g_yb_x; } set { if (value >= 0 && value + g_yb_w <= g_yb_screen_w) { g_yb_x = value; if (YB_X_Changed != null) { YB_X_Changed(g_yb_x); } } } }

        /// <summary>
        /// Raised by YB_X only after a value passes the range check, with the new x. A rejected
        /// value changes nothing and raises nothing, and an accepted value equal to the old one
        /// still raises it. Example: with screen width 800 and width 200, x may be 0 to 600;
        /// setting 650 is dropped.
        /// </summary>
        public delegate void YB_X_ChangedHandler(int yb_x);
        public event YB_X_ChangedHandler YB_X_Changed;

        /// <summary>
        /// 窗口Y坐标
        /// </summary>
        [Description("y")]
        [GlobalizedCategory("Size Location")]
        [Id(2, 1)]
        [DisplayName("y")]
        public int YB_Y { get { return g_yb_y; } set { if (value >= 0 && value + g_yb_h <= g_yb_screen_h) { g_yb_y = value; if (YB_Y_Changed != null) { YB_Y_Changed(g_yb_y); } } } }

        /// <summary>
        /// YB_Y checks against the current height and YB_H against the current y, so the order of
        /// sets matters. With screen height 600, y 100 and height 500, setting y to 300 first fails
        /// (300 + 500 &gt; 600), while setting height to 300 and then y to 300 succeeds.
        /// </summary>
        public delegate void YB_Y_ChangedHandler(int yb_y);
        public event YB_Y_ChangedHandler YB_Y_Changed;

        /// <summary>
        /// 窗口宽度
        /// </summary>
        [Description("Width")]
        [GlobalizedCategory("Size Location")]
        [Id(3, 1)]
        [DisplayName("Width")]
        public int YB_W { get { return g_yb_w; } set { if (value >= g_yb_min_w && value + g_yb_x <= g_yb_screen_w) { g_yb_w = value; if (YB_W_Changed != null) { YB_W_Changed(g_yb_w); } } } }

        /// <summary>
        /// Raised by YB_W with the new width once it is at least YB_Min_W (10 by default) and x +
        /// width fits within the screen width.
        /// </summary>
        public delegate void YB_W_ChangedHandler(int yb_w);
        public event YB_W_ChangedHandler YB_W_Changed;

        /// <summary>
        /// Upper bound for volume, 100 by default. The shown setters never check either bound
        /// against the other or against a volume value.
        /// </summary>
        private int g_yb_volume_maxvalue = 100;

        /// <summary>
        /// 窗口高度
        /// </summary>
        [Id(4, 1)]
        [GlobalizedCategory("Size Location")]
        [Description("Height")]
        [DisplayName("Height")]
        public int YB_H { get { return g_yb_h; } set { if (value >= g_yb_min_h && value + g_yb_y <= g_yb_screen_h) { g_yb_h = value; if (YB_H_Changed != null) { YB_H_Changed(g_yb_h); } } } }

        /// <summary>
        /// Raised by YB_H with the new height once it is at least YB_Min_H and y + height fits
        /// within the screen height.
        /// </summary>
        public delegate void YB_H_ChangedHandler(int yb_h);
        public event YB_H_ChangedHandler YB_H_Changed;

        /// <summary>
        /// 最小宽度
        /// </summary>
        [Browsable(false)]
        [Description("最小宽度")]
        [System.ComponentModel.Category("Size Location")]
        [DisplayName("最小宽度")]
        public int YB_Min_W
        {
            // Plain storage with no validation. Browsable(false) hides it from a property grid, so
            // only code changes it.
            get { return g_yb_min_w; }
            set { g_yb_min_w = value; }
        }
        /// <summary>
        /// 最小高度
        /// </summary>
        [System.ComponentModel.Category("Size Location")]
        [Description("最小高度")]
        [Browsable(false)]
        [DisplayName("最小高度")]
        public int YB_Min_H
        {
            get { return g_yb_min_h; }
            set { g_yb_min_h = value; }
        }
        /// <summary>
        /// 屏幕宽度
        /// </summary>
        [Description("屏幕宽度")]
        [Browsable(false)]
        [System.ComponentModel.Category("屏幕大小")]
        [DisplayName("屏幕宽度")]
        public int YB_Screen_W
        {
            // Set the screen size before positioning the window, because the X and W setters
            // compare against it at the moment they are called.
            get { return g_yb_screen_w; }
            set { g_yb_screen_w = value; }
        }
        /// <summary>
        /// 屏幕高度
        /// </summary>
        [System.ComponentModel.Category("屏幕大小")]
        [Browsable(false)]
        [DisplayName("屏幕高度")]
        [Description("屏幕高度")]
        public int YB_Screen_H
        {
            get { return g_yb_screen_h; }
            set { g_yb_screen_h = value; }
        }
        private string g_yb_path;

        private ushort g_yb_time;

        [System.ComponentModel.DisplayName("音量最小值")]
        [System.ComponentModel.Description("音量最小值")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("音量设置")]
        public int YB_Volume_MinValue
        {
            // Returns 0 until assigned, because g_yb_volume_minvalue has no initializer.
            get { return g_yb_volume_minvalue; }
            set { g_yb_volume_minvalue = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("音量最大值")]
        [System.ComponentModel.Description("音量最大值")]
        [System.ComponentModel.Category("音量设置")]
        public int YB_Volume_MaxValue
        {
            get { return g_yb_volume_maxvalue; }
            set { g_yb_volume_maxvalue = value; }
        }
        private string g_yb_mode;

        private byte g_yb_scaleMode;

        private int g_yb_volume;

        private int g_yb_z_order;

        private int g_yb_volume_minvalue;

        /// <summary>
        /// Paired with YB_Video_Unit_Changed, whose handlers receive the whole array rather than a
        /// single unit.
        /// </summary>
        private ValneFen.YBProgram.YBVideo_Unit[] g_yb_video_unit;
        public DynamicCustomTypeDescriptor m_dctd;

        /// <summary>
        /// Each handler type below takes only the new value, so a subscriber cannot tell which
        /// YBVideoProperty raised it unless it captures the instance itself.
        /// </summary>
        public delegate void YB_Path_ChangedHandler(string yb_path);
        public event YB_Path_ChangedHandler YB_Path_Changed;

        public delegate void YB_Time_ChangedHandler(ushort yb_time);
        public event YB_Time_ChangedHandler YB_Time_Changed;

        public delegate void YB_Mode_ChangedHandler(string yb_mode);
        public event YB_Mode_ChangedHandler YB_Mode_Changed;

        public delegate void YB_ScaleMode_ChangedHandler(byte yb_scaleMode);
        public event YB_ScaleMode_ChangedHandler YB_ScaleMode_Changed;

        public delegate void YB_Volume_ChangedHandler(int yb_volume);
        public event YB_Volume_ChangedHandler YB_Volume_Changed;

        public delegate void YB_Z_Order_ChangedHandler(int yb_z_order);
        public event YB_Z_Order_ChangedHandler YB_Z_Order_Changed;

        public delegate void YB_Video_Unit_ChangedHandler(ValneFen.YBProgram.YBVideo_Unit[] yb_video_units);
        public event YB_Video_Unit_ChangedHandler YB_Video_Unit_Changed;

        public YBVideoProperty()
        {
            // Keeps the descriptor returned by ProviderInstaller.Install for this instance in
            // m_dctd, so callers can adjust how its properties are presented at run time.
            this.m_dctd = ProviderInstaller.Install(this);
        }
    }
}

namespace ValneFen.YBProgram
{
    /// <summary>
    /// 软件屏幕对象
    /// </summary>
	[Serializable]//创建对象深拷贝时需要用到此属性
    public class YBScreen : ICloneable
    {

        #region 软件基本配置

        public string group_csGuid;

        public string group_name;

        /// <summary>
        /// 预览屏幕Guid标示
        /// </summary>
        public string csGuid;

        public uint dwhand;

        /// <summary>
        /// 预览屏幕名称
        /// </summary>
        public string soft_name = "screen";

        /// <summary>
        /// 预览屏幕分组名称
        /// </summary>
        public string soft_place = "";

        /// <summary>
        /// 预览屏幕锁定标识
        /// 1:锁定
        /// 0:未锁定
        /// </summary>
        public Int32 soft_locked = 0;

        /// <summary>
        /// 预览屏幕checkbox选择状态
        /// 1:选定
        /// 0:未选定
        /// </summary>
        public Int32 soft_checked = 0;

        /// <summary>
        /// 预览屏幕左边距
        /// </summary>
        public int soft_Left = 0;

        /// <summary>
        /// 预览屏幕上边距
        /// </summary>
        public int soft_top = 0;

        /// <summary>
        /// 预览屏幕宽度
        /// </summary>
        public Int32 soft_width;

        /// <summary>
        /// 预览屏幕高度
        /// </summary>
        public Int32 soft_height;

        /// <summary>
        /// 背景
        /// </summary>
        public string soft_backcolor = "0xff000000";

        /// <summary>
        /// 背景图象路径
        /// </summary>
        public string soft_backmage_path = "";

        /// <summary>
        /// 背景图象是否可视
        /// </summary>
        public bool soft_backimage_visable = false;

        /// <summary>
        /// 是否适应窗口大小
        /// </summary>
        public bool soft_fix_to_window = true;

        /// <summary>
        /// 网格颜色
        /// </summary>
        public string soft_grid_color = "0xffffff";

        /// <summary>
        /// 是否显示网格
        /// </summary>
        public bool soft_grid_visable = false;

        /// <summary>
        /// 缩放倍数
        /// </summary>
        public double soft_zoom_times = 1;

        #endregion

        #region 节目
        //节目添加
        public YBProgram[] programs;
        #endregion

        #region 设备状态
        /// <summary>
        /// These are defaults for a newly constructed screen. BinaryFormatter does not run field
        /// initializers, so a clone copies the values as they stand instead.
        /// </summary>
        public string device_name = "BX-YQ1";
        public int device_type = 0;
        /// <summary>
        /// Stores the numeric value of the flash storage member of the enum, not the enum itself.
        /// </summary>
        public int Storage = Convert.ToInt32(YB_LedCard_StorageMedia.YBLED_LED_CARD_STORAGE_MEDIA_Flash);

        public int network_mode;
        /// <summary>
        /// Computed on each construction by appending the result of GobalData.AutoGetUserMAC to a
        /// fixed prefix. Clone keeps the source's value rather than computing a new one.
        /// </summary>
        public string mac = "00-FF-FE" + GobalData.AutoGetUserMAC();
        public string ip = "192.168.0.199";
        public int tcp_port = 5005;

        public string seq_id = "C00000001";
        public string serial_no = "1234567890";
        public string alias = "BX-YQ-Test1";
        public string network_id = "NET_00000001";
        public int udp_port = 5007;
        public int ftp_port = 21;
        /// <summary>
        /// TreeNode is serializable in Windows Forms, so Clone gives the copy its own separate node
        /// object rather than a reference to this one.
        /// </summary>
        public TreeNode soft_screen_node;

        public TTx ybtx = new TTx();
        public string scan_path = "";
        public bool breceivecard = false;
        public int scan_yq = 0;
        public int send_port_count = 0; //发送端口数
        public string receivecard_path = "";
        public int old_device_type = 0;
        public int old_soft_width = 0;
        public int old_soft_height = 0;

        public string ftp_ip = "192.168.0.199";
        public string remote_ftp_dir = "NET_00000001";
        public string subnetmask = "255.255.255.0";
        public string gateway = "192.168.0.1";

        //用户名
        public string user = "guest";
        //密码
        public string pwd = "guest";

        //服务器ip地址  服务器和本机可能不在同一个网段，host地址要根据输入的服务器ip地址来确定
        public string server_ip = "192.168.0.100";

        public string ddns = "";

        //服务器端口号
        public int server_port = 8000;

        //心跳时间间隔
        public int heartbeat_interval = 20;

        #endregion

        #region 共同参数配置

        /// <summary>
        /// Shared volume setting, 50 by default.
        /// </summary>
        public int volume = 50;

        //背光管理相关参数
        public int light_mode = 0;
        /// <summary>
        /// Four brightness schedule slots, each with a level (light_n), a start hour and minute,
        /// and an enable flag. By default all four are enabled at level 7, starting at 0:00, 6:00,
        /// 12:00 and 16:00.
        /// </summary>
        public int light_1 = 7;
        public int light_2 = 7;
        public int light_3 = 7;
        public int light_4 = 7;
        public int light_time_hour_1 = 0;
        public int light_time_minute_1 = 0;

        public int light_time_hour_2 = 6;
        public int light_time_minute_2 = 0;

        public int light_time_hour_3 = 12;
        public int light_time_minute_3 = 0;

        public int light_time_hour_4 = 16;
        public int light_time_minute_4 = 0;

        public bool light_enable_time_1 = true;
        public bool light_enable_time_2 = true;
        public bool light_enable_time_3 = true;
        public bool light_enable_time_4 = true;
        public int light_manual = 7;

        //定时开机
        public bool display_enable = false;
        /// <summary>
        /// Per-period flags for the four display windows below. They default to false, and so does
        /// the master flag display_enable.
        /// </summary>
        public bool display_enable_time_1;
        public bool display_enable_time_2;
        public bool display_enable_time_3;
        public bool display_enable_time_4;
        //定时开机
        public string display_starttime_1 = "00:00:01";
        /// <summary>
        /// Times are kept as "HH:mm:ss" strings. The defaults split 0:00 to 8:00 into four two-hour
        /// windows, each starting one second after its even hour and ending one second before the
        /// next one.
        /// </summary>
        public string display_endtime_1 = "01:59:59";

        public string display_starttime_2 = "02:00:01";
        public string display_endtime_2 = "03:59:59";

        public string display_starttime_3 = "04:00:01";
        public string display_endtime_3 = "05:59:59";

        public string display_starttime_4 = "06:00:01";
        public string display_endtime_4 = "07:59:59";

        //存储路径
        public string fontlib = "";

        //线程
        [NonSerialized]
        public Thread sendthread = null;
        //发送线程状态
        public GobalData.SendStatus sendstatus;

        /// <summary>
        /// Protocol header fields kept per screen; Clone copies them along with everything else.
        /// </summary>
        public byte ProtocolVer = 5;
        public byte ProtocolType = 2;
        public byte EncryptionType = 0x96;
        public byte[] Secret = new byte[6];
        public short DstAddr;
        public short SrcAddr;
        #endregion

        #region 深拷贝 这个接口被拷贝 不能被继承 必须被实现
        public object Clone()
        {
            // Round-trips the object graph through memory, so nested arrays such as programs and
            // Secret become new objects in the copy instead of shared references.
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter b = new BinaryFormatter();
            b.Serialize(memoryStream, this);
            // The rewind is required; reading from the end of the stream would find no data to
            // deserialize.
            memoryStream.Position = 0;
            // Every field type must be serializable for this to work; sendthread (a Thread) is
            // [NonSerialized], so the copy has none.
            return b.Deserialize(memoryStream) as YBScreen;
        }
        #endregion
    }
}

namespace ValneFen.UserBatch
{
    /// <summary>
    /// All working members are static, and an instance carries no state.
    /// </summary>
    public class UserBatchCMD
    {

        /// <summary>
        /// Writes a batch command file for replacing firmware and reports whether the file could be
        /// created. The text holds an id, a batch type, and tasks task0 to task4 in order: stop the
        /// playlist, disable the bulletin board, uninstall, install from firmwaredir plus
        /// firmwarenm, then activate firmwarenm. Only mode 0, or mode 1 with a non-null
        /// fwnm_unload, fills the text. Any other input leaves it empty, and an empty file is
        /// written.
        /// </summary>
        public static bool FirmwareUpdate(string firmwaredir, string firmwarenm, string filepathnm, byte mode, string fwnm_unload)
        {
            // Mode is compared as its decimal text, so 0 becomes "0" and 1 becomes "1".
            string modestr = Convert.ToString(mode);
            int i;
            string cmd = "";
            string id;

            // The seed is the current millisecond, 0 to 999, so the id is one of at most 1000
            // non-negative values. Two calls in the same millisecond get the same id.
            Random ram = new Random(DateTime.Now.Millisecond);
            i = ram.Next();

            id = Convert.ToString(i);
            string tmpstrt;
            // Reads the last character of the directory. An empty firmwaredir throws
            // ArgumentOutOfRangeException, and a null one throws NullReferenceException.
            tmpstrt = firmwaredir.Substring(firmwaredir.Length - 1);
            // Adds a separator only when the directory lacks one. For example, "dir" with "fw"
            // gives AppPath=dir/fw, and "dir/" with "fw" gives the same path.
            if (tmpstrt != "/")
            {
                // Mode 0 leaves AppName empty in the uninstall task, while mode 1 names
                // fwnm_unload there. The rest of the text is identical in both forms.
                if (modestr == "0")
                {
                    // Every line ends with CRLF, and each task header line carries its Chinese
                    // label after the section name.
                    cmd = "[id]" + "\r\n"
                    + "id=" + id + "\r\n"
                    + "[type]" + "\r\n"
                    + "type=batch" + "\r\n"
                    + "[task0] 停止播放列表" + "\r\n"
                    + "CmdGroup=128" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "[task1] 禁用公告栏" + "\r\n"
                    + "CmdGroup=129" + "\r\n"
                    + "Cmd=17" + "\r\n"
                    + "[task2] 卸载指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=2" + "\r\n"
                    + "Mode=" + modestr + "\r\n"
                    + "AppName=" + "\r\n"
                    + "[task3] 安装指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=1" + "\r\n"
                    + "AppPath=" + firmwaredir + "/" + firmwarenm + "\r\n"
                    + "[task4] 激活指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "AppName=" + firmwarenm + "\r\n";
                }
                else if (modestr == "1" && fwnm_unload != null)
                {
                    cmd = "[id]" + "\r\n"
                    + "id=" + id + "\r\n"
                    + "[type]" + "\r\n"
                    + "type=batch" + "\r\n"
                    + "[task0] 停止播放列表" + "\r\n"
                    + "CmdGroup=128" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "[task1] 禁用公告栏" + "\r\n"
                    + "CmdGroup=129" + "\r\n"
                    + "Cmd=17" + "\r\n"
                    + "[task2] 卸载指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=2" + "\r\n"
                    + "Mode=" + modestr + "\r\n"
                    + "AppName=" + fwnm_unload + "\r\n"
                    + "[task3] 安装指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=1" + "\r\n"
                    + "AppPath=" + firmwaredir + "/" + firmwarenm + "\r\n"
                    + "[task4] 激活指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "AppName=" + firmwarenm + "\r\n";
                }
            }
            else
            {
                // These are the same two forms as above, but firmwaredir is used as is because it
                // already ends in "/".
                if (modestr == "0")
                {
                    cmd = "[id]" + "\r\n"
                    + "id=" + id + "\r\n"
                    + "[type]" + "\r\n"
                    + "type=batch" + "\r\n"
                    + "[task0] 停止播放列表" + "\r\n"
                    + "CmdGroup=128" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "[task1] 禁用公告栏" + "\r\n"
                    + "CmdGroup=129" + "\r\n"
                    + "Cmd=17" + "\r\n"
                    + "[task2] 卸载指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=2" + "\r\n"
                    + "Mode=" + modestr + "\r\n"
                    + "AppName=" + "\r\n"
                    + "[task3] 安装指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=1" + "\r\n"
                    + "AppPath=" + firmwaredir + firmwarenm + "\r\n"
                    + "[task4] 激活指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "AppName=" + firmwarenm + "\r\n";
                }
                else if (modestr == "1" && fwnm_unload != null)
                {
                    cmd = "[id]" + "\r\n"
                    + "id=" + id + "\r\n"
                    + "[type]" + "\r\n"
                    + "type=batch" + "\r\n"
                    + "[task0] 停止播放列表" + "\r\n"
                    + "CmdGroup=128" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "[task1] 禁用公告栏" + "\r\n"
                    + "CmdGroup=129" + "\r\n"
                    + "Cmd=17" + "\r\n"
                    + "[task2] 卸载指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=2" + "\r\n"
                    + "Mode=" + modestr + "\r\n"
                    + "AppName=" + fwnm_unload + "\r\n"
                    + "[task3] 安装指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=1" + "\r\n"
                    + "AppPath=" + firmwaredir + firmwarenm + "\r\n"
                    + "[task4] 激活指定主程序" + "\r\n"
                    + "CmdGroup=5" + "\r\n"
                    + "Cmd=3" + "\r\n"
                    + "AppName=" + firmwarenm + "\r\n";
                }
            }
            FileStream fs;
            // File.Create overwrites any existing file. Only IOException is caught, which includes
            // a missing directory, so an access denial or an invalid path propagates to the
            // caller.
            try
            {
                //根据指定路径创建文件
                fs = File.Create(filepathnm);
            }
            catch (IOException ce)
            {
                Console.WriteLine(ce.Message);
                // This is the only way the method returns false.
                return false;
            }
            //获得字节数组
            byte[] data = System.Text.Encoding.Default.GetBytes(cmd);
            //开始写入
            try
            {
                // The bytes come from Encoding.Default, so how the Chinese labels are encoded
                // depends on the platform's default encoding.
                fs.Write(data, 0, data.Length);
                fs.Flush();
            }
            catch (IOException ce)
            {
                // A write error is only printed. The stream is still closed in finally, and the
                // method goes on to return true.
                Console.WriteLine(ce.Message);
            }
            finally
            {
                //关闭流
                fs.Close();
            }
            return true;
        }

        public UserBatchCMD()
        {

        }
    }

}
