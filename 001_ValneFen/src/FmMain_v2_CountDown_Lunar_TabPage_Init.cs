using System;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        private void YB_Reset_ClockPanel_Alpha_value(int alpha)
        {
            // The alpha handlers are detached while both controls are filled, so loading a value
            // is not handled as a user edit. The two controls would otherwise echo changes into
            // each other and into the panel.
            this.trackBar_clock_alpha.Scroll -= new System.EventHandler(this.trackBar_clock_alpha_Scroll);
            this.numUpDown_clock_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_clock_alpha_ValueChanged);

            // Alpha arrives as 0..255 and is shown as a truncated percentage. For example, 128
            // gives 128 / 255 * 100 = 50.19, shown as 50, and 255 gives 100. Both controls get the
            // same number so they agree. A result outside either control's Minimum..Maximum
            // throws.
            this.trackBar_clock_alpha.Value = (int)((alpha / 255.0) * 100);
            this.numUpDown_clock_alpha.Value = (decimal)((int)((alpha / 255.0) * 100));

            this.trackBar_clock_alpha.Scroll += new System.EventHandler(this.trackBar_clock_alpha_Scroll);
            this.numUpDown_clock_alpha.ValueChanged += new System.EventHandler(this.numUpDown_clock_alpha_ValueChanged);
        }
        /// <summary>
        /// This fills the countdown tab from one panel. Each helper detaches and re-attaches its
        /// own handlers, so the order of the calls does not depend on handler side effects. Alpha
        /// is set last.
        /// </summary>
        private void YB_Init_TabPage_CountDownPanel(YBProgram.YBScreen screen, YBProgram.YBCountDownPanel countdownpanel)
        {
            // X, Y, width and height are loaded together with the name, because their limits
            // depend on the screen size.
            YB_Init_CountDownPanel_X_Y_W_H_Name(screen, countdownpanel);
            YB_Init_CountDownPanel_SingleLine_MultiLine(countdownpanel);
            YB_Init_CountDownPanel_Font(countdownpanel);
            YB_Init_CountDownPanel_CustomText_Font(countdownpanel);
            YB_Init_CountDownPanel_Target_Date_Time(countdownpanel);
            YB_Init_CountDownPanel_Day_H_M_S_Unit_Add(countdownpanel);

            // The alpha controls are detached while they are set from the stored panel, so the
            // load does not run the edit handlers or re-save the panel.
            this.numUpDown_countdown_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_countdown_alpha_ValueChanged);
            this.trackBar_countdown_alpha.Scroll -= new System.EventHandler(this.trackBar_countdown_alpha_Scroll);

            // Transparency 0..255 is shown as a percentage truncated toward zero. For example, 200
            // gives 78.43, shown as 78. The reverse mapping cannot restore the exact byte, so
            // reading the percentage back can differ by up to about 2.5 units from the stored
            // value.
            this.numUpDown_countdown_alpha.Value = (decimal)((int)((double)countdownpanel.transparency / (double)255 * (double)100));
            this.trackBar_countdown_alpha.Value = (int)((double)countdownpanel.transparency / (double)255 * (double)100);

            this.trackBar_countdown_alpha.Scroll += new System.EventHandler(this.trackBar_countdown_alpha_Scroll);
            this.numUpDown_countdown_alpha.ValueChanged += new System.EventHandler(this.numUpDown_countdown_alpha_ValueChanged);
        }
        private void YB_Init_CountDownPanel_X_Y_W_H_Name(YBProgram.YBScreen screen, YBProgram.YBCountDownPanel countdownpanel)
        {
            this.txtBox_CountDownpanel_Name.TextChanged -= new System.EventHandler(this.txtBox_CountDownpanel_Name_TextChanged);
            this.numUpDown_Countdown_X.ValueChanged -= new System.EventHandler(this.numUpDown_Countdown_X_ValueChanged);
            this.numUpDown_Countdown_Y.ValueChanged -= new System.EventHandler(this.numUpDown_Countdown_Y_ValueChanged);
            this.numUpDown_Countdown_Width.ValueChanged -= new System.EventHandler(this.numUpDown_Countdown_Width_ValueChanged);
            this.numUpDown_Countdown_Height.ValueChanged -= new System.EventHandler(this.numUpDown_Countdown_Height_ValueChanged);

            // The limits for the current screen must be set before the values below. NumericUpDown
            // throws ArgumentOutOfRangeException when Value falls outside Minimum..Maximum, so a
            // panel that fits this screen could fail against the previous screen's limits. The
            // handlers are detached before this call because lowering Maximum below the current
            // Value moves that Value and can raise ValueChanged.
            YB_Init_TabPage_CountDownPanel_Control_Min_Max_Value(screen);

            // The countdown panel takes its name from soft_name, while the lunar panel uses name.
            this.txtBox_CountDownpanel_Name.Text = countdownpanel.soft_name;
            this.numUpDown_Countdown_X.Value = countdownpanel.x;
            this.numUpDown_Countdown_Y.Value = countdownpanel.y;
            this.numUpDown_Countdown_Width.Value = countdownpanel.w;
            this.numUpDown_Countdown_Height.Value = countdownpanel.h;

            this.txtBox_CountDownpanel_Name.TextChanged += new System.EventHandler(this.txtBox_CountDownpanel_Name_TextChanged);
            this.numUpDown_Countdown_X.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_X_ValueChanged);
            this.numUpDown_Countdown_Y.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Y_ValueChanged);
            this.numUpDown_Countdown_Width.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Width_ValueChanged);
            this.numUpDown_Countdown_Height.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Height_ValueChanged);
        }
        /// <summary>
        /// X and Y may range over the whole screen. Width and height are at least
        /// g_yb_panel_min_val and at most the screen's size. X + width is not limited here.
        /// </summary>
        private void YB_Init_TabPage_CountDownPanel_Control_Min_Max_Value(YBProgram.YBScreen screen)
        {
            this.numUpDown_Countdown_X.Minimum = new decimal(0);
            this.numUpDown_Countdown_X.Maximum = screen.soft_width;
            this.numUpDown_Countdown_Y.Minimum = new decimal(0);
            this.numUpDown_Countdown_Y.Maximum = screen.soft_height;
            this.numUpDown_Countdown_Width.Minimum = g_yb_panel_min_val;
            this.numUpDown_Countdown_Width.Maximum = screen.soft_width;
            this.numUpDown_Countdown_Height.Minimum = g_yb_panel_min_val;
            this.numUpDown_Countdown_Height.Maximum = screen.soft_height;
        }
        private void YB_Init_CountDownPanel_SingleLine_MultiLine(YBProgram.YBCountDownPanel countdownpanel)
        {
            this.radioBtn_CountDown_SingleLine.CheckedChanged -= new System.EventHandler(this.radioBtn_CountDown_SingleLine_CheckedChanged);
            this.radioBtn_CountDown_MultiLine.CheckedChanged -= new System.EventHandler(this.radioBtn_CountDown_MultiLine_CheckedChanged);
            {
                // "0" means single line and "1" means multi line. Any other value falls back to
                // single line, so the buttons always end up in a defined state. Both buttons are
                // set explicitly.
                if (countdownpanel.text_multiline == "0")
		        {
                    this.radioBtn_CountDown_SingleLine.Checked = true;
                    this.radioBtn_CountDown_MultiLine.Checked = false;
		        }
                else if (countdownpanel.text_multiline == "1")
                {
                    this.radioBtn_CountDown_SingleLine.Checked = false;
                    this.radioBtn_CountDown_MultiLine.Checked = true;
                }
                else
                {
                    this.radioBtn_CountDown_SingleLine.Checked = true;
                    this.radioBtn_CountDown_MultiLine.Checked = false;
                }
            }
            this.radioBtn_CountDown_SingleLine.CheckedChanged += new System.EventHandler(this.radioBtn_CountDown_SingleLine_CheckedChanged);
            this.radioBtn_CountDown_MultiLine.CheckedChanged += new System.EventHandler(this.radioBtn_CountDown_MultiLine_CheckedChanged);
        }
        private void YB_Init_CountDownPanel_Font(YBProgram.YBCountDownPanel countdownpanel)
        {
            // All three font controls are detached first, so selecting a font, size or colour
            // during load does not write back into the panel.
            this.comboBox_countdown_fontname.SelectedIndexChanged -= new System.EventHandler(this.comboBox_countdown_fontname_SelectedIndexChanged);
            this.numUpDown_countdown_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_countdown_fontsize_ValueChanged);
            this.colorComboBox_countdown_fontcolor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_fontcolor_ColorChanged);
            YB_Init_CountDownPanel_FontName_ComboBox(countdownpanel);
            // font_size must lie within the control's range, or the assignment throws.
            this.numUpDown_countdown_fontsize.Value = countdownpanel.font_size;
            // The colour is stored as a string and turned into a Color by the shared helper before
            // display.
            this.colorComboBox_countdown_fontcolor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(countdownpanel.font_color);
            this.comboBox_countdown_fontname.SelectedIndexChanged += new System.EventHandler(this.comboBox_countdown_fontname_SelectedIndexChanged);
            this.numUpDown_countdown_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_countdown_fontsize_ValueChanged);
            this.colorComboBox_countdown_fontcolor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_fontcolor_ColorChanged);
        }
        private void YB_Init_CountDownPanel_CustomText_Font(YBProgram.YBCountDownPanel countdownpanel)
        {
            this.chkBox_countdown_custom_text.CheckedChanged -= new System.EventHandler(this.chkBox_countdown_custom_text_CheckedChanged);
            this.txtBox_countdown_custom_text.TextChanged -= new System.EventHandler(this.txtBox_countdown_custom_text_TextChanged);
            this.colorComboBox_countdown_custom_fontcolor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_custom_fontcolor_ColorChanged);
            // Custom text is stored encoded and decoded with the shared helper. Text and colour
            // are loaded even when custom text is disabled, so re-enabling it shows the stored
            // values.
            this.txtBox_countdown_custom_text.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(countdownpanel.custext_content);
            this.colorComboBox_countdown_custom_fontcolor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(countdownpanel.custext_color);
            // Only "0" and "1" change the checkbox and the text box's enabled state. Any other
            // value leaves them as the previously shown panel had them. The custom colour box is
            // not enabled or disabled here.
            if (countdownpanel.custext_enable == "0")
            {
                this.chkBox_countdown_custom_text.Checked = false;
                this.txtBox_countdown_custom_text.Enabled = false;
            }
            else if (countdownpanel.custext_enable == "1")
            {
                this.chkBox_countdown_custom_text.Checked = true;
                this.txtBox_countdown_custom_text.Enabled = true;
            }
            this.chkBox_countdown_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_countdown_custom_text_CheckedChanged);
            this.txtBox_countdown_custom_text.TextChanged += new System.EventHandler(this.txtBox_countdown_custom_text_TextChanged);
            this.colorComboBox_countdown_custom_fontcolor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_custom_fontcolor_ColorChanged);
        }
        private void YB_Init_CountDownPanel_FontName_ComboBox(YBProgram.YBCountDownPanel countdownpanel)
        {
            try
            {
                // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for an index outside
                // -1..Items.Count-1. Such an index is logged here, and the combo keeps its
                // previous selection instead of aborting the rest of the tab initialisation.
                this.comboBox_countdown_fontname.SelectedIndex = countdownpanel.font_name_index;
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_Init_CountDownPanel_FontName_ComboBox", e.Message);
            }
        }
        private void YB_Init_CountDownPanel_Target_Date_Time(YBProgram.YBCountDownPanel countdownpanel)
        {
            this.dateTimePicker_countdown_target_date.ValueChanged -= new System.EventHandler(this.dateTimePicker_countdown_target_date_ValueChanged);
            this.dateTimePicker_countdown_target_time.ValueChanged -= new System.EventHandler(this.dateTimePicker_countdown_target_time_ValueChanged);
            // Convert.ToDateTime parses with the current thread culture. A string it cannot parse
            // throws FormatException.
            this.dateTimePicker_countdown_target_date.Value = Convert.ToDateTime(countdownpanel.target_date);
            this.dateTimePicker_countdown_target_time.Value = Convert.ToDateTime(countdownpanel.target_time);
            this.dateTimePicker_countdown_target_date.ValueChanged += new System.EventHandler(this.dateTimePicker_countdown_target_date_ValueChanged);
            this.dateTimePicker_countdown_target_time.ValueChanged += new System.EventHandler(this.dateTimePicker_countdown_target_time_ValueChanged);
        }
        private void YB_Init_CountDownPanel_Day_H_M_S_Unit_Add(YBProgram.YBCountDownPanel countdownpanel)
        {
            // Every unit control is detached first, because each loaded value below would
            // otherwise trigger its change handler.
            this.chkBox_countdown_add.CheckedChanged -= new System.EventHandler(this.chkBox_countdown_add_CheckedChanged);
            this.chkBox_countdown_display_unit.CheckedChanged -= new System.EventHandler(this.chkBox_countdown_display_unit_CheckedChanged);
            this.chkBox_CountDown_Day_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Day_Unit_CheckedChanged);
            this.txtBox_CountDown_Day_Unit.TextChanged -= new System.EventHandler(this.txtBox_CountDown_Day_Unit_TextChanged);
            this.numUpDown_CountDown_Day_Unit.ValueChanged -= new System.EventHandler(this.numUpDown_CountDown_Day_Unit_ValueChanged);
            this.chkBox_CountDown_Hour_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Hour_Unit_CheckedChanged);
            this.txtBox_CountDown_Hour_Unit.TextChanged -= new System.EventHandler(this.txtBox_CountDown_Hour_Unit_TextChanged);
            this.numUpDown_CountDown_Hour_Unit.ValueChanged -= new System.EventHandler(this.numUpDown_CountDown_Hour_Unit_ValueChanged);
            this.chkBox_CountDown_Minute_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Minute_Unit_CheckedChanged);
            this.txtBox_CountDown_Minute_Unit.TextChanged -= new System.EventHandler(this.txtBox_CountDown_Minute_Unit_TextChanged);
            this.numUpDown_CountDown_Minute_Unit.ValueChanged -= new System.EventHandler(this.numUpDown_CountDown_Minute_Unit_ValueChanged);
            this.chkBox_CountDown_Second_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Second_Unit_CheckedChanged);
            this.txtBox_CountDown_Second_Unit.TextChanged -= new System.EventHandler(this.txtBox_CountDown_Second_Unit_TextChanged);
            this.numUpDown_CountDown_Second_Unit.ValueChanged -= new System.EventHandler(this.numUpDown_CountDown_Second_Unit_ValueChanged);
            //显示单位
            this.chkBox_countdown_add.Checked = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.add_enable);
            this.chkBox_countdown_display_unit.Checked = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.unit_enable); ;
            //Day
            bool day_enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.dayunit_enable);
            // The checkbox state drives whether its text and width boxes are editable. This is set
            // here directly because the CheckedChanged handler that would normally do it is
            // detached.
            this.chkBox_CountDown_Day_Unit.Checked = day_enable;
            this.txtBox_CountDown_Day_Unit.Enabled = day_enable;
            this.numUpDown_CountDown_Day_Unit.Enabled = day_enable;
            this.txtBox_CountDown_Day_Unit.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(countdownpanel.dayunit_text);
            // The stored width must lie within the control's Minimum..Maximum, or the assignment
            // throws.
            this.numUpDown_CountDown_Day_Unit.Value = countdownpanel.day_width;
            //Hour
            bool Hour_enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.hourunit_enable);
            this.chkBox_CountDown_Hour_Unit.Checked = Hour_enable;
            this.txtBox_CountDown_Hour_Unit.Enabled = Hour_enable;
            this.numUpDown_CountDown_Hour_Unit.Enabled = Hour_enable;
            this.txtBox_CountDown_Hour_Unit.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(countdownpanel.hourunit_text);
            this.numUpDown_CountDown_Hour_Unit.Value = countdownpanel.hour_width;
            //Minute
            bool Minute_enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.minunit_enable);
            this.chkBox_CountDown_Minute_Unit.Checked = Minute_enable;
            this.txtBox_CountDown_Minute_Unit.Enabled = Minute_enable;
            this.numUpDown_CountDown_Minute_Unit.Enabled = Minute_enable;
            this.txtBox_CountDown_Minute_Unit.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(countdownpanel.minunit_text);
            this.numUpDown_CountDown_Minute_Unit.Value = countdownpanel.min_width;
            //Second
            bool Second_enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(countdownpanel.secunit_enable);
            this.chkBox_CountDown_Second_Unit.Checked = Second_enable;
            this.txtBox_CountDown_Second_Unit.Enabled = Second_enable;
            this.numUpDown_CountDown_Second_Unit.Enabled = Second_enable;
            this.txtBox_CountDown_Second_Unit.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(countdownpanel.secunit_text);
            this.numUpDown_CountDown_Second_Unit.Value = countdownpanel.sec_width;
            this.chkBox_countdown_add.CheckedChanged += new System.EventHandler(this.chkBox_countdown_add_CheckedChanged);
            this.chkBox_countdown_display_unit.CheckedChanged += new System.EventHandler(this.chkBox_countdown_display_unit_CheckedChanged);
            this.chkBox_CountDown_Day_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Day_Unit_CheckedChanged);
            this.txtBox_CountDown_Day_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Day_Unit_TextChanged);
            this.numUpDown_CountDown_Day_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Day_Unit_ValueChanged);
            this.chkBox_CountDown_Hour_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Hour_Unit_CheckedChanged);
            this.txtBox_CountDown_Hour_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Hour_Unit_TextChanged);
            this.numUpDown_CountDown_Hour_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Hour_Unit_ValueChanged);
            this.chkBox_CountDown_Minute_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Minute_Unit_CheckedChanged);
            this.txtBox_CountDown_Minute_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Minute_Unit_TextChanged);
            this.numUpDown_CountDown_Minute_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Minute_Unit_ValueChanged);
            this.chkBox_CountDown_Second_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Second_Unit_CheckedChanged);
            this.txtBox_CountDown_Second_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Second_Unit_TextChanged);
            this.numUpDown_CountDown_Second_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Second_Unit_ValueChanged);
        }
        /// <summary>
        /// The labels are toggled with the track bar and number box, so the whole alpha group greys
        /// out together.
        /// </summary>
        private void YB_Init_CountDownPanel_Alpha_Control_State(bool b)
        {
            this.label_countdown_alpha.Enabled = b;
            this.label_countdown_max.Enabled = b;
            this.label_countdown_zero.Enabled = b;
            this.trackBar_countdown_alpha.Enabled = b;
            this.numUpDown_countdown_alpha.Enabled = b;
        }
        /// <summary>
        /// The panel's alpha is given as 0..255 and shown as a truncated percentage, for example 51
        /// gives 20.
        /// </summary>
        private void YB_Reset_CountDownPanel_Alpha_value(int alpha)
        {
            this.trackBar_countdown_alpha.Scroll -= new System.EventHandler(this.trackBar_countdown_alpha_Scroll);
            this.numUpDown_countdown_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_countdown_alpha_ValueChanged);

            this.trackBar_countdown_alpha.Value = (int)((alpha / 255.0) * 100);
            this.numUpDown_countdown_alpha.Value = (decimal)((int)((alpha / 255.0) * 100));

            this.trackBar_countdown_alpha.Scroll += new System.EventHandler(this.trackBar_countdown_alpha_Scroll);
            this.numUpDown_countdown_alpha.ValueChanged += new System.EventHandler(this.numUpDown_countdown_alpha_ValueChanged);
        }
        /// <summary>
        /// This fills the lunar tab from one panel. Each helper manages its own handlers, and alpha
        /// is set last.
        /// </summary>
        private void YB_Init_TabPage_LuarPanel(YBProgram.YBScreen screen, YBProgram.YBLuarPanel luarpanel)
        {
            YB_Init_LuarPanel_X_Y_W_H_Name(screen, luarpanel);
            YB_Init_LuarPanel_Single_Multline(luarpanel);
            YB_Init_LuarPanel_Font(luarpanel);
            YB_Init_LuarPanel_CustomerText(luarpanel);
            YB_Init_LuarPanel_Heavenly_Luar_Solar(luarpanel);

            this.numUpDown_lunar_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_lunar_alpha_ValueChanged);
            this.trackBar_luar_alpha.Scroll -= new System.EventHandler(this.trackBar_luar_alpha_Scroll);

            // This is the same 0..255 to truncated percent mapping as the countdown tab. For
            // example, 64 gives 25.09, shown as 25.
            this.numUpDown_lunar_alpha.Value = (decimal)((int)((double)luarpanel.transparency / (double)255 * (double)100));
            this.trackBar_luar_alpha.Value = (int)((double)luarpanel.transparency / (double)255 * (double)100);

            this.trackBar_luar_alpha.Scroll += new System.EventHandler(this.trackBar_luar_alpha_Scroll);
            this.numUpDown_lunar_alpha.ValueChanged += new System.EventHandler(this.numUpDown_lunar_alpha_ValueChanged);
        }
        private void YB_Init_LuarPanel_X_Y_W_H_Name(YBProgram.YBScreen screen, YBProgram.YBLuarPanel luarpanel)
        {
            this.txtBox_Lunar_Name.TextChanged -= new System.EventHandler(this.txtBox_Lunar_Name_TextChanged);
            this.numUpDown_Lunar_X.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_X_ValueChanged);
            this.numUpDown_Lunar_Y.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Y_ValueChanged);
            this.numUpDown_Lunar_Width.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Width_ValueChanged);
            this.numUpDown_Lunar_Height.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Height_ValueChanged);

            // The limits must be set before the values, as in the countdown tab. A position or
            // size outside the new range would throw, and narrowing the range can move the current
            // Value while its handler is detached.
            YB_Init_TabPage_LuarPanel_Control_Min_Max_Value(screen);

            this.txtBox_Lunar_Name.Text = luarpanel.name;
            this.numUpDown_Lunar_X.Value = luarpanel.x;
            this.numUpDown_Lunar_Y.Value = luarpanel.y;
            this.numUpDown_Lunar_Width.Value = luarpanel.w;
            this.numUpDown_Lunar_Height.Value = luarpanel.h;

            this.txtBox_Lunar_Name.TextChanged += new System.EventHandler(this.txtBox_Lunar_Name_TextChanged);
            this.numUpDown_Lunar_X.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_X_ValueChanged);
            this.numUpDown_Lunar_Y.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Y_ValueChanged);
            this.numUpDown_Lunar_Width.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Width_ValueChanged);
            this.numUpDown_Lunar_Height.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Height_ValueChanged);
        }
        /// <summary>
        /// The rules match the countdown tab. Position ranges over the screen, and size is between
        /// g_yb_panel_min_val and the screen's size.
        /// </summary>
        private void YB_Init_TabPage_LuarPanel_Control_Min_Max_Value(YBProgram.YBScreen screen)
        {
            this.numUpDown_Lunar_X.Minimum = new decimal(0);
            this.numUpDown_Lunar_X.Maximum = screen.soft_width;
            this.numUpDown_Lunar_Y.Minimum = new decimal(0);
            this.numUpDown_Lunar_Y.Maximum = screen.soft_height;
            this.numUpDown_Lunar_Width.Minimum = g_yb_panel_min_val;
            this.numUpDown_Lunar_Width.Maximum = screen.soft_width;
            this.numUpDown_Lunar_Height.Minimum = g_yb_panel_min_val;
            this.numUpDown_Lunar_Height.Maximum = screen.soft_height;
        }
        private void YB_Init_LuarPanel_Single_Multline(YBProgram.YBLuarPanel luarpanel)
        {
            this.rdoButn_Luar_Single.CheckedChanged -= new System.EventHandler(this.rdoButn_Luar_Single_CheckedChanged);
            this.rdoBtn_Luar_Multiline.CheckedChanged -= new System.EventHandler(this.rdoBtn_Luar_Multiline_CheckedChanged);
            {
                // Only "0" and "1" change the radio buttons. Any other value leaves whichever
                // button was checked for the previously shown panel.
                if (luarpanel.text_multiline == "0")
                {
                    this.rdoButn_Luar_Single.Checked = true;
                }
                else if (luarpanel.text_multiline == "1")
                {
                    this.rdoBtn_Luar_Multiline.Checked = true;
                }
            }
            this.rdoButn_Luar_Single.CheckedChanged += new System.EventHandler(this.rdoButn_Luar_Single_CheckedChanged);
            this.rdoBtn_Luar_Multiline.CheckedChanged += new System.EventHandler(this.rdoBtn_Luar_Multiline_CheckedChanged);
        }
        private void YB_Init_LuarPanel_Font(YBProgram.YBLuarPanel luarpanel)
        {
            this.comboBox_Luar_FontName.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Luar_FontName_SelectedIndexChanged);
            this.numUpDown_Luar_FontSize.ValueChanged -= new System.EventHandler(this.numUpDown_Luar_FontSize_ValueChanged);
            // This assignment is not wrapped like the countdown one, so an index outside the font
            // list propagates out of this method.
            this.comboBox_Luar_FontName.SelectedIndex = luarpanel.font_name_index;
            this.numUpDown_Luar_FontSize.Value = luarpanel.font_size;
            this.comboBox_Luar_FontName.SelectedIndexChanged += new System.EventHandler(this.comboBox_Luar_FontName_SelectedIndexChanged);
            this.numUpDown_Luar_FontSize.ValueChanged += new System.EventHandler(this.numUpDown_Luar_FontSize_ValueChanged);
        }
        private void YB_Init_LuarPanel_CustomerText(YBProgram.YBLuarPanel luarpanel)
        {
            this.txtBox_Luar_CustomText.TextChanged -= new System.EventHandler(this.txtBox_Luar_CustomText_TextChanged);
            this.colorBox_Luar_CustomText.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_CustomText_ColorChanged);
            this.chkBox_Luar_CustomText.CheckedChanged -= new System.EventHandler(this.chkBox_Luar_CustomText_CheckedChanged);
            // The text and colour are decoded from their stored strings before the enabled state
            // is applied.
            this.txtBox_Luar_CustomText.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(luarpanel.custext_context);
            this.colorBox_Luar_CustomText.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(luarpanel.custext_color);
            // Anything other than "1", including null, turns custom text off. Text, colour box and
            // checkbox always move together.
            if (luarpanel.custext_enable == "1")
            {
                this.txtBox_Luar_CustomText.Enabled = true;
                this.colorBox_Luar_CustomText.Enabled = true;
                this.chkBox_Luar_CustomText.Checked = true;
            }
            else
            {
                this.txtBox_Luar_CustomText.Enabled = false;
                this.colorBox_Luar_CustomText.Enabled = false;
                this.chkBox_Luar_CustomText.Checked = false;
            }
            this.txtBox_Luar_CustomText.TextChanged += new System.EventHandler(this.txtBox_Luar_CustomText_TextChanged);
            this.colorBox_Luar_CustomText.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_CustomText_ColorChanged);
            this.chkBox_Luar_CustomText.CheckedChanged += new System.EventHandler(this.chkBox_Luar_CustomText_CheckedChanged);
        }
        private void YB_Init_LuarPanel_Heavenly_Luar_Solar(YBProgram.YBLuarPanel luarpanel)
        {
            // The checkboxes and colour boxes are detached first, so loading the stored colours
            // and flags does not write them back.
            this.chkBox_Luar_Heavenly.CheckedChanged -= new System.EventHandler(this.chkBox_Luar_Heavenly_CheckedChanged);
            this.chkBox_Luar_LunarCalendar.CheckedChanged -= new System.EventHandler(this.chkBox_Luar_LunarCalendar_CheckedChanged);
            this.chkBox_Luar_Solar.CheckedChanged -= new System.EventHandler(this.chkBox_Luar_Solar_CheckedChanged);
            this.colorBox_Luar_Heavenly.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Heavenly_ColorChanged);
            this.colorBox_Luar_LunarCalendar.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_LunarCalendar_ColorChanged);
            this.colorBox_Luar_Solar.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Solar_ColorChanged);
            this.colorBox_Luar_Heavenly.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(luarpanel.heavenly_color);
            this.colorBox_Luar_LunarCalendar.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(luarpanel.luar_color);
            this.colorBox_Luar_Solar.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(luarpanel.solar_color);
            // These three flags are integers compared with 1, not the "0"/"1" strings used
            // elsewhere. Any value other than 1 counts as disabled.
            if (luarpanel.heavenly_enable == 1)
            {
                this.colorBox_Luar_Heavenly.Enabled = true;
                this.chkBox_Luar_Heavenly.Checked = true;
            }
            else
            {
                this.colorBox_Luar_Heavenly.Enabled = false;
                this.chkBox_Luar_Heavenly.Checked =false;
            }
            if (luarpanel.luar_enable == 1)
            {
                this.colorBox_Luar_LunarCalendar.Enabled = true;
                this.chkBox_Luar_LunarCalendar.Checked = true;
            }
            else
            {
                this.colorBox_Luar_LunarCalendar.Enabled = false;
                this.chkBox_Luar_LunarCalendar.Checked = false;
            }
            if (luarpanel.solar_enable == 1)
            {
                this.colorBox_Luar_Solar.Enabled = true;
                this.chkBox_Luar_Solar.Checked = true;
            }
            else
            {
                this.colorBox_Luar_Solar.Enabled = false;
                this.chkBox_Luar_Solar.Checked = false;
            }
            this.chkBox_Luar_Heavenly.CheckedChanged += new System.EventHandler(this.chkBox_Luar_Heavenly_CheckedChanged);
            this.chkBox_Luar_LunarCalendar.CheckedChanged += new System.EventHandler(this.chkBox_Luar_LunarCalendar_CheckedChanged);
            this.chkBox_Luar_Solar.CheckedChanged += new System.EventHandler(this.chkBox_Luar_Solar_CheckedChanged);
            this.colorBox_Luar_Heavenly.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Heavenly_ColorChanged);
            this.colorBox_Luar_LunarCalendar.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_LunarCalendar_ColorChanged);
            this.colorBox_Luar_Solar.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Solar_ColorChanged);
        }
        /// <summary>
        /// All alpha controls, labels included, are enabled or disabled as one group.
        /// </summary>
        private void YB_Init_LuarPanel_Alpha_Control_State(bool b)
        {
            this.label_luar_alpha.Enabled = b;
            this.label_luar_max.Enabled = b;
            this.label_luar_zero.Enabled = b;
            this.trackBar_luar_alpha.Enabled = b;
            this.numUpDown_lunar_alpha.Enabled = b;
        }
        private void YB_Reset_LuarPanel_Alpha_value(int alpha)
        {
            this.trackBar_luar_alpha.Scroll -= new System.EventHandler(this.trackBar_luar_alpha_Scroll);
            this.numUpDown_lunar_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_lunar_alpha_ValueChanged);

            this.trackBar_luar_alpha.Value = (int)((alpha / 255.0) * 100);
            // The int converts to decimal implicitly, giving the same value as the explicit cast
            // in the other reset helpers.
            this.numUpDown_lunar_alpha.Value = (int)((alpha / 255.0) * 100);

            this.trackBar_luar_alpha.Scroll += new System.EventHandler(this.trackBar_luar_alpha_Scroll);
            this.numUpDown_lunar_alpha.ValueChanged += new System.EventHandler(this.numUpDown_lunar_alpha_ValueChanged);
        }
        /// <summary>
        /// This fills the temperature tab. Position and size come first, because their limits
        /// depend on the screen.
        /// </summary>
        private void YB_Init_TabPage_TemperaturePanel(YBProgram.YBScreen screen, YBProgram.YBSensorPanel sensorpanel)
        {
            YB_Init_TemperaturePanel_X_Y_W_H_Name(screen, sensorpanel);
            YB_Init_Temperature_BoardAddress(sensorpanel);
            YB_Init_Temperature_SensorAddress(sensorpanel);
            YB_Init_Temperature_SensorType(sensorpanel);
            YB_Init_Temperature_DegreeUnit(sensorpanel);
            YB_Init_Temperature_Mode(sensorpanel);
            YB_Init_Temperature_Correction_ValueWidth_UnitScale(sensorpanel);
            YB_Init_Temperature_Threshold(sensorpanel);
            YB_Init_TemperaturePanel_Font(sensorpanel);
            YB_Init_TemperaturePanel_CustomerText(sensorpanel);
            // The raw 0..255 transparency is passed in, and the helper converts it to a
            // percentage.
            YB_Reset_TemperaturePanel_Alpha_value(sensorpanel.transparency);
        }
    }
}
