/*
 * Edits up to four daily on/off time windows for one screen and sends the result to whoever
 * listens to LedCardDisplaySwitchChanged. On load, the screen's saved times, window checkboxes and
 * enable flag are copied into the pickers and controls. Each picker change runs an overlap check
 * against the other checked windows. On a clash the check shows a message and resets the edited
 * window to a seed value. The Setup button writes every picker time and checkbox back onto the
 * screen, builds a time/state table and raises the event. The pickers' ValueChanged handlers are
 * hooked in code and unhooked around every value the code sets itself, so loading and reseeding
 * never trigger the overlap check.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Resources;
namespace ValneFen
{
    public partial class Fm_DisplaySingle : Form
    {
        #region 变量
        /// <summary>
        /// Per-window start/end times, one pair for each of the four windows. They start at 11:35
        /// today. YB_Init_Cotrol_Val replaces them with the screen's saved values and then copies
        /// them into the pickers, which is their only use here.
        /// </summary>
        private DateTime _time_1_start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);
        private DateTime _time_1_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);

        private DateTime _time_2_start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);
        private DateTime _time_2_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);

        private DateTime _time_3_start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);
        private DateTime _time_3_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);

        private DateTime _time_4_start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);
        private DateTime _time_4_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 35, 0);

        /// <summary>
        /// Seed time of 07:00 today, put into both pickers of a window when that window is the only
        /// one checked.
        /// </summary>
        private DateTime _time_default = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 7, 0, 0);
        #endregion 变量



        #region 定义属性事件
        // Declare the event signature.   
        public delegate void LedCardDisplaySwitchChangedHandler(YBProgram.YBScreen screen, string[,] display_switch_val);
        // Declare the event. 
        public event LedCardDisplaySwitchChangedHandler LedCardDisplaySwitchChanged;
        #endregion
        /// <summary>
        /// Screen being edited. Load reads from it and Setup writes back onto it. The same object
        /// is passed as the first argument of LedCardDisplaySwitchChanged.
        /// </summary>
        YBProgram.YBScreen _screen;
        /// <summary>
        /// The screen must be supplied before the form is shown, because the Load handler
        /// dereferences it.
        /// </summary>
        public Fm_DisplaySingle(YBProgram.YBScreen screen)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Runs after InitializeComponent so that the control texts exist to be translated
            // through the shared catalog.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this._screen = screen;
        }



        #region Form Method
       /// <summary>
       /// True only while the Load handler runs. The checkbox handlers read it so that setting
       /// saved checkbox states does not reseed picker values that were just loaded.
       /// </summary>
       bool IsFirstLoad;
        /// <summary>
        /// Raises IsFirstLoad around the initialisation and lowers it after. Only later checkbox
        /// changes made by the user reseed the pickers.
        /// </summary>
        private void Fm_DisplaySingle_Load(object sender ,EventArgs e)
		{
            IsFirstLoad = true;
            YB_Init_Cotrol_Val(); 
            IsFirstLoad= false;
		}
        /// <summary>
        /// 初始化控件赋值
        /// </summary>
        private void YB_Init_Cotrol_Val()
        {
            // Convert.ToDateTime on a time-only string such as "08:00:00" gives today's date with
            // that time. All the comparisons later in this file use only the time of day.
            this._time_1_start = Convert.ToDateTime(_screen.display_starttime_1);
            this._time_1_end = Convert.ToDateTime(_screen.display_endtime_1);

            this._time_2_start = Convert.ToDateTime(_screen.display_starttime_2);
            this._time_2_end = Convert.ToDateTime(_screen.display_endtime_2);

            this._time_3_start = Convert.ToDateTime(_screen.display_starttime_3);
            this._time_3_end = Convert.ToDateTime(_screen.display_endtime_3);

            this._time_4_start = Convert.ToDateTime(_screen.display_starttime_4);
            this._time_4_end = Convert.ToDateTime(_screen.display_endtime_4);

            // Unhooked first so that writing eight saved values does not run the overlap check,
            // with its message boxes, while the pairs are only half loaded.
            this.dateTimePicker_time_1_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_1_start_ValueChanged);
            this.dateTimePicker_time_1_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_1_end_ValueChanged);

            this.dateTimePicker_time_2_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_2_start_ValueChanged);
            this.dateTimePicker_time_2_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_2_end_ValueChanged);

            this.dateTimePicker_time_3_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_3_start_ValueChanged);
            this.dateTimePicker_time_3_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_3_end_ValueChanged);

            this.dateTimePicker_time_4_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_4_start_ValueChanged);
            this.dateTimePicker_time_4_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_4_end_ValueChanged);

            // Copies the parsed times into the pickers while no ValueChanged handler is attached.
            this.dateTimePicker_time_1_start.Value = _time_1_start;
            this.dateTimePicker_time_1_end.Value = _time_1_end;

            this.dateTimePicker_time_2_start.Value = _time_2_start;
            this.dateTimePicker_time_2_end.Value = _time_2_end;

            this.dateTimePicker_time_3_start.Value = _time_3_start;
            this.dateTimePicker_time_3_end.Value = _time_3_end;

            this.dateTimePicker_time_4_start.Value = _time_4_start;
            this.dateTimePicker_time_4_end.Value = _time_4_end;

            // Handlers are reattached only after all eight values are in place. From here on,
            // every value change is checked.
            this.dateTimePicker_time_1_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_1_start_ValueChanged);
            this.dateTimePicker_time_1_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_1_end_ValueChanged);

            this.dateTimePicker_time_2_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_2_start_ValueChanged);
            this.dateTimePicker_time_2_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_2_end_ValueChanged);

            this.dateTimePicker_time_3_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_3_start_ValueChanged);
            this.dateTimePicker_time_3_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_3_end_ValueChanged);

            this.dateTimePicker_time_4_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_4_start_ValueChanged);
            this.dateTimePicker_time_4_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_4_end_ValueChanged);

            // Setting Checked fires the designer-wired CheckedChanged handlers. IsFirstLoad keeps
            // them from reseeding the loaded times.
            this.chkBox_time_1.Checked = _screen.display_enable_time_1;
            this.chkBox_time_2.Checked = _screen.display_enable_time_2;
            this.chkBox_time_3.Checked = _screen.display_enable_time_3;
            this.chkBox_time_4.Checked = _screen.display_enable_time_4;

            // Called directly because the designer starts every box checked. If a saved state is
            // also true, no CheckedChanged event fires, and this call still enables the matching
            // pickers.
            this.chkBox_time_1_CheckedChanged(null, null);
            this.chkBox_time_2_CheckedChanged(null, null);
            this.chkBox_time_3_CheckedChanged(null, null);
            this.chkBox_time_4_CheckedChanged(null, null);





            // The enable flag picks the radio button. When it is true, every control is enabled
            // first, and then the pickers of unchecked windows are disabled again.
            if (_screen.display_enable == true)
            {
                // Checking this radio button also fires radioButton_setup_CheckedChanged. The full
                // enable and the per-window disable below then settle the final state.
                this.radioButton_setup.Checked = true;
                SetTimeUIControlEnable(true);

                // Only the pickers of an unchecked window are disabled here. Its "turn off" label
                // stays enabled.
                if (chkBox_time_1.Checked == false)
                {
                    this.dateTimePicker_time_1_start.Enabled = false;
                    this.dateTimePicker_time_1_end.Enabled = false;
                }

                if (chkBox_time_2.Checked == false)
                {
                    this.dateTimePicker_time_2_start.Enabled = false;
                    this.dateTimePicker_time_2_end.Enabled = false;
                }

                if (chkBox_time_3.Checked == false)
                {
                    this.dateTimePicker_time_3_start.Enabled = false;
                    this.dateTimePicker_time_3_end.Enabled = false;
                }

                if (chkBox_time_4.Checked == false)
                {
                    this.dateTimePicker_time_4_start.Enabled = false;
                    this.dateTimePicker_time_4_end.Enabled = false;
                }
            }
            else
            {
                // The designer already has Cancel checked, so setting it again may fire no event.
                // SetTimeUIControlEnable(false) is therefore called explicitly.
                this.radioButton_cancel.Checked = true;
                SetTimeUIControlEnable(false);
            }
        }
        #endregion



        /// <summary>
        /// Enables or disables all four checkboxes, all four labels and all eight pickers together.
        /// It does not look at which windows are checked.
        /// </summary>
        private void SetTimeUIControlEnable(bool enable)
        {
            this.chkBox_time_1.Enabled = enable;
            this.chkBox_time_2.Enabled = enable;
            this.chkBox_time_3.Enabled = enable;
            this.chkBox_time_4.Enabled = enable;

            this.lab_TurnOff_1.Enabled = enable;
            this.lab_TurnOff_2.Enabled = enable;
            this.lab_TurnOff_3.Enabled = enable;
            this.lab_TurnOff_4.Enabled = enable;

            this.dateTimePicker_time_1_start.Enabled = enable;
            this.dateTimePicker_time_1_end.Enabled = enable;

            this.dateTimePicker_time_2_start.Enabled = enable;
            this.dateTimePicker_time_2_end.Enabled = enable;

            this.dateTimePicker_time_3_start.Enabled = enable;
            this.dateTimePicker_time_3_end.Enabled = enable;

            this.dateTimePicker_time_4_start.Enabled = enable;
            this.dateTimePicker_time_4_end.Enabled = enable;

        }

        /// <summary>
        /// Builds the table sent to listeners, saves all picker values onto the screen, and then
        /// raises the event. The screen is updated even when no listener is attached.
        /// </summary>
        void btn_light_timing_setup_Click(object sender, EventArgs e)
        {
            // Times are formatted as 24-hour "HH:mm:ss" strings. The same strings go into the
            // table and into the screen's start/end fields.
            string time_1_start = dateTimePicker_time_1_start.Value.ToString("HH:mm:ss");
            string time_1_end = dateTimePicker_time_1_end.Value.ToString("HH:mm:ss");

            string time_2_start = dateTimePicker_time_2_start.Value.ToString("HH:mm:ss");
            string time_2_end = dateTimePicker_time_2_end.Value.ToString("HH:mm:ss");

            string time_3_start = dateTimePicker_time_3_start.Value.ToString("HH:mm:ss");
            string time_3_end = dateTimePicker_time_3_end.Value.ToString("HH:mm:ss");

            string time_4_start = dateTimePicker_time_4_start.Value.ToString("HH:mm:ss");
            string time_4_end = dateTimePicker_time_4_end.Value.ToString("HH:mm:ss");

            // Stays a 0×0 table only if neither radio button is checked.
            string[,] display_switch_val=new string[0,0];

            // In setup mode, each checked window adds two rows in window order: its start time
            // with "1" and its end time with "0". Example: windows 1 and 3 checked at 08:00–12:00
            // and 14:00–18:00 give four rows: 08:00:00/1, 12:00:00/0, 14:00:00/1, 18:00:00/0.
            if (this.radioButton_setup.Checked == true)
            {
                int indexArr = 0;
                // The count of checked windows (0 to 4) sizes the table at two rows per window.
                // This matches exactly the indexArr increments below, so with no window checked
                // the table has zero rows.
                int count_status_true = YB_Get_Check_Time_Count();
                //time对应 状态                   状态1：开  0：关 
                //11：00                           1
                //12：00                           0
                //13：00                           1
                //14：00                           0
                //15：00                           1
                //16：00                           0
                //17：00                           1
                //18：00                           0

                display_switch_val = new string[count_status_true * 2, 2];

                if (chkBox_time_1.Checked)
                {
                    display_switch_val[indexArr, 0] = time_1_start;
                    display_switch_val[indexArr++, 1] = "1";

                    display_switch_val[indexArr, 0] = time_1_end;
                    display_switch_val[indexArr++, 1] = "0";
                }

                if (chkBox_time_2.Checked)
                {
                    display_switch_val[indexArr, 0] = time_2_start;
                    display_switch_val[indexArr++, 1] = "1";

                    display_switch_val[indexArr, 0] = time_2_end;
                    display_switch_val[indexArr++, 1] = "0";
                }

                if (chkBox_time_3.Checked)
                {

                    display_switch_val[indexArr, 0] = time_3_start;
                    display_switch_val[indexArr++, 1] = "1";

                    display_switch_val[indexArr, 0] = time_3_end;
                    display_switch_val[indexArr++, 1] = "0";
                }

                if (chkBox_time_4.Checked)
                {

                    display_switch_val[indexArr, 0] = time_4_start;
                    display_switch_val[indexArr++, 1] = "1";

                    display_switch_val[indexArr, 0] = time_4_end;
                    display_switch_val[indexArr++, 1] = "0";
                }
            }
            else if (radioButton_cancel.Checked == true)
            {
                // Cancel mode sends a single row with an empty time and state "1".
                display_switch_val = new string[1, 2];
                display_switch_val[0, 0] = "";
                display_switch_val[0, 1] = "1";
            }

            // Every window's checkbox state and times are stored, including unchecked windows, so
            // they reload unchanged next time.
            _screen.display_enable_time_1 = chkBox_time_1.Checked;
            _screen.display_enable_time_2 = chkBox_time_2.Checked;
            _screen.display_enable_time_3 = chkBox_time_3.Checked;
            _screen.display_enable_time_4 = chkBox_time_4.Checked;

            _screen.display_starttime_1 = time_1_start;
            _screen.display_endtime_1 = time_1_end;

            _screen.display_starttime_2 = time_2_start;
            _screen.display_endtime_2 = time_2_end;

            _screen.display_starttime_3 = time_3_start;
            _screen.display_endtime_3 = time_3_end;

            _screen.display_starttime_4 = time_4_start;
            _screen.display_endtime_4 = time_4_end;

            // The screen's enable flag follows the radio button. If neither is checked, the flag
            // keeps its old value.
            if (this.radioButton_setup.Checked == true)
            {
                _screen.display_enable = true;
            }
            if (this.radioButton_cancel.Checked == true)
            {
                _screen.display_enable = false;
            }
            // Raised only when a listener is attached. The listener receives the updated screen
            // and the table built above.
            if (LedCardDisplaySwitchChanged != null)
            {
                LedCardDisplaySwitchChanged(_screen, display_switch_val);
            }


        }
        /// <summary>
        /// Closes the form without saving anything. Only the Setup button writes to the screen.
        /// </summary>
        void btn_light_timing_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts only when the button becomes checked. Unchecking it, which happens when Cancel is
        /// chosen, does nothing here because the Cancel handler disables everything.
        /// </summary>
        void radioButton_setup_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_setup.Checked == true)
            {
                this.chkBox_time_1.Enabled = true;
                this.chkBox_time_2.Enabled = true;
                this.chkBox_time_3.Enabled = true;
                this.chkBox_time_4.Enabled = true;

                // A window's label and pickers are enabled only if its box is checked. Unchecked
                // windows keep the disabled state left by the Cancel path.
                if (chkBox_time_1.Checked == true)
                {
                    this.lab_TurnOff_1.Enabled = true;
                    this.dateTimePicker_time_1_start.Enabled = true;
                    this.dateTimePicker_time_1_end.Enabled = true;
                }
                if (chkBox_time_2.Checked == true)
                {
                    this.lab_TurnOff_2.Enabled = true;
                    this.dateTimePicker_time_2_start.Enabled = true;
                    this.dateTimePicker_time_2_end.Enabled = true;
                }

                if (chkBox_time_3.Checked == true)
                {
                    this.lab_TurnOff_3.Enabled = true;
                    this.dateTimePicker_time_3_start.Enabled = true;
                    this.dateTimePicker_time_3_end.Enabled = true;
                }

                if (chkBox_time_4.Checked == true)
                {
                    this.lab_TurnOff_4.Enabled = true;
                    this.dateTimePicker_time_4_start.Enabled = true;
                    this.dateTimePicker_time_4_end.Enabled = true;
                }

            }

        }

        /// <summary>
        /// Disables every window control whenever Cancel becomes checked.
        /// </summary>
        void radioButton_cancel_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButton_cancel.Checked == true)
            {
                SetTimeUIControlEnable(false);
            }

        }

        /// <summary>
        /// Enables or disables window 1's pickers to follow its box. The label is not touched here.
        /// </summary>
        void chkBox_time_1_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBox_time_1.Checked == true)
            {
                this.dateTimePicker_time_1_start.Enabled = true;
                this.dateTimePicker_time_1_end.Enabled = true;

                // When the user checks the box after loading, the window is reseeded to a time
                // that does not clash with the other checked windows. During load the saved values
                // are kept.
                if (IsFirstLoad== false)
                {
                    YQ_ChkBox_Time_1_Checked();
                }

            }
            else
            {
                // Unchecking keeps the picker values. They are still saved by Setup but are left
                // out of the overlap check and the table.
                this.dateTimePicker_time_1_start.Enabled = false;
                this.dateTimePicker_time_1_end.Enabled = false;
            }
        }
        void chkBox_time_2_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBox_time_2.Checked == true)
            {
                this.dateTimePicker_time_2_start.Enabled = true;
                this.dateTimePicker_time_2_end.Enabled = true;

                if (IsFirstLoad==false)
                {
                    YQ_ChkBox_Time_2_Checked();
                }
            }
            else
            {
                this.dateTimePicker_time_2_start.Enabled = false;
                this.dateTimePicker_time_2_end.Enabled = false;
            }
        }

        void chkBox_time_3_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBox_time_3.Checked == true)
            {
                this.dateTimePicker_time_3_start.Enabled = true;
                this.dateTimePicker_time_3_end.Enabled = true;

                if (IsFirstLoad == false)
                {
                    YQ_ChkBox_Time_3_Checked();
                }
            }
            else
            {
                this.dateTimePicker_time_3_start.Enabled = false;
                this.dateTimePicker_time_3_end.Enabled = false;
            }
        }
        void chkBox_time_4_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBox_time_4.Checked == true)
            {
                this.dateTimePicker_time_4_start.Enabled = true;
                this.dateTimePicker_time_4_end.Enabled = true;
                if (IsFirstLoad == false)
                {
                    YQ_ChkBox_Time_4_Checked();
                }
            }
            else
            {
                this.dateTimePicker_time_4_start.Enabled = false;
                this.dateTimePicker_time_4_end.Enabled = false;
            }
        }
        void dateTimePicker_time_1_start_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void dateTimePicker_time_1_end_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        void dateTimePicker_time_2_start_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void dateTimePicker_time_2_end_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        void dateTimePicker_time_3_start_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void dateTimePicker_time_3_end_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        void dateTimePicker_time_4_start_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void dateTimePicker_time_4_end_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Passes the changed picker and both pickers of its window to the overlap check. The same
        /// pattern repeats for all eight pickers.
        /// </summary>
        void dateTimePicker_time_1_start_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_1_start, this.dateTimePicker_time_1_start, this.dateTimePicker_time_1_end);
        }


        /// <summary>
        /// The changed end picker is the first argument. It is compared by reference inside the
        /// check to find which window is being edited.
        /// </summary>
        void dateTimePicker_time_1_end_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_1_end, this.dateTimePicker_time_1_start, this.dateTimePicker_time_1_end);
        }
        void dateTimePicker_time_2_start_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_2_start, this.dateTimePicker_time_2_start, this.dateTimePicker_time_2_end);
        }

        void dateTimePicker_time_2_end_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_2_end, this.dateTimePicker_time_2_start, this.dateTimePicker_time_2_end);
        }
        void dateTimePicker_time_3_start_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_3_start, this.dateTimePicker_time_3_start, this.dateTimePicker_time_3_end);
        }

        void dateTimePicker_time_3_end_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_3_end, this.dateTimePicker_time_3_start, this.dateTimePicker_time_3_end);
        }

        void dateTimePicker_time_4_start_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_4_start, this.dateTimePicker_time_4_start, this.dateTimePicker_time_4_end);
        }

        void dateTimePicker_time_4_end_ValueChanged(object sender, EventArgs e)
        {
            YQ_Judge_Time_Start_End_Range(dateTimePicker_time_4_end, this.dateTimePicker_time_4_start, this.dateTimePicker_time_4_end);
        }

        /// <summary>
        /// Returns how many of the four window checkboxes are checked, from 0 to 4.
        /// </summary>
        private int YB_Get_Check_Time_Count()
        {
            int countStatus_true = 0;
            if (chkBox_time_1.Checked)
            {
                countStatus_true++;
            }
            if (chkBox_time_2.Checked)
            {
                countStatus_true++;
            }
            if (chkBox_time_3.Checked)
            {
                countStatus_true++;
            }
            if (chkBox_time_4.Checked)
            {
                countStatus_true++;
            }

            return countStatus_true;
        }

        /// <summary>
        /// Seeds window 1's pickers after its box is checked or after a clash. The count includes
        /// window 1 itself, so a count of 1 means no other window is active.
        /// </summary>
        private void YQ_ChkBox_Time_1_Checked()
        {
            // Unhooked while seeding so the new values do not re-enter the overlap check. That
            // matters because the check itself calls this method after a clash.
            this.dateTimePicker_time_1_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_1_start_ValueChanged);
            this.dateTimePicker_time_1_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_1_end_ValueChanged);
            int count_status_true = YB_Get_Check_Time_Count();

            // If no other window is checked, both pickers take the 07:00 default. If the count is
            // 0 (window 1 unchecked), nothing is changed.
            if (count_status_true == 1)
            {
                this.dateTimePicker_time_1_start.Value = this._time_default;
                this.dateTimePicker_time_1_end.Value = this._time_default;
            }
            else if (count_status_true >= 2)
            {
                // Both pickers take the start time of the first checked window among 2, 3 and 4.
                // This makes a zero-length window that ends exactly where that window begins,
                // which the overlap check accepts because an end equal to another start counts as
                // no overlap.
                if (chkBox_time_2.Checked)
                {
                    DateTime time_2_start = dateTimePicker_time_2_start.Value;
                    this.dateTimePicker_time_1_start.Value = time_2_start;
                    this.dateTimePicker_time_1_end.Value = time_2_start;
                }
                else if (chkBox_time_3.Checked)
                {
                    DateTime time_3_start = dateTimePicker_time_3_start.Value;
                    this.dateTimePicker_time_1_start.Value = time_3_start;
                    this.dateTimePicker_time_1_end.Value = time_3_start;
                }
                else if (chkBox_time_4.Checked)
                {
                    DateTime time_4_start = dateTimePicker_time_4_start.Value;
                    this.dateTimePicker_time_1_start.Value = time_4_start;
                    this.dateTimePicker_time_1_end.Value = time_4_start;
                }
            }

            // Reattached so that later user edits are checked again.
            this.dateTimePicker_time_1_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_1_start_ValueChanged);
            this.dateTimePicker_time_1_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_1_end_ValueChanged);
        }

        /// <summary>
        /// Seeds window 2's pickers the same way as window 1's, but prefers a neighbouring window's
        /// end over its start.
        /// </summary>
        private void YQ_ChkBox_Time_2_Checked()
        {
            this.dateTimePicker_time_2_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_2_start_ValueChanged);
            this.dateTimePicker_time_2_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_2_end_ValueChanged);
            int count_status_true = YB_Get_Check_Time_Count();

            if (count_status_true == 1)
            {
                this.dateTimePicker_time_2_start.Value = this._time_default;
                this.dateTimePicker_time_2_end.Value = this._time_default;

            }
            else if (count_status_true >= 2)
            {

                // With window 1 checked, both pickers take window 1's end time. A zero-length
                // window placed at another window's end passes the check because its start is not
                // before that end.
                if (chkBox_time_1.Checked)
                {
                    DateTime time_1_start = this.dateTimePicker_time_1_end.Value;
                    this.dateTimePicker_time_2_start.Value = time_1_start;
                    this.dateTimePicker_time_2_end.Value = time_1_start;
                }
                else if (chkBox_time_3.Checked)
                {
                    // If window 1 is not checked, window 3's start is used, and failing that,
                    // window 4's start.
                    DateTime time_3_start = dateTimePicker_time_3_start.Value;
                    this.dateTimePicker_time_2_start.Value = time_3_start;
                    this.dateTimePicker_time_2_end.Value = time_3_start;
                }
                else if (chkBox_time_4.Checked)
                {
                    DateTime time_4_start = dateTimePicker_time_4_start.Value;
                    this.dateTimePicker_time_2_start.Value = time_4_start;
                    this.dateTimePicker_time_2_end.Value = time_4_start;
                }
            }

            this.dateTimePicker_time_2_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_2_start_ValueChanged);
            this.dateTimePicker_time_2_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_2_end_ValueChanged);
        }

        /// <summary>
        /// Seeds window 3's pickers. The order of windows to copy from depends on whether two, or
        /// three or more, windows are checked.
        /// </summary>
        private void YQ_ChkBox_Time_3_Checked()
        {
            this.dateTimePicker_time_3_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_3_start_ValueChanged);
            this.dateTimePicker_time_3_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_3_end_ValueChanged);
            int count_status_true = YB_Get_Check_Time_Count();

            // Only window 3 is checked, so both pickers take the 07:00 default.
            if (count_status_true == 1)
            {
                this.dateTimePicker_time_3_start.Value = this._time_default;
                this.dateTimePicker_time_3_end.Value = this._time_default;

            }
            else if (count_status_true == 2)
            {
                // With exactly one other window checked, this tries window 1's end, then window
                // 2's end, then window 4's start.
                if (chkBox_time_1.Checked)
                {
                    DateTime time_1_end = this.dateTimePicker_time_1_end.Value;
                    this.dateTimePicker_time_3_start.Value = time_1_end;
                    this.dateTimePicker_time_3_end.Value = time_1_end;
                }
                else if (chkBox_time_2.Checked)
                {
                    DateTime time_2_start = dateTimePicker_time_2_end.Value;
                    this.dateTimePicker_time_3_start.Value = time_2_start;
                    this.dateTimePicker_time_3_end.Value = time_2_start;
                }
                else if (chkBox_time_4.Checked)
                {
                    DateTime time_4_start = dateTimePicker_time_4_start.Value;
                    this.dateTimePicker_time_3_start.Value = time_4_start;
                    this.dateTimePicker_time_3_end.Value = time_4_start;
                }
            }
            else if (count_status_true >= 3)
            {
                // With three or more checked, window 2's end is preferred. If window 2 is
                // unchecked, then windows 1 and 4 must both be checked, so window 1's end is used.
                if (chkBox_time_2.Checked)
                {
                    DateTime time_2_end = dateTimePicker_time_2_end.Value;
                    this.dateTimePicker_time_3_start.Value = time_2_end;
                    this.dateTimePicker_time_3_end.Value = time_2_end;
                }
                else if (chkBox_time_1.Checked)
                {
                    DateTime time_1_end = this.dateTimePicker_time_1_end.Value;
                    this.dateTimePicker_time_3_start.Value = time_1_end;
                    this.dateTimePicker_time_3_end.Value = time_1_end;
                }
                else if (chkBox_time_4.Checked)
                {
                    DateTime time_4_start = dateTimePicker_time_4_start.Value;
                    this.dateTimePicker_time_3_start.Value = time_4_start;
                    this.dateTimePicker_time_3_end.Value = time_4_start;
                }
            }

            this.dateTimePicker_time_3_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_3_start_ValueChanged);
            this.dateTimePicker_time_3_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_3_end_ValueChanged);
        }

        /// <summary>
        /// Seeds window 4's pickers. They always take the end of a checked lower-numbered window,
        /// or the default if window 4 is alone.
        /// </summary>
        private void YQ_ChkBox_Time_4_Checked()
        {
            this.dateTimePicker_time_4_start.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_4_start_ValueChanged);
            this.dateTimePicker_time_4_end.ValueChanged -= new System.EventHandler(this.dateTimePicker_time_4_end_ValueChanged);
            int count_status_true = YB_Get_Check_Time_Count();

            if (count_status_true == 1)
            {
                this.dateTimePicker_time_4_start.Value = this._time_default;
                this.dateTimePicker_time_4_end.Value = this._time_default;
            }
            else if (count_status_true == 2)
            {

                // With exactly one other window checked, this copies the end of whichever of
                // windows 1, 2 or 3 that is.
                if (chkBox_time_1.Checked)
                {
                    DateTime time_1_end = this.dateTimePicker_time_1_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_1_end;
                    this.dateTimePicker_time_4_end.Value = time_1_end;
                }
                else if (chkBox_time_2.Checked)
                {
                    DateTime time_2_end = dateTimePicker_time_2_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_2_end;
                    this.dateTimePicker_time_4_end.Value = time_2_end;
                }
                else if (chkBox_time_3.Checked)
                {
                    DateTime time_3_end = dateTimePicker_time_3_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_3_end;
                    this.dateTimePicker_time_4_end.Value = time_3_end;
                }

            }
            else if (count_status_true >= 3)
            {

                // With three or more checked, the nearest lower window's end is used first: window
                // 3, then window 2, then window 1.
                if (chkBox_time_3.Checked)
                {
                    DateTime time_3_end = dateTimePicker_time_3_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_3_end;
                    this.dateTimePicker_time_4_end.Value = time_3_end;
                }
                else if (chkBox_time_2.Checked)
                {
                    DateTime time_2_end = dateTimePicker_time_2_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_2_end;
                    this.dateTimePicker_time_4_end.Value = time_2_end;
                }
                else if (chkBox_time_1.Checked)
                {
                    DateTime time_1_end = this.dateTimePicker_time_1_end.Value;
                    this.dateTimePicker_time_4_start.Value = time_1_end;
                    this.dateTimePicker_time_4_end.Value = time_1_end;
                }
            }

            this.dateTimePicker_time_4_start.ValueChanged += new System.EventHandler(this.dateTimePicker_time_4_start_ValueChanged);
            this.dateTimePicker_time_4_end.ValueChanged += new System.EventHandler(this.dateTimePicker_time_4_end_ValueChanged);
        }

        /// <summary>
        /// Checks whether the window holding selectCtrl overlaps any other checked window. On the
        /// first clash found, it shows a message, reseeds the edited window and stops. selectCtrl
        /// must be a DateTimePicker, because it is cast to one.
        /// </summary>
        private void YQ_Judge_Time_Start_End_Range(Control selectCtrl, DateTimePicker dateStartPick, DateTimePicker dateEndPick)
        {
            DateTime beginTime;
            DateTime endTime;
            string strTime = "";
            ArrayList arrList = new ArrayList();

            // Every time is rebuilt on today's date with only the picker's hour, minute and
            // second, so the pickers' date parts do not affect the comparisons.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;
            DateTimePicker _dateStartPick = (DateTimePicker)selectCtrl;

            DateTime curDate = new DateTime(year, month, day, _dateStartPick.Value.Hour, _dateStartPick.Value.Minute, _dateStartPick.Value.Second);
            // The edited window's own bounds. When the start is later than the end, the end is
            // moved to tomorrow so the window spans midnight. Example: 22:00–02:00 becomes 22:00
            // today to 02:00 tomorrow.
            DateTime _dateStart = new DateTime(year, month, day, dateStartPick.Value.Hour, dateStartPick.Value.Minute, dateStartPick.Value.Second);
            DateTime _dateEnd = new DateTime(year, month, day, dateEndPick.Value.Hour, dateEndPick.Value.Minute, dateEndPick.Value.Second);

            if (_dateStart > _dateEnd)//传进来的时间   开始时间大于结束时间
            {
                if (curDate == _dateEnd)//当选择控件是传进来结束控件TIME时
                {
                    _dateEnd = _dateEnd.AddDays(1);
                    curDate = curDate.AddDays(1);
                }
                else
                {
                    _dateEnd = _dateEnd.AddDays(1);
                }


            }
            // Only checked windows are compared. The window that contains selectCtrl is skipped so
            // it is never compared with itself.
            if (chkBox_time_1.Checked && this.dateTimePicker_time_1_start != selectCtrl && this.dateTimePicker_time_1_end != selectCtrl)
            {
                // A window whose start is not after its end stays on today. Otherwise its end
                // moves to tomorrow, the same as for the edited window.
                if (dateTimePicker_time_1_start.Value <= this.dateTimePicker_time_1_end.Value)
                {
                    beginTime = new DateTime(year, month, day, this.dateTimePicker_time_1_start.Value.Hour, this.dateTimePicker_time_1_start.Value.Minute, this.dateTimePicker_time_1_start.Value.Second);
                    endTime = new DateTime(year, month, day, this.dateTimePicker_time_1_end.Value.Hour, this.dateTimePicker_time_1_end.Value.Minute, this.dateTimePicker_time_1_end.Value.Second);
                }
                else
                {
                    beginTime = new DateTime(year, month, day, this.dateTimePicker_time_1_start.Value.Hour, this.dateTimePicker_time_1_start.Value.Minute, this.dateTimePicker_time_1_start.Value.Second);
                    endTime = new DateTime(year, month, day, this.dateTimePicker_time_1_end.Value.Hour, this.dateTimePicker_time_1_end.Value.Minute, this.dateTimePicker_time_1_end.Value.Second).AddDays(1);
                }
                // Each interval is stored as the text "begin,end" and split and parsed back inside
                // the loop below.
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + endTime.ToString("yyyy-MM-dd HH:mm:ss");
                arrList.Add(strTime);
            }
            if (chkBox_time_2.Checked && this.dateTimePicker_time_2_start != selectCtrl && this.dateTimePicker_time_2_end != selectCtrl)
            {
                if (this.dateTimePicker_time_2_start.Value <= this.dateTimePicker_time_2_end.Value)
                {
                    beginTime = new DateTime(year, month, day, this.dateTimePicker_time_2_start.Value.Hour, this.dateTimePicker_time_2_start.Value.Minute, this.dateTimePicker_time_2_start.Value.Second);
                    endTime = new DateTime(year, month, day, this.dateTimePicker_time_2_end.Value.Hour, this.dateTimePicker_time_2_end.Value.Minute, this.dateTimePicker_time_2_end.Value.Second);
                }
                else
                {
                    beginTime = new DateTime(year, month, day, this.dateTimePicker_time_2_start.Value.Hour, this.dateTimePicker_time_2_start.Value.Minute, this.dateTimePicker_time_2_start.Value.Second);
                    endTime = new DateTime(year, month, day, this.dateTimePicker_time_2_end.Value.Hour, this.dateTimePicker_time_2_end.Value.Minute, this.dateTimePicker_time_2_end.Value.Second).AddDays(1);
                }
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + endTime.ToString("yyyy-MM-dd HH:mm:ss");
                arrList.Add(strTime);
            }
            if (chkBox_time_3.Checked && this.dateTimePicker_time_3_start != selectCtrl && this.dateTimePicker_time_3_end != selectCtrl)
            {
                if (dateTimePicker_time_3_start.Value <= this.dateTimePicker_time_3_end.Value)
                {
                    beginTime = new DateTime(year, month, day, this.dateTimePicker_time_3_start.Value.Hour, this.dateTimePicker_time_3_start.Value.Minute, this.dateTimePicker_time_3_start.Value.Second);
                    endTime = new DateTime(year, month, day, this.dateTimePicker_time_3_end.Value.Hour, this.dateTimePicker_time_3_end.Value.Minute, this.dateTimePicker_time_3_end.Value.Second);
                }
                else
                {
                    beginTime = new DateTime(year, month, day, dateTimePicker_time_3_start.Value.Hour, dateTimePicker_time_3_start.Value.Minute, dateTimePicker_time_3_start.Value.Second);
                    endTime = new DateTime(year, month, day, dateTimePicker_time_3_end.Value.Hour, dateTimePicker_time_3_end.Value.Minute, dateTimePicker_time_3_end.Value.Second).AddDays(1);
                }
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + endTime.ToString("yyyy-MM-dd HH:mm:ss");
                arrList.Add(strTime);
            }
            if (chkBox_time_4.Checked && this.dateTimePicker_time_4_start != selectCtrl && this.dateTimePicker_time_4_end != selectCtrl)
            {
                if (dateTimePicker_time_4_start.Value <= this.dateTimePicker_time_4_end.Value)
                {
                    beginTime = new DateTime(year, month, day, dateTimePicker_time_4_start.Value.Hour, dateTimePicker_time_4_start.Value.Minute, dateTimePicker_time_4_start.Value.Second);
                    endTime = new DateTime(year, month, day, dateTimePicker_time_4_end.Value.Hour, dateTimePicker_time_4_end.Value.Minute, dateTimePicker_time_4_end.Value.Second);
                }
                else
                {
                    beginTime = new DateTime(year, month, day, dateTimePicker_time_4_start.Value.Hour, dateTimePicker_time_4_start.Value.Minute, dateTimePicker_time_4_start.Value.Second);
                    endTime = new DateTime(year, month, day, dateTimePicker_time_4_end.Value.Hour, dateTimePicker_time_4_end.Value.Minute, dateTimePicker_time_4_end.Value.Second).AddDays(1);
                }
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + endTime.ToString("yyyy-MM-dd HH:mm:ss");
                arrList.Add(strTime);
            }

            bool isCTime = false; //当前时间 是否在 任何一个重复区间内
            bool isNoCTime = false; //当前时间 是否在 任何一个重复区间内
            string sErr = "Current time switch [{0}-{1}] and [{2}-{3}] of the timer switch time of the range of nesting conflict,re-edit!";
            // The English message is the lookup key in the translation catalog. Any translation
            // must keep the four placeholders, which are filled with the two pairs of HH:mm:ss
            // times.
            sErr = GobalData.allcatalog.GetString(sErr);
            string sError = "";
            // Intervals are tested in window order, so only the first clashing window is reported.
            for (int i = 0; i < arrList.Count; i++)
            {
                strTime = (string)arrList[i];
                beginTime = Convert.ToDateTime(strTime.Split(',')[0]);
                endTime = Convert.ToDateTime(strTime.Split(',')[1]);

                // The two windows are apart if the edited one starts at or after the other ends,
                // or ends at or before the other begins. Example: edited 08:00–10:00 against
                // 09:00–11:00 has 08:00 ≥ 11:00 false and 10:00 ≤ 09:00 false, so it is a clash.
                // Touching ends such as 10:00–11:00 pass.
                isCTime = _dateStart >= endTime;
                isNoCTime = _dateEnd <= beginTime;
                // When the other window runs past midnight, its tail from 00:00 to its end also
                // lies on today, so an edited window starting before that end overlaps it.
                if (beginTime.Day != endTime.Day && _dateStart < endTime.AddDays(-1))
                {
                    // Example: other window 22:00–02:00 and edited 01:00–03:00. isNoCTime was true
                    // because 03:00 ≤ 22:00, but 01:00 is before 02:00, so both flags are cleared
                    // and the pair is reported.
                    isCTime = false;
                    isNoCTime = false;
                }
                // When the edited window crosses midnight, its tail from 00:00 to its end is
                // tested against the other window's start on today.
                if (_dateStart.Day != _dateEnd.Day)
                {
                    DateTime n_d = _dateEnd.AddDays(-1);
                    // Example: edited 22:00–02:00 against 01:00–03:00. The tail end is 02:00
                    // today, which is after 01:00, so this is a clash even though the same-day
                    // comparison alone would not show it.
                    if (n_d > beginTime)
                    {
                        sError = string.Format(sErr, _dateStart.ToString("HH:mm:ss"), _dateEnd.ToString("HH:mm:ss"), beginTime.ToString("HH:mm:ss"), endTime.ToString("HH:mm:ss"));
                        MessageBox.Show(sError);
                        // The edited window is found by comparing selectCtrl with both pickers of
                        // each window. Only that window is reseeded.
                        if (selectCtrl.Equals(dateTimePicker_time_1_start) || selectCtrl.Equals(dateTimePicker_time_1_end))
                        {
                            YQ_ChkBox_Time_1_Checked();
                        }
                        else if (selectCtrl.Equals(dateTimePicker_time_2_start) || selectCtrl.Equals(dateTimePicker_time_2_end))
                        {
                            YQ_ChkBox_Time_2_Checked();
                        }
                        else if (selectCtrl.Equals(dateTimePicker_time_3_start) || selectCtrl.Equals(dateTimePicker_time_3_end))
                        {
                            YQ_ChkBox_Time_3_Checked();
                        }
                        else if (selectCtrl.Equals(dateTimePicker_time_4_start) || selectCtrl.Equals(dateTimePicker_time_4_end))
                        {
                            YQ_ChkBox_Time_4_Checked();
                        }
                        // Returns after the first clash so only one message is shown. The reseed
                        // has already replaced the values that were checked.
                        return;
                    }
                }
                // Neither flag holds, so the two intervals overlap. The edited window gets the
                // same message and reseed as in the midnight case.
                if (isCTime == false && isNoCTime == false)
                {

                    sError = string.Format(sErr, _dateStart.ToString("HH:mm:ss"), _dateEnd.ToString("HH:mm:ss"), beginTime.ToString("HH:mm:ss"), endTime.ToString("HH:mm:ss"));
                    MessageBox.Show(sError);
                    if (selectCtrl.Equals(dateTimePicker_time_1_start) || selectCtrl.Equals(dateTimePicker_time_1_end))
                    {
                        YQ_ChkBox_Time_1_Checked();
                    }
                    else if (selectCtrl.Equals(dateTimePicker_time_2_start) || selectCtrl.Equals(dateTimePicker_time_2_end))
                    {
                        YQ_ChkBox_Time_2_Checked();
                    }
                    else if (selectCtrl.Equals(dateTimePicker_time_3_start) || selectCtrl.Equals(dateTimePicker_time_3_end))
                    {
                        YQ_ChkBox_Time_3_Checked();
                    }
                    else if (selectCtrl.Equals(dateTimePicker_time_4_start) || selectCtrl.Equals(dateTimePicker_time_4_end))
                    {
                        YQ_ChkBox_Time_4_Checked();
                    }
                    // Returns at the first overlap. The remaining windows are not checked until
                    // the next value change.
                    return;
                }
            }
        }
	}
}
