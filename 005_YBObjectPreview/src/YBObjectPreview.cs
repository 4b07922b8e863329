/*
 * Wraps the native LED content, text-edit and encode calls in managed methods for a preview UI.
 * Most methods follow one path: copy a struct or string into unmanaged memory, call one native
 * function with its address, and read results back from that memory. When a non-zero bitmap handle
 * comes back, they copy it into a managed Bitmap and delete the handle with DeleteObject. The
 * structs are marshalled field by field in declaration order, so their layout must match the
 * native records. Each time-panel format list takes two calls, a count and then a fill into a
 * buffer of that many entries, and video conversion is started, polled for progress and stopped
 * through separate methods.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace YBObjectPreview
{
    /// <summary>
    /// LED 对象数据
    /// </summary>

    public struct YBPTimeUnitlist
    {
        /// <summary>
        /// Native record for one time unit: nine Int32 fields, 36 bytes, read from the unit buffer
        /// at base + i * 36, so entry 2 starts 72 bytes in. The fields must keep this order and
        /// size.
        /// </summary>
        public Int32 x;
        public Int32 y;
        public Int32 w;
        public Int32 h;
        public Int32 align_h;
        public Int32 align_v;
        public Int32 style;
        public Int32 color;
        public Int32 mode;
    }

    public struct YBPTimeUnit
    {
        public Int32 x;
        public Int32 y;
        public Int32 w;
        public Int32 h;
        public Int32 align_h;
        public Int32 align_v;
        public Int32 style;
        public Int32 color;
        public Int32 mode;
        /// <summary>
        /// Not part of any native record; YB_Led_Preview_TimePanel fills it from the timetable
        /// entry with the same index as the unit.
        /// </summary>
        public string table;
    }

    public struct YBPtimelist
    {
        /// <summary>
        /// Holds one pointer to a native UTF-16 string, read with PtrToStringUni. An entry is
        /// pointer-sized (4 bytes in a 32-bit process, 8 in a 64-bit one), which sets the stride of
        /// the list buffers.
        /// </summary>
        public IntPtr xname;
    }

    public struct YBPtimetablelist
    {
        /// <summary>
        /// Same single-pointer layout as YBPtimelist, used for the per-unit table strings of the
        /// time panel.
        /// </summary>
        public IntPtr xname;
    }

    public struct YBPClockInfo
    {
        /// <summary>
        /// IntPtr fields are copied by value into the unmanaged block, so whatever they point to
        /// must already be in unmanaged memory and stay valid until OpenClockfile returns.
        /// </summary>
        public Int32 w;
        public Int32 h;
        public IntPtr bg_pic;                       	// 背景图案
        public Int32 bg_color;                    		// 背景颜色

        public IntPtr font_name;			            // 时间钟 字体名称,文本日期 字体名称
        public Int32 font_size;						    // 时间钟 字体大小,文本日期 字体大小
        public Int32 font_bold;						    // 时间钟 字体粗体显示,文本日期 字体粗体显示
        public Int32 font_italic;						// 时间钟 字体斜体显示,文本日期 字体斜体显示
        public Int32 font_underline;					// 时间钟 字体下划线,文本日期 字体下划线

        public Int32 rightangle_shape;					// 直角刻度 类型
        public Int32 rightangle_width;					// 直角刻度 线条宽度
        public Int32 rightangle_color;					// 直角刻度 线条颜色

        public Int32 integral_shape;				    // 整点刻度 类型
        public Int32 integral_width;					// 整点刻度 线条宽度
        public Int32 integral_color;					// 整点刻度 线条颜色

        public Int32 minute_shape;					    // 整分刻度 类型
        public Int32 minute_width;						// 整分刻度 线条宽度
        public Int32 minute_color;						// 整分刻度 线条颜色

        public Int32 hourhand_length;					// 时针 长度
        public Int32 hourhand_width;					// 时针 宽度
        public Int32 hourhand_color;					// 时针 颜色

        public Int32 minhand_length;					// 分针 长度
        public Int32 minhand_width;						// 分针 宽度
        public Int32 minhand_color;						// 分针 颜色

        public Int32 sechand_length;					// 秒针 长度
        public Int32 sechand_width;						// 秒针 宽度
        public Int32 sechand_color;						// 秒针 颜色

        public Int32 custext_enable;					// 用户自定义 文本 使能
        public Int32 custext_x;						    // 用户自定义 文本 X 位置
        public Int32 custext_y;						    // 用户自定义 文本 Y 位置
        public IntPtr custext_font_name;				// 用户自定义 文本 字体名称
        public Int32 custext_font_size;					// 用户自定义 文本 字体大小
        public Int32 custext_font_color;				// 用户自定义 文本 字体颜色
        public Int32 custext_font_bold;					// 用户自定义 文本 字体粗体显示
        public Int32 custext_font_italic;				// 用户自定义 文本 字体斜体显示
        public Int32 custext_font_underline;			// 用户自定义 文本 字体下划线
        public IntPtr custext_content;					// 用户自定义 文本 内容

        public Int32 timediff_flag;					    // 时差补偿模式
        public Int32 timediff_hour;					    // 时差补偿小时
        public Int32 timediff_min;						// 时差补偿分钟

        public Int32 FBShowText;                        // custom text: shown, box, font, colour, content
        public Int32 FTextLabelX;
        public Int32 FTextLabelY;
        public Int32 FTextLabelW;
        public Int32 FTextLabelH;
        public IntPtr FTextFont_Name;
        public Int32 FTextFont_Size;
        public Int32 FTextFont_Color;
        public Int32 FTextFont_bold;
        public Int32 FTextFont_italic;
        public Int32 FTextFont_underline;
        public IntPtr FText;

        public Int32 FBShowDate;                        // date: shown, box, font, colour, format index
        public Int32 FDateLabelX;
        public Int32 FDateLabelY;
        public Int32 FDateLabelW;
        public Int32 FDateLabelH;
        public IntPtr FDateFont_Name;
        public Int32 FDateFont_Size;
        public Int32 FDateFont_Color;
        public Int32 FDateFont_bold;
        public Int32 FDateFont_italic;
        public Int32 FDateFont_underline;
        public Int32 FBDateStyle;

        public Int32 FBShowWeek;                        // week: shown, box, font, colour, format index
        public Int32 FWeekLabelX;
        public Int32 FWeekLabelY;
        public Int32 FWeekLabelW;
        public Int32 FWeekLabelH;
        public IntPtr FWeekFont_Name;
        public Int32 FWeekFont_Size;
        public Int32 FWeekFont_Color;
        public Int32 FWeekFont_bold;
        public Int32 FWeekFont_italic;
        public Int32 FWeekFont_underline;
        public Int32 FBWeekStyle;

        public IntPtr bg_picout;                        // PNG file the background picture is written to
        public IntPtr res_file;                         // matrix file; an empty path writes none
        public Int32 transparent;                       // 1: transparentcolor becomes transparent in the PNG
        public Int32 transparentcolor;
    };

    /// <summary>
    /// LED 数据结构
    /// </summary>
    public struct YBPCountDownInfo
    {
        /// <summary>
        /// count_x, count_y, custext_x and custext_y are read back from the unmanaged copy after
        /// OpenChrofile, so values the native side writes there reach the caller; no other field is
        /// returned.
        /// </summary>
        public Int32 w;
        public Int32 h;
        public Int32 bg_color;                      	// 背景颜色
        public Int32 font_color;                    	// 字体颜色
        public IntPtr font_name;                        // 字体名称
        public Int32 font_size;							// 字体大小
        public Int32 font_bold;							// 字体粗体显示
        public Int32 font_italic;						// 字体斜体显示
        public Int32 font_underline;					// 字体底划线
        public Int32 singleshow;				        // 单行显示
        public Int32 alignshow;							// 居中显示

        public Int32 count_x;							// 计时 X 位置
        public Int32 count_y;							// 计时 Y 位置
        public Int32 add_enable;						// 顺计时 / 倒计时 控制  使能
        public Int32 unit_enable;						// 单位显示控制 使能
        public Int32 time_flag;                         // 计时 时间格式显示

        public Int32 day_width;							// 计时天 宽度
        public Int32 dayunit_enable;					// 天单位 使能
        public IntPtr dayunit_text;						// 天单位 文本内容

        public Int32 hour_width;						// 计时小时 宽度
        public Int32 hourunit_enable;					// 小时单位 使能
        public IntPtr hourunit_text;					// 小时单位 文本内容

        public Int32 min_width;							// 计时分钟 宽度
        public Int32 minunit_enable;					// 分钟单位 使能
        public IntPtr minunit_text;						// 分钟单位 文本内容

        public Int32 sec_width;							// 计时秒 宽度
        public Int32 secunit_enable;					// 秒单位 使能
        public IntPtr secunit_text;						// 秒单位 文本内容

        public IntPtr target_date;						// 目标日期
        public IntPtr target_time;						// 目标时间

        public Int32 custext_enable;					// 用户自定义 文本 使能
        public Int32 custext_x;							// 用户自定义 文本 X 位置
        public Int32 custext_y;							// 用户自定义 文本 Y 位置
        public Int32 custext_color;						// 用户自定义 文本 字体颜色
        public IntPtr custext_content;					// 用户自定义 文本 内容

        public Int32 timediff_flag;						// 时差补偿模式
        public Int32 timediff_hour;						// 时差补偿小时
        public Int32 timediff_min;						// 时差补偿分钟

        public IntPtr bg_picout;                        // as in YBPClockInfo
        public IntPtr res_file;
        public Int32 transparent;
        public Int32 transparentcolor;
    };

    public struct YBPEncode_Info
    {
        /// <summary>
        /// YB_Led_Video_Convert checks only srcname against zero; a zero value there returns false
        /// before any native call.
        /// </summary>
        public IntPtr apppath;							// 程序路径
        public IntPtr srcname;	  						// 预览媒体文件名
        public IntPtr dstname;	  						// 输出媒体文件名
        public Int32 Video_w;	  							// 输出视频宽度  0 表示保持不变
        public Int32 Video_h;	   							// 输出视频高度  0 表示保持不变

        public Int32 Video_codec;	   						// 输出视频编码 图片序列  MPG4   mp42    H264
        public Int32 Video_bitrate;			   				// 输出媒体码率 1 - 2.5 Mbps  3 - 5.5 Mbps  8 Mbps

        public Int32 Video_FPS;		   						// 输出视频帧率  fps    0 表示 按媒体文件的帧率输出
        public Int32 Video_Size;		   					// 输出视频尺寸  1： 源分辨率   2： 标准分辨率
        public Int32 Video_AspectRatio;						// 输出视频画面比例：按媒体文件画面比率输出  2:1等比率输出  直接强制输出 1 ：1画面比率  4 ：3 画面比率   16： 9  画面比率
        public Int32 Video_Strecth;							// 输出视频画面方式： 填充目标分辨率   按比率不变形填充目标分辨率  增加黑边    去除黑边

        public Int32 Video_Container;						// 输出视频容器  0: 自动匹配 视频编码容器 1：AVI  2：MP4  3：MKV

        public Int32 Audio_codec;							// 输出音频编码     MP3   AAC not support
        public Int32 Audio_bitrate;			   				// 输出音频码率     16 KB   32KB  64KB  128KB  Not support Orig
        public Int32 Audio_Channels;			   			// 输出声道数     单声道     双声道  Not support Orign
        public Int32 Audio_SampleRate;			   			// 输出采样频率： 8、16、22.5、44.1、48kHz  Not support Orign
    }

    public struct YBPEncodeLogo_Info
    {
        public IntPtr picpath;								// 视频预览图片路径
        public IntPtr logopath;	  							// Logo 图片路径名
        public Int32 PositionMode;							// Logo图片定位方式：视频输出时 Logo 定位方式
        public Int32 LogoX;		   							// Logo图片位置X ：视频输出时 Logo 定位输出 X 坐标
        public Int32 LogoY;			   						// Logo图片位置Y ：视频输出时 Logo 定位输出 Y 坐标
        public Int32 LogoW;	  				 				// 显示Logo图片宽度 ：视频输出时 Logo 显示宽度 宽度
        public Int32 LogoH;	    	  	 					// 显示Logo图片高度 ：视频输出时 Logo 显示宽度 高度
    }

    public struct YBPPicInfo
    {
        /// <summary>
        /// Starts zeroed in unmanaged memory; OpenMediafile fills it, and the wrappers copy it back
        /// whether or not a bitmap handle came back.
        /// </summary>
        public Int32 width;									// 图片宽度
        public Int32 height;								// 图片高度
        public Int64 len;									// 图片长度
        public Int64 delay;									// 动态图片的刷新间隔时间
        public Int64 framecount;							// 动态图片的帧数
        public IntPtr encodestr;							// 图片编码信息
    };

    public struct YBPTimeInfo
    {
        /// <summary>
        /// int is Int32, so this record marshals like the other structs: fields in declaration
        /// order, pointers sized to the process.
        /// </summary>
        public int w; 		                    // 时间牌宽度
        public int h; 		                    // 时间牌高度
        public int bg_color;              // 时间牌背景颜色
        public IntPtr font_name;		    // 时间牌 字体名称
        public int font_size;			    // 字体大小
        public int font_bold;			    // 字体粗体显示
        public int font_italic;		    // 字体斜体
        public int font_underline;		    // 字体底划线
        public int timediff_flag;		    // 时差补偿模式
        public int timediff_hour;		    // 时差补偿小时
        public int timediff_min; 		    // 时差补偿分钟

        public int singleshow;			//单行显示模式
        public int alignshow;			//居中显示 1：两端对齐  2：居中  3 两侧对齐 4 四角对齐

        public int usetxt;					    // 是否显示自定义文字
        public IntPtr inputtxt;				    // 输入自定义文字
        public int inputtxtcolor;			// 自定义文字颜色
        public int useymd;					    // 是否显示年月日
        public int ymdcolor;				// 年月日显示颜色
        public int ymdstyle;				// 年月日显示格式
        public int useweek;					    // 是否显示周
        public int weekcolor;			        // 周显示颜色
        public int weekstyle;				// 周显示格式
        public int usehns;					    // 是否显示时分秒
        public int hnscolor;				// 时分秒显示颜色
        public int hnsstyle;				// 时分秒显示格式

        public int reslt_w;                     // size of the result, filled by the native side
        public int reslt_h;
        public IntPtr bg_picout;                // as in YBPClockInfo
        public IntPtr res_file;
        public int transparent;
        public int transparentcolor;
    };

    /// <summary>
    /// LED 对象效果控制及显示函数
    /// </summary>
    public class YBObjPreview
    {
        /// <summary>
        /// Calls initotherfile and discards its result.
        /// </summary>
        static public void YB_Init_Object_Preivew(Control control)
        {
            YBLed_Content_Data.initotherfile();
        }

        /// <summary>
        /// Calls freeotherfile, the counterpart of initotherfile, and discards its result.
        /// </summary>
        static public void YB_DeInit_Object_Preview()
        {
            YBLed_Content_Data.freeotherfile();
        }

        /// <summary>
        /// Reading ctrl.Handle makes WinForms create the window handle if it does not exist yet;
        /// the native result is returned unchanged.
        /// </summary>
        static public int YB_Led_Preview_InitDLL(Control ctrl)
        {
            int ret = 0;
            ret = YBLed_Content_Data.InitDLLResource(ctrl.Handle);

            return ret;
        }

        /// <summary>
        /// Renders a preview of a media file for a panel of the given size and reports its picture
        /// info. bmp stays null when the native side returns a zero handle, but picinfo is still
        /// copied back.
        /// </summary>
        static public void YB_Get_Object_Preview_Bitmap(string file, int panel_width, int panel_height, out Bitmap bmp, out YBPPicInfo picinfo,bool show_progress)
        {
            bmp = null;
            picinfo= new YBPPicInfo();

            IntPtr hBmp = new IntPtr(0);
            int showpro = 1;
            YBPPicInfo isinfo = new YBPPicInfo();
            // The info block is allocated and filled from a default struct, so the native side
            // receives zeroed memory to write into.
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(isinfo));
            Marshal.StructureToPtr(isinfo, info_Ptr, true);

            // The flag is inverted for the native call: show_progress true passes 0, and false
            // passes 1.
            if (show_progress != false)
                showpro = 0;
            else
                showpro = 1;

            hBmp = YBLed_Content_Data.OpenMediafile(file, panel_width, panel_height, info_Ptr, showpro);
            YBPPicInfo nsmap = new YBPPicInfo();
            // Reads back whatever OpenMediafile wrote into the block; this must happen before the
            // FreeHGlobal below.
            nsmap = (YBPPicInfo)Marshal.PtrToStructure(info_Ptr, typeof(YBPPicInfo));
            picinfo = nsmap;

            // A zero handle means there is no bitmap to copy and nothing to delete.
            if (hBmp != IntPtr.Zero)
            {
                // FromHbitmap copies the pixels into a new Bitmap, so the GDI handle can be
                // deleted at once. Without DeleteObject, each call would keep a GDI handle alive.
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }

            Marshal.FreeHGlobal(info_Ptr);
        }

        /// <summary>
        /// Makes the same native call as YB_Get_Object_Preview_Bitmap but keeps only picinfo; a
        /// returned bitmap handle is deleted without being copied.
        /// </summary>
        static public void YB_Get_Object_Preview_Video_Size(string file, int panel_width, int panel_height, out YBPPicInfo picinfo, bool show_progress)
        {
            picinfo = new YBPPicInfo();

            IntPtr hBmp = new IntPtr(0);
            int showpro = 1;
            YBPPicInfo isinfo = new YBPPicInfo();
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(isinfo));
            Marshal.StructureToPtr(isinfo, info_Ptr, true);

            if (show_progress != false)
                showpro = 0;
            else
                showpro = 1;

            hBmp = YBLed_Content_Data.OpenMediafile(file, panel_width, panel_height, info_Ptr, showpro);

            YBPPicInfo nsmap = new YBPPicInfo();
            nsmap = (YBPPicInfo)Marshal.PtrToStructure(info_Ptr, typeof(YBPPicInfo));
            picinfo = nsmap;

            if (hBmp != IntPtr.Zero)
            {
                YBSystemObjData.DeleteObject(hBmp);
            }

            Marshal.FreeHGlobal(info_Ptr);
        }

        /// <summary>
        /// Copies the clock struct to unmanaged memory, renders it with OpenClockfile and frees the
        /// copy. The struct is not read back, so no field changes for the caller.
        /// </summary>
        static public void YB_Led_Preivew_ClockPanel(YBPClockInfo pClockInfo , out Bitmap bmp)
        {
            bmp = null;
            IntPtr hBmp = new IntPtr(0);
            // Marshal.SizeOf measures the marshalled layout, so the block fits every field,
            // including the pointer-sized ones.
            IntPtr pClockInfo_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(pClockInfo));
            Marshal.StructureToPtr(pClockInfo,pClockInfo_Ptr ,true);

            hBmp = YBLed_Content_Data.OpenClockfile(pClockInfo_Ptr);
            if (hBmp != IntPtr.Zero)
            {
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }

            Marshal.FreeHGlobal(pClockInfo_Ptr);
        }

        static public void YB_Led_Preview_TimePanel(YBPTimeInfo timeinfo, out Bitmap bmp, out YBPTimeUnit[] time_units)
        {
            //初始 unitinfo 变量
            bmp = null;
            time_units = null;
            // Both native buffers hold 20 entries; unit_count decides how many entries are read
            // back.
            const int ssize = 20;
            YBPtimetablelist[] dataHNS = new YBPtimetablelist[ssize];
            YBPTimeUnitlist[] dataUint = new YBPTimeUnitlist[ssize];
            for (int i = 0; i < dataHNS.Length; i++)
            {
                dataHNS[i] = new YBPtimetablelist();
                dataUint[i] = new YBPTimeUnitlist();
            }

            IntPtr[] datainfo = new IntPtr[1];
            // Each buffer is reached through a pointer-sized slot. The slot's address goes to the
            // native side, and the pointer inside the slot is read again after the call to find
            // the entries.
            datainfo[0] = Marshal.AllocHGlobal( Marshal.SizeOf(typeof(YBPtimetablelist))* ssize );
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
            Marshal.Copy(datainfo, 0, info_Ptr, 1);

            IntPtr[] dataunit = new IntPtr[1];
            dataunit[0] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPTimeUnitlist)) * ssize);
            IntPtr unit_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
            Marshal.Copy(dataunit, 0, unit_Ptr, 1);

            IntPtr timeinfo_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(timeinfo));
            Marshal.StructureToPtr(timeinfo, timeinfo_Ptr, true);

            IntPtr hBmp = new IntPtr(0);
            int unit_count = 0;
            // Argument order matters: the unit slot goes in the TimeUnitInfo position and the
            // table slot in the TimetableInfo position, matching how the loop below reads them.
            hBmp = YBLed_Content_Data.OpenTimefile(timeinfo_Ptr , unit_Ptr, info_Ptr, out unit_count);

            // A unit_count of 0 gives an empty array and skips the loop.
            time_units = new YBPTimeUnit[unit_count];
            YBPtimetablelist nsTableinfo = new YBPtimetablelist();
            YBPTimeUnitlist nsUnitinfo = new YBPTimeUnitlist();
            int datainfolength = Marshal.SizeOf(typeof(YBPtimetablelist));
            int unitinfolength = Marshal.SizeOf(typeof(YBPTimeUnitlist));

            for (int i = 0; i < unit_count; i++)
            {
                // Entry i sits at buffer start + i * entry size. With 8-byte pointers, entry 3 of
                // the table buffer starts 24 bytes in, and entry 3 of the unit buffer starts 108
                // bytes in.
                IntPtr table_ptr2 = new IntPtr(Marshal.ReadIntPtr(info_Ptr).ToInt64() + i * datainfolength);
                nsTableinfo = (YBPtimetablelist)Marshal.PtrToStructure(table_ptr2, typeof(YBPtimetablelist));
                // A zero xname gives a null table string, since PtrToStringUni returns null for a
                // zero pointer.
                string show_ptr = Marshal.PtrToStringUni(nsTableinfo.xname);

                IntPtr unit_ptr2 = new IntPtr(Marshal.ReadIntPtr(unit_Ptr).ToInt64() + i * unitinfolength);
                nsUnitinfo = (YBPTimeUnitlist)Marshal.PtrToStructure(unit_ptr2, typeof(YBPTimeUnitlist));

                time_units[i] = new YBPTimeUnit();
                time_units[i].x = nsUnitinfo.x;
                time_units[i].y = nsUnitinfo.y;
                time_units[i].w = nsUnitinfo.w;
                time_units[i].h = nsUnitinfo.h;
                time_units[i].align_h = nsUnitinfo.align_h;
                time_units[i].align_v = nsUnitinfo.align_v;
                time_units[i].style = nsUnitinfo.style;
                time_units[i].color = nsUnitinfo.color;
                time_units[i].mode = nsUnitinfo.mode;
                time_units[i].table = show_ptr;

            }

            // The bitmap is copied after the unit loop; a zero handle leaves bmp null while
            // time_units is still filled.
            if (hBmp != IntPtr.Zero)
            {
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }

            // These blocks are freed only after the unit loop, which reads through the two slots.
            Marshal.FreeHGlobal(timeinfo_Ptr);
            Marshal.FreeHGlobal(info_Ptr);
            Marshal.FreeHGlobal(unit_Ptr);
           
        }

        /// <summary>
        /// The three count methods return the native list lengths unchanged, and the matching list
        /// methods call them to size their buffers.
        /// </summary>
        static public int YB_Led_Get_YMD_List_Count()
        {
            int count = 0;
            count = YBLed_Content_Data.ymdlistcount();
            return count;
        }

        static public int YB_Led_Get_HMS_List_Count()
        {
            int count = 0;
            count = YBLed_Content_Data.hnslistcount();

            return count;
        }

        static public int YB_Led_Get_Week_List_Count()
        {
            int count = 0;
            count = YBLed_Content_Data.weeklistcount();

            return count;
        }

        /// <summary>
        /// Gets the YMD list in three steps: count first, then a buffer of that many pointer-sized
        /// entries for showymdlist to fill, then each entry's string in order.
        /// </summary>
        static public string[] YB_Led_Get_TimePanel_YMD_List()
        {
            string[] strlist = new string[0] ;
            ArrayList list = new ArrayList();

            int ssize = YB_Led_Get_YMD_List_Count();
            YBPtimelist[] dataYMDlist = new YBPtimelist[ssize];
            for (int i = 0; i < dataYMDlist.Length; i++)
            {
                dataYMDlist[i] = new YBPtimelist();
                dataYMDlist[i].xname = Marshal.StringToHGlobalUni("");
            }

            IntPtr[] datainfo = new IntPtr[1];
            // With a count of 0, the read loop is skipped and an empty array comes back.
            datainfo[0] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)) * ssize);
            // The slot holds only the buffer pointer; YBPtimelist is a single pointer, so its size
            // equals a pointer's.
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)) );
            Marshal.Copy(datainfo, 0, info_Ptr, 1);

            // showymdlist gets the slot's address, not the buffer's. The loop re-reads the slot on
            // each pass, so it reads whichever buffer pointer the native side leaves there.
            int result = YBLed_Content_Data.showymdlist(info_Ptr);

            YBPtimelist nsTableinfo = new YBPtimelist();
            int datainfolength = Marshal.SizeOf(typeof(YBPtimelist));
            // List index i is entry i of the native buffer, so the order of the returned strings
            // follows the native order.
            for (int i = 0; i < ssize ; i++)
            {
                IntPtr table_ptr2 = new IntPtr(Marshal.ReadIntPtr(info_Ptr).ToInt64() + i * datainfolength);
                nsTableinfo = (YBPtimelist)Marshal.PtrToStructure(table_ptr2, typeof(YBPtimelist));
                // A zero xname adds a null element to the list.
                string show_ptr = Marshal.PtrToStringUni(nsTableinfo.xname);

                list.Add(show_ptr);
            }

            Marshal.FreeHGlobal(info_Ptr);

            // ToArray(typeof(string)) builds a string[] directly, so the as cast does not yield
            // null here.
            return strlist = (list.ToArray(typeof(string))) as string[];
        }

        /// <summary>
        /// Same count-then-fill steps as the YMD list, using hnslistcount and showhnslist.
        /// </summary>
        static public string[] YB_Led_Get_TimePanel_HMS_List()
        {
            string[] strlist = new string[0];
            ArrayList list = new ArrayList();

            int ssize = YB_Led_Get_HMS_List_Count();
            YBPtimelist[] dataHNSlist = new YBPtimelist[ssize];
            for (int i = 0; i < dataHNSlist.Length; i++)
            {
                dataHNSlist[i] = new YBPtimelist();
                dataHNSlist[i].xname = Marshal.StringToHGlobalUni("");
            }

            IntPtr[] datainfo = new IntPtr[1];
            datainfo[0] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)) * ssize);
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)));
            Marshal.Copy(datainfo, 0, info_Ptr, 1);

            int result = YBLed_Content_Data.showhnslist(info_Ptr);

            YBPtimelist nsTableinfo = new YBPtimelist();
            int datainfolength = Marshal.SizeOf(typeof(YBPtimelist));
            for (int i = 0; i < ssize; i++)
            {
                IntPtr table_ptr2 = new IntPtr(Marshal.ReadIntPtr(info_Ptr).ToInt64() + i * datainfolength);
                nsTableinfo = (YBPtimelist)Marshal.PtrToStructure(table_ptr2, typeof(YBPtimelist));
                string show_ptr = Marshal.PtrToStringUni(nsTableinfo.xname);

                list.Add(show_ptr);
            }

            Marshal.FreeHGlobal(info_Ptr);

            return strlist = (list.ToArray(typeof(string))) as string[];
        }

        /// <summary>
        /// Same count-then-fill steps as the YMD list, using weeklistcount and showweeklist.
        /// </summary>
        static public string[] YB_Led_Get_TimePanel_Week_List()
        {
            string[] strlist = new string[0];
            ArrayList list = new ArrayList();

            int ssize = YB_Led_Get_Week_List_Count();
            YBPtimelist[] dataWeeklist = new YBPtimelist[ssize];
            for (int i = 0; i < dataWeeklist.Length; i++)
            {
                dataWeeklist[i] = new YBPtimelist();
                dataWeeklist[i].xname = Marshal.StringToHGlobalUni("");
            }

            IntPtr[] datainfo = new IntPtr[1];
            datainfo[0] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)) * ssize);
            IntPtr info_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(YBPtimelist)));
            Marshal.Copy(datainfo, 0, info_Ptr, 1);

            int result = YBLed_Content_Data.showweeklist(info_Ptr);

            YBPtimelist nsTableinfo = new YBPtimelist();
            int datainfolength = Marshal.SizeOf(typeof(YBPtimelist));
            for (int i = 0; i < ssize; i++)
            {
                IntPtr table_ptr2 = new IntPtr(Marshal.ReadIntPtr(info_Ptr).ToInt64() + i * datainfolength);
                nsTableinfo = (YBPtimelist)Marshal.PtrToStructure(table_ptr2, typeof(YBPtimelist));
                string show_ptr = Marshal.PtrToStringUni(nsTableinfo.xname);

                list.Add(show_ptr);
            }

            Marshal.FreeHGlobal(info_Ptr);

            return strlist = (list.ToArray(typeof(string))) as string[];
        }

        /// <summary>
        /// The four out positions are set even when OpenChrofile returns a zero handle and bmp
        /// stays null. If the native side leaves them unchanged, they equal the input values.
        /// </summary>
        static public void YB_Led_Preview_CountDownPanel(YBPCountDownInfo countdowninfo, out Bitmap bmp , out int count_x, out int count_y, out int custext_x, out int custext_y)
        {
            bmp = null;
            IntPtr hBmp = new IntPtr(0);
            
            IntPtr countdowninfo_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(countdowninfo));
            Marshal.StructureToPtr(countdowninfo, countdowninfo_Ptr, true);

            hBmp = YBLed_Content_Data.OpenChrofile(countdowninfo_Ptr);

            YBPCountDownInfo NsLedInfo = new YBPCountDownInfo();
            // Read back before FreeHGlobal, since this block is the only place where native writes
            // to the struct land.
            NsLedInfo = (YBPCountDownInfo)Marshal.PtrToStructure(countdowninfo_Ptr, typeof(YBPCountDownInfo));
            count_x = NsLedInfo.count_x;
            count_y = NsLedInfo.count_y;
            custext_x= NsLedInfo.custext_x;
            custext_y = NsLedInfo.custext_y;

            if (hBmp != IntPtr.Zero)
            {
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }

            Marshal.FreeHGlobal(countdowninfo_Ptr);
        }

        /// <summary>
        /// The Matrix_PNG calls render like the previews above; the native side also writes the
        /// background PNG to bg_picout and the matrix to res_file. The bitmap is not kept.
        /// </summary>
        static public void YB_Led_Get_ClockPanel_Matrix_PNG(YBPClockInfo pClockInfo)
        {
            Bitmap bmp;
            YB_Led_Preivew_ClockPanel(pClockInfo, out bmp);
            if (bmp != null)
                bmp.Dispose();
        }

        static public void YB_Led_Get_TimePanel_Matrix_PNG(YBPTimeInfo timeinfo)
        {
            Bitmap bmp;
            YBPTimeUnit[] time_units;
            YB_Led_Preview_TimePanel(timeinfo, out bmp, out time_units);
            if (bmp != null)
                bmp.Dispose();
        }

        static public void YB_Led_Get_CountDownPanel_Matrix_PNG(YBPCountDownInfo countdowninfo)
        {
            Bitmap bmp;
            int count_x, count_y, custext_x, custext_y;
            YB_Led_Preview_CountDownPanel(countdowninfo, out bmp, out count_x, out count_y, out custext_x, out custext_y);
            if (bmp != null)
                bmp.Dispose();
        }

        /// <summary>
        /// Unlike the other Matrix_PNG calls, this one has no preview counterpart: it copies
        /// luarinfo out, calls OpenLuarfile and deletes any returned bitmap handle without reading
        /// its pixels.
        /// </summary>
        static public void YB_Led_Get_LuarPanel_Matrix_PNG(YBPLuarInfo luarinfo)
        {
            IntPtr luarinfo_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(luarinfo));
            Marshal.StructureToPtr(luarinfo, luarinfo_Ptr, true);

            IntPtr hBmp = YBLed_Content_Data.OpenLuarfile(luarinfo_Ptr);
            if (hBmp != IntPtr.Zero)
            {
                YBSystemObjData.DeleteObject(hBmp);
            }

            Marshal.FreeHGlobal(luarinfo_Ptr);
        }



        /// <summary>
        /// Passes the file name as unmanaged UTF-16 to showtxtform, along with a fixed languageid
        /// of 2, the requested rectangle and the control's window handle; the native result is
        /// discarded.
        /// </summary>
        static public void YB_Led_Preview_TextPanel(int showstyle, int modestyle,string txtfile, int x, int y,int width, int height, Control ctrl)
        {
            IntPtr date_Ptr = Marshal.StringToHGlobalUni(txtfile);
            YBLed_Content_Data.showtxtform(showstyle, modestyle, 2, date_Ptr, x, y, width, height, ctrl.Handle);
        }

        /// <summary>
        /// Renders a text document at width by height through opentxtfile; a zero handle leaves bmp
        /// null.
        /// </summary>
        static public void YB_Led_Preview_TextFile(int showstyle ,string txtfile, int width , int height, out Bitmap bmp)
        {
            bmp = null;
            IntPtr hBmp = new IntPtr(0);

            IntPtr txt_Ptr = Marshal.StringToHGlobalUni(txtfile);
            hBmp = YBLed_Content_Data.opentxtfile(showstyle, txt_Ptr,width , height);

            if (hBmp != IntPtr.Zero)
            {
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }
        }

        /// <summary>
        /// refreshtxtimage takes only showstyle; the returned handle is copied to a Bitmap and
        /// deleted, as in the other previews.
        /// </summary>
        static public void YB_Led_Preview_RefreshTxtImage(int showstyle,out Bitmap bmp)
        {
            bmp = null;
            IntPtr hBmp = new IntPtr(0);
            hBmp = YBLed_Content_Data.refreshtxtimage(showstyle);

            if (hBmp != IntPtr.Zero)
            {
                bmp = Image.FromHbitmap(hBmp);
                YBSystemObjData.DeleteObject(hBmp);
            }
        }

        /// <summary>
        /// Both paths are copied to unmanaged UTF-16 before the call, and the native result is
        /// returned as is, with no mapping to success or failure.
        /// </summary>
        static public int YB_Led_Preview_TextToPic(string picpath, string txtfile, int filestyle, int showfunc, int width, int height, int picstyle, int blanknum)
        {
            int result = 0;

            IntPtr pic_Ptr = Marshal.StringToHGlobalUni(picpath);
            IntPtr txt_Ptr = Marshal.StringToHGlobalUni(txtfile);

            result = YBLed_Content_Data.ConvertFileTopic(pic_Ptr, txt_Ptr, filestyle, showfunc, width, height, picstyle, blanknum);
            return result;
        }

        /// <summary>
        /// Returns true only when EncodeMediaFile returns exactly 0; any other code, a zero srcname
        /// or an exception gives false.
        /// </summary>
        static public bool YB_Led_Video_Convert(YBPEncode_Info encodeinfo)
        {
            try
            {
                if (encodeinfo.srcname == (IntPtr)0)
                    return false;

                IntPtr encode_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(encodeinfo));
                Marshal.StructureToPtr(encodeinfo, encode_Ptr, true);

                int result = YBLed_Content_Data.EncodeMediaFile(encode_Ptr);
                if (result == 0)
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                // Exceptions such as DllNotFoundException or EntryPointNotFoundException from the
                // native call are written to the debug output instead of reaching the caller.
                Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the UpdateProcess value unchanged; no range is enforced here.
        /// </summary>
        static public int YB_Led_VideoConvert_Progress()
        {
            int Progress = YBLed_Content_Data.UpdateProcess();

            return Progress;
        }

        /// <summary>
        /// Stops the conversion in progress. Its partial output file stays for the caller to delete.
        /// </summary>
        static public void YB_Led_Stop_Convert_Video()
        {
            YBLed_Content_Data.StopEncodeMediaFile();
        }

        /// <summary>
        /// Returns true for any EncodeLogoFile result of 0 or more, so 0 and 5 both count as
        /// success and only negative codes count as failure; a zero picpath returns false before
        /// the call.
        /// </summary>
        static public bool YB_Led_Preview_Get_LogoFile(YBPEncodeLogo_Info logoinfo)
        {
            if (logoinfo.picpath == (IntPtr)0)
                return false;

            IntPtr logo_Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(logoinfo));
            Marshal.StructureToPtr(logoinfo, logo_Ptr, true);

            int result = YBLed_Content_Data.EncodeLogoFile(logo_Ptr);
            if (result >= 0)
                return true;
            
            return false;
        }

    }
}
