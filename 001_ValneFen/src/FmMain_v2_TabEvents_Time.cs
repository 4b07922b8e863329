/*
 * Event handlers of the main form that copy edits made in the property controls into the item
 * stored in the Tag of the program tree's selected node. Most handlers take the same path:
 * YB_Check_Control_Exists as a guard, then SelectedNode, then a type check on the Tag (YBVideo for
 * the alpha pair, YBTimePanel elsewhere), then the field write. After that, most time panel
 * handlers call YB_FmMain_Refresh_TimePanel and keep the returned units and size. Handlers that
 * change the item clear g_yb_program_saved and call YB_Update_Program_Changed with the node. The
 * position handlers also move the matching design-surface control, scaled by
 * g_yb_design_zoom_times. The paired TextChanged handlers put the current value back when a
 * numeric box is emptied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter 
    {
        /// <summary>
        /// Applies the alpha slider (0 to 100) to the selected video item's transparency and
        /// mirrors the value into the paired numeric box, which has its own handler doing the same
        /// in reverse.
        /// </summary>
        private void trackBar_video_alpha_Scroll(object sender, EventArgs e)
        {
            // The value is read before the guards, so it is taken even when no video is selected;
            // it is only used once every guard passes.
            int alpha_value = trackBar_video_alpha.Value;

            if (!YB_Check_Control_Exists())
            {
                return;
            }

            TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
            if (tn_selected == null)
            {
                return;
            }
            // Any other item kind, such as a time panel, leaves this slider without effect on the
            // model.
            if (!(tn_selected.Tag is ValneFen.YBProgram.YBVideo))
            {
                return;
            }

            ValneFen.YBProgram.YBVideo v_selected = (ValneFen.YBProgram.YBVideo)(tn_selected.Tag);

            // Rescales percent to the 0 to 255 range, truncating toward zero. For example, 50
            // gives 50 / 100 * 255 = 127.5, stored as 127; 100 gives 255 and 0 gives 0.
            v_selected.transparency = (int)((double)alpha_value / 100.0 * 255.0);

            tn_selected.Tag = v_selected;

            // The partner handler is detached while its value is set, so the assignment's
            // ValueChanged does not re-enter and repeat the write, the unsaved flag and the change
            // notification; it is reattached right after.
            numUpDown_video_alpha.ValueChanged -= numUpDown_video_alpha_ValueChanged;
            numUpDown_video_alpha.Value = alpha_value;
            numUpDown_video_alpha.ValueChanged += numUpDown_video_alpha_ValueChanged;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(tn_selected);
        }

        /// <summary>
        /// Numeric counterpart of the alpha slider: same percent-to-0..255 conversion, with the
        /// slider updated to match.
        /// </summary>
        private void numUpDown_video_alpha_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal; the cast to int drops any fraction before the
            // percent is converted.
            int alpha_value = (int)numUpDown_video_alpha.Value;

            if (!YB_Check_Control_Exists())
            {
                return;
            }

            TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
            if (tn_selected == null)
            {
                return;
            }
            if (!(tn_selected.Tag is ValneFen.YBProgram.YBVideo))
            {
                return;
            }

            ValneFen.YBProgram.YBVideo v_selected = (ValneFen.YBProgram.YBVideo)(tn_selected.Tag);

            // Same formula as the slider handler. For example, 20 becomes 20 / 100 * 255 = 51.
            v_selected.transparency = (int)((double)alpha_value / 100.0 * 255.0);

            tn_selected.Tag = v_selected;


            // Scroll is detached while the slider value is set, so this update cannot loop back
            // into trackBar_video_alpha_Scroll and apply the value a second time.
            trackBar_video_alpha.Scroll -= trackBar_video_alpha_Scroll;
            trackBar_video_alpha.Value = alpha_value;
            trackBar_video_alpha.Scroll += trackBar_video_alpha_Scroll;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(tn_selected);
        }

        /// <summary>
        /// Restores the displayed text when the user clears the box, so the field never stays blank
        /// while Value still holds the last number.
        /// </summary>
        private void numUpDown_video_alpha_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_video_alpha.Text.Trim();
            // Trim makes a whitespace-only entry count as empty too.
            if (s_No.Equals(""))
            {
                numUpDown_video_alpha.Text = numUpDown_video_alpha.Value.ToString();
            }
        }


        /// <summary>
        /// Renames the selected time panel and keeps the tree node caption in step with the stored
        /// name.
        /// </summary>
        private void txtBox_Time_PanelName_TextChanged(object sender, EventArgs e)
        {
            string s_StagelName = txtBox_Time_PanelName.Text.Trim();
            // An empty or all-blank name is ignored, so the panel keeps its previous name while
            // the box is being cleared and retyped.
            if (s_StagelName.Equals(""))
            {
                return;
            }

            if (!YB_Check_Control_Exists())
            {
                return;
            }

            TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
            if (tn_selected == null)
            {
                return;
            }
            if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
            {
                return;
            }

            ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);
            tp_selected.soft_name = s_StagelName;

            // The node caption is taken from soft_name after the write, so the tree and the model
            // show the same trimmed text.
            tn_selected.Text = tp_selected.soft_name;

           
            g_yb_program_saved = false;
            YB_Update_Program_Changed(tn_selected);
        }

        /// <summary>
        /// Moves the selected time panel horizontally, rejecting positions that would push its
        /// right edge past the control's Maximum.
        /// </summary>
        private void numUpDown_TimePanel_X_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The model stores unscaled coordinates; only the design control gets the zoomed
                // value further down.
                int i_X = (int)numUpDown_TimePanel_X.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected  = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The limit is the X box's own Maximum, applied to x plus the panel width. For
                // example, with Maximum 128 and w 64, entering 70 gives 134 > 128, so the box
                // reverts to the stored x and nothing changes.
                if (i_X + tp_selected.w > numUpDown_TimePanel_X.Maximum)
                {
                    // Setting Value raises ValueChanged again with the old x, so this handler runs
                    // once more with that value before the outer call returns.
                    numUpDown_TimePanel_X.Value = tp_selected.x;
                    return;
                }
                tp_selected.x = i_X;

                tn_selected.Tag = tp_selected;

                // The design control is looked up by the panel's csGuid, the link between the
                // model item and its drawn control.
                YBUIDesignControl_v2.YBDesignCtrlTimePanel tpControl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tp_selected.csGuid);
                if ((object)tpControl == null)
                {
                    // When no design control matches, the model already holds the new x but the
                    // unsaved flag and change notification below are skipped.
                    return;
                }

                // Scales model units to design-surface pixels and truncates. For example, x 10 at
                // zoom 2 gives 20, and x 5 at zoom 1.5 gives 7.5, placed at 7.
                tpControl.YB_X = (int)(i_X * g_yb_design_zoom_times);

                // Moves the design surface's focus to the panel that was just repositioned.
                g_YB_Design_Move_Control.DesignSetControlFocus((Control)tpControl);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                // Failures are only logged, with the form and handler names and the exception
                // message; nothing is rethrown, so the form keeps running.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_TimePanel_X_ValueChanged", ex.Message);
            }

        }

        /// <summary>
        /// Refills the X box with its current Value when its text is cleared.
        /// </summary>
        private void numUpDown_TimePanel_X_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_TimePanel_X.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_TimePanel_X.Text = numUpDown_TimePanel_X.Value.ToString();
            }
        }

        /// <summary>
        /// Vertical counterpart of the X handler: same bound check, using y plus the panel height
        /// against the Y box's Maximum.
        /// </summary>
        private void numUpDown_Timepanel_Y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int i_Y = (int)numUpDown_Timepanel_Y.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // For example, with Maximum 64 and h 32, entering 40 gives 72 > 64, so the box is
                // reset to the stored y.
                if (i_Y + tp_selected.h > numUpDown_Timepanel_Y.Maximum)
                {
                    // As with X, resetting Value re-raises ValueChanged, so the handler runs again
                    // with the previous y.
                    numUpDown_Timepanel_Y.Value = tp_selected.y;
                    return;
                }
                tp_selected.y = i_Y;

                tn_selected.Tag = tp_selected;

                YBUIDesignControl_v2.YBDesignCtrlTimePanel tpControl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tp_selected.csGuid);
                if ((object)tpControl == null)
                {
                    return;
                }

                // Same zoom scaling as X: the model keeps the unscaled y and the control receives
                // y times the zoom, truncated.
                tpControl.YB_Y = (int)(i_Y * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus((Control)tpControl);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Timepanel_Y_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the Y box text when it is cleared.
        /// </summary>
        private void numUpDown_Timepanel_Y_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_Timepanel_Y.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_Timepanel_Y.Text = numUpDown_Timepanel_Y.Value.ToString();
            }
        }

        /// <summary>
        /// Resizes the time panel's width, then lets the refresh routine rebuild the panel's units
        /// and report the size actually used.
        /// </summary>
        private void numUpDown_Timepanel_Width_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int i_Width = (int)numUpDown_Timepanel_Width.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The width is bounded by the Width box's Maximum together with the current x. For
                // example, with Maximum 128 and x 100, a width of 40 (140 > 128) is rejected and
                // the box reverts to the stored w.
                if (i_Width + tp_selected.x > numUpDown_Timepanel_Width.Maximum)
                {
                    numUpDown_Timepanel_Width.Value = tp_selected.w;
                    return;
                }

                // This value feeds the refresh below and is then replaced by the returned width,
                // so the stored w can differ from what was typed.
                tp_selected.w = i_Width;
              
                YBUIDesignControl_v2.YBDesignCtrlTimePanel tpControl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tp_selected.csGuid);
                if ((object)tpControl == null)
                {
                    return;
                }

                // Placeholder only; the out parameter below supplies the real size.
                Size siPanel = new Size(0,0);

                // This overload also receives the design control. The units it returns, and the
                // size's width, are written back to the model.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, tpControl, out siPanel);

                tp_selected.time_units = time_units;
                // The returned width replaces the typed one. The Width box itself is not updated
                // here.
                tp_selected.w = (int)(siPanel.Width);

                // Unlike the X and Y handlers, the Tag is written back only after the refresh, so
                // the node ends up with the rebuilt units and the final width.
                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Timepanel_Width_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the Width box text when it is cleared.
        /// </summary>
        private void numUpDown_Timepanel_Width_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_Timepanel_Width.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_Timepanel_Width.Text = numUpDown_Timepanel_Width.Value.ToString();
            }
        }

        /// <summary>
        /// Height counterpart of the width handler: bounded by y plus height against the Height
        /// box's Maximum, then a refresh of the units.
        /// </summary>
        private void numUpDown_Timepanel_Height_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int i_Height = (int)numUpDown_Timepanel_Height.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // For example, with Maximum 64 and y 50, a height of 20 (70 > 64) is rejected and
                // the box reverts to the stored h.
                if (i_Height + tp_selected.y > numUpDown_Timepanel_Height.Maximum)
                {
                    numUpDown_Timepanel_Height.Value = tp_selected.h;
                    return;
                }
                // The typed height is kept as stored; the refresh below feeds back only the width.
                tp_selected.h = i_Height;

                YBUIDesignControl_v2.YBDesignCtrlTimePanel tpControl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tp_selected.csGuid);
                if ((object)tpControl == null)
                {
                    return;
                }

                Size siPanel = new Size(0,0);
                // Passes 0 as the second argument where the width handler passes 1; units and
                // width are then taken from the result in the same way.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 0, tpControl, out siPanel);
                tp_selected.time_units = time_units;

                // A height change can change the stored width, because w is replaced with the
                // width the refresh returns.
                tp_selected.w = (int)(siPanel.Width);


                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Timepanel_Height_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the Height box text when it is cleared.
        /// </summary>
        private void numUpDown_Timepanel_Height_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_Timepanel_Height.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_Timepanel_Height.Text = numUpDown_Timepanel_Height.Value.ToString();
            }
        }

        //Time Transparency
        private void numUpDown_Time_Transparency_ValueChanged(object sender, EventArgs e)
        {

        }

        //Time Background Color
        private void colorComboBox_Time_Background_Color_Load(object sender, EventArgs e)
        {

        }


        // Time Single
        private void radioBtn_time_Single_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the time panel to single-line text and rebuilds its units and width.
            try
            {

                bool b_single = radioBtn_time_Single.Checked;
                // CheckedChanged fires on the button being cleared as well as the one being set,
                // so this return lets only the newly checked button apply the change, and it is
                // applied once.
                if (!b_single)
                {
                    return;
                }


                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // Single-line mode is stored as the string "0"; the multiline handler stores "1".
                tp_selected.text_multiline = "0";

                Size siPanel = new Size(0,0);
                // This overload takes no design control. The rebuilt units and returned width
                // replace the stored ones, since the line layout changes the panel's extent.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);

                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "radioBtn_time_Single_CheckedChanged", ex.Message);
            }
        }

        // Time multiline
        private void radioBtn_time_multiline_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the time panel to multiline text; mirror of the single-line handler.
            try
            {
                bool b_multiline = radioBtn_time_multiline.Checked;
                // Skips the event raised when this button loses its check, so only the button that
                // becomes checked writes the mode.
                if (!b_multiline)
                {
                    return;
                }

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // Multiline mode is stored as "1".
                tp_selected.text_multiline = "1";
               
                Size siPanel = new Size(0,0);
                // Rebuilds the units for the new layout; the panel width then follows the returned
                // size.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;


                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "radioBtn_time_multiline_CheckedChanged", ex.Message);
            }
        }

        // Time Font Name
        private void comboBox_time_fontname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen font family to the time panel and re-lays it out.
            try
            {
                int i_Index = comboBox_time_fontname.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, for example while the list is
                // being refilled; such events are ignored.
                if (i_Index < 0)
                {
                    return;
                }

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);


                // Because the index is 0 or more, SelectedItem is set here; its ToString text is
                // used as the font name.
                string s_time_font_name = comboBox_time_fontname.SelectedItem.ToString();

                tp_selected.font_name = s_time_font_name;

                // The index is stored next to the name, so the stored values hold the list
                // position as well as the text.
                tp_selected.font_name_index = i_Index;

                Size siPanel = new Size(0,0);
                // A new font changes the text's measured size, so the units and width are rebuilt
                // from the refresh result.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);

                tp_selected.time_units = time_units;

                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);


            }
            catch (Exception ex)
            {
                // Logs under "FmMain", where most handlers in this file log under "FmMain_v2".
                g_YB_ErrorLog.YB_WriterLog("FmMain", "comboBox_time_fontname_SelectedIndexChanged", ex.Message);
            }
        }

        // Time Font Size
        private void numUpDown_time_fontsize_ValueChanged(object sender, EventArgs e)
        {
            // Applies the font size to the time panel and rebuilds its units.
            try
            {
                // The decimal Value is cast to int, so any fraction is dropped.
                int i_fontsize = (int)numUpDown_time_fontsize.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                tp_selected.font_size = i_fontsize;

                Size siPanel = new Size(0, 0);

                // Only the rebuilt units are stored from this refresh; w keeps its previous value
                // and siPanel is not read.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);

                tp_selected.time_units = time_units;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);




            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_time_fontsize_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the font size box text when it is cleared.
        /// </summary>
        private void numUpDown_time_fontsize_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_time_fontsize.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_time_fontsize.Text = numUpDown_time_fontsize.Value.ToString();
            }
        }


        //Time bold
        private void btn_time_bold_Click(object sender, EventArgs e)
        {
            // Toggles bold on the time panel and rebuilds its units.
            try
            {

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);


                // The flag is the string "0" or "1". Any other stored text matches neither branch
                // and is left as it is. A null flag throws, and the exception is logged below.
                if (tp_selected.font_bold.Equals("0"))
                {
                    tp_selected.font_bold = "1";
                }
                else if (tp_selected.font_bold.Equals("1"))
                {
                    tp_selected.font_bold = "0";
                }



                Size siPanel = new Size(0,0);
                // Units are refreshed for the new weight; as in the italic handler, the returned
                // width is not stored.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_bold_Click", ex.Message);
            }
        }


        //Time Italic
        private void btn_time_italic_Click(object sender, EventArgs e)
        {
            // Toggles italic on the time panel, with the same "0"/"1" switch as bold.
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);


                // Values other than "0" or "1" are kept unchanged; the refresh still runs with
                // them.
                if (tp_selected.font_italic.Equals("0"))
                {
                    tp_selected.font_italic = "1";
                }
                else if (tp_selected.font_italic.Equals("1"))
                {
                    tp_selected.font_italic = "0";
                }



                Size siPanel = new Size(0,0);
                // The units are rebuilt; w is not updated from siPanel in this handler.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_italic_Click", ex.Message);
            }
        }

        //Time Underline
        private void btn_time_underline_Click(object sender, EventArgs e)
        {
            // Toggles underline, rebuilds the units and, unlike bold and italic, also stores the
            // returned width.
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);


                // Same two-state string switch as bold and italic; other values are left as they
                // are.
                if (tp_selected.font_underline.Equals("0"))
                {
                    tp_selected.font_underline = "1";
                }
                else if (tp_selected.font_underline.Equals("1"))
                {
                    tp_selected.font_underline = "0";
                }

                Size siPanel = new Size(0,0);
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                // The panel width follows the refreshed layout.
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_underline_Click", ex.Message);
            }
        }

        //Time 左对齐
        private void btn_time_align_left_Click(object sender, EventArgs e)
        {
            // Sets the text alignment of the time panel to "0" and re-lays it out.
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The three alignment buttons write "0", "1" and "2" into font_align. Pressing the
                // same button again writes the same value but still runs the refresh and marks the
                // program changed.
                tp_selected.font_align = "0";

                Size siPanel = new Size(0,0);
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_align_left_Click", ex.Message);
            }
        }

        //Time居中
        private void btn_time_align_center_Click(object sender, EventArgs e)
        {
            // Sets the alignment to "1", then rebuilds the units and width.
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                tp_selected.font_align = "1";

                Size siPanel = new Size(0,0);
                // Alignment can shift each unit's placement, so the units and width are recomputed
                // rather than kept.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_align_center_Click", ex.Message);
            }
        }

        //Time右对齐
        private void btn_time_align_right_Click(object sender, EventArgs e)
        {
            // Sets the alignment to "2", then rebuilds the units and width.
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                tp_selected.font_align = "2";

                Size siPanel = new Size(0,0);
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_time_align_right_Click", ex.Message);
            }
        }

        //Time Text Flag
        private void chkBox_time_customtext_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the custom text on or off for the time panel and enables its text and color
            // inputs to match.
            try
            {
                bool b_checked = chkBox_time_customtext.Checked;

                // The inputs are enabled or disabled before the guards, so they follow the
                // checkbox even when no time panel is selected.
                txtBox_Time_Custom_Text.Enabled = b_checked;
                ((Control)colorComboBox_Time_CustomerText_FontColor).Enabled = b_checked;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The bool is stored as "1" when checked and "0" when not, matching the string
                // flags used elsewhere in the panel.
                if (b_checked)
                {
                    tp_selected.custext_enable = "1";
                }
                else
                {
                    tp_selected.custext_enable = "0";
                }


                Size siPanel = new Size(0,0);
                // Showing or hiding the custom text changes the content, so the units and width
                // are rebuilt.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

               
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_time_customtext_CheckedChanged", ex.Message);
            }
        }

        //Time Text
        private void txtBox_Time_Custom_Text_TextChanged(object sender, EventArgs e)
        {
            // Stores the custom text of the time panel in hex-string form and re-lays out the
            // panel.
            try
            {
                // The text is trimmed, and an empty result is still stored, unlike the panel name
                // handler, which ignores empty names.
                string s_CustomText = txtBox_Time_Custom_Text.Text.Trim();

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The model keeps the text only as the hex string returned by
                // YB_Convert_Text_To_HexString, not as the raw text.
                tp_selected.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(s_CustomText);

                Size siPanel = new Size(0,0);
                // The refresh runs on every keystroke, so the units and width track the text as it
                // is typed.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_Time_Custom_Text_TextChanged", ex.Message);
            }
        }

        //Time Text Color
        private void colorComboBox_Time_CustomerText_FontColor_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            // Stores the custom text's color as a hex string and rebuilds the panel.
            try
            {
                Color co_Timepanel = colorComboBox_Time_CustomerText_FontColor.SelectedColor;
                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The color is kept in the model as the string produced by
                // YB_Convert_Color_To_HexString rather than as a Color value.
                tp_selected.custext_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(co_Timepanel);


                Size siPanel = new Size(0,0);
                // The units are rebuilt so that they reflect the new color; the width is also
                // taken from the returned size.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Time_CustomerText_FontColor_ColorChanged", ex.Message);
            }
        }


        // Time Time difference
        private void comboBox_time_timediff_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected time-difference option of the time panel as its list index in
            // text form.
            try
            {
                // Unlike the font-name handler, -1 (no selection) is not filtered out, so a
                // cleared selection is stored as "-1".
                int i_Index = comboBox_time_timediff.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);
               
               

                // The option is kept as the index string, for example the third entry becomes "2",
                // so the list order defines the stored meaning.
                tp_selected.timediff_flag = i_Index.ToString();

                Size siPanel = new Size(0,0);
                // Changing the time-difference option rebuilds the units and width through the
                // refresh.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "comboBox_time_timediff_SelectedIndexChanged", ex.Message);
            }
        }

        //Time 修正 小时
        private void numUpDown_time_timediff_hour_ValueChanged(object sender, EventArgs e)
        {
            // Stores the hour part of the time correction and rebuilds the panel.
            try
            {
                // The decimal Value is cast to int, so the range accepted is whatever the box's
                // Minimum and Maximum allow.
                int i_hour = (int)numUpDown_time_timediff_hour.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // The hour is kept as a number, unlike the string flags the panel uses for
                // options.
                tp_selected.timediff_hour = i_hour;

                Size siPanel = new Size(0,0);
                // The units and width are recomputed after the hour change.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_time_timediff_hour_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the hour box text when it is cleared.
        /// </summary>
        private void numUpDown_time_timediff_hour_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_time_timediff_hour.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_time_timediff_hour.Text = numUpDown_time_timediff_hour.Value.ToString();
            }
        }

        //Time 修正 分钟
        private void numUpDown_time_timediff_minute_ValueChanged(object sender, EventArgs e)
        {
            // Stores the minute part of the time correction, alongside the hour, and rebuilds the
            // panel.
            try
            {
                int i_minute = (int)numUpDown_time_timediff_minute.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }

                TreeNode tn_selected = g_YB_Program_TreeView.SelectedNode;
                if (tn_selected == null)
                {
                    return;
                }
                if (!(tn_selected.Tag is ValneFen.YBProgram.YBTimePanel))
                {
                    return;
                }

                ValneFen.YBProgram.YBTimePanel tp_selected = (ValneFen.YBProgram.YBTimePanel)(tn_selected.Tag);

                // Hour and minute are stored in separate fields; combining them is left to
                // whatever reads the panel.
                tp_selected.timediff_min = i_minute;

                Size siPanel = new Size(0,0);
                // As with the hour, the units and width are refreshed after the change.
                ValneFen.YBProgram.YBTimePanel_Unit[] time_units = YB_FmMain_Refresh_TimePanel(tp_selected, 1, out siPanel);
                tp_selected.time_units = time_units;
                tp_selected.w = (int)siPanel.Width;

                tn_selected.Tag = tp_selected;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn_selected);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_time_timediff_minute_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restores the minute box text when it is cleared.
        /// </summary>
        private void numUpDown_time_timediff_minute_TextChanged(object sender, EventArgs e)
        {
            string s_No = numUpDown_time_timediff_minute.Text.Trim();
            if (s_No.Equals(""))
            {
                numUpDown_time_timediff_minute.Text = numUpDown_time_timediff_minute.Value.ToString();
            }
        }
    }
}
