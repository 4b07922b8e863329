/*
 * Holds the editable settings of a font area for a property grid, with a descriptor installed on
 * each instance by the constructor. Each public setter stores its value in a private field and
 * then, if anything has subscribed, calls that property's event with the stored value. The call
 * happens synchronously and even when the value did not change. The four geometry setters check a
 * new value against the other current fields and silently drop it when it fails, so the order of
 * sets matters: a move and a resize that are each valid alone can be rejected when applied in the
 * wrong order.
 */
using System.ComponentModel;
using DynamicTypeDescriptor;


namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Property-grid model of a font area, in the pattern of YBTimePanelProperty: each setter
    /// stores the value, then raises its event. Position and size stay inside the screen
    /// (YB_Screen_W/H, set first) and at least the minimum size, as in the time area.
    /// </summary>
    class YBFontPanelProperty : GlobalizedObject
    {
        /// <summary>
        /// Holds the result of ProviderInstaller.Install for this object; it is set once in the
        /// constructor and not read anywhere in this class.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        public YBFontPanelProperty()
            : base()
        {
            // Field initializers run before the base constructor, so when Install runs the limits
            // already hold 10, 10, 800 and 600.
            m_dctd = ProviderInstaller.Install(this);
        }

        /// <summary>
        /// Every property below has an event of this shape declared with its own delegate; the
        /// handler gets the value just stored, and a set rejected by the bound checks raises
        /// nothing.
        /// </summary>
        public event YB_Name_ChangedHandler YB_Name_Changed;
        public delegate void YB_Name_ChangedHandler(string yb_name);
        private string g_yb_name;

        /// <summary>
        /// The minimum sizes bind only the YB_W and YB_H setters; g_yb_w and g_yb_h themselves
        /// start at 0, below the minimum, until a valid size is set.
        /// </summary>
        private int g_yb_min_w = 10;

        private int g_yb_min_h = 10;

        private int g_yb_screen_w = 800;

        private int g_yb_screen_h = 600;

        public event YB_X_ChangedHandler YB_X_Changed;
        public delegate void YB_X_ChangedHandler(int yb_x);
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

        public event YB_Z_Index_ChangedHandler YB_Z_Index_Changed;
        public delegate void YB_Z_Index_ChangedHandler(int yb_z_index);
        private int g_yb_z_index;

        public event YB_FontName_ChangedHandler YB_FontName_Changed;
        public delegate void YB_FontName_ChangedHandler(string yb_fontname);
        private string g_yb_fontname;

        public event YB_Font_Size_ChangedHandler YB_Font_Size_Changed;
        public delegate void YB_Font_Size_ChangedHandler(byte yb_font_size);
        private byte g_yb_font_size;

        public event YB_Font_Bold_ChangedHandler YB_Font_Bold_Changed;
        public delegate void YB_Font_Bold_ChangedHandler(byte yb_font_bold);
        private byte g_yb_font_bold;

        public event YB_Font_Italic_ChangedHandler YB_Font_Italic_Changed;
        public delegate void YB_Font_Italic_ChangedHandler(byte yb_font_italic);
        private byte g_yb_font_italic;

        public event YB_Font_UnderLine_ChangedHandler YB_Font_UnderLine_Changed;
        public delegate void YB_Font_UnderLine_ChangedHandler(byte yb_font_underline);
        private byte g_yb_font_underline;

        [GlobalizedCategory("Base")]
        [IdAttribute(1, 1)]
        [DisplayName("Name")]
        [Description("Name")]
        public string YB_Name
        {
            get { return g_yb_name; }
            set { g_yb_name = value; if (YB_Name_Changed != null) { YB_Name_Changed(g_yb_name); } }
        }

        [Browsable(false)]
        public int YB_Min_W
        {
            get { return g_yb_min_w; }
            // The min and screen setters store any value without re-checking the current area and
            // raise no event; a new bound takes effect from the next geometry set.
            set { g_yb_min_w = value; }
        }

        [Browsable(false)]
        public int YB_Min_H
        {
            get { return g_yb_min_h; }
            set { g_yb_min_h = value; }
        }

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

        [GlobalizedCategory("Size Location")]
        [IdAttribute(2, 1)]
        [DisplayName("x")]
        [Description("x")]
        public int YB_X
        {
            get { return g_yb_x; }
            // Accepts x only when the right edge stays on screen with the current width. On the
            // 800 screen with w = 100, x may go up to 700; x = 701 is dropped and g_yb_x keeps its
            // old value. While w is still 0, any x from 0 to 800 passes.
            set { if (value >= 0 && (value + g_yb_w) <= g_yb_screen_w) { g_yb_x = value; if (YB_X_Changed != null) { YB_X_Changed(g_yb_x); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(3, 1)]
        [DisplayName("y")]
        [Description("y")]
        public int YB_Y
        {
            get { return g_yb_y; }
            // Same rule vertically: with h = 50 on the 600 screen, y may be 0 to 550.
            set { if (value >= 0 && (value + g_yb_h) <= g_yb_screen_h) { g_yb_y = value; if (YB_Y_Changed != null) { YB_Y_Changed(g_yb_y); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(4, 1)]
        [DisplayName("Width")]
        [Description("Width")]
        public int YB_W
        {
            get { return g_yb_w; }
            // Width is checked against the current x. At x = 700 on the 800 screen, w = 150 fails
            // (850 > 800) even though it is above the minimum, so to grow leftward set x = 650
            // first and then w = 150.
            set { if (value >= g_yb_min_w && (value + g_yb_x) <= g_yb_screen_w) { g_yb_w = value; if (YB_W_Changed != null) { YB_W_Changed(g_yb_w); } } }
        }

        [GlobalizedCategory("Size Location")]
        [IdAttribute(5, 1)]
        [DisplayName("Height")]
        [Description("Height")]
        public int YB_H
        {
            get { return g_yb_h; }
            // With the default minimum of 10, h = 5 fails whatever y is, and h = 60 at y = 560
            // fails on the 600 screen.
            set { if (value >= g_yb_min_h && (value + g_yb_y) <= g_yb_screen_h) { g_yb_h = value; if (YB_H_Changed != null) { YB_H_Changed(g_yb_h); } } }
        }

        [GlobalizedCategory("Base")]
        [IdAttribute(6, 1)]
        [DisplayName("Z Order")]
        [Description("Z Order")]
        public int YB_Z_Index
        {
            get { return g_yb_z_index; }
            set { g_yb_z_index = value; if (YB_Z_Index_Changed != null) { YB_Z_Index_Changed(g_yb_z_index); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(1, 2)]
        [DisplayName("Font Name")]
        [Description("Font Name")]
        public string YB_FontName
        {
            get { return g_yb_fontname; }
            set { g_yb_fontname = value; if (YB_FontName_Changed != null) { YB_FontName_Changed(g_yb_fontname); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(2, 2)]
        [DisplayName("Font Height")]
        [Description("Font Height")]
        public byte YB_Font_Size
        {
            get { return g_yb_font_size; }
            // The field is a byte, so the grid can't hold a size above 255; name, z order and the
            // font fields take any value of their type without a check.
            set { g_yb_font_size = value; if (YB_Font_Size_Changed != null) { YB_Font_Size_Changed(g_yb_font_size); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(3, 2)]
        [DisplayName("Bold")]
        [Description("Bold")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Bold))]
        public byte YB_Font_Bold
        {
            get { return g_yb_font_bold; }
            // The grid shows this through YBComboBoxItem_Font_Bold, while the stored and raised
            // value stays a byte; Italic and Underline follow the same pattern with their own
            // converters.
            set { g_yb_font_bold = value; if (YB_Font_Bold_Changed != null) { YB_Font_Bold_Changed(g_yb_font_bold); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(4, 2)]
        [DisplayName("Italic")]
        [Description("Italic")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Italic))]
        public byte YB_Font_Italic
        {
            get { return g_yb_font_italic; }
            set { g_yb_font_italic = value; if (YB_Font_Italic_Changed != null) { YB_Font_Italic_Changed(g_yb_font_italic); } }
        }

        [GlobalizedCategory("Font Properties")]
        [IdAttribute(5, 2)]
        [DisplayName("Underline")]
        [Description("Underline")]
        [TypeConverter(typeof(YBComboBoxItem_Font_Underline))]
        public byte YB_Font_Underline
        {
            get { return g_yb_font_underline; }
            // The event is spelled YB_Font_UnderLine_Changed, with a capital L unlike the
            // property, so subscribers must use that name.
            set { g_yb_font_underline = value; if (YB_Font_UnderLine_Changed != null) { YB_Font_UnderLine_Changed(g_yb_font_underline); } }
        }
    }
}
