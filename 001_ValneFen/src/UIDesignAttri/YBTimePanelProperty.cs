/*
 * Holds the editable settings of a time panel and exposes them to a property grid: position and
 * size, background, font, separate date, time and week sections, custom text and a time
 * difference. Each setting is a private field behind a public property. The property's setter
 * writes the field and then raises a matching per-setting event, so a subscriber sees each
 * accepted edit as it happens. Some setters check bounds and silently drop values outside them.
 * The position and size checks read the width, height and screen size already stored, so the order
 * in which those values are set decides what is accepted.
 */
using System.Drawing;
using XPTable.Models;
using System.ComponentModel;
using XPTable.Events;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using DynamicTypeDescriptor;


namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// IdAttribute takes two numbers. The second is shared by every property in one category and
    /// the first counts up inside it: X, Y, Width and Height are (1,1) to (4,1), and the background
    /// properties are (1,2) and (2,2).
    /// </summary>
    class YBTimePanelProperty : GlobalizedObject
    {
        /// <summary>
        /// Descriptor returned by ProviderInstaller.Install for this instance. It is public, so
        /// code outside the class can reach it once the constructor has finished.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        public YBTimePanelProperty()
            : base()
        {
            // Runs after the field initialisers and the base constructor, so defaults such as the
            // 800 by 600 screen and the minimum size of 10 are already in place when the
            // descriptor is installed.
            m_dctd = ProviderInstaller.Install(this);
        }


        /// <summary>
        /// Every setting below has the same three parts: an event, its delegate type carrying the
        /// new value, and the backing field. Handlers run synchronously inside the setter after the
        /// field is written. No setter compares the old and new values, so assigning the same value
        /// again raises the event again.
        /// </summary>
        public event YB_Z_Index_ChangedHandler YB_Z_Index_Changed;
        public delegate void YB_Z_Index_ChangedHandler(int yb_z_index);
        private int g_yb_z_index = 0;

        public event YB_Name_ChangedHandler YB_Name_Changed;
        public delegate void YB_Name_ChangedHandler(string yb_name);
        private string g_yb_name;

        public event YB_X_ChangedHandler YB_X_Changed;
        public delegate void YB_X_ChangedHandler(int yb_x);
        private int g_yb_x = 0;

        public event YB_Y_ChangedHandler YB_Y_Changed;
        public delegate void YB_Y_ChangedHandler(int yb_y);
        private int g_yb_y = 0;

        public event YB_W_ChangedHandler YB_W_Changed;
        public delegate void YB_W_ChangedHandler(int yb_w);
        /// <summary>
        /// Width and height start at 0, below the minimum of 10 declared further down. The getters
        /// report 0 until a setter accepts a value, because the minimum is only checked on
        /// assignment.
        /// </summary>
        private int g_yb_w = 0;

        public event YB_H_ChangedHandler YB_H_Changed;
        public delegate void YB_H_ChangedHandler(int yb_h);
        private int g_yb_h = 0;


        public event YB_FontName_ChangedHandler YB_FontName_Changed;
        public delegate void YB_FontName_ChangedHandler(int yb_time_fontname);
        /// <summary>
        /// The font name is held as an int, not a string. The grid shows it through the
        /// YBComboBoxItem_Font_Name converter on the YB_FontName property.
        /// </summary>
        private int g_yb_font_name = 0;

        public event YB_FontSize_ChangedHandler YB_FontSize_Changed;
        public delegate void YB_FontSize_ChangedHandler(int yb_fontsize);
        private int g_yb_font_size = 0;

        public event YB_FontBold_ChangedHandler YB_FontBold_Changed;
        public delegate void YB_FontBold_ChangedHandler(bool yb_fontbold);
        private bool g_yb_font_bold = false;

        public event YB_FontItalic_ChangedHandler YB_FontItalic_Changed;
        public delegate void YB_FontItalic_ChangedHandler(bool yb_fontitalic);
        private bool g_yb_font_italic = false;

        public event YB_FontUnderLine_ChangedHandler YB_FontUnderLine_Changed;
        public delegate void YB_FontUnderLine_ChangedHandler(bool yb_fontunderline);
        private bool g_yb_font_underline = false;


        public event YB_Date_Enable_ChangedHandler YB_Date_Enable_Changed;
        public delegate void YB_Date_Enable_ChangedHandler(bool yb_date_enable);
        private bool g_yb_date_enable = false;

        public event YB_Date_X_ChangedHandler YB_Date_X_Changed;
        public delegate void YB_Date_X_ChangedHandler(uint yb_date_x);
        private uint g_yb_date_x = 0;

        public event YB_Date_Y_ChangedHandler YB_Date_Y_Changed;
        public delegate void YB_Date_Y_ChangedHandler(uint yb_date_y);
        private uint g_yb_date_y = 0;

        public event YB_Date_Color_ChangedHandler YB_Date_Color_Changed;
        public delegate void YB_Date_Color_ChangedHandler(System.Drawing.Color yb_date_color);
        private System.Drawing.Color g_yb_date_color;

        public event YB_Date_CustomerColor_ChangedHandler YB_Date_CustomerColor_Changed;
        public delegate void YB_Date_CustomerColor_ChangedHandler(CustomerColors yb_date_customercolor);
        private CustomerColors g_yb_date_customercolor;

        public event YB_Date_Format_ChangedHandler YB_Date_Format_Changed;
        public delegate void YB_Date_Format_ChangedHandler(string yb_date_format);
        /// <summary>
        /// Starts null. The YB_Date_Format getter substitutes a default while the field is still
        /// null.
        /// </summary>
        private string g_yb_date_format;

        public event YB_Month_Table_ChangedHandler YB_Month_Table_Changed;
        public delegate void YB_Month_Table_ChangedHandler(string yb_month_table);
        private string g_yb_month_table;


        public event YB_Time_Enable_ChangedHandler YB_Time_Enable_Changed;
        public delegate void YB_Time_Enable_ChangedHandler(bool yb_time_enable);
        private bool g_yb_time_enable = false;

        public event YB_Time_X_ChangedHandler YB_Time_X_Changed;
        public delegate void YB_Time_X_ChangedHandler(uint yb_time_x);
        private uint g_yb_time_x = 0;

        public event YB_Time_Y_ChangedHandler YB_Time_Y_Changed;
        public delegate void YB_Time_Y_ChangedHandler(uint yb_time_y);
        private uint g_yb_time_y = 0;

        public event YB_Time_Color_ChangedHandler YB_Time_Color_Changed;
        public delegate void YB_Time_Color_ChangedHandler(System.Drawing.Color yb_time_color);
        private System.Drawing.Color g_yb_time_color;

        public event YB_Time_CustomerColor_ChangedHandler YB_Time_CustomerColor_Changed;
        public delegate void YB_Time_CustomerColor_ChangedHandler(CustomerColors yb_time_customercolor);
        private CustomerColors g_yb_time_customercolor;

        public event YB_Time_Format_ChangedHandler YB_Time_Format_Changed;
        public delegate void YB_Time_Format_ChangedHandler(string yb_time_format);
        private string g_yb_time_format;

        public event YB_HalfDay_Table_ChangedHandler YB_HalfDay_Table_Changed;
        public delegate void YB_HalfDay_Table_ChangedHandler(string yb_halfday_table);
        private string g_yb_halfday_table;


        public event YB_Week_Enable_ChangedHandler YB_Week_Enable_Changed;
        public delegate void YB_Week_Enable_ChangedHandler(bool yb_week_enable);
        private bool g_yb_week_enable = false;

        public event YB_Week_X_ChangedHandler YB_Week_X_Changed;
        public delegate void YB_Week_X_ChangedHandler(uint yb_week_x);
        private uint g_yb_week_x = 0;

        public event YB_Week_Y_ChangedHandler YB_Week_Y_Changed;
        public delegate void YB_Week_Y_ChangedHandler(uint yb_week_y);
        private uint g_yb_week_y = 0;

        public event YB_Week_Color_ChangedHandler YB_Week_Color_Changed;
        public delegate void YB_Week_Color_ChangedHandler(System.Drawing.Color yb_week_color);
        private System.Drawing.Color g_yb_week_color;

        public event YB_Week_CustomerColor_ChangedHandler YB_Week_CustomerColor_Changed;
        public delegate void YB_Week_CustomerColor_ChangedHandler(CustomerColors yb_week_customercolor);
        private CustomerColors g_yb_week_customercolor;

        public event YB_Week_Format_ChangedHandler YB_Week_Format_Changed;
        public delegate void YB_Week_Format_ChangedHandler(string yb_week_format);
        private string g_yb_week_format;

        public event YB_Week_Table_ChangedHandler YB_Week_Table_Changed;
        public delegate void YB_Week_Table_ChangedHandler(string yb_week_table);
        private string g_yb_week_table;



        /// <summary>
        /// The custom text Show flag is an int, unlike the bool Show flags of the date, time and
        /// week sections. Its property is hidden from the grid and displayed through
        /// YBComboBoxItem_Bool.
        /// </summary>
        public event YB_Custext_Enable_ChangedHandler YB_Custext_Enable_Changed;
        public delegate void YB_Custext_Enable_ChangedHandler(int yb_custext_enable);
        private int g_yb_custext_enable = 0;

        public event YB_Custext_X_ChangedHandler YB_Custext_X_Changed;
        public delegate void YB_Custext_X_ChangedHandler(uint yb_custext_x);
        private uint g_yb_custext_x = 0;

        public event YB_Custext_Y_ChangedHandler YB_Custext_Y_Changed;
        public delegate void YB_Custext_Y_ChangedHandler(uint yb_custext_y);
        private uint g_yb_custext_y = 0;

        public event YB_Custext_Color_ChangedHandler YB_Custext_Color_Changed;
        public delegate void YB_Custext_Color_ChangedHandler(System.Drawing.Color yb_custext_color);
        private System.Drawing.Color g_yb_custext_color;

        public event YB_Custext_CustomerColor_ChangedHandler YB_Custext_CustomerColor_Changed;
        public delegate void YB_Custext_CustomerColor_ChangedHandler(CustomerColors yb_custext_customercolor);
        private CustomerColors g_yb_custext_customercolor;

        public event YB_Custext_Context_ChangedHandler YB_Custext_Context_Changed;
        public delegate void YB_Custext_Context_ChangedHandler(string yb_custext_context);
        private string g_yb_custext_context;



        public event YB_TimeDiff_Flag_ChangedHandler YB_TimeDiff_Flag_Changed;
        public delegate void YB_TimeDiff_Flag_ChangedHandler(int yb_timediff_flag);
        /// <summary>
        /// The time-difference mode is an int chosen through YBComboBoxItem_TimeDiff and is stored
        /// without checks. Hour and minute are range-checked in their own setters.
        /// </summary>
        private int g_yb_timediff_flag = 0;

        public event YB_TimeDiff_Hour_ChangedHandler YB_TimeDiff_Hour_Changed;
        public delegate void YB_TimeDiff_Hour_ChangedHandler(int yb_timediff_hour);
        private int g_yb_timediff_hour = 0;

        public event YB_TimeDiff_Min_ChangedHandler YB_TimeDiff_Min_Changed;
        public delegate void YB_TimeDiff_Min_ChangedHandler(int yb_timediff_min);
        private int g_yb_timediff_min = 0;



        public event YB_Bg_Color_ChangedHandler YB_Bg_Color_Changed;
        public delegate void YB_Bg_Color_ChangedHandler(System.Drawing.Color yb_bg_color);
        private System.Drawing.Color g_yb_bg_color;

        public event YB_Bg_CustomerColor_ChangedHandler YB_Bg_CustomerColor_Changed;
        public delegate void YB_Bg_CustomerColor_ChangedHandler(CustomerColors yb_bg_customercolor);
        private CustomerColors g_yb_bg_customercolor;

        public event YB_FontAlign_ChangedHandler YB_Font_Align_Changed;
        public delegate void YB_FontAlign_ChangedHandler(int yb_font_align);
        private int g_yb_font_align = 0;

        public event YB_Text_Multiline_ChangedHandler YB_Text_Multiline_Changed;
        public delegate void YB_Text_Multiline_ChangedHandler(int yb_text_multiline);
        private int g_yb_text_multiline = 0;

        public event YB_Transparency_ChangedHandler YB_Transparency_Changed;
        public delegate void YB_Transparency_ChangedHandler(int yb_transparency);
        /// <summary>
        /// Transparency stays within 0 to 255 because its setter rejects anything outside that
        /// range.
        /// </summary>
        private int g_yb_transparency = 0;

        //最小宽度
        private int g_yb_min_w = 10;
        //最小高度
        private int g_yb_min_h = 10;
        //所属屏的宽度
        private int g_yb_screen_w = 800;
        //所属屏的高度
        private int g_yb_screen_h = 600;
        //最大字号
        private int g_yb_max_font_size = 72;
        //时差最大值，60分
        private int g_yb_max_time_diff_val = 60;


        /// <summary>
        /// Lower bound read by the YB_W setter. Changing it does not re-check a width that is
        /// already stored.
        /// </summary>
        [Category("大小位置")]
        [Browsable(false)]
        [DisplayName("最小宽度")]
        [Description("最小宽度")]
        public int YB_Min_W
        {
            get { return g_yb_min_w; }
            set { g_yb_min_w = value; }
        }

        /// <summary>
        /// Lower bound read by the YB_H setter. Like the minimum width, it only affects later
        /// assignments.
        /// </summary>
        [Browsable(false)]
        [Category("大小位置")]
        [DisplayName("最小高度")]
        [Description("最小高度")]
        public int YB_Min_H
        {
            get { return g_yb_min_h; }
            set { g_yb_min_h = value; }
        }

        /// <summary>
        /// Screen width is the right-hand limit for the X and W setters. It is stored without
        /// checks and does not re-validate the panel, so set it before X and W. With the default of
        /// 800, setting X to 1000 for a 1920-wide screen is dropped, because 1000 + 0 &gt; 800.
        /// </summary>
        [DisplayName("屏幕宽度")]
        [Browsable(false)]
        [Category("屏幕大小")]
        [Description("屏幕宽度")]
        public int YB_Screen_W
        {
            get { return g_yb_screen_w; }
            set { g_yb_screen_w = value; }
        }

        /// <summary>
        /// Screen height limits Y and H in the same way and should likewise be set before them.
        /// </summary>
        [DisplayName("屏幕高度")]
        [Category("屏幕大小")]
        [Browsable(false)]
        [Description("屏幕高度")]
        public int YB_Screen_H
        {
            get { return g_yb_screen_h; }
            set { g_yb_screen_h = value; }
        }


        [GlobalizedCategory("Size Location")]
        [IdAttribute(1, 1)]
        [DisplayName("x")]
        [Description("x")]
        public int YB_X
        {
            get { return g_yb_x; }
            // X is accepted only if it is not negative and the right edge stays on screen at the
            // current width. A rejected value leaves the field unchanged and raises no event.
            // Example with screen 800 and width 800: X = 400 gives 400 + 800 = 1200 and is
            // dropped.
            set { if (value >= 0 && (value + g_yb_w) <= g_yb_screen_w) { g_yb_x = value; if (YB_X_Changed != null) { YB_X_Changed(g_yb_x); } } }
        }
        [GlobalizedCategory("Size Location")]
        [IdAttribute(2, 1)]
        [DisplayName("y")]
        [Description("y")]
        public int YB_Y
        {
            get { return g_yb_y; }
            // Same rule vertically: Y must not be negative, and Y plus the stored height must not
            // pass the screen height.
            set { if (value >= 0 && (value + g_yb_h) <= g_yb_screen_h) { g_yb_y = value; if (YB_Y_Changed != null) { YB_Y_Changed(g_yb_y); } } }
        }
        [GlobalizedCategory("Size Location")]
        [IdAttribute(3, 1)]
        [DisplayName("Width")]
        [Description("Width")]
        public int YB_W
        {
            get { return g_yb_w; }
            // Width must reach the minimum and end on screen from the current X. To move a
            // full-width panel (X 0, W 800) to X 400 with W 400, set W first (0 + 400 <= 800) and
            // then X (400 + 400 <= 800). In the other order the X step fails.
            set { if (value >= g_yb_min_w && (value + g_yb_x) <= g_yb_screen_w) { g_yb_w = value; if (YB_W_Changed != null) { YB_W_Changed(g_yb_w); } } }
        }
        [GlobalizedCategory("Size Location")]
        [IdAttribute(4, 1)]
        [DisplayName("Height")]
        [Description("Height")]
        public int YB_H
        {
            get { return g_yb_h; }
            // Height follows the width rule, checked against the minimum height, the current Y and
            // the screen height.
            set { if (value >= g_yb_min_h && (value + g_yb_y) <= g_yb_screen_h) { g_yb_h = value; if (YB_H_Changed != null) { YB_H_Changed(g_yb_h); } } }
        }


        [GlobalizedCategory("Background Setup")]
        [IdAttribute(1, 2)]
        [DisplayName("Background Color")]
        [Description("Background Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Bg_Color
        {
            // The background color is kept as a CustomerColors value. The setter raises
            // YB_Bg_CustomerColor_Changed, so code that reacts to background changes must
            // subscribe to that event. The grid edits the value through YBCustomerColorsEdit.
            get { return g_yb_bg_customercolor; }
            set 
            { 
                g_yb_bg_customercolor = value;
                if (YB_Bg_CustomerColor_Changed != null)
                {
                    YB_Bg_CustomerColor_Changed(g_yb_bg_customercolor);
                }
            }
        }


        [NumricRange(0, 255)]
        [GlobalizedCategory("Background Setup")]
        [IdAttribute(2, 2)]
        [DisplayName("Transparency")]
        [Description("Transparency")]
        [Editor(typeof(YBNumericUpDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public int YB_Transparency
        {
            get { return g_yb_transparency; }
            set
            {
                // These bounds match the NumricRange attribute, but the setter enforces them
                // itself, so values assigned from code are also held to 0 to 255. For example, 256
                // is dropped without an event.
                if (value >= 0 && value <= 255)
                {
                    g_yb_transparency = value;
                    if (YB_Transparency_Changed != null)
                    {
                        YB_Transparency_Changed(g_yb_transparency);
                    }
                }
            }
        }


        [GlobalizedCategory("Font Properties")]
        [IdAttribute(1, 3)]
        [DisplayName("Font Name")]
        [Description("Font Name")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Name))]
        public int YB_FontName
        {
            get { return g_yb_font_name; }
            set
            {
                // Stored as given. No range check ties the value to the entries offered by the
                // converter.
                g_yb_font_name = value;
                if (YB_FontName_Changed != null)
                {
                    YB_FontName_Changed(g_yb_font_name);
                }
            }
        }


        [GlobalizedCategory("Font Properties")]
        [IdAttribute(2, 3)]
        [DisplayName("Font Height")]
        [Description("Font Height")]
        [Editor(typeof(YBPropertyGridItemInt32), typeof(System.Drawing.Design.UITypeEditor))]
        public int YB_Font_Size
        {
            get { return g_yb_font_size; }
            set
            {
                // The upper bound is read from g_yb_max_font_size on every assignment and is 72 by
                // default. With that default, 72 is accepted and 73 is dropped. Lowering the
                // maximum later leaves a larger stored size in place.
                if (value >= 0 && value <= g_yb_max_font_size)
                {
                    g_yb_font_size = value;
                    if (YB_FontSize_Changed != null)
                    {
                        YB_FontSize_Changed(g_yb_font_size);
                    }
                }
            }
        }

        [Category("Font Properties")]
        [Browsable(false)]
        [DisplayName("字号最大值")]
        public int YB_Font_Size_Max
        {
            // Hidden from the grid and read only by the YB_Font_Size setter.
            get { return g_yb_max_font_size; }
            set { g_yb_max_font_size = value; }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(3, 3)]
        [DisplayName("Bold")]
        [Description("Bold")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_Bold
        {
            get { return g_yb_font_bold; }
            set
            {
                // Bold, italic and underline are stored as given with no checks. Each raises its
                // own event and is edited with the checkbox editor.
                g_yb_font_bold = value;
                if (YB_FontBold_Changed != null)
                {
                    YB_FontBold_Changed(g_yb_font_bold);
                }
            }
        }


        [GlobalizedCategory("Font Properties")]
        [IdAttribute(4, 3)]
        [DisplayName("Italic")]
        [Description("Italic")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_Italic
        {
            get { return g_yb_font_italic; }
            set
            {
                g_yb_font_italic = value;
                if (YB_FontItalic_Changed != null)
                {
                    YB_FontItalic_Changed(g_yb_font_italic);
                }
            }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(5, 3)]
        [DisplayName("Underline")]
        [Description("Underline")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_UnderLine
        {
            get { return g_yb_font_underline; }
            set
            {
                g_yb_font_underline = value;
                if (YB_FontUnderLine_Changed != null)
                {
                    YB_FontUnderLine_Changed(g_yb_font_underline);
                }
            }
        }


        [GlobalizedCategory("Date Setup")]
        [IdAttribute(1, 4)]
        [DisplayName("Show")]
        [Description("Show")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Date_Enable
        {
            get { return g_yb_date_enable; }
            set 
            { 
                // The date, time and week sections each have a Show flag stored without checks.
                // Each section uses its own IdAttribute group: 4, 5 and 6.
                g_yb_date_enable = value;
                if (YB_Date_Enable_Changed != null)
                {
                    YB_Date_Enable_Changed(g_yb_date_enable);
                }
            }
        }




        [GlobalizedCategory("Date Setup")]
        [IdAttribute(2, 4)]
        [DisplayName("Color")]
        [Description("Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Date_Color
        {
            get { return g_yb_date_customercolor; }
            set
            {
                // Like the background color, this setter raises the CustomerColor event of its
                // section, YB_Date_CustomerColor_Changed.
                g_yb_date_customercolor = value;
                if (YB_Date_CustomerColor_Changed != null)
                {
                    YB_Date_CustomerColor_Changed(g_yb_date_customercolor);
                }
            }
        }

        [GlobalizedCategory("Date Setup")]
        [IdAttribute(3, 4)]
        [DisplayName("Mode")]
        [Description("Mode")]
        [TypeConverter(typeof(YBYMDFormatConvert))]
        public string YB_Date_Format
        {
            get
            {
                // When no format has been set, the getter returns the first entry of
                // YBComboBoxItem_YMD_Format._ymd_format, or an empty string if that list is empty.
                // The fallback is not written back, so the field stays null.
                string strTemp = "";
                if (null != g_yb_date_format)
                {
                    strTemp = g_yb_date_format;
                }
                else
                {
                    if (YBComboBoxItem_YMD_Format._ymd_format.Length > 0)
                    {
                        strTemp = YBComboBoxItem_YMD_Format._ymd_format[0];
                    }
                }
                return strTemp;
            }
            set
            {
                {
                    // Any string is stored, including null. The event receives the raw value, so a
                    // handler can get null while the getter reports the default format.
                    g_yb_date_format = value;
                    if (YB_Date_Format_Changed != null)
                    {
                        YB_Date_Format_Changed(g_yb_date_format);
                    }
                }
            }
        }


        [GlobalizedCategory("Time Setup")]
        [IdAttribute(1, 5)]
        [DisplayName("Show")]
        [Description("Show")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Time_Enable
        {
            get { return g_yb_time_enable; }
            set 
            { 
                g_yb_time_enable = value;
                if (YB_Time_Enable_Changed != null)
                {
                    YB_Time_Enable_Changed(g_yb_time_enable);
                }
            }
        }




        [GlobalizedCategory("Time Setup")]
        [IdAttribute(2, 5)]
        [DisplayName("Color")]
        [Description("Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Time_Color
        {
            get { return g_yb_time_customercolor; }
            set
            {
                // Raises YB_Time_CustomerColor_Changed, the same pattern as the date and
                // background colors.
                g_yb_time_customercolor = value;
                if (YB_Time_CustomerColor_Changed != null)
                {
                    YB_Time_CustomerColor_Changed(g_yb_time_customercolor);
                }
            }
        }


        [GlobalizedCategory("Time Setup")]
        [IdAttribute(3, 5)]
        [DisplayName("Mode")]
        [Description("Mode")]
        [TypeConverter(typeof(YBHMSFormatConvert))]
        public string YB_Time_Format
        {
            get
            {
                // Same fallback as the date format, taken from
                // YBComboBoxItem_HMS_Format._hms_format. It is used only while g_yb_time_format is
                // null.
                string strTemp = "";
                if (null != g_yb_time_format)
                {
                    strTemp = g_yb_time_format;
                }
                else
                {
                    if (YBComboBoxItem_HMS_Format._hms_format.Length > 0)
                    {
                        strTemp = YBComboBoxItem_HMS_Format._hms_format[0];
                    }
                }
                return strTemp;
            }
            set
            {
                {
                    // Null is stored and sent to the event unchanged, as with the date format.
                    g_yb_time_format = value;
                    if (YB_Time_Format_Changed != null)
                    {
                        YB_Time_Format_Changed(g_yb_time_format);
                    }
                }
            }
        }


        [GlobalizedCategory("Week Setup")]
        [IdAttribute(1, 6)]
        [DisplayName("Show")]
        [Description("Show")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Week_Enable
        {
            get { return g_yb_week_enable; }
            set 
            { 
                g_yb_week_enable = value;
                if (YB_Week_Enable_Changed != null)
                {
                    YB_Week_Enable_Changed(g_yb_week_enable);
                }
            }
        }


        [GlobalizedCategory("Week Setup")]
        [IdAttribute(2, 6)]
        [DisplayName("Color")]
        [Description("Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Week_Color
        {
            get { return g_yb_week_customercolor; }
            set
            {
                // Raises YB_Week_CustomerColor_Changed, following the other sections.
                g_yb_week_customercolor = value;
                if (YB_Week_CustomerColor_Changed != null)
                {
                    YB_Week_CustomerColor_Changed(g_yb_week_customercolor);
                }
            }
        }


        [GlobalizedCategory("Week Setup")]
        [IdAttribute(3, 6)]
        [DisplayName("Mode")]
        [Description("Mode")]
        [TypeConverter(typeof(YBWeekFormatConvert))]

        public string YB_Week_Format
        {
            get
            {
                // Same fallback again, taken from the first entry of
                // YBComboBoxItem_Week_Format._week_format, or an empty string if that list is
                // empty.
                string strTemp = "";
                if (null != g_yb_week_format)
                {
                    strTemp = g_yb_week_format;
                }
                else
                {
                    if (YBComboBoxItem_Week_Format._week_format.Length > 0)
                    {
                        strTemp = YBComboBoxItem_Week_Format._week_format[0];
                    }
                }
                return strTemp;
            }
            set
            {
                {
                    // Stored and passed on without checks, so a value not in the converter's list
                    // is kept as given.
                    g_yb_week_format = value;

                    if (YB_Week_Format_Changed != null)
                    {
                        YB_Week_Format_Changed(g_yb_week_format);
                    }
                }
            }
        }


        [Browsable(false)]
        [GlobalizedCategory("Custom Text")]
        [IdAttribute(1, 7)]
        [DisplayName("Show")]
        [Description("Show")]
        [TypeConverter(typeof(YBComboBoxItem_Bool))]
        public int YB_Custext_Enable
        {
            get { return g_yb_custext_enable; }
            set 
            { 
                // Any int is stored. The bool converter only affects how the grid displays the
                // value.
                g_yb_custext_enable = value;
                if (YB_Custext_Enable_Changed != null)
                {
                    YB_Custext_Enable_Changed(g_yb_custext_enable);
                }
            }
        }




        [GlobalizedCategory("Custom Text")]
        [IdAttribute(2, 7)]
        [DisplayName("Color")]
        [Description("Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Custext_Color
        {
            get { return g_yb_custext_customercolor; }
            set
            {
                // Raises YB_Custext_CustomerColor_Changed, following the other color properties.
                g_yb_custext_customercolor = value;
                if (YB_Custext_CustomerColor_Changed != null)
                {
                    YB_Custext_CustomerColor_Changed(g_yb_custext_customercolor);
                }
            }
        }

        [GlobalizedCategory("Custom Text")]
        [IdAttribute(3, 7)]
        [DisplayName("Text Content")]
        [Description("Text Content")]
        public string YB_Custext_Context
        {
            get { return g_yb_custext_context; }
            set 
            { 
                // The text is stored and passed to the event as given. It starts null, and unlike
                // the format properties it has no default.
                g_yb_custext_context = value;
                if (YB_Custext_Context_Changed != null)
                {
                    YB_Custext_Context_Changed(g_yb_custext_context);
                }
            }
        }

        [GlobalizedCategory("Time difference")]
        [IdAttribute(1, 8)]
        [DisplayName("Mode")]
        [Description("Mode")]
        [TypeConverter(typeof(YBComboBoxItem_TimeDiff))]
        public int YB_TimeDiff_Flag
        {
            get { return g_yb_timediff_flag; }
            set 
            { 
                // Any int is accepted. The converter only shapes what the grid offers.
                g_yb_timediff_flag = value;
                if (YB_TimeDiff_Flag_Changed != null)
                {
                    YB_TimeDiff_Flag_Changed(g_yb_timediff_flag);
                }
            }
        }


        [GlobalizedCategory("Time difference")]
        [IdAttribute(2, 8)]
        [DisplayName("Hour")]
        [Description("Hour")]
        [Editor(typeof(YBNumericUpDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [NumricRange(0, 23)]
        public int YB_TimeDiff_Hour
        {
            get { return g_yb_timediff_hour; }
            set
            {
                // The hour accepts 0 to 23, matching its NumricRange. An hour of 24 is dropped
                // without an event and the previous hour is kept.
                if (value >= 0 && value <= 23)
                {
                    g_yb_timediff_hour = value;
                    if (YB_TimeDiff_Hour_Changed != null)
                    {
                        YB_TimeDiff_Hour_Changed(g_yb_timediff_hour);
                    }
                }
            }
        }


        [GlobalizedCategory("Time difference")]
        [IdAttribute(3, 8)]
        [DisplayName("Minute")]
        [Description("Minute")]
        [Editor(typeof(YBNumericUpDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [NumricRange(0, 59)]
        public int YB_TimeDiff_Min
        {
            get { return g_yb_timediff_min; }
            set
            {
                // The minute accepts 0 to 59. For example, 60 is dropped and the stored minute and
                // its event stay as they were.
                if (value >= 0 && value <= 59)
                {
                    g_yb_timediff_min = value;
                    if (YB_TimeDiff_Min_Changed != null)
                    {
                        YB_TimeDiff_Min_Changed(g_yb_timediff_min);
                    }
                }
            }
        }

        [Browsable(false)]
        [Category("Time difference")]
        [DisplayName("时差最大值")]
        public int YB_TimeDiff_Max_Val
        {
            // Hidden from the grid, with a default of 60. The minute setter checks its own fixed
            // bound and does not read this value.
            get { return g_yb_max_time_diff_val; }
            set { g_yb_max_time_diff_val = value; }
        }


        [GlobalizedCategory("Show Style")]
        [IdAttribute(1, 9)]
        [DisplayName("Aligment")]
        [Description("Aligment")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Align))]
        public int YB_Font_Align
        {
            get { return g_yb_font_align; }
            set
            {
                // The alignment is an int chosen through YBComboBoxItem_Font_Align and stored
                // without checks.
                g_yb_font_align = value;
                if (YB_Font_Align_Changed != null)
                {
                    YB_Font_Align_Changed(g_yb_font_align);
                }
            }
        }


        [GlobalizedCategory("Show Style")]
        [IdAttribute(2, 9)]
        [DisplayName("Show")]
        [Description("Show")]
        [TypeConverter(typeof(YBComboBoxItem_Text_Mutliline))]
        public int YB_Text_Multiline
        {
            get { return g_yb_text_multiline; }
            set
            {
                // The multiline setting is an int chosen through YBComboBoxItem_Text_Mutliline and
                // stored without checks. Its event fires on each assignment.
                g_yb_text_multiline = value;
                if (YB_Text_Multiline_Changed != null)
                {
                    YB_Text_Multiline_Changed(g_yb_text_multiline);
                }
            }
        }


    }
}
