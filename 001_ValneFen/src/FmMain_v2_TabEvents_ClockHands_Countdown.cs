/*
 * Edits the properties of clock panels and countdown panels in the program tree from the
 * property-pane controls. Most handlers follow one path. They read the control's value, then
 * return unless YB_Check_Control_Exists passes and the tree's selected node holds a panel of the
 * expected type in its Tag. They then write one field, redraw through YB_FmMain_Refresh_ClockPanel
 * or YB_FmMain_Refresh_CountDownPanel, put the panel back in the node's Tag, clear
 * g_yb_program_saved and pass the node to YB_Update_Program_Changed. The countdown position and
 * size handlers also move the matching design control, scaled by g_yb_design_zoom_times, and
 * refuse values that would push the panel past the spinner's Maximum. The alpha slider and spinner
 * sync each other with the partner's handler detached, and the TextChanged handlers put the
 * current value back when a spinner's text is emptied.
 */
using YBLedShowCommCSharp;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using ValneFen.YBProgram;

namespace ValneFen
{
    /// <summary>
    /// 新版主界面
    /// </summary>
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 时钟贴片属性设置

        /// <summary>
        /// 369点属性类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Clockpanel_369_attri_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in the body is caught and written to g_YB_ErrorLog with the class
            // name, the handler name and the message. If it happens before the write-back, the
            // node's Tag is not reassigned and g_yb_program_saved keeps its old value.
            try
            {
                // The index is read before any guard, so it reflects the combo box even when no
                // clock panel is selected. SelectedIndex is -1 when nothing is chosen, and -1
                // falls into the enabling branch below.
                int typeindex = comboBox_Clockpanel_369_attri.SelectedIndex;

                // Like the other editing handlers, this returns silently when
                // YB_Check_Control_Exists reports false, leaving the panel and the saved flag as
                // they were.
                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                // The type test ignores nodes that hold other kinds of panel and makes the cast
                // below valid.
                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }
                // Shapes at index 0 to 2 keep the width spinner usable, and any higher index greys
                // it out. For example, index 3 disables it, while index 2 or -1 enables it.
                // Because this toggle comes after the node checks, the spinner keeps its previous
                // state when no clock panel is selected.
                if (typeindex > 2)
                {
                    numUpDown_Clockpanel_369_attri.Enabled = false;
                }
                else
                {
                    numUpDown_Clockpanel_369_attri.Enabled = true;
                }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                // The raw combo index is stored as the shape code, so the order of the combo's
                // items decides which number each shape gets.
                yb_clockpanel.rightangle_shape = typeindex;

                // The panel goes in by ref, so the refresh may reassign the local. Every
                // clock-panel refresh call in this file passes 0 as the last argument.
                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                // Storing the local back keeps the node's Tag in step with whatever the refresh
                // left in it, so the next handler reads the updated panel.
                select_TreeNode.Tag = yb_clockpanel;

