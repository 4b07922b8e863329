/*
 * Holds the editable settings of one audio item for display in a property grid, building on
 * GlobalizedObject. Each setter stores the value first and then raises its change event, so
 * listeners can mirror the edit. Volume is only stored when it lies inside the bounds held in the
 * min and max fields. Index, name and both bounds are hidden from the grid by Browsable(false), so
 * volume is the only visible entry.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using YBUIDesignControl_v2;
using ValneFen.YBProgram;
namespace ValneFen.UIDesignAttri
{
    class YBAudioProperty : GlobalizedObject
    {
        private int g_yb_index;
        private string g_yb_name;
        private string g_yb_path;
        private string g_yb_mode;
        private UInt16 g_yb_time;
        /// <summary>
        /// Volume starts at 50, inside the default 0 to 100 bounds below, so the initial value
        /// already passes the setter's range check.
        /// </summary>
        private int g_yb_volume = 50;
        /// <summary>
        /// These bounds are inclusive and are read by the YB_Volume setter; changing them does not
        /// re-check the volume already stored.
        /// </summary>
        private int g_yb_volume_minvalue = 0;
        private int g_yb_volume_maxvalue = 100;

        private YBAudio_Unit[] g_yb_audio_unit;
        [Browsable(false)]
        [Category("Audio")]
        [DisplayName("Audio Index")]
        [Description("Audio Index")]
        public int YB_Index
        {
            get
            {
                return g_yb_index;
            }
            // The event is raised after the field is written, so a handler that reads YB_Index
            // sees the new value; it fires even when the value is unchanged.
            set
            {
                g_yb_index = value;
                if (YB_Index_Changed != null)
                    YB_Index_Changed(g_yb_index);
            }
        }
        [Browsable(false)]
        [Category("Audio")]
        [DisplayName("Audio Name")]
        [Description("Audio Name")]
        public string YB_Name
        {
            get
            {
                return g_yb_name;
            }
            set
            {
                g_yb_name = value;
                if (YB_Name_Changed != null)
                    YB_Name_Changed(g_yb_name);
            }
        }
        [GlobalizedCategory("Volume Set")]
        [DisplayName("Volume")]
        [Description("Volume")]
        public int YB_Volume
        {
            get
            {
                return g_yb_volume;
            }
            // A value outside the bounds is dropped with no error and no YB_Volume_Changed event.
            // With bounds 0 to 100, setting 150 keeps the previous volume, while setting 100 is
            // accepted.
            set
            {
                if (value >= g_yb_volume_minvalue && value <= g_yb_volume_maxvalue)
                {
                    g_yb_volume = value;
                    if (YB_Volume_Changed != null)
                        YB_Volume_Changed(g_yb_volume);
                }
            }
        }
        [Description("Volume Min"), GlobalizedCategory("Volume Set"), DisplayName("Volume Min"), Browsable(false)]
        public int YB_Volume_MinValue
        {
            get
            {
                return g_yb_volume_minvalue;
            }
            // Nothing here compares min with max or with the current volume, so min can be set
            // above max, after which no value passes the volume setter.
            set
            {
                g_yb_volume_minvalue = value;
            }
        }
        [Browsable(false)]
        [GlobalizedCategory("Volume Set")]
        [DisplayName("Volume Max")]
        [Description("Volume Max")]
        public int YB_Volume_MaxValue
        {
            get
            {
                return g_yb_volume_maxvalue;
            }
            set
            {
                g_yb_volume_maxvalue = value;
            }
        }
        /// <summary>
        /// Each change event passes only the new value, not the instance that changed.
        /// </summary>
        public delegate void YB_Index_ChangedHandler(int yb_index);
        public event YB_Index_ChangedHandler YB_Index_Changed;
        public delegate void YB_Name_ChangedHandler(String yb_name);
        public event YB_Name_ChangedHandler YB_Name_Changed;
        public delegate void YB_Path_ChangedHandler(String yb_path);
        public event YB_Path_ChangedHandler YB_Path_Changed;
        public delegate void YB_Mode_ChangedHandler(String yb_mode);
        public event YB_Mode_ChangedHandler YB_Mode_Changed;
        public delegate void YB_Time_ChangedHandler(UInt16 yb_time);
        public event YB_Time_ChangedHandler YB_Time_Changed;
        public delegate void YB_Volume_ChangedHandler(int yb_volume);
        public event YB_Volume_ChangedHandler YB_Volume_Changed;
        public delegate void YB_Audio_Unit_ChangedHandler(YBAudio_Unit[] yb_audio_units);
        public event YB_Audio_Unit_ChangedHandler YB_Audio_Unit_Changed;
        public YBAudioProperty()
        {

        }
    }
}
