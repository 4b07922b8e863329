/*
 * Declares plain structs with no methods for clock display units and a larger settings record;
 * callers fill their fields, and copies are passed by value. The two clock structs share leading
 * fields but differ in how the font name is stored.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;

namespace YBObjectPreview
{
    // 时钟单元信息结构体
    public struct YBPClockUnit
    {
        public int x;// 单元左上角 X坐标
        public int y;// 单元左上角 Y坐标
        public int w;// 单元宽度
        public int h;// 单元高度
        public int align_h;// 水平对齐方式
        public int align_v;// 垂直对齐方式
        public int style;  // 时钟样式
        public int color;  // 颜色
        public int mode;   // 匹配模式
        public string font_name;  // 字库名
        public int font_size;   // 字体英文（数字）尺寸
        public int font_bold;
        public int font_italic;
        public int font_underline;
        /// <summary>
        /// Only this variant carries the match table; the list variant ends at font_underline.
        /// </summary>
        public string table;      // 匹配数据表
    };

    // 时钟单元信息结构体
    public struct YBPClockUnitlist
    {
        public int x;// 单元左上角 X坐标
        public int y;// 单元左上角 Y坐标
        public int w;// 单元宽度
        public int h;// 单元高度
        public int align_h;// 水平对齐方式
        public int align_v;// 垂直对齐方式
        public int style;  // 时钟样式
        public int color;  // 颜色
        public int mode;   // 匹配模式
        /// <summary>
        /// Unlike the string in YBPClockUnit, this font name is a pointer-sized value, so whoever
        /// fills it must convert text to and from that memory.
        /// </summary>
        public IntPtr font_name;  // 字库名
        public int font_size;   // 字体英文（数字）尺寸
        public int font_bold;
        public int font_italic;
        public int font_underline;
    };

    public struct YBPLuarInfo
    {
        public int w;
        public int h;
        public int bg_color;
        public IntPtr font_name;  // 字库名
        public int font_size;     // 字体英文（数字）尺寸
        public int font_bold;
        public int font_italic;
        public int font_underline;
        public int timediff_flag;
        public int timediff_hour;
        public int timediff_min;
        public int singleshow;
        public int alignshow;
        public int usetxt;
        /// <summary>
        /// Like font_name, these IntPtr fields hold addresses rather than text; a default struct
        /// leaves them IntPtr.Zero.
        /// </summary>
        public IntPtr inputtxt;
        public int inputtxtcolor;
        public int useymd;
        public int ymdcolor;
        public int usemonth;
        public int monthcolor;
        public int usesolar;
        public int solarcolor;
        public int reslt_w;
        public int reslt_h;
        public IntPtr bg_picout;
        public IntPtr res_file;
        public int transparent;
        public int transparentcolor;
    };
}
