/*
 * Holds the editable settings of one clock panel and exposes them to a property grid, where
 * attributes set each entry's category, visibility, editor and converter. The constructor
 * registers the instance with ProviderInstaller and keeps the returned descriptor in m_dctd. Each
 * property keeps its value in a private backing field. Every setter except the minimum-size and
 * screen-size limits raises its own typed event after storing, so a listener can redraw the panel
 * from the new value. Position and size are checked against the screen and minimum sizes, and
 * transparency and time-difference values against fixed ranges; a rejected value is dropped
 * without an exception or event.
 */
using System.ComponentModel;
using System.Drawing;
using DynamicTypeDescriptor;
namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. One instance
    /// describes one panel, and its events are how changes made in the grid reach whatever draws or
    /// stores that panel. The four geometry properties depend on one another: each of YB_X, YB_Y,
    /// YB_W and YB_H is checked against the current value of its partner and against the screen
    /// limits.
    /// </summary>
    class YBClockPanelProperty : GlobalizedObject
    {
        
        /// <summary>
        /// Holds the descriptor returned by ProviderInstaller.Install for this instance. It is
        /// public so code outside the class can work with the same descriptor. It stays null only
        /// if Install returns null.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd = null;
        public YBClockPanelProperty()
        {
            // Field initializers run before this body, so when Install receives this object it
            // already carries the defaults: minimum size 10 by 10, screen 800 by 600, and hand
            // lengths 5, 6 and 7.
            m_dctd = ProviderInstaller.Install(this);
        }
        /// <summary>
        /// 层次
        /// </summary>
        public delegate void YB_Z_Order_ChangedHandler(int yb_z_order);
        public event YB_Z_Order_ChangedHandler YB_Z_Order_Changed;
        private int g_yb_z_index;
        /// <summary>
        /// 最小宽度
        /// </summary>
        private int g_yb_min_w = 10;
        /// <summary>
        /// Lower bound used by the YB_W setter, with a default of 10. Browsable(false) hides it
        /// from the grid, so only code can change it. The setter stores any int and does not
        /// re-check the current YB_W, so raising the minimum above an existing width leaves that
        /// width in place until the next assignment to YB_W.
        /// </summary>
        [DescriptionAttribute("最小宽度"),
            DisplayName("最小宽度"),
            Category("Size Location"),
            Browsable(false)
            ]
        public int YB_Min_W
        {
            get { return g_yb_min_w; }
            set { g_yb_min_w = value; }
        }
          /// <summary>
        /// 最小高度
        /// </summary>
        private int g_yb_min_h = 10;
        /// <summary>
        /// Lower bound used by the YB_H setter, with a default of 10. It is hidden from the grid
        /// like YB_Min_W. Changing it stores the value without an event and without revisiting the
        /// current height.
        /// </summary>
        [DescriptionAttribute("最小高度"),
            DisplayName("最小高度"),
            Category("Size Location"),
            Browsable(false)
            ]
        public int YB_Min_H
        {
            get { return g_yb_min_h; }
            set { g_yb_min_h = value; }
        }
        /// <summary>
        /// 屏幕宽度
        /// </summary>
        private int g_yb_screen_w = 800;
        /// <summary>
        /// Right edge for the horizontal checks, with a default of 800. Both YB_X and YB_W require
        /// x plus width to be at most this value. Setting it raises no event and does not move or
        /// shrink a panel that already extends past a smaller screen width.
        /// </summary>
        [DescriptionAttribute("屏幕宽度"),
            DisplayName("屏幕宽度"),
            Category("屏幕大小"),
            Browsable(false)
            ]
        public int YB_Screen_W
        {
            get { return g_yb_screen_w; }
            set { g_yb_screen_w = value; }
        }
         /// <summary>
         /// 屏幕高度
         /// </summary>
        private int g_yb_screen_h = 600;
        /// <summary>
        /// Bottom edge for the vertical checks, with a default of 600. YB_Y and YB_H both compare y
        /// plus height against it. Like YB_Screen_W it is hidden and raises no event.
        /// </summary>
        [DescriptionAttribute("屏幕高度"),
            DisplayName("屏幕高度"),
            Category("屏幕大小"),
            Browsable(false)
            ]
        public int YB_Screen_H
        {
            get { return g_yb_screen_h; }
            set { g_yb_screen_h = value; }
        }
        /// <summary>
        /// Location X
        /// </summary>
        public delegate void YB_X_ChangedHandler(int yb_x);
        /// <summary>
        /// Raised by the YB_X setter only when the new x passes the bounds check. The handler
        /// receives the stored value.
        /// </summary>
        public event YB_X_ChangedHandler YB_X_Changed;
        /// <summary>
        /// Starts at 0. It only changes through YB_X, so once the constructor finishes it stays
        /// inside the screen as measured by the width current at the time of each assignment.
        /// </summary>
        private int g_yb_x;
        /// <summary>
        /// Update Location X 
        /// <summary>
        [DescriptionAttribute("x"), 
            DisplayName("x"),
            GlobalizedCategory("Size Location"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_BASE),
            ]
        public int YB_X
        {
            get { return g_yb_x; }
            set 
            { 
            // Accepts x only if it is not negative and the panel still fits: x + width <= screen
            // width. Example with screen 800 and width 200: 600 is stored and raised, 601 is
            // dropped, and -1 is dropped. Because width starts at 0, any x from 0 to 800 passes
            // until a width is set. To move and enlarge a panel at once, order matters: shrink or
            // move first so that each single step still fits.
            if(value >= 0 
            && (value +  g_yb_w <= g_yb_screen_w))
            {
            g_yb_x = value;
            // C# throws when a field-like event with no subscribers is invoked. Checking for null
            // lets the property be set before anyone listens, for example while the object is
            // being filled in.
            if(null!= YB_X_Changed)
            {
            YB_X_Changed(g_yb_x);
            }
            }
            
            }
        }
        /// <summary>
        /// Location Y
        /// </summary>
        public delegate void YB_Y_ChangedHandler(int yb_y);
        /// <summary>
        /// Raised by YB_Y only after a value passes the vertical check. The argument is the stored
        /// y.
        /// </summary>
        public event YB_Y_ChangedHandler YB_Y_Changed;
        private int g_yb_y;
        /// <summary>
        /// Update Location Y
        /// </summary>
        [DescriptionAttribute("y"), 
            DisplayName("y"),
            GlobalizedCategory("Size Location"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_BASE),
            ]
        public int YB_Y
        {
            get { return g_yb_y; }
            set 
            { 
            // Vertical version of the YB_X test: y >= 0 and y + height <= screen height. With
            // screen 600 and height 100, y = 500 is accepted and y = 501 is ignored. A rejected y
            // leaves the old value and fires nothing, so a grid edit appears to snap back.
            if(value >= 0 
            && (value +  g_yb_h <=  g_yb_screen_h))
            {
            g_yb_y = value;
            if(null!= YB_Y_Changed)
            {
            YB_Y_Changed(g_yb_y);
            }
            }
            

            }
        }
        /// <summary>
        /// Location W
        /// </summary>
        public delegate void YB_W_ChangedHandler(int yb_w);
        public event YB_W_ChangedHandler YB_W_Changed;
        /// <summary>
        /// Starts at 0, which is below the default minimum of 10. The first successful assignment
        /// through YB_W therefore has to be at least YB_Min_W.
        /// </summary>
        private int g_yb_w;
        /// <summary>
        /// Update Location W 
        /// <summary>
        [DescriptionAttribute("Width"), 
            DisplayName("Width"),
            GlobalizedCategory("Size Location"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_BASE),
            ]
        public int YB_W
        {
            get { return g_yb_w; }
            set 
            {
            // Width must be at least YB_Min_W and must fit to the right of the current x: width +
            // x <= screen width. Example with x = 700 on an 800 screen: 100 is stored, 101 is
            // dropped, and 9 is dropped when the minimum is 10. Widening a panel near the right
            // edge needs YB_X lowered first.
            if(value >= g_yb_min_w
            && (value + g_yb_x <= g_yb_screen_w))
            { 
             g_yb_w = value;
             if(null!= YB_W_Changed)
             {
                 YB_W_Changed (g_yb_w );
             }
            }
              
            }
        }

        /// <summary>
        /// Location H
        /// </summary>
        public delegate void YB_H_ChangedHandler(int yb_h);
        public event YB_H_ChangedHandler YB_H_Changed;
        /// <summary>
        /// Starts at 0 like the width. Until YB_H is set, the YB_Y check behaves as if the panel
        /// has no height.
        /// </summary>
        private int g_yb_h;
        /// <summary>
        /// Update Location H
        /// </summary>
        [DescriptionAttribute("Height"), 
            DisplayName("Height"),
            GlobalizedCategory("Size Location"),
            DynamicTypeDescriptor.Id(4,(int)DynamicGroupClass.GC_BASE),
            ]
        public int YB_H
        {
            get { return g_yb_h; }
            set 
            { 
            // Height must be at least YB_Min_H and y + height must stay within the screen height.
            // Example with y = 550 on a 600 screen and minimum 10: 50 passes, 51 fails, and 5
            // fails. Rejection is silent, as with the other geometry setters.
            if(value >= g_yb_min_h
            && (value + g_yb_y <= g_yb_screen_h))
            {
            g_yb_h = value;
            if(null!=YB_H_Changed)
            {
                YB_H_Changed(g_yb_h);
            }
            }
            }
        }
            
          
        /// <summary>
        ///  静态图像路径
        /// <summary>
        public delegate void YB_BGPic_ChangedHandler(string yb_bgpic);
        public event YB_BGPic_ChangedHandler YB_BGPic_Changed;
        private string g_yb_bgpic;
       /// <summary>
       /// Style
       /// <summary>
        public delegate void YB_ClockStyle_ChangedHandler(ClockStyle yb_clockstyle);
        public event YB_ClockStyle_ChangedHandler YB_ClockStyle_Changed;
        /// <summary>
        /// Backing value for YB_ClockStyle. It starts at the default value of ClockStyle.
        /// </summary>
        private ClockStyle g_yb_clockstyle;
        /// <summary>
        /// update Style
        /// <summary>
       [DescriptionAttribute("Style"), DisplayName("Style"),
       GlobalizedCategory("Clock Style"),
       DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_BACK),
       Editor(typeof(YBImageValueEdit),typeof(System.Drawing.Design.UITypeEditor))
       ]
        public ClockStyle YB_ClockStyle
        {
            get { return g_yb_clockstyle; }
            set 
            { 
            // Any ClockStyle is accepted, and the event fires on every assignment, including when
            // the value is unchanged. Listeners that rebuild the face should cope with repeated
            // calls.
            g_yb_clockstyle = value;
            if(null!= YB_ClockStyle_Changed)
            {
            YB_ClockStyle_Changed(g_yb_clockstyle);
            }
            
            }
        }
        

        ///<summary> 
        /// 背景颜色
        /// </summary>
        public delegate void YB_BackGround_Color_ChangedHandler(Color yb_backgroud_color);
        public event YB_BackGround_Color_ChangedHandler YB_BackGround_Color_Changed;
        /// <summary>
        /// Starts as the default Color struct. The property is hidden from the grid, so this value
        /// only changes when code assigns YB_BackGround_Color.
        /// </summary>
        private Color g_yb_background_color;
        /// <summary>
        /// background color atrri
        /// <summary>
        [DescriptionAttribute("Background Color"), DisplayName("Background Color")
        ,GlobalizedCategory("Background Setup"),
        DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_BACK),        
        Browsable(false)
        ]
        public Color YB_BackGround_Color
        {
            get { return g_yb_background_color; }
            set 
            { 
            // No check is made, so any Color, including a transparent one, is stored and raised.
            // Browsable(false) keeps it out of the grid but not out of code.
            g_yb_background_color =value ;
            if(null!= YB_BackGround_Color_Changed)
            {
                YB_BackGround_Color_Changed(g_yb_background_color);
            }
            }
        }
        /// <summary>
        /// Holds a value from 0 to 255. It only changes through YB_Transparency, whose setter
        /// rejects anything outside that range, and it starts at 0.
        /// </summary>
        private int g_yb_transparency;
        /// <summary>
        /// 显示透明度
        /// <summary>
        public delegate void YB_Transparency_ChangedHandler(int yb_transparency);
        public event YB_Transparency_ChangedHandler YB_Transparency_Changed;
        /// <summary>
        /// 背景透明度
        /// <summary>
        [DescriptionAttribute("Transparency"), DisplayName("Transparency")
         , GlobalizedCategory("Background Setup"),
         DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_BACK),
         Browsable(false),
         Editor(typeof(YBNumericUpDownEditor),typeof(System.Drawing.Design.UITypeEditor)),
         NumricRange(0,255)
        ]
        public int YB_Transparency
        {
            get { return g_yb_transparency; }
            set 
            {
             // The setter enforces the same 0 to 255 range as the NumricRange attribute. For
             // example, 255 is stored and raised, while 256 or -1 is dropped with the old value
             // kept. The property is hidden from the grid, so this check is what protects
             // assignments made from code.
             if(value >=0 && value <=255)
             {
            g_yb_transparency =value;
            if(null!= YB_Transparency_Changed)
            {
                YB_Transparency_Changed(g_yb_transparency);
            }
             }
            }
        }
        
        

		/// <summary>
		/// Chosen in the grid through the YBComboBoxItem_TimeDiff converter and stored as a plain
		/// int. The setter accepts any int, so code that writes it directly is not limited to the
		/// converter's choices.
		/// </summary>
		private int g_yb_timediff_flag;
        /// <summary>
        /// 时区增量
        /// <summary>
        public delegate void YB_TimeDiff_Flag_ChangedHandler(int yb_timediff_flag);
        public event YB_TimeDiff_Flag_ChangedHandler YB_TimeDiff_Flag_Changed;
        /// <summary>
        /// 增减标志
        /// </summary>
        [DescriptionAttribute("Mode"), 
            DisplayName("Mode"),
            GlobalizedCategory("Time difference"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_Time),
            TypeConverterAttribute(typeof(YBComboBoxItem_TimeDiff))
            ]
        public int YB_TimeDiff_Flag
        {
            get { return g_yb_timediff_flag; }
            set 
            { 
             // Stored before the event is raised, so a handler that reads YB_TimeDiff_Flag sees
             // the new value.
             g_yb_timediff_flag = value;
             if(null!= YB_TimeDiff_Flag_Changed)
             {
                 YB_TimeDiff_Flag_Changed(g_yb_timediff_flag);
             }
            }
        }
        
        /// <summary>
        /// A byte, so it can never be negative. The setter keeps it within 0 to 23.
        /// </summary>
        private byte g_yb_timediff_hour;
        /// <summary>
        /// 时区增量小时
        /// <summary>
        public delegate void YB_TimeDiff_Hour_ChangedHandler(byte yb_timediff_hour);
        public event YB_TimeDiff_Hour_ChangedHandler YB_TimeDiff_Hour_Changed;
        /// <summary>
        /// 时区增量小时数
        /// </summary>
        [DescriptionAttribute("Hour"), 
            DisplayName("Hour"),
            GlobalizedCategory("Time difference"),
            Editor(typeof(YBNumericUpDownEditor),typeof(System.Drawing.Design.UITypeEditor)),	
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_Time),
             NumricRange(0,23)
            ]
        public byte YB_TimeDiff_Hour
        {
            get { return g_yb_timediff_hour; }
            set 
            {
             // Because the type is byte, only the upper bound can reject a value. For example, 23
             // is stored, while 24 is dropped and the previous hour stays. This matches the
             // NumricRange(0,23) limit shown by the editor.
             if(value >=0 && value <= 23)
             {
            g_yb_timediff_hour = value;
            if(null!= YB_TimeDiff_Hour_Changed)
            {
                YB_TimeDiff_Hour_Changed(g_yb_timediff_hour);
            }
             }
            }
        }
        
        /// <summary>
        /// A byte kept within 0 to 59 by the YB_TimeDiff_Min setter, with 0 as the starting value.
        /// </summary>
        private byte g_yb_timediff_min;
        /// <summary>
        /// 时区增量分钟
        /// <summary>
        public delegate void YB_TimeDiff_Min_ChangedHandler(byte yb_timediff_min);
        public event YB_TimeDiff_Min_ChangedHandler YB_TimeDiff_Min_Changed;
         /// <summary>
        /// 时区增量分钟数
        /// </summary>
        [DescriptionAttribute("Minute"), 
            DisplayName("Minute"),
            GlobalizedCategory("Time difference"),
            Editor(typeof(YBNumericUpDownEditor),typeof(System.Drawing.Design.UITypeEditor)),	
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_Time),
             NumricRange(0,59)
            ]
        public byte YB_TimeDiff_Min
        {
            get { return g_yb_timediff_min; }
            set 
            { 
            // As with the hour, only values above 59 are rejected. 59 is stored and raised, and 60
            // is ignored without an event.
            if(value >=0 && value <= 59)
            {
            g_yb_timediff_min = value;
            if(null!= YB_TimeDiff_Min_Changed)
            {
                YB_TimeDiff_Min_Changed(g_yb_timediff_min);
            }
            }
            }
        }
		
		 /// <summary>
		 /// Starts as null, and the setter places no limits on it. Hidden from the grid, it is set
		 /// from code and reported through YB_Name_Changed.
		 /// </summary>
		 private string g_yb_name;
        /// <summary>
        /// 盘名称
        /// <summary>
        public delegate void YB_Name_ChangedHandler(string yb_name);
        public event YB_Name_ChangedHandler YB_Name_Changed;
        /// <summary>
        /// update 盘名称
        /// <summary>
        [DescriptionAttribute("表盘名称"), 
            DisplayName("表盘名称"),
            PropertyOrder(8),
            Category("表盘信息"),
            Browsable(false)
            ]
        public string YB_Name
        {
            get { return g_yb_name; }
            set 
            {
             // Null and empty strings are stored and raised like any other name. Handlers must
             // accept them.
             g_yb_name = value; 
             if(null!= YB_Name_Changed)
             {
                 YB_Name_Changed(g_yb_name);
             }
            }
        }
        
        /// <summary>
        /// 字体编号
        /// <summary>
        public delegate void YB_Clock_FontName_ChangedHandler(int yb_clock_fontname);
        public event YB_Clock_FontName_ChangedHandler YB_Clock_FontName_Changed;
        /// <summary>
        /// Stores the index picked through the YBComboBoxItem_Font_Name converter as an int. The
        /// setter accepts any value, including one the converter does not list.
        /// </summary>
        private int g_yb_clock_fontname;
        /// <summary>
        /// update 字体编号
        /// <summary>
        [DescriptionAttribute("Font Name"), 
         DisplayName("Font Name"),
         GlobalizedCategory("Font Properties"),
         DynamicTypeDescriptor.Id(1,4),
         TypeConverter(typeof(YBComboBoxItem_Font_Name)),
        ]
        public int YB_Clock_FontName
        {
            get { return g_yb_clock_fontname; }
            set 
            {
             // Stored unchecked, after which YB_Clock_FontName_Changed fires with the stored
             // index. The null test is written the other way round from the other setters but
             // behaves the same.
             g_yb_clock_fontname = value; 
             if(YB_Clock_FontName_Changed !=null)
             {
                 YB_Clock_FontName_Changed(g_yb_clock_fontname);
             }
            }
        }
        /// <summary>
        /// 字体大小
        /// <summary>
        public delegate void YB_Font_Size_ChangedHandler(int yb_font_size);
        public event YB_Font_Size_ChangedHandler YB_Font_Size_Changed;
        /// <summary>
        /// Clock text height. The grid editor is limited by NumricRange(0,128).
        /// </summary>
        private int g_yb_font_size;
        /// <summary>
        /// update 字体大小
        /// </summary>
        [DescriptionAttribute("Font Height"), 
            DisplayName("Font Height"),
            DynamicTypeDescriptor.Id(2,4),
            GlobalizedCategory("Font Properties"),
             NumricRange(0,128),
            Editor(typeof(YBNumericUpDownEditor),typeof(System.Drawing.Design.UITypeEditor)),
            ]
        public int YB_Font_Size
        {
            get { return g_yb_font_size; }
            set 
            { 
             // The 0 to 128 range lives only in the attribute read by the editor. This setter
             // stores whatever int it receives and raises the event, so code that sets the value
             // itself must keep it in range.
             g_yb_font_size = value;
             if(null!= YB_Font_Size_Changed)
             {
                 YB_Font_Size_Changed(g_yb_font_size);
             }
            }
        }
        /// <summary>
        /// 字体是否加粗
        /// <summary>
        public delegate void YB_Font_Bold_ChangedHandler(bool yb_font_bold);
        public event YB_Font_Bold_ChangedHandler YB_Font_Bold_Changed;
        /// <summary>
        /// Bold flag for the clock text, edited through a check box editor. It starts as false.
        /// </summary>
        private bool g_yb_font_bold;
        /// <summary>
        /// update 是否加粗
        /// </summary>
        [DescriptionAttribute("Bold"), 
            DisplayName("Bold"),
            DynamicTypeDescriptor.Id(3, 4),
            GlobalizedCategory("Font Properties")	,
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Font_Bold
        {
            get { return g_yb_font_bold; }
            set 
            {
             // Every assignment raises the event, even one that sets the same value again.
             g_yb_font_bold = value;
             if(null!= YB_Font_Bold_Changed)
             {
                 YB_Font_Bold_Changed(g_yb_font_bold);
             }
            }
        }
        /// <summary>
        /// 字体是否斜体
        /// <summary>
        public delegate void YB_Font_Italic_ChangedHandler(bool yb_font_italic);
        public event YB_Font_Italic_ChangedHandler YB_Font_Italic_Changed;
        /// <summary>
        /// Italic flag for the clock text. It is stored and raised on each assignment, like the
        /// bold flag.
        /// </summary>
        private bool g_yb_font_italic;
        /// <summary>
        /// update 字体是否斜体
        /// </summary>
        [DescriptionAttribute("Italic"), 
            DisplayName("Italic"),
            DynamicTypeDescriptor.Id(4,4),
            GlobalizedCategory("Font Properties"),
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Font_Italic
        {
            get { return g_yb_font_italic; }
            set 
            { 
             g_yb_font_italic= value;
             if(null!= YB_Font_Italic_Changed)
             {
                 YB_Font_Italic_Changed(g_yb_font_italic);
             }
             
            }
        }
        /// <summary>
        /// 字体是否下划线
        /// <summary>
        public delegate void YB_Font_Underline_ChangedHandler(bool yb_font_underline);
        public event YB_Font_Underline_ChangedHandler YB_Font_Underline_Changed;
        /// <summary>
        /// Underline flag for the clock text. It is handled the same way as bold and italic.
        /// </summary>
        private bool g_yb_font_underline;
        /// <summary>
        /// update 字体是否下划线
        /// </summary>
        [DescriptionAttribute("Underline"), 
            DisplayName("Underline"),
            DynamicTypeDescriptor.Id(5,4),
            GlobalizedCategory("Font Properties"),
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Font_Underline
        {
            get { return g_yb_font_underline; }
            set 
            { 
            g_yb_font_underline = value;
            if(null!= YB_Font_Underline_Changed)
            {
            YB_Font_Underline_Changed(g_yb_font_underline);
            }
            }
        }
        /// <summary>
        /// 直角线样式
        /// <summary>
        public delegate void YB_RightAngle_Shape_ChangedHandler(int yb_rightangle_shape);
        public event YB_RightAngle_Shape_ChangedHandler YB_RightAngle_Shape_Changed;
        /// <summary>
        /// Shape index for the "3.6.9 Attributes" group, chosen through
        /// YBComboBoxItem_Rightangle_Shape. It is stored as an int without a range check.
        /// </summary>
        private int g_yb_rightangle_shape;
        /// <summary>
        /// update 直角线样式
        /// </summary>
        [DescriptionAttribute("Appearance"), 
            DisplayName("Appearance"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Right_Angle),
            GlobalizedCategory("3.6.9 Attributes"),
            TypeConverter(typeof(YBComboBoxItem_Rightangle_Shape))	
            ]
        public int YB_Rightangle_Shape
        {
            get { return g_yb_rightangle_shape; }
            set 
            { 
            g_yb_rightangle_shape = value;
            if(null!= YB_RightAngle_Shape_Changed)
            {
                YB_RightAngle_Shape_Changed(g_yb_rightangle_shape);
            }
            }
        }
        /// <summary>
        /// 直角线粗细
        /// <summary>
        public delegate void YB_RightAngle_Width_ChangedHandler(byte yb_rightangle_width);
        public event YB_RightAngle_Width_ChangedHandler YB_RightAngle_Width_Changed;
        /// <summary>
        /// A byte with no editor or range attribute, so the grid accepts 0 to 255. Out-of-range
        /// text fails the byte conversion rather than reaching this setter.
        /// </summary>
        private byte g_yb_rightangle_width;
        /// <summary>
        /// update 直角线粗细
        /// </summary>
        [DescriptionAttribute("Size"), 
            DisplayName("Size"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Right_Angle),
            GlobalizedCategory("3.6.9 Attributes")	
            ]
        public byte YB_Rightangle_Width
        {
            get { return g_yb_rightangle_width; }
            set 
            { 
            g_yb_rightangle_width = value;
            if(null!= YB_RightAngle_Width_Changed)
            {
            YB_RightAngle_Width_Changed(g_yb_rightangle_width);
            }
            }
        }
        /// <summary>
        /// 直角线颜色
        /// <summary>
        public delegate void YB_RightAngle_Color_ChangedHandler(Color yb_rightangle_color);
        public event YB_RightAngle_Color_ChangedHandler YB_RightAngle_Color_Changed;
        private Color g_yb_rightangle_color;
        public delegate void YB_RightAngle_CustomerColor_ChangedHandler(CustomerColors yb_rightangle_customercolor);
        public event YB_RightAngle_CustomerColor_ChangedHandler YB_RightAngle_CustomerColor_Changed;
        /// <summary>
        /// Backing value for YB_Rightangle_Color. It is exposed as a CustomerColors and changed
        /// through YBCustomerColorsEdit.
        /// </summary>
        private CustomerColors g_yb_rightangle_customercolor;
        /// <summary>
        /// update 直角线颜色
        /// </summary>
        [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Right_Angle),
            GlobalizedCategory("3.6.9 Attributes"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Rightangle_Color
        {
            get { return g_yb_rightangle_customercolor; }
            set 
            { 
            // This setter raises only YB_RightAngle_CustomerColor_Changed, with the CustomerColors
            // value. Subscribers that need this color must listen to that event.
            g_yb_rightangle_customercolor = value;
            if(null!= YB_RightAngle_CustomerColor_Changed)
            {
                YB_RightAngle_CustomerColor_Changed(g_yb_rightangle_customercolor);
            }
            }
        }
         /// <summary>
        /// 点状样式
        /// <summary>
        public delegate void YB_Integral_Shape_ChangedHandler(int yb_integral_shape);
        public event YB_Integral_Shape_ChangedHandler YB_Integral_Shape_Changed;
        /// <summary>
        /// Shape index for the "Hour Point" group, chosen through YBComboBoxItem_Integle_Shape. It
        /// is stored as an int with no check.
        /// </summary>
        private int g_yb_integral_shape;
        /// <summary>
        /// update 点状样式
        /// </summary>
         [DescriptionAttribute("Appearance"), 
            DisplayName("Appearance"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_Integral),
            GlobalizedCategory("Hour Point"),
            TypeConverter(typeof(YBComboBoxItem_Integle_Shape))	
            ]
        public int YB_Integral_Shape
        {
            get { return g_yb_integral_shape; }
            set 
            { 
            g_yb_integral_shape = value;
            if(null!= YB_Integral_Shape_Changed)
            {
                YB_Integral_Shape_Changed(g_yb_integral_shape);
            }
            }
        }
         /// <summary>
        /// 点状粗细
        /// <summary>
        public delegate void YB_Integral_Width_ChangedHandler(byte yb_integral_width);
        public event YB_Integral_Width_ChangedHandler YB_Integral_Width_Changed;
        /// <summary>
        /// Hour point size as a byte. Like the other size bytes it has no setter check, so its
        /// range is the byte range.
        /// </summary>
        private byte g_yb_integral_width;
        /// <summary>
        /// update 点状粗细
        /// </summary>
         [DescriptionAttribute("Size"), 
            DisplayName("Size"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_Integral),
            GlobalizedCategory("Hour Point")
            ]
        public byte YB_Integral_Width
        {
            get { return g_yb_integral_width; }
            set 
            {
            g_yb_integral_width = value;
            if(null!= YB_Integral_Width_Changed)
            {
                YB_Integral_Width_Changed(g_yb_integral_width);
            }
                
            }
        }
         /// <summary>
        /// 点状颜色
        /// <summary>
        public delegate void YB_Integral_Color_ChangedHandler(Color yb_integral_color);
        public event YB_Integral_Color_ChangedHandler YB_Integral_Color_Changed;
        private Color g_yb_integral_color;
        public delegate void YB_Integral_CustomerColor_ChangedHandler(CustomerColors yb_integral_customercolor);
        public event YB_Integral_CustomerColor_ChangedHandler YB_Integral_CustomerColor_Changed;
        /// <summary>
        /// Backing value for YB_Integral_Color. It is reported only through
        /// YB_Integral_CustomerColor_Changed.
        /// </summary>
        private CustomerColors g_yb_integral_customercolor;
        /// <summary>
        /// update 点状颜色
        /// </summary>
         [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_Integral),
            GlobalizedCategory("Hour Point"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Integral_Color
        {
            get { return g_yb_integral_customercolor; }
            set 
            { 
            // Stored and raised as CustomerColors, following the same pattern as the other color
            // properties of this class.
            g_yb_integral_customercolor = value;
            if(null!= YB_Integral_CustomerColor_Changed)
            {
                YB_Integral_CustomerColor_Changed(g_yb_integral_customercolor);
            }
        }

        }
         /// <summary>
        /// 分钟状点样式
        /// <summary>
        public delegate void YB_Minute_Shape_ChangedHandler(int yb_minute_shape);
        public event YB_Minute_Shape_ChangedHandler YB_Minute_Shape_Changed;
        /// <summary>
        /// Shape index for the "Minute Point" group. It comes from YBComboBoxItem_Minute_Shape and
        /// is stored unchecked.
        /// </summary>
        private int g_yb_minute_shape ;
        /// <summary>
        /// update 分钟状点样式
        /// </summary>
         [DescriptionAttribute("Appearance"), 
            DisplayName("Appearance"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_Minute),
            GlobalizedCategory("Minute Point"),
            TypeConverter(typeof(YBComboBoxItem_Minute_Shape))	
            ]
        public int YB_Minute_Shape
        {
            get { return g_yb_minute_shape; }
            set 
            { 
            g_yb_minute_shape = value;
            if(null!= YB_Minute_Shape_Changed)
            {
                YB_Minute_Shape_Changed(g_yb_minute_shape);
            }
            }
        }
         /// <summary>
        /// 分钟状点粗细
        /// <summary>
        public delegate void YB_Minute_Width_ChangedHandler(byte yb_minute_width);
        public event YB_Minute_Width_ChangedHandler YB_Minute_Width_Changed;
        /// <summary>
        /// Minute point size as an unchecked byte. It starts at 0 until it is assigned.
        /// </summary>
        private byte g_yb_minute_width;
        /// <summary>
        /// update 分钟状点粗细
        /// </summary>
         [DescriptionAttribute("Size"), 
            DisplayName("Size"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_Minute),
            GlobalizedCategory("Minute Point")
            ]
        public byte YB_Minute_Width
        {
            get { return g_yb_minute_width; }
            set 
            { 
            g_yb_minute_width = value;
            if(null!= YB_Minute_Width_Changed)
            {
            YB_Minute_Width_Changed(g_yb_minute_width);
            }
            }
        }
        /// <summary>
        /// 分钟状点颜色
        /// <summary>
        public delegate void YB_Minute_Color_ChangedHandler(Color yb_minute_color);
        public event YB_Minute_Color_ChangedHandler YB_Minute_Color_Changed;
        private Color g_yb_minute_color;
        public delegate void YB_Minute_CustomerColor_ChangedHandler(CustomerColors yb_minute_customercolor);
        public event YB_Minute_CustomerColor_ChangedHandler YB_Minute_CustomerColor_Changed;
        /// <summary>
        /// Backing value for YB_Minute_Color. Its setter raises YB_Minute_CustomerColor_Changed.
        /// </summary>
        private CustomerColors g_yb_minute_customercolor;
        /// <summary>
        /// update 分钟状点颜色
        /// </summary>
         [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_Minute),
            GlobalizedCategory("Minute Point"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Minute_Color
        {
            get { return g_yb_minute_customercolor; }
            set 
            { 
            // Any CustomerColors value is accepted, and the event fires after the field is
            // updated.
            g_yb_minute_customercolor = value;
            if(null!= YB_Minute_CustomerColor_Changed)
            {
                YB_Minute_CustomerColor_Changed(g_yb_minute_customercolor);
            }
            }
        }
          /// <summary>
        /// 小时指针长度
        /// <summary>
        public delegate void YB_HourHand_Length_ChangedHandler(int yb_hourhand_length);
        public event YB_HourHand_Length_ChangedHandler YB_HourHand_Length_Changed;
        /// <summary>
        /// Starts at 5, while the minute and second hands start at 6 and 7. All three are chosen
        /// through YBComboBoxItem_H_M_S_Hand_Len and are hidden from the grid by Browsable(false).
        /// </summary>
        private int g_yb_hourhand_length = 5;
        /// <summary>
        /// update 小时指针长度
        /// </summary>
        [DescriptionAttribute("Length"), 
            DisplayName("Length"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_HourHand),
            GlobalizedCategory("Hour Hand"),
            Browsable(false),
            TypeConverter(typeof(YBComboBoxItem_H_M_S_Hand_Len))	
            ]
        public int YB_Hourhand_Length
        {
            get { return g_yb_hourhand_length; }
            set 
            { 
            // No check is made, so code can store a length outside the converter's list, and the
            // event still fires.
            g_yb_hourhand_length = value;
            if(null!= YB_HourHand_Length_Changed)
            {
                YB_HourHand_Length_Changed(g_yb_hourhand_length);
            }
            }
        }
         /// <summary>
        /// 小时指针宽度
        /// <summary>
        public delegate void YB_HourHand_Width_ChangedHandler(byte yb_hourhand_width);
        public event YB_HourHand_Width_ChangedHandler YB_HourHand_Width_Changed;
        /// <summary>
        /// Hour hand width as a byte. It is hidden from the grid and starts at 0 until it is
        /// assigned.
        /// </summary>
        private byte g_yb_hourhand_width;
        /// <summary>
        /// update 小时指针宽度
        /// </summary>
         [DescriptionAttribute("Width"), 
            DisplayName("Width"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_HourHand),
            GlobalizedCategory("Hour Hand"),
            Browsable(false)	
            ]
        public byte YB_Hourhand_Width
        {
            get { return g_yb_hourhand_width; }
            set
            { 
            g_yb_hourhand_width = value;
            if(null!= YB_HourHand_Width_Changed)
            {
                YB_HourHand_Width_Changed(g_yb_hourhand_width);
            }
            }
        }
        /// <summary>
        /// 小时指针颜色
        /// <summary>
        public delegate void YB_hourHand_Color_ChangedHandler(Color yb_hourhand_color);
        public event YB_hourHand_Color_ChangedHandler YB_HourHand_Color_Changed;
        private Color g_yb_hourhand_color;
        public delegate void YB_hourHand_CustomerColor_ChangedHandler(CustomerColors yb_hourhand_customercolor);
        public event YB_hourHand_CustomerColor_ChangedHandler YB_HourHand_CustomerColor_Changed;
        /// <summary>
        /// Backing value for YB_Hourhand_Color. It is exposed to the grid through
        /// YBCustomerColorsEdit.
        /// </summary>
        private CustomerColors g_yb_hourhand_customercolor;
        /// <summary>
        /// update 小时指针颜色
        /// </summary>
         [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_HourHand),
            GlobalizedCategory("Hour Hand"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Hourhand_Color
        {
            get { return g_yb_hourhand_customercolor; }
            set 
            { 
            
            // After storing, only YB_HourHand_CustomerColor_Changed is raised, carrying the
            // CustomerColors value.
            g_yb_hourhand_customercolor = value;
            if(null!= YB_HourHand_CustomerColor_Changed)
            {
                YB_HourHand_CustomerColor_Changed(g_yb_hourhand_customercolor);
            }
            }
              
        }
          /// <summary>
        /// 分钟指针长度
        /// <summary>
        public delegate void YB_MinHand_Length_ChangedHandler(int yb_minhand_length);
        public event YB_MinHand_Length_ChangedHandler YB_MinHand_Length_Changed;
        /// <summary>
        /// Default of 6, one more than the hour hand's starting length. The setter keeps whatever
        /// value it is given.
        /// </summary>
        private int g_yb_minhand_length = 6;
        /// <summary>
        /// update 分钟指针长度
        /// </summary>
        [DescriptionAttribute("Length"), 
            DisplayName("Length"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_MinHand),
            GlobalizedCategory("Minute Hand"),
            Browsable(false),
            TypeConverter(typeof(YBComboBoxItem_H_M_S_Hand_Len))	
            ]
        public int YB_Minhand_Length
        {
            get { return g_yb_minhand_length; }
            set
            { 
            g_yb_minhand_length = value;
            if(null!= YB_MinHand_Length_Changed)
            {
            YB_MinHand_Length_Changed(g_yb_minhand_length);
            }
        }
               
        }
        /// <summary>
        /// 分钟指针宽度
        /// <summary>
        public delegate void YB_MinHand_Width_ChangedHandler(byte yb_minhand_width);
        public event YB_MinHand_Width_ChangedHandler YB_MinHand_Width_Changed;
        /// <summary>
        /// Minute hand width as a byte with no check. It is hidden from the grid like the hour hand
        /// width.
        /// </summary>
        private byte g_yb_minhand_width;
        /// <summary>
        /// update 分钟指针宽度
        /// </summary>
         [DescriptionAttribute("Width"), 
            DisplayName("Width"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_MinHand),
            GlobalizedCategory("Minute Hand"),
            Browsable(false)	
            ]
        public byte YB_Minhand_Width
        {
            get { return g_yb_minhand_width; }
            set 
            { 
             g_yb_minhand_width = value;
             if(null!= YB_MinHand_Width_Changed)
             {
                 YB_MinHand_Width_Changed(g_yb_minhand_width);
             }
            }
        }
         /// <summary>
        /// 分钟指针颜色
        /// <summary>
        public delegate void YB_MinHand_Color_ChangedHandler(Color yb_minhand_color);
        public event YB_MinHand_Color_ChangedHandler YB_MinHand_Color_Changed;
        private Color g_yb_minhand_color;
        public delegate void YB_MinHand_CustomerColor_ChangedHandler(CustomerColors yb_minhand_customercolor);
        public event YB_MinHand_CustomerColor_ChangedHandler YB_MinHand_CustomerColor_Changed;
        
        /// <summary>
        /// Backing value for YB_Minhand_Color. Its changes go out through
        /// YB_MinHand_CustomerColor_Changed.
        /// </summary>
        private CustomerColors g_yb_minhand_customercolor;
        /// <summary>
        /// update 分钟指针颜色
        /// </summary>
         [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_MinHand),
            GlobalizedCategory("Minute Hand"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Minhand_Color
        {
            get { return g_yb_minhand_customercolor; }
            set 
            { 
            g_yb_minhand_customercolor = value;
            if(null!= YB_MinHand_CustomerColor_Changed)
            {
                YB_MinHand_CustomerColor_Changed(g_yb_minhand_customercolor);
            }
            }
        }
          /// <summary>
        /// 秒指针长度
        /// <summary>
        public delegate void YB_SecondHand_Length_ChangedHandler(int yb_secondhand_length);
        public event YB_SecondHand_Length_ChangedHandler YB_SecondHand_Length_Changed;
        /// <summary>
        /// Default of 7, the largest of the three starting hand lengths. It is hidden and uses the
        /// same converter as the other hands.
        /// </summary>
        private int g_yb_secondhand_length = 7;
        /// <summary>
        /// update 秒指针长度
        /// </summary>
        [DescriptionAttribute("Length"), 
            DisplayName("Length"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_SecHand),
            GlobalizedCategory("Second Hand"),
            Browsable(false),
            TypeConverter(typeof(YBComboBoxItem_H_M_S_Hand_Len))	
            ]
        public int YB_Secondhand_Length
        {
            get { return g_yb_secondhand_length; }
            set
            { 
                g_yb_secondhand_length = value;
                if(null!= YB_SecondHand_Length_Changed)
                {
                    YB_SecondHand_Length_Changed(g_yb_secondhand_length);
                }
            }
            
        }
        /// <summary>
        /// 秒指针宽度
        /// <summary>
        public delegate void YB_SecondHand_Width_ChangedHandler(byte yb_secondhand_width);
        public event YB_SecondHand_Width_ChangedHandler YB_SecondHand_Width_Changed;
        /// <summary>
        /// Second hand width as a byte. It is stored without checks and starts at 0.
        /// </summary>
        private byte g_yb_secondhand_width;
        /// <summary>
        /// update 秒指针宽度
        /// </summary>
         [DescriptionAttribute("Width"), 
            DisplayName("Width"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_SecHand),
            GlobalizedCategory("Second Hand"),
            Browsable(false)	
            ]
        public byte YB_Secondhand_Width
        {
            get { return g_yb_secondhand_width; }
            set 
            { 
                g_yb_secondhand_width = value;
                if(null!= YB_SecondHand_Width_Changed)
                {
                    YB_SecondHand_Width_Changed(g_yb_secondhand_width);
                }
            }          
            
        }
        /// <summary>
        /// 秒指针颜色
        /// <summary>
        public delegate void YB_SecondHand_Color_ChangedHandler(Color yb_secondhand_color);
        public event YB_SecondHand_Color_ChangedHandler YB_SecondHand_Color_Changed;
        private Color g_yb_secondhand_color;
        public delegate void YB_SecondHand_CustomerColor_ChangedHandler(CustomerColors yb_secondhand_customercolor);
        public event YB_SecondHand_CustomerColor_ChangedHandler YB_SecondHand_CustomerColor_Changed;
        /// <summary>
        /// Backing value for YB_Secondhand_Color. This is the only color property here without an
        /// XML summary, but it follows the same store-then-raise pattern.
        /// </summary>
        private CustomerColors g_yb_secondhand_customercolor;
        [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_SecHand),
            GlobalizedCategory("Second Hand"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Secondhand_Color
        {
            get { return g_yb_secondhand_customercolor; }
            set 
            {
                g_yb_secondhand_customercolor = value;
                if(null!= YB_SecondHand_CustomerColor_Changed)
                {
                    YB_SecondHand_CustomerColor_Changed(g_yb_secondhand_customercolor);
                }
            }
        }
        /// <summary>
        /// 自定义字显示使能
        /// <summary>
        public delegate void YB_Custext_Enable_ChangedHandler(int yb_custext_enable);
        public event YB_Custext_Enable_ChangedHandler YB_Custext_Enable_Changed;
        /// <summary>
        /// An int chosen through the YBComboBoxItem_Bool converter, not a C# bool. The setter
        /// stores any int, so callers comparing it should not assume only two values can reach it
        /// from code.
        /// </summary>
        private int g_yb_custext_enable;
        /// <summary>
        /// update 使能
        /// </summary>
         [DescriptionAttribute("Enable"), 
            DisplayName("Enable"),
            DynamicTypeDescriptor.Id(1,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
             Browsable(false),
            TypeConverterAttribute(typeof(YBComboBoxItem_Bool))	
            ]
        public int YB_Custext_Enable
        {
            get { return g_yb_custext_enable; }
            set
            { 
            g_yb_custext_enable = value;
            if(null!= YB_Custext_Enable_Changed)
            {
                YB_Custext_Enable_Changed(g_yb_custext_enable);
            }
            }
        }
        /// <summary>
        /// 自定义文本内容
        /// <summary>
        public delegate void YB_Custext_Context_ChangedHandler(string yb_custext_context);
        public event YB_Custext_Context_ChangedHandler YB_Custext_Context_Changed;
        /// <summary>
        /// Custom text string. It starts as null, and null or empty assignments are stored and
        /// raised without a check.
        /// </summary>
        private string g_yb_custext_context;
        /// <summary>
        /// update 文本内容
        /// </summary>
        [DescriptionAttribute("Text Content"), 
            DisplayName("Text Content"),
            DynamicTypeDescriptor.Id(2,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text")
            ]
        public string YB_Custext_Context
        {
            get { return g_yb_custext_context; }
            set
            { 
            g_yb_custext_context = value;
            if(null!= YB_Custext_Context_Changed)
            {
                YB_Custext_Context_Changed(g_yb_custext_context);
            }
            }
        }
        /// <summary>
        /// 自定义文本字体颜色
        /// <summary>
        public delegate void YB_Custext_FontColor_ChangedHandler(Color yb_custext_fontcolor);
        public event YB_Custext_FontColor_ChangedHandler YB_Custext_FontColor_Changed;
        private Color g_yb_custext_fontcolor;
        public delegate void YB_Custext_CustomerColors_FontColor_ChangedHandler(CustomerColors yb_custext_customercolors_fontcolor);
        public event YB_Custext_CustomerColors_FontColor_ChangedHandler YB_Custext_CustomerColors_FontColor_Changed;
        /// <summary>
        /// Backing value for YB_Custext_FontColor. The setter raises
        /// YB_Custext_CustomerColors_FontColor_Changed with it.
        /// </summary>
        private CustomerColors g_yb_custext_cusotmer_fontcolor;
        /// <summary>
        /// update 字体颜色
        /// </summary>
        [DescriptionAttribute("Color"), 
            DisplayName("Color"),
            DynamicTypeDescriptor.Id(3,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            Editor(typeof(YBCustomerColorsEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public CustomerColors YB_Custext_FontColor
        {
            get { return g_yb_custext_cusotmer_fontcolor; }
            set
            { 
            g_yb_custext_cusotmer_fontcolor = value;
            if(null!= YB_Custext_CustomerColors_FontColor_Changed)
            {
                YB_Custext_CustomerColors_FontColor_Changed(g_yb_custext_cusotmer_fontcolor);
            }
            }
        }
         /// <summary>
        /// 自定义字x
        /// <summary>
        public delegate void YB_Custext_X_ChangedHandler(uint yb_custext_x);
        public event YB_Custext_X_ChangedHandler YB_Custext_X_Changed;
        /// <summary>
        /// The x offset of the custom text is a uint, so negative offsets cannot be expressed.
        /// Unlike YB_X, the setter does not compare it with the panel or screen size.
        /// </summary>
        private uint g_yb_custext_x;
        /// <summary>
        /// update x
        /// </summary>
        [DescriptionAttribute("x"), 
            DisplayName("x"),
            DynamicTypeDescriptor.Id(4,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            
            ]
        public uint YB_Custext_X
        {
            get { return g_yb_custext_x; }
            set 
            { 
            // Stored and raised unconditionally, so any uint the grid converts is accepted.
            g_yb_custext_x = value;
            if(null!= YB_Custext_X_Changed)
            {
                YB_Custext_X_Changed(g_yb_custext_x);
            }
            }
        }
         /// <summary>
        /// 自定义字y
        /// <summary>
        public delegate void YB_Custext_Y_ChangedHandler(uint yb_custext_y);
        public event YB_Custext_Y_ChangedHandler YB_Custext_Y_Changed;
        /// <summary>
        /// Vertical offset of the custom text as a uint. Like the x offset, it is not bounded by
        /// the panel height.
        /// </summary>
        private uint g_yb_custext_y;
       /// <summary>
       /// update y
       /// <summary>
        [DescriptionAttribute("y"),
        DisplayName("y"),
        GlobalizedCategory("Custom Text"),
        DynamicTypeDescriptor.Id(5,(int)DynamicGroupClass.GC_Storage_StaticStr),
        
        ]
        public uint YB_Custext_Y
        {
            get { return g_yb_custext_y; }
            set
            {
                g_yb_custext_y = value;
                if (null != YB_Custext_Y_Changed)
                {
                    YB_Custext_Y_Changed(g_yb_custext_y);
                }
            }
        }
          /// <summary>
        /// 自定义文本字体编号
        /// <summary>
        public delegate void YB_Custext_FontName_ChangedHandler(int yb_custext_fontname);
        public event YB_Custext_FontName_ChangedHandler YB_Custext_FontName_Changed;
        /// <summary>
        /// Font index for the custom text. It uses the same YBComboBoxItem_Font_Name converter as
        /// YB_Clock_FontName but is kept separately, so the two texts can use different fonts.
        /// </summary>
        private int g_yb_custext_fontname;
        /// <summary>
        /// update 字体编号
        /// <summary>
        [DescriptionAttribute("Font Name"), 
         DisplayName("Font Name"),
         GlobalizedCategory("Custom Text"),
         DynamicTypeDescriptor.Id(6,(int)DynamicGroupClass.GC_Storage_StaticStr),
         TypeConverter(typeof(YBComboBoxItem_Font_Name))
        ]
        public int YB_Custext_FontName
        {
            get { return g_yb_custext_fontname; }
            set 
            { 
            g_yb_custext_fontname = value;
               if(null!= YB_Custext_FontName_Changed)
               {
                   YB_Custext_FontName_Changed(g_yb_custext_fontname);
               }
            }
        }
        /// <summary>
        /// 自定义文本字体大小
        /// <summary>
        public delegate void YB_Custext_FontSize_ChangedHandler(int yb_custext_fontsize);
        public event YB_Custext_FontSize_ChangedHandler YB_Custext_FontSize_Changed;
        /// <summary>
        /// Edited through YBPropertyGridItemInt32, not the numeric up-down editor that YB_Font_Size
        /// uses, and it has no NumricRange attribute. The setter stores any int.
        /// </summary>
        private int g_yb_custext_fontsize;
        /// <summary>
        /// update 字体大小
        /// </summary>
        [DescriptionAttribute("Font Height"), 
            DisplayName("Font Height"),
            DynamicTypeDescriptor.Id(7,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            Editor(typeof(YBPropertyGridItemInt32),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public int YB_Custext_FontSize
        {
            get { return g_yb_custext_fontsize; }
            set 
            { 
            g_yb_custext_fontsize = value;
            if(null!= YB_Custext_FontSize_Changed)
            {
                YB_Custext_FontSize_Changed(g_yb_custext_fontsize);
            }
            }
        }
        /// <summary>
        /// 自定义文本字体是否加粗
        /// <summary>
        public delegate void YB_Custext_Font_Bold_ChangedHandler(bool yb_custext_font_bold);
        public event YB_Custext_Font_Bold_ChangedHandler YB_Custext_Font_Bold_Changed;
        /// <summary>
        /// Bold flag for the custom text. It is kept apart from YB_Font_Bold, so changing one does
        /// not affect the other.
        /// </summary>
        private bool g_yb_custext_font_bold;
        /// <summary>
        /// update 是否加粗
        /// </summary>
        [DescriptionAttribute("Bold"), 
            DisplayName("Bold"),
            DynamicTypeDescriptor.Id(8,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Custext_Font_Bold
        {
            get { return g_yb_custext_font_bold; }
            set 
            {
             g_yb_custext_font_bold = value;
             if(null!= YB_Custext_Font_Bold_Changed)
             {
                 YB_Custext_Font_Bold_Changed(g_yb_custext_font_bold);
             }
            }
        }
         /// <summary>
        /// 自定义文本字体是否斜体
        /// <summary>
        public delegate void YB_Custext_Font_Italic_ChangedHandler(bool yb_custext_font_italic);
        public event YB_Custext_Font_Italic_ChangedHandler YB_Custext_Font_Italic_Changed;
        /// <summary>
        /// Italic flag for the custom text. It raises its own event, separate from the clock text
        /// italic flag.
        /// </summary>
        private bool g_yb_custext_font_italic;
        /// <summary>
        /// update 字体是否斜体
        /// </summary>
        [DescriptionAttribute("Italic"), 
            DisplayName("Italic"),
            DynamicTypeDescriptor.Id(9,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Custext_Font_Italic
        {
            get { return g_yb_custext_font_italic; }
            set 
            { 
            g_yb_custext_font_italic = value;
            if(null!= YB_Custext_Font_Italic_Changed)
            {
                YB_Custext_Font_Italic_Changed(g_yb_custext_font_italic);
            }
            }
        }
         /// <summary>
        /// 自定义文本字体是否下划线
        /// <summary>
        public delegate void YB_Custext_Font_Underline_ChangedHandler(bool yb_custext_font_underline);
        public event YB_Custext_Font_Underline_ChangedHandler YB_Custext_Font_Underline_Changed;
        /// <summary>
        /// Underline flag for the custom text. It is stored and raised on each assignment like the
        /// other custom text style flags.
        /// </summary>
        private bool g_yb_custext_font_underline;
        /// <summary>
        /// update 字体是否下划线
        /// </summary>
        [DescriptionAttribute("Underline"), 
            DisplayName("Underline"),
            DynamicTypeDescriptor.Id(10,(int)DynamicGroupClass.GC_Storage_StaticStr),
            GlobalizedCategory("Custom Text"),
            Editor(typeof(YBPropertyGridCheckBoxEdit),typeof(System.Drawing.Design.UITypeEditor))
            ]
        public bool YB_Custext_Font_Underline
        {
            get { return g_yb_custext_font_underline; }
            set 
            { 
                g_yb_custext_font_underline = value;
                if(null!= YB_Custext_Font_Underline_Changed)
                {
                    YB_Custext_Font_Underline_Changed(g_yb_custext_font_underline);
                }
            }
        }
	}
}
