/*
 * Handles edits from the property controls for a sensor panel item in the program editor. Most
 * handlers follow one path: read the control, stop unless YB_Check_Control_Exists passes and the
 * program tree's selected node carries a YBProgram.YBSensorPanel in its Tag, write the value into
 * that object, update the matching design-view control found by csGuid, refresh through
 * YB_FmMain_Refresh_NoisePanel, store the object back in the Tag, clear g_yb_program_saved and
 * report through YB_Update_Program_Changed. The position and size handlers reject values that
 * would push the panel past their control's Maximum. The TextChanged handlers refill an emptied
 * numeric box, and errors are written to g_YB_ErrorLog instead of reaching the UI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Moves the selected panel horizontally. It refuses any X that would make the panel's
        /// right edge (X plus the stored width) exceed this control's Maximum, and it keeps the
        /// model and the scaled design view in step.
        /// </summary>
        private void numUpDown_NoisePanel_X_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is read before the guards. The cast to int drops any fractional part
                // of the decimal Value, for example 12.7 becomes 12.
                int YB_Value = (int)numUpDown_NoisePanel_X.Value;
                // Stops here when YB_Check_Control_Exists reports false, so nothing below touches
                // the tree or the model.
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                // With no node selected there is no panel to edit, so the change is left only in
                // the control.
                if (Node_Cur == null) return;

                // Nodes whose Tag holds any other item type are ignored without error, so this
                // handler only affects sensor panels.
                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // Example: with Maximum 128 and a stored width of 64, X 64 passes (64 + 64 =
                    // 128) but X 65 fails (129 > 128), and the control snaps back to the stored x.
                    if (YB_Value + YBDPane_Cur.w > numUpDown_NoisePanel_X.Maximum)
                    {
                        // Assigning Value raises ValueChanged again, so the handler is detached
                        // around the rollback to keep it from re-entering with the old value. The
                        // stored x must lie within the control's Minimum and Maximum, because
                        // NumericUpDown throws on an out-of-range Value and the += line would then
                        // not run.
                        this.numUpDown_NoisePanel_X.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_X_ValueChanged);
                        this.numUpDown_NoisePanel_X.Value = YBDPane_Cur.x;
                        this.numUpDown_NoisePanel_X.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_X_ValueChanged);
                        return;
                    }
                    // The model is changed only after the bounds check, so a rejected value never
                    // reaches the panel data.
                    YBDPane_Cur.x = YB_Value;
                    // Looks up the on-screen design control that shares this panel's csGuid. The
                    // model holds unscaled units, and this control holds zoomed pixels.
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    // The design view works in zoomed pixels, and the product is truncated toward
                    // zero. Example: X 7 at zoom 1.5 gives 10.5, which becomes 10. X 10 at zoom 2
                    // gives 20.
                    YBDesignView.YB_X = (int)(YB_Value * g_yb_design_zoom_times);
                    // The panel is passed by ref, so the refresh can replace or adjust it. The
                    // next line stores whatever the local holds afterwards.
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    // Writes the possibly updated panel back into the node, so later handlers and
                    // saving see this edit.
                    Node_Cur.Tag = YBDPane_Cur;

                    // Clearing the saved flag before the change notification lets any code reached
                    // from YB_Update_Program_Changed observe the unsaved state.
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                // The exception is logged with the class and handler name and then swallowed, so a
                // failed edit leaves the UI running. Fields assigned before the failure keep their
                // new values.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_X_ValueChanged", Err.Message);
            }
        }

        /// <summary>
        /// Fires on every keystroke. Once the user erases all text, including text of only spaces,
        /// the box is refilled with the current Value, so it never shows blank. Value itself is not
        /// changed here.
        /// </summary>
        private void numUpDown_NoisePanel_X_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_X.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_X.Text = numUpDown_NoisePanel_X.Value.ToString();
        }

        /// <summary>
        /// Moves the selected panel vertically, using the same flow as the X handler. The bottom
        /// edge (Y plus the stored height) must stay within this control's Maximum.
        /// </summary>
        private void numUpDown_NoisePanel_Y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_Y.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // Example: with Maximum 64 and height 16, Y 48 is accepted (48 + 16 = 64) but
                    // Y 49 is rolled back to the stored y.
                    if (YB_Value + YBDPane_Cur.h > numUpDown_NoisePanel_Y.Maximum)
                    {
                        // The handler is detached during the rollback so that the programmatic
                        // Value change does not run this method again.
                        this.numUpDown_NoisePanel_Y.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_Y_ValueChanged);
                        this.numUpDown_NoisePanel_Y.Value = YBDPane_Cur.y;
                        this.numUpDown_NoisePanel_Y.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Y_ValueChanged);
                        return;
                    }
                    YBDPane_Cur.y = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    // The same zoom scaling and truncation as X is applied to the vertical
                    // position.
                    YBDesignView.YB_Y = (int)(YB_Value * g_yb_design_zoom_times);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;

                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_Y_ValueChanged", Err.Message);
            }
        }

        private void numUpDown_NoisePanel_Y_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_Y.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_Y.Text = numUpDown_NoisePanel_Y.Value.ToString();
        }

        /// <summary>
        /// Resizes the selected panel's width. The check pairs the new width with the stored x
        /// against this control's own Maximum, so the right edge cannot pass that limit.
        /// </summary>
        private void numUpDown_NoisePanel_W_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_W.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // Example: with Maximum 128 and x 100, W 28 is accepted (128) but W 29
                    // restores the stored w.
                    if (YB_Value + YBDPane_Cur.x > numUpDown_NoisePanel_W.Maximum)
                    {
                        // The handler is detached because setting Value would otherwise raise this
                        // same event with the rolled-back width.
                        this.numUpDown_NoisePanel_W.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
                        this.numUpDown_NoisePanel_W.Value = YBDPane_Cur.w;
                        this.numUpDown_NoisePanel_W.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
                        return;
                    }
                    YBDPane_Cur.w = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    // The width is scaled into design-view pixels with the same truncating cast
                    // used for X.
                    YBDesignView.YB_W = (int)(YB_Value * g_yb_design_zoom_times);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;

                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_W_ValueChanged", Err.Message);
            }
        }

        private void numUpDown_NoisePanel_W_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_W.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_W.Text = numUpDown_NoisePanel_W.Value.ToString();
        }

        /// <summary>
        /// Resizes the selected panel's height. The new height plus the stored y must not exceed
        /// this control's Maximum.
        /// </summary>
        private void numUpDown_NoisePanel_H_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_H.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // Example: with Maximum 64 and y 40, H 24 is accepted but H 25 gives 65 and is
                    // rolled back.
                    if (YB_Value + YBDPane_Cur.y > numUpDown_NoisePanel_H.Maximum)
                    {
                        // The event is unhooked during the rollback assignment and rehooked
                        // afterwards, so the rollback does not re-enter this handler.
                        this.numUpDown_NoisePanel_H.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);
                        this.numUpDown_NoisePanel_H.Value = YBDPane_Cur.h;
                        this.numUpDown_NoisePanel_H.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);
                        return;
                    }
                    YBDPane_Cur.h = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    YBDesignView.YB_H = (int)(YB_Value * g_yb_design_zoom_times);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;

                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_H_ValueChanged", Err.Message);
            }
        }

        private void numUpDown_NoisePanel_H_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_H.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_H.Text = numUpDown_NoisePanel_H.Value.ToString();
        }

        /// <summary>
        /// Stores both the selected index and an address string built from the selected item's
        /// text.
        /// </summary>
        private void comboBox_NoisePanel_boardAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_boardAddr.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // The index is assigned before the string is built. If the next line throws,
                    // the index has already changed.
                    YBDPane_Cur.boardAddrIndex = YB_Value;
                    // The address is the fixed prefix "0x03" followed by the item's displayed
                    // text. A change to the item texts therefore changes the stored address
                    // format.
                    YBDPane_Cur.boardAddr = "0x03" + comboBox_NoisePanel_boardAddr.SelectedItem.ToString();
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_boardAddr_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// Rewrites the last two hex digits of sensorAddrType from the chosen index and leaves the
        /// two digits that the sensor-type handler controls untouched.
        /// </summary>
        private void comboBox_NoisePanel_sensorAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_sensorAddr.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.sensorAddrIndex = YB_Value;
                    string AddrStr = YBDPane_Cur.sensorAddrType;
                    string AddrInt = "";
                    // Index 0 and index 1 both yield "06". Any other index, including -1 when the
                    // selection is cleared, leaves the suffix empty.
                    if (YB_Value == 0)
                    {
                        AddrInt = "06";
                    }
                    else if (YB_Value == 1)
                    {
                        AddrInt = "06";
                    }
                    // Keeps the two characters after "0x". sensorAddrType must be at least four
                    // characters long, or Substring throws and the error is logged after
                    // sensorAddrIndex has been set.
                    string AddrStr_Cur = AddrStr.Substring(2, 2);
                    // Example: "0x0405" with index 0 becomes "0x04" + "06" = "0x0406". With index
                    // 3 the suffix is empty, so the result is the shorter "0x04".
                    YBDPane_Cur.sensorAddrType = "0x" + AddrStr_Cur + AddrInt;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_sensorAddr_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// Rewrites the first two hex digits after "0x" in sensorAddrType from the sensor-type
        /// index and keeps the last two, so this handler and the sensor-address handler each own
        /// one half of the string.
        /// </summary>
        private void comboBox_NoisePanel_sensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_sensorType.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.sensorTypeIndex = YB_Value;
                    string AddrStr = YBDPane_Cur.sensorAddrType;
                    string AddrInt = "";
                    // Index 0, 1 and 2 map to "03", "04" and "05". Any other index gives an empty
                    // prefix.
                    if (YB_Value == 0)
                    {
                        AddrInt = "03";
                    }
                    else if (YB_Value == 1)
                    {
                        AddrInt = "04";
                    }
                    else if (YB_Value == 2)
                    {
                        AddrInt = "05";
                    }
                    // Keeps characters four and five, so sensorAddrType must be at least six
                    // characters long or Substring throws.
                    string AddrStr_Cur = AddrStr.Substring(4, 2);
                   
                    // Example: "0x0406" with index 2 becomes "0x" + "05" + "06" = "0x0506".
                    YBDPane_Cur.sensorAddrType = "0x"  + AddrInt + AddrStr_Cur;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_sensorType_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// Stores the chosen unit index and derives showUnit from it.
        /// </summary>
        private void comboBox_NoisePanel_NoiseUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_NoiseUnit.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.unit_index = YB_Value;
                    // Any index above zero sets showUnit to 0. Index 0, and -1 when nothing is
                    // selected, set it to 1.
                    if (YB_Value > 0) YBDPane_Cur.showUnit = 0;
                    else YBDPane_Cur.showUnit = 1;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_NoiseUnit_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// The combo's selected index is stored directly as significantDigits, so the order of its
        /// items defines the digit count written to the model.
        /// </summary>
        private void comboBox_NoisePanel_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_Mode.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.significantDigits = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_Mode_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// Stores the correction offset as a float.
        /// </summary>
        private void numUpDown_NoisePanel_correction_value_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // NumericUpDown yields a decimal, which is converted to double and then to float.
                // Values with many digits lose precision in the narrowing cast.
                float YB_Value = (float)Convert.ToDouble(numUpDown_NoisePanel_correction_value.Value);
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.correction = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_correction_value_ValueChanged", Err.Message);
            }
        }

        private void numUpDown_NoisePanel_correction_value_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_correction_value.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_correction_value.Text = numUpDown_NoisePanel_correction_value.Value.ToString();
        }

        /// <summary>
        /// Stores the value field width. No design-view coordinates change here.
        /// </summary>
        private void numUpDown_NoisePanel_Value_Width_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_Value_Width.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.value_width = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    // This is the only handler in this group that passes 0 rather than 1 as the
                    // refresh's second argument.
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 0, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_Value_Width_ValueChanged", Err.Message);
            }
        }
        private void numUpDown_NoisePanel_Value_Width_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_Value_Width.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_Value_Width.Text = numUpDown_NoisePanel_Value_Width.Value.ToString();
        }

        /// <summary>
        /// Stores the unit scale. The int cast drops any fraction the control allows.
        /// </summary>
        private void numUpDown_NoisePanel_UnitScale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_UnitScale.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.unit_scale = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_UnitScale_ValueChanged", Err.Message);
            }
        }
        private void numUpDown_NoisePanel_UnitScale_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_UnitScale.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_UnitScale.Text = numUpDown_NoisePanel_UnitScale.Value.ToString();
        }

        /// <summary>
        /// Enables the custom text box to match the checkbox and records the choice on the panel as
        /// the string "1" or "0".
        /// </summary>
        private void checkBox_NoisePanel_Custom_Text_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool YB_Value = checkBox_NoisePanel_Custom_Text.Checked;
                // This runs before the guards, so the text box follows the checkbox even when no
                // sensor panel is selected.
                this.tb_NoisePanel_Custom_Text.Enabled = YB_Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // The flag is kept as the string "1" or "0", not as a bool.
                    if (YB_Value == true) YBDPane_Cur.custext_enable = "1";
                    else YBDPane_Cur.custext_enable = "0";
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "checkBox_NoisePanel_Custom_Text_CheckedChanged", Err.Message);
            }
        }

        /// <summary>
        /// Runs on every keystroke and stores the whole current text in its hex string form.
        /// </summary>
        private void tb_NoisePanel_Custom_Text_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string YB_Value = this.tb_NoisePanel_Custom_Text.Text;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // The model keeps the text converted by YB_Convert_Text_To_HexString, not the
                    // raw characters. An empty box stores whatever that method returns for empty
                    // input.
                    YBDPane_Cur.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(YB_Value);
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tb_NoisePanel_Custom_Text_TextChanged", Err.Message);
            }
        }

        /// <summary>
        /// Stores both the font's index and its display name.
        /// </summary>
        private void comboBox_NoisePanel_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_Font.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.font_name_index = YB_Value;
                    // The name is taken from the item text. When the selection is cleared,
                    // SelectedItem is null and the call throws into the catch block after
                    // font_name_index has already been set.
                    YBDPane_Cur.font_name = comboBox_NoisePanel_Font.SelectedItem.ToString();
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_Font_SelectedIndexChanged", Err.Message);
            }
        }

        /// <summary>
        /// Stores the font size as an int. Any decimal fraction in the control is truncated.
        /// </summary>
        private void numUpDown_NoisePanel_FontSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = (int)numUpDown_NoisePanel_FontSize.Value;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    YBDPane_Cur.font_size = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_FontSize_ValueChanged", Err.Message);
            }
        }
        private void numUpDown_NoisePanel_FontSize_TextChanged(object sender, EventArgs e)
        {
            string Value = numUpDown_NoisePanel_FontSize.Text.Trim();
            if (Value == "") numUpDown_NoisePanel_FontSize.Text = numUpDown_NoisePanel_FontSize.Value.ToString();
        }

        /// <summary>
        /// Toggles bold on the selected panel. There is no control value to read, so the current
        /// model value decides the new one.
        /// </summary>
        private void btn_NoisePanel_FontBold_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // Only "0" and "1" flip. Any other stored value is left as it is, but the
                    // refresh, the unsaved flag and the change notification still run.
                    if (YBDPane_Cur.font_bold == "0")
                    {
                        YBDPane_Cur.font_bold = "1";
                    }
                    else if (YBDPane_Cur.font_bold == "1")
                    {
                        YBDPane_Cur.font_bold = "0";
                    }
                    // This overload receives no design-view control, so unlike the value handlers
                    // the design control is not looked up here.
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_NoisePanel_FontBold_Click", Err.Message);
            }
        }

        /// <summary>
        /// Toggles italic between "0" and "1", following the same flow as the bold button. Other
        /// stored values stay unchanged.
        /// </summary>
        private void btn_NoisePanel_Italic_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    if (YBDPane_Cur.font_italic == "0")
                    {
                        YBDPane_Cur.font_italic = "1";
                    }
                    else if (YBDPane_Cur.font_italic == "1")
                    {
                        YBDPane_Cur.font_italic = "0";
                    }
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_NoisePanel_Italic_Click", Err.Message);
            }
        }

        /// <summary>
        /// Toggles underline between "0" and "1", with the same rules as the bold and italic
        /// buttons.
        /// </summary>
        private void btn_NoisePanel_Underline_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    if (YBDPane_Cur.font_underline == "0")
                    {
                        YBDPane_Cur.font_underline = "1";
                    }
                    else if (YBDPane_Cur.font_underline == "1")
                    {
                        YBDPane_Cur.font_underline = "0";
                    }
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_NoisePanel_Underline_Click", Err.Message);
            }
        }

        /// <summary>
        /// Stores the selected normal color on the panel as a hex string and refreshes the matching
        /// design control.
        /// </summary>
        private void colorComboBox_NoisePanel_NormalColor_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color YB_Value = colorComboBox_NoisePanel_NormalColor.SelectedColor;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // The model keeps the string from YB_Convert_Color_To_HexString, not the Color
                    // value.
                    YBDPane_Cur.normalcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(YB_Value);
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_TemperaturePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_NoisePanel_NormalColor_ColorChanged", Err.Message);
            }
        }

        /// <summary>
        /// Stores the condition combo's selected index as thresh_mode.
        /// </summary>
        private void comboBox_NoisePanel_Condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int YB_Value = comboBox_NoisePanel_Condition.SelectedIndex;
                if (this.YB_Check_Control_Exists() == false) return;
                TreeNode Node_Cur = this.g_YB_Program_TreeView.SelectedNode;
                if (Node_Cur == null) return;

                if (Node_Cur.Tag is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel YBDPane_Cur = (YBProgram.YBSensorPanel)Node_Cur.Tag;
                    // The raw index is stored, so the order of the combo's items defines the
                    // meaning of each thresh_mode value.
                    YBDPane_Cur.thresh_mode = YB_Value;
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel YBDesignView = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(YBDPane_Cur.csGuid);
                    this.YB_FmMain_Refresh_NoisePanel(ref YBDPane_Cur, 1, YBDesignView);
                    Node_Cur.Tag = YBDPane_Cur;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(Node_Cur);
                }
            }
            catch (Exception Err)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_NoisePanel_Condition_SelectedIndexChanged", Err.Message);
            }
        }
    }
}
