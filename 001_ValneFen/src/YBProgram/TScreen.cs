/*
 * Serializable data classes that hold one screen's configuration. A TScreen holds two port
 * records. Each port record holds the receiver cards it drives, and each card holds its own
 * channel mux map. TRxc_DPARA holds display timing and gamma settings. The static Get_ methods
 * turn stored integer codes into enum values and map any unknown code to a default, so
 * out-of-range input never throws.
 */
using System;

namespace ValneFen.YBProgram
{
	#region 传输类定义

	//Mux
	[Serializable]
	public class TRxc_ChMux
	{
		/// <summary>
		/// Each ChN_Mux starts at N, so a new instance maps every channel to itself.
		/// </summary>
		public byte Ch0_Mux = 0;
		public bool Normal = true;
		public byte Ch1_Mux = 1;
		public byte Ch2_Mux = 2;
		public byte Ch3_Mux = 3;
		public byte Ch4_Mux = 4;
		public byte Ch5_Mux = 5;
		public byte Ch6_Mux = 6;
		public byte Ch7_Mux = 7;
		public byte Ch8_Mux = 8;
		public byte Ch9_Mux = 9;
		public byte Ch10_Mux = 10;
		public byte Ch11_Mux = 11;
		public byte Ch12_Mux = 12;
		public byte Ch13_Mux = 13;
		public byte Ch14_Mux = 14;
		public byte Ch15_Mux = 15;
		public byte Ch16_Mux = 16;
		public byte Ch17_Mux = 17;
		public byte Ch18_Mux = 18;
		public byte Ch19_Mux = 19;
		public byte Ch20_Mux = 20;
		public byte Ch21_Mux = 21;
		public byte Ch22_Mux = 22;
		public byte Ch23_Mux = 23;
	}

	//单个RXC
	[Serializable]
	public class TRxc
	{
		public bool Empty;
		public bool Seted;
		public ushort X;
		public ushort Y;
		public ushort Width = 128;
		public ushort Height = 96;
		public ushort SetOrd;
		public ushort RealOrd;
		public TRxc_ChExpand Rxc_ChExpand = TRxc_ChExpand.Data_24;
		public TRxc_ChMux Rxc_ChMux = new TRxc_ChMux();
		/// <summary>
		/// Code 0 gives Data_16. Code 1 and every other value, such as 7, give Data_24, which
		/// matches the field's default.
		/// </summary>
		public static TRxc_ChExpand Get_Rxc_ChExpand(int value)
		{
			switch ((int)value)
			{
				case 0:
					return TRxc_ChExpand.Data_16;
				case 1:
					return TRxc_ChExpand.Data_24;
				default:
					return TRxc_ChExpand.Data_24;
			}
		}
	}

	//接收卡端口参数
	[Serializable]
	public class TTxcPortInfo
	{
		public TRxc_Connect Connect = TRxc_Connect.Standed_Connect;
		public bool Enabled;
		public ushort X;
		public ushort Y;
		public ushort ColCount = 0;
		public ushort RowCount = 0;
		public TRxc_Sort Sort = TRxc_Sort.Custom;
		/// <summary>
		/// Starts null, and ColCount and RowCount start at 0. Nothing in this class allocates the
		/// array, so readers must allow for null.
		/// </summary>
		public TRxc[] Rxcs = null;
		public static TRxc_Connect Get_Rxc_Connect(int value)
		{
			switch ((int)value)
			{
				case 0:
					return TRxc_Connect.Standed_Connect;
				case 1:
					return TRxc_Connect.Complex_Connect;
				default:
					return TRxc_Connect.Standed_Connect;
			}
		}
		/// <summary>
		/// Codes 0 to 8 map in the order shown. In 5 to 8 the second letter changes before the
		/// first, unlike 1 to 4. Any other code, such as -1 or 9, gives Custom.
		/// </summary>
		public static TRxc_Sort Get_Rxc_Sort(int value)
		{
			switch ((int)value)
			{
				case 0:
					return TRxc_Sort.Custom;
				case 1:
					return TRxc_Sort.R_B_Z;
				case 2:
					return TRxc_Sort.L_B_Z;
				case 3:
					return TRxc_Sort.R_T_Z;
				case 4:
					return TRxc_Sort.L_T_Z;
				case 5:
					return TRxc_Sort.R_B_N;
				case 6:
					return TRxc_Sort.R_T_N;
				case 7:
					return TRxc_Sort.L_B_N;
				case 8:
					return TRxc_Sort.L_T_N;
				default:
					return TRxc_Sort.Custom;
			}
		}
	}

