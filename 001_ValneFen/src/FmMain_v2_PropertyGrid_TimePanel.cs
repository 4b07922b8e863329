/*
 * Handlers that apply each edit from the time panel's property grid to the time panel object
 * stored in the Tag of the program tree's selected node. Every handler follows the same path: read
 * the selected node, cast its Tag, change one field (converting booleans, colours, font indexes or
 * text to their stored string form where needed), write the object back into the Tag, clear the
 * saved flag and call YB_Update_Program_Changed. Edits that change what the panel draws also call
 * YB_FmMain_Refresh_TimePanel and keep the unit array it returns. Edits of the panel's own size or
 * position also resize or move the matching designer control, scaled by the design zoom. Any
 * exception is caught and logged, so a failed edit never reaches the property grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using YBUIDesignControl_v2;
using YQLedNetServerLib;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter 
    {
        /// <summary>
        /// Stores the week on/off choice as the string form produced by YB_Convert_Bool_To_String,
        /// then rebuilds the panel's display units so the week part appears or disappears.
        /// </summary>
        private void temp_timepanel_property_YB_Week_Enable_Changed( bool yb_week_enable ) // 时间对象属性中星期使能改变
        {
            try
            {
                // Each handler edits whatever node is selected at the time of the event. With no
                // selection, SelectedNode is null and the next line throws; the catch block logs
                // it and nothing changes.
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                // The cast assumes the selected node was created for a time panel. If the Tag
                // holds another type or is null, an InvalidCastException or NullReferenceException
                // is logged and the edit is dropped.
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                // Both branches store the same converted value, so the stored flag follows the
                // checkbox either way.
                if (yb_week_enable == true) // 使能
                {
                    current_timepanel.week_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_week_enable);
                }
                else // 不使能
                {
                    current_timepanel.week_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_week_enable);
                }


                // The out size the refresh reports is not used by any handler here; only the
                // returned unit array is kept.
                Size temp_size = new Size(0, 0);
                // The refresh runs after the field is set so the returned units reflect the new
                // value. The constant second argument is the same in every handler in this file.
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                // Replaces the stored units with the freshly built set, so the saved program
                // matches what the designer shows.
                current_timepanel.time_units = timepanel_units;
                // Storing the object back in the Tag keeps the node, which every handler here
                // reads from, holding the edited panel.
                tn_current.Tag = current_timepanel;

                // The unsaved flag is cleared before the change notification, so anything
                // YB_Update_Program_Changed checks already sees unsaved work.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                // Errors are logged with the form name and handler name and swallowed. Fields set
                // before the failing step stay changed, but the units are not refreshed and the
                // saved flag is left as it was.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_Enable_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Converts the week colour to its hex string form before storing it, then rebuilds the
        /// units so they pick up the new colour.
        /// </summary>
        private void temp_timepanel_property_YB_Week_Color_Changed(Color yb_week_color) // 时间对象属性中星期颜色改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.week_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_week_color);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_Color_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The minute offset is stored as an int as it arrives, with no range check here. The units
        /// are rebuilt so the shown time moves by the new offset.
        /// </summary>
        private void temp_timepanel_property_YB_TimeDiff_Min_Changed( int yb_timediff_min ) // 时间对象属性中时间差分钟改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.timediff_min = yb_timediff_min;

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_TimeDiff_Min_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The hour offset is stored unchecked like the minute offset. Hours and minutes are
        /// separate fields, and changing one leaves the other as it was.
        /// </summary>
        private void temp_timepanel_property_YB_TimeDiff_Hour_Changed( int yb_timediff_hour ) // 时间对象属性中时间差小时改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.timediff_hour = yb_timediff_hour;

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_TimeDiff_Hour_Changed", _ex.Message);
            }
        }

        private void temp_timepanel_property_YB_TimeDiff_Flag_Changed( int yb_timediff_flag ) // 时间对象属性中时间差标志改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                // Unlike the hour and minute offsets, the flag is kept as a string: 1 becomes "1"
                // and 0 becomes "0".
                current_timepanel.timediff_flag = yb_timediff_flag.ToString();

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_TimeDiff_Flag_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Only the stored vertical offset of the time text changes. No unit refresh is done here,
        /// so the existing units are kept unchanged.
        /// </summary>
        private void temp_timepanel_property_YB_Time_Y_Changed( uint yb_time_y ) // 时间对象属性中时间 Y 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.time_y = yb_time_y;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_Y_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Same as the Y handler: the horizontal offset of the time text is stored without
        /// rebuilding units or touching the designer control.
        /// </summary>
        private void temp_timepanel_property_YB_Time_X_Changed( uint yb_time_x ) // 时间对象属性中时间 X 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.time_x = yb_time_x;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_X_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Keeps the format string and its index in step. The index comes from
        /// YB_FmMain_Get_TimePanel_HMS_Format_Index, so an edit that set only one of them would
        /// leave the two fields disagreeing.
        /// </summary>
        private void temp_timepanel_property_YB_Time_Format_Changed(string yb_time_format) // 时间对象属性中时间格式改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.time_format = yb_time_format;
                current_timepanel.time_format_index = YB_FmMain_Get_TimePanel_HMS_Format_Index(yb_time_format);

                Size temp_size = new Size(0, 0);
                // Rebuilt after both format fields are set, so the refresh sees the new string and
                // the new index together.
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_Format_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The grid passes a font index, but the panel stores a font name.
        /// YB_Convert_FontIndex_To_FontName looks the index up in g_YB_FontTable_Val_Settings, so
        /// the index is only meaningful against that table.
        /// </summary>
        private void temp_timepanel_property_YB_FontName_Changed( int yb_font_name ) // 时间对象属性中字体名改变（存文件需要用字体名的）
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.font_name = YBLedFormPubMethod.YB_Convert_FontIndex_To_FontName(g_YB_FontTable_Val_Settings, yb_font_name);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_FontName_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Stores the time on/off flag as a converted string and rebuilds units so the time part is
        /// added or removed.
        /// </summary>
        private void temp_timepanel_property_YB_Time_Enable_Changed( bool yb_time_enable ) // 时间对象属性中时间使能改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.time_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_time_enable);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_Enable_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Colour is stored as a hex string, the same conversion used for the week, date and custom
        /// text colours.
        /// </summary>
        private void temp_timepanel_property_YB_Time_Color_Changed( Color yb_time_color ) // 时间对象属性中时间颜色改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.time_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_time_color);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_Color_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The name is stored as given, with no check for empty or duplicate names. No refresh is
        /// done because the name does not affect the rebuilt units.
        /// </summary>
        private void temp_timepanel_property_YB_Name_Changed( string yb_name ) // 时间对象属性中名字改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.name = yb_name;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Name_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The month table string is stored verbatim without a unit refresh; the existing
        /// time_units are kept until another handler rebuilds them.
        /// </summary>
        private void temp_timepanel_property_YB_Month_Table_Changed(string yb_month_table) // 时间对象属性中月份表改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.month_table = yb_month_table;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Month_Table_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Stores the half-day table verbatim, and like the month table it does not trigger a unit
        /// rebuild.
        /// </summary>
        private void temp_timepanel_property_YB_HalfDay_Table_Changed(string yb_halfday_table) // 时间对象属性中半日表改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.halfday_table = yb_halfday_table;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_HalfDay_Table_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Underline, italic and bold are each stored as the string form of a bool and followed by
        /// a unit rebuild, so text measured with the new style replaces the old units.
        /// </summary>
        private void temp_timepanel_property_YB_FontUnderLine_Changed( bool yb_fontunderline ) // 时间对象属性中字体下划线改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.font_underline = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_fontunderline);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_FontUnderLine_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The size is stored as the int the grid supplies, with no bounds check here, and then the
        /// units are rebuilt at the new size.
        /// </summary>
        private void temp_timepanel_property_YB_FontSize_Changed( int yb_fontsize ) // 时间对象属性中字体大小改变（存文件是存文字大小的）
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.font_size = yb_fontsize;

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_FontSize_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as underline: convert the bool, store it, rebuild the units.
        /// </summary>
        private void temp_timepanel_property_YB_FontItalic_Changed( bool yb_fontitalic ) // 时间对象属性中字体倾斜改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.font_italic = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_fontitalic);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_FontItalic_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as italic and underline, for the bold flag.
        /// </summary>
        private void temp_timepanel_property_YB_FontBold_Changed( bool yb_fontbold ) // 时间对象属性中字体加粗改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.font_bold = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_fontbold);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_FontBold_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Only the stored vertical offset of the date text changes; units are not rebuilt.
        /// </summary>
        private void temp_timepanel_property_YB_Date_Y_Changed( uint yb_date_y ) // 时间对象属性中日期 Y 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.date_y = yb_date_y;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_Y_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Horizontal offset of the date text, stored without a unit refresh, like the date Y
        /// handler.
        /// </summary>
        private void temp_timepanel_property_YB_Date_X_Changed( uint yb_date_x ) // 时间对象属性中日期 X 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.date_x = yb_date_x;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_X_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the time format handler: the date format string and its index from
        /// YB_FmMain_Get_TimePanel_YMD_Format_Index are set together before the refresh.
        /// </summary>
        private void temp_timepanel_property_YB_Date_Format_Changed( string yb_date_format ) // 时间对象属性中日期格式改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.date_format = yb_date_format;
                current_timepanel.date_format_index = YB_FmMain_Get_TimePanel_YMD_Format_Index(yb_date_format);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_Format_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Stores the date on/off flag as a converted string, then rebuilds the units.
        /// </summary>
        private void temp_timepanel_property_YB_Date_Enable_Changed( bool yb_date_enable ) // 时间对象属性中日期使能改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.date_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_date_enable);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_Enable_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Date colour, stored as a hex string and followed by a unit rebuild.
        /// </summary>
        private void temp_timepanel_property_YB_Date_Color_Changed( Color yb_date_color ) // 时间对象属性中日期颜色改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.date_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_date_color);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_Color_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Vertical offset of the custom text, stored without a unit refresh.
        /// </summary>
        private void temp_timepanel_property_YB_Custext_Y_Changed( uint yb_custext_y ) // 时间对象属性中自定义信息 Y 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.custext_y = yb_custext_y;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_Y_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Horizontal offset of the custom text, also stored without a unit refresh.
        /// </summary>
        private void temp_timepanel_property_YB_Custext_X_Changed( uint yb_custext_x ) // 时间对象属性中自定义信息 X 改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.custext_x = yb_custext_x;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_X_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// The int from the grid is stored as its decimal string, for example 1 becomes "1". The
        /// content handler below also writes this field.
        /// </summary>
        private void temp_timepanel_property_YB_Custext_Enable_Changed( int yb_custext_enable ) // 时间对象属性中自定信息使能改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                // A later edit of the custom text content overwrites this value, because that
                // handler derives the flag from whether the text is blank.
                current_timepanel.custext_enable = yb_custext_enable.ToString();

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_Enable_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Derives the custom text enable flag from the content itself, so clearing the text
        /// switches the custom text off without a separate toggle.
        /// </summary>
        private void temp_timepanel_property_YB_Custext_Context_Changed(string yb_custext_context) // 时间对象属性中自定义信息改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);
            
                // 当自定义字符为空时，此自定义信息失效
                if (yb_custext_context == "" || yb_custext_context == " ")
                {
                    // Only an empty string or exactly one space counts as blank: "" and " " give
                    // "0", but "  " (two spaces) gives "1".
                    current_timepanel.custext_enable = "0";
                }
                else
                {
                    current_timepanel.custext_enable = "1";
                }

                // The text is stored through YB_Convert_Text_To_HexString, so the field holds the
                // converted string, not the typed text. That happens even when the flag was just
                // set to "0".
                current_timepanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_custext_context);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_Context_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Custom text colour, stored as a hex string and followed by a unit rebuild.
        /// </summary>
        private void temp_timepanel_property_YB_Custext_Color_Changed(Color yb_custext_color) // 时间对象属性中自定义信息颜色改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.custext_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_custext_color);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_Color_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// A height change updates the stored panel, resizes its designer control and rebuilds
        /// units against that control, in that order.
        /// </summary>
        private void temp_timepanel_property_YB_H_Changed(int yb_h) // 时间对象属性中高度改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.h = yb_h;

                // The designer control is found by the panel's csGuid. If none matches and null
                // comes back, the next line throws after h was already changed, and the catch logs
                // it.
                YBDesignCtrlTimePanel design_ctrl_timepanel = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(current_timepanel.csGuid);
                // The stored height is in panel units and the control height is scaled by the
                // design zoom, truncated by the int cast. For example, h = 32 at zoom 1.5 gives
                // YB_H = 48, and h = 25 at zoom 1.5 gives 37.5, stored as 37.
                design_ctrl_timepanel.YB_H = (int)(yb_h * g_yb_design_zoom_times);

                // Sets the designer's focus on the resized control through
                // g_YB_Design_Move_Control.
                g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_timepanel);

                Size temp_size = new Size(0, 0);
                // This overload also receives the designer control, so the rebuild happens after
                // the control has its new scaled size.
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, design_ctrl_timepanel, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_H_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Width works the same way as height: store the unscaled value, scale the control by the
        /// zoom, focus it, then rebuild the units against it.
        /// </summary>
        private void temp_timepanel_property_YB_W_Changed(int yb_w) // 时间对象属性中宽度改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.w = yb_w;

                YBDesignCtrlTimePanel design_ctrl_timepanel = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(current_timepanel.csGuid);
                // For example, w = 64 at zoom 0.5 gives YB_W = 32. The cast truncates, so odd
                // results round toward zero.
                design_ctrl_timepanel.YB_W = (int)(yb_w * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_timepanel);

                Size temp_size = new Size(0, 0);
                YBProgram.YBTimePanel_Unit[] timepanel_units = YB_FmMain_Refresh_TimePanel(current_timepanel, 1, design_ctrl_timepanel, out temp_size);

                current_timepanel.time_units = timepanel_units;
                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_W_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Position edits move the designer control but do not rebuild units. Here the Tag is
        /// written back before the control lookup, so a failed lookup still keeps the new y on the
        /// node.
        /// </summary>
        private void temp_timepanel_property_YB_Y_Changed(int yb_y) // 时间对象属性中竖直坐标改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.y = yb_y;

                tn_current.Tag = current_timepanel;

                YBDesignCtrlTimePanel design_ctrl_timepanel = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(current_timepanel.csGuid);
                // Scaled like the size handlers: y = 10 at zoom 2 places the control at YB_Y = 20.
                design_ctrl_timepanel.YB_Y = (int)(yb_y * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_timepanel);

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Y_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Same order as the Y handler: store x, write back the Tag, then move and focus the scaled
        /// designer control.
        /// </summary>
        private void temp_timepanel_property_YB_X_Changed(int yb_x) // 时间对象属性水平坐标改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.x = yb_x;

                tn_current.Tag = current_timepanel;

                YBDesignCtrlTimePanel design_ctrl_timepanel = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(current_timepanel.csGuid);
                // For example, x = 7 at zoom 1.5 gives 10.5, which the int cast stores as YB_X =
                // 10.
                design_ctrl_timepanel.YB_X = (int)(yb_x * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_timepanel);

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_X_Changed", _ex.Message);
            }
        }

        /// <summary>
        /// Only the stored layer value changes; this handler does not reorder any designer control
        /// or rebuild units.
        /// </summary>
        private void temp_timepanel_property_YB_Z_Index_Changed(int yb_z_index) // 时间对象属性中层级改变
        {
            try
            {
                TreeNode tn_current = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBTimePanel current_timepanel = (YBProgram.YBTimePanel)(tn_current.Tag);

                current_timepanel.z_index = yb_z_index;

                tn_current.Tag = current_timepanel;

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn_current);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Z_Index_Changed", _ex.Message);
            }
        }
    }
}
