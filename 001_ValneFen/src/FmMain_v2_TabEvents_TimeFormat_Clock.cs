/*
 * Turns edits in the time-panel and clock-panel property controls into changes on the program
 * model, which is stored in the Tag of the node selected in the program tree. Most model-changing
 * handlers take the same path: read the control, check that controls exist, take the selected node
 * and confirm its Tag holds the expected panel type. They then change fields, rebuild derived
 * layout where needed, write the panel back to Tag, clear g_yb_program_saved and call
 * YB_Update_Program_Changed. Paired controls are kept in step by detaching a handler, setting the
 * value and reattaching it. Clock position and size edits also move or resize the matching
 * design-surface control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using YBLog;
using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        /******************************************************** 日期选择 ********************************************************/
        private void chkBox_time_date_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the date part of the selected time panel on or off. It then rebuilds the
            // panel's units, and the panel width follows from the parts still shown.
            try
            {
                bool is_check_date = chkBox_time_date.Checked;
                bool is_check_week = chkBox_time_week.Checked;
                bool is_check_time = chkBox_time_time.Checked;
                // At least one of date, week and time must stay checked. If this change would
                // clear the last one, the box is checked again with its own handler detached, so
                // the forced Checked = true does not re-enter this method, and the model is left
                // untouched. Example: week and time are already off and the user unticks date;
                // date is ticked again and nothing else happens.
                if (!is_check_date && !is_check_week && !is_check_time)
                {
                    chkBox_time_date.CheckedChanged -= new System.EventHandler(this.chkBox_time_date_CheckedChanged);
                    chkBox_time_date.Checked = true;
                    chkBox_time_date.CheckedChanged += new System.EventHandler(this.chkBox_time_date_CheckedChanged);
                    return;
                }

                // The format and colour pickers follow the checkbox. This runs before the control
                // and selection guards, so the pickers are enabled or disabled even when no time
                // panel is selected.
                comboBox_Time_Date.Enabled = is_check_date;
                colorComboBox_Time_Date.Enabled = is_check_date;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                // Only the node selected in the program tree is edited. With no selection, the
                // change stays in the controls and never reaches the model.
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                // Other panel types can be selected in the tree, and this handler ignores them, so
                // only time panels are edited.
                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                // Enable flags are kept on the panel as strings produced by
                // YB_Convert_Bool_To_String, not as bools.
                tp.date_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(is_check_date);
                
                Size newsize = new Size(0, 0);
                // Rebuilds the unit array from the panel's current settings. The out parameter
                // reports the resulting size, and only its width is copied back, so the stored
                // height is never changed here. Every time-panel handler in this file passes 1 as
                // the second argument.
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                // Writes the edited panel back onto the node, so the update call below reads the
                // new values from Tag.
                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and swallowed. Fields already assigned
                // before the failure stay assigned, and the saved flag and update are skipped.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "chkBox_time_date_CheckedChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores both the chosen date format text and its list index on the panel, then rebuilds
        /// the units and width the same way as the date checkbox.
        /// </summary>
        private void comboBox_Time_Date_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int format_index = comboBox_Time_Date.SelectedIndex;
                // This is read before any guard. If the combo has no selection, SelectedItem is
                // null, the ToString call throws, and the catch below logs it.
                string format = comboBox_Time_Date.SelectedItem.ToString();

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.date_format = format;
                tp.date_format_index = format_index;
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "comboBox_Time_Date_SelectedIndexChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the picked date colour as a hex string from YB_Convert_Color_To_HexString, then
        /// rebuilds the units and width like the other date handlers.
        /// </summary>
        private void colorComboBox_Time_Date_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color hex_color = colorComboBox_Time_Date.SelectedColor;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.date_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(hex_color);
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "colorComboBox_Time_Date_ColorChanged", ex.Message);
            }
        }
        
        
        /******************************************************** 周选择 ********************************************************/

        private void chkBox_time_week_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as the date checkbox, applied to the week part. If this would clear the
            // last of the three boxes, the week box is forced back on with its handler detached,
            // and the model is left as it was.
            try
            {
                bool is_check_date = chkBox_time_date.Checked;
                bool is_check_week = chkBox_time_week.Checked;
                bool is_check_time = chkBox_time_time.Checked;
                if (!is_check_date && !is_check_week && !is_check_time)
                {
                    chkBox_time_week.CheckedChanged -= new System.EventHandler(this.chkBox_time_week_CheckedChanged);
                    chkBox_time_week.Checked = true;
                    chkBox_time_week.CheckedChanged += new System.EventHandler(this.chkBox_time_week_CheckedChanged);
                    return;
                }

                // The week pickers follow the checkbox before any guard runs.
                comboBox_time_week.Enabled = is_check_week;
                colorComboBox_time_week.Enabled = is_check_week;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.week_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(is_check_week);
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "chkBox_time_week_CheckedChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the week format text and its index, then rebuilds the units. As with the date
        /// combo, a missing selection makes ToString throw into the catch.
        /// </summary>
        private void comboBox_time_week_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int format_index = comboBox_time_week.SelectedIndex;
                string format = comboBox_time_week.SelectedItem.ToString();

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.week_format = format;
                tp.week_format_index = format_index;
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "comboBox_time_week_SelectedIndexChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the week colour as a hex string and rebuilds the units and width.
        /// </summary>
        private void colorComboBox_time_week_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color hex_color = colorComboBox_time_week.SelectedColor;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.week_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(hex_color);
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);

                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_time_week_ColorChanged", ex.Message);
            }
        }


        /******************************************************** 时间选择 ********************************************************/

        private void chkBox_time_time_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as the date and week checkboxes, for the time part. The three handlers
            // together keep at least one part of the panel switched on.
            try
            {
                bool is_check_date = chkBox_time_date.Checked;
                bool is_check_week = chkBox_time_week.Checked;
                bool is_check_time = chkBox_time_time.Checked;
                if (!is_check_date && !is_check_week && !is_check_time)
                {
                    chkBox_time_time.CheckedChanged -= new System.EventHandler(this.chkBox_time_time_CheckedChanged);
                    chkBox_time_time.Checked = true;
                    chkBox_time_time.CheckedChanged += new System.EventHandler(this.chkBox_time_time_CheckedChanged);
                    return;
                }

                // The time pickers follow the checkbox before any guard runs.
                comboBox_time_time.Enabled = is_check_time;
                colorComboBox_time_time.Enabled = is_check_time;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.time_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(is_check_time);
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);
                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_time_time_CheckedChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the time format text and its index, then rebuilds the units and width.
        /// </summary>
        private void comboBox_time_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int format_index = comboBox_time_time.SelectedIndex;
                string format = comboBox_time_time.SelectedItem.ToString();

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.time_format = format;
                tp.time_format_index = format_index;
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);
                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
                
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_time_time_SelectedIndexChanged", ex.Message);
            }
        }


        /// <summary>
        /// Stores the time colour as a hex string and rebuilds the units and width.
        /// </summary>
        private void colorComboBox_time_time_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            try
            {
                Color hex_color = colorComboBox_time_time.SelectedColor;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBTimePanel))
                {
                    return;
                }

                YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

                tp.time_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(hex_color);
                
                Size newsize = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] tpu = YB_FmMain_Refresh_TimePanel(tp, 1, out newsize);
                tp.time_units = tpu;
                tp.w = newsize.Width;

                tn.Tag = tp;

                g_yb_program_saved = false;          //有改变了
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_time_time_ColorChanged", ex.Message);
            }
        }

        /******************************************************** 分时节目控件反初始化事件 ********************************************************/
        void YB_Timepanel_DeInit_Control_Changed_Event()
        {
            
        }

        /******************************************************** 透明度 ********************************************************/
        private void trackBar_time_alpha_Scroll(object sender, EventArgs e)
        {
            // Transparency is edited as a percent on the track bar and the numeric box, and stored
            // on the panel scaled by 255/100. The units are not rebuilt here.
            int alpha = Convert.ToInt32(trackBar_time_alpha.Value);
            if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
            {
                return;
            }

            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn == null)
            {
                return;
            }

            if (!(tn.Tag is YBProgram.YBTimePanel))
            {
                return;
            }

            YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

            // The result is truncated by the int cast. For example, 50 gives 0.5 × 255 = 127.5,
            // stored as 127; 100 gives 255; 0 gives 0.
            tp.transparency = (int)((Convert.ToDouble(alpha) / 100) * 255);

            tn.Tag = tp;

            // Mirrors the value into the numeric box with its ValueChanged handler detached.
            // Otherwise that handler would run, compute the same transparency and call the update
            // a second time. The mirroring only happens when a time panel is selected, because the
            // guards above return first.
            numUpDown_time_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);
            numUpDown_time_alpha.Value = alpha;
            numUpDown_time_alpha.ValueChanged += new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);

            g_yb_program_saved = false;          //有改变了
            YB_Update_Program_Changed(tn);      //立刻更新节目
        }


        /// <summary>
        /// The numeric-box counterpart of the track bar handler. It uses the same percent-to-255
        /// scaling and truncation, so both controls produce the same stored value for the same
        /// percent.
        /// </summary>
        private void numUpDown_time_alpha_ValueChanged(object sender, EventArgs e)
        {
            int alpha = (int)numUpDown_time_alpha.Value;
            if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
            {
                return;
            }

            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn == null)
            {
                return;
            }

            if (!(tn.Tag is YBProgram.YBTimePanel))
            {
                return;
            }

            YBProgram.YBTimePanel tp = (YBProgram.YBTimePanel)tn.Tag;       //获取原始分时节目大小

            tp.transparency = (int)((Convert.ToDouble(alpha) / 100) * 255);

            tn.Tag = tp;

            // Mirrors the value into the track bar with its Scroll handler detached, so this
            // assignment cannot start the track bar handler and a second update.
            trackBar_time_alpha.Scroll -= new System.EventHandler(this.trackBar_time_alpha_Scroll);
            trackBar_time_alpha.Value = alpha;
            trackBar_time_alpha.Scroll += new System.EventHandler(this.trackBar_time_alpha_Scroll);

            g_yb_program_saved = false;          //有改变了
            YB_Update_Program_Changed(tn);      //立刻更新节目
        }


        /// <summary>
        /// When the user clears the box's text, it is refilled from the current Value, so the box
        /// does not stay blank. Value itself is not changed.
        /// </summary>
        private void numUpDown_time_alpha_TextChanged(object sender, EventArgs e)
        {
            string num = numUpDown_time_alpha.Text.Trim();
            if (num == "")
            {
                numUpDown_time_alpha.Text = Convert.ToString(numUpDown_time_alpha.Value);
            }
        }
        /******************************************************** 时间日期周节目控件都已经完成 ********************************************************/



        /******************************************************** 时钟节目界面初始化 ********************************************************/
        #region 时钟节目界面
        //下拉列表绘制
        private void comboBox_Clockpanel_clockstyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draws each clock-style entry. It paints the icon at the same index from
            // imageList_ClockStyle at the item's top-left corner, then the item text in black to
            // its right, offset by the image list's ImageSize width.
            System.Drawing.Graphics g = e.Graphics;
            Rectangle rct_bounds = e.Bounds;
            Size Item_Size = imageList_ClockStyle.ImageSize;
            // The text font is the default Font of a freshly created FontDialog, not the combo
            // box's own Font.
            FontDialog my_FD = new FontDialog();
            Font fBox = my_FD.Font;
            // An index of -1 means there is no item to draw, and nothing is painted then.
            if (e.Index >= 0)
            {
                string n = (string)comboBox_Clockpanel_clockstyle.Items[e.Index];
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                {
                    // The icon index equals the item index. This depends on
                    // YB_Init_ClockPanel_ClockStyle adding images and items in the same order.
                    imageList_ClockStyle.Draw(e.Graphics, rct_bounds.Left, rct_bounds.Top, e.Index);
                    g.DrawString(n, fBox, new SolidBrush(Color.Black), rct_bounds.Left + Item_Size.Width,  //文本的X坐标  
                    rct_bounds.Top);//文本的Y坐标  
                    e.DrawFocusRectangle(); //焦点框  
                }
                else
                {
                    imageList_ClockStyle.Draw(e.Graphics, rct_bounds.Left, rct_bounds.Top, e.Index);
                    g.DrawString(n, fBox, new SolidBrush(Color.Black), rct_bounds.Left + Item_Size.Width,  //文本的X坐标  
                    rct_bounds.Top);//文本的Y坐标  
                    e.DrawFocusRectangle(); //焦点框  
                }
            }

        }
        //初始化下拉列表图标
        private void YB_Init_ClockPanel_ClockStyle()
        {
            // The style-change handler is detached for the whole rebuild. Clearing the items and
            // selecting index 0 therefore do not write a clock style into the selected panel. It
            // is attached again at the end.
            comboBox_Clockpanel_clockstyle.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Clockpanel_clockstyle_SelectedIndexChanged);

            comboBox_Clockpanel_clockstyle.Items.Clear();
            imageList_ClockStyle.Images.Clear();

            // Images come from the image/clock folder under the application base directory. The
            // trailing separator lets file names be appended by plain concatenation below.
            string img_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image", "clock") + Path.DirectorySeparatorChar;
            DirectoryInfo dir = new DirectoryInfo(img_path);

            // The png listing only supplies a count, and the files are then opened by number
            // rather than by the names found.
            FileInfo[] fl = dir.GetFiles("*.png");

            Bitmap img_bitmap = new System.Drawing.Bitmap(32, 32);

            string temppath = "";
            for (int i = 0, j = fl.Length; i < j; i++)
            {
                // Loads 0.png, 1.png and so on up to count − 1, so the folder has to hold
                // consecutively numbered files. With three pngs named 0, 1 and 5, the third pass
                // asks for 2.png and Image.FromFile throws FileNotFoundException, which is not
                // caught in this method.
                temppath = img_path + i.ToString() + ".png";
                img_bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(temppath);
                imageList_ClockStyle.Images.Add(img_bitmap);
                // The item text is the index itself, keeping image i and item i aligned for
                // DrawItem.
                comboBox_Clockpanel_clockstyle.Items.Add(i.ToString());//添加下拉项
            }

            // Needs at least one image. With an empty folder the combo has no items, and setting
            // SelectedIndex to 0 throws ArgumentOutOfRangeException.
            comboBox_Clockpanel_clockstyle.SelectedIndex = 0;    //默认选中第一个表盘样式
            comboBox_Clockpanel_clockstyle.SelectedIndexChanged += new System.EventHandler(this.comboBox_Clockpanel_clockstyle_SelectedIndexChanged);
        }

        //节目名称
        private void txtBox_ClockPanel_Name_TextChanged(object sender, EventArgs e)
        {
            // A name that trims to empty is ignored, so the stored name and the tree label keep
            // their last non-empty value while the box is blank.
            string name = txtBox_ClockPanel_Name.Text.Trim();

            if (name == "")
            {
                return;
            }


            if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
            {
                return;
            }

            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn == null)
            {
                return;
            }
            if (!(tn.Tag is YBProgram.YBClockPanel))
            {
                return;
            }

            YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟
            cp.soft_name = name;
            // The tree node's label is kept equal to the stored panel name.
            tn.Text = cp.soft_name;

            g_yb_program_saved = false;          //→→有改变了 
            YB_Update_Program_Changed(tn);      //立刻更新节目
        }
        /*******************************************************************************/
        //X变化
        private void numUpDown_ClockPanel_X_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected clock panel horizontally in the model and on the design
                // surface.
                int x = (int)numUpDown_ClockPanel_X.Value;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小


                // Rejects a position that would push the panel's right edge past the box's
                // Maximum, and restores the stored x with the handler detached. Example with
                // Maximum 128 and width 64: x 70 gives 134 and is reverted to the old x; x 64
                // gives exactly 128 and is accepted, because the test is strictly greater.
                if (x + cp.w > (int)numUpDown_ClockPanel_X.Maximum)
                {
                    numUpDown_ClockPanel_X.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_X_ValueChanged);
                    numUpDown_ClockPanel_X.Value = Convert.ToDecimal(cp.x);
                    numUpDown_ClockPanel_X.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_X_ValueChanged);
                    return;
                }

                // The node holds the new x before the design control is looked up. If the lookup
                // or the assignment below throws, the catch skips the saved flag and the update
                // call.
                cp.x = x;
                tn.Tag = cp;


                //同步修改时钟节目控件布局
                YBUIDesignControl_v2.YBDesignCtrlClockPanel design_cp = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(cp.csGuid);
                // The design surface shows model pixels scaled by g_yb_design_zoom_times and
                // truncated. For example, x 10 at zoom 1.5 gives 15, and x 7 at zoom 1.5 gives 10.
                design_cp.YB_X = (int)(x * g_yb_design_zoom_times);
                // Focus is re-applied to the moved design control after its position changes.
                g_YB_Design_Move_Control.DesignSetControlFocus(design_cp);

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_ClockPanel_X_ValueChanged", ex.Message);
            }
        }


        /// <summary>
        /// Refills a cleared X box from its current Value, so the box does not stay blank.
        /// </summary>
        private void numUpDown_ClockPanel_X_TextChanged(object sender, EventArgs e)
        {
            string num = numUpDown_ClockPanel_X.Text.Trim();
            if (num == "")
            {
                numUpDown_ClockPanel_X.Text = Convert.ToString(numUpDown_ClockPanel_X.Value);
            }

        }

        /*******************************************************************************/
        //Y变化
        private void numUpDown_ClockPanel_Y_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected clock panel vertically, with the same bound, revert and
                // design-surface steps as the X handler.
                int y = (int)numUpDown_ClockPanel_Y.Value;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小

                // The y value plus the stored height may not exceed this box's Maximum. A rejected
                // y restores the stored one without re-entering this handler.
                if (y + cp.h > (int)numUpDown_ClockPanel_Y.Maximum)
                {
                    numUpDown_ClockPanel_Y.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_Y_ValueChanged);
                    numUpDown_ClockPanel_Y.Value = Convert.ToDecimal(cp.y);
                    numUpDown_ClockPanel_Y.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_Y_ValueChanged);
                    return;
                }

                cp.y = y;
                tn.Tag = cp;


                //同步修改时钟节目控件布局
                YBUIDesignControl_v2.YBDesignCtrlClockPanel design_cp = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(cp.csGuid);
                // Scaled by the same zoom factor as x.
                design_cp.YB_Y = (int)(y * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_cp);

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_ClockPanel_Y_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Refills a cleared Y box from its current Value.
        /// </summary>
        private void numUpDown_ClockPanel_Y_TextChanged(object sender, EventArgs e)
        {
            string num = numUpDown_ClockPanel_Y.Text.Trim();
            if (num == "")
            {
                numUpDown_ClockPanel_Y.Text = Convert.ToString(numUpDown_ClockPanel_Y.Value);
            }
        }
        /*******************************************************************************/
        //W变化
        private void numUpDown_ClockPanel_Width_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizes the selected clock panel's width and re-derives its clock layout from
                // the new size.
                int w = (int)numUpDown_ClockPanel_Width.Value;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小


                // The width is checked against the right edge at the stored x. With Maximum 128
                // and x 100, a width of 30 gives 130 and is reverted, while a width of 28 gives
                // 128 and is accepted.
                if (w + cp.x > (int)numUpDown_ClockPanel_Width.Maximum)
                {
                    numUpDown_ClockPanel_Width.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_Width_ValueChanged);
                    numUpDown_ClockPanel_Width.Value = Convert.ToDecimal(cp.w);
                    numUpDown_ClockPanel_Width.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_Width_ValueChanged);
                    return;
                }

                cp.w = w;

                /*↓↓↓↓↓------------------------时钟相关属性默认设置-----------------------↓↓↓↓↓*/
                YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref cp);
                // The hand attributes are derived from the new size first, and only then is the
                // clock refreshed with argument 1, so the refresh works from the recomputed hands.
                // Both calls take cp by ref and may change it before it is written back to the
                // node.
                YB_FmMain_Refresh_ClockPanel(ref cp, 1);
                /*↑↑↑↑↑------------------------时钟相关属性默认设置-----------------------↑↑↑↑↑*/

                tn.Tag = cp;


                //同步修改时钟节目控件布局
                YBUIDesignControl_v2.YBDesignCtrlClockPanel design_cp = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(cp.csGuid);
                // Only the design control's width changes; its x stays where it was.
                design_cp.YB_W = (int)(w * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_cp);

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_ClockPanel_Width_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Refills a cleared width box from its current Value.
        /// </summary>
        private void numUpDown_ClockPanel_Width_TextChanged(object sender, EventArgs e)
        {
            string num = numUpDown_ClockPanel_Width.Text.Trim();
            if (num == "")
            {
                numUpDown_ClockPanel_Width.Text = Convert.ToString(numUpDown_ClockPanel_Width.Value);
            }
        }
        /*******************************************************************************/
        //H变化
        private void numUpDown_ClockPanel_Height_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizes the selected clock panel's height, mirroring the width handler.
                int h = (int)numUpDown_ClockPanel_Height.Value;

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }
                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小

                // Height is bounded by the bottom edge at the stored y, mirroring the width check.
                // For example, with Maximum 64 and y 40, a height of 30 gives 70 and is reverted.
                if (h + cp.y > (int)numUpDown_ClockPanel_Height.Maximum)
                {
                    numUpDown_ClockPanel_Height.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_Height_ValueChanged);
                    numUpDown_ClockPanel_Height.Value = Convert.ToDecimal(cp.h);
                    numUpDown_ClockPanel_Height.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_Height_ValueChanged);
                    return;
                }

                cp.h = h;

                /*↓↓↓↓↓------------------------时钟相关属性默认设置-----------------------↓↓↓↓↓*/
                YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref cp);
                // Same recompute-then-refresh order as the width handler, so the hands match the
                // new height.
                YB_FmMain_Refresh_ClockPanel(ref cp, 1);
                /*↑↑↑↑↑------------------------时钟相关属性默认设置-----------------------↑↑↑↑↑*/

                tn.Tag = cp;


                //同步修改时钟节目控件布局
                YBUIDesignControl_v2.YBDesignCtrlClockPanel design_cp = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(cp.csGuid);
                // Only the design control's height changes, scaled by the zoom factor.
                design_cp.YB_H = (int)(h * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_cp);

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_ClockPanel_Height_ValueChanged", ex.Message);
            }
        }


        /// <summary>
        /// Refills a cleared height box from its current Value.
        /// </summary>
        private void numUpDown_ClockPanel_Height_TextChanged(object sender, EventArgs e)
        {
            string num = numUpDown_ClockPanel_Height.Text.Trim();
            if (num == "")
            {
                numUpDown_ClockPanel_Height.Text = Convert.ToString(numUpDown_ClockPanel_Height.Value);
            }
        }

        #region 时钟界面上文字显示控制
        //自定义文本显示
        private void chkBox_clock_custom_text_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turns the custom text on the clock face on or off and stores the flag as a
                // string.
                bool is_check = chkBox_clock_custom_text.Checked;
                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                // The text box is enabled only after the guards pass. With no clock panel
                // selected, it keeps its previous state.
                txtBox_Clockpanel_customtext.Enabled = is_check;

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小

                cp.custext_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(is_check);

                // An element still at (0,0) is refreshed with argument 1, and one with any stored
                // position with 0. Both coordinates must be zero for the first branch: custext_x 0
                // with custext_y 5 takes the 0 branch.
                if (cp.custext_x == 0 && cp.custext_y == 0)
                {
                    YB_FmMain_Refresh_ClockPanel(ref cp, 1);
                }
                else
                {
                    YB_FmMain_Refresh_ClockPanel(ref cp, 0);
                }


                tn.Tag = cp;

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_clock_custom_text_CheckedChanged", ex.Message);
            }
        }


        private void txtBox_Clockpanel_customtext_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Edits the custom text of the selected clock panel. The trimmed text is kept, so
                // leading and trailing spaces are never stored.
                string text = txtBox_Clockpanel_customtext.Text.Trim();

                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始大小

                // The text is stored hex-encoded by YB_Convert_Text_To_HexString rather than as
                // plain text.
                cp.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text);

                // This handler always refreshes with argument 1, unlike the checkbox, which picks
                // 0 or 1 from the stored position.
                YB_FmMain_Refresh_ClockPanel(ref cp, 1);


                tn.Tag = cp;

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "txtBox_Clockpanel_customtext_TextChanged", ex.Message);
            }

        }

        //年月日显示
        private void chkBox_clock_YMD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turns the year-month-day display on or off for the selected clock panel and
                // stores the flag as a string.
                bool is_check = chkBox_clock_YMD.Checked;
                if (!YB_Check_Control_Exists())     //防止控件还未被创建就使用它
                {
                    return;
                }

                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                if (tn == null)
                {
                    return;
                }

                if (!(tn.Tag is YBProgram.YBClockPanel))
                {
                    return;
                }

                // The format combo is enabled only after the guards pass, as with the custom text
                // box.
                comboBox_Clockpanel_YMD_Format.Enabled = is_check;

                YBProgram.YBClockPanel cp = (YBProgram.YBClockPanel)tn.Tag;       //获取原始时钟大小

                cp.ymd_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(is_check);

                // Same (0,0) test as the custom text, applied to the date's own coordinates: only
                // ymd_x 0 and ymd_y 0 together select argument 1.
                if (cp.ymd_x == 0 && cp.ymd_y == 0)
                {
                    YB_FmMain_Refresh_ClockPanel(ref cp, 1);
                }
                else
                {
                    YB_FmMain_Refresh_ClockPanel(ref cp, 0);
                }

                tn.Tag = cp;

                g_yb_program_saved = false;          //→→有改变了 
                YB_Update_Program_Changed(tn);      //立刻更新节目
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_clock_YMD_CheckedChanged", ex.Message);
            }
        }

        #endregion

        #endregion


    }
}
