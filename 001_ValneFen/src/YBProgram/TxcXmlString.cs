/*
 * Named string constants, each holding the text of its own field name without the SO_ prefix, so
 * other code can write TxcXmlString.SO_... instead of typing the text. The constructor does
 * nothing and there is no instance member, so an instance carries no state.
 */
namespace ValneFen.YBProgram
{
    public class TxcXmlString
    {
        public TxcXmlString()
        { }

        /// <summary>
        /// Every field is static and neither readonly nor const, so an assignment anywhere changes
        /// the value for every reader in the process.
        /// </summary>
        public static string SO_Root_Screen = "Root_Screen";
        public static string SO_Screen = "Screen";
        public static string SO_Scan_Mode = "Scan_Mode";
        public static string SO_Scan = "Scan";
        public static string SO_Conf_Num = "Conf_Num";
        public static string SO_Chip_ID = "Chip_ID";
        public static string SO_DA = "DA";
        public static string SO_OE = "OE";
        public static string SO_Txc = "Txc";
        public static string SO_DPARA = "DPARA";

        /// <summary>
        /// Port1 and Port2 each get the same four suffixes X, Y, W and H, so code for the second
        /// port can mirror the first by swapping the prefix.
        /// </summary>
        public static string SO_Resolution_W = "Resolution_W";
        public static string SO_Resolution_H = "Resolution_H";
        public static string SO_Port1_X = "Port1_X";
        public static string SO_Port1_Y = "Port1_Y";
        public static string SO_Port1_W = "Port1_W";
        public static string SO_Port1_H = "Port1_H";
        public static string SO_Port2_X = "Port2_X";
        public static string SO_Port2_Y = "Port2_Y";
        public static string SO_Port2_W = "Port2_W";
        public static string SO_Port2_H = "Port2_H";
        public static string SO_TxcInfo_Port1 = "TxcInfo_Port1";
        public static string SO_TxcInfo_Port2 = "TxcInfo_Port2";
        public static string SO_Connect = "Connect";
        public static string SO_Enabled = "Enabled";

        /// <summary>
        /// Values here are short and generic, such as "X", "Y" and "Empty". String comparison sees
        /// only the value, not the field name, and every text in this class differs from the
        /// others.
        /// </summary>
        public static string SO_Sort = "Sort";
        public static string SO_X = "X";
        public static string SO_Y = "Y";
        public static string SO_ColCount = "ColCount";
        public static string SO_RowCount = "RowCount";
        public static string SO_Rxcs = "Rxcs";
        public static string SO_Rxc = "Rxc";
        public static string SO_Empty = "Empty";
        public static string SO_Seted = "Seted";
        public static string SO_Width = "Width";
        public static string SO_Height = "Height";
        public static string SO_SetOrd = "SetOrd";
        public static string SO_RealOrd = "RealOrd";

        public static string SO_Rxc_ChMux = "Rxc_ChMux";
        public static string SO_Rxc_ChExpand = "Rxc_ChExpand";
        public static string SO_Normal = "Normal";
        /// <summary>
        /// Twenty-four channel entries, Ch0_Mux through Ch23_Mux, numbered from zero. There is no
        /// array of them, so code that loops by channel number must build the text itself or map
        /// indexes to these fields.
        /// </summary>
        public static string SO_Ch0_Mux = "Ch0_Mux";
        public static string SO_Ch1_Mux = "Ch1_Mux";
        public static string SO_Ch2_Mux = "Ch2_Mux";
        public static string SO_Ch3_Mux = "Ch3_Mux";
        public static string SO_Ch4_Mux = "Ch4_Mux";
        public static string SO_Ch5_Mux = "Ch5_Mux";
        public static string SO_Ch6_Mux = "Ch6_Mux";
        public static string SO_Ch7_Mux = "Ch7_Mux";
        public static string SO_Ch8_Mux = "Ch8_Mux";
        public static string SO_Ch9_Mux = "Ch9_Mux";
        public static string SO_Ch10_Mux = "Ch10_Mux";
        public static string SO_Ch11_Mux = "Ch11_Mux";
        public static string SO_Ch12_Mux = "Ch12_Mux";
        public static string SO_Ch13_Mux = "Ch13_Mux";
        public static string SO_Ch14_Mux = "Ch14_Mux";
        public static string SO_Ch15_Mux = "Ch15_Mux";
        public static string SO_Ch16_Mux = "Ch16_Mux";
        public static string SO_Ch17_Mux = "Ch17_Mux";
        public static string SO_Ch18_Mux = "Ch18_Mux";
        public static string SO_Ch19_Mux = "Ch19_Mux";
        public static string SO_Ch20_Mux = "Ch20_Mux";
        public static string SO_Ch21_Mux = "Ch21_Mux";
        public static string SO_Ch22_Mux = "Ch22_Mux";
        public static string SO_Ch23_Mux = "Ch23_Mux";

      



        /// <summary>
        /// Freq has _L and _H variants beside the plain name, and GAMMA has one entry per R, G and
        /// B. OE_Min and OEMin_Auto differ by an underscore, so the exact spelling matters.
        /// </summary>
        public static string SO_Display_Mode = "Display_Mode";
        public static string SO_Gray_Scale = "Gray_Scale";
        public static string SO_H_Forward = "H_Forward";
        public static string SO_H_En = "H_En";
        public static string SO_H_Back = "H_Back";
        public static string SO_Freq = "Freq";
        public static string SO_Freq_L = "Freq_L";
        public static string SO_Freq_H = "Freq_H";
        public static string SO_OE_Forward = "OE_Forward";
        public static string SO_OE_Min = "OE_Min";
        public static string SO_OE_Back = "OE_Back";
        public static string SO_GAMMA_R = "GAMMA_R";
        public static string SO_GAMMA_G = "GAMMA_G";
        public static string SO_GAMMA_B = "GAMMA_B";
        public static string SO_OEMin_Auto = "OEMin_Auto";
        public static string SO_OEMin_Mode = "OEMin_Mode";
       






    }
}
