/*
 * Declares the shared settings, data carriers and enumerations that the rest of the program passes
 * around; only the attribute classes contain any logic. Send-info structs bundle a card's address,
 * its TCP command port, its FTP upload port, credentials, source and destination paths and a
 * packet body. Each also has a Result and a ReMark that can be filled in after an operation.
 * Enumerations fix the numeric codes for operation kinds, command codes, scan and wiring options,
 * colours, clock styles and languages, so their values must stay stable wherever they are stored
 * or exchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValneFen.YBProgram;
using YQLedNetServerLib;
namespace ValneFen.Settings
{
	/// <summary>
	/// Field initialisers set the defaults; Video_FPS, Video_AspectRatio and Video_Strecth have
	/// none, so they start at 0.
	/// </summary>
	public class YBAppVideoConvertDefaultValueSettings
	{
		public bool Support_VideoConvert = true;
		public string Support_VideoCoder = "mpeg4-mp4v";
		public int Video_w = 640;
		public int Video_h = 480;
		public int Video_codec = 3;
		public int Video_bitrate = 1800;
		public int Video_FPS;
		public int Video_Size = 14;
		public int Video_AspectRatio;
		public int Video_Strecth;
		public int Video_Container = 2;
		public int Audio_codec = 2;
		public int Audio_bitrate = 7;
		public int Audio_Channels = 1;
		public int Audio_SampleRate = 5;
	}
	public class YBAppVideoSizeValueSettings
	{
		public int Video_w = 640;
		public int Video_h = 480;
		public int Video_sconeds = 300;
	}
}
namespace ValneFen
{
	/// <summary>
	/// As a struct, each assignment copies the fields, but BrightnessVal is an array reference, so
	/// copies of one instance still share the same brightness bytes.
	/// </summary>
	public struct YBPackSendInfo
	{
		public string IpAddr;//ip地址
		public int Tcpport;//TCP端口(用于和卡命令交互)
		public int Ftpport;//ftp端口 (用于上传应用)
		public string Username;//用户用
		public string Password;//密码
		public int Result;//操作结果
		public string ReMark;//备注
		public string SrcPath;//源对象
		public string DescPath;//目的对象
		public YBLedPubComm YBComm;//发送数据包体
		public YBScreenSendInfo screensendinfo;
		public YQ_LedNet_StorageMedia storageMedia;//存储介质
		public int Volume;//设置音量大小
		public int BrightnessMode;//亮度调节模式 0:手动调节/1:光感调节
		public byte[] BrightnessVal;//亮度值（0-100）
		public LedCommThreadType YBThreadType;
	}
	/// <summary>
	/// Carries the same connection fields as YBPackSendInfo, but with the _Timing packet body and
	/// without the volume, brightness, screen and storage fields.
	/// </summary>
	public struct YBPackSendInfo_Timing
	{
		public string IpAddr;//ip地址
		public int Tcpport;//TCP端口(用于和卡命令交互)
		public int Ftpport;//ftp端口 (用于上传应用)
		public string Username;//用户用
		public string Password;//密码
		public int Result;//操作结果
		public string ReMark;//备注
		public string SrcPath;//源对象
		public string DescPath;//目的对象
		public YBLedPubComm_Timing YBComm;//发送数据包体
		public LedCommThreadType YBThreadType;
	}
	public struct YBProgramSendInfo
	{
		public string IpAddr;//ip地址
		public int Tcpport;//TCP端口(用于和卡命令交互)
		public int Ftpport;//ftp端口 (用于上传应用)
		public string Username;//用户用
		public string Password;//密码
		public int Result;//操作结果
		public string ReMark;//备注
		public string SrcPath;//源对象
		public string DescPath;//目的对象
		public YBLedPubComm YBComm;//发送数据包体
	}
	/// <summary>
	/// Puts addressing and protocol header values ahead of the usual connection fields; Secret is
	/// an array, so copies of this struct share it.
	/// </summary>
	public struct YBProgramSendInfo_Timing
	{
		public int device_type;
		public Int16 DstAddr;
		public Int16 SrcAddr;
		public byte ProtocolVer;
		public byte ProtocolType;
		public byte EncryptionType;
		public byte[] Secret;
		public string IpAddr;//ip地址
		public int Tcpport;//TCP端口(用于和卡命令交互)
		public int Ftpport;//ftp端口 (用于上传应用)
		public string Username;//用户用
		public string Password;//密码
		public int Result;//操作结果
		public string ReMark;//备注
		public string SrcPath;//源对象
		public string DescPath;//目的对象
		public YBLedPubComm_Timing YBComm;//发送数据包体
	}
	/// <summary>
	/// Unknown is hexadecimal 0x99, which is 153 in decimal, not the decimal 99 used by
	/// LedCommThreadType.None.
	/// </summary>
	public enum YBResult
	{
		Failed = 0x00,
		Success = 0x01,
		Unknown = 0x99
	}
	public struct YBSocketInfo
	{
		public uint dwhand;
		public string netid;
	}
}
namespace ValneFen
{
	public enum KeyVal
	{
		Key_Delete = 0x1,
		Key_Ctrl = 0x2,
	};
}
namespace ValneFen
{
	/// <summary>
	/// Values are explicit and consecutive from 0 to 33, with None set apart at 99, so a new member
	/// can take 34 without clashing.
	/// </summary>
	public enum LedCommThreadType
	{
		PlayProgram = 0,//播放节目
		UpdateApp = 1,
		CorrectSysTime = 2,//卡端系统时间修正
		PlayBulletin = 3,//播放插播节目
		ScreenParameters = 4,//屏参数
		ScreenScan = 5,//扫描参数
		SetVolume = 6,//设置卡端音量
		QueryCurFirmwareInfo = 7,//查询卡端当前固件信息
		RestoreFactoryFirmware = 8,//还原出厂固件
		DisplayParameters = 9,//显示设置
		SmartScan = 10,//智能模式
		Brightness = 11,//亮度调节
		ScreenSwitch = 12,//模组输出是否允许

		SetLogo = 13,

		ExportProject = 14,//导出工程

		ScreenTurnOn = 15,//开关机控制
		ScreenTurnOff = 16,
		ReceiveCardArray_Connection = 17,//接收卡联动设置
		Check_ReceiveCardList = 18,

		Update_ReceiveCardFirmware = 19,//接收卡固件升级功能

		Check_TC_FirmwareVersion = 20,//检查Timing_Controller固件版本
		Update_TC_Firmware = 21,//Timing_Controller固件升级功能

		Set_IP_INFO = 22,
		Set_SMART_SCAN = 23,
		Set_SCREEN_DISP = 24,
		/// <summary>
		/// 导入工程
		/// </summary>
		ImportProject = 25,

		/// <summary>
		/// 保存到USB存储介质
		/// 0: SD卡
		/// 1: USB存储介质
		/// </summary>
		SaveToUSB = 26,

		/// <summary>
		/// 播放SD卡节目
		/// </summary>
		PlaySD = 27,

		/// <summary>
		/// 播放USB节目
		/// </summary>
		PlayUSB = 28,
		SetMAC = 29,
		CheckMAC =30,
		ImportParameters = 31,
		ExportParameters = 32,
		ScreenDPARA = 33,
		None = 99
	}
}
namespace ValneFen
{
	/// <summary>
	/// Codes run contiguously from 0xFF00 to 0xFF0B, twelve values in all; ScreenTurnOnOff is one
	/// code for both directions, whereas LedCommThreadType splits ScreenTurnOn and ScreenTurnOff.
	/// </summary>
	public enum YBOperateCode
	{
		CsConn=0xFF00,//连接客户端
		CsDisConn=0xFF01,//断开连接客户端
		FTPUpload=0xFF02,
		PlayProgramStart=0xFF03,//播放节目开始
		PlayProgramEnd=0xFF04,//播放节目结束
		PlayBulletinStart=0xFF05,//播放插播开始
		PlayBulletinEnd=0xFF06,//播放插播结束
		CorrectSysTime=0xFF07,//系统时间修正
		SetVolume=0xFF08,//设置卡端音量
		Brightness=0xFF09,//亮度调节
		ScreenSwitch=0xFF0A,//控制模组输出
		ScreenTurnOnOff=0xFF0B,
	}
}
namespace ValneFen
{
	/// <summary>
	/// nrealscan gives how many entries pScanName points to; an IntPtr is not tracked by the
	/// garbage collector, so the memory it names must stay valid while it is read, and reading it
	/// needs Marshal calls.
	/// </summary>
	public struct tagScanInfo
	{
		/// <summary>
		/// 扫描种类数
		/// </summary>
		public int nrealscan;
		/// <summary>
		/// 扫描名称序列
		/// </summary>
		public IntPtr pScanName;
	};
}
namespace ValneFen.YBProgram
{
	/// <summary>
	/// Values 0 to 3 are byte-first and 4 to 7 bit-first, but the two halves list corners in
	/// different orders, so adding 4 does not give the same corner: L_B_Z is 1 while L_B_N is 6,
	/// not 5.
	/// </summary>
	public enum TRxc_Sort
	{
		R_B_Z = 0,//右下角 字节优先
		L_B_Z = 1,//左下角 字节优先（9*6调整左右反向）
		R_T_Z = 2,//右上角 字节优先
		L_T_Z = 3,//左上角 字节优先
		R_B_N = 4,
		R_T_N = 5,//右上角 Bit优先（9*6调整左右反向）
		L_B_N = 6,//左下角 Bit优先
		L_T_N = 7,//左上角 Bit优先
		Custom = 8,//用户自定义 暂不支待
	}
}
namespace ValneFen.YBProgram
{
	public enum TScan_Mode
	{
		Scan_Quick = 0,
		Scan_Normal = 1
	}
}
namespace ValneFen.YBProgram
{
	public enum TRxc_Connect
	{
		Standed_Connect = 0,//标准接线
		Complex_Connect = 1,//复合接线
	};
}
namespace ValneFen.YBProgram
{
	public enum TRxc_ChExpand
	{
		Data_16 = 0,//16位灰度扩展
		Data_24 = 1,//24位灰度扩展
	}
}
namespace ValneFen.YBProgram
{
	/// <summary>
	/// Members after the first take implicit values, so OEMin_Refresh is 1 and OEMin_Brightness is
	/// 2; inserting a member in the middle would shift them.
	/// </summary>
	public enum TRxc_OEMin_Mode
	{
		OEMin_Recommended = 0,//推荐
		OEMin_Refresh,//刷新优先
		OEMin_Brightness,//亮度优先
	}
}
namespace ValneFen.YBProgram
{
	/// <summary>
	/// Display_Recommended is implicitly 1 and Display_Text 2, so the declaration order fixes the
	/// stored numbers.
	/// </summary>
	public enum TRxc_DisplayMode
	{
		Display_Video = 0,//视频模式
		Display_Recommended,//推荐
		Display_Text,//文本显示（需要开启镜像功能）
	}
}
namespace ValneFen
{
	/// <summary>
	/// 下载过程暂时用不到，留待数据回传分的过程中使用
	/// </summary>
	public enum SensorPanelType
	{
		TemperaturePanel = 0x01,//温度传感器
		HumidityPanel = 0x02,//湿度传感器
		NoisePanel = 0x03,//外设噪音传感器
		LightPanel = 0x04,//光照传感器
	}
}
namespace ValneFen.TreeNodeSet
{
	/// <summary>
	/// Lets a caller supply the test that decides, one TreeNode at a time, whether a node is
	/// accepted, returning true or false for each node.
	/// </summary>
	public delegate bool YBValidTreeNodeDelegate(TreeNode treeNode);
}

namespace ValneFen.Scene
{
	public struct YBScenePic
	{
		public int Scene_Index;//scene index
		public string Scene_CsGuid;//scene cs guid
	}
}
namespace ValneFen.UIDesignAttri
{
	/// <summary>
	/// The UInt32 base type is needed because values such as 0xFF000000 exceed int.MaxValue; each
	/// value packs alpha, red, green and blue bytes from high to low, so Orange 0xFFFF7F00 is alpha
	/// FF, red FF, green 7F, blue 00, and Transparency alone has alpha 0.
	/// </summary>
	public enum CustomerColors:UInt32
	{
		[Description("Transparency")]
		Transparency = 0x00000000,

		[Description("Black")]
		Black = 0xFF000000,

		[Description("Red")]
		Red = 0xFFFF0000,

		[Description("Orange")]
		Orange = 0xFFFF7F00,

		[Description("Yellow")]
		Yellow = 0xFFFFFF00,

		[Description("Green")]
		Green = 0xFF00FF00,

		[Description("Cyan")]
		Cyan = 0xFF00FFFF,

		[Description("Blue")]
		Blue = 0xFF0000FF,

		[Description("Purple")]
		Purple = 0xFF7F00FF,

		[Description("White")]
		White = 0xFFFFFFFF,
	};
}
namespace ValneFen.UIDesignAttri
{
	/// <summary>
	/// Members take implicit values 0 to 12, matching the text of each Description, so the number
	/// shown and the stored value agree.
	/// </summary>
	public enum ClockStyle
	{
		[Description("0")]
		Style_0,

		[Description("1")]
		Style_1,

		[Description("2")]
		Style_2,

		[Description("3")]
		Style_3,

		[Description("4")]
		Style_4,

		[Description("5")]
		Style_5,

		[Description("6")]
		Style_6,

		[Description("7")]
		Style_7,

		[Description("8")]
		Style_8,

		[Description("9")]
		Style_9,

		[Description("10")]
		Style_10,

		[Description("11")]
		Style_11,

		[Description("12")]
		Style_12
	};
}

namespace ValneFen.Language
{
	/// <summary>
	/// Each Description holds a culture-style code, for example "zh-CHS" for SimplifiedChinese,
	/// while Auto uses "auto"; the enum values themselves run from 0 to 16 in declaration order.
	/// </summary>
	public enum YB_Language_Type_Enum
	{
		[Description("auto")]
		Auto = 0,

		[Description("en")]
		English,

		[Description("zh-CHS")]
		SimplifiedChinese,

		[Description("zh-CHT")]
		TraditionalChinese,

		[Description("ko")]
		Korean,

		[Description("ja")]
		Japanese,

		[Description("fr")]
		French,

		[Description("ru")]
		Russian,

		[Description("th")]
		Thai,

		[Description("ar")]
		Arabic,

		[Description("de")]
		German,

		[Description("es")]
		Spanish,

		[Description("pt")]
		Portuguese,

		[Description("vi")]
		Vietnamese,

		[Description("kk")]
		Kazakh,

		[Description("hr")]
		Croatian,

		[Description("tr")]
		Turkish
	}
}
namespace ValneFen
{
	/// <summary>
	/// Marks a property with a resource key kept in Name; the setter lets the key change after
	/// construction, and only one such attribute may be applied to a property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class GlobalizedPropertyAttribute : System.Attribute
	{
		private string resourceName = "";

		public GlobalizedPropertyAttribute(string name)
		{
			this.resourceName = name;
		}

		public string Name
		{
			get
			{
				return resourceName;
			}

			set
			{
				resourceName = value;
			}
		}
	}
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class GlobalizedObjectAttribute : System.Attribute
	{
		public GlobalizedObjectAttribute(string name)
		{
		}
	}
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	class GlobalizedCategoryAttribute : CategoryAttribute
	{
		public GlobalizedCategoryAttribute() : base() { }
		public GlobalizedCategoryAttribute(string name) : base(name) { }
		/// <summary>
		/// Calls the base lookup, then returns the input unchanged, so the category shown is
		/// exactly the name passed to the constructor.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			base.GetLocalizedString(value);
			return value;
		}
	}
}
namespace ValneFen
{
	/// <summary>
	/// Its video and audio fields carry the same names as YBAppVideoConvertDefaultValueSettings, so
	/// those defaults map onto it field for field, while apppath, srcname and dstname add the file
	/// locations.
	/// </summary>
	public struct YB_EncodeConvet_Info
	{
		public string apppath;
		public string srcname;
		public string dstname;
		public int Video_w;
		public int Video_h;
		public int Video_codec;
		public int Video_bitrate;
		public int Video_FPS;
		public int Video_Size;
		public int Video_AspectRatio;
		public int Video_Strecth;
		public int Video_Container;
		public int Audio_codec;
		public int Audio_bitrate;
		public int Audio_Channels;
		public int Audio_SampleRate;
	};
}

namespace ValneFen
{
	/// <summary>
	/// A default instance has null for both paths and 0 for PositionMode and each coordinate field,
	/// since none has an initialiser.
	/// </summary>
	public struct YB_Logo_Info
	{
		public string picpath;
		public string logopath;
		public int PositionMode;
		public int LogoX;
		public int LogoY;
		public int LogoW;
		public int LogoH;
	}
}
