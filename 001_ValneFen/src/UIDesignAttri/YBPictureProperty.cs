/*
 * Holds the editable position, size, transparency and stretch style of a picture element for a
 * property grid. Each of these properties raises its own typed event when a new value is stored.
 * The position and size setters check a value against the other current coordinate, a minimum size
 * and a screen size. A value that fails the check is dropped without notice, so subscribers see
 * only accepted values. The minimum and screen limits are hidden from the grid and are set
 * directly. The constructor installs a dynamic type descriptor provider for this instance and
 * keeps the result in m_dctd.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using ValneFen.YBProgram;
using GNU.Gettext.WinForms;
using DynamicTypeDescriptor;

namespace ValneFen.UIDesignAttri
{
    class YBPictureProperty:GlobalizedObject
    {
        public DynamicCustomTypeDescriptor m_dctd;
        public delegate void YB_X_ChangedHandler(int yb_x);
        public event YB_X_ChangedHandler YB_X_Changed;

        public delegate void YB_Y_ChangedHandler(int yb_y);
        public event YB_Y_ChangedHandler YB_Y_Changed;

        public delegate void YB_W_ChangedHandler(int yb_w);
        public event YB_W_ChangedHandler YB_W_Changed;

        public delegate void YB_H_ChangedHandler(int yb_h);
        public event YB_H_ChangedHandler YB_H_Changed;

        /// <summary>
        /// These stored position and size values are read by the other setters as well as their
        /// own, because each check uses the current values of the others.
        /// </summary>
        private int g_yb_x;
        private int g_yb_y;
        private int g_yb_w;
        private int g_yb_h;

        /// <summary>
        /// Lower bounds for width and height; YB_W and YB_H reject anything smaller.
        /// </summary>
        private int g_yb_min_w = 10;
        private int g_yb_min_h = 10;

        /// <summary>
        /// The screen extent that x plus width and y plus height must stay within; it is 800 by 600
        /// unless changed through YB_Screen_W and YB_Screen_H.
        /// </summary>
        private int g_yb_screen_w = 800;
        private int g_yb_screen_h = 600;

        public delegate void YB_Path_ChangedHandler(string yb_path);
        public event YB_Path_ChangedHandler YB_Path_Changed;
        private string g_yb_path;


        public delegate void YB_Time_ChangedHandler(ushort yb_time);
        public event YB_Time_ChangedHandler YB_Time_Changed;
        private ushort g_yb_time;

        public delegate void YB_Mode_ChangedHandler(string yb_mode);
        public event YB_Mode_ChangedHandler YB_Mode_Changed;
        private string g_yb_mode;

        public delegate void YB_Z_Order_ChangedHandler(int yb_z_order);
        public event YB_Z_Order_ChangedHandler YB_Z_Order_Changed;
        private int g_yb_z_order;

        public delegate void YB_Trans_Order_ChangedHandler(int yb_trans_order);
        public event YB_Trans_Order_ChangedHandler YB_Trans_Order_Changed;
        private int g_yb_trans_order;

        public delegate void YB_Transparency_ChangedHandler(int yb_transparency);
        public event YB_Transparency_ChangedHandler YB_Transparency_Changed;
        private int g_yb_transparency;

        public delegate void YB_Pic_Unit_ChangedHandler(YBPicture_Unit[] yb_pic_units);
        public event YB_Pic_Unit_ChangedHandler YB_Pic_Unit_Changed;
        private YBPicture_Unit[] g_yb_pic_unit;

        public delegate void YB_Pic_StretchImageStyle_ChangdHandle(int yb_pic_stretchimagestyle);
        public event YB_Pic_StretchImageStyle_ChangdHandle YB_Pic_StretchImageStyle_Changed;
        private int g_yb_stretchimagestyle;

        public YBPictureProperty()
        {
            m_dctd = DynamicTypeDescriptor.ProviderInstaller.Install(this);
        }

        [IdAttribute(1, 1), GlobalizedCategory("Size Location"), Description("x"), DisplayName("x")]
        public int YB_X
        {
            get
            {
                return g_yb_x;
            }
            set
            {
                // Accepts x only if the element still fits across the screen at its current width.
                // With screen width 800 and width 100, x=700 is stored and raises YB_X_Changed,
                // while x=701 is ignored and raises no event.
                if ((value >= 0) && ((value + g_yb_w) <= g_yb_screen_w))
                {
                    g_yb_x = value;
                    if (YB_X_Changed != null)
                    {
                        YB_X_Changed(g_yb_x);
                    }
                }
            }
        }


        [IdAttribute(2, 1), GlobalizedCategory("Size Location"), Description("y"), DisplayName("y")]
        public int YB_Y
        {
            get
            {
                return g_yb_y;
            }
            set
            {
                // Vertical counterpart of the x check, using the current height and the screen
                // height.
                if ((value >= 0) && ((value + g_yb_h) <= g_yb_screen_h))
                {
                    g_yb_y = value;
                    if (YB_Y_Changed != null)
                    {
                        YB_Y_Changed(g_yb_y);
                    }
                }
            }
        }

        [IdAttribute(3, 1), GlobalizedCategory("Size Location"), Description("Width"), DisplayName("Width")]
        public int YB_W
        {
            get
            {
                return g_yb_w;
            }
            set
            {
                // Checked against the current x, so the order of assignments matters when moving
                // and resizing together. To go from x=700, w=100 to x=0, w=800, set x first. Width
                // 800 at x=700 exceeds 800 and would be dropped.
                if ((value >= g_yb_min_w) && ((value + g_yb_x) <= g_yb_screen_w))
                {
                    g_yb_w = value;
                    if (YB_W_Changed != null)
                    {
                        YB_W_Changed(g_yb_w);
                    }
                }
            }
        }

        [IdAttribute(4, 1), GlobalizedCategory("Size Location"), Description("Height"), DisplayName("Height")]
        public int YB_H
        {
            get
            {
                return g_yb_h;
            }
            set
            {
                // Height must be at least the minimum, and y plus height must not exceed the
                // screen height.
                if ((value >= g_yb_min_h) && ((value + g_yb_y) <= g_yb_screen_h))
                {
                    g_yb_h = value;
                    if (YB_H_Changed != null)
                    {
                        YB_H_Changed(g_yb_h);
                    }
                }
            }
        }

        [DisplayName("最小宽度")]
        [Browsable(false)]
        public int YB_Min_W
        {
            get
            {
                return g_yb_min_w;
            }
            set
            {
                // Stored without checks; a new minimum affects only later width assignments, not
                // the width already held.
                g_yb_min_w = value;
            }
        }

        [DisplayName("最小宽度")]
        [Browsable(false)]
        public int YB_Min_H
        {
            get
            {
                return g_yb_min_h;
            }
            set
            {
                g_yb_min_h = value;
            }
        }

        [DisplayName("最小宽度")]
        [Browsable(false)]
        public int YB_Screen_W
        {
            get
            {
                return g_yb_screen_w;
            }
            set
            {
                // No validation and no event; shrinking the screen does not move or resize an
                // element already past the new edge.
                g_yb_screen_w = value;
            }
        }

        [DisplayName("最小宽度")]
        [Browsable(false)]
        public int YB_Screen_H
        {
            get
            {
                return g_yb_screen_h;
            }
            set
            {
                g_yb_screen_h = value;
            }
        }

        [IdAttribute(1, 2)]
        [DisplayName("Transparency")]
        [Description("Transparency")]
        [NumricRange(0, 255)]
        [Editor(typeof(YBNumericUpDownEditor), typeof(UITypeEditor))]
        [GlobalizedCategory("Transparency")]
         public int YB_Transparency
        {
            get
            {
                return g_yb_transparency;
            }
            set
            {
                // Values outside 0 to 255 are dropped without an event, the same range given to
                // the numeric editor through NumricRange.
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

        [IdAttribute(1, 3)]
        [DisplayName("Screen effect")]
        [Description("Screen effect")]
        [GlobalizedCategory("Screen effect")]
        [TypeConverter(typeof(YBComboBoxItem_StretchImage))]
        public int YB_StrecthImageStyle
        {
            get
            {
                return g_yb_stretchimagestyle;
            }
            set
            {
                // Any integer is stored, and subscribers are notified even when the value is
                // unchanged; the list of choices comes only from the attached type converter.
                g_yb_stretchimagestyle = value;
                if (YB_Pic_StretchImageStyle_Changed != null)
                {
                    YB_Pic_StretchImageStyle_Changed(g_yb_stretchimagestyle);
                }
            }

        }
    }
}
