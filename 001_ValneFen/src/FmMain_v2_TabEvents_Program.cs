/*
 * Event handlers for the main form's program and picture property panels. Each handler reads one
 * control and writes its value into the YBProgram or YBPicture held in the Tag of
 * g_YB_Program_TreeView's selected node, then clears g_yb_program_saved; many also call
 * YB_Update_Program_Changed with that node. Picture position and size edits are also scaled by
 * g_yb_design_zoom_times and pushed to the design-surface control that shares the picture's
 * csGuid, and some of them redraw the preview from listBox_pic. Every handler first checks that
 * the tree view exists, that a node is selected and that its Tag has the expected type, and does
 * nothing to the model when a check fails. Small helper methods enable or grey out the controls
 * that belong to a checkbox or radio button.
 */
using System;
using System.Windows.Forms;
using System.Text;



using FtpClient;
using ValneFen.YBProgram;

using YBUIDesignControl_v2;


namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Shows a 0–255 light-panel alpha as a 0–100 percent in both the track bar and the numeric
        /// box. Worked example: alpha 128 gives 128 / 255.0 * 100.0 ≈ 50.2, and the int cast
        /// truncates it to 50; 255 gives 100 and 0 gives 0. Both setters throw
        /// ArgumentOutOfRangeException if the percent falls outside the control's Minimum..Maximum,
        /// so callers must pass a value that maps into those ranges.
        /// </summary>
        private void YB_Reset_LightPanel_Alpha_value(int alpha)
        {
            // Both change handlers are detached first so that the two programmatic Value writes
            // below do not run them and feed the value back as if the user had changed it.
            // Removing works with a new delegate because delegates compare equal when their target
            // and method match.
            this.trackBar_LightPanel_Alpha.Scroll -= new System.EventHandler(this.trackBar_LightPanel_Alpha_Scroll);
            this.numUpDown_LightPanel_Alpha_value.ValueChanged -= new System.EventHandler(this.numUpDown_LightPanel_Alpha_value_ValueChanged);

            trackBar_LightPanel_Alpha.Value = (int)(alpha / 255.0 * 100.0);
            numUpDown_LightPanel_Alpha_value.Value = (int)(alpha / 255.0 * 100.0);
            // Handlers are reattached only after both controls hold the new value, so later user
            // edits are handled as usual.
            this.trackBar_LightPanel_Alpha.Scroll += new System.EventHandler(this.trackBar_LightPanel_Alpha_Scroll);
            this.numUpDown_LightPanel_Alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_LightPanel_Alpha_value_ValueChanged);

        }


        #region Program

        /// <summary>
        /// Guard used by every handler below: it returns false while g_YB_Program_TreeView is null,
        /// so no handler reads SelectedNode from a tree that is not there.
        /// </summary>
        private bool YB_Check_Control_Exists()
        {
            if (g_YB_Program_TreeView == null)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Renames the selected program. The name is trimmed, and the tree node's caption is
        /// updated to match so the tree and the model agree.
        /// </summary>
        private void txtBox_program_ProgramName_TextChanged(object sender, EventArgs e)
        {
            string progname = txtBox_program_ProgramName.Text.Trim();
            // An empty or all-whitespace name is ignored and the previous name is kept, so a
            // program never ends up with a blank name or a blank tree caption.
            if (progname == "")
            {
                return;
            }

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            // The selected node may hold a picture or another item type; only a YBProgram Tag is
            // renamed here.
            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.soft_name = progname;
                selectedNode.Text = program.soft_name;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Runs for the radio button both when it becomes checked and when it becomes unchecked.
        /// The enable helper runs in both cases so the order-play count box greys out when the
        /// other mode is chosen, but the model is written only when this button becomes checked.
        /// </summary>
        private void radioBtn_program_OrderPlay_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = radioBtn_program_OrderPlay.Checked;
            YB_FmMain_Set_Program_OrderPlay_Enable(enable);

            if (enable == true)
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }

                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                if (selectedNode == null)
                {
                    return;
                }


                if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    // play_mode 1 marks order play; the play-time radio button's handler writes 0.
                    // Only one of the two handlers writes on each switch, because only one button
                    // becomes checked.
                    program.play_mode = 1;

                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(selectedNode);
                }
            }
        }

        /// <summary>
        /// Stores the order-play count. The decimal Value is cast to uint, so any fractional part
        /// is dropped.
        /// </summary>
        private void numUpDown_program_OderPlay_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.play_time = (uint)numUpDown_program_OderPlay.Value;
                
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// When the user clears the box, the text is set back to the current Value. Clearing the
        /// text does not change Value, so the box keeps showing the number the model holds rather
        /// than going blank.
        /// </summary>
        private void numUpDown_program_OderPlay_TextChanged(object sender, EventArgs e)
        {
            string timeStr = numUpDown_program_OderPlay.Text.Trim();
            
            if(timeStr == "")
            {
                numUpDown_program_OderPlay.Text = numUpDown_program_OderPlay.Value.ToString();
            }
        }

        /// <summary>
        /// Greys out or enables the order-play count box and its label together.
        /// </summary>
        private void YB_FmMain_Set_Program_OrderPlay_Enable(bool enable)
        {
            numUpDown_program_OderPlay.Enabled = enable;
            lab_program_times.Enabled = enable;
        }

        /// <summary>
        /// Same pattern as the order-play radio button: controls follow the checked state, and only
        /// the newly checked button writes play_mode, here 0.
        /// </summary>
        private void radioBtn_program_PlayTime_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = radioBtn_program_PlayTime.Checked;
            YB_FmMain_Set_Program_PlayTime_Enable(enable);

            if (enable == true)
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }

                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                if (selectedNode == null)
                {
                    return;
                }
                if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.play_mode = 0;


                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(selectedNode);
                }
            }
        }

        /// <summary>
        /// Stores the per-program play time from the numeric box. The cast to int drops any
        /// fractional part of the decimal Value.
        /// </summary>
        private void numUpDown_program_PlayTime_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.play_second = (int)numUpDown_program_PlayTime.Value;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Puts the current Value back into the text when the box is cleared, so it never shows
        /// empty.
        /// </summary>
        private void numUpDown_program_PlayTime_TextChanged(object sender, EventArgs e)
        {
            string playTimeStr = numUpDown_program_PlayTime.Text.Trim();

            if (playTimeStr == "")
            {
                numUpDown_program_PlayTime.Text = numUpDown_program_PlayTime.Value.ToString();
            }
        }

        /// <summary>
        /// Greys out or enables the play-time box and its label together.
        /// </summary>
        private void YB_FmMain_Set_Program_PlayTime_Enable(bool enable)
        {
            numUpDown_program_PlayTime.Enabled = enable;
            lab_program_second.Enabled = enable;
        }

        /// <summary>
        /// Turns date-range (aging) playback on or off for the selected program. The date pickers
        /// follow the checkbox before the guards run, so they are updated even when no program is
        /// selected. Both branches differ only in the flag written. This handler does not call
        /// YB_Update_Program_Changed.
        /// </summary>
        private void chkBox_program_PlayAging_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = chkBox_program_PlayAging.Checked;
            YB_FmMain_Set_PlayAging_Enable(enable);

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                if(enable == true)
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.playaging_enable = true;
                    this.g_yb_program_saved = false;
                }
                else
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.playaging_enable = false;
                    this.g_yb_program_saved = false;
                }
            }
        }

        /// <summary>
        /// Stores the aging start date as "yyyy-MM-dd". The picker is kept no later than the end
        /// picker.
        /// </summary>
        private void dtPik_program_PlayAging_Start_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }


            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                // Both sides are rebuilt at midnight so only the calendar day is compared. Without
                // this, a start and end on the same day with a later start time would be rejected.
                DateTime startDate = new DateTime(dtPik_program_PlayAging_Start.Value.Year, dtPik_program_PlayAging_Start.Value.Month, dtPik_program_PlayAging_Start.Value.Day, 00, 00, 00);
                DateTime endDate = new DateTime(dtPik_program_PlayAging_End.Value.Year, dtPik_program_PlayAging_End.Value.Month, dtPik_program_PlayAging_End.Value.Day, 00, 00, 00);
                // Example: a start one day after the end makes startDate > endDate. The user is
                // told, and the start picker is set to the end picker's value.
                if (startDate > endDate)
                {
                    DialogResult reTemp = MessageBox.Show(GobalData.allcatalog.GetString("The program starting date for playing can not be larger than the end date!"));
                    // Setting Value raises ValueChanged again, so this handler runs once more. On
                    // that pass the days are equal and the check passes. The assignment below then
                    // stores the corrected start date, both in the nested call and again here.
                    dtPik_program_PlayAging_Start.Value = dtPik_program_PlayAging_End.Value;
                }

                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.aging_start_time = dtPik_program_PlayAging_Start.Value.ToString(@"yyyy-MM-dd");

                this.g_yb_program_saved = false;
                
            }

          
        }

        /// <summary>
        /// Mirror of the start handler: stores the aging end date as "yyyy-MM-dd". An end earlier
        /// than the start is pulled up to the start picker's value.
        /// </summary>
        private void dtPik_program_PlayAging_End_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }


            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                DateTime startDate = new DateTime(dtPik_program_PlayAging_Start.Value.Year, dtPik_program_PlayAging_Start.Value.Month, dtPik_program_PlayAging_Start.Value.Day, 00, 00, 00);
                DateTime endDate = new DateTime(dtPik_program_PlayAging_End.Value.Year, dtPik_program_PlayAging_End.Value.Month, dtPik_program_PlayAging_End.Value.Day, 00, 00, 00);

                if (startDate > endDate)
                {
                    DialogResult reTemp = MessageBox.Show(GobalData.allcatalog.GetString("The program starting date for playing can not be larger than the end date!"));
                    // Here the end picker is moved rather than the start, so the picker the user
                    // just changed is the one corrected. The assignment fires this handler again
                    // with equal days.
                    dtPik_program_PlayAging_End.Value = dtPik_program_PlayAging_Start.Value;
                }

                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.aging_stop_time = dtPik_program_PlayAging_End.Value.ToString(@"yyyy-MM-dd");


                this.g_yb_program_saved = false;

            }


        }

        /// <summary>
        /// Turns time-of-day (period) playback on or off. Like the aging checkbox, it greys out the
        /// period pickers first and only writes playperiod_enable when a program is selected.
        /// </summary>
        private void chkBox_program_PlayPeriod_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = chkBox_program_PlayPeriod.Checked;
            YB_FmMain_Set_PlayPeriod_Enable(enable);

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                if(enable == true)
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.playperiod_enable = true;
                    this.g_yb_program_saved = false;
                }
                else
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.playperiod_enable = false;
                    this.g_yb_program_saved = false;
                }
            }
        }

        /// <summary>
        /// Stores the daily start time as "HH:mm:ss". It is kept no later than the end time.
        /// </summary>
        private void dtPik_program_PlayPeriod_Start_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                // Both times are placed on the same fixed calendar day, so the comparison looks
                // only at hour, minute and second. Example: start 18:00:00 and end 08:30:00 gives
                // startDate > endDate, so the start is reset to 08:30:00.
                DateTime startDate = new DateTime(2100, 01, 01, dtPik_program_PlayPeriod_Start.Value.Hour, dtPik_program_PlayPeriod_Start.Value.Minute, dtPik_program_PlayPeriod_Start.Value.Second);
                DateTime endDate = new DateTime(2100, 01, 01, dtPik_program_PlayPeriod_End.Value.Hour, dtPik_program_PlayPeriod_End.Value.Minute, dtPik_program_PlayPeriod_End.Value.Second);

                if (startDate > endDate)
                {
                    DialogResult reTemp = MessageBox.Show(GobalData.allcatalog.GetString("The program starting time for playing can not be larger than the end time!"));
                    // The start picker takes the end picker's whole value. Only its time part
                    // matters because it is stored formatted as "HH:mm:ss". The assignment
                    // re-enters this handler, and there the two times are equal, so the check
                    // passes.
                    dtPik_program_PlayPeriod_Start.Value = dtPik_program_PlayPeriod_End.Value;
                }

                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.period_ontime = dtPik_program_PlayPeriod_Start.Value.ToString(@"HH:mm:ss");

                this.g_yb_program_saved = false;
                
            }

          
        }

        /// <summary>
        /// Mirror of the start-time handler: stores the daily end time as "HH:mm:ss". An end
        /// earlier than the start is moved to the start time.
        /// </summary>
        private void dtPik_program_PlayPeriod_End_ValueChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                DateTime startDate = new DateTime(2100, 01, 01, dtPik_program_PlayPeriod_Start.Value.Hour, dtPik_program_PlayPeriod_Start.Value.Minute, dtPik_program_PlayPeriod_Start.Value.Second);
                DateTime endDate = new DateTime(2100, 01, 01, dtPik_program_PlayPeriod_End.Value.Hour, dtPik_program_PlayPeriod_End.Value.Minute, dtPik_program_PlayPeriod_End.Value.Second);

                if (startDate > endDate)
                {
                    DialogResult reTemp = MessageBox.Show(GobalData.allcatalog.GetString("The program starting time for playing can not be larger than the end time!"));
                    dtPik_program_PlayPeriod_End.Value = dtPik_program_PlayPeriod_Start.Value;
                }

                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                program.period_offtime = dtPik_program_PlayPeriod_End.Value.ToString(@"HH:mm:ss");
                
                this.g_yb_program_saved = false;

            }
        }


        /// <summary>
        /// Greys out or enables both aging date pickers and their labels together.
        /// </summary>
        private void YB_FmMain_Set_PlayAging_Enable(bool enable)
        {
            lab_program_PlayAging_Start.Enabled = enable;
            lab_program_PlayAging_End.Enabled = enable;
            dtPik_program_PlayAging_Start.Enabled = enable;
            dtPik_program_PlayAging_End.Enabled = enable;
        }

        /// <summary>
        /// Greys out or enables both period time pickers and their labels together.
        /// </summary>
        private void YB_FmMain_Set_PlayPeriod_Enable(bool enable)
        {
            lab_program_playperiod_start.Enabled = enable;
            lab_program_playperiod_end.Enabled = enable;
            dtPik_program_PlayPeriod_Start.Enabled = enable;
            dtPik_program_PlayPeriod_End.Enabled = enable;
        }

        /// <summary>
        /// Turns per-weekday playback on or off. In both branches all seven day flags are copied
        /// from the day checkboxes, so the model's days always match what the disabled checkboxes
        /// still show. Re-enabling then restores the same selection, and only playweek_enable
        /// differs between the branches.
        /// </summary>
        private void chkBox_program_WeekSetup_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = chkBox_program_WeekSetup.Checked;
            YB_FmMain_Set_ChkBox_Week_Status(enable);

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                if(enable == true)
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.week_monday = chkBox_program_Mon.Checked;
                    program.week_tuesday = chkBox_program_Tues.Checked;
                    program.week_wednesday = chkBox_program_Wed.Checked;
                    program.week_thursday = chkBox_program_Thur.Checked;
                    program.week_friday = chkBox_program_Fri.Checked;
                    program.week_saturday = chkBox_program_Sat.Checked;
                    program.week_sunday = chkBox_program_Sun.Checked;
                    program.playweek_enable = true;
                    this.g_yb_program_saved = false;
                }
                else
                {
                    ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                    program.week_monday = chkBox_program_Mon.Checked;
                    program.week_tuesday = chkBox_program_Tues.Checked;
                    program.week_wednesday = chkBox_program_Wed.Checked;
                    program.week_thursday = chkBox_program_Thur.Checked;
                    program.week_friday = chkBox_program_Fri.Checked;
                    program.week_saturday = chkBox_program_Sat.Checked;
                    program.week_sunday = chkBox_program_Sun.Checked;
                    program.playweek_enable = false;
                    this.g_yb_program_saved = false;
                }
            }
        }

        /// <summary>
        /// Each day handler copies one checkbox into its matching week flag. This happens even
        /// while week playback is disabled; the day checkboxes are only greyed out then, and
        /// setting Checked from code still raises this event.
        /// </summary>
        private void chkBox_program_Mon_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }
            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekMonday = chkBox_program_Mon.Checked;
                program.week_monday = weekMonday;


                this.g_yb_program_saved = false;

            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_tuesday.
        /// </summary>
        private void chkBox_program_Tues_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekTuesday = chkBox_program_Tues.Checked;
                program.week_tuesday = weekTuesday;

                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_wednesday.
        /// </summary>
        private void chkBox_program_Wed_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekWednesday = chkBox_program_Wed.Checked;
                program.week_wednesday = weekWednesday;

                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_thursday.
        /// </summary>
        private void chkBox_program_Thur_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekThursday = chkBox_program_Thur.Checked;
                program.week_thursday = weekThursday;


                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_friday.
        /// </summary>
        private void chkBox_program_Fri_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekFriday = chkBox_program_Fri.Checked;
                program.week_friday = weekFriday;


                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_saturday.
        /// </summary>
        private void chkBox_program_Sat_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekSaturday = chkBox_program_Sat.Checked;
                program.week_saturday = weekSaturday;


                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Same as the Monday handler, for week_sunday.
        /// </summary>
        private void chkBox_program_Sun_CheckedChanged(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)(selectedNode.Tag);
                bool weekSunday = chkBox_program_Sun.Checked;
                program.week_sunday = weekSunday;


                this.g_yb_program_saved = false;
            }
        }

        /// <summary>
        /// Greys out or enables all seven weekday checkboxes without changing their Checked state,
        /// so the chosen days survive while week playback is off.
        /// </summary>
        private void YB_FmMain_Set_ChkBox_Week_Status(bool enable)
        {
            chkBox_program_Mon.Enabled = enable;
            chkBox_program_Tues.Enabled = enable;
            chkBox_program_Wed.Enabled = enable;
            chkBox_program_Thur.Enabled = enable;
            chkBox_program_Fri.Enabled = enable;
            chkBox_program_Sat.Enabled = enable;
            chkBox_program_Sun.Enabled = enable;
        }

        #endregion

        #region Picture
        /// <summary>
        /// Renames the selected picture item and its tree node caption. A trimmed empty name is
        /// ignored, as for programs.
        /// </summary>
        private void txtBox_picture_PictureName_TextChanged(object sender, EventArgs e)
        {
            string progname = txtBox_picture_PictureName.Text.Trim();
            if (progname == "")
            {
                return;
            }

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            // Only a YBPicture Tag is renamed; any other selected item leaves the handler without
            // changes.
            if ((selectedNode.Tag is YBPicture) == false)
            {
                return;
            }

            YBPicture pic = (YBPicture)(selectedNode.Tag);
            pic.soft_name = progname;

            selectedNode.Text = pic.soft_name;


            this.g_yb_program_saved = false;
            this.YB_Update_Program_Changed(selectedNode);

        }

        /// <summary>
        /// Moves the picture horizontally. The value is checked against the numeric box's own
        /// Maximum, which bounds the right edge x + w, not just x.
        /// </summary>
        private void numUpDown_pic_x_ValueChanged(object sender, EventArgs e)
        {

            int picX = (int)numUpDown_pic_x.Value;

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }


            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);

                // Example: Maximum 1920, w 400, new x 1600 gives 2000 > 1920. The box is put back
                // to the stored x and nothing else changes. Writing Value raises this event again
                // with the old x, which passes the check if it fit before.
                if (picX + pic.w > numUpDown_pic_x.Maximum)
                {
                    numUpDown_pic_x.Value = pic.x;
                    return;
                }

                // The model keeps unscaled pixel coordinates, and the value is written back into
                // the node's Tag.
                pic.x = picX;
                selectedNode.Tag = pic;


                // The on-screen design control is found by the picture's csGuid. If none is found,
                // the handler returns before the saved flag is cleared, although pic.x has already
                // been updated.
                YBDesignCtrlPicture designpic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (designpic == null)
                {
                    return;
                }
                // The design surface is drawn at g_yb_design_zoom_times. Example: x 100 at zoom
                // 0.5 places the control at 50; the int cast truncates any fraction.
                designpic.YB_X = (int)((double)picX * this.g_yb_design_zoom_times);

                // Focus is re-set on the design control after it is moved.
                this.g_YB_Design_Move_Control.DesignSetControlFocus(designpic);

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);

            }
        }

        /// <summary>
        /// Restores the shown x from Value when the user clears the box.
        /// </summary>
        private void numUpDown_pic_x_TextChanged(object sender, EventArgs e)
        {
            string xStr = numUpDown_pic_x.Text.Trim();
            if (xStr == "")
            {
                numUpDown_pic_x.Text = numUpDown_pic_x.Value.ToString();
            }
        }

        /// <summary>
        /// Vertical counterpart of the x handler: the bottom edge y + h must not exceed the box's
        /// Maximum. Otherwise the box is reverted to the stored y and the handler returns.
        /// </summary>
        private void numUpDown_pic_y_ValueChanged(object sender, EventArgs e)
        {
            int picY = (int)numUpDown_pic_y.Value;

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);

                if (picY + pic.h > numUpDown_pic_y.Maximum)
                {
                    numUpDown_pic_y.Value = pic.y;
                    return;
                }

                pic.y = picY;
                selectedNode.Tag = pic;


                YBDesignCtrlPicture designpic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (designpic == null)
                {
                    return;
                }
                // The model keeps unscaled y and the design control receives y times the zoom
                // factor, truncated to int.
                designpic.YB_Y = (int)((double)picY * this.g_yb_design_zoom_times);

                this.g_YB_Design_Move_Control.DesignSetControlFocus(designpic);

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);

            }
        }

        /// <summary>
        /// Restores the shown y from Value when the user clears the box.
        /// </summary>
        private void numUpDown_pic_y_TextChanged(object sender, EventArgs e)
        {
            string yStr = numUpDown_pic_y.Text.Trim();
            if (yStr == "")
            {
                numUpDown_pic_y.Text = numUpDown_pic_y.Value.ToString();
            }
        }

        /// <summary>
        /// Changes the picture width. The right edge x + w is bounded by this box's Maximum, and an
        /// oversize value is reverted to the stored width.
        /// </summary>
        private void numUpDown_pic_width_ValueChanged(object sender, EventArgs e)
        {
            int picW = (int)numUpDown_pic_width.Value;

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);

                if (picW + pic.x > numUpDown_pic_width.Maximum)
                {
                    numUpDown_pic_width.Value = pic.w;
                    return;
                }

                pic.w = picW;
                selectedNode.Tag = pic;

                YBDesignCtrlPicture designpic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (designpic == null)
                {
                    return;
                }
                // The design control's width is the model width scaled by the zoom factor,
                // truncated to int.
                designpic.YB_W = (int)((double)picW * this.g_yb_design_zoom_times);

                this.g_YB_Design_Move_Control.DesignSetControlFocus(designpic);
                // After a resize the preview of the file selected in listBox_pic is redrawn. The
                // list box's Tag is read as a string array whose entries line up with the list
                // items by index.
                if (this.listBox_pic != null)
                {
                    if (this.listBox_pic.SelectedItem != null)
                    {
                        int sindex = this.listBox_pic.SelectedIndex;
                        string[] strArr = (string[])(this.listBox_pic.Tag);

                        string file = strArr[sindex];
                        this.YB_FmMain_Display_Preview_Pic(file);
                    }
                }
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Restores the shown width from Value when the user clears the box.
        /// </summary>
        private void numUpDown_pic_width_TextChanged(object sender, EventArgs e)
        {
            string widthStr = numUpDown_pic_width.Text.Trim();
            if (widthStr == "")
            {
                numUpDown_pic_width.Text = numUpDown_pic_width.Value.ToString();
            }
        }

        /// <summary>
        /// Changes the picture height. The bottom edge y + h is bounded by this box's Maximum, and
        /// an oversize value is reverted to the stored height.
        /// </summary>
        private void numUpDown_pic_height_ValueChanged(object sender, EventArgs e)
        {

            int picH = (int)numUpDown_pic_height.Value;

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }


            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);
                if (picH + pic.y > numUpDown_pic_height.Maximum)
                {
                    numUpDown_pic_height.Value = pic.h;
                    return;
                }

                pic.h = picH;
                selectedNode.Tag = pic;

                YBDesignCtrlPicture designpic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (designpic == null)
                {
                    return;
                }
                // The design control's height is the model height scaled by the zoom factor,
                // truncated to int.
                designpic.YB_H = (int)((double)picH * this.g_yb_design_zoom_times);

                this.g_YB_Design_Move_Control.DesignSetControlFocus(designpic);
                // As with width, the preview is redrawn for the list item currently selected,
                // using the file path at the same index in the list box's Tag array.
                if (this.listBox_pic != null)
                {
                    if (this.listBox_pic.SelectedItem != null)
                    {
                        int sindex = this.listBox_pic.SelectedIndex;
                        string[] strArr = (string[])(this.listBox_pic.Tag);

                        string file = strArr[sindex];
                        this.YB_FmMain_Display_Preview_Pic(file);
                    }
                }

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Restores the shown height from Value when the user clears the box.
        /// </summary>
        private void numUpDown_pic_height_TextChanged(object sender, EventArgs e)
        {
            string heightStr = numUpDown_pic_height.Text.Trim();
            if (heightStr == "")
            {
                numUpDown_pic_height.Text = numUpDown_pic_height.Value.ToString();
            }
        }

        /// <summary>
        /// Takes a 0–100 percent from the numeric box, stores it as 0–255 in pic.transparency, and
        /// moves the alpha track bar to the same percent.
        /// </summary>
        private void numeUpDown_pic_alpha_ValueChanged(object sender, EventArgs e)
        {
            int alpha = (int)numeUpDown_pic_alpha.Value;
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);
                // Example: 50 percent gives 50 / 100.0 * 255.0 = 127.5, stored as 127 after
                // truncation; 100 gives 255.
                pic.transparency = (int)((double)alpha / 100.0 * 255.0);  // 0-255

                selectedNode.Tag = pic;
                
                // The track bar's Scroll handler is detached while its Value is set from here,
                // then reattached, so that setting the bar does not run it.
                trackBar_pic_alpha.Scroll -= new System.EventHandler(trackBar_pic_alpha_Scroll);
                trackBar_pic_alpha.Value = alpha;
                trackBar_pic_alpha.Scroll += new System.EventHandler(trackBar_pic_alpha_Scroll);

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Restores the shown alpha from Value when the user clears the box.
        /// </summary>
        private void numeUpDown_pic_alpha_TextChanged(object sender, EventArgs e)
        {
            string alphaStr = numeUpDown_pic_alpha.Text.Trim();
            if (alphaStr == "")
            {
                numeUpDown_pic_alpha.Text = numeUpDown_pic_alpha.Value.ToString();
            }
        }


        /// <summary>
        /// Second percent box for the same pic.transparency field, using the same 0–100 to 0–255
        /// conversion. Unlike the alpha box it leaves the track bar unchanged.
        /// </summary>
        private void numUpDown_pic_Transparency_ValueChanged(object sender, EventArgs e)
        {
            int transparency = (int)numUpDown_pic_Transparency.Value;
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);
                pic.transparency = (int)((double)transparency / 100.0 * 255.0);
                selectedNode.Tag = pic;
               
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }

        /// <summary>
        /// Restores the shown transparency from Value when the user clears the box.
        /// </summary>
        private void numUpDown_pic_Transparency_TextChanged(object sender, EventArgs e)
        {
            string alphaStr = numUpDown_pic_Transparency.Text.Trim();
            if (alphaStr == "")
            {
                numUpDown_pic_Transparency.Text = numUpDown_pic_Transparency.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the chosen stretch style as the combo box's raw SelectedIndex, so the model value
        /// depends on the order of the combo items. If the selection is cleared, -1 is stored.
        /// </summary>
        private void combox_pic_stretchstyle_SelectedIndexChanged(object sender, EventArgs e)
        {

            int picstretch = (int)combox_pic_stretchstyle.SelectedIndex;

            if (YB_Check_Control_Exists() == false)
            {
                return;
            }

            TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)(selectedNode.Tag);
                pic.stretchimagestyle = picstretch;

                selectedNode.Tag = pic;
                // The preview of the file selected in listBox_pic is redrawn after the style
                // change, using the same index into the list box's Tag array as the width and
                // height handlers.
                if (this.listBox_pic != null)
                {
                    if (this.listBox_pic.SelectedItem != null)
                    {
                        int sindex = this.listBox_pic.SelectedIndex;
                        string[] strArr = (string[])(this.listBox_pic.Tag);

                        string file = strArr[sindex];
                        this.YB_FmMain_Display_Preview_Pic(file);
                    }
                }
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(selectedNode);
            }
        }
        #endregion
    }
}
