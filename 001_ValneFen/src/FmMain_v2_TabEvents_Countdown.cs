/*
 * Copies edits from the countdown property controls into the countdown model stored in the Tag of
 * the selected program tree node, then redraws that model's panel on the design surface. Each
 * handler follows the same steps. It reads its control, then returns early unless
 * YB_Check_Control_Exists succeeds and the selected node's Tag is a YBProgram.YBCountDownPanel. It
 * then sets one model field, finds the matching YBDesignCountDownPanel by csGuid, refreshes and
 * focuses it, writes the model back into the Tag, clears g_yb_program_saved and passes the node to
 * YB_Update_Program_Changed. Exceptions are caught and logged to g_YB_ErrorLog under the handler's
 * name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using XPTable.Models;
using GNU.Gettext.WinForms;
using YBLog;
using YQLedNetServerLib;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using DynamicTypeDescriptor;
using YBLedShowCommCSharp;
using YBUIDesignControl_v2;
using YBUIDesignControl_v2.YBColorComBox;

namespace ValneFen {
    public partial class FmMain_v2 : Form, IMessageFilter {
        /// <summary>
        /// Stores the spinner value as the countdown font size. The decimal Value is cast to int,
        /// which truncates toward zero, so a value of 12.7 would be stored as 12. A null selection,
        /// or a Tag holding some other element type, ends the handler quietly with nothing written
        /// to the log.
        /// </summary>
        private void numUpDown_countdown_fontsize_ValueChanged(object sender, EventArgs e) {
            try {
                int sel_value = (int)numUpDown_countdown_fontsize.Value;
                // The control value is read above, but nothing is written until the three guards
                // pass. Any new field assignment belongs below them so that a non-countdown
                // selection is never modified.
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                // The cast cannot fail here because the preceding type test already returned for
                // any other Tag type.
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.font_size = sel_value;
                // The model's csGuid is the only link used here between the tree node's data and
                // its drawn panel on the design surface.
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                // The model is passed by ref, so the refresh is free to hand back a different
                // instance. This is why the node's Tag is reassigned afterwards instead of relying
                // on the reference taken from the cast. The refresh receives the model after the
                // new size is already set.
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                // Returns focus to the design-surface panel after an edit made in the property
                // controls.
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                // Writes back whatever instance the ref call left in the local variable, so the
                // tree node and the design panel agree.
                selNode.Tag = yb_countdown_panel;
                // Clearing the saved flag happens on every successful edit, even when the new
                // value equals the old one.
                g_yb_program_saved = false;
                // Called last, once the Tag already holds the final model.
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_countdown_fontsize_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Handles only the blank case. If the user clears the box while Value is 16, "16" is put
        /// straight back so the spinner never shows empty text. Any other text, numeric or not, is
        /// left for the NumericUpDown to validate.
        /// </summary>
        private void numUpDown_countdown_fontsize_TextChanged(object sender, EventArgs e) {
            string sel_value_text = numUpDown_countdown_fontsize.Text.Trim();
            if (sel_value_text == "") {
                numUpDown_countdown_fontsize.Text = numUpDown_countdown_fontsize.Value.ToString();
                return;
            }
        }
        /// <summary>
        /// Toggles bold on the selected countdown. font_bold is a "0"/"1" string, and only those
        /// two values are flipped. Any other stored string is left unchanged, but the panel is
        /// still refreshed and the program still marked unsaved.
        /// </summary>
        private void btn_countdown_bold_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                // Compares strings, not booleans, so "0" and "1" must stay in exactly this form
                // for the toggle to work.
                if (yb_countdown_panel.font_bold == "0") {
                    yb_countdown_panel.font_bold = "1";
                } else if (yb_countdown_panel.font_bold == "1") {
                    yb_countdown_panel.font_bold = "0";
                }
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_bold_Click", ex.Message);
            }
        }
        /// <summary>
        /// Mirrors the bold toggle on font_italic, with the same two-value rule and the same
        /// refresh and mark-unsaved steps.
        /// </summary>
        private void btn_countdown_italic_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                if (yb_countdown_panel.font_italic == "0") {
                    yb_countdown_panel.font_italic = "1";
                } else if (yb_countdown_panel.font_italic == "1") {
                    yb_countdown_panel.font_italic = "0";
                }
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_italic_Click", ex.Message);
            }
        }
        /// <summary>
        /// Mirrors the bold toggle on font_underline. Pressing the button twice restores the
        /// model's starting value but still leaves g_yb_program_saved false.
        /// </summary>
        private void btn_countdown_underline_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                if (yb_countdown_panel.font_underline == "0") {
                    yb_countdown_panel.font_underline = "1";
                } else if (yb_countdown_panel.font_underline == "1") {
                    yb_countdown_panel.font_underline = "0";
                }
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_underline_Click", ex.Message);
            }
        }
        /// <summary>
        /// The alignment buttons set font_align to a fixed code instead of toggling it: this
        /// handler stores "0", the center handler "1" and the right handler "2". Pressing the
        /// alignment that is already active still refreshes the panel and marks the program
        /// unsaved.
        /// </summary>
        private void btn_countdown_align_left_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.font_align = "0";
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_align_left_Click", ex.Message);
            }
        }
        /// <summary>
        /// Center alignment stores code "1"; the rest of the sequence matches the left-align
        /// handler.
        /// </summary>
        private void btn_countdown_align_center_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.font_align = "1";
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_align_center_Click", ex.Message);
            }
        }
        /// <summary>
        /// Right alignment stores code "2"; the rest of the sequence matches the left-align
        /// handler.
        /// </summary>
        private void btn_countdown_align_right_Click(object sender, EventArgs e) {
            try {
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.font_align = "2";
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_countdown_align_right_Click", ex.Message);
            }
        }
        /// <summary>
        /// Stores the chosen font color as the hex string produced by
        /// YB_Convert_Color_To_HexString. This handler and the custom-text color handler are the
        /// two in this file that pass refresh_style 0; every other handler passes 1. A new handler
        /// should copy the value used by its closest existing counterpart.
        /// </summary>
        private void colorComboBox_countdown_fontcolor_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e) {
            try {
                // Read before the guards. If no countdown node is selected, the choice is
                // discarded and nothing is stored.
                Color select_rgb = colorComboBox_countdown_fontcolor.SelectedColor;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.font_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(select_rgb);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 0);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_countdown_fontcolor_ColorChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the custom-text switch as a string via YB_Convert_Bool_To_String and enables the
        /// custom text box to match. The box is enabled or disabled only after the guards pass, so
        /// with no countdown node selected its enabled state does not follow the checkbox.
        /// </summary>
        private void chkBox_countdown_custom_text_CheckedChanged(object sender, EventArgs e) {
            try {
                bool sel_is_checked = chkBox_countdown_custom_text.Checked;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.custext_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(sel_is_checked);
                // Keeps the text box usable only while custom text is switched on. Its content
                // stays in the model either way.
                txtBox_countdown_custom_text.Enabled = sel_is_checked;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_countdown_custom_text_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Runs on every text change, so each keystroke re-encodes the text with
        /// YB_Convert_Text_To_HexString, refreshes the panel and marks the program unsaved. The
        /// text is trimmed first, so leading and trailing spaces never reach the model: typing "
        /// Sale " stores the encoding of "Sale".
        /// </summary>
        private void txtBox_countdown_custom_text_TextChanged(object sender, EventArgs e) {
            try {
                string sel_text = txtBox_countdown_custom_text.Text.Trim();
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.custext_content = YBLedFormPubMethod.YB_Convert_Text_To_HexString(sel_text);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_countdown_custom_text_TextChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the custom-text color in custext_color using the same hex conversion as the main
        /// font color. Like that handler, it passes refresh_style 0.
        /// </summary>
        private void colorComboBox_countdown_custom_fontcolor_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e) {
            try {
                Color select_rgb = colorComboBox_countdown_custom_fontcolor.SelectedColor;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.custext_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(select_rgb);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 0);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_countdown_custom_fontcolor_ColorChanged", ex.Message);
            }
        }
        /// <summary>
        /// Applies a newly picked target date. The date is formatted as "yyyy-MM-dd" and joined
        /// with a space to the stored target_time. The result is parsed with Convert.ToDateTime and
        /// compared with the local DateTime.Now to set time_flag: "1" when the combined moment has
        /// already passed, "0" otherwise.
        /// </summary>
        private void dateTimePicker_countdown_target_date_ValueChanged(object sender, EventArgs e) {
            try {
                string sel_target_date = dateTimePicker_countdown_target_date.Value.ToString("yyyy-MM-dd");
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                // With a stored target_time of "08:00:00", picking yesterday parses to a moment
                // before DateTime.Now and gives time_flag "1", while picking tomorrow gives "0". A
                // target exactly equal to now is not less than now, so it counts as "0".
                string target_date_time = sel_target_date + " " + yb_countdown_panel.target_time;
                // If the joined string does not parse, Convert.ToDateTime throws, the catch logs
                // the error, and neither time_flag nor target_date changes.
                DateTime target_DateTime = System.Convert.ToDateTime(target_date_time);
                if (target_DateTime < System.DateTime.Now) {
                    yb_countdown_panel.time_flag = "1";
                } else {
                    yb_countdown_panel.time_flag = "0";
                }
                // Assigned only after the comparison succeeds, so a parse failure above leaves the
                // previous date in the model.
                yb_countdown_panel.target_date = sel_target_date;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "dateTimePicker_countdown_target_date_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Applies a newly picked target time, mirroring the date handler. The time is formatted as
        /// "HH:mm:ss" in 24-hour form and appended to the stored target_date before parsing and
        /// comparing with DateTime.Now. For example, a time two hours earlier than now on today's
        /// stored date gives time_flag "1".
        /// </summary>
        private void dateTimePicker_countdown_target_time_ValueChanged(object sender, EventArgs e) {
            try {
                string sel_target_time = dateTimePicker_countdown_target_time.Value.ToString("HH:mm:ss");
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                string target_date_time = yb_countdown_panel.target_date + " " + sel_target_time;
                // A stored target_date that cannot be combined into a valid date and time makes
                // this parse throw. The catch then logs the error and target_time keeps its old
                // value.
                DateTime target_DateTime = System.Convert.ToDateTime(target_date_time);
                if (target_DateTime < System.DateTime.Now) {
                    yb_countdown_panel.time_flag = "1";
                } else {
                    yb_countdown_panel.time_flag = "0";
                }
                // Stored after time_flag is set, in the same order as the date handler.
                yb_countdown_panel.target_time = sel_target_time;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "dateTimePicker_countdown_target_time", ex.Message);
            }
        }
        /// <summary>
        /// Stores the add switch as a converted bool string in add_enable. Unlike the custom-text
        /// and unit checkboxes, it enables or disables no other control.
        /// </summary>
        private void chkBox_countdown_add_CheckedChanged(object sender, EventArgs e) {
            try {
                bool sel_is_checked = chkBox_countdown_add.Checked;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.add_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(sel_is_checked);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_countdown_add_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the unit-display switch in unit_enable. No dependent controls are enabled or
        /// disabled here.
        /// </summary>
        private void chkBox_countdown_display_unit_CheckedChanged(object sender, EventArgs e) {
            try {
                bool sel_is_checked = chkBox_countdown_display_unit.Checked;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.unit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(sel_is_checked);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_countdown_display_unit_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Prevents the day unit from being switched off while the hour, minute and second units
        /// are all off. In that case Day is forced back to checked and the handler returns before
        /// any model access, so dayunit_enable keeps its earlier value. Otherwise the state is
        /// stored, and the day label box and width spinner are enabled to match.
        /// </summary>
        private void chkBox_CountDown_Day_Unit_CheckedChanged(object sender, EventArgs e) {
            try {
                bool sel_is_checked = chkBox_CountDown_Day_Unit.Checked;
                bool sel_hour_is_checked = chkBox_CountDown_Hour_Unit.Checked;
                bool sel_minute_is_checked = chkBox_CountDown_Minute_Unit.Checked;
                bool sel_second_is_checked = chkBox_CountDown_Second_Unit.Checked;
                // With only Day checked, unchecking it finds the other three flags false, so Day
                // is re-checked and neither the model nor the design panel is touched.
                if (sel_hour_is_checked == false && sel_minute_is_checked == false && sel_second_is_checked == false) {
                    // Setting Checked raises CheckedChanged, so the handler is detached first to
                    // stop it from re-entering itself. It is reattached right after, leaving
                    // exactly one subscription in place.
                    chkBox_CountDown_Day_Unit.CheckedChanged -= new System.EventHandler(chkBox_CountDown_Day_Unit_CheckedChanged);
                    chkBox_CountDown_Day_Unit.Checked = true;
                    chkBox_CountDown_Day_Unit.CheckedChanged += new System.EventHandler(chkBox_CountDown_Day_Unit_CheckedChanged);
                    return;
                }
                // The unit rule above runs before the selection checks, so it applies even when no
                // countdown node is selected.
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.dayunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(sel_is_checked);
                // The day label text and width controls are enabled only while the day unit is
                // shown. Their values remain in the model when disabled.
                txtBox_CountDown_Day_Unit.Enabled = sel_is_checked;
                numUpDown_CountDown_Day_Unit.Enabled = sel_is_checked;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_CountDown_Day_Unit_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the day unit label as hex-encoded trimmed text in dayunit_text. Like the custom
        /// text box, it refreshes the panel and marks the program unsaved on every keystroke.
        /// </summary>
        private void txtBox_CountDown_Day_Unit_TextChanged(object sender, EventArgs e) {
            try {
                string sel_text = txtBox_CountDown_Day_Unit.Text.Trim();
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.dayunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(sel_text);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_CountDown_Day_Unit_TextChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the day segment width from the spinner in day_width. The decimal Value is
        /// truncated by the int cast, as with the font size.
        /// </summary>
        private void numUpDown_CountDown_Day_Unit_ValueChanged(object sender, EventArgs e) {
            try {
                int sel_value = (int)numUpDown_CountDown_Day_Unit.Value;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.day_width = sel_value;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_CountDown_Day_Unit_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Puts the current Value back when the day width box is cleared, so the spinner never
        /// shows empty text; other text is left to the control.
        /// </summary>
        private void numUpDown_CountDown_Day_Unit_TextChanged(object sender, EventArgs e) {
            string sel_value_text = numUpDown_CountDown_Day_Unit.Text.Trim();
            if (sel_value_text == "") {
                numUpDown_CountDown_Day_Unit.Text = numUpDown_CountDown_Day_Unit.Value.ToString();
                return;
            }
        }
        /// <summary>
        /// Prevents the hour unit from being switched off while the day, minute and second units
        /// are all off, mirroring the day-unit handler. When the guard trips, Hour is re-checked
        /// and the handler returns without touching hourunit_enable.
        /// </summary>
        private void chkBox_CountDown_Hour_Unit_CheckedChanged(object sender, EventArgs e) {
            try {
                bool sel_day_is_checked = chkBox_CountDown_Day_Unit.Checked;
                bool sel_is_checked = chkBox_CountDown_Hour_Unit.Checked;
                bool sel_minute_is_checked = chkBox_CountDown_Minute_Unit.Checked;
                bool sel_second_is_checked = chkBox_CountDown_Second_Unit.Checked;
                if (sel_day_is_checked == false && sel_minute_is_checked == false && sel_second_is_checked == false) {
                    // Detached during the programmatic re-check so that the resulting
                    // CheckedChanged does not run this handler again; it is reattached immediately
                    // afterwards.
                    chkBox_CountDown_Hour_Unit.CheckedChanged -= new System.EventHandler(chkBox_CountDown_Hour_Unit_CheckedChanged);
                    chkBox_CountDown_Hour_Unit.Checked = true;
                    chkBox_CountDown_Hour_Unit.CheckedChanged += new System.EventHandler(chkBox_CountDown_Hour_Unit_CheckedChanged);
                    return;
                }
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                // Reached only when at least one of day, minute or second is checked, or when Hour
                // itself was just checked.
                yb_countdown_panel.hourunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(sel_is_checked);
                // The hour label box and width spinner follow the hour unit's checked state.
                txtBox_CountDown_Hour_Unit.Enabled = sel_is_checked;
                numUpDown_CountDown_Hour_Unit.Enabled = sel_is_checked;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_CountDown_Hour_Unit_CheckedChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the hour unit label as hex-encoded trimmed text in hourunit_text, with the same
        /// per-keystroke refresh as the day label.
        /// </summary>
        private void txtBox_CountDown_Hour_Unit_TextChanged(object sender, EventArgs e) {
            try {
                string sel_text = txtBox_CountDown_Hour_Unit.Text.Trim();
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.hourunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(sel_text);
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_CountDown_Hour_Unit_TextChanged", ex.Message);
            }
        }
        /// <summary>
        /// Stores the hour segment width in hour_width, truncating the spinner's decimal Value to
        /// int.
        /// </summary>
        private void numUpDown_CountDown_Hour_Unit_ValueChanged(object sender, EventArgs e) {
            try {
                int sel_value = (int)numUpDown_CountDown_Hour_Unit.Value;
                if (YB_Check_Control_Exists() == false) { return; }
                TreeNode selNode = g_YB_Program_TreeView.SelectedNode;
                if (selNode == null) { return; }
                if (selNode.Tag is YBProgram.YBCountDownPanel == false) { return; }
                YBProgram.YBCountDownPanel yb_countdown_panel = (YBProgram.YBCountDownPanel)selNode.Tag;
                yb_countdown_panel.hour_width = sel_value;
                YBDesignCountDownPanel designCountDownPanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown_panel.csGuid);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown_panel, designCountDownPanel, refresh_style : 1);
                g_YB_Design_Move_Control.DesignSetControlFocus(designCountDownPanel);
                selNode.Tag = yb_countdown_panel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selNode);
            } catch (Exception ex) {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_CountDown_Hour_Unit_ValueChanged", ex.Message);
            }
        }
        /// <summary>
        /// Restores the hour width spinner's text from its Value when the box is cleared; non-empty
        /// text is left to the NumericUpDown.
        /// </summary>
        private void numUpDown_CountDown_Hour_Unit_TextChanged(object sender, EventArgs e) {
            string sel_value_text = numUpDown_CountDown_Hour_Unit.Text.Trim();
            if (sel_value_text == "") {
                numUpDown_CountDown_Hour_Unit.Text = numUpDown_CountDown_Hour_Unit.Value.ToString();
                return;
            }
        }
    }
}
