using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Media;
using GNU.Gettext.WinForms;
using System.Resources;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;
using YBObjectPreview;
namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 初始化各个面板的具体控件
        /// <summary>
        /// 初始化温度面板界面控件
        /// </summary>
        private void YB_Init_TemperaturePanel_X_Y_W_H_Name(YBProgram.YBScreen screen, YBProgram.YBSensorPanel sensorpanel)
        {
            // Handlers are detached first so that loading the panel into the controls does not
            // fire the change handlers back at the model. If any assignment below throws, these
            // handlers stay detached, because they are re-attached only at the end.
            tb_temperature_name.TextChanged -= new System.EventHandler(this.tb_temperature_name_TextChanged);
            numUpDown_temperature_x.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_x_ValueChanged);
            numUpDown_temperature_y.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_y_ValueChanged);
            numUpDown_temperature_w.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_w_ValueChanged);
            numUpDown_temperature_h.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_h_ValueChanged);

            // Bounds must be set before the values. NumericUpDown.Value throws
            // ArgumentOutOfRangeException when given a value outside Minimum..Maximum. Changing
            // Maximum can also clamp the current Value and raise ValueChanged, which is why this
            // runs after the handlers are detached.
            YB_Init_TabPage_TemperaturePanel_Control_Min_Max_Value(screen);

            tb_temperature_name.Text = sensorpanel.name;
            numUpDown_temperature_x.Value = sensorpanel.x;
            numUpDown_temperature_y.Value = sensorpanel.y;
            numUpDown_temperature_w.Value = sensorpanel.w;
            numUpDown_temperature_h.Value = sensorpanel.h;

            tb_temperature_name.TextChanged += new System.EventHandler(this.tb_temperature_name_TextChanged);
            numUpDown_temperature_x.ValueChanged += new System.EventHandler(this.numUpDown_temperature_x_ValueChanged);
            numUpDown_temperature_y.ValueChanged += new System.EventHandler(this.numUpDown_temperature_y_ValueChanged);
            numUpDown_temperature_w.ValueChanged += new System.EventHandler(this.numUpDown_temperature_w_ValueChanged);
            numUpDown_temperature_h.ValueChanged += new System.EventHandler(this.numUpDown_temperature_h_ValueChanged);
        }
        /// <summary>
        /// Limits the position and size boxes to the screen's soft resolution. For example, on a
        /// 128x64 screen x ranges from 0 to 128 and w ranges from g_yb_panel_min_val to 128. x plus
        /// w is not checked against the width here.
        /// </summary>
        private void YB_Init_TabPage_TemperaturePanel_Control_Min_Max_Value(YBProgram.YBScreen screen)
        {
            numUpDown_temperature_x.Minimum = 0;
            numUpDown_temperature_x.Maximum = screen.soft_width;

            numUpDown_temperature_y.Minimum = 0;
            numUpDown_temperature_y.Maximum = screen.soft_height;

            numUpDown_temperature_w.Minimum = g_yb_panel_min_val;
            numUpDown_temperature_w.Maximum = screen.soft_width;

            numUpDown_temperature_h.Minimum = g_yb_panel_min_val;
            numUpDown_temperature_h.Maximum = screen.soft_height;
        }
        /// <summary>
        /// Fills the board address list with 16 two-digit hex labels and selects the stored index.
        /// </summary>
        private void YB_Init_Temperature_BoardAddress(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_temperature_boardaddr.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_boardaddr_SelectedIndexChanged);

            comboBox_temperature_boardaddr.Items.Clear();

            string str = "";
            // z runs from 1 to 16, giving "01" to "0F" and then "10". For example, 10 becomes "a",
            // then "A", then "0A", while 16 becomes "10" and needs no padding. The list position
            // is saved as boardAddrIndex, not the label, so valid indices are 0 to 15.
            for (int z = 1; z < 17; z++)
            {
                str = Convert.ToString(z, 16).ToUpper();
                if (str.Length % 2 != 0)
                {
                    str = "0" + str;
                }
                comboBox_temperature_boardaddr.Items.Add(str);
            }
            // A negative stored index falls back to the first address. An index above 15 makes
            // SelectedIndex throw ArgumentOutOfRangeException.
            if (sensorpanel.boardAddrIndex < 0)
            {
                comboBox_temperature_boardaddr.SelectedIndex = 0;
            }
            else
            {
                comboBox_temperature_boardaddr.SelectedIndex = sensorpanel.boardAddrIndex;
            }

            comboBox_temperature_boardaddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_boardaddr_SelectedIndexChanged);
        }
        /// <summary>
        /// The port list depends on the sensor type index, so sensorTypeIndex must already hold its
        /// final value when this runs.
        /// </summary>
        private void YB_Init_Temperature_SensorAddress(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_Temperature_addr.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Temperature_addr_SelectedIndexChanged);
            comboBox_Temperature_addr.Items.Clear();

            // Only type 0 (temperature) and type 1 (humiture) fill this list. The selection below
            // needs at least one item, since setting SelectedIndex to 0 on an empty ComboBox
            // throws ArgumentOutOfRangeException.
            if (sensorpanel.sensorTypeIndex == 0)
            {
                string str_temp = GobalData.allcatalog.GetString("Temperature Port");
                comboBox_Temperature_addr.Items.Add(str_temp + " 1");
                comboBox_Temperature_addr.Items.Add(str_temp + " 2");
            }
            else if (sensorpanel.sensorTypeIndex == 1)
            {
                string str_hum = GobalData.allcatalog.GetString("Humiture Port");
                comboBox_Temperature_addr.Items.Add(str_hum + " 1");
                comboBox_Temperature_addr.Items.Add(str_hum + " 2");

            }
            // Both port lists have two entries, so sensorAddrIndex must be -1 or lower (falls back
            // to port 1), 0, or 1.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                comboBox_Temperature_addr.SelectedIndex = 0;
            }
            else
            {
                comboBox_Temperature_addr.SelectedIndex = sensorpanel.sensorAddrIndex;
            }

            comboBox_Temperature_addr.SelectedIndexChanged += new System.EventHandler(this.comboBox_Temperature_addr_SelectedIndexChanged);
        }
        //初始化温度传感器类型选项下拉框
        private void YB_Init_Temperature_SensorType(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_temperature_sensortype.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_sensortype_SelectedIndexChanged);
            comboBox_temperature_sensortype.Items.Clear();
            string str_hum = GobalData.allcatalog.GetString("Humiture");
            string str_temp = GobalData.allcatalog.GetString("Temperature");
            
            // Item order is part of the stored data. Index 0 is temperature and index 1 is
            // II-humiture, matching the 0 and 1 branches in YB_Init_Temperature_SensorAddress.
            comboBox_temperature_sensortype.Items.Add(GobalData.allcatalog.GetString(str_temp));
            comboBox_temperature_sensortype.Items.Add(GobalData.allcatalog.GetString("II-" + str_hum));
            // A negative sensorTypeIndex falls back to temperature. Values above 1 are out of
            // range for this two-item list.
            if (sensorpanel.sensorTypeIndex < 0)
            {
                comboBox_temperature_sensortype.SelectedIndex = 0;
            }
            else
            { 
                comboBox_temperature_sensortype.SelectedIndex = sensorpanel.sensorTypeIndex;
            }
            

            comboBox_temperature_sensortype.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_sensortype_SelectedIndexChanged);
        }
        private void YB_Init_Temperature_DegreeUnit(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_temperature_temperature_unit.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_temperature_unit_SelectedIndexChanged);

            comboBox_temperature_temperature_unit.Items.Clear();
            //combox里的值进行多语言操作
            comboBox_temperature_temperature_unit.Items.Add(GobalData.allcatalog.GetString("Degree Celsius(℃)"));
            // unit_index maps by position: 0 is Celsius with symbol, 1 is Fahrenheit with symbol,
            // 2 is Celsius without symbol, 3 is Fahrenheit without symbol. Reordering these items
            // changes the meaning of saved panels.
            comboBox_temperature_temperature_unit.Items.Add(GobalData.allcatalog.GetString("Degree Fahrenheit(℉)"));
            comboBox_temperature_temperature_unit.Items.Add(GobalData.allcatalog.GetString("Degree Celsius(None)"));
            comboBox_temperature_temperature_unit.Items.Add(GobalData.allcatalog.GetString("Degree Fahrenheit(None)"));

            if (sensorpanel.unit_index < 0)
            {
                comboBox_temperature_temperature_unit.SelectedIndex = 0;
            }
            else
            {
                comboBox_temperature_temperature_unit.SelectedIndex = sensorpanel.unit_index;
            }

            comboBox_temperature_temperature_unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_temperature_unit_SelectedIndexChanged);
        }
        private void YB_Init_Temperature_Mode(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_temperature_mode.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_mode_SelectedIndexChanged);
            comboBox_temperature_mode.Items.Clear();
            // The "Interger" key must stay spelled exactly as it is, since it is looked up in the
            // translation catalog.
            comboBox_temperature_mode.Items.Add(GobalData.allcatalog.GetString("Interger"));
            comboBox_temperature_mode.Items.Add(GobalData.allcatalog.GetString("Float"));
            // significantDigits is used directly as the list index: 0 means integer and 1 means
            // float. A negative value falls back to integer, and values above 1 are out of range.
            if (sensorpanel.significantDigits < 0)
            {
                comboBox_temperature_mode.SelectedIndex = 0;
            }
            else
            {
                comboBox_temperature_mode.SelectedIndex = sensorpanel.significantDigits;
            }
            comboBox_temperature_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_mode_SelectedIndexChanged);
        }
        /// <summary>
        /// Loads the correction, value width and unit scale into their boxes. These boxes get no
        /// bounds here, so the stored values must lie within the bounds the controls already have.
        /// </summary>
        private void YB_Init_Temperature_Correction_ValueWidth_UnitScale(YBProgram.YBSensorPanel sensorpanel)
        {
            numUpDown_temperature_correction_value.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_correction_value_ValueChanged);
            numUpDown_temperature_value_width.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_value_width_ValueChanged);
            numUpDown_temperature_unit_scale.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_unit_scale_ValueChanged);

            // correction is converted because NumericUpDown.Value is a decimal.
            numUpDown_temperature_correction_value.Value = Convert.ToDecimal(sensorpanel.correction);
            numUpDown_temperature_value_width.Value = sensorpanel.value_width;
            numUpDown_temperature_unit_scale.Value = sensorpanel.unit_scale;

            numUpDown_temperature_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_temperature_correction_value_ValueChanged);
            numUpDown_temperature_value_width.ValueChanged += new System.EventHandler(this.numUpDown_temperature_value_width_ValueChanged);
            numUpDown_temperature_unit_scale.ValueChanged += new System.EventHandler(this.numUpDown_temperature_unit_scale_ValueChanged);
        }
        private void YB_Init_Temperature_Threshold(YBProgram.YBSensorPanel sensorpanel)
        {
            colorComboBox_temperature_normal.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_temperature_normal_ColorChanged);
            colorComboBox_temperature_alarm.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_temperature_alarm_ColorChanged);
            comboBox_temperature_condition.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_condition_SelectedIndexChanged);
            numUpDown_temperature_threshold.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_threshold_ValueChanged);

            // Both colors are stored as hex strings and converted to Color for the pickers.
            colorComboBox_temperature_normal.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.normalcolor);
            colorComboBox_temperature_alarm.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor);

            comboBox_temperature_condition.Items.Clear();
            comboBox_temperature_condition.Items.Add(GobalData.allcatalog.GetString("Less than"));
            comboBox_temperature_condition.Items.Add(GobalData.allcatalog.GetString("Greater than"));
            // Unlike the other lists, thresh_mode is checked at both ends. Any value outside 0..1
            // shows "Less than" instead of throwing.
            if (sensorpanel.thresh_mode < 0 || sensorpanel.thresh_mode > 1)
            {
                comboBox_temperature_condition.SelectedIndex = 0;
            }
            else
            {
                comboBox_temperature_condition.SelectedIndex = sensorpanel.thresh_mode;
            }

            // The threshold box gets no bounds here, so thresh must fit the bounds the control
            // already has.
            numUpDown_temperature_threshold.Value = sensorpanel.thresh;

            colorComboBox_temperature_normal.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_temperature_normal_ColorChanged);
            colorComboBox_temperature_alarm.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_temperature_alarm_ColorChanged);
            comboBox_temperature_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_condition_SelectedIndexChanged);
            numUpDown_temperature_threshold.ValueChanged += new System.EventHandler(this.numUpDown_temperature_threshold_ValueChanged);
        }
        /// <summary>
        /// The font list is not rebuilt here, so it must already contain font_name_index + 1
        /// entries. A stored index of -1 leaves no font selected, unlike the other lists, which
        /// fall back to 0.
        /// </summary>
        private void YB_Init_TemperaturePanel_Font(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_temperature_font.SelectedIndexChanged -= new System.EventHandler(this.comboBox_temperature_font_SelectedIndexChanged);
            numUpDown_temperature_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_fontsize_ValueChanged);

            comboBox_temperature_font.SelectedIndex = sensorpanel.font_name_index;
            numUpDown_temperature_fontsize.Value = sensorpanel.font_size;

            comboBox_temperature_font.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_font_SelectedIndexChanged);
            numUpDown_temperature_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_temperature_fontsize_ValueChanged);
        }
        private void YB_Init_TemperaturePanel_CustomerText(YBProgram.YBSensorPanel sensorpanel)
        {
            tb_tmperature_custom_text.TextChanged -= new System.EventHandler(this.tb_tmperature_custom_text_TextChanged);
            chkBox_temperature_custom_text.CheckedChanged -= new System.EventHandler(this.chkBox_temperature_custom_text_CheckedChanged);

            // The custom text is stored hex-encoded and decoded for display.
            tb_tmperature_custom_text.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(sensorpanel.custext_context);

            // Only the exact string "1" enables custom text. Null, empty or any other value leaves
            // it disabled.
            if (sensorpanel.custext_enable == "1")
            {
                // The text box's Enabled state is set here directly because CheckedChanged is
                // detached and will not react to the checkbox change below.
                tb_tmperature_custom_text.Enabled = true;
                chkBox_temperature_custom_text.Checked = true;
            }
            else
            {
                tb_tmperature_custom_text.Enabled = false;
                chkBox_temperature_custom_text.Checked = false;
            }

            tb_tmperature_custom_text.TextChanged += new System.EventHandler(this.tb_tmperature_custom_text_TextChanged);
            chkBox_temperature_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_temperature_custom_text_CheckedChanged);
        }
        /// <summary>
        /// Turns the alpha label, range labels, slider and number box on or off together.
        /// </summary>
        private void YB_Init_TemperaturePanel_Alpha_Control_State(bool b)
        {
            label_temperature_window_alpha.Enabled = b;
            label_temperature_alpha_max.Enabled = b;
            label_temperature_alpha_min.Enabled = b;
            trackBar_temperature_alpha.Enabled = b;
            numUpDown_temperature_alpha_value.Enabled = b;
        }
        /// <summary>
        /// Shows a 0..255 alpha value as a whole percentage in both the slider and the number box.
        /// </summary>
        private void YB_Reset_TemperaturePanel_Alpha_value(int alpha)
        {
            trackBar_temperature_alpha.Scroll -= new System.EventHandler(this.trackBar_temperature_alpha_Scroll);
            numUpDown_temperature_alpha_value.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_alpha_value_ValueChanged);

            // The percentage is truncated, not rounded. For example, 128 gives 50.19, shown as 50,
            // and 255 gives 100. An alpha outside 0..255 gives a percentage outside 0..100.
            trackBar_temperature_alpha.Value = (int)(alpha / 255.0 * 100);
            numUpDown_temperature_alpha_value.Value = (int)(alpha / 255.0 * 100);

            trackBar_temperature_alpha.Scroll += new System.EventHandler(this.trackBar_temperature_alpha_Scroll);
            numUpDown_temperature_alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_temperature_alpha_value_ValueChanged);
        }

        /// <summary>
        /// 初始化湿度面板界面控件
        /// </summary>
        private void YB_Init_TabPage_HumidityPanel(YBProgram.YBScreen screen, YBProgram.YBSensorPanel humidtypanel)
        {
            // Position and size come first because that step also sets the x, y, w and h bounds.
            // Each later step detaches only its own handlers.
            YB_Init_HumidityPanel_X_Y_W_H_Name(screen, humidtypanel);
            YB_Init_Humidity_BoardAddress(humidtypanel);
            YB_Init_Humidity_SensorAddress(humidtypanel);
            YB_Init_Humidity_SensorType(humidtypanel);
            YB_Init_Humidity_HumidityUnit(humidtypanel);
            YB_Init_Humidity_Mode(humidtypanel);
            YB_Init_Humidity_Correction_ValueWidth_UnitScale(humidtypanel);
            YB_Init_Humidity_Threshold(humidtypanel);
            YB_Init_HumidityPanel_Font(humidtypanel);
            YB_Init_HumidityPanel_CustomerText(humidtypanel);
            YB_Reset_HumidityPanel_Alpha_value(humidtypanel.transparency);
        }
        /// <summary>
        /// Same order as the temperature version: detach handlers, set bounds, load values,
        /// re-attach.
        /// </summary>
        private void YB_Init_HumidityPanel_X_Y_W_H_Name(YBProgram.YBScreen screen, YBProgram.YBSensorPanel humiditypanel)
        {
            tb_humidity_name.TextChanged -= new System.EventHandler(this.tb_humidity_name_TextChanged);
            numUpDown_humidity_x.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
            numUpDown_humidity_y.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);
            numUpDown_humidity_w.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
            numUpDown_humidity_h.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_h_ValueChanged);

            YB_Init_TabPage_HumidityPanel_Control_Min_Max_Value(screen);

            tb_humidity_name.Text = humiditypanel.name;
            numUpDown_humidity_x.Value = humiditypanel.x;
            numUpDown_humidity_y.Value = humiditypanel.y;
            numUpDown_humidity_w.Value = humiditypanel.w;
            numUpDown_humidity_h.Value = humiditypanel.h;

            tb_humidity_name.TextChanged += new System.EventHandler(this.tb_humidity_name_TextChanged);
            numUpDown_humidity_x.ValueChanged += new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
            numUpDown_humidity_y.ValueChanged += new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);
            numUpDown_humidity_w.ValueChanged += new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
            numUpDown_humidity_h.ValueChanged += new System.EventHandler(this.numUpDown_humidity_h_ValueChanged);
        }
        /// <summary>
        /// The same screen-based limits as the temperature panel: x and y start at 0, w and h start
        /// at g_yb_panel_min_val.
        /// </summary>
        private void YB_Init_TabPage_HumidityPanel_Control_Min_Max_Value(YBProgram.YBScreen screen)
        {
            numUpDown_humidity_x.Minimum = 0;
            numUpDown_humidity_x.Maximum = screen.soft_width;

            numUpDown_humidity_y.Minimum = 0;
            numUpDown_humidity_y.Maximum = screen.soft_height;

            numUpDown_humidity_w.Minimum = g_yb_panel_min_val;
            numUpDown_humidity_w.Maximum = screen.soft_width;

            numUpDown_humidity_h.Minimum = g_yb_panel_min_val;
            numUpDown_humidity_h.Maximum = screen.soft_height;
        }
        /// <summary>
        /// Builds the same 16 labels, "01" to "10", as the temperature board address list, so
        /// boardAddrIndex must again be 15 or below.
        /// </summary>
        private void YB_Init_Humidity_BoardAddress(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_boardaddr.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_boardaddr_SelectedIndexChanged);

            comboBox_humidity_boardaddr.Items.Clear();

            string str = "";
            for (int z = 1; z < 17; z++)
            {
                str = Convert.ToString(z, 16).ToUpper();
                if (str.Length % 2 != 0)
                {
                    str = "0" + str;
                }
                comboBox_humidity_boardaddr.Items.Add(str);
            }
            if (sensorpanel.boardAddrIndex < 0)
            {
                comboBox_humidity_boardaddr.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_boardaddr.SelectedIndex = sensorpanel.boardAddrIndex;
            }

            comboBox_humidity_boardaddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_boardaddr_SelectedIndexChanged);
        }
        private void YB_Init_Humidity_SensorAddress(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_sensoraddr.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_sensoraddr_SelectedIndexChanged);
            comboBox_humidity_sensoraddr.Items.Clear();

            // This list is always humiture ports, whatever sensorTypeIndex holds, so it can be
            // filled before the type list.
            string str_hum = GobalData.allcatalog.GetString("Humiture Port");
            comboBox_humidity_sensoraddr.Items.Add(str_hum + " 1");
            comboBox_humidity_sensoraddr.Items.Add(str_hum + " 2");

            // With two entries, sensorAddrIndex must be 1 or below. A negative value selects port
            // 1.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                comboBox_humidity_sensoraddr.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_sensoraddr.SelectedIndex = sensorpanel.sensorAddrIndex;
            }
            comboBox_humidity_sensoraddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_sensoraddr_SelectedIndexChanged);
        }
        //初始化湿度传感器类型选项下拉框
        private void YB_Init_Humidity_SensorType(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_sensortype.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_sensortype_SelectedIndexChanged);
            comboBox_humidity_sensortype.Items.Clear();
            string str_hum = GobalData.allcatalog.GetString("Humiture");
            string str_temp = GobalData.allcatalog.GetString("Temperature");

            // This list has a single entry, so only 0 or a negative sensorTypeIndex can be
            // selected. A stored 1 makes SelectedIndex throw ArgumentOutOfRangeException.
            comboBox_humidity_sensortype.Items.Add(GobalData.allcatalog.GetString("II-" + str_hum));
            if (sensorpanel.sensorTypeIndex < 0)
            {
                comboBox_humidity_sensortype.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_sensortype.SelectedIndex = sensorpanel.sensorTypeIndex;
            }

            comboBox_humidity_sensortype.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_sensortype_SelectedIndexChanged);
        }
        private void YB_Init_Humidity_HumidityUnit(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_humidity_unit.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_humidity_unit_SelectedIndexChanged);

            comboBox_humidity_humidity_unit.Items.Clear();
            //combox里的值进行多语言操作
            comboBox_humidity_humidity_unit.Items.Add(GobalData.allcatalog.GetString("Humidity(%RH)"));
            // unit_index maps by position: 0 shows %RH and 1 shows no unit. Values above 1 are out
            // of range.
            comboBox_humidity_humidity_unit.Items.Add(GobalData.allcatalog.GetString("Humidity(None)"));
          

            if (sensorpanel.unit_index < 0)
            {
                comboBox_humidity_humidity_unit.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_humidity_unit.SelectedIndex = sensorpanel.unit_index;
            }

            comboBox_humidity_humidity_unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_humidity_unit_SelectedIndexChanged);
        }
        private void YB_Init_Humidity_Mode(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_mode.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_mode_SelectedIndexChanged);
            comboBox_humidity_mode.Items.Clear();
            comboBox_humidity_mode.Items.Add(GobalData.allcatalog.GetString("Interger"));
            comboBox_humidity_mode.Items.Add(GobalData.allcatalog.GetString("Float"));
            // significantDigits is the list index here too: 0 means integer and 1 means float.
            if (sensorpanel.significantDigits < 0)
            {
                comboBox_humidity_mode.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_mode.SelectedIndex = sensorpanel.significantDigits;
            }
            comboBox_humidity_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_mode_SelectedIndexChanged);
        }
        private void YB_Init_Humidity_Correction_ValueWidth_UnitScale(YBProgram.YBSensorPanel sensorpanel)
        {
            numUpDown_humidity_correction_value.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_correction_value_ValueChanged);
            numUpDown_humidity_value_width.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_value_width_ValueChanged);
            numUpDown_humidity_unit_scale.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_unit_scale_ValueChanged);

            numUpDown_humidity_correction_value.Value = Convert.ToDecimal(sensorpanel.correction);
            numUpDown_humidity_value_width.Value = sensorpanel.value_width;
            numUpDown_humidity_unit_scale.Value = sensorpanel.unit_scale;

            numUpDown_humidity_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_humidity_correction_value_ValueChanged);
            numUpDown_humidity_value_width.ValueChanged += new System.EventHandler(this.numUpDown_humidity_value_width_ValueChanged);
            numUpDown_humidity_unit_scale.ValueChanged += new System.EventHandler(this.numUpDown_humidity_unit_scale_ValueChanged);
        }
        private void YB_Init_Humidity_Threshold(YBProgram.YBSensorPanel sensorpanel)
        {
            colorComboBox_humidity_normal.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_normal_ColorChanged);
            colorComboBox_humidity_alarm.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_alarm_ColorChanged);
            comboBox_humidity_condition.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_condition_SelectedIndexChanged);
            numUpDown_humidity_threshold.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_threshold_ValueChanged);

            colorComboBox_humidity_normal.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.normalcolor);
            colorComboBox_humidity_alarm.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor);

            comboBox_humidity_condition.Items.Clear();
            comboBox_humidity_condition.Items.Add(GobalData.allcatalog.GetString("Less than"));
            comboBox_humidity_condition.Items.Add(GobalData.allcatalog.GetString("Greater than"));
            // thresh_mode outside 0..1 falls back to "Less than" instead of throwing.
            if (sensorpanel.thresh_mode < 0 || sensorpanel.thresh_mode > 1)
            {
                comboBox_humidity_condition.SelectedIndex = 0;
            }
            else
            {
                comboBox_humidity_condition.SelectedIndex = sensorpanel.thresh_mode;
            }

            numUpDown_humidity_threshold.Value = sensorpanel.thresh;

            colorComboBox_humidity_normal.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_normal_ColorChanged);
            colorComboBox_humidity_alarm.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_alarm_ColorChanged);
            comboBox_humidity_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_condition_SelectedIndexChanged);
            numUpDown_humidity_threshold.ValueChanged += new System.EventHandler(this.numUpDown_humidity_threshold_ValueChanged);
        }
        private void YB_Init_HumidityPanel_Font(YBProgram.YBSensorPanel sensorpanel)
        {
            comboBox_humidity_font.SelectedIndexChanged -= new System.EventHandler(this.comboBox_humidity_font_SelectedIndexChanged);
            numUpDown_humidity_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_fontsize_ValueChanged);

            // The font list must already be populated. An index of -1 clears the selection.
            comboBox_humidity_font.SelectedIndex = sensorpanel.font_name_index;
            numUpDown_humidity_fontsize.Value = sensorpanel.font_size;

            comboBox_humidity_font.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_font_SelectedIndexChanged);
            numUpDown_humidity_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_humidity_fontsize_ValueChanged);
        }
        private void YB_Init_HumidityPanel_CustomerText(YBProgram.YBSensorPanel sensorpanel)
        {
            tb_humidity_custom_text.TextChanged -= new System.EventHandler(this.tb_humidity_custom_text_TextChanged);
            chkBox_humidity_custom_text.CheckedChanged -= new System.EventHandler(this.chkBox_humidity_custom_text_CheckedChanged);

            // The stored text is hex-encoded and decoded for display.
            tb_humidity_custom_text.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(sensorpanel.custext_context);

            // Only the exact string "1" turns custom text on.
            if (sensorpanel.custext_enable == "1")
            {
                // Enabled is set directly because the CheckedChanged handler is detached at this
                // point.
                tb_humidity_custom_text.Enabled = true;
                chkBox_humidity_custom_text.Checked = true;
            }
            else
            {
                tb_humidity_custom_text.Enabled = false;
                chkBox_humidity_custom_text.Checked = false;
            }

            tb_humidity_custom_text.TextChanged += new System.EventHandler(this.tb_humidity_custom_text_TextChanged);
            chkBox_humidity_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_humidity_custom_text_CheckedChanged);
        }
        private void YB_Init_HumidityPanel_Alpha_Control_State(bool b)
        {
            label_humidity_window_alpha.Enabled = b;
            label_humidity_alpha_max.Enabled = b;
            label_humidity_alpha_min.Enabled = b;
            trackBar_humidity.Enabled = b;
            numUpDown_humidity_alpha_value.Enabled = b;
        }
        private void YB_Reset_HumidityPanel_Alpha_value(int alpha)
        {
            trackBar_humidity.Scroll -= new System.EventHandler(this.trackBar_humidity_Scroll);
            numUpDown_humidity_alpha_value.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_alpha_value_ValueChanged);

            // Truncating map from 0..255 to a percentage, the same as the temperature panel. For
            // example, 200 gives 78.4, shown as 78.
            trackBar_humidity.Value = (int)(alpha / 255.0 * 100);
            numUpDown_humidity_alpha_value.Value = (int)(alpha / 255.0 * 100);

            trackBar_humidity.Scroll += new System.EventHandler(this.trackBar_humidity_Scroll);
            numUpDown_humidity_alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_humidity_alpha_value_ValueChanged);
        }

        /// <summary>
        /// 初始化噪音面板界面控件
        /// </summary>
        private void YB_Init_TabPage_NoisePanel(YBProgram.YBScreen screen, YBProgram.YBSensorPanel noisepanel)
        {
            // Same step order as the humidity tab, so position and size bounds are set before any
            // other control is loaded.
            YB_Init_NoisePanel_X_Y_W_H_Name(screen, noisepanel);
            YB_Init_Noise_BoardAddress(noisepanel);
            YB_Init_Noise_SensorAddress(noisepanel);
            YB_Init_Noise_SensorType(noisepanel);
            YB_Init_Noise_NoiseUnit(noisepanel);
            YB_Init_Noise_Mode(noisepanel);
            YB_Init_Noise_Correction_ValueWidth_UnitScale(noisepanel);
            YB_Init_Noise_Threshold(noisepanel);
            YB_Init_NoisePanel_Font(noisepanel);
            YB_Init_NoisePanel_CustomerText(noisepanel);
            YB_Reset_NoisePanel_Alpha_value(noisepanel.transparency);
        }
        #endregion
    }
}
