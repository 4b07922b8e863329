using System;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

using System.Reflection.Emit;
using Microsoft.Win32;
using System.IO.Ports;
using ValneFen.YBProgram;
using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 事件区
        //水平对齐方式 -- 居中显示
        private void btn_Luar_AlignCenter_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaves quietly when YB_Check_Control_Exists reports false, before any node or
                // model is touched.
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                // The model object lives in the Tag of the node selected in g_YB_Program_TreeView,
                // so with no selection there is nothing to edit.
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                // A node whose Tag holds any other element type is left alone, so the button has
                // no effect there.
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;
                // Alignment is stored as a text code: this handler writes "1" and the right-align
                // handler writes "2".
                luarpanel.font_align = "1";
                // Redraws the panel from its updated fields. The model is passed by ref, so the
                // call can alter or replace the value in luarpanel before it is stored back.
                YB_FmMain_Refresh_LuarPanel(ref luarpanel,0);
                // Storing the result back into the Tag keeps the node holding the edited panel
                // whether the panel type is a class or a struct.
                tn.Tag = luarpanel;

                // Marks the program as unsaved before YB_Update_Program_Changed is told which node
                // changed.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                // The message goes to the error log with the form and handler names and is not
                // rethrown. A failed edit therefore leaves the UI running, with the model possibly
                // partly updated.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","btn_Luar_AlignCenter_Click",ex.Message);
            }
        }
        //水平对齐方式 -- 右对齐
        private void btn_Luar_AlignRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;
                // Same flow as the center button; only the "2" code written here differs.
                luarpanel.font_align = "2";
                YB_FmMain_Refresh_LuarPanel(ref luarpanel,0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","btn_Luar_AlignRight_Click",ex.Message);
            }
        }
        //显示农历中-显示自定义内容
        private void chkBox_Luar_CustomText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The text box and its color box follow the checkbox before any model checks. They
                // are enabled or disabled even when no lunar panel is selected.
                bool bo = chkBox_Luar_CustomText.Checked;
                txtBox_Luar_CustomText.Enabled = bo;
                colorBox_Luar_CustomText.Enabled = bo;


                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // This flag is kept as the string "1" or "0" instead of going through the bool
                // conversion used by the line checkboxes below.
                if (bo)
                {
                    luarpanel.custext_enable = "1";
                }
                else
                {
                    luarpanel.custext_enable = "0";
                }
                // The custom-text checkbox and text handlers pass 1 as the second refresh
                // argument. Alignment, the colors and the three line checkboxes pass 0.
                YB_FmMain_Refresh_LuarPanel(ref luarpanel,1);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","chkBox_Luar_CustomText_CheckedChanged",ex.Message);
            }
        }
        //显示农历中的自定义内容-修改内容时
        private void txtBox_Luar_CustomText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Surrounding whitespace is trimmed before storing, so "  abc " and "abc" give the
                // same stored value.
                String context = txtBox_Luar_CustomText.Text.Trim();

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // The text is not stored as typed but as the string returned by
                // YBLedFormPubMethod.YB_Convert_Text_To_HexString.
                luarpanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(context);
                
                // This handler runs on every keystroke, so the panel is redrawn and the program
                // marked unsaved once per character typed.
                YB_FmMain_Refresh_LuarPanel(ref luarpanel,1);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","txtBox_Luar_CustomText_TextChanged",ex.Message);
            }
        }
        //显示农历中的自定义内容-改变颜色时
        private void colorBox_Luar_CustomText_ColorChanged(object sender, global::YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                // The color is read from the box itself; the event argument e is not used.
                Color color = colorBox_Luar_CustomText.SelectedColor;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // Colors are saved as strings from YB_Convert_Color_To_HexString. The heavenly,
                // lunar and solar colors below use the same conversion.
                luarpanel.custext_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);
                
                // This custom-text color change passes 0, unlike the custom-text checkbox and text
                // handlers, which pass 1.
                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","colorBox_Luar_CustomText_ColorChanged",ex.Message);
            }
        }
        //显示天干地支-显示复选框
        private void chkBox_Luar_Heavenly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All three line checkboxes are read because each of their handlers keeps the same
                // rule: at least one of heavenly, lunar and solar must stay checked.
                bool bo = chkBox_Luar_Heavenly.Checked;
                bool bo1 = chkBox_Luar_LunarCalendar.Checked;
                bool bo2 = chkBox_Luar_Solar.Checked;

                // Unchecking the last checked box lands here, and the box just cleared is set back
                // to true. Example: only heavenly is checked and the user clears it, so bo, bo1
                // and bo2 are all false. Heavenly is re-checked, and the model and color box stay
                // as they were.
                if (!bo && !bo1 && !bo2)
                {
                    // Detaching first stops the assignment on the next line from raising
                    // CheckedChanged and re-entering this handler.
                    chkBox_Luar_Heavenly.CheckedChanged -= chkBox_Luar_Heavenly_CheckedChanged;
                    chkBox_Luar_Heavenly.Checked = true;
                    chkBox_Luar_Heavenly.CheckedChanged += chkBox_Luar_Heavenly_CheckedChanged;

                    // Returns without touching the model, since the panel still has this line
                    // enabled.
                    return;
                }

                // Only this line's color box follows its checkbox; the other two keep their state.
                colorBox_Luar_Heavenly.Enabled = bo;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // The model flag mirrors bo through YB_Convert_Bool_To_Int32.
                luarpanel.heavenly_enable = YBLedFormPubMethod.YB_Convert_Bool_To_Int32(bo);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","chkBox_Luar_Heavenly_CheckedChanged",ex.Message);
            }
        }
        //天干地支-改变颜色
        private void colorBox_Luar_Heavenly_ColorChanged(object sender, global::YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                // Reads the new color before the usual selection checks; nothing is stored if they
                // fail.
                Color color = colorBox_Luar_Heavenly.SelectedColor;
                
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // Only heavenly_color is written; the enable flag is left as it is.
                luarpanel.heavenly_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","colorBox_Luar_Heavenly_ColorChanged",ex.Message);
            }
        }
        //显示农历-显示复选框
        private void chkBox_Luar_LunarCalendar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same three-way read and same rule as the heavenly handler; here bo1 is this
                // box's own state.
                bool bo = chkBox_Luar_Heavenly.Checked;
                bool bo1 = chkBox_Luar_LunarCalendar.Checked;
                bool bo2 = chkBox_Luar_Solar.Checked;

                if (!bo && !bo1 && !bo2)
                {
                    // Detached around the write for the same reason, so restoring the check does
                    // not call this handler again.
                    chkBox_Luar_LunarCalendar.CheckedChanged -= chkBox_Luar_LunarCalendar_CheckedChanged;
                    chkBox_Luar_LunarCalendar.Checked = true;
                    chkBox_Luar_LunarCalendar.CheckedChanged += chkBox_Luar_LunarCalendar_CheckedChanged;

                    return;
                }

                // Only the lunar color box follows this checkbox.
                colorBox_Luar_LunarCalendar.Enabled = bo1;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // luar_enable mirrors bo1, this box's own state.
                luarpanel.luar_enable = YBLedFormPubMethod.YB_Convert_Bool_To_Int32(bo1);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","chkBox_Luar_LunarCalendar_CheckedChanged",ex.Message);
            }
        }
        //农历-改变颜色
        private void colorBox_Luar_LunarCalendar_ColorChanged(object sender, global::YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color color = colorBox_Luar_LunarCalendar.SelectedColor;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // Only luar_color changes; the refresh then draws with it.
                luarpanel.luar_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","colorBox_Luar_LunarCalendar_ColorChanged",ex.Message);
            }
        }
        //显示阳历-显示复选框
        private void chkBox_Luar_Solar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule again; here bo2 is this box's own state.
                bool bo = chkBox_Luar_Heavenly.Checked;
                bool bo1 = chkBox_Luar_LunarCalendar.Checked;
                bool bo2 = chkBox_Luar_Solar.Checked;

                if (!bo && !bo1 && !bo2)
                {
                    // Detached so that re-checking the solar box does not re-enter this handler.
                    chkBox_Luar_Solar.CheckedChanged -= chkBox_Luar_Solar_CheckedChanged;
                    chkBox_Luar_Solar.Checked = true;
                    chkBox_Luar_Solar.CheckedChanged += chkBox_Luar_Solar_CheckedChanged;

                    return;
                }

                // Only the solar color box follows this checkbox.
                colorBox_Luar_Solar.Enabled = bo2;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // solar_enable mirrors bo2 through the same bool conversion.
                luarpanel.solar_enable = YBLedFormPubMethod.YB_Convert_Bool_To_Int32(bo2);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","chkBox_Luar_Solar_CheckedChanged",ex.Message);
            }
        }
        //阳历-改变颜色
        private void colorBox_Luar_Solar_ColorChanged(object sender, global::YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color color = colorBox_Luar_Solar.SelectedColor;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBLuarPanel luarpanel = (ValneFen.YBProgram.YBLuarPanel)tn.Tag;

                // Only solar_color changes before the redraw.
                luarpanel.solar_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(color);

                YB_FmMain_Refresh_LuarPanel(ref luarpanel, 0);
                tn.Tag = luarpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","colorBox_Luar_Solar_ColorChanged",ex.Message);
            }
        }
        //日历透明度-轨迹条改变值
        private void trackBar_luar_alpha_Scroll(object sender, EventArgs e)
        {
            // The track bar value is treated as a percent by the conversion below.
            int alpha = trackBar_luar_alpha.Value;
            
			if (!YB_Check_Control_Exists())
            {
                return;
            }
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn == null)
            {
                return;
            }
            if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
            {
                return;
            }
            YBLuarPanel luarpanel = (YBLuarPanel)tn.Tag;

            // Maps the percent onto a 0–255 scale and truncates. For example, 100 gives 255, 50
            // gives 127.5 which becomes 127, and 0 gives 0.
            luarpanel.transparency = (int)((alpha / 100.0) * 255);
            
            // Only the stored value and the paired number box change in this handler; no panel
            // refresh is called.
            tn.Tag = luarpanel;

            // The number box shows the same percent. Its ValueChanged handler is detached so
            // setting it does not run that handler and compute the same transparency a second
            // time.
            numUpDown_lunar_alpha.ValueChanged -= numUpDown_lunar_alpha_ValueChanged;
            numUpDown_lunar_alpha.Value = alpha;
            numUpDown_lunar_alpha.ValueChanged += numUpDown_lunar_alpha_ValueChanged;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(tn);
        }
        //日历透明度-输入数值改变数值
        private void numUpDown_lunar_alpha_ValueChanged(object sender, EventArgs e)
        {
            // The cast truncates the decimal value, so a fractional entry such as 37.9 becomes 37.
            int alpha = (int)(numUpDown_lunar_alpha.Value);
            
			if (!YB_Check_Control_Exists())
            {
                return;
            }
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn == null)
            {
                return;
            }
            if (!(tn.Tag is ValneFen.YBProgram.YBLuarPanel))
            {
                return;
            }
            YBLuarPanel luarpanel = (YBLuarPanel)tn.Tag;

            // Same mapping as the track bar handler, so both controls give the same transparency
            // for the same percent.
            luarpanel.transparency = (int)((alpha / 100.0) * 255);

            tn.Tag = luarpanel;

            // Scroll is detached while the position is set, so this write cannot start the track
            // bar handler.
            trackBar_luar_alpha.Scroll -= trackBar_luar_alpha_Scroll;
            trackBar_luar_alpha.Value = alpha;
            trackBar_luar_alpha.Scroll += trackBar_luar_alpha_Scroll;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(tn);
        }
        //透明度-输入空格
        private void numUpDown_lunar_alpha_TextChanged(object sender, EventArgs e)
        {
            // Runs when the box's text is cleared. Blank or whitespace-only text is replaced by
            // the current Value, which itself does not change. Example: Value 80 and the user
            // deletes all digits, so the text is set back to "80".
            string str = numUpDown_lunar_alpha.Text.Trim();
            if (str == "")
            {
                numUpDown_lunar_alpha.Text = numUpDown_lunar_alpha.Value.ToString();
            }
        }
        //温湿度-高度
        private void numUpDown_temperature_h_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The new height is read before the checks and is only applied if it passes the
                // bounds test below.
                int h = (int)(numUpDown_temperature_h.Value);
                
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                // Only sensor panels are handled here; the lunar handlers above check for
                // YBLuarPanel instead.
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // The panel's bottom edge, y plus the new height, may not pass this box's Maximum.
                // Example: Maximum 64 and y 40. A new h of 30 gives 70, so the old height is put
                // back and nothing else changes. A new h of 24 gives 64 and is accepted.
                if (h + sensorpanel.y > (int)(numUpDown_temperature_h.Maximum))
                {
                    // Detached so restoring the old height does not call this handler again.
                    numUpDown_temperature_h.ValueChanged -= numUpDown_temperature_h_ValueChanged;
                    numUpDown_temperature_h.Value = sensorpanel.h;
                    numUpDown_temperature_h.ValueChanged += numUpDown_temperature_h_ValueChanged;

                    return;
                }
                sensorpanel.h = h;

                // The on-screen design control is found by the panel's csGuid. Its size is the
                // model size scaled by g_yb_design_zoom_times.
                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                // Scaling truncates: h 30 at zoom 1.5 gives 45, and h 25 at zoom 1.5 gives 37.
                desingsensorpanel.YB_H = (int)(h * g_yb_design_zoom_times);

                // Sensor handlers pass the design control along with the panel, so the refresh
                // works with both the model and its on-screen control.
                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","numUpDown_temperature_h_ValueChanged",ex.Message);
            }
        }
        //温湿度-高度-输入空格
        private void numUpDown_temperature_h_TextChanged(object sender, EventArgs e)
        {
            // Same blank-text guard as the transparency box: an empty height field shows the
            // current Value again.
            string str = numUpDown_temperature_h.Text.Trim();
            if (str == "")
            {
                numUpDown_temperature_h.Text = numUpDown_temperature_h.Value.ToString();
            }
        }
        //温湿度-宽度
        private void numUpDown_temperature_w_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int w = (int)(numUpDown_temperature_w.Value);
                
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // Same rule on the horizontal axis: x plus the new width may not pass this box's
                // Maximum. Over the limit, the stored width is restored and the method returns.
                if (w + sensorpanel.x > (int)(numUpDown_temperature_w.Maximum))
                {
                    numUpDown_temperature_w.ValueChanged -= numUpDown_temperature_w_ValueChanged;
                    numUpDown_temperature_w.Value = sensorpanel.w;
                    numUpDown_temperature_w.ValueChanged += numUpDown_temperature_w_ValueChanged;

                    return;
                }
                sensorpanel.w = w;

                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                // Width is scaled by the same zoom factor and truncated like the height.
                desingsensorpanel.YB_W = (int)(w * g_yb_design_zoom_times);

                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","numUpDown_temperature_w_ValueChanged",ex.Message);
            }
        }
        //温湿度-宽度-输入空格
        private void numUpDown_temperature_w_TextChanged(object sender, EventArgs e)
        {
            // Restores the displayed width from Value when the text is cleared.
            string str = numUpDown_temperature_w.Text.Trim();
            if (str == "")
            {
                numUpDown_temperature_w.Text = numUpDown_temperature_w.Value.ToString();
            }
        }
        //温湿度-Y
        private void numUpDown_temperature_y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int y = (int)(numUpDown_temperature_y.Value);
                
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // For position, the new y is paired with the stored height, so moving down is
                // refused once the bottom edge would pass the Maximum of the y box. Example: h 20
                // and Maximum 64, so y 44 is accepted and y 45 is refused.
                if (y + sensorpanel.h > (int)(numUpDown_temperature_y.Maximum))
                {
                    numUpDown_temperature_y.ValueChanged -= numUpDown_temperature_y_ValueChanged;
                    numUpDown_temperature_y.Value = sensorpanel.y;
                    numUpDown_temperature_y.ValueChanged += numUpDown_temperature_y_ValueChanged;
                    return;
                }
                sensorpanel.y = y;

                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                // Position on the design surface is scaled by the same zoom factor as the size.
                desingsensorpanel.YB_Y = (int)(y * g_yb_design_zoom_times);

                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","numUpDown_temperature_y_ValueChanged",ex.Message);
            }
        }
        //温湿度-Y-输入空格
        private void numUpDown_temperature_y_TextChanged(object sender, EventArgs e)
        {
            // Restores the displayed y from Value when the text is cleared.
            string str = numUpDown_temperature_y.Text.Trim();
            if (str == "")
            {
                numUpDown_temperature_y.Text = numUpDown_temperature_y.Value.ToString();
            }
        }
        //温湿度-X
        private void numUpDown_temperature_x_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int x = (int)(numUpDown_temperature_x.Value);

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // The new x is paired with the stored width. Example: w 30 and Maximum 128, so x
                // 98 is accepted and x 99 is refused.
                if (x + sensorpanel.w > (int)(numUpDown_temperature_x.Maximum))
                {
                    numUpDown_temperature_x.ValueChanged -= numUpDown_temperature_x_ValueChanged;
                    numUpDown_temperature_x.Value = sensorpanel.x;
                    numUpDown_temperature_x.ValueChanged += numUpDown_temperature_x_ValueChanged;

                    return;
                }
                sensorpanel.x = x;

                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                // The design control's x is the model x times the zoom factor, truncated.
                desingsensorpanel.YB_X = (int)(x * g_yb_design_zoom_times);

                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","numUpDown_temperature_x_ValueChanged",ex.Message);
            }
        }
        //温湿度-X-输入空格
        private void numUpDown_temperature_x_TextChanged(object sender, EventArgs e)
        {
            // Restores the displayed x from Value when the text is cleared.
            string str = numUpDown_temperature_x.Text.Trim();
            if (str == "")
            {
                numUpDown_temperature_x.Text = numUpDown_temperature_x.Value.ToString();
            }
        }
        //温湿度-名称
        private void tb_temperature_name_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trimmed, so leading and trailing spaces are not stored.
                String name = tb_temperature_name.Text.Trim();

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;

                // The name is also shown as the node's text in the tree. No design-control refresh
                // is made for a name change.
                sensorpanel.name = name;
                tn.Text = sensorpanel.name;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","tb_temperature_name_TextChanged",ex.Message);
            }
        }
        //温湿度-板卡地址
        private void comboBox_temperature_boardaddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // May be -1 when nothing is selected; see the address line below.
                int index = comboBox_temperature_boardaddr.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // The index and a string form are both stored. The string is "0x03" followed by
                // the selected item's text, so an item "02" gives "0x0302".
                sensorpanel.boardAddrIndex = index;
                // With no item selected, SelectedItem is null and ToString throws. The catch below
                // logs it, and boardAddr is not changed.
                sensorpanel.boardAddr = "0x03" + comboBox_temperature_boardaddr.SelectedItem.ToString();

                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","comboBox_temperature_boardaddr_SelectedIndexChanged",ex.Message);
            }
        }
        //温湿度-串口地址
        private void comboBox_Temperature_addr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = comboBox_Temperature_addr.SelectedIndex;
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // The index is stored before the type string is rebuilt from it.
                sensorpanel.sensorAddrIndex = index;

                // sensorAddrType holds "0x", a two-character type code and a two-character port
                // code, as built below. Characters 2–3 are the type.
                string addrtype = sensorpanel.sensorAddrType;
                // Throws if the stored string is shorter than four characters; the exception is
                // logged below.
                string t = addrtype.Substring(2, 2);
                string type = "";
                // Port codes depend on the type. Type "07" maps index 0 to "01" and index 1 to
                // "02", and type "01" maps 0 to "03" and 1 to "04". Any other type or index leaves
                // the port code empty.
                if (t == "07")
                {
                    if (index == 0)
                    {
                        type = "01";
                    }
                    else if (index == 1)
                    {
                        type = "02";
                    }
                }
                else if (t == "01")
                {
                    if (index == 0)
                    {
                        type = "03";
                    }
                    else if (index == 1)
                    {
                        type = "04";
                    }
                }

                // Example: stored "0x0701" with index 1 gives "0x0702". A stored "0x0803" gives
                // "0x08" with no port code.
                sensorpanel.sensorAddrType = "0x" + t + type;

                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","comboBox_Temperature_addr_SelectedIndexChanged",ex.Message);
            }
        }
        //温湿度-传感器类型
        private void comboBox_temperature_sensortype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = comboBox_temperature_sensortype.SelectedIndex;
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is ValneFen.YBProgram.YBSensorPanel))
                {
                    return;
                }
                ValneFen.YBProgram.YBSensorPanel sensorpanel = (ValneFen.YBProgram.YBSensorPanel)tn.Tag;
                // The type index is stored first; the type code below is derived from it.
                sensorpanel.sensorTypeIndex = index;

                string addrtype = sensorpanel.sensorAddrType;
                string t = "";

                // The combo index picks the type code: 0 gives "07", 1 gives "01", 2 gives "08".
                // Any other index gives an empty code.
                if (index == 0)
                {
                    t = "07";
                }
                else if (index == 1)
                {
                    t = "01";
                }
                else if (index == 2)
                {
                    t = "08";
                }

                // Keeps the current port code (characters 4–5) when the stored string is long
                // enough; a shorter string gives an empty port code.
                string type = addrtype.Length >= 6 ? addrtype.Substring(4, 2) : "";


                // For index 2 this is the final value, so "0x0702" becomes "0x0802". For 0 and 1
                // it is rebuilt below once the port list is refilled.
                sensorpanel.sensorAddrType = "0x" + t + type;

                // The port combo is cleared, refilled and reselected below. Detaching its handler
                // keeps those changes from running comboBox_Temperature_addr_SelectedIndexChanged,
                // which would rewrite sensorAddrType partway through this update.
                comboBox_Temperature_addr.SelectedIndexChanged -= comboBox_Temperature_addr_SelectedIndexChanged;

                if (index == 1)
                {
                    // Item texts come from GobalData.allcatalog with " 1" and " 2" appended, so
                    // the list holds two ports for this type.
                    comboBox_Temperature_addr.Items.Clear();
                    String name = GobalData.allcatalog.GetString("Humiture Port");
                    comboBox_Temperature_addr.Items.Add(name + " 1");
                    comboBox_Temperature_addr.Items.Add(name + " 2");

                    // A negative stored index falls back to the first port.
                    if (sensorpanel.sensorAddrIndex < 0)
                    {
                        comboBox_Temperature_addr.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_Temperature_addr.SelectedIndex = sensorpanel.sensorAddrIndex;
                    }

                    // The port code follows the selection just made: "03" or "04" for this type,
                    // so type "01" with port index 1 gives "0x0104".
                    if (comboBox_Temperature_addr.SelectedIndex == 0)
                    {
                        type = "03";
                    }
                    else if (comboBox_Temperature_addr.SelectedIndex == 1)
                    {
                        type = "04";
                    }

                    sensorpanel.sensorAddrType = "0x" + t + type;
                }
                else if (index == 0)
                {
                    // The same rebuild for type "07", using the other catalog text.
                    comboBox_Temperature_addr.Items.Clear();
                    String name1 = GobalData.allcatalog.GetString("Temperature Port");
                    comboBox_Temperature_addr.Items.Add(name1 + " 1");
                    comboBox_Temperature_addr.Items.Add(name1 + " 2");
                    if (sensorpanel.sensorAddrIndex < 0)
                    {
                        comboBox_Temperature_addr.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_Temperature_addr.SelectedIndex = sensorpanel.sensorAddrIndex;
                    }

                    // Port codes "01" and "02" for this type. Example: a stored index of 0 gives
                    // "0x0701".
                    if (comboBox_Temperature_addr.SelectedIndex == 0)
                    {
                        type = "01";
                    }
                    else if (comboBox_Temperature_addr.SelectedIndex == 1)
                    {
                        type = "02";
                    }

                    sensorpanel.sensorAddrType = "0x" + t + type;
                }
                // Reattached only after the list and sensorAddrType are both settled.
                comboBox_Temperature_addr.SelectedIndexChanged += comboBox_Temperature_addr_SelectedIndexChanged;

                // The design control is looked up and redrawn for every type, including index 2,
                // where the port list was left untouched.
                YBDesignCtrlSensorPanel desingsensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(sensorpanel.csGuid);
                YB_FmMain_Refresh_TemperaturePanel(ref sensorpanel, 1, desingsensorpanel);
                tn.Tag = sensorpanel;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(tn);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2","comboBox_temperature_sensortype_SelectedIndexChanged",ex.Message);
            }
        }
        #endregion
    }
}
