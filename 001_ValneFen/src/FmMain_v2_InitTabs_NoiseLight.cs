/*
 * Loads the settings of a noise sensor panel and a light sensor panel into the controls on their
 * tabs of the main form, reading from a YBSensorPanel model and, for position and size limits, the
 * YBScreen. Each helper follows the same sequence: detach the change handlers of the controls it
 * touches, fill or select values from the model, then attach the same handlers again, so loading
 * does not run the handlers that react to user edits. Numeric ranges are set from the screen's
 * soft width and height before the values are written. YB_Init_TabPage_LightPanel runs the light
 * helpers one after another. The alpha helpers toggle the transparency controls and turn a 0–255
 * alpha into a 0–100 value.
 */
namespace ValneFen
{
    using GNU.Gettext;
    using GNU.Gettext.WinForms;
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using ValneFen.YBProgram;
    using YBLedShowCommCSharp;
    using YBObjectPreview;
    using YBUIDesignControl_v2;
    using YBColorComBox = YBUIDesignControl_v2.YBColorComBox;
    using System.Text;


    public partial class FmMain_v2 : Form,IMessageFilter
    {
        /////ud_sensor_panel////
        private void YB_Init_NoisePanel_X_Y_W_H_Name(YBScreen screen, YBSensorPanel noisepanel)
        {
            // Handlers are removed first because setting Text or Value below raises TextChanged or
            // ValueChanged, and the handlers would otherwise run while the model is only being
            // displayed.
            this.tb_NoisePanel_Name.TextChanged -= new EventHandler(this.tb_NoisePanel_Name_TextChanged);
            this.numUpDown_NoisePanel_X.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_X_ValueChanged);
            this.numUpDown_NoisePanel_Y.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_Y_ValueChanged);
            this.numUpDown_NoisePanel_W.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
            this.numUpDown_NoisePanel_H.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);
            // Limits are applied before any Value is assigned, since NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside Minimum..Maximum. Changing Maximum
            // can also clamp the current Value and raise ValueChanged, which is why this call
            // comes after the handlers are detached.
            this.YB_Init_TabPage_NoisePanel_Control_Min_Max_Value(screen);
            this.tb_NoisePanel_Name.Text = noisepanel.name;
            // The model's x, y, w and h must lie inside the limits just set: x and y from 0 up to
            // the screen's soft width and height, w and h from g_yb_panel_min_val up to the same
            // sizes.
            this.numUpDown_NoisePanel_X.Value = noisepanel.x;
            this.numUpDown_NoisePanel_Y.Value = noisepanel.y;
            this.numUpDown_NoisePanel_W.Value = noisepanel.w;
            this.numUpDown_NoisePanel_H.Value = noisepanel.h;
            // The same handler methods that were removed are added back, so each control ends up
            // with exactly one subscription after every reload.
            this.tb_NoisePanel_Name.TextChanged += new EventHandler(this.tb_NoisePanel_Name_TextChanged);
            this.numUpDown_NoisePanel_X.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_X_ValueChanged);
            this.numUpDown_NoisePanel_Y.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_Y_ValueChanged);
            this.numUpDown_NoisePanel_W.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
            this.numUpDown_NoisePanel_H.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);
        }

        /// <summary>
        /// Sets the allowed range of the four position and size boxes from the screen. X and Y may
        /// start at 0, while W and H cannot go below g_yb_panel_min_val, and all four top out at
        /// the soft width or height.
        /// </summary>
        private void YB_Init_TabPage_NoisePanel_Control_Min_Max_Value(YBScreen screen)
        {
            this.numUpDown_NoisePanel_X.Minimum = new decimal(0);
            this.numUpDown_NoisePanel_X.Maximum = screen.soft_width;
            this.numUpDown_NoisePanel_Y.Minimum = new decimal(0);
            this.numUpDown_NoisePanel_Y.Maximum = screen.soft_height;
            this.numUpDown_NoisePanel_W.Minimum = g_yb_panel_min_val;
            this.numUpDown_NoisePanel_W.Maximum = screen.soft_width;
            this.numUpDown_NoisePanel_H.Minimum = g_yb_panel_min_val;
            this.numUpDown_NoisePanel_H.Maximum = screen.soft_height;
        }

        private void YB_Init_Noise_BoardAddress(YBSensorPanel sensorpanel)
        {
            // The combo is rebuilt on every call, so its old handler is removed first; clearing
            // Items and setting SelectedIndex would otherwise raise SelectedIndexChanged.
            this.comboBox_NoisePanel_boardAddr.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_boardAddr_SelectedIndexChanged);
            this.comboBox_NoisePanel_boardAddr.Items.Clear();
            string str = "";
            // Builds 16 entries for i = 1 to 16 as upper-case hexadecimal, padded to an even
            // number of digits: 1 gives "1" and then "01", 10 gives "A" and then "0A", and 16
            // gives "10", which already has two digits and stays as it is.
            for (int i = 1; i < 0x11; i++)
            {
                str = Convert.ToString(i, 0x10).ToUpper();
                if ((str.Length % 2) != 0)
                {
                    str = "0" + str;
                }
                this.comboBox_NoisePanel_boardAddr.Items.Add(str);
            }
            // A negative index selects the first entry, "01"; in the other branch the stored index
            // must be below 16 or the SelectedIndex assignment throws.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                this.comboBox_NoisePanel_boardAddr.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_boardAddr.SelectedIndex = sensorpanel.boardAddrIndex;
            }
            this.comboBox_NoisePanel_boardAddr.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_boardAddr_SelectedIndexChanged);
        }

        private void YB_Init_Noise_SensorAddress(YBSensorPanel sensorpanel)
        {
            // Removes the handler so that clearing and reselecting the port list does not count as
            // a user choice.
            this.comboBox_NoisePanel_sensorAddr.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_sensorAddr_SelectedIndexChanged);
            this.comboBox_NoisePanel_sensorAddr.Items.Clear();
            // The port label is looked up through the gettext catalog, so the visible text follows
            // the current language, and " 1" is added after the translated word.
            string str = GobalData.allcatalog.GetString("Noise Port");
            this.comboBox_NoisePanel_sensorAddr.Items.Add(str + " 1");
            // Only one entry exists here, so any non-negative sensorAddrIndex other than 0 throws
            // ArgumentOutOfRangeException on assignment; a negative value falls back to 0.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                this.comboBox_NoisePanel_sensorAddr.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_sensorAddr.SelectedIndex = sensorpanel.sensorAddrIndex;
            }
            this.comboBox_NoisePanel_sensorAddr.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_sensorAddr_SelectedIndexChanged);
        }

        private void YB_Init_Noise_SensorType(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the list of meter types is rebuilt and selected.
            this.comboBox_NoisePanel_sensorType.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_sensorType_SelectedIndexChanged);
            this.comboBox_NoisePanel_sensorType.Items.Clear();
            string str = GobalData.allcatalog.GetString("Sound Level Met");
            // Each entry is built from the translated base name with a class prefix, and then the
            // combined string is passed through the catalog again, giving three entries at indexes
            // 0, 1 and 2.
            this.comboBox_NoisePanel_sensorType.Items.Add(GobalData.allcatalog.GetString("I-" + str));
            this.comboBox_NoisePanel_sensorType.Items.Add(GobalData.allcatalog.GetString("II-" + str));
            this.comboBox_NoisePanel_sensorType.Items.Add(GobalData.allcatalog.GetString("III-" + str));
            // sensorTypeIndex is used directly as the position in the three entries; a negative
            // value selects the first one.
            if (sensorpanel.sensorTypeIndex < 0)
            {
                this.comboBox_NoisePanel_sensorType.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_sensorType.SelectedIndex = sensorpanel.sensorTypeIndex;
            }
            this.comboBox_NoisePanel_sensorType.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_sensorType_SelectedIndexChanged);
        }

        private void YB_Init_Noise_NoiseUnit(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the two unit choices are rebuilt, so selecting the stored
            // unit does not run it.
            this.comboBox_NoisePanel_NoiseUnit.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_NoiseUnit_SelectedIndexChanged);
            this.comboBox_NoisePanel_NoiseUnit.Items.Clear();
            this.comboBox_NoisePanel_NoiseUnit.Items.Add(GobalData.allcatalog.GetString("Decibel(dB)"));
            this.comboBox_NoisePanel_NoiseUnit.Items.Add(GobalData.allcatalog.GetString("Decibel(None)"));
            // unit_index picks entry 0 or 1; a negative value selects 0, and a value of 2 or more
            // would be out of range for this two-entry list.
            if (sensorpanel.unit_index < 0)
            {
                this.comboBox_NoisePanel_NoiseUnit.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_NoiseUnit.SelectedIndex = sensorpanel.unit_index;
            }
            this.comboBox_NoisePanel_NoiseUnit.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_NoiseUnit_SelectedIndexChanged);
        }

        private void YB_Init_Noise_Mode(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the two display modes are rebuilt.
            this.comboBox_NoisePanel_Mode.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_Mode_SelectedIndexChanged);
            this.comboBox_NoisePanel_Mode.Items.Clear();
            // Catalog keys are passed as written, so the key spelling has to match the catalog
            // entry exactly.
            this.comboBox_NoisePanel_Mode.Items.Add(GobalData.allcatalog.GetString("Interger"));
            this.comboBox_NoisePanel_Mode.Items.Add(GobalData.allcatalog.GetString("Float"));
            // significantDigits serves as the index here: 0 selects the first mode, 1 the second,
            // and a negative value falls back to 0.
            if (sensorpanel.significantDigits < 0)
            {
                this.comboBox_NoisePanel_Mode.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_Mode.SelectedIndex = sensorpanel.significantDigits;
            }
            this.comboBox_NoisePanel_Mode.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_Mode_SelectedIndexChanged);
        }

        private void YB_Init_Noise_Correction_ValueWidth_UnitScale(YBSensorPanel sensorpanel)
        {
            // All three boxes are detached together so writing correction, value width and unit
            // scale runs none of their handlers.
            this.numUpDown_NoisePanel_correction_value.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_correction_value_ValueChanged);
            this.numUpDown_NoisePanel_Value_Width.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_Value_Width_ValueChanged);
            this.numUpDown_NoisePanel_UnitScale.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_UnitScale_ValueChanged);
            // NumericUpDown.Value is decimal, so correction is converted first. Each of the three
            // values must fit inside its box's Minimum..Maximum, or the assignment throws.
            this.numUpDown_NoisePanel_correction_value.Value = Convert.ToDecimal(sensorpanel.correction);
            this.numUpDown_NoisePanel_Value_Width.Value = sensorpanel.value_width;
            this.numUpDown_NoisePanel_UnitScale.Value = sensorpanel.unit_scale;
            this.numUpDown_NoisePanel_correction_value.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_correction_value_ValueChanged);
            this.numUpDown_NoisePanel_Value_Width.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_Value_Width_ValueChanged);
            this.numUpDown_NoisePanel_UnitScale.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_UnitScale_ValueChanged);
        }

        private void YB_Init_Noise_Threshold(YBSensorPanel sensorpanel)
        {
            // The two color pickers, the condition combo and the limit box are all detached before
            // their values are set from the model.
            this.colorComboBox_NoisePanel_NormalColor.ColorChanged -= new YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_NormalColor_ColorChanged);
            this.colorComboBox_NoisePanel_alarm_color.ColorChanged -= new YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_alarm_color_ColorChanged);
            this.comboBox_NoisePanel_Condition.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_Condition_SelectedIndexChanged);
            this.numUpDown_NoisePanel_Limit_value.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_Limit_value_ValueChanged);
            // Normal and alarm colors are stored in the model as hex strings and turned into Color
            // values for the pickers.
            this.colorComboBox_NoisePanel_NormalColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.normalcolor);
            this.colorComboBox_NoisePanel_alarm_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor);
            // The condition list is rebuilt on each call, and index 0 stands for "Less than" and 1
            // for "Greater than".
            this.comboBox_NoisePanel_Condition.Items.Clear();
            this.comboBox_NoisePanel_Condition.Items.Add(GobalData.allcatalog.GetString("Less than"));
            this.comboBox_NoisePanel_Condition.Items.Add(GobalData.allcatalog.GetString("Greater than"));
            // This check has both bounds because the list holds exactly two entries: thresh_mode 2
            // or -1 both select 0, while 0 and 1 are used as they are.
            if ((sensorpanel.thresh_mode < 0) || (sensorpanel.thresh_mode > 1))
            {
                this.comboBox_NoisePanel_Condition.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_NoisePanel_Condition.SelectedIndex = sensorpanel.thresh_mode;
            }
            // The threshold goes straight into the limit box, so it has to lie within that box's
            // range.
            this.numUpDown_NoisePanel_Limit_value.Value = sensorpanel.thresh;
            this.colorComboBox_NoisePanel_NormalColor.ColorChanged += new YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_NormalColor_ColorChanged);
            this.colorComboBox_NoisePanel_alarm_color.ColorChanged += new YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_alarm_color_ColorChanged);
            this.comboBox_NoisePanel_Condition.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_Condition_SelectedIndexChanged);
            this.numUpDown_NoisePanel_Limit_value.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_Limit_value_ValueChanged);
        }

        private void YB_Init_NoisePanel_Font(YBSensorPanel sensorpanel)
        {
            // Detaches the font name and size handlers before the stored font is shown.
            this.comboBox_NoisePanel_Font.SelectedIndexChanged -= new EventHandler(this.comboBox_NoisePanel_Font_SelectedIndexChanged);
            this.numUpDown_NoisePanel_FontSize.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_FontSize_ValueChanged);
            // font_name_index is not checked and the item list is not filled here, so the index
            // must refer to an entry the combo already holds; -1 clears the selection.
            this.comboBox_NoisePanel_Font.SelectedIndex = sensorpanel.font_name_index;
            this.numUpDown_NoisePanel_FontSize.Value = sensorpanel.font_size;
            // Bold, italic and underline count as set only when the stored string is exactly "1";
            // any other value, including null, gives false.
            bool flag = sensorpanel.font_bold == "1";
            bool flag2 = sensorpanel.font_italic == "1";
            bool flag3 = sensorpanel.font_underline == "1";
            this.comboBox_NoisePanel_Font.SelectedIndexChanged += new EventHandler(this.comboBox_NoisePanel_Font_SelectedIndexChanged);
            this.numUpDown_NoisePanel_FontSize.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_FontSize_ValueChanged);
        }

        private void YB_Init_NoisePanel_CustomerText(YBSensorPanel sensorpanel)
        {
            // Detaches the text box and check box handlers while the custom text state is loaded.
            this.tb_NoisePanel_Custom_Text.TextChanged -= new EventHandler(this.tb_NoisePanel_Custom_Text_TextChanged);
            this.checkBox_NoisePanel_Custom_Text.CheckedChanged -= new EventHandler(this.checkBox_NoisePanel_Custom_Text_CheckedChanged);
            // The custom text is stored as a hex string and turned back into readable text before
            // it is shown.
            this.tb_NoisePanel_Custom_Text.Text =YBLedFormPubMethod.YB_Convert_HexString_To_Text(sensorpanel.custext_context);
            // Only the exact string "1" turns the custom text on. The text box is enabled or
            // disabled together with the check box, so the box can only be edited while the option
            // is ticked.
            if (sensorpanel.custext_enable == "1")
            {
                this.tb_NoisePanel_Custom_Text.Enabled = true;
                this.checkBox_NoisePanel_Custom_Text.Checked = true;
            }
            else
            {
                this.tb_NoisePanel_Custom_Text.Enabled = false;
                this.checkBox_NoisePanel_Custom_Text.Checked = false;
            }
            this.tb_NoisePanel_Custom_Text.TextChanged += new EventHandler(this.tb_NoisePanel_Custom_Text_TextChanged);
            this.checkBox_NoisePanel_Custom_Text.CheckedChanged += new EventHandler(this.checkBox_NoisePanel_Custom_Text_CheckedChanged);
        }

        /// <summary>
        /// Switches the whole alpha group (label, min/max labels, track bar and numeric box) on or
        /// off together with one flag.
        /// </summary>
        private void YB_Init_NoisePanel_Alpha_Control_State(bool b)
        {
            this.lbl_NoisePanel_window_alpha.Enabled = b;
            this.lbl_NoisePanel_alpha_max.Enabled = b;
            this.lbl_NoisePanel_alpha_min.Enabled = b;
            this.trackBar_NoisePanel_Alpha.Enabled = b;
            this.numUpDown_NoisePanel_Alpha_value.Enabled = b;
        }

        /// <summary>
        /// Shows an alpha value given on a 0–255 scale as a whole-number value from 0 to 100 in
        /// both the track bar and the numeric box.
        /// </summary>
        private void YB_Reset_NoisePanel_Alpha_value(int alpha)
        {
            // Both controls are detached because each one's handler could otherwise update the
            // other, or the model, while they are being set.
            this.trackBar_NoisePanel_Alpha.Scroll -= new EventHandler(this.trackBar_NoisePanel_Alpha_Scroll);
            this.numUpDown_NoisePanel_Alpha_value.ValueChanged -= new EventHandler(this.numUpDown_NoisePanel_Alpha_value_ValueChanged);
            // The scaled value is truncated, not rounded: alpha 128 gives 50.19 and shows 50,
            // alpha 255 gives 100, and alpha 0 gives 0. Values above 255 would go past 100 and
            // could fall outside the controls' ranges.
            this.trackBar_NoisePanel_Alpha.Value = (int)((alpha / 255.0) * 100.0);
            this.numUpDown_NoisePanel_Alpha_value.Value = (int)((alpha / 255.0) * 100.0);
            this.trackBar_NoisePanel_Alpha.Scroll += new EventHandler(this.trackBar_NoisePanel_Alpha_Scroll);
            this.numUpDown_NoisePanel_Alpha_value.ValueChanged += new EventHandler(this.numUpDown_NoisePanel_Alpha_value_ValueChanged);
        }

        /////ud_sensor_light/////
        private void YB_Init_TabPage_LightPanel(YBScreen screen, YBSensorPanel lightpanel)
        {
            // Position, size and name come first, then addressing, type, unit, mode, numeric
            // settings, threshold, font and custom text. Each helper detaches and reattaches its
            // own handlers, so none of those handlers run during this load.
            this.YB_Init_LightPanel_X_Y_W_H_Name(screen, lightpanel);
            this.YB_Init_Light_BoardAddress(lightpanel);
            this.YB_Init_Light_SensorAddress(lightpanel);
            this.YB_Init_Light_SensorType(lightpanel);
            this.YB_Init_Light_LightUnit(lightpanel);
            this.YB_Init_Light_Mode(lightpanel);
            this.YB_Init_Light_Correction_ValueWidth_UnitScale(lightpanel);
            this.YB_Init_Light_Threshold(lightpanel);
            this.YB_Init_LightPanel_Font(lightpanel);
            this.YB_Init_LightPanel_CustomerText(lightpanel);
        }

        private void YB_Init_LightPanel_X_Y_W_H_Name(YBScreen screen, YBSensorPanel lightpanel)
        {
            // Removes the handlers from the name box and the four position and size boxes before
            // the model is written into them.
            this.tb_LightPanel_Name.TextChanged -= new EventHandler(this.tb_LightPanel_Name_TextChanged);
            this.numUpDown_LightPanel_X.ValueChanged -= new EventHandler(this.numUpDown_LightPanel_X_ValueChanged);
            this.numUpDown_LigthPanel_Y.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_Y_ValueChanged);
            this.numUpDown_LigthPanel_W.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_W_ValueChanged);
            this.numUpDown_LigthPanel_H.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_H_ValueChanged);
            // Limits are set after the handlers are removed, because lowering Maximum can clamp
            // the current Value and raise ValueChanged, and before any Value is set, so an
            // in-range value is not rejected by old limits.
            this.YB_Init_TabPage_LightPanel_Control_Min_Max_Value(screen);
            this.tb_LightPanel_Name.Text = lightpanel.name;
            // x, y, w and h have to fall inside the ranges just set, or NumericUpDown throws on
            // assignment.
            this.numUpDown_LightPanel_X.Value = lightpanel.x;
            this.numUpDown_LigthPanel_Y.Value = lightpanel.y;
            this.numUpDown_LigthPanel_W.Value = lightpanel.w;
            this.numUpDown_LigthPanel_H.Value = lightpanel.h;
            this.tb_LightPanel_Name.TextChanged += new EventHandler(this.tb_LightPanel_Name_TextChanged);
            this.numUpDown_LightPanel_X.ValueChanged += new EventHandler(this.numUpDown_LightPanel_X_ValueChanged);
            this.numUpDown_LigthPanel_Y.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_Y_ValueChanged);
            this.numUpDown_LigthPanel_W.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_W_ValueChanged);
            this.numUpDown_LigthPanel_H.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_H_ValueChanged);
        }

        /// <summary>
        /// Uses the same limits as the noise panel: X and Y from 0, W and H from
        /// g_yb_panel_min_val, all capped by the screen's soft width and height.
        /// </summary>
        private void YB_Init_TabPage_LightPanel_Control_Min_Max_Value(YBScreen screen)
        {
            this.numUpDown_LightPanel_X.Minimum = new decimal(0);
            this.numUpDown_LightPanel_X.Maximum = screen.soft_width;
            this.numUpDown_LigthPanel_Y.Minimum = new decimal(0);
            this.numUpDown_LigthPanel_Y.Maximum = screen.soft_height;
            this.numUpDown_LigthPanel_W.Minimum = g_yb_panel_min_val;
            this.numUpDown_LigthPanel_W.Maximum = screen.soft_width;
            this.numUpDown_LigthPanel_H.Minimum = g_yb_panel_min_val;
            this.numUpDown_LigthPanel_H.Maximum = screen.soft_height;
        }

        private void YB_Init_Light_BoardAddress(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the 16 board addresses are rebuilt and one is selected.
            this.comboBox_LightPanel_boardAddr.SelectedIndexChanged -= new EventHandler(this.comboBox_LightPanel_boardAddr_SelectedIndexChanged);
            this.comboBox_LightPanel_boardAddr.Items.Clear();
            string str = "";
            // The loop runs for i = 1 to 16 and pads each hex string to two digits, giving the
            // entries 01 to 0F and then 10.
            for (int i = 1; i < 0x11; i++)
            {
                str = Convert.ToString(i, 0x10).ToUpper();
                if ((str.Length % 2) != 0)
                {
                    str = "0" + str;
                }
                this.comboBox_LightPanel_boardAddr.Items.Add(str);
            }
            // A negative sensorAddrIndex selects the first address; otherwise boardAddrIndex must
            // be below 16 for the assignment to succeed.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                this.comboBox_LightPanel_boardAddr.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LightPanel_boardAddr.SelectedIndex = sensorpanel.boardAddrIndex;
            }
            this.comboBox_LightPanel_boardAddr.SelectedIndexChanged += new EventHandler(this.comboBox_LightPanel_boardAddr_SelectedIndexChanged);
        }

        private void YB_Init_Light_SensorAddress(YBSensorPanel sensorpanel)
        {
            // Removes the handler so rebuilding the port list does not count as a selection.
            this.comboBox_LigthPanel_sensorAddr.SelectedIndexChanged -= new EventHandler(this.comboBox_LigthPanel_sensorAddr_SelectedIndexChanged);
            this.comboBox_LigthPanel_sensorAddr.Items.Clear();
            string str = GobalData.allcatalog.GetString("Humiture Port");
            // Two ports are offered, named by the translated label followed by " 1" and " 2", at
            // indexes 0 and 1.
            this.comboBox_LigthPanel_sensorAddr.Items.Add(str + " 1");
            this.comboBox_LigthPanel_sensorAddr.Items.Add(str + " 2");
            // sensorAddrIndex chooses between the two ports, and a negative value falls back to
            // index 0.
            if (sensorpanel.sensorAddrIndex < 0)
            {
                this.comboBox_LigthPanel_sensorAddr.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LigthPanel_sensorAddr.SelectedIndex = sensorpanel.sensorAddrIndex;
            }
            this.comboBox_LigthPanel_sensorAddr.SelectedIndexChanged += new EventHandler(this.comboBox_LigthPanel_sensorAddr_SelectedIndexChanged);
        }

        private void YB_Init_Light_SensorType(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the three sensor model entries are rebuilt.
            this.comboBox_LightPanel_sensorType.SelectedIndexChanged -= new EventHandler(this.comboBox_LightPanel_sensorType_SelectedIndexChanged);
            this.comboBox_LightPanel_sensorType.Items.Clear();
            string str = GobalData.allcatalog.GetString("Humiture");
            string str2 = GobalData.allcatalog.GetString("Temperature");
            // Entries are built from a translated base word plus a model name and then looked up
            // in the catalog once more; indexes 0 to 2 follow the order they are added.
            this.comboBox_LightPanel_sensorType.Items.Add(GobalData.allcatalog.GetString(str + " AM2301"));
            this.comboBox_LightPanel_sensorType.Items.Add(GobalData.allcatalog.GetString(str2 + " DS18B20"));
            this.comboBox_LightPanel_sensorType.Items.Add(GobalData.allcatalog.GetString(str + " SHT11"));
            // sensorTypeIndex is the position in this three-entry list, and a negative value
            // selects 0.
            if (sensorpanel.sensorTypeIndex < 0)
            {
                this.comboBox_LightPanel_sensorType.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LightPanel_sensorType.SelectedIndex = sensorpanel.sensorTypeIndex;
            }
            this.comboBox_LightPanel_sensorType.SelectedIndexChanged += new EventHandler(this.comboBox_LightPanel_sensorType_SelectedIndexChanged);
        }

        private void YB_Init_Light_LightUnit(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the two unit entries are rebuilt.
            this.comboBox_LigthPanel_LigthUnit.SelectedIndexChanged -= new EventHandler(this.comboBox_LigthPanel_LigthUnit_SelectedIndexChanged);
            this.comboBox_LigthPanel_LigthUnit.Items.Clear();
            this.comboBox_LigthPanel_LigthUnit.Items.Add(GobalData.allcatalog.GetString("Humidity(%RH)"));
            this.comboBox_LigthPanel_LigthUnit.Items.Add(GobalData.allcatalog.GetString("Humidity(None)"));
            // unit_index picks entry 0 or 1, and a negative value falls back to 0.
            if (sensorpanel.unit_index < 0)
            {
                this.comboBox_LigthPanel_LigthUnit.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LigthPanel_LigthUnit.SelectedIndex = sensorpanel.unit_index;
            }
            this.comboBox_LigthPanel_LigthUnit.SelectedIndexChanged += new EventHandler(this.comboBox_LigthPanel_LigthUnit_SelectedIndexChanged);
        }

        private void YB_Init_Light_Mode(YBSensorPanel sensorpanel)
        {
            // Removes the handler while the digit choices are rebuilt.
            this.comboBox_LightPanel_Mode.SelectedIndexChanged -= new EventHandler(this.comboBox_LightPanel_Mode_SelectedIndexChanged);
            this.comboBox_LightPanel_Mode.Items.Clear();
            // Adds the integers 0 through 10 as items, so the entry at index n is the number n.
            for (int i = 0; i < 11; i++)
            {
                this.comboBox_LightPanel_Mode.Items.Add(i);
            }
            // significantDigits selects an entry directly, so 3 selects the item 3; a negative
            // value selects 0, and values above 10 are out of range.
            if (sensorpanel.significantDigits < 0)
            {
                this.comboBox_LightPanel_Mode.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LightPanel_Mode.SelectedIndex = sensorpanel.significantDigits;
            }
            this.comboBox_LightPanel_Mode.SelectedIndexChanged += new EventHandler(this.comboBox_LightPanel_Mode_SelectedIndexChanged);
        }

        private void YB_Init_Light_Correction_ValueWidth_UnitScale(YBSensorPanel sensorpanel)
        {
            // The correction, value width and unit scale boxes are detached together before their
            // values are written.
            this.numUpDown_LigthPanel_correction_value.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_correction_value_ValueChanged);
            this.numUpDown_LigthPanel_value_width.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_value_width_ValueChanged);
            this.numUpDown_LigthPanel_unit_scale.ValueChanged -= new EventHandler(this.numUpDown_LigthPanel_unit_scale_ValueChanged);
            // correction is converted to decimal because NumericUpDown.Value is decimal; each
            // value must sit inside its box's range.
            this.numUpDown_LigthPanel_correction_value.Value = Convert.ToDecimal(sensorpanel.correction);
            this.numUpDown_LigthPanel_value_width.Value = sensorpanel.value_width;
            this.numUpDown_LigthPanel_unit_scale.Value = sensorpanel.unit_scale;
            this.numUpDown_LigthPanel_correction_value.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_correction_value_ValueChanged);
            this.numUpDown_LigthPanel_value_width.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_value_width_ValueChanged);
            this.numUpDown_LigthPanel_unit_scale.ValueChanged += new EventHandler(this.numUpDown_LigthPanel_unit_scale_ValueChanged);
        }

        private void YB_Init_Light_Threshold(YBSensorPanel sensorpanel)
        {
            // The two color pickers, the condition combo and the limit box are detached before the
            // threshold settings are loaded.
            this.colorComboBox_LightPanel_normal_color.ColorChanged -= new YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_normal_color_ColorChanged);
            this.colorComboBox_LightPanel_alarm_color.ColorChanged -= new YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_alarm_color_ColorChanged);
            this.comboBox_LightPanel_condition.SelectedIndexChanged -= new EventHandler(this.comboBox_LightPanel_condition_SelectedIndexChanged);
            this.numUpDown_LightPanel_Limit_value.ValueChanged -= new EventHandler(this.numUpDown_LightPanel_Limit_value_ValueChanged);
            // Both colors arrive as hex strings and are converted to Color values for the pickers.
            this.colorComboBox_LightPanel_normal_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.normalcolor);
            this.colorComboBox_LightPanel_alarm_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor);
            this.comboBox_LightPanel_condition.Items.Clear();
            this.comboBox_LightPanel_condition.Items.Add(GobalData.allcatalog.GetString("Less than"));
            this.comboBox_LightPanel_condition.Items.Add(GobalData.allcatalog.GetString("Greater than"));
            // thresh_mode is used only when it is 0 ("Less than") or 1 ("Greater than"); any other
            // value, for example 5, selects 0.
            if ((sensorpanel.thresh_mode < 0) || (sensorpanel.thresh_mode > 1))
            {
                this.comboBox_LightPanel_condition.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_LightPanel_condition.SelectedIndex = sensorpanel.thresh_mode;
            }
            // The threshold is written straight into the limit box, so it must lie within that
            // box's Minimum..Maximum.
            this.numUpDown_LightPanel_Limit_value.Value = sensorpanel.thresh;
            this.colorComboBox_LightPanel_normal_color.ColorChanged += new YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_normal_color_ColorChanged);
            this.colorComboBox_LightPanel_alarm_color.ColorChanged += new YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_alarm_color_ColorChanged);
            this.comboBox_LightPanel_condition.SelectedIndexChanged += new EventHandler(this.comboBox_LightPanel_condition_SelectedIndexChanged);
            this.numUpDown_LightPanel_Limit_value.ValueChanged += new EventHandler(this.numUpDown_LightPanel_Limit_value_ValueChanged);
        }

        private void YB_Init_LightPanel_Font(YBSensorPanel sensorpanel)
        {
            // Detaches the font name and size handlers before the stored font is shown.
            this.comboBox_LigthPanel_Font.SelectedIndexChanged -= new EventHandler(this.comboBox_LigthPanel_Font_SelectedIndexChanged);
            this.numUpDown_LightPanel_FontSize.ValueChanged -= new EventHandler(this.numUpDown_LightPanel_FontSize_ValueChanged);
            // font_name_index is not range-checked and the combo is not filled here, so it must
            // match an entry the combo already has; -1 leaves no font selected.
            this.comboBox_LigthPanel_Font.SelectedIndex = sensorpanel.font_name_index;
            this.numUpDown_LightPanel_FontSize.Value = sensorpanel.font_size;
            // Each style flag is true only when the stored string is exactly "1".
            bool flag = sensorpanel.font_bold == "1";
            bool flag2 = sensorpanel.font_italic == "1";
            bool flag3 = sensorpanel.font_underline == "1";
            this.comboBox_LigthPanel_Font.SelectedIndexChanged += new EventHandler(this.comboBox_LigthPanel_Font_SelectedIndexChanged);
            this.numUpDown_LightPanel_FontSize.ValueChanged += new EventHandler(this.numUpDown_LightPanel_FontSize_ValueChanged);
        }

        private void YB_Init_LightPanel_CustomerText(YBSensorPanel sensorpanel)
        {
            // Detaches the handlers while the custom text and its check box are loaded.
            this.tb_LigthPanel_Custom_Text.TextChanged -= new EventHandler(this.tb_LigthPanel_Custom_Text_TextChanged);
            this.checkBox_LigthPanel_Custom_text.CheckedChanged -= new EventHandler(this.checkBox_LigthPanel_Custom_text_CheckedChanged);
            // The stored hex string is decoded back into display text before it is placed in the
            // box.
            this.tb_LigthPanel_Custom_Text.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(sensorpanel.custext_context);
            // The text box's Enabled state always matches the check box, and only "1" turns the
            // custom text on.
            if (sensorpanel.custext_enable == "1")
            {
                this.tb_LigthPanel_Custom_Text.Enabled = true;
                this.checkBox_LigthPanel_Custom_text.Checked = true;
            }
            else
            {
                this.tb_LigthPanel_Custom_Text.Enabled = false;
                this.checkBox_LigthPanel_Custom_text.Checked = false;
            }
            this.tb_LigthPanel_Custom_Text.TextChanged += new EventHandler(this.tb_LigthPanel_Custom_Text_TextChanged);
            this.checkBox_LigthPanel_Custom_text.CheckedChanged += new EventHandler(this.checkBox_LigthPanel_Custom_text_CheckedChanged);
        }

        /// <summary>
        /// Enables or disables the alpha label, its min/max labels, the track bar and the numeric
        /// box together from one flag.
        /// </summary>
        private void YB_Init_LightPanel_Alpha_Control_State(bool b)
        {
            this.lbl_LightPanel_window_alpha.Enabled = b;
            this.lbl_LightPanel_alpha_max.Enabled = b;
            this.lbl_LightPanel_alpha_min.Enabled = b;
            this.trackBar_LightPanel_Alpha.Enabled = b;
            this.numUpDown_LightPanel_Alpha_value.Enabled = b;
        }
    }
}
