/*
 * Holds one program's playback settings for editing in a property grid through
 * DynamicTypeDescriptor: play mode and length, an aging date range, a daily time window and seven
 * weekday flags. The constructor registers the instance with ProviderInstaller and keeps the
 * returned descriptor. Each editable setter stores its value and then raises the matching event
 * with the stored value, so listeners can mirror every accepted edit. The date, time and length
 * setters validate first and silently drop rejected input without raising anything. The paired
 * start/end setters each compare against the other's current value, so the order of assignments
 * matters when a whole range is moved.
 */
namespace ValneFen.UIDesignAttri
{
    using DynamicTypeDescriptor;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    internal class YBProgramProperty : GlobalizedObject
    {
        /// <summary>
        /// Play mode starts at 0 and its setter applies no range check of its own.
        /// </summary>
        private int g_yb_play_mode = 0;
        private Color g_yb_backcolor = Color.Black;
        private string g_yb_image_path = "";
        /// <summary>
        /// Play length defaults to 1, and the accepted range defaults to 1 through 0x7fffffff, the
        /// largest int, so only 0 is out of range at first.
        /// </summary>
        private uint g_yb_play_time = 1;
        private int g_yb_time_min_val = 1;
        private int g_yb_time_max_val = 0x7fffffff;
        /// <summary>
        /// Evaluated per instance at construction from the local clock: start is today and stop is
        /// one month later. Both use the yyyy-MM-dd form that the date setters write back.
        /// </summary>
        private string g_yb_aging_start_time = DateTime.Now.ToString("yyyy-MM-dd");
        private string g_yb_aging_stop_time = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
        /// <summary>
        /// Default daily window; the time setters keep the on-time strictly earlier than the
        /// off-time.
        /// </summary>
        private string g_yb_period_ontime = "08:30:00";
        private string g_yb_period_offtime = "22:30:00";
        private string g_yb_play_week = "";
        /// <summary>
        /// Every weekday starts enabled.
        /// </summary>
        private bool g_yb_week_monday = true;
        private bool g_yb_week_tuesday = true;
        private bool g_yb_week_wednesday = true;
        private bool g_yb_week_thursday = true;
        private bool g_yb_week_friday = true;
        private bool g_yb_week_saturday = true;
        private bool g_yb_week_sunday = true;
        /// <summary>
        /// Descriptor returned by ProviderInstaller.Install for this instance, kept in a public
        /// field so other code can reach it after construction.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;
        /// <summary>
        /// Events are raised only from inside the property setters, synchronously, before the
        /// assignment returns, and only after the new value has been stored.
        /// </summary>
        public event YB_BackColor_ChangedHandler YB_BackColor_Changed;

        public event YB_BackImagePath_ChangedHandler YB_BackImagePath_Changed;

        public event YB_Play_Mode_ChangedHandler YB_Play_Mode_Changed;

        public event YB_Play_Time_ChangedHandler YB_Play_Time_Changed;

        public event YB_Aging_Start_Time_ChangedHandler YB_Aging_Start_Time_Changed;

        public event YB_Aging_Stop_Time_ChangedHandler YB_Aging_Stop_Time_Changed;

        public event YB_Period_OnTime_ChangedHander YB_Period_OnTime_Changed;

        public event YB_Period_OffTime_ChangedHander YB_Period_OffTime_Changed;

        public event YB_PlayWeek_ChangedHandler YB_PlayWeek_Changed;

        public event YB_Week_Monday_ChangedHandler YB_Week_Monday_Changed;

        public event YB_Week_Tuesday_ChangedHandler YB_Week_Tuesday_Changed;

        public event YB_Week_Wednesday_ChangedHandler YB_Week_Wednesday_Changed;

        public event YB_Week_Thursday_ChangedHandler YB_Week_Thursday_Changed;

        public event YB_Week_Friday_ChangedHandler YB_Week_Friday_Changed;

        public event YB_Week_Saturday_ChangedHandler YB_Week_Saturday_Changed;

        public event YB_Week_Sunday_ChangedHandler YB_Week_Sunday_Changed;

        public YBProgramProperty()
        {
            // Registration happens once per instance and needs `this`, so it runs in the
            // constructor rather than in a field initializer.
            this.m_dctd = ProviderInstaller.Install(this);
        }

        [Id(1, 1), DisplayName("Mode"), GlobalizedCategory("Play Mode"), Description("Mode"), TypeConverter(typeof(YBComboBoxItem_Program_PlayMode))]
        public int YB_Play_Mode
        {
            get
            {
                return this.g_yb_play_mode;
            }
            set
            {
                this.g_yb_play_mode = value;
                // Raised on every assignment, even when the new mode equals the old one.
                if (this.YB_Play_Mode_Changed != null)
                {
                    this.YB_Play_Mode_Changed(this.g_yb_play_mode);
                }
            }
        }

        [Id(1, 2), DisplayName("Start Date"), GlobalizedCategory("Play Aging"), Description("Start Date"), Editor(typeof(YBPropertyGridDatePicker), typeof(UITypeEditor))]
        public string YB_Aging_Start_Time
        {
            get
            {
                return this.g_yb_aging_start_time;
            }
            set
            {
                // Input is accepted only when it is non-empty and passes
                // UserMatchFormat.Match_YYMMDD_Format; otherwise the setter returns without
                // storing or raising.
                if ((value != "") && UserMatchFormat.Match_YYMMDD_Format(value))
                {
                    DateTime time = Convert.ToDateTime(value);
                    // The new start is compared with the current stop and may equal it. With the
                    // defaults, any start after the date one month from today is ignored until the
                    // stop date is moved later first.
                    DateTime time2 = Convert.ToDateTime(this.g_yb_aging_stop_time);
                    if (time <= time2)
                    {
                        // The stored text is rebuilt with ToString("yyyy-MM-dd"), so listeners and
                        // the getter always see that form rather than the caller's original text.
                        this.g_yb_aging_start_time = time.ToString("yyyy-MM-dd");
                        if (this.YB_Aging_Start_Time_Changed != null)
                        {
                            this.YB_Aging_Start_Time_Changed(this.g_yb_aging_start_time);
                        }
                    }
                }
            }
        }

        [Id(2, 2), DisplayName("End Date"), GlobalizedCategory("Play Aging"), Description("End Date"), Editor(typeof(YBPropertyGridDatePicker), typeof(UITypeEditor))]
        public string YB_Aging_Stop_Time
        {
            get
            {
                return this.g_yb_aging_stop_time;
            }
            set
            {
                // Same acceptance rule as the start date; a rejected stop date leaves the field
                // and its listeners untouched.
                if ((value != "") && UserMatchFormat.Match_YYMMDD_Format(value))
                {
                    DateTime time = Convert.ToDateTime(this.g_yb_aging_start_time);
                    DateTime time2 = Convert.ToDateTime(value);
                    // A stop date equal to the start date is allowed, so the range may cover a
                    // single day. To move the whole range earlier, set the start date before the
                    // stop date.
                    if (time2 >= time)
                    {
                        this.g_yb_aging_stop_time = time2.ToString("yyyy-MM-dd");
                        if (this.YB_Aging_Stop_Time_Changed != null)
                        {
                            this.YB_Aging_Stop_Time_Changed(this.g_yb_aging_stop_time);
                        }
                    }
                }
            }
        }

        [Id(1, 3), GlobalizedCategory("Play Time"), DisplayName("Start Time"), Description("Start Time"), Editor(typeof(YBPropertyGridDateTimePicker), typeof(UITypeEditor))]
        public string YB_Period_OnTime
        {
            get
            {
                return this.g_yb_period_ontime;
            }
            set
            {
                if ((value != "") && UserMatchFormat.Match_HHmmss_Format(value))
                {
                    // Both strings hold only a time of day, so Convert.ToDateTime gives each the
                    // current date. The comparison therefore depends only on the time of day.
                    DateTime time = Convert.ToDateTime(value);
                    DateTime time2 = Convert.ToDateTime(this.g_yb_period_offtime);
                    // Strictly earlier, so an empty window is rejected. With the defaults, setting
                    // 23:00:00 here fails because it is not before 22:30:00. Loading a
                    // 23:00:00–23:30:00 window needs the off-time set to 23:30:00 first.
                    if (time < time2)
                    {
                        // Normalized back to HH:mm:ss, a 24-hour form, before it is stored and
                        // passed to listeners.
                        this.g_yb_period_ontime = time.ToString("HH:mm:ss");
                        if (this.YB_Period_OnTime_Changed != null)
                        {
                            this.YB_Period_OnTime_Changed(this.g_yb_period_ontime);
                        }
                    }
                }
            }
        }

        [Id(2, 3), Editor(typeof(YBPropertyGridDateTimePicker), typeof(UITypeEditor)), DisplayName("End Time"), GlobalizedCategory("Play Time"), Description("End Time")]
        public string YB_Period_OffTime
        {
            get
            {
                return this.g_yb_period_offtime;
            }
            set
            {
                if ((value != "") && UserMatchFormat.Match_HHmmss_Format(value))
                {
                    DateTime time = Convert.ToDateTime(this.g_yb_period_ontime);
                    DateTime time2 = Convert.ToDateTime(value);
                    // Must be strictly later than the current on-time. For example, 08:30:00 is
                    // rejected while the on-time is 08:30:00.
                    if (time2 > time)
                    {
                        this.g_yb_period_offtime = time2.ToString("HH:mm:ss");
                        if (this.YB_Period_OffTime_Changed != null)
                        {
                            this.YB_Period_OffTime_Changed(this.g_yb_period_offtime);
                        }
                    }
                }
            }
        }

        [Id(1, 4), GlobalizedCategory("Week Setup"), DisplayName("Mon."), Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), Description("Mon.")]
        public bool YB_Week_Monday
        {
            get
            {
                return this.g_yb_week_monday;
            }
            set
            {
                // The weekday setters have no validation and raise their event on every
                // assignment, including one that repeats the current value.
                this.g_yb_week_monday = value;
                if (this.YB_Week_Monday_Changed != null)
                {
                    this.YB_Week_Monday_Changed(this.g_yb_week_monday);
                }
            }
        }

