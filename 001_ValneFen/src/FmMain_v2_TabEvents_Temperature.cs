/*
 * Event handlers for the temperature and humidity property controls of the main form, each copying
 * one edited value into the YBSensorPanel held in the Tag of the selected tree node. Each handler
 * reads its control first, then returns early if YB_Check_Control_Exists fails, no node is
 * selected, or the node's Tag is not a YBSensorPanel. Most handlers then set one model field,
 * redraw through a refresh helper, write the object back into the Tag, clear g_yb_program_saved
 * and call YB_Update_Program_Changed. Paired TextChanged handlers refill a blanked numeric box
 * from its Value, and handlers that set a partner control detach that control's handler around the
 * assignment so the two do not call each other. Exceptions are written to g_YB_ErrorLog and not
 * rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;


namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Stores the chosen unit index on the model and derives showUnit and unitType from it,
        /// then redraws the matching design control. Index 0 gives showUnit 1 and unitType 0, index
        /// 1 gives showUnit 1 and unitType 1, index 2 gives showUnit 0 and unitType 0, and index 3
        /// gives showUnit 0 and unitType 1.
        /// </summary>
        private void comboBox_temperature_temperature_unit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The control is read before the guards, so the index is captured even on calls
                // that then return without changing anything.
                int temperature_unit_index = this.comboBox_temperature_temperature_unit.SelectedIndex;
                // When YB_Check_Control_Exists returns false the handler leaves the model
                // untouched and nothing is marked as changed.
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                // The edit applies to whichever node is selected when the event fires, so the
                // property controls are expected to reflect that node.
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                // Other element types also sit in the tree with their own Tags; this test turns
                // the handler into a no-op for them instead of letting the cast below throw.
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.unit_index = temperature_unit_index;
                // Only indexes above 1 hide the unit, so -1 (no selection) still sets showUnit to
                // 1.
                if (temperature_unit_index > 1)
                {
                    yb_sensorpanel_area.showUnit = 0;
                }
                else
                {
                    yb_sensorpanel_area.showUnit = 1;
                }

                // An index outside 0 to 3 matches neither branch, so unitType keeps whatever value
                // it had before.
                if (temperature_unit_index == 0 || temperature_unit_index == 2)
                {
                    yb_sensorpanel_area.unitType = 0;
                }
                else if (temperature_unit_index == 1 || temperature_unit_index == 3)
                {
                    yb_sensorpanel_area.unitType = 1;
                }


                // The design control is found by the model's csGuid, which ties the canvas preview
                // to the stored settings of the same element.
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                // The model is passed by ref, so the helper may replace the local reference. Most
                // handlers here pass 1 as the second argument; the value width handler passes 0.
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                // Writing the possibly replaced object back into Tag keeps the tree node holding
                // the refreshed model that later handlers read.
                yb_node.Tag = yb_sensorpanel_area;

                // Clearing the saved flag and then notifying with the node marks the program as
                // having unsaved edits. Every handler that gets this far does both steps.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                // The exception is logged with the form and handler names and then swallowed, so
                // the UI event completes. Steps after the failure are skipped, while fields
                // already assigned keep their new values.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_temperature_temperature_unit_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the combo box index directly as significantDigits, so the order of items in
        /// comboBox_temperature_mode decides the number kept in the model.
        /// </summary>
        private void comboBox_temperature_mode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int temperature_mode = this.comboBox_temperature_mode.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // No mapping is applied, so an index of -1 with nothing selected would be stored
                // as it is.
                yb_sensorpanel_area.significantDigits = temperature_mode;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_temperature_mode_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Copies the correction value from the numeric box into the model and redraws the panel.
        /// </summary>
        private void numUpDown_temperature_correction_value_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Value is a decimal and is narrowed through double to float, so a correction such
                // as 0.1 is kept as the nearest float, not exactly.
                float correction_value = (float)Convert.ToDouble(this.numUpDown_temperature_correction_value.Value);

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.correction = correction_value;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_correction_value_ValueChanged", ex.Message);
            }

        }

        /// <summary>
        /// When the user clears the box, its text is put back to the current Value so the field
        /// never stays blank. The Value itself is not changed here.
        /// </summary>
        private void numUpDown_temperature_correction_value_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_temperature_correction_value.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_correction_value.Text = numUpDown_temperature_correction_value.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the value width and redraws the panel, the only temperature handler that passes 0
        /// rather than 1 to the refresh helper.
        /// </summary>
        private void numUpDown_temperature_value_width_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Casting the decimal Value to int drops any fractional part, for example 12.7
                // becomes 12.
                int value_width = (int)numUpDown_temperature_value_width.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.value_width = value_width;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                // The 0 here differs from the 1 that the neighbouring handlers pass; keep it when
                // reworking the refresh call.
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 0, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_value_width_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Same blank-text restore as the other numeric boxes, applied to the value width control.
        /// </summary>
        private void numUpDown_temperature_value_width_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_temperature_value_width.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_value_width.Text = numUpDown_temperature_value_width.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the unit scale as an int taken from the numeric box and redraws the panel with
        /// the usual refresh argument 1.
        /// </summary>
        private void numUpDown_temperature_unit_scale_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int unit_scale = (int)numUpDown_temperature_unit_scale.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // The scale is stored as given; any range limit comes from the numeric box's
                // Minimum and Maximum, not from this code.
                yb_sensorpanel_area.unit_scale = unit_scale;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_unit_scale_ValueChanged", ex.Message);
            }

        }

        /// <summary>
        /// Restores the unit scale text from Value when the user empties the box.
        /// </summary>
        private void numUpDown_temperature_unit_scale_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_temperature_unit_scale.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_unit_scale.Text = numUpDown_temperature_unit_scale.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the font size for the temperature value and redraws the design control.
        /// </summary>
        private void numUpDown_temperature_fontsize_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // The int cast truncates the decimal Value, so the model only ever holds whole
                // sizes.
                int font_size = (int)numUpDown_temperature_fontsize.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.font_size = font_size;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_fontsize_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Refills an emptied font size box with its current Value.
        /// </summary>
        private void numUpDown_temperature_fontsize_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_temperature_fontsize.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_fontsize.Text = numUpDown_temperature_fontsize.Value.ToString();
            }
        }

        /// <summary>
        /// Records the chosen font by its list position and by its display text, then redraws.
        /// </summary>
        private void comboBox_temperature_font_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                int sel_index = comboBox_temperature_font.SelectedIndex;


                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // Both the index and the item text are kept, so the model records the font by name
                // as well as by its position in this list.
                yb_sensorpanel_area.font_name_index = sel_index;
                // With nothing selected, SelectedItem is null and ToString throws. The catch then
                // logs it after font_name_index has already been set to -1.
                yb_sensorpanel_area.font_name = this.comboBox_temperature_font.SelectedItem.ToString();

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_temperature_font_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Turns the custom text on or off for the panel and enables the text box to match.
        /// </summary>
        private void chkBox_temperature_custom_text_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                bool isChecked = chkBox_temperature_custom_text.Checked;
                // The text box follows the checkbox before any guard runs, so it is enabled or
                // disabled even when no sensor panel is selected.
                tb_tmperature_custom_text.Enabled = isChecked;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                // The flag is stored as the string "1" or "0", the same convention the bold,
                // italic and underline toggles use.
                if (isChecked)
                {
                    yb_sensorpanel_area.custext_enable = "1";
                                }
                else
                {
                    yb_sensorpanel_area.custext_enable = "0";
                }
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_temperature_custom_text_CheckedChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the custom text on each keystroke and redraws the panel each time.
        /// </summary>
        private void tb_tmperature_custom_text_TextChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Text is taken without trimming, so leading and trailing spaces are kept, unlike
                // the humidity name handler.
                string custom_text = tb_tmperature_custom_text.Text;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // The model keeps the string returned by YB_Convert_Text_To_HexString rather than
                // the raw text, so any code reading custext_context gets the converted form.
                yb_sensorpanel_area.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(custom_text);

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tb_tmperature_custom_text_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the threshold value that is compared according to thresh_mode, with
        /// thresholdcolor and normalcolor set by the handlers below.
        /// </summary>
        private void numUpDown_temperature_threshold_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // The decimal Value is truncated to an int, so thresholds are whole numbers in the
                // model.
                int threshold = (int)numUpDown_temperature_threshold.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.thresh = threshold;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_threshold_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Puts the threshold text back from Value when the box is cleared.
        /// </summary>
        private void numUpDown_temperature_threshold_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_temperature_threshold.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_threshold.Text = numUpDown_temperature_threshold.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the alarm color for the threshold as a string and redraws the panel.
        /// </summary>
        private void colorComboBox_temperature_alarm_ColorChanged(System.Object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                // The color is read from the combo box's SelectedColor; the event args are not
                // used.
                System.Drawing.Color color = colorComboBox_temperature_alarm.SelectedColor;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // Colors are kept as the string from YB_Convert_Color_To_HexString, so the model
                // never holds a Color object.
                yb_sensorpanel_area.thresholdcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_temperature_alarm_ColorChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the color used in the normal state, converted the same way as the alarm color.
        /// </summary>
        private void colorComboBox_temperature_normal_ColorChanged(System.Object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                System.Drawing.Color color = colorComboBox_temperature_normal.SelectedColor;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.normalcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_temperature_normal_ColorChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the chosen comparison condition index in thresh_mode, so the combo box item order
        /// sets the stored code.
        /// </summary>
        private void comboBox_temperature_condition_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int condition = this.comboBox_temperature_condition.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.thresh_mode = condition;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_temperature_condition_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Converts the 0 to 100 slider position to a transparency stored in the model and mirrors
        /// the position into the numeric box. No refresh helper is called here, so only the model
        /// and the numeric box change.
        /// </summary>
        private void trackBar_temperature_alpha_Scroll(System.Object sender, System.EventArgs e)
        {

            try
            {
                int value = trackBar_temperature_alpha.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // Scales percent to 0 to 255 and truncates: 50 gives 0.5 × 255 = 127.5, stored as
                // 127, while 100 gives 255 and 0 gives 0.
                yb_sensorpanel_area.transparency = (int)((((double)value) / 100) * 255);
                // The Tag is written back before the numeric box is touched, so the model already
                // holds the new value when the box changes.
                yb_node.Tag = yb_sensorpanel_area;

                // ValueChanged is detached while the box is set, so
                // numUpDown_temperature_alpha_value_ValueChanged does not run again for the same
                // value; it is reattached right after.
                numUpDown_temperature_alpha_value.ValueChanged -= new System.EventHandler(this.numUpDown_temperature_alpha_value_ValueChanged);

                numUpDown_temperature_alpha_value.Value = value;

                numUpDown_temperature_alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_temperature_alpha_value_ValueChanged);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "trackBar_temperature_alpha_Scroll", ex.Message);
            }
        }

        /// <summary>
        /// Does the same percent-to-transparency conversion as the slider handler, but starting
        /// from the numeric box, and moves the slider to match.
        /// </summary>
        private void numUpDown_temperature_alpha_value_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int value = (int)numUpDown_temperature_alpha_value.Value;
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // Same formula as the slider, so typing 20 stores (int)(0.2 × 255) = 51.
                yb_sensorpanel_area.transparency = (int)((((double)value) / 100) * 255);

                // Scroll is detached around the assignment to the track bar, mirroring the slider
                // handler, so the two handlers do not drive each other.
                trackBar_temperature_alpha.Scroll -= new System.EventHandler(this.trackBar_temperature_alpha_Scroll);

                trackBar_temperature_alpha.Value = value;

                trackBar_temperature_alpha.Scroll += new System.EventHandler(this.trackBar_temperature_alpha_Scroll);

                // Unlike the slider handler, the Tag is written back only after the track bar has
                // been updated.
                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_temperature_alpha_value_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Refills a cleared alpha box from its Value so the field and the slider stay readable.
        /// </summary>
        private void numUpDown_temperature_alpha_value_TextChanged(System.Object sender, System.EventArgs e)
        {
            string text_str = numUpDown_temperature_alpha_value.Text.Trim();
            if (text_str == "")
            {
                numUpDown_temperature_alpha_value.Text = numUpDown_temperature_alpha_value.Value.ToString();
            }
        }

        /// <summary>
        /// Toggles bold on the panel's font and redraws. Only "0" and "1" are flipped; any other
        /// stored string stays as it is, yet the panel is still refreshed and marked changed.
        /// </summary>
        private void btn_temperature_bold_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                if (yb_sensorpanel_area.font_bold == "0")
                {
                    yb_sensorpanel_area.font_bold = "1";
                }
                else if (yb_sensorpanel_area.font_bold == "1")
                {
                    yb_sensorpanel_area.font_bold = "0";
                }

                // This overload takes no design control, whereas the value handlers look one up by
                // csGuid and pass it in.
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_temperature_bold_Click", ex.Message);
            }
        }
        /// <summary>
        /// Toggles italic with the same "0"/"1" flip and refresh as the bold button.
        /// </summary>
        private void btn_temperature_itailc_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                // A font_italic value other than "0" or "1" matches neither branch and is left
                // unchanged.
                if (yb_sensorpanel_area.font_italic == "0")
                {
                    yb_sensorpanel_area.font_italic = "1";
                }
                else if (yb_sensorpanel_area.font_italic == "1")
                {
                    yb_sensorpanel_area.font_italic = "0";
                }

                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_temperature_itailc_Click", ex.Message);
            }
        }
        /// <summary>
        /// Toggles underline with the same "0"/"1" flip and refresh as bold and italic.
        /// </summary>
        private void btn_temperature_underline_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                if (yb_sensorpanel_area.font_underline == "0")
                {
                    yb_sensorpanel_area.font_underline = "1";
                }
                else if (yb_sensorpanel_area.font_underline == "1")
                {
                    yb_sensorpanel_area.font_underline = "0";
                }

                // Underline is redrawn through the overload without a design control, as bold and
                // italic are.
                YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel_area, 1);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_temperature_underline_Click", ex.Message);
            }
        }

        /// <summary>
        /// Sets the panel's name from the humidity name box and relabels the tree node. No refresh
        /// helper is called, since only the name changes.
        /// </summary>
        private void tb_humidity_name_TextChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                // The text is trimmed, so the model and the tree label get the name without
                // surrounding spaces; an all-space entry becomes an empty name.
                string program_name = this.tb_humidity_name.Text.Trim();

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                yb_sensorpanel_area.name = program_name;
                // The node label is taken from the model after assignment, so the tree shows
                // exactly what was stored.
                yb_node.Text = yb_sensorpanel_area.name;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tb_humidity_name_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Moves the panel horizontally, but rejects an x that would push its right edge past the x
        /// box's Maximum.
        /// </summary>
        private void numUpDown_humidity_x_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int humidity_x = (int)numUpDown_humidity_x.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                // With a Maximum of 1920 and w 200, an x of 1800 gives 2000 > 1920, so the box is
                // reset to the stored x and nothing else changes.
                if (humidity_x + yb_sensorpanel_area.w > (int)this.numUpDown_humidity_x.Maximum)
                {
                    // Detaching the handler while Value is reset stops the reset from re-entering
                    // this handler.
                    numUpDown_humidity_x.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
                    this.numUpDown_humidity_x.Value = yb_sensorpanel_area.x;
                    numUpDown_humidity_x.ValueChanged += new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
                    // Returning here skips clearing the saved flag, so a rejected value does not
                    // mark the program as changed.
                    return;

                }


                yb_sensorpanel_area.x = humidity_x;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                // The design control works in zoomed canvas units: x 100 at g_yb_design_zoom_times
                // 1.5 gives YB_X 150, with any fraction dropped by the int cast. If no control
                // matches csGuid, this access throws and the catch logs it after x has already
                // been stored.
                yb_sensorpanel.YB_X = (int)(humidity_x * g_yb_design_zoom_times);


                // Humidity edits redraw through YB_FmMain_Refresh_HumidityPanel, while the
                // temperature handlers above use the temperature refresh, even though both act on
                // a YBSensorPanel.
                YB_FmMain_Refresh_HumidityPanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_x_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the x box text from Value when it is emptied.
        /// </summary>
        private void numUpDown_humidity_x_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_humidity_x.Text.Trim();
            if (text_str == "")
            {
                numUpDown_humidity_x.Text = numUpDown_humidity_x.Value.ToString();
            }
        }

        /// <summary>
        /// Moves the panel vertically, with the same bound as x applied to height.
        /// </summary>
        private void numUpDown_humidity_y_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {

                int humidity_y = (int)numUpDown_humidity_y.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;
                // y plus the stored h must not exceed the y box's Maximum. With a Maximum of 1080
                // and h 100, a y of 1000 gives 1100 and is reverted to the stored y.
                if (humidity_y + yb_sensorpanel_area.h > (int)this.numUpDown_humidity_y.Maximum)
                {
                    numUpDown_humidity_y.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);
                    this.numUpDown_humidity_y.Value = yb_sensorpanel_area.y;
                    numUpDown_humidity_y.ValueChanged += new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);
                    return;

                }


                yb_sensorpanel_area.y = humidity_y;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                // The vertical position is scaled by the same zoom factor as x, so y 40 at zoom 2
                // gives YB_Y 80.
                yb_sensorpanel.YB_Y = (int)(humidity_y * g_yb_design_zoom_times);


                YB_FmMain_Refresh_HumidityPanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_y_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the y box text from Value when it is emptied.
        /// </summary>
        private void numUpDown_humidity_y_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_humidity_y.Text.Trim();
            if (text_str == "")
            {
                numUpDown_humidity_y.Text = numUpDown_humidity_y.Value.ToString();
            }
        }

        /// <summary>
        /// Resizes the panel's width, rejecting widths that would carry the right edge past the
        /// limit.
        /// </summary>
        private void numUpDown_humidity_w_ValueChanged(System.Object sender, System.EventArgs e)
        {

            try
            {
                int humidity_w = (int)numUpDown_humidity_w.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if (yb_node == null)
                    return;
                if (!(yb_node.Tag is ValneFen.YBProgram.YBSensorPanel))
                    return;

                ValneFen.YBProgram.YBSensorPanel yb_sensorpanel_area = (ValneFen.YBProgram.YBSensorPanel)yb_node.Tag;

                // The width is checked as w plus the stored x against the width box's own Maximum,
                // so with a Maximum of 1920 and x 1800 any width above 120 is reverted.
                if (humidity_w + yb_sensorpanel_area.x > (int)this.numUpDown_humidity_w.Maximum)
                {
                    numUpDown_humidity_w.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
                    this.numUpDown_humidity_w.Value = yb_sensorpanel_area.w;
                    numUpDown_humidity_w.ValueChanged += new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
                    return;

                }


                yb_sensorpanel_area.w = humidity_w;

                YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel_area.csGuid);
                // The canvas width is the model width times the zoom factor, so w 300 at zoom 0.5
                // gives YB_W 150.
                yb_sensorpanel.YB_W = (int)(humidity_w * g_yb_design_zoom_times);


                YB_FmMain_Refresh_HumidityPanel(ref yb_sensorpanel_area, 1, yb_sensorpanel);

                yb_node.Tag = yb_sensorpanel_area;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_node);


            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_w_ValueChanged", ex.Message);
            }

        }

        /// <summary>
        /// Restores the width box text from Value when it is emptied, like the other numeric boxes.
        /// </summary>
        private void numUpDown_humidity_w_TextChanged(System.Object sender, System.EventArgs e)
        {

            string text_str = numUpDown_humidity_w.Text.Trim();
            if (text_str == "")
            {
                numUpDown_humidity_w.Text = numUpDown_humidity_w.Value.ToString();
            }
        }
    }
}
