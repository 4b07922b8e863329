using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 屏幕--亮度调整: manual, timing (four time points) or automatic (light sensor) brightness of
    /// one screen. Setup stores the choice on the screen and hands the card's mode and its 48
    /// half-hour values to the main window through LedCardAdjustBrightnessChanged.
    /// </summary>
    public partial class Fm_BrightnessSingle : Form
    {
        #region 定义属性事件
        /// <summary>
        /// light_mode is the card's mode (0 software, 1 light sensor, as YB_Comm_Adjust_Brightness
        /// takes it); light_val holds 48 values, one a half hour from 00:00.
        /// </summary>
        public delegate void LedCardAdjustBrightnessChangedHandler(YBProgram.YBScreen screen, int light_mode, byte[] light_val);
        public event LedCardAdjustBrightnessChangedHandler LedCardAdjustBrightnessChanged;
        #endregion

        /// <summary>
        /// Screen whose settings are read on load and overwritten by the setup button. Its
        /// light_mode is the dialog's choice: 0 manual, 1 timing, 2 automatic.
        /// </summary>
        YBProgram.YBScreen _screen;

        public Fm_BrightnessSingle(YBProgram.YBScreen screen)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this._screen = screen;
            YB_Init_Control_Val();
        }

        #region Form Method
        /// <summary>
        /// 初始化控件赋值
        /// </summary>
        private void YB_Init_Control_Val()
        {
            DateTime today = DateTime.Today;
            this.num_light_manual.Value = _screen.light_manual;

            this.chkBox_time[0].Checked = _screen.light_enable_time_1;
            this.chkBox_time[1].Checked = _screen.light_enable_time_2;
            this.chkBox_time[2].Checked = _screen.light_enable_time_3;
            this.chkBox_time[3].Checked = _screen.light_enable_time_4;

            this.dateTimePicker_time[0].Value = today.AddHours(_screen.light_time_hour_1).AddMinutes(_screen.light_time_minute_1);
            this.dateTimePicker_time[1].Value = today.AddHours(_screen.light_time_hour_2).AddMinutes(_screen.light_time_minute_2);
            this.dateTimePicker_time[2].Value = today.AddHours(_screen.light_time_hour_3).AddMinutes(_screen.light_time_minute_3);
            this.dateTimePicker_time[3].Value = today.AddHours(_screen.light_time_hour_4).AddMinutes(_screen.light_time_minute_4);

            this.num_light[0].Value = _screen.light_1;
            this.num_light[1].Value = _screen.light_2;
            this.num_light[2].Value = _screen.light_3;
            this.num_light[3].Value = _screen.light_4;

            this.radioButton_timing.Checked = _screen.light_mode == 1;
            this.radioButton_auto.Checked = _screen.light_mode == 2;
            this.radioButton_manual.Checked = _screen.light_mode != 1 && _screen.light_mode != 2;
        }
        #endregion

        /// <summary>
        /// The card's 48 half-hour values for a screen's settings. In timing mode each half hour
        /// takes the level of the last ticked time point at or before it, the day's last ticked
        /// point carrying over past midnight; with no point ticked, and in the other modes, every
        /// half hour takes the manual level.
        /// </summary>
        internal static byte[] YB_Get_Light_Val(YBProgram.YBScreen screen)
        {
            int[] start = { screen.light_time_hour_1 * 60 + screen.light_time_minute_1, screen.light_time_hour_2 * 60 + screen.light_time_minute_2,
                            screen.light_time_hour_3 * 60 + screen.light_time_minute_3, screen.light_time_hour_4 * 60 + screen.light_time_minute_4 };
            int[] light = { screen.light_1, screen.light_2, screen.light_3, screen.light_4 };
            bool[] enable = { screen.light_enable_time_1, screen.light_enable_time_2, screen.light_enable_time_3, screen.light_enable_time_4 };

            byte[] light_val = new byte[48];
            for (int slot = 0; slot < 48; slot++)
            {
                int val = screen.light_manual;
                if (screen.light_mode == 1)
                {
                    // before: latest point at or before this half hour; last: latest of the day.
                    int before = -1, last = -1;
                    for (int i = 0; i < 4; i++)
                    {
                        if (!enable[i])
                            continue;
                        if (start[i] <= slot * 30 && (before < 0 || start[i] >= start[before]))
                            before = i;
                        if (last < 0 || start[i] >= start[last])
                            last = i;
                    }
                    if (before >= 0)
                        val = light[before];
                    else if (last >= 0)
                        val = light[last];
                }
                light_val[slot] = (byte)val;
            }
            return light_val;
        }

        /// <summary>
        /// The card's brightness mode for a screen's choice: 1 (light sensor) for automatic, else 0.
        /// </summary>
        internal static int YB_Get_Light_Comm_Mode(YBProgram.YBScreen screen)
        {
            return screen.light_mode == 2 ? 1 : 0;
        }

        /// <summary>
        /// Saves the choices to _screen and raises LedCardAdjustBrightnessChanged. Closing the
        /// form saves nothing.
        /// </summary>
        private void btn_Setup_Click(object sender, EventArgs e)
        {
            _screen.light_mode = this.radioButton_timing.Checked ? 1 : (this.radioButton_auto.Checked ? 2 : 0);
            _screen.light_manual = (int)this.num_light_manual.Value;

            _screen.light_enable_time_1 = this.chkBox_time[0].Checked;
            _screen.light_enable_time_2 = this.chkBox_time[1].Checked;
            _screen.light_enable_time_3 = this.chkBox_time[2].Checked;
            _screen.light_enable_time_4 = this.chkBox_time[3].Checked;

            _screen.light_time_hour_1 = this.dateTimePicker_time[0].Value.Hour;
            _screen.light_time_minute_1 = this.dateTimePicker_time[0].Value.Minute;
            _screen.light_time_hour_2 = this.dateTimePicker_time[1].Value.Hour;
            _screen.light_time_minute_2 = this.dateTimePicker_time[1].Value.Minute;
            _screen.light_time_hour_3 = this.dateTimePicker_time[2].Value.Hour;
            _screen.light_time_minute_3 = this.dateTimePicker_time[2].Value.Minute;
            _screen.light_time_hour_4 = this.dateTimePicker_time[3].Value.Hour;
            _screen.light_time_minute_4 = this.dateTimePicker_time[3].Value.Minute;

            _screen.light_1 = (int)this.num_light[0].Value;
            _screen.light_2 = (int)this.num_light[1].Value;
            _screen.light_3 = (int)this.num_light[2].Value;
            _screen.light_4 = (int)this.num_light[3].Value;

            if (LedCardAdjustBrightnessChanged != null)
            {
                LedCardAdjustBrightnessChanged(_screen, YB_Get_Light_Comm_Mode(_screen), YB_Get_Light_Val(_screen));
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