        [Id(2, 4), Description("Tues."), DisplayName("Tues."), Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), GlobalizedCategory("Week Setup")]
        public bool YB_Week_Tuesday
        {
            get
            {
                return this.g_yb_week_tuesday;
            }
            set
            {
                this.g_yb_week_tuesday = value;
                if (this.YB_Week_Tuesday_Changed != null)
                {
                    this.YB_Week_Tuesday_Changed(this.g_yb_week_tuesday);
                }
            }
        }

        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), Id(3, 4), Description("Wed."), DisplayName("Wed."), GlobalizedCategory("Week Setup")]
        public bool YB_Week_Wednesday
        {
            get
            {
                return this.g_yb_week_wednesday;
            }
            set
            {
                this.g_yb_week_wednesday = value;
                if (this.YB_Week_Wednesday_Changed != null)
                {
                    this.YB_Week_Wednesday_Changed(this.g_yb_week_wednesday);
                }
            }
        }

        [Id(4, 4), GlobalizedCategory("Week Setup"), Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), DisplayName("Thur."), Description("Thur.")]
        public bool YB_Week_Thursday
        {
            get
            {
                return this.g_yb_week_thursday;
            }
            set
            {
                this.g_yb_week_thursday = value;
                if (this.YB_Week_Thursday_Changed != null)
                {
                    this.YB_Week_Thursday_Changed(this.g_yb_week_thursday);
                }
            }
        }

        [Id(5, 4), DisplayName("Fri."), Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), GlobalizedCategory("Week Setup"), Description("Fri.")]
        public bool YB_Week_Friday
        {
            get
            {
                return this.g_yb_week_friday;
            }
            set
            {
                this.g_yb_week_friday = value;
                if (this.YB_Week_Friday_Changed != null)
                {
                    this.YB_Week_Friday_Changed(this.g_yb_week_friday);
                }
            }
        }

        [GlobalizedCategory("Week Setup"), Id(6, 4), Description("Sat."), DisplayName("Sat."), Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor))]
        public bool YB_Week_Saturday
        {
            get
            {
                return this.g_yb_week_saturday;
            }
            set
            {
                this.g_yb_week_saturday = value;
                if (this.YB_Week_Saturday_Changed != null)
                {
                    this.YB_Week_Saturday_Changed(this.g_yb_week_saturday);
                }
            }
        }

        [Editor(typeof(YBPropertyGridCheckBoxEdit), typeof(UITypeEditor)), DisplayName("Sun."), Description("Sun."), Id(7, 4), GlobalizedCategory("Week Setup")]
        public bool YB_Week_Sunday
        {
            get
            {
                return this.g_yb_week_sunday;
            }
            set
            {
                this.g_yb_week_sunday = value;
                if (this.YB_Week_Sunday_Changed != null)
                {
                    this.YB_Week_Sunday_Changed(this.g_yb_week_sunday);
                }
            }
        }

        /// <summary>
        /// Hidden from the grid. Changing the bound does not re-check the current length and raises
        /// no event; the new bound applies only to later assignments of YB_Play_Time.
        /// </summary>
        [Browsable(false)]
        public int YB_Play_Time_MinValue
        {
            get
            {
                return this.g_yb_time_min_val;
            }
            set
            {
                this.g_yb_time_min_val = value;
            }
        }

        /// <summary>
        /// Also hidden and unchecked, so code that sets it below YB_Play_Time_MinValue leaves no
        /// length that can be accepted.
        /// </summary>
        [Browsable(false)]
        public int YB_Play_Time_MaxValue
        {
            get
            {
                return this.g_yb_time_max_val;
            }
            set
            {
                this.g_yb_time_max_val = value;
            }
        }

        [DisplayName("Length"), Id(2, 1), GlobalizedCategory("Play Mode"), Description("Length")]
        public uint YB_Play_Time
        {
            get
            {
                return this.g_yb_play_time;
            }
            set
            {
                // Comparing uint with int promotes both to long, so the bounds are exact. With the
                // defaults, 0 is rejected, 1 and 2147483647 are accepted, and 2147483648 fails the
                // upper test.
                if (((value >= this.g_yb_time_min_val) && (value <= this.g_yb_time_max_val)))
                {
                    // Out-of-range values are dropped silently, so a caller cannot tell from the
                    // setter alone whether its value was kept; reading the getter back shows it.
                    this.g_yb_play_time = value;
                    if (this.YB_Play_Time_Changed != null)
                    {
                        this.YB_Play_Time_Changed(this.g_yb_play_time);
                    }
                }
            }
        }

        /// <summary>
        /// Each delegate takes the value just stored by the matching setter, already normalized
        /// where that setter reformats it.
        /// </summary>
        public delegate void YB_Aging_Start_Time_ChangedHandler(string yb_aging_start_time);

        public delegate void YB_Aging_Stop_Time_ChangedHandler(string yb_aging_stop_time);

        public delegate void YB_BackColor_ChangedHandler(Color yb_color);

        public delegate void YB_BackImagePath_ChangedHandler(string yb_backimage_path);

        public delegate void YB_Period_OffTime_ChangedHander(string yb_period_offtime);

        public delegate void YB_Period_OnTime_ChangedHander(string yb_period_ontime);

        public delegate void YB_PlayWeek_ChangedHandler(string yb_playweek);

        public delegate void YB_Play_Mode_ChangedHandler(int yb_play_mode);

        public delegate void YB_Play_Time_ChangedHandler(uint yb_play_time);

        public delegate void YB_Week_Friday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Monday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Saturday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Sunday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Thursday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Tuesday_ChangedHandler(bool yb_result);

        public delegate void YB_Week_Wednesday_ChangedHandler(bool yb_result);
    }
}
