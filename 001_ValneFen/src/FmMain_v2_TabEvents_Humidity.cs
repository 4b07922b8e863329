/*
 * Handles edits made on the humidity panel's property controls and copies each change into the
 * sensor panel object held in the Tag of the program tree's selected node. Most value handlers
 * follow one sequence: read the control, check YB_Check_Control_Exists and that the selected node
 * holds a YBProgram.YBSensorPanel, change one field, find the matching design control by csGuid,
 * refresh the live preview, write the panel back into the node's Tag, then clear
 * g_yb_program_saved and call YB_Update_Program_Changed. Paired controls (the height box against
 * its stored value, the trackbar against the alpha number box) detach a handler while setting a
 * value, so one assignment doesn't set off another round of the same update. The TextChanged
 * handlers refill a blank numeric box from its Value. Exceptions are caught and written to
 * g_YB_ErrorLog with the form and handler names, so a failing step ends the handler and the steps
 * after it are skipped.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;

using YBObjectPreview;

using YQLedNetServerLib;

using YBLedShowCommCSharp;

using YBUIDesignControl_v2;
using YBUIDesignControl_v2.YBColorComBox;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region copy and paste 2014-12-18

        #region 湿度面板
        /// <summary>
        /// Stores a new panel height, but only when the panel still fits inside the limit given by
        /// the height box's own Maximum; otherwise the box is put back to the stored height.
        /// </summary>
        private void numUpDown_humidity_h_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                // Read before the checks; the cast drops any fractional part of the decimal Value.
                int height = (int)numUpDown_humidity_h.Value;

                // Returning here, or at either check below, leaves the panel, the preview and the
                // saved flag untouched.
                if (!YB_Check_Control_Exists()) return;

                // The panel being edited is always the one attached to the program tree's selected
                // node; with no selection the edit is ignored.
                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                // The edits below are made through this local, and the node's Tag is assigned from
                // it again near the end, so the node ends up holding the edited panel even if the
                // unboxing made a copy or the ref refresh call replaced the local.
                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The bottom edge y + height is checked against the Maximum. For example, with
                // Maximum 64, y 40 and a new height 30 the sum 70 is too large, so the box returns
                // to the stored h and nothing in the program changes.
                if ((height + humidity_panel.y) > (int)numUpDown_humidity_h.Maximum)
                {
                    // 设成原来的高度
                    numUpDown_humidity_h.ValueChanged -= new EventHandler(numUpDown_humidity_h_ValueChanged);
                    // The handler is detached around this assignment so that restoring the old
                    // value does not re-enter this method and run the check a second time; it is
                    // attached again right after.
                    numUpDown_humidity_h.Value = humidity_panel.h;
                    numUpDown_humidity_h.ValueChanged += new EventHandler(numUpDown_humidity_h_ValueChanged);
                    // Leaving here skips the saved flag, so a rejected height does not mark the
                    // program as changed.
                    return;
                }

                // The stored height is in program units; only the design control below gets the
                // zoomed size.
                humidity_panel.h = height;

                // 更新显示
                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // The design control's height is scaled by the current zoom and truncated, e.g.
                // height 33 at zoom 1.5 gives 49.5, stored as 49.
                humidity_design_panel.YB_H = (int)(height * g_yb_design_zoom_times);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                // Reached only after every earlier step has succeeded; together with
                // YB_Update_Program_Changed it records that the selected node's program has
                // unsaved edits.
                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                // Only the exception message is logged; fields already changed before the failure
                // stay changed, and the rest of the steps are skipped.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_h_ValueChanged", ex.Message);
            }
        }

        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_h_TextChanged(object sender, System.EventArgs e)
        {
            // Only a blank box is handled: if the trimmed text is empty it is replaced by the
            // current Value, so clearing a box whose Value is 32 puts "32" back; other text is
            // left to the control.
            string str = numUpDown_humidity_h.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_h.Text = numUpDown_humidity_h.Value.ToString();
            }
        }

        /// <summary>
        /// Records the board address chosen in the combo box, both as its index and as an address
        /// string.
        /// </summary>
        private void comboBox_humidity_boardaddr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex is stored as it is, so -1 with no item chosen would be saved as
                // the index.
                int index = comboBox_humidity_boardaddr.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                humidity_panel.boardAddrIndex = index;
                // The address is "0x03" followed by the item's text. With no item selected
                // SelectedItem is null, the ToString call throws after boardAddrIndex is already
                // set, and the handler ends in the catch.
                humidity_panel.boardAddr = "0x03" + comboBox_humidity_boardaddr.SelectedItem.ToString();

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_boardaddr_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the address part of sensorAddrType from the chosen index while keeping its type
        /// part.
        /// </summary>
        private void comboBox_humidity_sensoraddr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_sensoraddr.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Stored before the address string is rebuilt, so it is set even if the string
                // handling below throws.
                humidity_panel.sensorAddrIndex = index;

                // sensorAddrType needs at least four characters ("0x" and the two kept below), or
                // Substring throws and the handler ends in the catch.
                string sensorAddr = humidity_panel.sensorAddrType;

                string high = "";
                // Index 0 gives "03" and index 1 gives "04"; any other index, including -1, leaves
                // high empty, so the result is only "0x" and the kept two characters.
                if (index == 0) high = "03";
                else if (index == 1) high = "04";
                string low = sensorAddr.Substring(2, 2);

                // For example "0x0103" with index 1 keeps "01" and becomes "0x0104".
                humidity_panel.sensorAddrType = "0x"+low+high;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);
                

            }
            catch (Exception ex)
            {
                // Logs failures such as a sensorAddrType too short for Substring.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_sensoraddr_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the type part of sensorAddrType, the two characters after "0x", keeping the
        /// address part set by the sensor-address handler.
        /// </summary>
        private void comboBox_humidity_sensortype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_sensortype.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The index is stored before the string is rebuilt, so it stays set even if
                // Substring below throws.
                humidity_panel.sensorTypeIndex = index;

                string sensorAddr = humidity_panel.sensorAddrType;

                // The type part becomes "01" for every index, as the default and the index-0
                // branch set the same value.
                string low = "01";
                if (index == 0) low = "01";
                // Keeps characters 4 and 5, so sensorAddrType must be at least six characters long
                // here; a four-character value left by the sensor-address handler for an index
                // other than 0 or 1 would make this throw.
                string high = sensorAddr.Substring(4, 2);

                // For example "0x0204" becomes "0x0104": the type part is replaced and the address
                // part kept.
                humidity_panel.sensorAddrType = "0x" + low + high;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);


            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_sensortype_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Maps the unit selection onto both unit_index and the showUnit flag.
        /// </summary>
        private void comboBox_humidity_humidity_unit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_humidity_unit.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                humidity_panel.unit_index = index;

                // Index 0 sets showUnit to 1 and any later index sets it to 0; -1 from a cleared
                // selection is not greater than 0, so it also gives 1.
                if (index > 0) humidity_panel.showUnit = 0;
                else humidity_panel.showUnit = 1;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);


            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_humidity_unit_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the display mode chosen in the combo box on the panel.
        /// </summary>
        private void comboBox_humidity_mode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_mode.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The combo box index goes straight into significantDigits, so the order of items
                // in the box fixes the stored value.
                humidity_panel.significantDigits = index;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);


            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_mode_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the correction value, which unlike the other numeric boxes keeps its fractional
        /// part.
        /// </summary>
        private void numUpDown_humidity_correction_value_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                // The decimal Value goes through double to float, so the stored correction can
                // differ slightly from the shown value; 0.1 is kept as the nearest float.
                float height = (float)System.Convert.ToDouble(numUpDown_humidity_correction_value.Value);

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                humidity_panel.correction = height;

                // 更新显示
                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_correction_value_ValueChanged", ex.Message);
            }
        }

        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_correction_value_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_correction_value.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_correction_value.Text = numUpDown_humidity_correction_value.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the width given to the value area of the panel.
        /// </summary>
        private void numUpDown_humidity_value_width_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                int value_w = (int)numUpDown_humidity_value_width.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // After this, the preview refresh is given mode 0, while the other handlers here
                // that pass a mode use 1.
                humidity_panel.value_width = value_w;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 0, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_value_width_ValueChanged", ex.Message);
            }
        }

        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_value_width_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_value_width.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_value_width.Text = numUpDown_humidity_value_width.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the unit scale, a whole number checked only by the box's own Minimum and Maximum.
        /// </summary>
        private void numUpDown_humidity_unit_scale_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                int unit_scale = (int)numUpDown_humidity_unit_scale.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The value goes in unchanged; the preview refresh decides how it is applied.
                humidity_panel.unit_scale = unit_scale;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_unit_scale_ValueChanged", ex.Message);
            }
        }

        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_unit_scale_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_unit_scale.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_unit_scale.Text = numUpDown_humidity_unit_scale.Value.ToString();
            }
        }


        /// <summary>
        /// Turns the custom text on or off and enables the text box to match.
        /// </summary>
        private void chkBox_humidity_custom_text_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                bool enable = chkBox_humidity_custom_text.Checked;

                // Done before the selection checks, so the text box follows the checkbox even when
                // no sensor panel is selected.
                this.tb_humidity_custom_text.Enabled = enable;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The flag is stored as the string "1" or "0", not as a bool.
                if (enable) camera_panel.custext_enable = "1";
                else camera_panel.custext_enable = "0";

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(camera_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref camera_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_humidity_custom_text_CheckedChanged", ex.Message);
            }
        }

        // 自定义文字
        private void tb_humidity_custom_text_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Taken without trimming, so leading and trailing spaces are kept in the custom
                // text.
                string text = tb_humidity_custom_text.Text;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The whole text is stored as the hex string from YB_Convert_Text_To_HexString;
                // this runs on every keystroke, so each one refreshes the preview and marks the
                // program unsaved.
                humidity_panel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text);

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tb_humidity_custom_text_TextChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the chosen font as both its index and its name text.
        /// </summary>
        private void comboBox_humidity_font_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_font.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                humidity_panel.font_name_index = index;
                // With no item selected SelectedItem is null and ToString throws after
                // font_name_index has already been set; the catch logs it.
                humidity_panel.font_name = comboBox_humidity_font.SelectedItem.ToString();

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);


            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_font_SelectedIndexChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the font size as a whole number taken from the box.
        /// </summary>
        private void numUpDown_humidity_fontsize_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                int font_size = (int)numUpDown_humidity_fontsize.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Any fractional part of the box's Value has already been dropped by the cast
                // above.
                humidity_panel.font_size = font_size;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_fontsize_ValueChanged", ex.Message);
            }
        }
        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_fontsize_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_fontsize.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_fontsize.Text = numUpDown_humidity_fontsize.Value.ToString();
            }
        }

        /// <summary>
        /// Flips the bold flag on each click.
        /// </summary>
        private void btn_humidity_bold_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                // The button handlers call the preview refresh without a design control, so no
                // csGuid lookup happens in them.
                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Toggles between the strings "0" and "1"; any other stored value is left as it
                // is, yet the preview is still refreshed and the program still marked unsaved.
                if (humidity_panel.font_bold == "0")
                {
                    humidity_panel.font_bold = "1";
                }
                else if (humidity_panel.font_bold == "1")
                {
                    humidity_panel.font_bold = "0";
                }
                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_humidity_bold_Click", ex.Message);
            }
        }

        /// <summary>
        /// Flips the italic flag each click, in the same way as the bold button.
        /// </summary>
        private void btn_humidity_itailic_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // As with bold, only "0" and "1" are toggled; other values stay unchanged.
                if (humidity_panel.font_italic == "0")
                {
                    humidity_panel.font_italic = "1";
                }
                else if (humidity_panel.font_italic == "1")
                {
                    humidity_panel.font_italic = "0";
                }
                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_humidity_itailic_Click", ex.Message);
            }
        }

        /// <summary>
        /// Flips the underline flag each click, in the same way as the bold button.
        /// </summary>
        private void btn_humidity_underline_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // As with bold, only "0" and "1" are toggled; other values stay unchanged.
                if (humidity_panel.font_underline == "0")
                {
                    humidity_panel.font_underline = "1";
                }
                else if (humidity_panel.font_underline == "1")
                {
                    humidity_panel.font_underline = "0";
                }
                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_humidity_underline_Click", ex.Message);
            }
        }

        /// <summary>
        /// Stores the normal text color chosen in the color combo box.
        /// </summary>
        private void colorComboBox_humidity_normal_ColorChanged(object sender, ColorChangeArgs e)
        {
            try
            {
                Color ctrl_font_color = colorComboBox_humidity_normal.SelectedColor;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The color is stored as the hex string from YB_Convert_Color_To_HexString, not as
                // a Color.
                camera_panel.normalcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(ctrl_font_color);
                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel camera_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(camera_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref camera_panel, 1, camera_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_humidity_normal_ColorChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the threshold condition as the selected index.
        /// </summary>
        private void comboBox_humidity_condition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int index = comboBox_humidity_condition.SelectedIndex;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel humidity_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // The index is stored as it is, so the item order in the combo box fixes
                // thresh_mode, and -1 is possible with no item chosen.
                humidity_panel.thresh_mode = index;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel humidity_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(humidity_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref humidity_panel, 1, humidity_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = humidity_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);


            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_humidity_condition_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stores the alarm threshold as a whole number.
        /// </summary>
        private void numUpDown_humidity_threshold_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                // The cast drops any fractional part, e.g. 75.8 is stored as 75.
                int threshold = (int)numUpDown_humidity_threshold.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                camera_panel.thresh = threshold;

                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel camera_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(camera_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref camera_panel, 1, camera_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_threshold_ValueChanged", ex.Message);
            }
        }
        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_threshold_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_threshold.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_threshold.Text = numUpDown_humidity_threshold.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the alarm color, set apart from the normal color.
        /// </summary>
        private void colorComboBox_humidity_alarm_ColorChanged(object sender, ColorChangeArgs e)
        {
            try
            {
                Color ctrl_font_color = colorComboBox_humidity_alarm.SelectedColor;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Kept in thresholdcolor as a hex string, in the same form the normal color uses.
                camera_panel.thresholdcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(ctrl_font_color);
                // 更新显示

                // 找到对应的 design控件
                YBDesignCtrlSensorPanel camera_design_panel = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(camera_panel.csGuid);

                // 刷新实时预览
                this.YB_FmMain_Refresh_HumidityPanel(ref camera_panel, 1, camera_design_panel);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_humidity_alarm_ColorChanged", ex.Message);
            }
        }

        /// <summary>
        /// Converts the trackbar position to a transparency value and copies the position to the
        /// alpha number box.
        /// </summary>
        private void trackBar_humidity_Scroll(System.Object sender, System.EventArgs e)
        {
            try
            {
                // This handler does not refresh the preview; it only updates the panel, the number
                // box and the change state.
                int alpha_value = trackBar_humidity.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Scales a 0 to 100 position onto 0 to 255 and truncates, e.g. 50 gives 127.5,
                // stored as 127, and 100 gives 255.
                camera_panel.transparency = (int)(((double)alpha_value / 100.0) * 255.0);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                // 20120425 add
                numUpDown_humidity_alpha_value.ValueChanged -= new System.EventHandler(numUpDown_humidity_alpha_value_ValueChanged);
                // The number box's handler is detached around this assignment so that it does not
                // recompute transparency and set the trackbar back in turn.
                numUpDown_humidity_alpha_value.Value = alpha_value;
                numUpDown_humidity_alpha_value.ValueChanged += new System.EventHandler(numUpDown_humidity_alpha_value_ValueChanged);

                // Without a preview refresh, the new transparency is only recorded here and in the
                // change notice.
                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "trackBar_humidity_Scroll", ex.Message);
            }
        }

        // 透明度数值控件的事件
        private void numUpDown_humidity_alpha_value_ValueChanged(Object sender, EventArgs e)
        {
            // Does the same as the trackbar handler from the other direction: stores the
            // transparency and copies the value to the trackbar.
            try
            {
                int alpha_value = (int)numUpDown_humidity_alpha_value.Value;

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                // Uses the same 0 to 100 onto 0 to 255 scaling as the trackbar, so both controls
                // store the same transparency for the same value.
                camera_panel.transparency = (int)(((double)alpha_value / 100.0) * 255.0);

                // 20120425 add
                trackBar_humidity.Scroll -= new System.EventHandler(trackBar_humidity_Scroll);
                // The trackbar's Scroll handler is detached around this assignment so that it
                // cannot run and write back to this box.
                trackBar_humidity.Value = alpha_value;
                trackBar_humidity.Scroll += new System.EventHandler(trackBar_humidity_Scroll);

                // 设置tree的当前节点tag
                tree_node.Tag = camera_panel;

                // Here the Tag is assigned after the trackbar sync instead of before it; either
                // order leaves the node holding the same panel.
                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_humidity_alpha_value_ValueChanged", ex.Message);
            }
        }
        // add 从 MS Word 中copy数据时 会有字符混入，所以加以下方法 防止发生异常
        private void numUpDown_humidity_alpha_value_TextChanged(object sender, System.EventArgs e)
        {
            string str = numUpDown_humidity_alpha_value.Text.Trim();
            if (str == "")
            {
                numUpDown_humidity_alpha_value.Text = numUpDown_humidity_alpha_value.Value.ToString();
            }
        }

        /// <summary>
        /// Renames the selected sensor panel and its tree node.
        /// </summary>
        private void tb_NoisePanel_Name_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Trimmed, so the stored name and the node label never start or end with spaces.
                string text = tb_NoisePanel_Name.Text.Trim();

                if (!YB_Check_Control_Exists()) return;

                TreeNode tree_node = g_YB_Program_TreeView.SelectedNode;
                if (tree_node == null) return;

                // 确认选定是面板
                if (!(tree_node.Tag is YBProgram.YBSensorPanel)) return;

                YBProgram.YBSensorPanel camera_panel = (YBProgram.YBSensorPanel)tree_node.Tag;

                camera_panel.name = text;

                // The tree node's label follows the stored name, so the tree shows the new name
                // right away; there is no preview refresh in this handler.
                tree_node.Text = camera_panel.name;

                g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tree_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tb_NoisePanel_Name_TextChanged", ex.Message);
            }
        }




        #endregion

        #endregion
    }
}
