/*
 * Supplies PropertyGrid helpers: a modal editor that fills a value from a file-open dialog, and
 * two property objects whose settings are shown in the grid. In each property object, a setter
 * first applies any range check, then stores the value and raises a change event carrying it. A
 * rejected value is silently dropped, so the old value stays and no event fires. Each constructor
 * installs a dynamic type descriptor for the instance and keeps it in m_dctd; attributes such as
 * Id, TypeConverter, Editor and GlobalizedCategory tell the grid how to show each property.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;




using DynamicTypeDescriptor;

namespace ValneFen.UIDesignAttri
{
    public class YBPropertyGridFileItem : UITypeEditor
    {
        /// <summary>
        /// Modal style makes the grid offer an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // If the host provides no editor service, the dialog is skipped and the incoming value
            // is returned unchanged.
            IWindowsFormsEditorService srv = (IWindowsFormsEditorService)
                              provider.GetService(typeof(IWindowsFormsEditorService));

            if (srv != null)
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                // With AddExtension off, the returned path is exactly the name that was chosen or
                // typed, with no default extension added.
                openFileDialog1.AddExtension = false;

                // Cancel or any other result falls through, so the property keeps its previous
                // value.
                if (openFileDialog1.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
                {
                    return openFileDialog1.FileName;
                }
            }

            return value;
        }

    }
}

namespace ValneFen.UIDesignAttri
{
    internal class YBRunStyleProperty : GlobalizedObject
    {
        #region 定义动态事件

        //void function
        public delegate void YB_DisStyle_ChangedHandler(int disstyle);
        public delegate void YB_RunSpeed_ChangedHandler(int runspeed);
        public delegate void YB_StopTime_ChangedHandler(int stoptime);
        public delegate void YB_RepeateTimes_ChangedHandler(int repeatetimes);

        /// <summary>
        /// Handlers receive the value just stored; an event is raised on every accepted assignment,
        /// even when the new value equals the old one.
        /// </summary>
        public event YB_DisStyle_ChangedHandler YB_DisStyle_Changed;
        public event YB_RunSpeed_ChangedHandler YB_RunSpeed_Changed;
        public event YB_StopTime_ChangedHandler YB_StopTime_Changed;
        public event YB_RepeateTimes_ChangedHandler YB_RepeateTimes_Changed;


        #endregion

        #region gui control

        int g_yb_dis_style;
        const int yb_dis_style_id = 1;

        /// <summary>
        /// The const ids give each of the four properties in this class a distinct first argument
        /// to the Id attribute.
        /// </summary>
        [DynamicTypeDescriptor.Id(yb_dis_style_id, 1)]
        [TypeConverter(typeof(YBComboBoxItem_RunStyle))]
        [Description("Effects mode")]
        [DisplayName("Effects mode")]
        [GlobalizedCategory("Transitions")]
        public int YB_Dis_Style
        {
            get { return g_yb_dis_style; }
            set
            {
                g_yb_dis_style = value;

                // The null check means an assignment made before anything subscribes only updates
                // the field.
                if (YB_DisStyle_Changed != null)
                    YB_DisStyle_Changed(g_yb_dis_style);
            }
        }

        int g_yb_run_speed;
        const int yb_run_speed_id = 2;

        [DynamicTypeDescriptor.Id(yb_run_speed_id, 1)]
        [TypeConverter(typeof(YBComboBoxItem_RunSpeed))]
        [Description("Running speed")]
        [DisplayName("Running speed")]
        [GlobalizedCategory("Transitions")]
        public int YB_Run_Speed
        {
            get { return g_yb_run_speed; }
            set
            {
                g_yb_run_speed = value;

                if (YB_RunSpeed_Changed != null)
                    YB_RunSpeed_Changed(g_yb_run_speed);
            }
        }


        int g_yb_stop_time;
        const int yb_stop_time_id = 3;
        [DynamicTypeDescriptor.Id(yb_stop_time_id, 1)]
        [Description("Residence time")]
        [DisplayName("Residence time")]
        [GlobalizedCategory("Transitions")]
        public int YB_Stop_Time
        {
            get { return g_yb_stop_time; }
            set
            {
                // The stop time is accepted only from 0 to 500 inclusive; setting 600, for
                // example, leaves the old value and raises nothing.
                if (value >= 0 && value <= 500)
                {
                    g_yb_stop_time = value;

                    if (YB_StopTime_Changed != null)
                        YB_StopTime_Changed(g_yb_stop_time);
                }

            }
        }


        int g_yb_repeat_times;
        const int yb_repeat_times_id = 4;
        [DynamicTypeDescriptor.Id(yb_repeat_times_id, 1)]
        [Browsable(false)]
        [Description("Repetitions")]
        [DisplayName("Repetitions")]
        [GlobalizedCategory("Transitions")]
        public int YB_Repeate_Times
        {
            get { return g_yb_repeat_times; }
            set
            {
                // The repeat count is accepted only from 0 to 100 inclusive.
                if (value >= 0 && value <= 100)
                {
                    g_yb_repeat_times = value;
                    if (YB_RepeateTimes_Changed != null)
                        YB_RepeateTimes_Changed(g_yb_repeat_times);
                }
            }

        }
        #endregion

        /// <summary>
        /// Descriptor that ProviderInstaller.Install returns for this instance, exposed publicly.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        public YBRunStyleProperty()
        {
            // Installing in the constructor means the descriptor exists before the object can
            // reach a grid.
            m_dctd = ProviderInstaller.Install(this);
        }
    }





}


namespace ValneFen.UIDesignAttri
{

    class YBPictureUnitProperty : GlobalizedObject
    {
        #region 定义动态事件

        //void function
        public delegate void YB_Play_Time_ChangerHandler(int yb_play_time);

        public delegate void YB_Pic_Show_Mode_ChangedHandler(int yb_pic_show_mode);

        public delegate void YB_Trans_Index_ChangedHandler(int yb_trans_index);

        public delegate void YB_Display_Effects_ChangedHandler(int yb_display_effects);

        public delegate void YB_Display_Speed_ChangedHandler(int yb_display_speed);

        public delegate void YB_Clear_Effects_ChangedHandler(int yb_clear_effects);


        public delegate void YB_Clear_Speed_ChangedHandler(int yb_clear_speed);

        public delegate void YB_Pic_StretchImageStyle_ChangdHandle(int yb_pic_stretchimagestyle);

        public event YB_Play_Time_ChangerHandler YB_Play_Time_Changed;

        public event YB_Pic_Show_Mode_ChangedHandler YB_Pic_Show_Mode_Changed;

        //trans index

        public event YB_Trans_Index_ChangedHandler YB_Trans_Index_Changed;

        public event YB_Display_Effects_ChangedHandler YB_Display_Effects_Changed;

        public event YB_Display_Speed_ChangedHandler YB_Display_Speed_Changed;

        public event YB_Clear_Effects_ChangedHandler YB_Clear_Effects_Changed;

        public event YB_Clear_Speed_ChangedHandler YB_Clear_Speed_Changed;

        public event YB_Pic_StretchImageStyle_ChangdHandle YB_Pic_StretchImageStyle_Changed;


        #endregion


        /// <summary>
        /// With these bounds only negative play times are rejected; for example, -5 is dropped
        /// while 0 and larger values are stored.
        /// </summary>
        int g_yb_play_time_min = 0;
        int g_yb_play_time_max = int.MaxValue;

        /// <summary>
        /// Play time starts at 100, while the other backing fields start at 0.
        /// </summary>
        int g_yb_play_time = 100;


        #region gui control
        int g_yb_pic_show_mode;

        int g_yb_trans_index;


        int g_yb_display_effects;

        int g_yb_display_speed;

        int g_yb_clear_effects;

        int g_yb_clear_speed;

        int g_yb_stretchimagestyle;


        /// <summary>
        /// Only play time takes its id from a named constant; the other properties pass 1, 2 and 3
        /// directly.
        /// </summary>
        const int yb_play_time_id = 4;

        /// <summary>
        /// Uses the same effects converter as the effects mode in YBRunStyleProperty.
        /// </summary>
        [DynamicTypeDescriptor.Id(1, 1)]
        [TypeConverter(typeof(YBComboBoxItem_RunStyle))]
        [Description("display effects")]
        [DisplayName("display effects")]
        [GlobalizedCategory("Transitions")]
        public int YB_Display_Effects
        {
            get { return g_yb_display_effects; }
            set
            {
                g_yb_display_effects = value;


                if (YB_Display_Effects_Changed != null)
                    YB_Display_Effects_Changed(g_yb_display_effects);
            }
        }

        /// <summary>
        /// This one is hidden from the grid like the repeat count above, so only code sets it.
        /// </summary>
        [DynamicTypeDescriptor.Id(2, 1)]
        [Browsable(false)]
        [TypeConverter(typeof(YBComboBoxItem_RunStyle))]
        [Description("clear effects")]
        [DisplayName("clear effects")]
        [GlobalizedCategory("Transitions")]
        public int YB_Clear_Effects
        {
            get { return g_yb_clear_effects; }
            set
            {
                g_yb_clear_effects = value;


                if (YB_Clear_Effects_Changed != null)
                {
                    YB_Clear_Effects_Changed(g_yb_clear_effects);
                }
            }
        }

        /// <summary>
        /// NumricRange and the numeric editor describe the range 1 to 64 for the grid, and the
        /// setter enforces that range itself as well.
        /// </summary>
        [NumricRange(1, 64)]
        [DynamicTypeDescriptor.Id(3, 1)]
        [Editor(typeof(YBNumericUpDownEditor),typeof(UITypeEditor))]
        [Description("display speed")]
        [DisplayName("display speed")]
        [GlobalizedCategory("Transitions")]
        public int YB_Display_Speed
        {
            get { return g_yb_display_speed; }
            set
            {
                // A value of 0 or 65 is dropped, with no change to the field and no event.
                if (value >= 1 && value <= 64)
                {
                    g_yb_display_speed = value;
                    if (YB_Display_Speed_Changed != null)
                    {
                        YB_Display_Speed_Changed(g_yb_display_speed);
                    }
                }
            }
        }




        [DynamicTypeDescriptor.Id(yb_play_time_id, 1)]
        [Description("Residence time")]
        [DisplayName("Residence time")]
        [GlobalizedCategory("Transitions")]
        public int YB_Play_Time
        {
            get { return g_yb_play_time; }
            set
            {
                // The check reads the min and max fields at the moment of assignment, so the
                // bounds are the ones in effect when the value is set.
                if (value >= g_yb_play_time_min && value <= g_yb_play_time_max)
                {
                    g_yb_play_time = value;

                    if (YB_Play_Time_Changed != null)
                        YB_Play_Time_Changed(g_yb_play_time);
                }
            }

        }

        #endregion

        public DynamicCustomTypeDescriptor m_dctd;

        public YBPictureUnitProperty()
        {
            // As in YBRunStyleProperty, the descriptor is installed when the object is built.
            m_dctd = ProviderInstaller.Install(this);
        }


    }


}