                // The saved flag is cleared only after the field write and the refresh have
                // finished. An exception above skips this and the change notification that
                // follows.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_369_attri_SelectedIndexChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the width spinner for the 369 shape to rightangle_width, following the same
        /// guard, refresh and write-back sequence as the shape handler.
        /// </summary>
        private void numUpDown_Clockpanel_369_attri_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decimal Value is truncated to int here and narrowed to a byte below. Values
                // from 0 to 255 carry over unchanged, so the spinner's own range bounds what ends
                // up stored.
                int temp_value = (int)numUpDown_Clockpanel_369_attri.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.rightangle_width = (byte)temp_value;

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_369_attri_ValueChanged", er.Message);
            }
        }

        /// <summary>
        /// Restores the spinner's text when the user clears it, so the box never shows blank; Value
        /// is left as it was, since the text is rebuilt from it.
        /// </summary>
        private void numUpDown_Clockpanel_369_attri_TextChanged(object sender, EventArgs e)
        {
            // Trim makes text made only of spaces count as empty too.
            string textvalue = numUpDown_Clockpanel_369_attri.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Clockpanel_369_attri.Text = numUpDown_Clockpanel_369_attri.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the 369 colour for the clock panel, then redraws it through the shared refresh
        /// call.
        /// </summary>
        private void colorComboBox_Clockpanel_369_attri_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                // The Color is read before the guards. Below it is turned into a hex string by
                // YB_Convert_Color_To_HexString, so the panel keeps text rather than a Color
                // value.
                Color selectcolor = colorComboBox_Clockpanel_369_attri.SelectedColor;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.rightangle_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_369_attri_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the hour-mark shape. It has the same threshold as the 369 shape, so index 3 or
        /// above disables the hour width spinner.
        /// </summary>
        private void comboBox_Clockpanel_hour_attri_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int typeindex = comboBox_Clockpanel_hour_attri.SelectedIndex;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                if (typeindex > 2)
                {
                    numUpDown_Clockpanel_hour_attri.Enabled = false;
                }
                else
                {
                    numUpDown_Clockpanel_hour_attri.Enabled = true;
                }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                // The hour controls write the integral_* fields: this shape, the width in the next
                // handler and the colour two handlers below.
                yb_clockpanel.integral_shape = typeindex;

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_hour_attri_SelectedIndexChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the hour width to integral_width. The value is narrowed to a byte just as the
        /// 369 width is.
        /// </summary>
        private void numUpDown_Clockpanel_hour_attri_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Clockpanel_hour_attri.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.integral_width = (byte)temp_value;

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_hour_attri_ValueChanged", er.Message);
            }
        }

        /// <summary>
        /// Same blank-text restore as the 369 width spinner, for the hour width spinner.
        /// </summary>
        private void numUpDown_Clockpanel_hour_attri_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Clockpanel_hour_attri.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Clockpanel_hour_attri.Text = numUpDown_Clockpanel_hour_attri.Value.ToString();
            }
        }

        /// <summary>
        /// Converts the picked hour colour to hex for integral_color and redraws the panel.
        /// </summary>
        private void colorComboBox_Clockpanel_hour_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color selectcolor = colorComboBox_Clockpanel_hour_color.SelectedColor;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.integral_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_hour_color_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the minute-mark shape from the combo index.
        /// </summary>
        private void comboBox_Clockpanel_minute_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int typeindex = comboBox_Clockpanel_minute.SelectedIndex;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                // Unlike the 369 and hour shape handlers, this one leaves the minute width
                // spinner's Enabled state alone, so the spinner stays as it was whatever shape is
                // chosen.
                yb_clockpanel.minute_shape = typeindex;

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_minute_SelectedIndexChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the minute width to minute_width, narrowed to a byte like the other widths.
        /// </summary>
        private void numUpDown_Clockpanel_minute_attri_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Clockpanel_minute_attri.Value;
                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.minute_width = (byte)temp_value;

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_minute_attri_ValueChanged", er.Message);
            }
        }

        /// <summary>
        /// Same blank-text restore, for the minute width spinner.
        /// </summary>
        private void numUpDown_Clockpanel_minute_attri_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Clockpanel_minute_attri.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Clockpanel_minute_attri.Text = numUpDown_Clockpanel_minute_attri.Value.ToString();
            }
        }

        /// <summary>
        /// Converts the picked minute colour to hex for minute_color and redraws the panel.
        /// </summary>
        private void colorComboBox_Clockpanel_minute_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color selectcolor = colorComboBox_Clockpanel_minute_color.SelectedColor;
                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.minute_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_minute_color_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// The three hand colour handlers differ only in their target field: hourhand_color here,
        /// then minhand_color and secondhand_color. Each stores a hex string and then redraws.
        /// </summary>
        private void colorComboBox_Clockpanel_hour_hand_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color selectcolor = colorComboBox_Clockpanel_hour_hand_color.SelectedColor;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                // The hour hand colour goes into hourhand_color as a hex string before the
                // refresh.
                yb_clockpanel.hourhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_hour_hand_color_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// Stores the minute hand colour in minhand_color; the field name is shortened compared
        /// with the control name.
        /// </summary>
        private void colorComboBox_Clockpanel_minute_hand_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color selectcolor = colorComboBox_Clockpanel_minute_hand.SelectedColor;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.minhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_minute_hand_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// Stores the second hand colour in secondhand_color and redraws.
        /// </summary>
        private void colorComboBox_Clockpanel_Second_hand_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color selectcolor = colorComboBox_Clockpanel_Second_hand.SelectedColor;
                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

                YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

                yb_clockpanel.secondhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(selectcolor);

                YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, 0);

                select_TreeNode.Tag = yb_clockpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_Second_hand_ColorChanged", er.Message);
            }
        }

        /// <summary>
        /// The slider and the spinner both show opacity as a percentage and write the same
        /// transparency field. Unlike the handlers above, this pair neither catches exceptions nor
        /// calls a refresh method, so only the stored value, the partner control and the change
        /// notification are affected.
        /// </summary>
        private void trackBar_clock_alpha_Scroll(object sender, EventArgs e)
        {
            int temp_value = trackBar_clock_alpha.Value;

            if (!YB_Check_Control_Exists()) { return; }

            TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
            if (select_TreeNode == null) { return; }

            if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

            YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

            // Converts the percentage to a 0 to 255 value. For example, 100 gives 255, 0 gives 0,
            // and 50 gives 127.5, which the int cast truncates to 127. Dividing by 100.0 keeps the
            // fraction until that final cast.
            yb_clockpanel.transparency = (int)((temp_value / 100.0) * 255);

            select_TreeNode.Tag = yb_clockpanel;

            // The spinner's ValueChanged handler is detached while its Value is synced to the
            // slider. This stops that handler from running in turn and repeating the store and the
            // notification. The handler is attached again straight after.
            numUpDown_clock_alpha.ValueChanged -= new EventHandler(numUpDown_clock_alpha_ValueChanged);
            numUpDown_clock_alpha.Value = temp_value;
            numUpDown_clock_alpha.ValueChanged += new EventHandler(numUpDown_clock_alpha_ValueChanged);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(select_TreeNode);
        }

        /// <summary>
        /// Mirror of the slider handler: it takes the percentage from the spinner, stores the
        /// scaled transparency and moves the slider to match.
        /// </summary>
        private void numUpDown_clock_alpha_ValueChanged(object sender, EventArgs e)
        {
            int temp_value = (int)numUpDown_clock_alpha.Value;

            if (!YB_Check_Control_Exists()) { return; }

            TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
            if (select_TreeNode == null) { return; }

            if (!(select_TreeNode.Tag is YBClockPanel)) { return; }

            YBClockPanel yb_clockpanel = (YBClockPanel)select_TreeNode.Tag;

            // Same conversion as the slider: for example, 40 percent gives 102, and 75 percent
            // gives 191.25, stored as 191.
            yb_clockpanel.transparency = (int)((temp_value / 100.0) * 255);

            select_TreeNode.Tag = yb_clockpanel;

            // Scroll is detached while the slider is moved, so its handler cannot re-enter and
            // write the same value a second time.
            trackBar_clock_alpha.Scroll -= new EventHandler(trackBar_clock_alpha_Scroll);
            trackBar_clock_alpha.Value = temp_value;
            trackBar_clock_alpha.Scroll += new EventHandler(trackBar_clock_alpha_Scroll);


            g_yb_program_saved = false;
            YB_Update_Program_Changed(select_TreeNode);
        }

        /// <summary>
        /// Same blank-text restore, for the alpha spinner.
        /// </summary>
        private void numUpDown_clock_alpha_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_clock_alpha.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_clock_alpha.Text = numUpDown_clock_alpha.Value.ToString();
            }
        }
        #endregion

        #region 倒计时贴片设置
        /// <summary>
        /// Renames the countdown panel and its tree node. No refresh call runs here, so the design
        /// surface is not redrawn for a name change.
        /// </summary>
        private void txtBox_CountDownpanel_Name_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Leading and trailing spaces are dropped before the name is stored and shown.
                string tempvalue = txtBox_CountDownpanel_Name.Text.Trim();

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                yb_CountDownpanel.soft_name = tempvalue;

                // The node's caption follows the stored name, so renaming in the pane renames the
                // tree entry; a name made only of spaces leaves the caption empty.
                select_TreeNode.Text = yb_CountDownpanel.soft_name;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_CountDownpanel_Name_TextChanged", er.Message);
            }
        }

        /// <summary>
        /// Moves the countdown panel horizontally, but only if its right edge stays within the X
        /// spinner's Maximum.
        /// </summary>
        private void numUpDown_Countdown_X_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Countdown_X.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                // Bounds check: the new left edge plus the stored width must not exceed the X
                // spinner's Maximum. For example, with Maximum 128 and width 64, X 64 gives 128
                // and is accepted, while X 65 gives 129 and is rejected. A rejected value is
                // replaced by the stored x with this handler detached, so the reset does not
                // re-enter. The handler then returns before anything is marked changed.
                if (temp_value + yb_CountDownpanel.w > numUpDown_Countdown_X.Maximum)
                {
                    numUpDown_Countdown_X.ValueChanged -= new EventHandler(numUpDown_Countdown_X_ValueChanged);
                    numUpDown_Countdown_X.Value = yb_CountDownpanel.x;
                    numUpDown_Countdown_X.ValueChanged += new EventHandler(numUpDown_Countdown_X_ValueChanged);
                    return;
                }
                // The stored x stays in program units. Only the design control below receives the
                // zoom-scaled copy.
                yb_CountDownpanel.x = temp_value;

                // The design control is found by the panel's csGuid, which links the tree entry to
                // the element drawn on the canvas.
                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                // The scaled position is truncated. For example, x 7 at zoom 1.5 gives 10.5 and is
                // cast to 10, while the stored x stays 7.
                countdownform.YB_X = (int)(temp_value * g_yb_design_zoom_times);

                // The X, Y and Height handlers pass 0 as the refresh mode. The Width, line-mode
                // and font handlers pass 1.
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 0);

                // Focus is handed back to the design control, so it stays the selected element
                // after an edit made from the pane.
                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Countdown_X_ValueChanged", er.Message);
            }
        }
        /// <summary>
        /// Same blank-text restore, for the X spinner.
        /// </summary>
        private void numUpDown_Countdown_X_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Countdown_X.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Countdown_X.Text = numUpDown_Countdown_X.Value.ToString();
            }
        }

        /// <summary>
        /// Moves the countdown panel vertically, using the same reject-and-reset pattern as X.
        /// </summary>
        private void numUpDown_Countdown_Y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Countdown_Y.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                // The bottom edge is checked against the Y spinner's Maximum. For example, with
                // Maximum 64 and height 16, Y 48 is accepted and Y 49 is rejected and reset to the
                // stored y.
                if (temp_value + yb_CountDownpanel.h > numUpDown_Countdown_Y.Maximum)
                {
                    numUpDown_Countdown_Y.ValueChanged -= new EventHandler(numUpDown_Countdown_Y_ValueChanged);
                    numUpDown_Countdown_Y.Value = yb_CountDownpanel.y;
                    numUpDown_Countdown_Y.ValueChanged += new EventHandler(numUpDown_Countdown_Y_ValueChanged);
                    return;
                }
                yb_CountDownpanel.y = temp_value;

                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                // The vertical position on the canvas is scaled and truncated the same way as X.
                countdownform.YB_Y = (int)(temp_value * g_yb_design_zoom_times);

                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 0);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Countdown_Y_ValueChanged", er.Message);
            }
        }
        /// <summary>
        /// Same blank-text restore, for the Y spinner.
        /// </summary>
        private void numUpDown_Countdown_Y_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Countdown_Y.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Countdown_Y.Text = numUpDown_Countdown_Y.Value.ToString();
            }
        }

        /// <summary>
        /// Resizes the countdown panel's width, with the same edge check as X but with the roles
        /// swapped.
        /// </summary>
        private void numUpDown_Countdown_Width_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Countdown_Width.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                // Here the stored x plus the new width is compared with the width spinner's
                // Maximum. For example, with x 100 and Maximum 128, width 28 is accepted and width
                // 29 is rejected and reset to the stored w.
                if (temp_value + yb_CountDownpanel.x > numUpDown_Countdown_Width.Maximum)
                {
                    numUpDown_Countdown_Width.ValueChanged -= new EventHandler(numUpDown_Countdown_Width_ValueChanged);
                    numUpDown_Countdown_Width.Value = yb_CountDownpanel.w;
                    numUpDown_Countdown_Width.ValueChanged += new EventHandler(numUpDown_Countdown_Width_ValueChanged);
                    return;
                }
                yb_CountDownpanel.w = temp_value;

                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                countdownform.YB_W = (int)(temp_value * g_yb_design_zoom_times);

                // Width passes 1 to the refresh, unlike X, Y and Height, which pass 0.
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 1);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Countdown_Width_ValueChanged", er.Message);
            }
        }
        /// <summary>
        /// Same blank-text restore, for the width spinner.
        /// </summary>
        private void numUpDown_Countdown_Width_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Countdown_Width.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Countdown_Width.Text = numUpDown_Countdown_Width.Value.ToString();
            }
        }

        /// <summary>
        /// Resizes the countdown panel's height; the stored y plus the new height must stay within
        /// the height spinner's Maximum.
        /// </summary>
        private void numUpDown_Countdown_Height_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int temp_value = (int)numUpDown_Countdown_Height.Value;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                // For example, with y 20 and Maximum 64, height 44 is accepted and height 45 is
                // rejected and reset to the stored h.
                if (temp_value + yb_CountDownpanel.y > numUpDown_Countdown_Height.Maximum)
                {
                    numUpDown_Countdown_Height.ValueChanged -= new EventHandler(numUpDown_Countdown_Height_ValueChanged);
                    numUpDown_Countdown_Height.Value = yb_CountDownpanel.h;
                    numUpDown_Countdown_Height.ValueChanged += new EventHandler(numUpDown_Countdown_Height_ValueChanged);
                    return;
                }
                yb_CountDownpanel.h = temp_value;

                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                countdownform.YB_H = (int)(temp_value * g_yb_design_zoom_times);

                // Unlike the width handler, a height change refreshes with mode 0.
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 0);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Countdown_Height_ValueChanged", er.Message);
            }
        }
        /// <summary>
        /// Same blank-text restore, for the height spinner.
        /// </summary>
        private void numUpDown_Countdown_Height_TextChanged(object sender, EventArgs e)
        {
            string textvalue = numUpDown_Countdown_Height.Text.Trim();
            if (textvalue == "")
            {
                numUpDown_Countdown_Height.Text = numUpDown_Countdown_Height.Value.ToString();
            }
        }

        /// <summary>
        /// Switching between the two radio buttons raises CheckedChanged on both of them, one
        /// unchecking and one checking. Each handler maps its own state, so both writes agree. For
        /// example, picking multi-line makes this handler see false and write "1", and the
        /// multi-line handler see true and also write "1", so the order of the two calls does not
        /// matter.
        /// </summary>
        private void radioBtn_CountDown_SingleLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool select_value = radioBtn_CountDown_SingleLine.Checked;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;
                // The line mode is stored as a string: "0" for single line and "1" for multi-line.
                if (select_value)
                {
                    yb_CountDownpanel.text_multiline = "0";
                }
                else
                {
                    yb_CountDownpanel.text_multiline = "1";
                }

                // The line mode changes no coordinates, but the panel is still refreshed with mode
                // 1 and refocused.
                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 1);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "radioBtn_CountDown_SingleLine_CheckedChanged", er.Message);
            }
        }

        /// <summary>
        /// Mirror of the single-line handler, with the mapping inverted so that both handlers
        /// converge on the same stored value.
        /// </summary>
        private void radioBtn_CountDown_MultiLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool select_value = radioBtn_CountDown_MultiLine.Checked;

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;
                if (select_value)
                {
                    yb_CountDownpanel.text_multiline = "1";
                }
                else
                {
                    yb_CountDownpanel.text_multiline = "0";
                }

                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 1);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "radioBtn_CountDown_MultiLine_CheckedChanged", er.Message);
            }
        }

        /// <summary>
        /// Applies the chosen font to the countdown panel, storing both its list position and its
        /// name.
        /// </summary>
        private void comboBox_countdown_fontname_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int select_index = comboBox_countdown_fontname.SelectedIndex;

                // SelectedItem is read before the guards. When nothing is selected it is null, so
                // ToString throws; the catch below logs this and the panel is left unchanged.
                string select_fontname = comboBox_countdown_fontname.SelectedItem.ToString();

                if (!YB_Check_Control_Exists()) { return; }

                TreeNode select_TreeNode = g_YB_Program_TreeView.SelectedNode;
                if (select_TreeNode == null) { return; }

                if (!(select_TreeNode.Tag is YBCountDownPanel)) { return; }

                YBCountDownPanel yb_CountDownpanel = (YBCountDownPanel)select_TreeNode.Tag;

                // Both the index and the name are kept, so the stored index is tied to the order
                // of the font list in the combo box.
                yb_CountDownpanel.font_name_index = select_index;
                yb_CountDownpanel.font_name = select_fontname;


                YBUIDesignControl_v2.YBDesignCountDownPanel countdownform = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_CountDownpanel.csGuid);
                // A font change refreshes with mode 1, like the width and line-mode handlers.
                YB_FmMain_Refresh_CountDownPanel(ref yb_CountDownpanel, countdownform, 1);

                g_YB_Design_Move_Control.DesignSetControlFocus(countdownform);

                select_TreeNode.Tag = yb_CountDownpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(select_TreeNode);
            }
            catch (Exception er)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_countdown_fontname_SelectedIndexChanged", er.Message);
            }
        }
        #endregion

    }
}
