/*
 * Holds a scene's editable settings for a property grid: background colour, background picture
 * path, play mode and play length. Each shown property's setter stores the value and then raises
 * its own change event with the stored value, so subscribers see every edit as it is made. The
 * constructor installs a dynamic type descriptor for the instance and keeps it in a public field.
 * Attributes group the properties into localized categories and pick custom editors or a
 * converter. Play length only accepts values inside an inclusive range, which two hidden
 * properties can move.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using YBLedShowCommCSharp;
using DynamicTypeDescriptor;


namespace ValneFen.UIDesignAttri
{
	/// <summary>
	/// Description of YBControlProperty.
	/// </summary>
    class YBSceneProperty:GlobalizedObject
    {
        /// <summary>
        /// Descriptor returned when the constructor installs the provider for this object.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;
        private Color g_yb_backcolor = Color.Black;
        private CustomerColors g_yb_back_customercolor = CustomerColors.Black;
        private string g_yb_image_path = "";
        private int g_yb_playmode = 0;
        private int g_yb_playtime  =10;
        private int g_yb_order;

        /// <summary>
        /// Inclusive bounds checked by YB_PlayTime. By default they accept any value from 1 up to
        /// Int32.MaxValue, and the default length of 10 lies inside them.
        /// </summary>
        private int g_yb_minval = 1;
        private int g_yb_maxval = Int32.MaxValue;

        public delegate void YB_BackColor_ChangedHandler(Color yb_color);
        public event YB_BackColor_ChangedHandler YB_BackColor_Changed;

        public delegate void YB_Back_CustomerColor_ChangedHandler(CustomerColors yb_back_customercolor);
        public event YB_Back_CustomerColor_ChangedHandler YB_Back_CustomerColor_Changed;

        public delegate void YB_BackImagePath_ChangedHandler(string yb_backimage_path);
        public event YB_BackImagePath_ChangedHandler YB_BackImagePath_Changed;

        public delegate void YB_PlayMode_ChangedHandler(int yb_playmode);
        public event YB_PlayMode_ChangedHandler YB_PlayMode_Changed;

        public delegate void YB_PlayTime_ChangedHandler(int yb_playtime);
        public event YB_PlayTime_ChangedHandler YB_PlayTime_Changed;

        public delegate void YB_Order_ChangedHandler(int yb_order);
        public event YB_Order_ChangedHandler YB_Order_Changed;


        public YBSceneProperty()
        {
            // Installing here ties the descriptor to this instance before any property is shown or
            // edited.
            m_dctd = ProviderInstaller.Install(this);
        }

        /// <summary>
        /// Painted in the grid by YBCustomerColorsEdit. The change event fires on every assignment,
        /// including one that repeats the current value.
        /// </summary>
        [Description("Background Color")]
        [GlobalizedCategory("Background Setup")]
        [IdAttribute(1, 1)]
        [Editor(typeof(YBCustomerColorsEdit), typeof(UITypeEditor))]
        [DisplayName("Background Color")]
        public CustomerColors YB_BackColor
        {
            get
            {
                return g_yb_back_customercolor;
            }
            set
            {
                g_yb_back_customercolor = value;

                // The event field stays null until a handler subscribes, so the check avoids a
                // NullReferenceException when nobody listens.
                if (YB_Back_CustomerColor_Changed != null)
                {
                    YB_Back_CustomerColor_Changed(g_yb_back_customercolor);
                }
            }
        }

        [Description("Picture Path")]
        [GlobalizedCategory("Background Setup")]
        [IdAttribute(2, 1)]
        [Editor(typeof(YBPropertyGridFileItem), typeof(UITypeEditor))]
        [DisplayName("Picture Path")]
        public string YB_BackImage_Path
        {
            get
            {
                return g_yb_image_path;
            }
            set
            {
                g_yb_image_path = value;

                if (YB_BackImagePath_Changed != null)
                {
                    YB_BackImagePath_Changed(g_yb_image_path);
                }
            }
        }

        /// <summary>
        /// The converter supplies the mode choices to the grid. The setter itself accepts any int
        /// without a range check.
        /// </summary>
        [IdAttribute(1, 2)]
        [GlobalizedCategory("Play Mode")]
        [TypeConverter(typeof(YBComboBoxItem_Program_PlayMode))]
        [Description("Mode")]
        [DisplayName("Mode")]
        public int YB_PlayMode
        {
            get
            {
                return g_yb_playmode;
            }
            set
            {
                g_yb_playmode = value;

                if (YB_PlayMode_Changed != null)
                {
                    YB_PlayMode_Changed(g_yb_playmode);
                }
            }
        }

        [Description("Length")]
        [GlobalizedCategory("Play Mode")]
        [IdAttribute(2, 2)]
        [Editor(typeof(YBPropertyGridItemInt32), typeof(UITypeEditor))]
        [DisplayName("Length")]
        public int YB_PlayTime
        {
            get
            {
                return g_yb_playtime;
            }
            set
            {
                // Out-of-range values are dropped without notice. With the minimum at 1, assigning
                // 0 keeps the old length and raises no event.
                if (value >= g_yb_minval && value <= g_yb_maxval)
                {
                    g_yb_playtime = value;

                    if (YB_PlayTime_Changed != null)
                    {
                        YB_PlayTime_Changed(g_yb_playtime);
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the grid. Changing a bound does not re-check the stored length, so a
        /// narrowed range can leave the current value outside it.
        /// </summary>
        [Browsable(false)]
        [DisplayName("最大值")]
        public int YB_PlayTime_MaxValue
        {
            get
            {
                return g_yb_maxval;
            }
            set
            {
                g_yb_maxval = value;
            }
        }

        /// <summary>
        /// Works like the maximum: hidden from the grid, and applied only to later assignments of
        /// YB_PlayTime.
        /// </summary>
        [Browsable(false)]
        [DisplayName("最小值")]
        public int YB_PlayTime_MinValue
        {
            get
            {
                return g_yb_minval;
            }
            set
            {
                g_yb_minval = value;
            }
        }

    }
}
