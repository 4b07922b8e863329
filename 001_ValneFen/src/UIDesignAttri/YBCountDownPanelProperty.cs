/*
 * Holds the settings of one countdown area for a property grid and reports each accepted edit
 * through one event per property, so another view can follow the grid. The grid reaches the public
 * properties through the descriptor installed in the constructor, while the attributes place each
 * one in a category and row and choose its editor or converter. The four size and location setters
 * test a new value against the current partner field and the screen bounds and drop a failing
 * value without notice, so the order in which saved values are loaded matters. Hidden properties
 * are plain stores that raise nothing.
 */
using System.ComponentModel;
using DynamicTypeDescriptor;


namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Property-grid model of a countdown area, in the pattern of YBTimePanelProperty: each setter
    /// stores the value, then raises its event. Position and size stay inside the screen
    /// (YB_Screen_W/H, set first) and at least the minimum size, as in the time area.
    /// </summary>
    class YBCountDownPanelProperty : GlobalizedObject
    {
        /// <summary>
        /// Descriptor returned by ProviderInstaller.Install for this instance, kept in a public
        /// field so other code can reach it.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        /// <summary>
        /// Field initializers have already run when this body starts, so the descriptor is
        /// installed on an object whose positions and sizes are 0, whose strings are null and whose
        /// bounds hold the defaults below.
        /// </summary>
        public YBCountDownPanelProperty()
            : base()
        {
            m_dctd = ProviderInstaller.Install(this);
        }

        /// <summary>
        /// Smallest width YB_W accepts, 10 by default. Changing it later does not re-check the
        /// current width, which can stay below the new minimum until YB_W is set again.
        /// YB_Min_Width further down is the width of the minute field, a different value.
        /// </summary>
        private int g_yb_min_w = 10;

        private int g_yb_min_h = 10;

        /// <summary>
        /// Screen bounds that the location and size setters test against, 800 by 600 until a caller
        /// sets YB_Screen_W and YB_Screen_H. With the default 800, loading x = 900 for a 1024-wide
        /// screen is dropped.
        /// </summary>
        private int g_yb_screen_w = 800;

        private int g_yb_screen_h = 600;

        /// <summary>
        /// Each property pairs an event with its own delegate type nested in this class, so a
        /// subscriber names it as YBCountDownPanelProperty.YB_X_ChangedHandler. The handler gets
        /// the value just stored, and the property already returns that value during the call.
        /// </summary>
        public event YB_X_ChangedHandler YB_X_Changed;
        public delegate void YB_X_ChangedHandler(int yb_x);
        /// <summary>
        /// Left edge of the area in screen pixels; it starts at 0, and its setter keeps x plus the
        /// current width within the screen width.
        /// </summary>
        private int g_yb_x;

        public event YB_Y_ChangedHandler YB_Y_Changed;
        public delegate void YB_Y_ChangedHandler(int yb_y);
        private int g_yb_y;

        public event YB_W_ChangedHandler YB_W_Changed;
        public delegate void YB_W_ChangedHandler(int yb_w);
        private int g_yb_w;

        public event YB_H_ChangedHandler YB_H_Changed;
        public delegate void YB_H_ChangedHandler(int yb_h);
        private int g_yb_h;

        /// <summary>
        /// Raised by the YB_Bg_Color setter; the event name differs from the property name, so
        /// subscribers must attach to this name.
        /// </summary>
        public event YB_Bg_CustomerColor_ChangedHandler YB_Bg_CustomerColor_Changed;
        public delegate void YB_Bg_CustomerColor_ChangedHandler(CustomerColors yb_bg_color);
        private CustomerColors g_yb_bg_color;

        public event YB_Transparency_ChangedHandler YB_Transparency_Changed;
        public delegate void YB_Transparency_ChangedHandler(int yb_transparency);
        private int g_yb_transparency;

        /// <summary>
        /// The font name is held as an int, not a string; handlers get the number, and the
        /// converter named on YB_Font_Name decides how the grid shows it.
        /// </summary>
        public event YB_Font_Name_ChangedHandler YB_Font_Name_Changed;
        public delegate void YB_Font_Name_ChangedHandler(int yb_font_name);
        private int g_yb_font_name;

        public event YB_Font_Size_ChangedHandler YB_Font_Size_Changed;
        public delegate void YB_Font_Size_ChangedHandler(int yb_font_size);
        private int g_yb_font_size;

        public event YB_Font_CustomerColor_ChangedHandler YB_Font_CustomerColor_Changed;
        public delegate void YB_Font_CustomerColor_ChangedHandler(CustomerColors yb_font_color);
        private CustomerColors g_yb_font_color;

        public event YB_Font_Bold_ChangedHandler YB_Font_Bold_Changed;
        public delegate void YB_Font_Bold_ChangedHandler(bool yb_font_bold);
        private bool g_yb_font_bold;

        public event YB_Font_Italic_ChangedHandler YB_Font_Italic_Changed;
        public delegate void YB_Font_Italic_ChangedHandler(bool yb_font_italic);
        private bool g_yb_font_italic;

        public event YB_Font_UnderLine_ChangedHandler YB_Font_UnderLine_Changed;
        public delegate void YB_Font_UnderLine_ChangedHandler(bool yb_font_underline);
        private bool g_yb_font_underline;

        public event YB_Font_Align_ChangedHandler YB_Font_Align_Changed;
        public delegate void YB_Font_Align_ChangedHandler(int yb_font_align);
        private int g_yb_font_align;

        /// <summary>
        /// Multi-line is carried as an int through a converter rather than as a bool, so handlers
        /// compare numbers.
        /// </summary>
        public event YB_Text_Multiline_ChangedHandler YB_Text_Multiline_Changed;
        public delegate void YB_Text_Multiline_ChangedHandler(int yb_text_multiline);
        private int g_yb_text_multiline;

        /// <summary>
        /// Target date and time are kept as the strings the grid editors hand over; nothing in this
        /// class parses them or checks their format.
        /// </summary>
        public event YB_Target_Date_ChangedHandler YB_Target_Date_Changed;
        public delegate void YB_Target_Date_ChangedHandler(string yb_target_date);
        private string g_yb_target_date;

        public event YB_Target_Time_ChangedHandler YB_Target_Time_Changed;
        public delegate void YB_Target_Time_ChangedHandler(string yb_target_time);
        private string g_yb_target_time;

        /// <summary>
        /// The count-up flag, like the custom-text Show switch, is an int picked through
        /// YBComboBoxItem_Bool, while the other on/off settings here are bools edited with a check
        /// box; handlers of these two events receive numbers.
        /// </summary>
        public event YB_Time_Flag_ChangedHandler YB_Time_Flag_Changed;
        public delegate void YB_Time_Flag_ChangedHandler(int yb_time_flag);
        private int g_yb_time_flag;

        public event YB_Add_Enable_ChangedHandler YB_Add_Enable_Changed;
        public delegate void YB_Add_Enable_ChangedHandler(bool yb_add_enable);
        private bool g_yb_add_enable;

        public event YB_Unit_Enable_ChangedHandler YB_Unit_Enable_Changed;
        public delegate void YB_Unit_Enable_ChangedHandler(bool yb_unit_enable);
        private bool g_yb_unit_enable;

        /// <summary>
        /// The day, hour, minute and second field widths take any int, zero and negative values
        /// included, because their setters check nothing.
        /// </summary>
        public event YB_Day_Width_ChangedHandler YB_Day_Width_Changed;
        public delegate void YB_Day_Width_ChangedHandler(int yb_day_width);
        private int g_yb_day_width;

        public event YB_DayUnit_Enable_ChangedHandler YB_DayUnit_Enable_Changed;
        public delegate void YB_DayUnit_Enable_ChangedHandler(bool yb_dayunit_enable);
        private bool g_yb_dayunit_enable;

        public event YB_DayUnit_Text_ChangedHandler YB_DayUnit_Text_Changed;
        public delegate void YB_DayUnit_Text_ChangedHandler(string yb_dayunit_text);
        private string g_yb_dayunit_text;

        public event YB_Hour_Width_ChangedHandler YB_Hour_Width_Changed;
        public delegate void YB_Hour_Width_ChangedHandler(int yb_hour_width);
        private int g_yb_hour_width;

        public event YB_HourUnit_Enable_ChangedHandler YB_HourUnit_Enable_Changed;
        public delegate void YB_HourUnit_Enable_ChangedHandler(bool yb_hourunit_enable);
        private bool g_yb_hourunit_enable;

        public event YB_HourUnit_Text_ChangedHandler YB_HourUnit_Text_Changed;
        public delegate void YB_HourUnit_Text_ChangedHandler(string yb_hourunit_text);
        private string g_yb_hourunit_text;

        public event YB_Min_Width_ChangedHandler YB_Min_Width_Changed;
        public delegate void YB_Min_Width_ChangedHandler(int yb_min_width);
        private int g_yb_min_width;

        public event YB_MinUnit_Enable_ChangedHandler YB_MinUnit_Enable_Changed;
        public delegate void YB_MinUnit_Enable_ChangedHandler(bool yb_minunit_enable);
        private bool g_yb_minunit_enable;

        public event YB_MinUnit_Text_ChangedHandler YB_MinUnit_Text_Changed;
        public delegate void YB_MinUnit_Text_ChangedHandler(string yb_minunit_text);
        private string g_yb_minunit_text;

        public event YB_Sec_Width_ChangedHandler YB_Sec_Width_Changed;
        public delegate void YB_Sec_Width_ChangedHandler(int yb_sec_width);
        private int g_yb_sec_width;

        public event YB_SecUnit_Enable_ChangedHandler YB_SecUnit_Enable_Changed;
        public delegate void YB_SecUnit_Enable_ChangedHandler(bool yb_secunit_enable);
        private bool g_yb_secunit_enable;

        public event YB_SecUnit_Text_ChangedHandler YB_SecUnit_Text_Changed;
        public delegate void YB_SecUnit_Text_ChangedHandler(string yb_secunit_text);
        private string g_yb_secunit_text;

        public event YB_Custext_Enable_ChangedHandler YB_Custext_Enable_Changed;
        public delegate void YB_Custext_Enable_ChangedHandler(int yb_custext_enable);
        private int g_yb_custext_enable;

        /// <summary>
        /// Raised by the YB_Custext_Content setter under the name YB_Custext_Context_Changed;
        /// subscribers must use that spelling.
        /// </summary>
        public event YB_Custext_Context_ChangedHandler YB_Custext_Context_Changed;
        public delegate void YB_Custext_Context_ChangedHandler(string yb_custext_content);
        private string g_yb_custext_content;

        public event YB_Custext_CustomerColor_ChangedHandler YB_Custext_CustomerColor_Changed;
        public delegate void YB_Custext_CustomerColor_ChangedHandler(CustomerColors yb_custext_color);
        private CustomerColors g_yb_custext_color;

        /// <summary>
        /// Position of the custom text. It is hidden from the grid and has no event, so setting it
        /// notifies no listener, and no bound is checked against YB_X, YB_Y or the screen.
        /// </summary>
        private int g_yb_custext_x;

        private int g_yb_custext_y;

        /// <summary>
        /// Browsable(false) keeps the minimum and screen sizes out of the grid, so only code sets
        /// them; their setters take any value and raise no event.
        /// </summary>
        [Browsable(false)]
        public int YB_Min_W
        {
            get { return g_yb_min_w; }
            set { g_yb_min_w = value; }
        }

        [Browsable(false)]
        public int YB_Min_H
        {
            get { return g_yb_min_h; }
            set { g_yb_min_h = value; }
        }

        /// <summary>
        /// Storing a new screen size neither raises an event nor moves or shrinks an area that now
        /// reaches past the new edge; the area is only tested again when one of its four properties
        /// is set.
        /// </summary>
        [Browsable(false)]
        public int YB_Screen_W
        {
            get { return g_yb_screen_w; }
            set { g_yb_screen_w = value; }
        }

        [Browsable(false)]
        public int YB_Screen_H
        {
            get { return g_yb_screen_h; }
            set { g_yb_screen_h = value; }
        }

        /// <summary>
        /// The second IdAttribute argument numbers the category (1 here, up to 6 for Custom Text)
        /// and the first the row within it.
        /// </summary>
        [GlobalizedCategory("Size Location")]
        [IdAttribute(1, 1)]
        [DisplayName("x")]
        [Description("x")]
        public int YB_X
        {
            get { return g_yb_x; }
            // A rejected value is dropped without an exception or event and the old x stays.
            // Example on an 800-wide screen with width 200: x = 600 passes since 600 + 200 = 800,
            // while x = 601 is dropped.
            set { if (value >= 0 && (value + g_yb_w) <= g_yb_screen_w) { g_yb_x = value; if (YB_X_Changed != null) { YB_X_Changed(g_yb_x); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(2, 1)]
        [DisplayName("y")]
        [Description("y")]
        public int YB_Y
        {
            get { return g_yb_y; }
            // Same rule vertically: with the default 600-high screen and a height of 100, y = 500
            // is kept and y = 550 is dropped, leaving y unchanged.
            set { if (value >= 0 && (value + g_yb_h) <= g_yb_screen_h) { g_yb_y = value; if (YB_Y_Changed != null) { YB_Y_Changed(g_yb_y); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(3, 1)]
        [DisplayName("Width")]
        [Description("Width")]
        public int YB_W
        {
            get { return g_yb_w; }
            // Width must reach the minimum and fit to the right of the current x. Moving an area
            // from x = 100, w = 600 to x = 500, w = 200 on an 800 screen needs the width first:
            // setting x first tests 500 + 600 = 1100 and drops it, while width first tests 200 +
            // 100 and then 500 + 200, both within 800.
            set { if (value >= g_yb_min_w && (value + g_yb_x) <= g_yb_screen_w) { g_yb_w = value; if (YB_W_Changed != null) { YB_W_Changed(g_yb_w); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(4, 1)]
        [DisplayName("Height")]
        [Description("Height")]
        public int YB_H
        {
            get { return g_yb_h; }
            // Height follows the width rule against YB_Min_H, the current y and the screen height;
            // with the defaults a height of 9 is dropped as below 10.
            set { if (value >= g_yb_min_h && (value + g_yb_y) <= g_yb_screen_h) { g_yb_h = value; if (YB_H_Changed != null) { YB_H_Changed(g_yb_h); } } }
        }

        [GlobalizedCategory("Background Setup")]
        [IdAttribute(1, 2)]
        [DisplayName("Background Color")]
        [Description("Background Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Bg_Color
        {
            get { return g_yb_bg_color; }
            // Colour setters check nothing, so any CustomerColors value, the default one included,
            // is stored and sent to handlers.
            set { g_yb_bg_color = value; if (YB_Bg_CustomerColor_Changed != null) { YB_Bg_CustomerColor_Changed(g_yb_bg_color); } }
        }

        [GlobalizedCategory("Background Setup")]
        [IdAttribute(2, 2)]
        [DisplayName("Transparency")]
        [Description("Transparency")]
        [NumricRange(0, 255)]
        [Editor(typeof(YBNumericUpDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public int YB_Transparency
        {
            get { return g_yb_transparency; }
            // The setter itself enforces 0 to 255, so a value of 256 set from code, not only from
            // the grid, is dropped without notice and the old transparency stays.
            set { if (value >= 0 && value <= 255) { g_yb_transparency = value; if (YB_Transparency_Changed != null) { YB_Transparency_Changed(g_yb_transparency); } } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(1, 3)]
        [DisplayName("Font Name")]
        [Description("Font Name")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Name))]
        public int YB_Font_Name
        {
            get { return g_yb_font_name; }
            set { g_yb_font_name = value; if (YB_Font_Name_Changed != null) { YB_Font_Name_Changed(g_yb_font_name); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(2, 3)]
        [DisplayName("Font Height")]
        [Description("Font Height")]
        [Editor(typeof(YBPropertyGridItemInt32), typeof(System.Drawing.Design.UITypeEditor))]
        public int YB_Font_Size
        {
            get { return g_yb_font_size; }
            // Font height has no range check; zero or a negative number is stored and sent to
            // handlers as is.
            set { g_yb_font_size = value; if (YB_Font_Size_Changed != null) { YB_Font_Size_Changed(g_yb_font_size); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(3, 3)]
        [DisplayName("Font Color")]
        [Description("Font Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Font_Color
        {
            get { return g_yb_font_color; }
            set { g_yb_font_color = value; if (YB_Font_CustomerColor_Changed != null) { YB_Font_CustomerColor_Changed(g_yb_font_color); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(4, 3)]
        [DisplayName("Bold")]
        [Description("Bold")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_Bold
        {
            get { return g_yb_font_bold; }
            set { g_yb_font_bold = value; if (YB_Font_Bold_Changed != null) { YB_Font_Bold_Changed(g_yb_font_bold); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(5, 3)]
        [DisplayName("Italic")]
        [Description("Italic")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_Italic
        {
            get { return g_yb_font_italic; }
            set { g_yb_font_italic = value; if (YB_Font_Italic_Changed != null) { YB_Font_Italic_Changed(g_yb_font_italic); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(6, 3)]
        [DisplayName("Underline")]
        [Description("Underline")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Font_UnderLine
        {
            get { return g_yb_font_underline; }
            set { g_yb_font_underline = value; if (YB_Font_UnderLine_Changed != null) { YB_Font_UnderLine_Changed(g_yb_font_underline); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(7, 3)]
        [DisplayName("Align")]
        [Description("Align")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Align))]
        public int YB_Font_Align
        {
            get { return g_yb_font_align; }
            set { g_yb_font_align = value; if (YB_Font_Align_Changed != null) { YB_Font_Align_Changed(g_yb_font_align); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(8, 3)]
        [DisplayName("Multi-line")]
        [Description("Multi-line")]
        [TypeConverter(typeof(YBComboBoxItem_Text_Mutliline))]
        public int YB_Text_Multiline
        {
            get { return g_yb_text_multiline; }
            set { g_yb_text_multiline = value; if (YB_Text_Multiline_Changed != null) { YB_Text_Multiline_Changed(g_yb_text_multiline); } }
        }

        [GlobalizedCategory("Count Setup")]
        [IdAttribute(1, 4)]
        [DisplayName("Target Date")]
        [Description("Target Date")]
        [Editor(typeof(YBPropertyGridDatePicker), typeof(System.Drawing.Design.UITypeEditor))]
        public string YB_Target_Date
        {
            get { return g_yb_target_date; }
            set { g_yb_target_date = value; if (YB_Target_Date_Changed != null) { YB_Target_Date_Changed(g_yb_target_date); } }
        }

        [GlobalizedCategory("Count Setup")]
        [IdAttribute(2, 4)]
        [DisplayName("Target Time")]
        [Description("Target Time")]
        [Editor(typeof(YBPropertyGridDateTimePicker), typeof(System.Drawing.Design.UITypeEditor))]
        public string YB_Target_Time
        {
            get { return g_yb_target_time; }
            set { g_yb_target_time = value; if (YB_Target_Time_Changed != null) { YB_Target_Time_Changed(g_yb_target_time); } }
        }

        [GlobalizedCategory("Count Setup")]
        [IdAttribute(3, 4)]
        [DisplayName("Count Up")]
        [Description("Count Up")]
        [TypeConverter(typeof(YBComboBoxItem_Bool))]
        public int YB_Time_Flag
        {
            get { return g_yb_time_flag; }
            set { g_yb_time_flag = value; if (YB_Time_Flag_Changed != null) { YB_Time_Flag_Changed(g_yb_time_flag); } }
        }

        [GlobalizedCategory("Count Setup")]
        [IdAttribute(4, 4)]
        [DisplayName("Thousands Separator")]
        [Description("Thousands Separator")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Add_Enable
        {
            get { return g_yb_add_enable; }
            set { g_yb_add_enable = value; if (YB_Add_Enable_Changed != null) { YB_Add_Enable_Changed(g_yb_add_enable); } }
        }

        /// <summary>
        /// YB_Unit_Enable is separate from YB_DayUnit_Enable below; each setter raises only its own
        /// event, and setting one changes no other field.
        /// </summary>
        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(1, 5)]
        [DisplayName("Show Days")]
        [Description("Show Days")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_Unit_Enable
        {
            get { return g_yb_unit_enable; }
            set { g_yb_unit_enable = value; if (YB_Unit_Enable_Changed != null) { YB_Unit_Enable_Changed(g_yb_unit_enable); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(2, 5)]
        [DisplayName("Day Width")]
        [Description("Day Width")]
        public int YB_Day_Width
        {
            get { return g_yb_day_width; }
            // Every setter without a check raises its event on each call, even when the new value
            // equals the stored one, so handlers see repeats whenever the grid writes back an
            // unchanged value.
            set { g_yb_day_width = value; if (YB_Day_Width_Changed != null) { YB_Day_Width_Changed(g_yb_day_width); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(3, 5)]
        [DisplayName("Day Unit")]
        [Description("Day Unit")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_DayUnit_Enable
        {
            get { return g_yb_dayunit_enable; }
            set { g_yb_dayunit_enable = value; if (YB_DayUnit_Enable_Changed != null) { YB_DayUnit_Enable_Changed(g_yb_dayunit_enable); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(4, 5)]
        [DisplayName("Day Unit Text")]
        [Description("Day Unit Text")]
        public string YB_DayUnit_Text
        {
            get { return g_yb_dayunit_text; }
            set { g_yb_dayunit_text = value; if (YB_DayUnit_Text_Changed != null) { YB_DayUnit_Text_Changed(g_yb_dayunit_text); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(5, 5)]
        [DisplayName("Hour Width")]
        [Description("Hour Width")]
        public int YB_Hour_Width
        {
            get { return g_yb_hour_width; }
            set { g_yb_hour_width = value; if (YB_Hour_Width_Changed != null) { YB_Hour_Width_Changed(g_yb_hour_width); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(6, 5)]
        [DisplayName("Hour Unit")]
        [Description("Hour Unit")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_HourUnit_Enable
        {
            get { return g_yb_hourunit_enable; }
            set { g_yb_hourunit_enable = value; if (YB_HourUnit_Enable_Changed != null) { YB_HourUnit_Enable_Changed(g_yb_hourunit_enable); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(7, 5)]
        [DisplayName("Hour Unit Text")]
        [Description("Hour Unit Text")]
        public string YB_HourUnit_Text
        {
            get { return g_yb_hourunit_text; }
            set { g_yb_hourunit_text = value; if (YB_HourUnit_Text_Changed != null) { YB_HourUnit_Text_Changed(g_yb_hourunit_text); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(8, 5)]
        [DisplayName("Minute Width")]
        [Description("Minute Width")]
        public int YB_Min_Width
        {
            get { return g_yb_min_width; }
            set { g_yb_min_width = value; if (YB_Min_Width_Changed != null) { YB_Min_Width_Changed(g_yb_min_width); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(9, 5)]
        [DisplayName("Minute Unit")]
        [Description("Minute Unit")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_MinUnit_Enable
        {
            get { return g_yb_minunit_enable; }
            set { g_yb_minunit_enable = value; if (YB_MinUnit_Enable_Changed != null) { YB_MinUnit_Enable_Changed(g_yb_minunit_enable); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(10, 5)]
        [DisplayName("Minute Unit Text")]
        [Description("Minute Unit Text")]
        public string YB_MinUnit_Text
        {
            get { return g_yb_minunit_text; }
            set { g_yb_minunit_text = value; if (YB_MinUnit_Text_Changed != null) { YB_MinUnit_Text_Changed(g_yb_minunit_text); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(11, 5)]
        [DisplayName("Second Width")]
        [Description("Second Width")]
        public int YB_Sec_Width
        {
            get { return g_yb_sec_width; }
            set { g_yb_sec_width = value; if (YB_Sec_Width_Changed != null) { YB_Sec_Width_Changed(g_yb_sec_width); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(12, 5)]
        [DisplayName("Second Unit")]
        [Description("Second Unit")]
        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public bool YB_SecUnit_Enable
        {
            get { return g_yb_secunit_enable; }
            set { g_yb_secunit_enable = value; if (YB_SecUnit_Enable_Changed != null) { YB_SecUnit_Enable_Changed(g_yb_secunit_enable); } }
        }

        [GlobalizedCategory("Unit Setup")]
        [IdAttribute(13, 5)]
        [DisplayName("Second Unit Text")]
        [Description("Second Unit Text")]
        public string YB_SecUnit_Text
        {
            get { return g_yb_secunit_text; }
            set { g_yb_secunit_text = value; if (YB_SecUnit_Text_Changed != null) { YB_SecUnit_Text_Changed(g_yb_secunit_text); } }
        }

        [GlobalizedCategory("Custom Text")]
        [IdAttribute(1, 6)]
        [DisplayName("Show")]
        [Description("Show")]
        [TypeConverter(typeof(YBComboBoxItem_Bool))]
        public int YB_Custext_Enable
        {
            get { return g_yb_custext_enable; }
            set { g_yb_custext_enable = value; if (YB_Custext_Enable_Changed != null) { YB_Custext_Enable_Changed(g_yb_custext_enable); } }
        }

        [GlobalizedCategory("Custom Text")]
        [IdAttribute(2, 6)]
        [DisplayName("Text")]
        [Description("Text")]
        public string YB_Custext_Content
        {
            get { return g_yb_custext_content; }
            // The text is stored as given, empty or null included, and the event is raised for it
            // just the same.
            set { g_yb_custext_content = value; if (YB_Custext_Context_Changed != null) { YB_Custext_Context_Changed(g_yb_custext_content); } }
        }

        [GlobalizedCategory("Custom Text")]
        [IdAttribute(3, 6)]
        [DisplayName("Text Color")]
        [Description("Text Color")]
        [Editor(typeof(YBCustomerColorsEdit), typeof(System.Drawing.Design.UITypeEditor))]
        public CustomerColors YB_Custext_Color
        {
            get { return g_yb_custext_color; }
            set { g_yb_custext_color = value; if (YB_Custext_CustomerColor_Changed != null) { YB_Custext_CustomerColor_Changed(g_yb_custext_color); } }
        }

        [Browsable(false)]
        public int YB_Custext_X
        {
            get { return g_yb_custext_x; }
            set { g_yb_custext_x = value; }
        }

        [Browsable(false)]
        public int YB_Custext_Y
        {
            get { return g_yb_custext_y; }
            set { g_yb_custext_y = value; }
        }
    }
}
