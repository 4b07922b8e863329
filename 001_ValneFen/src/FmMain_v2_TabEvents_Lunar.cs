/*
 * Event handlers for the main form's countdown and lunar property editors. Each handler reads one
 * editor control and finds the program tree's selected node. If that node's Tag holds the matching
 * panel model, the handler writes the new value into it. Most handlers then look up the
 * design-surface control by the model's csGuid, refresh it, give it design focus, store the model
 * back in node.Tag, clear g_yb_program_saved and call YB_Update_Program_Changed. The checks run in
 * a fixed order: YB_Check_Control_Exists, then the selected node, then a type test on its Tag, and
 * any failing check ends the handler silently. Where one control's handler writes to another
 * control (the alpha track bar and spin box) or resets its own value after a range check, it
 * detaches that control's handler around the write so the write does not trigger it.
 */
using System;
using System.Windows.Forms;
using ValneFen.YBProgram;
using ValneFen;
using YQLedNetServerLib;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter 
    {
        #region FmMain 倒计时
        /// <summary>
        /// Handles the minutes unit box of the countdown panel. It keeps at least one unit checked,
        /// then records minunit_enable, enables or disables the minute text and width editors, and
        /// redraws the panel.
        /// </summary>
        private void chkBox_CountDown_Minute_Unit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All four unit states are read first. The guard below needs day, hour and second,
                // and minute is used later for the model and the editors.
                bool day = this.chkBox_CountDown_Day_Unit.Checked;
                bool hour = this.chkBox_CountDown_Hour_Unit.Checked;
                bool minute = this.chkBox_CountDown_Minute_Unit.Checked;
                bool second = this.chkBox_CountDown_Second_Unit.Checked;

                //除了分钟之外，其他的项目都未设置
                if (day == false && hour == false && second == false)
                {
                    //禁用事件
                    this.chkBox_CountDown_Minute_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Minute_Unit_CheckedChanged);

                    //设置分钟为默认选中
                    this.chkBox_CountDown_Minute_Unit.Checked = true;

                    //启用事件
                    this.chkBox_CountDown_Minute_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Minute_Unit_CheckedChanged);
                    // This exit skips the model update, so minunit_enable is not written on this
                    // path. The guard ignores the minute box's own state: whenever day, hour and
                    // second are all unchecked, the handler ends here whether minutes were just
                    // checked or unchecked. The forced Checked = true runs with this handler
                    // detached, so the assignment cannot raise it again.
                    return;
                }

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                // YB_Check_Control_Exists gates the whole update; when it returns false nothing in
                // the model or the UI is changed.
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                // The selected tree node carries the model object in its Tag, so with no node
                // selected there is nothing to edit.
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                // The Tag is tested before the cast, so a node for another kind of item is ignored
                // instead of throwing InvalidCastException.
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                //开放或者禁用该项目
                countDownPanel.minunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(minute);
                // The model keeps the flag as the string from YB_Convert_Bool_To_String, while the
                // two minute editors take the raw bool and are usable only while minutes are
                // checked.
                this.txtBox_CountDown_Minute_Unit.Enabled = minute;
                this.numUpDown_CountDown_Minute_Unit.Enabled = minute;

                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                // The canvas control is found by the model's csGuid. The model is passed by ref,
                // so the refresh call can alter the local variable before it is written back to
                // the node below.
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                // After the property edit, design focus goes back to the refreshed control on the
                // canvas.
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                // After the write to node.Tag above, the node holds the edited values whether
                // YBCountDownPanel is a class or a struct. The program is then flagged unsaved and
                // the change is reported for this node.
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, with the form and handler names as its location.
                // Nothing is shown to the user, and the handler simply stops partway.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_CountDown_Minute_Unit_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the minute unit label typed by the user. The trimmed text is passed through
        /// YB_Convert_Text_To_HexString before it goes into minunit_text, and then the panel is
        /// redrawn and the node updated.
        /// </summary>
        private void txtBox_CountDown_Minute_Unit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trimming happens before conversion, so leading and trailing spaces never reach
                // the model.
                string txt = this.txtBox_CountDown_Minute_Unit.Text.Trim();

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                // The model keeps the label in its converted form, not the raw text of the box.
                countDownPanel.minunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(txt);
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                // Refreshed with the same third argument, 1, that every countdown handler in this
                // group uses.
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_CountDown_Minute_Unit_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Copies the minute width spin box into min_width and redraws. No range check is made here
        /// beyond the spin box's own Minimum and Maximum.
        /// </summary>
        private void numUpDown_CountDown_Minute_Unit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // NumericUpDown.Value is a decimal, and the cast to int drops any fraction: 12.7
                // becomes 12.
                int min_width = (int)this.numUpDown_CountDown_Minute_Unit.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                // Only the width field changes; the unit's enable flag and label stay as they are.
                countDownPanel.min_width = min_width;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_CountDown_Minute_Unit_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Keeps the spin box from being left blank. When the user clears its text, the text of the
        /// current Value is written back.
        /// </summary>
        private void numUpDown_CountDown_Minute_Unit_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_CountDown_Minute_Unit.Text.Trim();
            // Only text that is empty after trimming triggers the reset; partly typed numbers are
            // left for the control to parse.
            if (txt == "")
            {
                this.numUpDown_CountDown_Minute_Unit.Text = this.numUpDown_CountDown_Minute_Unit.Value.ToString();
            }
        }
        /// <summary>
        /// Mirrors the minutes handler for seconds. It keeps at least one unit checked and toggles
        /// secunit_enable along with the seconds text and width editors.
        /// </summary>
        private void chkBox_CountDown_Second_Unit_CheckedChanged(object sender, EventArgs e)
        { 
            try
            {
                bool day = this.chkBox_CountDown_Day_Unit.Checked;
                bool hour = this.chkBox_CountDown_Hour_Unit.Checked;
                bool minute = this.chkBox_CountDown_Minute_Unit.Checked;
                bool second = this.chkBox_CountDown_Second_Unit.Checked;

                //除了秒钟之外，其他的项目都未设置
                if (day == false && minute == false && hour == false)
                {
                    //禁用事件
                    this.chkBox_CountDown_Second_Unit.CheckedChanged -= new System.EventHandler(this.chkBox_CountDown_Second_Unit_CheckedChanged);

                    //设置秒钟为默认选中
                    this.chkBox_CountDown_Second_Unit.Checked = true;

                    //启用事件
                    this.chkBox_CountDown_Second_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Second_Unit_CheckedChanged);
                    // As with minutes, this exit depends only on day, hour and minute being
                    // unchecked, and it leaves secunit_enable unwritten. The forced Checked = true
                    // runs with the handler detached.
                    return;
                }

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }

                // Same type guard as above; any Tag other than a countdown panel ends the handler.
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                //开放或者禁用该项目
                countDownPanel.secunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(second);
                // secunit_enable takes the string form of the flag, while the editors use the bool
                // directly.
                this.txtBox_CountDown_Second_Unit.Enabled = second;
                this.numUpDown_CountDown_Second_Unit.Enabled = second;

                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                // Redraws through the same refresh call as the minute edits, so the canvas matches
                // the new unit set.
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_CountDown_Second_Unit_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the seconds unit label in converted form in secunit_text and redraws the panel,
        /// following the same steps as the minute label handler.
        /// </summary>
        private void txtBox_CountDown_Second_Unit_TextChanged(object sender, EventArgs e)
        {
            try
            { 
                string txt = this.txtBox_CountDown_Second_Unit.Text.Trim();

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                // Converted with YB_Convert_Text_To_HexString, the same way minunit_text is
                // stored.
                countDownPanel.secunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(txt);
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_CountDown_Second_Unit_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Copies the seconds width into sec_width and redraws the panel.
        /// </summary>
        private void numUpDown_CountDown_Second_Unit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A truncating cast from decimal, as for min_width.
                int sec_width = (int)this.numUpDown_CountDown_Second_Unit.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBCountDownPanel))
                {
                    return;
                }
                YBProgram.YBCountDownPanel countDownPanel;
                countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
                countDownPanel.sec_width = sec_width;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCountDownPanel ctrlCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(countDownPanel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref countDownPanel, ctrlCountDownPanel, 1);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlCountDownPanel);

                //更新节点数据
                node.Tag = countDownPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_CountDown_Second_Unit_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Restores blank text from Value, as the minute width box does.
        /// </summary>
        private void numUpDown_CountDown_Second_Unit_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_CountDown_Second_Unit.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_CountDown_Second_Unit.Text = this.numUpDown_CountDown_Second_Unit.Value.ToString();
            }
        }

        /// <summary>
        /// Sets the countdown panel's transparency from the alpha track bar and copies the value
        /// into the alpha spin box. Unlike the handlers above, it has no try block and makes no
        /// refresh call for the design control.
        /// </summary>
        private void trackBar_countdown_alpha_Scroll(object sender, EventArgs e)
        {
            //获取当前的进度条值
            int value = this.trackBar_countdown_alpha.Value;

            //判断当前选择的项目可用
            bool exist = YB_Check_Control_Exists();
            if (exist == false)
            {
                return;
            }
            TreeNode node;
            node = this.g_YB_Program_TreeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (!(node.Tag is YBProgram.YBCountDownPanel))
            {
                return;
            }
            YBProgram.YBCountDownPanel countDownPanel;
            countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
            // The control value is treated as a percentage and scaled so that 100 maps to 255,
            // truncating the result. For example, 100 gives 255, 50 gives 127.5 and stores 127,
            // and 0 gives 0.
            countDownPanel.transparency = (int)((value / 100.0) * 255);

            //更新节点数据
            node.Tag = countDownPanel;
            // The spin box is updated with its ValueChanged handler detached, because that handler
            // would otherwise run, redo the conversion and write the track bar back. The value
            // must lie within the spin box's Minimum and Maximum, or the assignment throws
            // ArgumentOutOfRangeException.
            this.numUpDown_countdown_alpha.ValueChanged -= numUpDown_countdown_alpha_ValueChanged;
            this.numUpDown_countdown_alpha.Value = value;
            this.numUpDown_countdown_alpha.ValueChanged += numUpDown_countdown_alpha_ValueChanged;
            {
                // The unsaved flag and the change notification run after the spin box is synced;
                // the extra braces only form a block.
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
        }

        /// <summary>
        /// Counterpart of the track bar handler. It uses the same percentage-to-255 conversion and
        /// then copies the value into the track bar.
        /// </summary>
        private void numUpDown_countdown_alpha_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)this.numUpDown_countdown_alpha.Value;

            //判断当前选择的项目可用
            bool exist = YB_Check_Control_Exists();
            if (exist == false)
            {
                return;
            }
            TreeNode node;
            node = this.g_YB_Program_TreeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (!(node.Tag is YBProgram.YBCountDownPanel))
            {
                return;
            }
            YBProgram.YBCountDownPanel countDownPanel;
            countDownPanel = (YBProgram.YBCountDownPanel)node.Tag;
            // Same formula as the track bar: 20 gives 51.0, stored as 51.
            countDownPanel.transparency = (int)((value / 100.0) * 255);

            //更新节点数据
            node.Tag = countDownPanel;
            // The track bar's Scroll handler is detached around the assignment. TrackBar.Value
            // also throws ArgumentOutOfRangeException outside its Minimum and Maximum.
            this.trackBar_countdown_alpha.Scroll -= trackBar_countdown_alpha_Scroll;
            this.trackBar_countdown_alpha.Value = value;
            this.trackBar_countdown_alpha.Scroll += trackBar_countdown_alpha_Scroll;
            {
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
        }

        /// <summary>
        /// Restores blank text from Value so the alpha box never stays empty.
        /// </summary>
        private void numUpDown_countdown_alpha_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_countdown_alpha.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_countdown_alpha.Text = this.numUpDown_countdown_alpha.Value.ToString();
            }
        }
        #endregion

        #region FmMain 电子农历
        /// <summary>
        /// Renames the lunar panel. The trimmed text becomes both the model's name and the tree
        /// node's caption, and there is no refresh call for the design control.
        /// </summary>
        private void txtBox_Lunar_Name_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string txt = this.txtBox_Lunar_Name.Text.Trim();

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                // YBLuarPanel is the model type for this group of handlers; nodes of any other
                // type are skipped.
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                lunarPanel.name = txt;
                // Keeps the tree caption in step with the model's name as each character is typed.
                node.Text = lunarPanel.name;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_Lunar_Name_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Moves the lunar panel horizontally after checking that it still fits: the new x plus the
        /// stored width must not exceed the X spin box's Maximum.
        /// </summary>
        private void numUpDown_Lunar_X_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int x = (int)this.numUpDown_Lunar_X.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                // Bounds check in model units. For example, with Maximum 256 and w 64, x 200 gives
                // 264 > 256, so the box is set back to the stored x and nothing else changes,
                // while x 192 gives exactly 256 and is accepted.
                if ((x + lunarPanel.w) > (int)this.numUpDown_Lunar_X.Maximum)
                {
                    // The reset runs with this handler detached. Otherwise, assigning Value would
                    // raise ValueChanged and run this method again with the old x.
                    this.numUpDown_Lunar_X.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_X_ValueChanged);
                    this.numUpDown_Lunar_X.Value = lunarPanel.x;
                    this.numUpDown_Lunar_X.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_X_ValueChanged);
                    return;
                }
                // The model is moved only after the check passes.
                lunarPanel.x = x;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                // The canvas control is placed in scaled units, model x times
                // g_yb_design_zoom_times, truncated. For example, x 3 at zoom 1.5 gives 4.5, so
                // YB_X is 4.
                ctrlLunarPanel.YB_X = (int)(x * this.g_yb_design_zoom_times);
                // The X, Y and height handlers pass 0 as the second refresh argument; the width,
                // font name, font size and line mode handlers pass 1.
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0, ctrlLunarPanel);
                // Design focus is moved to the lunar control after each accepted move.
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);


                //更新节点数据
                node.Tag = lunarPanel;
                // The node is flagged changed only for accepted moves; a rejected x returned
                // earlier without touching the saved flag.
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Lunar_X_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Restores the text from Value if the X box is emptied.
        /// </summary>
        private void numUpDown_Lunar_X_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_Lunar_X.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_Lunar_X.Text = this.numUpDown_Lunar_X.Value.ToString();
            }
        }
        /// <summary>
        /// Moves the panel vertically. The new y plus the stored height must stay within the Y spin
        /// box's Maximum.
        /// </summary>
        private void numUpDown_Lunar_Y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int y = (int)this.numUpDown_Lunar_Y.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                // For example, with Maximum 128 and h 32, y 100 gives 132 > 128 and is rejected,
                // while y 96 gives 128 and is kept.
                if ((y + lunarPanel.h) > (int)this.numUpDown_Lunar_Y.Maximum)
                {
                    // Reverted with the handler detached, so it does not run again with the old y.
                    this.numUpDown_Lunar_Y.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Y_ValueChanged);
                    this.numUpDown_Lunar_Y.Value = lunarPanel.y;
                    this.numUpDown_Lunar_Y.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Y_ValueChanged);
                    return;
                }
                lunarPanel.y = y;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                // YB_Y is the zoomed canvas coordinate, truncated to int like YB_X.
                ctrlLunarPanel.YB_Y = (int)(y * this.g_yb_design_zoom_times);
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0, ctrlLunarPanel);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Lunar_Y_ValueChanged", ex.Message);
            }
        }
        private void numUpDown_Lunar_Y_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_Lunar_Y.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_Lunar_Y.Text = this.numUpDown_Lunar_Y.Value.ToString();
            }
        }

        /// <summary>
        /// Resizes the panel's width. The stored x plus the new width must not exceed the width
        /// spin box's own Maximum.
        /// </summary>
        private void numUpDown_Lunar_Width_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int width = (int)this.numUpDown_Lunar_Width.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                // For example, with x 40 and Maximum 256, width 220 gives 260 and the box reverts
                // to the stored w, while width 216 gives 256 and is kept.
                if ((width + lunarPanel.x) > (int)this.numUpDown_Lunar_Width.Maximum)
                {
                    this.numUpDown_Lunar_Width.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Width_ValueChanged);
                    this.numUpDown_Lunar_Width.Value = lunarPanel.w;
                    this.numUpDown_Lunar_Width.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Width_ValueChanged);
                    return;
                }
                lunarPanel.w = width;

                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                // Width is scaled to the canvas like position: 64 at zoom 2 gives YB_W 128.
                ctrlLunarPanel.YB_W = (int)(width * this.g_yb_design_zoom_times);
                // This refresh passes 1, unlike the X, Y and height handlers, which pass 0.
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 1, ctrlLunarPanel);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Lunar_Width_ValueChanged", ex.Message);
            }
        }
        private void numUpDown_Lunar_Width_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_Lunar_Width.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_Lunar_Width.Text = this.numUpDown_Lunar_Width.Value.ToString();
            }
        }
        /// <summary>
        /// Resizes height under the rule that y plus height must not exceed the height spin box's
        /// Maximum.
        /// </summary>
        private void numUpDown_Lunar_Height_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int height = (int)this.numUpDown_Lunar_Height.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                // The same check as for width, on the vertical axis. A rejected value puts the
                // stored h back into the box with the handler detached.
                if ((height + lunarPanel.y) > (int)this.numUpDown_Lunar_Height.Maximum)
                {
                    this.numUpDown_Lunar_Height.ValueChanged -= new System.EventHandler(this.numUpDown_Lunar_Height_ValueChanged);
                    this.numUpDown_Lunar_Height.Value = lunarPanel.h;
                    this.numUpDown_Lunar_Height.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Height_ValueChanged);
                    return;
                }
                lunarPanel.h = height;

                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                // YB_H is height times the zoom factor, truncated.
                ctrlLunarPanel.YB_H = (int)(height * this.g_yb_design_zoom_times);
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0, ctrlLunarPanel);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Lunar_Height_ValueChanged", ex.Message);
            }
        }
        private void numUpDown_Lunar_Height_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_Lunar_Height.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_Lunar_Height.Text = this.numUpDown_Lunar_Height.Value.ToString();
            }
        }
        /// <summary>
        /// Selects single-line text for the lunar panel by setting text_multiline to "0".
        /// </summary>
        private void rdoButn_Luar_Single_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool check = this.rdoButn_Luar_Single.Checked;
                // When the selection moves between radio buttons, CheckedChanged fires both on the
                // button being cleared and on the one being set. Returning when unchecked lets
                // only the newly chosen button write the model.
                if (check == false)
                {
                    return;
                }

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                // The mode is kept as a string flag, "0" here and "1" from the multiline button.
                // The refresh that follows uses the two-argument overload, with no design control
                // lookup and no focus change.
                lunarPanel.text_multiline = "0";

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 1);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "rdoButn_Luar_Single_CheckedChanged", ex.Message);
            }
        }

        /// <summary>
        /// Selects multi-line text by setting text_multiline to "1", with the same unchecked-exit
        /// rule as the single-line button.
        /// </summary>
        private void rdoBtn_Luar_Multiline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool check = this.rdoBtn_Luar_Multiline.Checked;
                if (check == false)
                {
                    return;
                }

                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                // Followed by the two-argument refresh, so no canvas control is looked up and
                // design focus is not moved here.
                lunarPanel.text_multiline = "1";

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 1);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "rdoBtn_Luar_Multiline_CheckedChanged", ex.Message);
            }

        }

        /// <summary>
        /// Stores the chosen font as both its list index and its displayed name, then redraws the
        /// panel on the canvas.
        /// </summary>
        private void comboBox_Luar_FontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBox_Luar_FontName.SelectedIndex;
                // If no item is selected, SelectedItem is null and ToString throws
                // NullReferenceException, which the catch below logs. This happens before any of
                // the guards run.
                string fontName = this.comboBox_Luar_FontName.SelectedItem.ToString();
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                // Index and name are saved together; the index follows the combo box's item order
                // at the moment of selection.
                lunarPanel.font_name_index = index;
                lunarPanel.font_name = fontName;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 1, ctrlLunarPanel);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Luar_FontName_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Sets font_size from the spin box, truncating the decimal Value, and redraws the panel on
        /// the canvas.
        /// </summary>
        private void numUpDown_Luar_FontSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int fontSize = (int)this.numUpDown_Luar_FontSize.Value;
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;
                // The new size is written before the refresh, so the redraw uses it.
                lunarPanel.font_size = fontSize;
                //重新显示控件
                YBUIDesignControl_v2.YBDesignCtrlLuarPanel ctrlLunarPanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(lunarPanel.csGuid);
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 1, ctrlLunarPanel);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(ctrlLunarPanel);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Luar_FontSize_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Restores blank text from Value, as the other spin boxes do.
        /// </summary>
        private void numUpDown_Luar_FontSize_TextChanged(object sender, EventArgs e)
        {
            string txt = this.numUpDown_Luar_FontSize.Text.Trim();
            if (txt == "")
            {
                this.numUpDown_Luar_FontSize.Text = this.numUpDown_Luar_FontSize.Value.ToString();
            }
        }

        /// <summary>
        /// Toggles bold on the lunar panel's text.
        /// </summary>
        private void btn_Luar_Bold_Click(object sender, EventArgs e)
        {
            try
            {
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                //切换字体是否加粗
                if (lunarPanel.font_bold == "0")
                {
                    // font_bold is a string flag: "0" becomes "1" and "1" becomes "0". Any other
                    // value matches neither branch and is left as it is, yet the panel is still
                    // refreshed and the program is marked changed.
                    lunarPanel.font_bold = "1";
                }
                else if (lunarPanel.font_bold == "1")
                {
                    lunarPanel.font_bold = "0";
                }

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0);

                //更新节点数据
                node.Tag = lunarPanel;
                // Bold, italic, underline and alignment refresh with the two-argument call and 0,
                // without a design control lookup or a focus change.
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Luar_Bold_Click", ex.Message);
            }
        }

        /// <summary>
        /// Toggles italic the same way bold is toggled, using font_italic.
        /// </summary>
        private void btn_Luar_Italic_Click(object sender, EventArgs e)
        {
            try
            {
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                //切换字体是否斜体
                if (lunarPanel.font_italic == "0")
                {
                    // Flips "0" to "1"; the else-if branch flips "1" back, and any other value
                    // stays as it is.
                    lunarPanel.font_italic = "1";
                }
                else if (lunarPanel.font_italic == "1")
                {
                    lunarPanel.font_italic = "0";
                }

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Luar_Italic_Click", ex.Message);
            }
        }

        /// <summary>
        /// Toggles underline through font_underline with the same two-state rule.
        /// </summary>
        private void btn_Luar_Underline_Click(object sender, EventArgs e)
        {
            try
            {
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                //切换字体是否添加下划线
                if (lunarPanel.font_underline == "0")
                {
                    // The "0" to "1" branch; the else-if covers the reverse, so each click
                    // alternates the flag.
                    lunarPanel.font_underline = "1";
                }
                else if (lunarPanel.font_underline == "1")
                {
                    lunarPanel.font_underline = "0";
                }

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0);

                //更新节点数据
                node.Tag = lunarPanel;
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Luar_Underline_Click", ex.Message);
            }
        }

        /// <summary>
        /// Sets left alignment by writing "0" to font_align. Unlike the style buttons it does not
        /// toggle, so repeated clicks keep it at "0".
        /// </summary>
        private void btn_Luar_AlignLeft_Click(object sender, EventArgs e)
        {
            try
            {
                //判断当前选择的项目可用
                bool exist = YB_Check_Control_Exists();
                if (exist == false)
                {
                    return;
                }
                TreeNode node;
                node = this.g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (!(node.Tag is YBProgram.YBLuarPanel))
                {
                    return;
                }
                YBProgram.YBLuarPanel lunarPanel;
                lunarPanel = (YBProgram.YBLuarPanel)node.Tag;

                //设置字体靠左对齐
                lunarPanel.font_align = "0"; 

                //重新显示控件
                YB_FmMain_Refresh_LuarPanel(ref lunarPanel, 0);

                //更新节点数据
                node.Tag = lunarPanel;
                // The program is marked changed on every click, even when font_align was already
                // "0".
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(node);

            }
            catch (Exception ex)
            {
                // Logged like the other lunar handlers, with the handler's own name as the
                // location.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Luar_AlignLeft_Click", ex.Message);
            }
        }
        #endregion
    }
}
