/*
 * Lets the user edit a clock panel in the main form. Each handler reads one control on the clock
 * tab, takes the YBClockPanel held in the Tag of the node selected in the program tree, and
 * changes the matching fields. It then calls YB_FmMain_Refresh_ClockPanel with mode 0 or 1, writes
 * the panel back into the Tag and flags the program as unsaved. The selected index of
 * comboBox_Clockpanel_UnitType is shared state: it decides which of four parts (custom text,
 * year-month-day, week or dial) the font, size, color, style and move handlers act on. The
 * unit-type handler loads the chosen part's stored values into those controls and detaches their
 * handlers while it does so.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using YBUIDesignControl_v2.YBColorComBox;
using ValneFen.YBProgram;
using System.Net.Sockets;


namespace ValneFen
{
	/// <summary>
	/// 主窗体界面
	/// 主要代码文件，包含一些YBUIDesignControl_v2中自定义的控件的动作
	/// </summary>
	public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
        /// <summary>
        /// 时钟面板：年月日格式
        /// </summary>
        void comboBox_Clockpanel_YMD_Format_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every handler below follows the same path. It reads the control's new value first,
            // then returns quietly unless YB_Check_Control_Exists passes, a tree node is selected
            // and that node's Tag is a YBClockPanel. Only then does it change the panel, refresh
            // it, store it back and flag the change. An exception is caught and logged with the
            // form and handler name, so it never leaves the event handler.
            try
            {
                // SelectedIndex is -1 when nothing is chosen. The index is used unchanged as the
                // stored format index and as the position in g_yb_timepanel_ymd_format, so the
                // combo's item order must match that table entry for entry.
                int SelectFormatIndex = this.comboBox_Clockpanel_YMD_Format.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                // The selected node is the program item being edited. Its Tag carries the panel
                // settings that every control on this tab writes into.
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

                if (treeNode == null)
                {
                    return;
                }

                // The is test is false both for a Tag of another type and for a null Tag, so in
                // either case nothing is changed and nothing is marked unsaved.
                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                clockpanel.ymd_format_index = SelectFormatIndex;
                // The index and the looked-up format string are stored side by side. They stay
                // consistent only while every writer sets both together, as this handler does.
                clockpanel.ymd_format = g_yb_timepanel_ymd_format[SelectFormatIndex];
                // A different format changes the date text, so this uses mode 1, the
                // position-resetting mode described in the notes of the week handler, rather than
                // keeping the old layout.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 1);

                // Writing the local back into Tag keeps the node current even if YBClockPanel is a
                // value type, or if the refresh replaced the instance through its ref parameter.
                treeNode.Tag = clockpanel;
                // Clearing g_yb_program_saved marks the program as having unsaved edits.
                // YB_Update_Program_Changed then receives the node that was edited.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                // Only ee.Message is written, not the stack trace. The first two arguments name
                // the form and the handler so the entry can be traced back here.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_YMD_Format_SelectedIndexChanged", ee.Message);
            }
        }

        /// <summary>
        /// 时钟面板：显示周复选框勾选状态值的改变
        /// </summary>
        void chkBox_clock_week_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The checkbox state is read before the guards, so it reflects the click even when
                // the handler returns early.
                bool bChecked = chkBox_clock_week.Checked;
                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                // The week format combo follows the checkbox only for clock panels, because this
                // line runs after the Tag check. For any other node the combo keeps its previous
                // enabled state.
                comboBox_Clockpanel_week.Enabled = bChecked;

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // week_enable is stored as the string produced by YB_Convert_Bool_To_String, not
                // as a bool. Any code reading it must compare against that helper's output.
                clockpanel.week_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(bChecked);


                ///是否重置位置：如果星期的位置是0，0，即默认值，
                ///              表示没有修改过位置，可以重置位置!
                if (clockpanel.week_x == 0 && clockpanel.week_y == 0)///重置位置
                {
                    ///备选事件：对时钟面板中的时间项和日期项、星期项进行排版!
                    ///备注信息：第5/6位置0和1的区别是重置位置与不重置位置!
                    YB_FmMain_Refresh_ClockPanel(ref clockpanel, 1);
                }
                else///不重置位置
                {
                    ///备选事件：对时钟面板中的时间项和日期项、星期项进行排版!
                    ///备注信息：第5/6位置0和1的区别是重置位置与不重置位置!
                    YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);
                }
                // By this point the layout choice is made. A week item still at the default (0,0)
                // got mode 1 and a fresh layout, while one moved to, for example, (10,20) kept its
                // place with mode 0. An item the user deliberately moved back to exactly (0,0) is
                // treated as never moved.
                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_clock_week_CheckedChanged", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板：星期格式下拉框选择改变
        /// </summary>
        void comboBox_Clockpanel_week_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // As with the date format, the index is used unchanged both as the stored index
                // and as the position in g_yb_timepanel_week_format. The combo's item order must
                // therefore match that table.
                int SelectFormatIndex = this.comboBox_Clockpanel_week.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                clockpanel.week_format_index = SelectFormatIndex;
                clockpanel.week_format = g_yb_timepanel_week_format[SelectFormatIndex];
                // A new week format changes the week text, so mode 1 is used here and the items
                // are laid out again.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 1);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_week_SelectedIndexChanged", ee.Message);
            }
        }

        /// <summary>
        /// 时钟面板：时差方向下拉框选择改变
        /// </summary>
        void comboBox_Clockpanel_timediff_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The index of the direction combo is saved as text below, so the item order
                // defines what each stored value means.
                int SelectFormatIndex = this.comboBox_Clockpanel_timediff.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // The direction is stored as the index's decimal text. The first item gives "0",
                // the second gives "1", and no selection gives "-1".
                clockpanel.timediff_flag = SelectFormatIndex.ToString();

                // Mode 0 keeps every item where it is; only the offset direction has changed.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_timediff_SelectedIndexChanged", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板：时差小时数值改变
        /// </summary>
        void numUpDown_Clockpanel_timediff_hour_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The decimal Value is truncated to int. A NumericUpDown only holds values inside
                // its Minimum to Maximum range, so that range is what bounds the number saved
                // below.
                int SelectHour = (int)this.numUpDown_Clockpanel_timediff_hour.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // The byte cast keeps only the low eight bits, so the control's range must stay
                // within 0 to 255. A value of 300 would be saved as 44, and -1 as 255.
                clockpanel.timediff_hour = (byte)SelectHour;

                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_timediff_hour_ValueChanged", ee.Message);
            }
        }
        /// <summary>
        /// Runs when the user edits the box's text. If the text is empty or only whitespace, it is
        /// replaced with the current Value, so the field never stays blank. Setting Text raises
        /// TextChanged again, but the new text is not empty, so the second call does nothing. Value
        /// itself is untouched, so no edit reaches the panel.
        /// </summary>
        void numUpDown_Clockpanel_timediff_hour_TextChanged(object sender, System.EventArgs e)
        {
            string text = numUpDown_Clockpanel_timediff_hour.Text.Trim();
            if (text == "")
            {
                numUpDown_Clockpanel_timediff_hour.Text = this.numUpDown_Clockpanel_timediff_hour.Value.ToString();
            }
        }
        /// <summary>
        /// 时钟面板：时差分钟数值改变
        /// </summary>
        void numUpDown_Clockpanel_timediff_minute_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Read before the guards, like the hour value, and truncated from decimal to int.
                int SelectMin = (int)this.numUpDown_Clockpanel_timediff_minute.Value;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // The same eight-bit rule applies as for the hour: 59 is stored as 59, but
                // anything above 255 would wrap.
                clockpanel.timediff_min = (byte)SelectMin;
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_timediff_minute_ValueChanged", ee.Message);
            }
        }
        /// <summary>
        /// Same blank-text restore as the hour box: an empty or whitespace-only field is refilled
        /// from Value, and the repeated TextChanged stops because the text is no longer empty.
        /// </summary>
        void numUpDown_Clockpanel_timediff_minute_TextChanged(object sender, System.EventArgs e)
        {
            string text = numUpDown_Clockpanel_timediff_minute.Text.Trim();
            if (text == "")
            {
                numUpDown_Clockpanel_timediff_minute.Text = this.numUpDown_Clockpanel_timediff_minute.Value.ToString();
            }
        }
        /// <summary>
        /// 时钟面板：时钟样式下拉框选择改变
        /// </summary>
        void comboBox_Clockpanel_clockstyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Index 0 selects the digital style. Every other index names an image file, as
                // built below.
                int SelectStyle = this.comboBox_Clockpanel_clockstyle.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                if (SelectStyle == 0)///表示使用数字时钟样式
                {
                    // An empty bg_pic is how the digital style is recorded, alongside clockstyle =
                    // 0.
                    clockpanel.bg_pic = "";
                }
                else///表示使用图片时钟样式
                {
                    // The index becomes the file name. For example, index 3 gives BaseDirectory +
                    // "image\\clock\\3.png". The combo's items must therefore line up with
                    // numbered files in that folder; the file's existence is not checked here.
                    string path = SelectStyle.ToString();
                    path = path + ".png";
                    string localpath = System.AppDomain.CurrentDomain.BaseDirectory + "image\\clock\\";
                    path = localpath + path;

                    clockpanel.bg_pic = path;
                }
                // clockstyle and bg_pic are always set together here, so the index and the picture
                // path refer to the same style.
                clockpanel.clockstyle = SelectStyle;
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_clockstyle_SelectedIndexChanged", ee.Message);
            }
        }

        /// <summary>
        /// 时钟面板：时控制，自定义文字控制，年月日，星期，的下拉选择改变
        /// </summary>
        void comboBox_Clockpanel_UnitType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The branches below define the indexes: 0 is the custom text, 1 the
                // year-month-day item, 2 the week item and 3 the dial.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // The part is stored on the panel too, but the font, size, color, bold, italic,
                // underline and move handlers read the combo, not this field.
                clockpanel.unittype = SelectType;

                // The three value handlers are detached before the controls are filled with the
                // chosen part's values. Otherwise each assignment would run a handler that writes
                // back, refreshes and marks the program unsaved; the size handler would even
                // refresh in mode 1 for parts 0 to 2 and reset positions.
                this.comboBox_Clockpanel_fontname.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Clockpanel_fontname_SelectedIndexChanged);
                this.numUpDown_Clockpanel_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_Clockpanel_fontsize_ValueChanged);
                this.colorComboBox_Clockpanel_FontColor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Clockpanel_FontColor_ColorChanged);


                if (SelectType == 0)
                {
                    // Assigning an index outside the combo's items, or a size outside the
                    // NumericUpDown's range, throws. The catch block then logs the error and
                    // reattaches the handlers.
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.text_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = (decimal)clockpanel.text_font_size;
                    colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.custext_fontcolor);
                }
                else if (SelectType == 1)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.ymd_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = (decimal)clockpanel.ymd_font_size;
                    colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.ymd_color);
                }
                else if (SelectType == 2)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.week_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = (decimal)clockpanel.week_font_size;
                    colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.week_color);
                }
                else if (SelectType == 3)
                {
                    // No color is loaded for the dial, so the color box keeps the previous part's
                    // color while it is disabled below.
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = (decimal)clockpanel.font_size;
                }

                // For the dial, color and the five position buttons are disabled, matching the
                // move and color handlers, which store nothing for part 3.
                if (SelectType == 3)///表示表盘项
                {
                    ///设置颜色
                    ((Control)colorComboBox_Clockpanel_FontColor).Enabled = false;

                    ///设置上下左右中
                    btn_Clockpanel_up.Enabled = false;
                    btn_Clockpanel_down.Enabled = false;
                    btn_Clockpanel_left.Enabled = false;
                    btn_Clockpanel_right.Enabled = false;
                    btn_Clockpanel_center.Enabled = false;
                    // The two shape checks run after this call, so for the 369 and hour controls
                    // their enable state is the last one applied.
                    YB_Init_ClockPanel_Set_369_Hour_Minute_Hand_Enable(true);//设置数字控制的使能!

                    ///根据图形样式判断
                    if (clockpanel.rightangle_shape > 2)///表示直角走针不使能
                    {
                        // Only rightangle_shape values up to 2 keep this control usable. For
                        // example, 2 enables it and 3 disables it.
                        numUpDown_Clockpanel_369_attri.Enabled = false;
                    }
                    else///表示直角走针使能
                    {
                        numUpDown_Clockpanel_369_attri.Enabled = true;
                    }
                    // Same threshold for integral_shape: 0 to 2 enable the hour control, and
                    // anything greater disables it.
                    if (clockpanel.integral_shape > 2)///表示整点指针不使能
                    {
                        numUpDown_Clockpanel_hour_attri.Enabled = false;
                    }
                    else///表示整点指针使能
                    {
                        numUpDown_Clockpanel_hour_attri.Enabled = true;
                    }
                }
                else///表示自定义控制项
                {
                    ///设置颜色
                    ((Control)colorComboBox_Clockpanel_FontColor).Enabled = true;

                    ///设置上下左右中
                    btn_Clockpanel_up.Enabled = true;
                    btn_Clockpanel_down.Enabled = true;
                    btn_Clockpanel_left.Enabled = true;
                    btn_Clockpanel_right.Enabled = true;
                    btn_Clockpanel_center.Enabled = true;
                    // For the text parts the color and position buttons are usable again, and the
                    // dial-only number controls are turned off through the helper.
                    YB_Init_ClockPanel_Set_369_Hour_Minute_Hand_Enable(false);
                }

                // Reattach the three handlers only after every control holds the chosen part's
                // values, so later user edits are saved again. If loading throws, the catch block
                // attaches them again.
                this.comboBox_Clockpanel_fontname.SelectedIndexChanged += new System.EventHandler(this.comboBox_Clockpanel_fontname_SelectedIndexChanged);
                this.numUpDown_Clockpanel_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_Clockpanel_fontsize_ValueChanged);
                this.colorComboBox_Clockpanel_FontColor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Clockpanel_FontColor_ColorChanged);

                // Mode 0 keeps existing positions. The panel is still flagged unsaved, since
                // unittype was changed on it.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);
                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_UnitType_SelectedIndexChanged", ee.Message);
                // Removing before adding leaves each handler attached exactly once, whatever the
                // failure point. If the exception came before the += lines above, the -= finds
                // nothing and does nothing. If it came later, for example from the refresh, the -=
                // removes the copies already added.
                this.comboBox_Clockpanel_fontname.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Clockpanel_fontname_SelectedIndexChanged);
                this.numUpDown_Clockpanel_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_Clockpanel_fontsize_ValueChanged);
                this.colorComboBox_Clockpanel_FontColor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Clockpanel_FontColor_ColorChanged);
                this.comboBox_Clockpanel_fontname.SelectedIndexChanged += new System.EventHandler(this.comboBox_Clockpanel_fontname_SelectedIndexChanged);
                this.numUpDown_Clockpanel_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_Clockpanel_fontsize_ValueChanged);
                this.colorComboBox_Clockpanel_FontColor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Clockpanel_FontColor_ColorChanged);
            }
        }
        /// <summary>
        /// 时钟面板：字体名称控制选择改变
        /// </summary>
        void comboBox_Clockpanel_fontname_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected, which makes ToString throw; the
                // change is then only logged.
                string SelectFontName = this.comboBox_Clockpanel_fontname.SelectedItem.ToString();
                int SelectIndex = this.comboBox_Clockpanel_fontname.SelectedIndex;

                // The unit-type combo decides which of the four name and index pairs is written. A
                // value outside 0 to 3 writes nothing, yet the panel is still refreshed and marked
                // unsaved.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                if (SelectType == 0)
                {
                    // Both the font name and its combo index are kept. The unit-type handler
                    // restores the combo from the index alone, so the font list must keep its
                    // order.
                    clockpanel.text_font_name = SelectFontName;
                    clockpanel.text_font_name_index = SelectIndex;
                }
                else if (SelectType == 1)
                {
                    clockpanel.ymd_font_name = SelectFontName;
                    clockpanel.ymd_font_name_index = SelectIndex;
                }
                else if (SelectType == 2)
                {
                    clockpanel.week_font_name = SelectFontName;
                    clockpanel.week_font_name_index = SelectIndex;
                }
                else if (SelectType == 3)
                {
                    clockpanel.font_name = SelectFontName;
                    clockpanel.font_name_index = SelectIndex;
                }

                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                // The log entry is written under the name
                // comboBox_Clockpanel_fontname_ValueChanged, so search the log for that name.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Clockpanel_fontname_ValueChanged", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:字体大小控制数值改变
        /// </summary>
        void numUpDown_Clockpanel_fontsize_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The decimal size is truncated to int before being stored.
                int SelectFontSize = (int)this.numUpDown_Clockpanel_fontsize.Value;
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                if (SelectType == 0)
                {
                    // Custom text and dial sizes go into byte fields, while the year-month-day and
                    // week sizes are ints. The 255 wrap of the byte cast therefore affects only
                    // parts 0 and 3.
                    clockpanel.text_font_size = (byte)SelectFontSize;
                }
                else if (SelectType == 1)
                {
                    clockpanel.ymd_font_size = (int)SelectFontSize;
                }
                else if (SelectType == 2)
                {
                    clockpanel.week_font_size = (int)SelectFontSize;
                }
                else if (SelectType == 3)
                {
                    clockpanel.font_size = (byte)SelectFontSize;
                }


                // For the dial, mode 0 keeps positions. For the three text parts a new size
                // re-lays them out with mode 1.
                if (SelectType == 3)///表示针时控制
                {
                    YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);
                }
                else///表示不是时钟面板中的针
                {
                    YB_FmMain_Refresh_ClockPanel(ref clockpanel, 1);
                }
                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Clockpanel_fontsize_ValueChanged", ee.Message);
            }
        }
        void numUpDown_Clockpanel_fontsize_TextChanged(object sender, System.EventArgs e)
        {
            string text = this.numUpDown_Clockpanel_fontsize.Text.Trim();
            if (text == "")
            {
                numUpDown_Clockpanel_fontsize.Text = this.numUpDown_Clockpanel_fontsize.Value.ToString();
            }
        }
        /// <summary>
        /// 时钟面板:字体颜色改变
        /// </summary>
        void colorComboBox_Clockpanel_FontColor_ColorChanged(object sender, ColorChangeArgs e)
        {
            try
            {
                // The color is read from the combo itself rather than from the event arguments.
                Color SelectColor = this.colorComboBox_Clockpanel_FontColor.SelectedColor;
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // Colors are stored as hex strings from YB_Convert_Color_To_HexString and read
                // back with YB_Convert_HexString_To_Color in the unit-type handler. The two
                // conversions must stay inverse for a round trip to preserve the color.
                if (SelectType == 0)
                {
                    clockpanel.custext_fontcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(SelectColor);
                }
                else if (SelectType == 1)
                {
                    clockpanel.ymd_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(SelectColor);
                }
                else if (SelectType == 2)
                {
                    clockpanel.week_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(SelectColor);
                }
                else
                {
                    ///走针没有颜色的设置!
                }
                // For the dial, or when no part is selected, nothing is stored, yet the panel is
                // still refreshed and flagged unsaved.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_Clockpanel_FontColor_ColorChanged", ee.Message);
            }
        }


        /// <summary>
        /// 时钟面板:字体控制:粗体
        /// </summary>
        void btn_Clockpanel_bold_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each click flips the bold flag of the part chosen in the unit-type combo.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                if (SelectType == 0)
                {
                    // The flags toggle only between 0 and 1; any other value is left as it is. A
                    // stored 2, for example, stays 2 on every click.
                    if (clockpanel.text_font_bold == 0)
                    {
                        clockpanel.text_font_bold = 1;
                    }
                    else if (clockpanel.text_font_bold == 1)
                    {
                        clockpanel.text_font_bold = 0;
                    }
                }
                else if (SelectType == 1)
                {
                    if (clockpanel.ymd_font_bold == 0)
                    {
                        clockpanel.ymd_font_bold = 1;
                    }
                    else if (clockpanel.ymd_font_bold == 1)
                    {
                        clockpanel.ymd_font_bold = 0;
                    }
                }
                else if (SelectType == 2)
                {
                    if (clockpanel.week_font_bold == 0)
                    {
                        clockpanel.week_font_bold = 1;
                    }
                    else if (clockpanel.week_font_bold == 1)
                    {
                        clockpanel.week_font_bold = 0;
                    }
                }
                else if (SelectType == 3)
                {
                    // The dial's flags are the strings "0" and "1", unlike the numeric flags of
                    // the other parts. A null or any other string is left untouched.
                    if (clockpanel.font_bold == "0")
                    {
                        clockpanel.font_bold = "1";
                    }
                    else if (clockpanel.font_bold == "1")
                    {
                        clockpanel.font_bold = "0";
                    }
                }

                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_bold_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:字体控制:斜体
        /// </summary>
        void btn_Clockpanel_italic_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Italic uses the same per-part toggle as bold: numeric 0 and 1 for parts 0 to 2,
                // the strings "0" and "1" for the dial.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;


                if (SelectType == 0)
                {
                    if (clockpanel.text_font_italic == 0)
                    {
                        clockpanel.text_font_italic = 1;
                    }
                    else if (clockpanel.text_font_italic == 1)
                    {
                        clockpanel.text_font_italic = 0;
                    }
                }
                else if (SelectType == 1)
                {
                    if (clockpanel.ymd_font_italic == 0)
                    {
                        clockpanel.ymd_font_italic = 1;
                    }
                    else if (clockpanel.ymd_font_italic == 1)
                    {
                        clockpanel.ymd_font_italic = 0;
                    }
                }
                else if (SelectType == 2)
                {
                    if (clockpanel.week_font_italic == 0)
                    {
                        clockpanel.week_font_italic = 1;
                    }
                    else if (clockpanel.week_font_italic == 1)
                    {
                        clockpanel.week_font_italic = 0;
                    }
                }
                else if (SelectType == 3)
                {
                    // As with bold, only "0" and "1" flip; other strings stay as they are.
                    if (clockpanel.font_italic == "0")
                    {
                        clockpanel.font_italic = "1";
                    }
                    else if (clockpanel.font_italic == "1")
                    {
                        clockpanel.font_italic = "0";
                    }
                }
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_italic_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:字体控制:下划线
        /// </summary>
        void btn_Clockpanel_underline_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Underline follows the same toggle rules as bold and italic.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;


                if (SelectType == 0)
                {
                    if (clockpanel.text_font_underline == 0)
                    {
                        clockpanel.text_font_underline = 1;
                    }
                    else if (clockpanel.text_font_underline == 1)
                    {
                        clockpanel.text_font_underline = 0;
                    }
                }
                else if (SelectType == 1)
                {
                    if (clockpanel.ymd_font_underline == 0)
                    {
                        clockpanel.ymd_font_underline = 1;
                    }
                    else if (clockpanel.ymd_font_underline == 1)
                    {
                        clockpanel.ymd_font_underline = 0;
                    }
                }
                else if (SelectType == 2)
                {
                    if (clockpanel.week_font_underline == 0)
                    {
                        clockpanel.week_font_underline = 1;
                    }
                    else if (clockpanel.week_font_underline == 1)
                    {
                        clockpanel.week_font_underline = 0;
                    }
                }
                else if (SelectType == 3)
                {
                    // The dial keeps underline as a string flag, so only "0" and "1" are flipped.
                    if (clockpanel.font_underline == "0")
                    {
                        clockpanel.font_underline = "1";
                    }
                    else if (clockpanel.font_underline == "1")
                    {
                        clockpanel.font_underline = "0";
                    }
                }
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_underline_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:自由文字:向上移动
        /// </summary>
        void btn_Clockpanel_up_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Moves the chosen text part up by one unit. The dial has no position and is
                // skipped.
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                if (SelectType == 0)
                {
                    // The step happens only while y is inside the panel. For example, y = 5 with h
                    // = 64 becomes 4, while y = 0 stays at the top. A y at or beyond h is also
                    // left alone.
                    if (clockpanel.custext_y > 0 && clockpanel.custext_y < clockpanel.h)
                    {
                        clockpanel.custext_y = clockpanel.custext_y - 1;
                    }
                }
                else if (SelectType == 1)
                {
                    if ((clockpanel.ymd_y > 0) && (clockpanel.ymd_y < clockpanel.h))
                    {
                        clockpanel.ymd_y = clockpanel.ymd_y - 1;
                    }
                }
                else if (SelectType == 2)
                {
                    if ((clockpanel.week_y > 0) && (clockpanel.week_y < clockpanel.h))
                    {
                        clockpanel.week_y = clockpanel.week_y - 1;
                    }
                }
                else
                {
                    ///走针没有位置的设置!
                }
                // Mode 0 so the new coordinate is kept rather than overwritten by a layout reset.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_up_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:自由文字:向下移动
        /// </summary>
        void btn_Clockpanel_down_Click(object sender, System.EventArgs e)
        {
            try
            {
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;
                // The panel is refreshed once before the bounds check, which reads the part's
                // height. The up and left handlers do not read sizes and skip this step.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                if (SelectType == 0)
                {
                    // The item may move down only while its bottom edge stays inside the panel.
                    // With h = 64 and a height of 16, y = 47 gives 63 < 64 and becomes 48; y = 48
                    // gives 64 and stays.
                    if (clockpanel.custext_y >= 0 &&
                        (clockpanel.custext_y + clockpanel.custext_h) < clockpanel.h)
                    {
                        clockpanel.custext_y = clockpanel.custext_y + 1;
                    }
                }
                else if (SelectType == 1)
                {
                    if ((clockpanel.ymd_y >= 0) && ((clockpanel.ymd_y + clockpanel.ymd_h) < clockpanel.h))
                    {
                        clockpanel.ymd_y = clockpanel.ymd_y + 1;
                    }
                }
                else if (SelectType == 2)
                {
                    if ((clockpanel.week_y >= 0) && ((clockpanel.week_y + clockpanel.week_h) < clockpanel.h))
                    {
                        clockpanel.week_y = clockpanel.week_y + 1;
                    }
                }
                else
                {
                    ///走针没有位置的设置!
                }
                // A second mode 0 refresh shows the moved item without resetting the layout.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_down_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:自由文字:向左移动
        /// </summary>
        void btn_Clockpanel_left_Click(object sender, System.EventArgs e)
        {
            try
            {
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // Moves left by one unit under the same rule as moving up: x must be above 0 and
                // below the panel width w, so x = 0 stays.
                if (SelectType == 0)
                {
                    if ((clockpanel.custext_x > 0) && (clockpanel.custext_x < clockpanel.w))
                    {
                        clockpanel.custext_x = clockpanel.custext_x - 1;
                    }
                }
                else if (SelectType == 1)
                {
                    if ((clockpanel.ymd_x > 0) && (clockpanel.ymd_x < clockpanel.w))
                    {
                        clockpanel.ymd_x = clockpanel.ymd_x - 1;
                    }
                }
                else if (SelectType == 2)
                {
                    if ((clockpanel.week_x > 0) && (clockpanel.week_x < clockpanel.w))
                    {
                        clockpanel.week_x = clockpanel.week_x - 1;
                    }
                }
                else
                {
                    ///走针没有位置的设置!
                }
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_left_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:自由文字:向右移动
        /// </summary>
        void btn_Clockpanel_right_Click(object sender, System.EventArgs e)
        {
            try
            {
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;
                // As for moving down, the refresh comes before the check that reads the part's
                // width.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                if (SelectType == 0)
                {
                    // The right edge must stay inside the panel. With w = 128 and custext_w = 40,
                    // x = 87 gives 127 < 128 and becomes 88; at x = 88 the sum is 128 and the item
                    // stops.
                    if ((clockpanel.custext_x >= 0) && ((clockpanel.custext_x + clockpanel.custext_w) < clockpanel.w))
                    {
                        clockpanel.custext_x = clockpanel.custext_x + 1;
                    }
                }
                else if (SelectType == 1)
                {
                    if ((clockpanel.ymd_x >= 0) && ((clockpanel.ymd_x + clockpanel.ymd_w) < clockpanel.w))
                    {
                        clockpanel.ymd_x = clockpanel.ymd_x + 1;
                    }
                }
                else if (SelectType == 2)
                {
                    if ((clockpanel.week_x >= 0) && ((clockpanel.week_x + clockpanel.week_w) < clockpanel.w))
                    {
                        clockpanel.week_x = clockpanel.week_x + 1;
                    }
                }
                else
                {
                    ///走针没有位置的设置!
                }
                // Mode 0 keeps the new x instead of laying the items out again.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 0);

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_right_Click", ee.Message);
            }
        }
        /// <summary>
        /// 时钟面板:自由文字:居中!
        /// </summary>
        void btn_Clockpanel_center_Click(object sender, System.EventArgs e)
        {
            try
            {
                int SelectType = this.comboBox_Clockpanel_UnitType.SelectedIndex;

                if (!YB_Check_Control_Exists())
                {
                    return;
                }
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null)
                {
                    return;
                }

                if (!(treeNode.Tag is ValneFen.YBProgram.YBClockPanel))
                {
                    return;
                }

                YBClockPanel clockpanel = (YBClockPanel)treeNode.Tag;

                // No coordinate is changed here, and the unit-type selection is not consulted. The
                // result comes entirely from this refresh in mode 1, the mode that resets
                // positions.
                YB_FmMain_Refresh_ClockPanel(ref clockpanel, 1);//刷新时钟面板的布局容器

                treeNode.Tag = clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(treeNode);
            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "btn_Clockpanel_center_Click", ee.Message);
            }
        }
    }
}