	/// <summary>
	/// 显示参数
	/// </summary>
	[Serializable]
	public class TRxc_DPARA
	{
		public const Byte Gray_Scale_Default = 12;
		
		/// <summary>
		/// Default gamma value for the three channels. The custom value 0 is shared through this
		/// constant rather than stored in the fields.
		/// </summary>
		public const Byte Gamma_Default_Value = 28;
		public const Byte Gamma_Custom_Value = 0;

		public TRxc_DisplayMode Display_Mode = TRxc_DisplayMode.Display_Recommended;
		public byte Gray_Scale = TRxc_DPARA.Gray_Scale_Default;
		public byte H_Forward = 8;
		public byte H_En = 23;
		public byte H_Back = 9;
		public byte Freq_L = 3;
		public byte Freq_H = 3;
		public byte Freq = 6;
		public byte OE_Forward = 9;
		public byte OE_Back = 0x0;
		public ushort OE_Min = 3;
		public byte GAMMA_R = TRxc_DPARA.Gamma_Default_Value;
		public byte GAMMA_G = TRxc_DPARA.Gamma_Default_Value;
		public byte GAMMA_B = TRxc_DPARA.Gamma_Default_Value;
		public TRxc_OEMin_Mode OE_Min_Mode = TRxc_OEMin_Mode.OEMin_Recommended;
		public bool OE_Min_Auto = true;
		public ushort OE_Min_Min = 1;
		public ushort OE_Min_Max = 32;
		/// <summary>
		/// These three tables stay null until something assigns them.
		/// </summary>
		public ushort[] Custom_GAMMA_R = null;
		public ushort[] Custom_GAMMA_G = null;
		public ushort[] Custom_GAMMA_B = null;
		public ushort[] RSTableItems = null;
		/// <summary>
		/// Unknown codes fall back to Display_Video, not to Display_Recommended, which is the
		/// field's default. A stored 3 therefore loads as Display_Video.
		/// </summary>
		public static TRxc_DisplayMode Get_Rxc_DisplayMode(int value)
		{
			switch ((int)value)
			{
				case 0:
					return TRxc_DisplayMode.Display_Video;
				case 1:
					return TRxc_DisplayMode.Display_Recommended;
				case 2:
					return TRxc_DisplayMode.Display_Text;
				default:
					return TRxc_DisplayMode.Display_Video;
			}
		}
		/// <summary>
		/// Code 0 and any unknown code, such as 5, give OEMin_Recommended.
		/// </summary>
		public static TRxc_OEMin_Mode Get_Rxc_OEMin_Mode(int value)
		{
			switch ((int)value)
			{
				case 0:
					return TRxc_OEMin_Mode.OEMin_Recommended;
				case 1:
					return TRxc_OEMin_Mode.OEMin_Refresh;
				case 2:
					return TRxc_OEMin_Mode.OEMin_Brightness;
				default:
					return TRxc_OEMin_Mode.OEMin_Recommended;
			}
		}
	}

	/// <summary>
	/// 显示配置信息
	/// </summary>
	[Serializable]
	public class TScreen
	{
		/// <summary>
		/// Both ports are created with the object, so neither starts null and each is edited on its
		/// own.
		/// </summary>
		public TTxcPortInfo TxcInfo_Port1 = new TTxcPortInfo();
		public TTxcPortInfo TxcInfo_Port2 = new TTxcPortInfo();

	}


	#endregion
}
