/*
 * Converts the program's panel settings (clock, time, countdown, lunar, sensor) into the
 * structures the YBObjPreview library takes, and hands them over either to write a background PNG
 * and a matrix file or to get a preview Bitmap back. Hex color strings become ARGB ints through
 * YB_Convert_HexString_To_Color and ToArgb, flags become ints through Convert.ToInt32, and text
 * becomes unmanaged UTF-16 copies through Marshal.StringToHGlobalUni. Sensor panels are drawn here
 * with GDI+ and TextRenderer instead, with the unit suffix drawn at a scaled font. The lunar
 * preview reuses the time-panel preview, and the remaining methods forward text, video and logo
 * calls.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using YBLog;
using System.IO;
using ValneFen.YBProgram;
using System.Reflection.Emit;
using YBObjectPreview;
using GNU.Gettext.WinForms;
using System.Security.Cryptography;
namespace ValneFen
{
    /// <summary>
    /// Holds no fields, so each call builds its own structures, fonts and bitmaps and shares no
    /// state with any other call on the same instance.
    /// </summary>
    class YBLedPreivewMethod
    {
        //对象预览库初始化
        public void YB_Preview_InitDLL(Control ctrl)
        {
            // The Control is passed straight to the library and is not kept by this class.
            YBObjPreview.YB_Led_Preview_InitDLL(ctrl);
        }
        //时钟面板转换成位图
        public void YB_Get_ClockPanel_Matrix_PNG(YBClockPanel yb_clockpanel, String bgpngfile, String matrixfile)
        {
            // The library writes the background PNG to bgpngfile and the matrix to matrixfile.
            YBObjPreview.YB_Led_Get_ClockPanel_Matrix_PNG(YB_Get_YBPClockInfo(yb_clockpanel, bgpngfile, matrixfile));
        }
        //时钟面板的库结构: 面板设置和输出文件路径
        private YBPClockInfo YB_Get_YBPClockInfo(YBClockPanel yb_clockpanel, String bgpngfile, String matrixfile)
        {
            // A local fixed at 0 and never changed, so the three checks below always take their
            // first branch and copy the text, date and week label rectangles from the panel.
            int isbordermode = 0;
            YBPClockInfo clockpanel = new YBPClockInfo();
            clockpanel.w = yb_clockpanel.w;
            clockpanel.h = yb_clockpanel.h;
            // A null background picture is sent as an empty string, so the field is never built
            // from null.
            if (yb_clockpanel.bg_pic == null)
            {
                clockpanel.bg_pic = Marshal.StringToHGlobalUni("");
            }
            else
            {
                clockpanel.bg_pic = Marshal.StringToHGlobalUni(yb_clockpanel.bg_pic);
            }
            // Each hex color goes through Color and then ToArgb, which packs alpha, red, green and
            // blue into one int; opaque red (A=255, R=255, G=0, B=0) becomes 0xFFFF0000, which is
            // -65536 as a signed int.
            Color tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.bg_color);
            clockpanel.bg_color = tempcolor.ToArgb();
            // Only the main font name goes through GetFontName, which swaps an empty name for the
            // default; the text, date and week font names below are passed as stored.
            clockpanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_clockpanel.font_name));
            clockpanel.font_size = yb_clockpanel.font_size;
            clockpanel.font_bold = Convert.ToInt32(yb_clockpanel.font_bold);
            clockpanel.font_italic = Convert.ToInt32(yb_clockpanel.font_italic);
            clockpanel.font_underline = Convert.ToInt32(yb_clockpanel.font_underline);
            clockpanel.rightangle_shape = yb_clockpanel.rightangle_shape;
            clockpanel.rightangle_width = yb_clockpanel.rightangle_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.rightangle_color);
            clockpanel.rightangle_color = tempcolor.ToArgb();
            clockpanel.integral_shape = yb_clockpanel.integral_shape;
            clockpanel.integral_width = yb_clockpanel.integral_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.integral_color);
            clockpanel.integral_color = tempcolor.ToArgb();
            clockpanel.minute_shape = yb_clockpanel.minute_shape;
            clockpanel.minute_width = yb_clockpanel.minute_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.minute_color);
            clockpanel.minute_color = tempcolor.ToArgb();
            clockpanel.hourhand_length = yb_clockpanel.hourhand_length;
            clockpanel.hourhand_width = yb_clockpanel.hourhand_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.hourhand_color);
            clockpanel.hourhand_color = tempcolor.ToArgb();
            clockpanel.minhand_length = yb_clockpanel.minhand_length;
            clockpanel.minhand_width = yb_clockpanel.minhand_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.minhand_color);
            clockpanel.minhand_color = tempcolor.ToArgb();
            clockpanel.sechand_length = yb_clockpanel.secondhand_length;
            clockpanel.sechand_width = yb_clockpanel.secondhand_width;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.secondhand_color);
            clockpanel.sechand_color = tempcolor.ToArgb();
            clockpanel.timediff_flag = Convert.ToInt32(yb_clockpanel.timediff_flag);
            clockpanel.timediff_hour = yb_clockpanel.timediff_hour;
            clockpanel.timediff_min = yb_clockpanel.timediff_min;
            clockpanel.FBShowText = Convert.ToInt32(yb_clockpanel.custext_enable);
            if (isbordermode == 0x00)
            {
                // custext_x and custext_y are cast to int to fit the structure; the width, height
                // and the date and week label fields are assigned without a cast.
                clockpanel.FTextLabelX = (int)yb_clockpanel.custext_x;
                clockpanel.FTextLabelY = (int)yb_clockpanel.custext_y;
                clockpanel.FTextLabelW = yb_clockpanel.custext_w;
                clockpanel.FTextLabelH = yb_clockpanel.custext_h;
            }
            else
            {
                clockpanel.FTextLabelX = 0;
                clockpanel.FTextLabelY = 0;
                clockpanel.FTextLabelW = 0;
                clockpanel.FTextLabelH = 0;
            }
            clockpanel.FTextFont_Name = Marshal.StringToHGlobalUni(yb_clockpanel.text_font_name);
            clockpanel.FTextFont_Size = yb_clockpanel.text_font_size;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.custext_fontcolor);
            clockpanel.FTextFont_Color = tempcolor.ToArgb();
            clockpanel.FTextFont_bold = Convert.ToInt32(yb_clockpanel.text_font_bold);
            clockpanel.FTextFont_italic = Convert.ToInt32(yb_clockpanel.text_font_italic);
            clockpanel.FTextFont_underline = Convert.ToInt32(yb_clockpanel.text_font_underline);
            // The clock builder passes the custom text as stored, without the hex-to-text
            // conversion the time and countdown previews apply.
            clockpanel.FText = Marshal.StringToHGlobalUni(yb_clockpanel.custext_context);
            clockpanel.FBShowDate = Convert.ToInt32(yb_clockpanel.ymd_enable);
            if (isbordermode == 0x00)
            {
                clockpanel.FDateLabelX = yb_clockpanel.ymd_x;
                clockpanel.FDateLabelY = yb_clockpanel.ymd_y;
                clockpanel.FDateLabelW = yb_clockpanel.ymd_w;
                clockpanel.FDateLabelH = yb_clockpanel.ymd_h;
            }
            else
            {
                clockpanel.FDateLabelX = 0;
                clockpanel.FDateLabelY = 0;
                clockpanel.FDateLabelW = 0;
                clockpanel.FDateLabelH = 0;
            }
            clockpanel.FDateFont_Name = Marshal.StringToHGlobalUni(yb_clockpanel.ymd_font_name);
            clockpanel.FDateFont_Size = yb_clockpanel.ymd_font_size;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.ymd_color);
            clockpanel.FDateFont_Color = tempcolor.ToArgb();
            clockpanel.FDateFont_bold = Convert.ToInt32(yb_clockpanel.ymd_font_bold);
            clockpanel.FDateFont_italic = Convert.ToInt32(yb_clockpanel.ymd_font_italic);
            clockpanel.FDateFont_underline = Convert.ToInt32(yb_clockpanel.ymd_font_underline);
            // The date and week styles are forwarded as plain indexes; the meaning of each index
            // lies in the library.
            clockpanel.FBDateStyle = yb_clockpanel.ymd_format_index;
            clockpanel.FBShowWeek = Convert.ToInt32(yb_clockpanel.week_enable);
            if (isbordermode == 0x00)
            {
                clockpanel.FWeekLabelX = yb_clockpanel.week_x;
                clockpanel.FWeekLabelY = yb_clockpanel.week_y;
                clockpanel.FWeekLabelW = yb_clockpanel.week_w;
                clockpanel.FWeekLabelH = yb_clockpanel.week_h;
            }
            else
            {
                clockpanel.FWeekLabelX = 0;
                clockpanel.FWeekLabelY = 0;
                clockpanel.FWeekLabelW = 0;
                clockpanel.FWeekLabelH = 0;
            }
            clockpanel.FWeekFont_Name = Marshal.StringToHGlobalUni(yb_clockpanel.week_font_name);
            clockpanel.FWeekFont_Size = yb_clockpanel.week_font_size;
            clockpanel.FWeekFont_Color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.week_color).ToArgb();
            clockpanel.FWeekFont_bold = Convert.ToInt32(yb_clockpanel.week_font_bold);
            clockpanel.FWeekFont_italic = Convert.ToInt32(yb_clockpanel.week_font_italic);
            clockpanel.FWeekFont_underline = Convert.ToInt32(yb_clockpanel.week_font_underline);
            clockpanel.FBWeekStyle = yb_clockpanel.week_format_index;
            // The two output paths are passed in; the clock preview calls this builder with empty
            // strings for both, because its image comes back in memory.
            clockpanel.bg_picout = Marshal.StringToHGlobalUni(bgpngfile);
            clockpanel.res_file = Marshal.StringToHGlobalUni(matrixfile);
            // Transparency is switched on and the panel's own background color is named as the
            // transparent color; the time, countdown and lunar builders set the same pair.
            clockpanel.transparent = 0x01;
            clockpanel.transparentcolor = clockpanel.bg_color;
            return clockpanel;
        }
        //时间面板转换成位图
        public void YB_Get_TimePanel_Matrix_PNG(YBTimePanel yb_timepanel, String bgpngfile, String matrixfile)
        {
            // Builds the time-panel structure field by field for the matrix-file path;
            // YB_Preview_TimePanel builds the same structure separately for the preview.
            YBPTimeInfo timepanel = new YBPTimeInfo();
            timepanel.w = yb_timepanel.w;
            timepanel.h = yb_timepanel.h;
            Color tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.bg_color);
            timepanel.bg_color = tempcolor.ToArgb();
            timepanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_timepanel.font_name));
            timepanel.font_size = yb_timepanel.font_size;
            timepanel.font_bold = Convert.ToInt32(yb_timepanel.font_bold);
            timepanel.font_italic = Convert.ToInt32(yb_timepanel.font_italic);
            timepanel.font_underline = Convert.ToInt32(yb_timepanel.font_underline);
            timepanel.timediff_flag = Convert.ToInt32(yb_timepanel.timediff_flag);
            timepanel.timediff_hour = yb_timepanel.timediff_hour;
            timepanel.timediff_min = yb_timepanel.timediff_min;
            timepanel.singleshow = Convert.ToInt32(yb_timepanel.text_multiline);
            timepanel.alignshow = Convert.ToInt32(yb_timepanel.font_align);
            timepanel.usetxt = Convert.ToInt32(yb_timepanel.custext_enable);
            // Here the custom text goes as stored, while YB_Preview_TimePanel first converts it
            // with YB_Convert_HexString_To_Text.
            timepanel.inputtxt = Marshal.StringToHGlobalUni(yb_timepanel.custext_context);
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.custext_color);
            timepanel.inputtxtcolor = tempcolor.ToArgb();
            timepanel.useymd = Convert.ToInt32(yb_timepanel.date_enable);
            timepanel.ymdstyle = yb_timepanel.date_format_index;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.date_color);
            timepanel.ymdcolor = tempcolor.ToArgb();
            timepanel.useweek = Convert.ToInt32(yb_timepanel.week_enable);
            timepanel.weekstyle = yb_timepanel.week_format_index;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.week_color);
            timepanel.weekcolor = tempcolor.ToArgb();
            // Date, week and clock-time units each carry their own enable flag, style index and
            // color, so any of them can be switched off on its own.
            timepanel.usehns = Convert.ToInt32(yb_timepanel.time_enable);
            timepanel.hnsstyle = yb_timepanel.time_format_index;
            timepanel.hnscolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.time_color).ToArgb();
            // The result size fields are set to zero before the call.
            timepanel.reslt_w = 0;
            timepanel.reslt_h = 0;
            timepanel.bg_picout = Marshal.StringToHGlobalUni(bgpngfile);
            timepanel.res_file = Marshal.StringToHGlobalUni(matrixfile);
            timepanel.transparent = 0x01;
            timepanel.transparentcolor = timepanel.bg_color;
            YBObjPreview.YB_Led_Get_TimePanel_Matrix_PNG(timepanel);
        }
        //时间面板得到显示日月模式列表
        public String[] YB_Get_TimePanel_YMD_Format()
        {
            String[] flist = new String[0];
            // The list is whatever the library returns; the empty array created above is replaced
            // by it.
            flist = YBObjPreview.YB_Led_Get_TimePanel_YMD_List();
            return flist;
        }
        //时间面板得到显示时间模式列表
        public string[] YB_Get_TimePanel_HMS_Format()
        {
            String[] flist = new String[0];
            // Same pattern as the date list: the library's array is returned unchanged.
            flist = YBObjPreview.YB_Led_Get_TimePanel_HMS_List();
            return flist;
        }
        //时间面板得到显示星期模式列表
        public string[] YB_Get_TimePanel_Week_Format()
        {
            String[] flist = new String[0];
            // Same pattern again, for the week names.
            flist = YBObjPreview.YB_Led_Get_TimePanel_Week_List();
            return flist;
        }
        //倒计时面板转换成位图
        public void YB_Get_CountDownPanel_Matrix_PNG(YBCountDownPanel yb_countdownpanel, String bgpngfile, String matrixfile)
        {
            // Builds the countdown structure for the matrix file; counter and custom-text
            // positions and the time offset are fixed at zero here, while the countdown preview
            // sends the panel's stored positions.
            YBPCountDownInfo countdownpanel = new YBPCountDownInfo();
            countdownpanel.w = yb_countdownpanel.w;
            countdownpanel.h = yb_countdownpanel.h;
            Color tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.bg_color);
            countdownpanel.bg_color = tempcolor.ToArgb();
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.font_color);
            countdownpanel.font_color = tempcolor.ToArgb();
            countdownpanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_countdownpanel.font_name));
            countdownpanel.font_size = yb_countdownpanel.font_size;
            countdownpanel.font_bold = Convert.ToInt32(yb_countdownpanel.font_bold);
            countdownpanel.font_italic = Convert.ToInt32(yb_countdownpanel.font_italic);
            countdownpanel.font_underline = Convert.ToInt32(yb_countdownpanel.font_underline);
            countdownpanel.singleshow = Convert.ToInt32(yb_countdownpanel.text_multiline);
            countdownpanel.alignshow = Convert.ToInt32(yb_countdownpanel.font_align);
            countdownpanel.time_flag = Convert.ToInt32(yb_countdownpanel.time_flag);
            countdownpanel.count_x = 0;
            countdownpanel.count_y = 0;
            countdownpanel.add_enable = Convert.ToInt32(yb_countdownpanel.add_enable);
            countdownpanel.unit_enable = Convert.ToInt32(yb_countdownpanel.unit_enable);
            countdownpanel.dayunit_enable = Convert.ToInt32(yb_countdownpanel.dayunit_enable);
            countdownpanel.day_width = yb_countdownpanel.day_width;
            // Unit texts go as stored; the preview path converts each one with
            // YB_Convert_HexString_To_Text first.
            countdownpanel.dayunit_text = Marshal.StringToHGlobalUni(yb_countdownpanel.dayunit_text);
            countdownpanel.hourunit_enable = Convert.ToInt32(yb_countdownpanel.hourunit_enable);
            countdownpanel.hour_width = yb_countdownpanel.hour_width;
            countdownpanel.hourunit_text = Marshal.StringToHGlobalUni(yb_countdownpanel.hourunit_text);
            countdownpanel.minunit_enable = Convert.ToInt32(yb_countdownpanel.minunit_enable);
            countdownpanel.min_width = yb_countdownpanel.min_width;
            countdownpanel.minunit_text = Marshal.StringToHGlobalUni(yb_countdownpanel.minunit_text);
            countdownpanel.secunit_enable = Convert.ToInt32(yb_countdownpanel.secunit_enable);
            countdownpanel.sec_width = yb_countdownpanel.sec_width;
            countdownpanel.secunit_text = Marshal.StringToHGlobalUni(yb_countdownpanel.secunit_text);
            // Target date and time travel as strings; how they are parsed is up to the library.
            countdownpanel.target_date = Marshal.StringToHGlobalUni(yb_countdownpanel.target_date);
            countdownpanel.target_time = Marshal.StringToHGlobalUni(yb_countdownpanel.target_time);
            countdownpanel.custext_enable = Convert.ToInt32(yb_countdownpanel.custext_enable);
            countdownpanel.custext_x = 0;
            countdownpanel.custext_y = 0;
            countdownpanel.custext_color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.custext_color).ToArgb();
            countdownpanel.custext_content = Marshal.StringToHGlobalUni(yb_countdownpanel.custext_content);
            countdownpanel.timediff_flag = 0;
            countdownpanel.timediff_hour = 0;
            countdownpanel.timediff_min = 0;
            countdownpanel.bg_picout = Marshal.StringToHGlobalUni(bgpngfile);
            countdownpanel.res_file = Marshal.StringToHGlobalUni(matrixfile);
            countdownpanel.transparent = 0x01;
            countdownpanel.transparentcolor = countdownpanel.bg_color;
            YBObjPreview.YB_Led_Get_CountDownPanel_Matrix_PNG(countdownpanel);
        }
        //农历面板转换成位图
        public void YB_Get_LuarPanel_Matrix_PNG(YBLuarPanel yb_luarpanel, String bgpngfile, String matrixfile)
        {
            // Builds the lunar structure; the three enable fields are assigned as they are, with
            // no Convert.ToInt32, unlike the other flags.
            YBPLuarInfo luarpanel = new YBPLuarInfo();
            luarpanel.w = yb_luarpanel.w;
            luarpanel.h = yb_luarpanel.h;
            Color tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_luarpanel.bg_color);
            luarpanel.bg_color = tempcolor.ToArgb();
            luarpanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_luarpanel.font_name));
            luarpanel.font_size = yb_luarpanel.font_size;
            luarpanel.font_bold = Convert.ToInt32(yb_luarpanel.font_bold);
            luarpanel.font_italic = Convert.ToInt32(yb_luarpanel.font_italic);
            luarpanel.font_underline = Convert.ToInt32(yb_luarpanel.font_underline);
            luarpanel.timediff_flag = Convert.ToInt32(yb_luarpanel.timediff_flag);
            luarpanel.timediff_hour = yb_luarpanel.timediff_hour;
            luarpanel.timediff_min = yb_luarpanel.timediff_min;
            luarpanel.singleshow = Convert.ToInt32(yb_luarpanel.text_multiline);
            luarpanel.alignshow = Convert.ToInt32(yb_luarpanel.font_align);
            luarpanel.usetxt = Convert.ToInt32(yb_luarpanel.custext_enable);
            luarpanel.inputtxt = Marshal.StringToHGlobalUni(yb_luarpanel.custext_context);
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_luarpanel.custext_color);
            luarpanel.inputtxtcolor = tempcolor.ToArgb();
            // The heavenly-stem setting fills the structure's ymd fields, the lunar date fills the
            // month fields and the solar date the solar fields.
            luarpanel.useymd = yb_luarpanel.heavenly_enable;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_luarpanel.heavenly_color);
            luarpanel.ymdcolor = tempcolor.ToArgb();
            luarpanel.usemonth = yb_luarpanel.luar_enable;
            tempcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_luarpanel.luar_color);
            luarpanel.monthcolor = tempcolor.ToArgb();
            luarpanel.usesolar = yb_luarpanel.solar_enable;
            luarpanel.solarcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_luarpanel.solar_color).ToArgb();
            luarpanel.reslt_w = 0;
            luarpanel.reslt_h = 0;
            luarpanel.bg_picout = Marshal.StringToHGlobalUni(bgpngfile);
            luarpanel.res_file = Marshal.StringToHGlobalUni(matrixfile);
            luarpanel.transparent = 0x01;
            luarpanel.transparentcolor = luarpanel.bg_color;
            YBObjPreview.YB_Led_Get_LuarPanel_Matrix_PNG(luarpanel);
        }
        //预览文字面板
        public void YB_Preview_TextPanel(int showstyle, int modestyle, string txtfile, int x, int y, int width, int height, Control ctrl)
        {
            // Forwards every argument unchanged; no structure is built for text panels.
            YBObjPreview.YB_Led_Preview_TextPanel(showstyle, modestyle, txtfile, x, y, width, height, ctrl);
        }
        //将文本文件转成位图
        public int YB_Preview_TextToPic(string picpath, string txtfile, int filestyle, int showfunc, int width, int height, int picstyle, int blanknum)
        {
            // The library's int result is returned unchanged; its meaning is defined there.
            int ret = YBObjPreview.YB_Led_Preview_TextToPic(picpath, txtfile, filestyle, showfunc, width, height, picstyle, blanknum);
            return ret;
        }
        //视频转换函数
        public bool YB_Video_Convert(YB_EncodeConvet_Info encodeconvert_info)
        {
            // Copies the paths as unmanaged strings and the numeric video and audio settings one
            // to one.
            YBPEncode_Info convert_info = new YBPEncode_Info();
            convert_info.apppath = Marshal.StringToHGlobalUni(encodeconvert_info.apppath);
            convert_info.srcname = Marshal.StringToHGlobalUni(encodeconvert_info.srcname);
            convert_info.dstname = Marshal.StringToHGlobalUni(encodeconvert_info.dstname);
            convert_info.Video_w = encodeconvert_info.Video_w;
            convert_info.Video_h = encodeconvert_info.Video_h;
            convert_info.Video_codec = encodeconvert_info.Video_codec;
            convert_info.Video_bitrate = encodeconvert_info.Video_bitrate;
            convert_info.Video_FPS = encodeconvert_info.Video_FPS;
            convert_info.Video_Size = encodeconvert_info.Video_Size;
            convert_info.Video_AspectRatio = encodeconvert_info.Video_AspectRatio;
            convert_info.Video_Strecth = encodeconvert_info.Video_Strecth;
            convert_info.Video_Container = encodeconvert_info.Video_Container;
            convert_info.Audio_codec = encodeconvert_info.Audio_codec;
            convert_info.Audio_bitrate = encodeconvert_info.Audio_bitrate;
            convert_info.Audio_Channels = encodeconvert_info.Audio_Channels;
            convert_info.Audio_SampleRate = encodeconvert_info.Audio_SampleRate;
            // The library's success flag is returned unchanged.
            bool flag = YBObjPreview.YB_Led_Video_Convert(convert_info);
            return flag;
        }
        //获取视频转换进度
        public int YB_Video_Convert_Progress()
        {
            // The library's progress value is returned as is; its scale is defined by the library.
            int prss = YBObjPreview.YB_Led_VideoConvert_Progress();
            return prss;
        }
        //获取Logo图片信息
        public bool YB_Preview_Get_LogoFile(YB_Logo_Info logo_info)
        {
            // Copies the source picture path, the logo path, the position mode and the logo
            // rectangle into the library structure.
            YBPEncodeLogo_Info logoinfo = new YBPEncodeLogo_Info();
            logoinfo.picpath = Marshal.StringToHGlobalUni(logo_info.picpath);
            logoinfo.logopath = Marshal.StringToHGlobalUni(logo_info.logopath);
            logoinfo.PositionMode = logo_info.PositionMode;
            logoinfo.LogoW = logo_info.LogoW;
            logoinfo.LogoH = logo_info.LogoH;
            logoinfo.LogoX = logo_info.LogoX;
            logoinfo.LogoY = logo_info.LogoY;
            bool flag = YBObjPreview.YB_Led_Preview_Get_LogoFile(logoinfo);
            return flag;
        }
        //时间面板预览: 位图, 各显示单元的位置, 以及内容需要的大小
        public Bitmap YB_Preview_TimePanel(YBTimePanel yb_timepanel, int firstadd, out YBTimePanel_Unit[] yb_time_units, out Size yb_panel_size)
        {
            // The settings go to the library as for the matrix file; the units it lays out come
            // back as strings. firstadd is for the caller: the library sizes the content either way.
            YBPTimeInfo timepanel = new YBPTimeInfo();
            timepanel.w = yb_timepanel.w;
            timepanel.h = yb_timepanel.h;
            timepanel.bg_color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.bg_color).ToArgb();
            timepanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_timepanel.font_name));
            timepanel.font_size = yb_timepanel.font_size;
            timepanel.font_bold = Convert.ToInt32(yb_timepanel.font_bold);
            timepanel.font_italic = Convert.ToInt32(yb_timepanel.font_italic);
            timepanel.font_underline = Convert.ToInt32(yb_timepanel.font_underline);
            timepanel.timediff_flag = Convert.ToInt32(yb_timepanel.timediff_flag);
            timepanel.timediff_hour = yb_timepanel.timediff_hour;
            timepanel.timediff_min = yb_timepanel.timediff_min;
            timepanel.singleshow = Convert.ToInt32(yb_timepanel.text_multiline);
            timepanel.alignshow = Convert.ToInt32(yb_timepanel.font_align);
            timepanel.usetxt = Convert.ToInt32(yb_timepanel.custext_enable);
            timepanel.inputtxt = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_timepanel.custext_context));
            timepanel.inputtxtcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.custext_color).ToArgb();
            timepanel.useymd = Convert.ToInt32(yb_timepanel.date_enable);
            timepanel.ymdstyle = yb_timepanel.date_format_index;
            timepanel.ymdcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.date_color).ToArgb();
            timepanel.useweek = Convert.ToInt32(yb_timepanel.week_enable);
            timepanel.weekstyle = yb_timepanel.week_format_index;
            timepanel.weekcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.week_color).ToArgb();
            timepanel.usehns = Convert.ToInt32(yb_timepanel.time_enable);
            timepanel.hnsstyle = yb_timepanel.time_format_index;
            timepanel.hnscolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_timepanel.time_color).ToArgb();
            // No output files are named; the image comes back through the out parameter instead.
            timepanel.bg_picout = Marshal.StringToHGlobalUni("");
            timepanel.res_file = Marshal.StringToHGlobalUni("");
            timepanel.transparent = 0x01;
            timepanel.transparentcolor = timepanel.bg_color;

            Bitmap bmp;
            YBPTimeUnit[] units;
            YBObjPreview.YB_Led_Preview_TimePanel(timepanel, out bmp, out units);
            // A null unit array from the library gives a zero-length result, so the loop is
            // skipped and callers always get an array rather than null.
            yb_time_units = new YBTimePanel_Unit[units == null ? 0 : units.Length];
            for (int i = 0; i < yb_time_units.Length; i++)
            {
                yb_time_units[i] = new YBTimePanel_Unit();
                // Every numeric unit field is turned into a string with ToString; the library's
                // style field becomes the unit's type, and table is copied without conversion.
                yb_time_units[i].x = units[i].x.ToString();
                yb_time_units[i].y = units[i].y.ToString();
                yb_time_units[i].w = units[i].w.ToString();
                yb_time_units[i].h = units[i].h.ToString();
                yb_time_units[i].align_h = units[i].align_h.ToString();
                yb_time_units[i].align_v = units[i].align_v.ToString();
                yb_time_units[i].type = units[i].style.ToString();
                yb_time_units[i].color = units[i].color.ToString();
                yb_time_units[i].mode = units[i].mode.ToString();
                yb_time_units[i].table = units[i].table;
            }
            // Without a bitmap the size falls back to the panel's own size; a 64 by 32 panel then
            // reports Size(64, 32).
            yb_panel_size = bmp != null ? bmp.Size : new Size(yb_timepanel.w, yb_timepanel.h);
            return bmp;
        }
        //倒计时面板预览; 库排好的计时和自定义文本位置写回面板
        public Bitmap YB_Preview_CountDownPanel(ref YBCountDownPanel yb_countdownpanel, int firstadd)
        {
            // Same fields as the countdown matrix path, except that the stored counter and
            // custom-text positions are sent and all texts are hex-decoded first.
            YBPCountDownInfo countdownpanel = new YBPCountDownInfo();
            countdownpanel.w = yb_countdownpanel.w;
            countdownpanel.h = yb_countdownpanel.h;
            countdownpanel.bg_color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.bg_color).ToArgb();
            countdownpanel.font_color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.font_color).ToArgb();
            countdownpanel.font_name = Marshal.StringToHGlobalUni(GetFontName(yb_countdownpanel.font_name));
            countdownpanel.font_size = yb_countdownpanel.font_size;
            countdownpanel.font_bold = Convert.ToInt32(yb_countdownpanel.font_bold);
            countdownpanel.font_italic = Convert.ToInt32(yb_countdownpanel.font_italic);
            countdownpanel.font_underline = Convert.ToInt32(yb_countdownpanel.font_underline);
            countdownpanel.singleshow = Convert.ToInt32(yb_countdownpanel.text_multiline);
            countdownpanel.alignshow = Convert.ToInt32(yb_countdownpanel.font_align);
            countdownpanel.count_x = yb_countdownpanel.count_x;
            countdownpanel.count_y = yb_countdownpanel.count_y;
            countdownpanel.add_enable = Convert.ToInt32(yb_countdownpanel.add_enable);
            countdownpanel.unit_enable = Convert.ToInt32(yb_countdownpanel.unit_enable);
            countdownpanel.time_flag = Convert.ToInt32(yb_countdownpanel.time_flag);
            countdownpanel.day_width = yb_countdownpanel.day_width;
            countdownpanel.dayunit_enable = Convert.ToInt32(yb_countdownpanel.dayunit_enable);
            countdownpanel.dayunit_text = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.dayunit_text));
            countdownpanel.hour_width = yb_countdownpanel.hour_width;
            countdownpanel.hourunit_enable = Convert.ToInt32(yb_countdownpanel.hourunit_enable);
            countdownpanel.hourunit_text = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.hourunit_text));
            countdownpanel.min_width = yb_countdownpanel.min_width;
            countdownpanel.minunit_enable = Convert.ToInt32(yb_countdownpanel.minunit_enable);
            countdownpanel.minunit_text = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.minunit_text));
            countdownpanel.sec_width = yb_countdownpanel.sec_width;
            countdownpanel.secunit_enable = Convert.ToInt32(yb_countdownpanel.secunit_enable);
            countdownpanel.secunit_text = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.secunit_text));
            countdownpanel.target_date = Marshal.StringToHGlobalUni(yb_countdownpanel.target_date);
            countdownpanel.target_time = Marshal.StringToHGlobalUni(yb_countdownpanel.target_time);
            countdownpanel.custext_enable = Convert.ToInt32(yb_countdownpanel.custext_enable);
            countdownpanel.custext_x = yb_countdownpanel.custext_x;
            countdownpanel.custext_y = yb_countdownpanel.custext_y;
            countdownpanel.custext_color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_countdownpanel.custext_color).ToArgb();
            countdownpanel.custext_content = Marshal.StringToHGlobalUni(YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.custext_content));

            Bitmap bmp;
            int count_x, count_y, custext_x, custext_y;
            // The library returns the image together with the counter and custom-text positions it
            // laid out.
            YBObjPreview.YB_Led_Preview_CountDownPanel(countdownpanel, out bmp, out count_x, out count_y, out custext_x, out custext_y);
            // The positions are written back through the ref parameter, so the caller's panel
            // holds the laid-out values and sends them on its next preview.
            yb_countdownpanel.count_x = count_x;
            yb_countdownpanel.count_y = count_y;
            yb_countdownpanel.custext_x = custext_x;
            yb_countdownpanel.custext_y = custext_y;
            return bmp;
        }
        //农历面板预览: 公历日期和时间经时间面板的渲染画出, 农历行不画
        public Bitmap YB_Preview_LuarPanel(ref YBLuarPanel yb_luarpanel, int firstadd)
        {
            // Copies the fields the lunar panel shares with a time panel; the heavenly, lunar and
            // solar fields are not copied, so the time renderer never sees them.
            YBTimePanel timepanel = new YBTimePanel();
            timepanel.w = yb_luarpanel.w;
            timepanel.h = yb_luarpanel.h;
            timepanel.bg_color = yb_luarpanel.bg_color;
            timepanel.font_name = yb_luarpanel.font_name;
            timepanel.font_size = yb_luarpanel.font_size;
            timepanel.font_bold = yb_luarpanel.font_bold;
            timepanel.font_italic = yb_luarpanel.font_italic;
            timepanel.font_underline = yb_luarpanel.font_underline;
            timepanel.timediff_flag = yb_luarpanel.timediff_flag;
            timepanel.timediff_hour = yb_luarpanel.timediff_hour;
            timepanel.timediff_min = yb_luarpanel.timediff_min;
            timepanel.text_multiline = yb_luarpanel.text_multiline;
            timepanel.font_align = yb_luarpanel.font_align;
            timepanel.custext_enable = yb_luarpanel.custext_enable;
            timepanel.custext_context = yb_luarpanel.custext_context;
            timepanel.custext_color = yb_luarpanel.custext_color;
            timepanel.date_enable = yb_luarpanel.date_enable;
            timepanel.date_color = yb_luarpanel.date_color;
            timepanel.date_format_index = yb_luarpanel.date_format_index;
            timepanel.time_enable = yb_luarpanel.time_enable;
            timepanel.time_color = yb_luarpanel.time_color;
            timepanel.time_format_index = yb_luarpanel.time_format_index;
            // The week unit is forced off, so only the custom text, date and clock time can
            // appear.
            timepanel.week_enable = "0";
            YBTimePanel_Unit[] units;
            Size size;
            // The unit layout and size are discarded and only the bitmap is returned; the lunar
            // panel passed by ref is not changed.
            return YB_Preview_TimePanel(timepanel, firstadd, out units, out size);
        }
        //时钟面板预览; 库不给出单元布局, 单元为空
        public Bitmap YB_Preview_ClockPanel(ref YBClockPanel yb_clockpanel, int custext_center, out YBClockPanel_Unit[] yb_clock_units)
        {
            // The structure matches the clock matrix path; the empty output paths leave the image
            // to come back in memory.
            YBPClockInfo clockpanel = YB_Get_YBPClockInfo(yb_clockpanel, "", "");
            Bitmap bmp;
            YBObjPreview.YB_Led_Preivew_ClockPanel(clockpanel, out bmp);
            // The library gives no unit layout for clocks, so an empty array is returned rather
            // than null.
            yb_clock_units = new YBClockPanel_Unit[0];
            return bmp;
        }
        //文本文件预览
        public Bitmap YB_Preview_TextFile(int showstyle, string txtfile, int width, int height)
        {
            Bitmap bmp;
            // The bitmap comes from the library; this method adds nothing to it.
            YBObjPreview.YB_Led_Preview_TextFile(showstyle, txtfile, width, height, out bmp);
            return bmp;
        }
        //重新绘制最近的文本
        public Bitmap YB_Preview_Refresh_TxtImage(int showstyle)
        {
            Bitmap bmp;
            // Asks the library to redraw its most recent text with the given show style and
            // returns that image.
            YBObjPreview.YB_Led_Preview_RefreshTxtImage(showstyle, out bmp);
            return bmp;
        }
        //预览感知面板
        public Bitmap YB_Preview_SensorPanel(ref YBSensorPanel yb_sensorpanel, int firstadd)
        {

            Bitmap bitmap = null;
            // These suffixes are also searched for in the composed string later, to decide whether
            // the unit is drawn separately.
            string DegreeCentigrade = "℃";
            string DegreeFahrenheit = "℉";
            string HumidityPercent = "%RH";
            string SoundDecibel = "dB";
            string LightCandela = "nit";

            // The font is built from the panel settings; FontFamily throws ArgumentException when
            // no installed family has that name.
            FontFamily fontFamily = new FontFamily(GetFontName(yb_sensorpanel.font_name));
            FontStyle fontStyle = FontStyle.Regular;
            if (yb_sensorpanel.font_bold == "1")
            {
                fontStyle = fontStyle | FontStyle.Bold;
            }
            if (yb_sensorpanel.font_italic == "1")
            {
                fontStyle = fontStyle | FontStyle.Italic;
            }
            if (yb_sensorpanel.font_underline == "1")
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }
            // Each style flag counts only when it is exactly "1"; any other string leaves that
            // style off.
            Font font = new Font(fontFamily, (float)yb_sensorpanel.font_size, fontStyle);
            // 获取字符串拥有的大小
            Color c = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_sensorpanel.normalcolor);
            string custext = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_sensorpanel.custext_context);
            double sensorvalue = 0.0;
            // The shown value starts at zero and only the correction is added, in tenths: a
            // correction of 235 gives about 23.5.
            sensorvalue += Convert.ToDouble(yb_sensorpanel.correction * 0.1);

            // significantDigits becomes a fixed-point format string; with 1, "f1" turns 23.5 into
            // "23.5" using the current culture's decimal separator.
            string significantFormat = string.Format("f{0}", yb_sensorpanel.significantDigits);
            string tempString = sensorvalue.ToString(significantFormat);

            String sensorValueString = tempString;
            // Temperature adds ℃ for unit_index 0 and ℉ for 1, and nothing for any other index;
            // humidity, noise and light add their fixed suffixes, and any other panel type adds
            // none.
            if (yb_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                switch (yb_sensorpanel.unit_index)
                {
                    case 0:
                        sensorValueString += DegreeCentigrade;
                        break;
                    case 1:
                        sensorValueString += DegreeFahrenheit;
                        break;
                    default:
                        break;
                }
            }
            else if (yb_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                sensorValueString += HumidityPercent;
            }
            else if (yb_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                sensorValueString += SoundDecibel;
            }
            else if (yb_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                sensorValueString += LightCandela;
            }

            String showStr = "";
            // The decoded custom text is prefixed only when custext_enable is exactly "1".
            if (yb_sensorpanel.custext_enable == "1")
            {
                showStr = custext + sensorValueString;
            }
            else
            {
                showStr = sensorValueString;
            }

            //检查显示的内容。作宽度修改
            int maxIndex = yb_sensorpanel.value_width;
            // Fits the string to exactly value_width characters: "23.5℃" with width 8 becomes
            // "23.5℃" plus three spaces, and with width 3 becomes "23.", which cuts the unit off.
            if (showStr.Length < maxIndex)
            {
                showStr = showStr.PadRight(maxIndex, ' ');//不足补空格
            }
            else
            {
                showStr = showStr.Substring(0, maxIndex);//截断
            }

            // This first bitmap uses the panel size and is replaced below; a zero width or height
            // makes the Bitmap constructor throw ArgumentException.
            bitmap = new Bitmap(yb_sensorpanel.w, yb_sensorpanel.h);
            Graphics g = Graphics.FromImage(bitmap);

            Size strSize = TextRenderer.MeasureText(showStr, font);
            // The measured text size overwrites the panel's width and height through the ref
            // parameter, so the caller sees the panel resized to its content.
            yb_sensorpanel.w = strSize.Width;
            yb_sensorpanel.h = strSize.Height;
            bitmap = new Bitmap(yb_sensorpanel.w, yb_sensorpanel.h);
            g = Graphics.FromImage(bitmap);
            Pen p = new Pen(c);

            //进行温度的精度判断
            if (showStr.Contains(DegreeCentigrade) || showStr.Contains(DegreeFahrenheit) || showStr.Contains(HumidityPercent) ||
                showStr.Contains(SoundDecibel) || showStr.Contains(LightCandela))
            {
                // Removing the number from value-plus-unit leaves just the unit, "23.5℃" giving
                // "℃".
                String showStrSpliceUnit = sensorValueString.Replace(tempString, "");

                Size unitStrSize = TextRenderer.MeasureText(showStrSpliceUnit, font);

                // Padding spaces are removed before measuring, so the unit's x position is the
                // unpadded text width minus the unit width, both measured at full font size.
                Size showStrSize = TextRenderer.MeasureText(showStr.Replace(" ", ""), font);
                int showStrPorit = showStrSize.Width - unitStrSize.Width;

                // The number part is rebuilt without the unit and without padding or truncation,
                // so it is drawn at its natural length.
                if (yb_sensorpanel.custext_enable == "1")
                {
                    showStr = custext + tempString;
                }
                else
                {
                    showStr = tempString;
                }

                TextRenderer.DrawText(g, showStr, font, new Rectangle(0, 0, yb_sensorpanel.w, yb_sensorpanel.h), c, TextFormatFlags.NoPadding);

                // The unit font is font_size scaled by unit_scale percent and truncated to an int:
                // size 20 at 60 gives 12, at 55 gives 11; a result of 0 is rejected by the Font
                // constructor.
                int unitFontSize = (int)(yb_sensorpanel.font_size * (yb_sensorpanel.unit_scale / 100.0));
                font = new Font(fontFamily, (float)unitFontSize, fontStyle);
                // The unit is drawn at the smaller font inside a box measured at the full font,
                // starting where the number ends.
                TextRenderer.DrawText(g, showStrSpliceUnit, font, new Rectangle(showStrPorit, 0, unitStrSize.Width, unitStrSize.Height), c, TextFormatFlags.NoPadding);

            }
            else
            {
                // Without a recognised unit the whole fitted string is drawn once at the panel
                // font.
                TextRenderer.DrawText(g, showStr, font, new Rectangle(0, 0, yb_sensorpanel.w, yb_sensorpanel.h), c, TextFormatFlags.NoPadding);
            }
            // Only the Graphics is released; the caller owns the returned bitmap.
            g.Dispose();
            g = null;
            return bitmap;
        }

        //获得感知面板字体的精度信息
        public Rectangle YB_Get_SensorPanel_FontUnit_MaxtriInfo(string filename, YBSensorPanel sensorpanel)
        {

            string DegreeCentigrade = "℃";
            string DegreeFahrenheit = "℉";
            string HumidityPercent = "%RH";
            string SoundDecibel = "dB";
            string LightCandela = "nit";

            int mwitdh;
            int mheight;
            Rectangle rect = new Rectangle();

            // Font construction matches the preview: flags count only when exactly "1", and an
            // empty font name becomes the default.
            FontFamily fontFamily = new FontFamily(GetFontName(sensorpanel.font_name));
            FontStyle fontStyle = FontStyle.Regular;
            if (sensorpanel.font_bold == "1")
            {
                fontStyle = fontStyle | FontStyle.Bold;
            }
            if (sensorpanel.font_italic == "1")
            {
                fontStyle = fontStyle | FontStyle.Italic;
            }
            if (sensorpanel.font_underline == "1")
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }
            Font font = new Font(fontFamily, (float)sensorpanel.font_size, fontStyle);
            // 获取字符串拥有的大小
            Color c = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.normalcolor);
            string custext = YBLedFormPubMethod.YB_Convert_HexString_To_Text(sensorpanel.custext_context);
            double sensorvalue = 0.0;
            sensorvalue += Convert.ToDouble(sensorpanel.correction * 0.1);

            //检查精度
            string significantFormat = string.Format("f{0}", sensorpanel.significantDigits);
            // tempString holds the formatted correction value, and sensorValueString starts as a
            // copy of it.
            string tempString = sensorvalue.ToString(significantFormat);            String sensorValueString = tempString;
            if (sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                // For temperature the unit symbol joins tempString itself, so it is part of
                // showStr and of the returned rectangle's width.
                switch (sensorpanel.unit_index)
                {
                    case 0:
                        tempString += DegreeCentigrade;
                        break;
                    case 1:
                        tempString += DegreeFahrenheit;
                        break;
                    default:
                        break;
                }
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                sensorValueString += HumidityPercent;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                sensorValueString += SoundDecibel;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                sensorValueString += LightCandela;
            }

            String showStr = "";
            // The custom text is prefixed only when custext_enable is exactly "1", as in the
            // preview.
            if (sensorpanel.custext_enable == "1")
            {
                showStr = custext + tempString;
            }
            else
            {
                showStr = tempString;
            }

            //检查显示的内容。作宽度修改
            int maxIndex = sensorpanel.value_width;
            // Same fitting rule as the preview: padded with spaces up to value_width or cut down
            // to it.
            if (showStr.Length < maxIndex)
            {
                showStr = showStr.PadRight(maxIndex, ' ');//不足补空格
            }
            else
            {
                showStr = showStr.Substring(0, maxIndex);//截断
            }
            Bitmap bitmap = new Bitmap(sensorpanel.w, sensorpanel.h);
            Graphics g = Graphics.FromImage(bitmap);

            SizeF strSize = g.MeasureString(showStr, font);
            mwitdh = (int)Math.Ceiling(strSize.Width);
            mheight = (int)Math.Ceiling(strSize.Height);

            // The TextRenderer measurement sets the size of the image that gets saved.
            Size strSize2 = TextRenderer.MeasureText(showStr, font);

            mwitdh = strSize2.Width;
            mheight = strSize2.Height;

            bitmap = new Bitmap(mwitdh, mheight);
            g = Graphics.FromImage(bitmap);
            Pen p = new Pen(c);

            SizeF strSize3 = g.MeasureString(tempString, font);
            rect.Width = (int)Math.Ceiling(strSize3.Width);
            rect.Height = (int)Math.Ceiling(strSize3.Height);

            Size strSize5 = TextRenderer.MeasureText(tempString, font);
            // The rectangle takes the TextRenderer size of the value string alone, with its unit
            // for temperature panels.
            rect.Width = strSize5.Width;
            rect.Height = strSize5.Height;

            // The x offset depends on whether the decoded custom text is empty, while drawing
            // below depends on custext_enable; the two can differ.
            if (custext == "")
            {
                rect.X = 0;
                rect.Y = 0;
            }
            else
            {
                // All spaces are removed before measuring, including any inside the custom text;
                // if "T:23.5℃" measures 40 and "23.5℃" measures 25, the value starts at x = 15.
                Size strSize4 = TextRenderer.MeasureText(showStr.Replace(" ", ""), font);
                rect.X = strSize4.Width - strSize5.Width;
                rect.Y = 0;
            }

            if (sensorpanel.custext_enable == "1")
            {
                // Only the custom text is drawn, so the saved image holds the label and leaves the
                // value area for whoever uses the returned rectangle.
                TextRenderer.DrawText(g, custext, font, new Rectangle(0, 0, strSize2.Width, strSize2.Height), c, TextFormatFlags.NoPadding);
            }

            // The PNG is written to the given path before the Graphics and bitmap are released.
            bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Png);

            g.Clear(Color.Transparent);
            g.Dispose();
            g = null;
            bitmap.Dispose();
            bitmap = null;
            return rect;
        }

        /// <summary>
        /// Renders one glyph or unit text of the sensor font into a PNG and returns the encoded PNG
        /// bytes; its width comes from how much narrower the sample string gets without that text.
        /// </summary>
        public byte[] YB_Get_FontModel_MaxtriInfo(FileStream fs, YBSensorPanel sensorpanel, string text, Color color)
        {

            int mwitdh;
            int mheight;
            FontFamily fontFamily = new FontFamily(GetFontName(sensorpanel.font_name));
            FontStyle fontStyle = FontStyle.Regular;
            if (sensorpanel.font_bold == "1")
            {
                fontStyle = fontStyle | FontStyle.Bold;
            }
            if (sensorpanel.font_italic == "1")
            {
                fontStyle = fontStyle | FontStyle.Italic;
            }
            if (sensorpanel.font_underline == "1")
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }

            Font font = new Font(fontFamily, (float)sensorpanel.font_size, fontStyle);
            // This sample string holds every digit, sign and unit a sensor value can show, and
            // each measured text is expected to be part of it.
            string showstr = "0123456789.+-℃℉%RHdBnit";

            Bitmap bitmap = new Bitmap(sensorpanel.w, sensorpanel.h);
            Graphics g = Graphics.FromImage(bitmap);
            SizeF strSize = g.MeasureString(showstr, font);
            Size strSize2 = TextRenderer.MeasureText(showstr, font);

            // Every occurrence of text is removed; a text not in the sample leaves both widths
            // equal, giving a width of 0 that the Bitmap constructor rejects.
            showstr = showstr.Replace(text, "");
            SizeF strSize1 = g.MeasureString(showstr, font);
            Size strSize4 = TextRenderer.MeasureText(showstr, font);
            mwitdh = ((int)Math.Ceiling((double)(strSize.Width - strSize1.Width))) + 2;
            mheight = (int)strSize.Height;
            // The glyph width is the full sample width minus the width without the text: if the
            // sample measures 300 and without "5" measures 288, the glyph gets 12 pixels.
            mwitdh = strSize2.Width - strSize4.Width;
            // The decimal point gets 2 pixels less than its measured difference.
            if (text == ".")
            {
                mwitdh -= 2;
            }
            // Every glyph image takes the height of the whole sample, so all glyphs of one font
            // share the same height.
            mheight = strSize2.Height;
            bitmap = new Bitmap(mwitdh, mheight);
            g = Graphics.FromImage(bitmap);
            Pen p = new Pen(color);
            // Unit texts are drawn at the unit_scale font, like the unit in the preview, but
            // inside a box sized at the full font.
            if (text == "℃" || text == "℉" || text == "%RH"
                || text == "dB" || text == "nit")
            {
                int unitFontSize = (int)(sensorpanel.font_size * (sensorpanel.unit_scale / 100.0));
                font = new Font(fontFamily, (float)unitFontSize, fontStyle);
                TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, mwitdh, mheight), color, TextFormatFlags.NoPadding);
            }
            else
            {
                TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, mwitdh, mheight), color, TextFormatFlags.NoPadding);
            }

            // A unique temporary file name is built in the user's temp folder. Any file
            // already there with that name is removed first.
            String pngpath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            if (File.Exists(pngpath))
            {
                File.Delete(pngpath);
            }

            // The image is encoded to a temporary PNG so its bytes can be read back below.
            bitmap.Save(pngpath, System.Drawing.Imaging.ImageFormat.Png);
            Thread.Sleep(50);

            g.Dispose();
            g = null;
            bitmap.Dispose();
            bitmap = null;

            // The file is read into an array as long as the file, and the temporary file is
            // deleted, so the caller gets encoded PNG bytes rather than raw pixels.
            FileStream fss = new FileStream(pngpath, FileMode.Open, FileAccess.Read);
            long fssLen = fss.Length;
            byte[] fssBits = new byte[fssLen];
            fss.Read(fssBits, 0, (int)fssLen);
            fss.Close();
            fss.Dispose();
            fss = null;
            if (File.Exists(pngpath))
            {
                File.Delete(pngpath);
            }

            return fssBits;
        }

        /// <summary>
        /// Supplies the default font "宋体" for an empty name; every method that builds a main font
        /// here passes through it.
        /// </summary>
        private String GetFontName(String fontname)
        {
            String f_n = "宋体";
            // Only the exact empty string is replaced; null or whitespace names are returned
            // unchanged.
            if (fontname == "")
            {
                return f_n;
            }
            else
            {
                return fontname;
            }
        }
    }
}
