/*
 * Holds the residence time, volume and scale mode of a video unit as integer properties. Each
 * setter stores the value and then raises its own change event with the stored value, so listeners
 * track every accepted edit. Residence time and volume are range-checked and silently ignore
 * rejected values; scale mode accepts any integer. The constructor installs a dynamic type
 * descriptor for the instance and exposes it through a public field.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DynamicTypeDescriptor;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// 自定义视频单元属性类
    /// </summary>
    class YBVideoUnitProperty : GlobalizedObject
    {
        /// <summary>
        /// 停留时间改变事件
        /// </summary>
        public event YB_Play_Time_ChangedHandler YB_Play_Time_Changed;

        /// <summary>
        /// 音量改变事件
        /// </summary>
        public event YB_Volume_ChangedHandler YB_Volume_Changed;

        /// <summary>
        /// 缩放模式改变事件
        /// </summary>
        public event YB_Scale_Mode_ChangedHandler YB_Scale_Mode_Changed;

        /// <summary>
        /// 停留时间最小值
        /// </summary>
        private int g_yb_play_time_min = 0;

        /// <summary>
        /// 停留时间最大值
        /// </summary>
        private int g_yb_play_time_max = int.MaxValue;

        /// <summary>
        /// 停留时间
        /// </summary>
        private int g_yb_play_time = 100;

        /// <summary>
        /// 音量最小值
        /// </summary>
        private int g_yb_volume_min = 0;

        /// <summary>
        /// 音量最大值
        /// </summary>
        private int g_yb_volume_max = 100;

        /// <summary>
        /// 音量
        /// </summary>
        private int g_yb_volume = 50;

        /// <summary>
        /// 缩放模式
        /// </summary>
        private int g_yb_scale_mode = 0;

        /// <summary>
        /// 动态类型描述器
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        /// <summary>
        /// 停留时间改变事件处理函数
        /// </summary>
        /// <param name="yb_play_time"></param>
        public delegate void YB_Play_Time_ChangedHandler(int yb_play_time);

        /// <summary>
        /// 音量改变事件处理函数
        /// </summary>
        /// <param name="yb_volume"></param>
        public delegate void YB_Volume_ChangedHandler(int yb_volume);

        /// <summary>
        /// 缩放模式改变事件处理函数
        /// </summary>
        /// <param name="yb_scale_mode"></param>
        public delegate void YB_Scale_Mode_ChangedHandler(int yb_scale_mode);


        /// <summary>
        /// 构造函数
        /// </summary>
        public YBVideoUnitProperty()
        {
            // Runs once per instance and keeps the returned descriptor in the public m_dctd field,
            // so other code can reach this object's dynamic type description through it.
            m_dctd = DynamicTypeDescriptor.ProviderInstaller.Install(this);
        }

        /// <summary>
        /// 停留时间属性
        /// </summary>
        [DisplayName("Residence time")]
        [Description("Residence time")]
        [GlobalizedCategory("Video Params")]
        [IdAttribute(1, 1)]
        public int YB_Play_Time
        {
            get { return g_yb_play_time; }
            set 
            {
                // Both bounds are inclusive (0 to int.MaxValue), so only negatives are rejected. A
                // rejected value such as -5 leaves the previous time in place, and no event fires.
                if ((value >= g_yb_play_time_min) && (value <= g_yb_play_time_max))
                {
                    g_yb_play_time = value;

                    //发出停留时间改变事件
                    if (YB_Play_Time_Changed != null)
                    {
                        // Fires even when the value is unchanged: setting 100 over the default 100
                        // still notifies every handler with 100.
                        YB_Play_Time_Changed(g_yb_play_time);
                    }
                }
            }
        }

        /// <summary>
        /// 音量属性
        /// </summary>
        [DisplayName("Volume")]
        [Description("Volume")]
        [GlobalizedCategory("Video Params")]
        [IdAttribute(2, 1)]
        public int YB_Volume
        {
            get { return g_yb_volume; }
            set 
            {
                // Inclusive 0 to 100 range: 100 is stored, while 101 is ignored without an
                // exception, keeping the prior volume (default 50) and raising no event.
                if ((value >= g_yb_volume_min) && (value <= g_yb_volume_max))
                {
                    g_yb_volume = value;

                    //发出音量改变事件
                    if (YB_Volume_Changed != null)
                    {
                        // Handlers receive the stored field value, which at this point always
                        // equals the accepted input.
                        YB_Volume_Changed(g_yb_volume);
                    }
                }
            }
        }

        /// <summary>
        /// 缩放模式属性
        /// </summary>
        [DisplayName("Scale Mode")]
        [Description("Scale Mode")]
        [GlobalizedCategory("Video Params")]
        [TypeConverter(typeof(YBComboBoxItem_Video_ScaleMode))]
        [IdAttribute(3, 1)]
        public int YB_Scale_Mode
        {
            get { return g_yb_scale_mode; }
            // There is no range check here, so any integer, including a negative one, is stored
            // and announced. The offered choices come from the TypeConverter attribute, not from
            // this setter.
            set { g_yb_scale_mode = value; //发出缩放模式改变事件
                    if (YB_Scale_Mode_Changed != null)
                    {
                        YB_Scale_Mode_Changed(g_yb_scale_mode);
                    }
            }
        }

    }
}
