/*
 * Connects the main form's property grid to countdown panels held in the program tree. One method
 * copies a panel's stored fields into a new YBCountDownPanelProperty and works out whether the
 * target moment has passed. Many of those fields are kept as strings, hex colour text or
 * hex-encoded text. The method then subscribes this form's handlers to the object's change events
 * and shows it in the grid. Each handler takes the tree's currently selected node, casts its Tag
 * to a countdown panel, writes back one converted value, redraws through
 * YB_FmMain_Refresh_CountDownPanel, stores the panel back in the Tag, marks the program unsaved
 * and reports the node as changed, logging any exception instead of rethrowing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using XPTable.Models;

using YBLog;
using YQLedNetServerLib;

using ValneFen.YBProgram;
using ValneFen.UIDesignAttri;
using ValneFen.Settings;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        //#########################////PropertyGrid////############################
        #region "YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty()_修改倒计时属性面板数据源"
        private void YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(YBCountDownPanel yb_countdownpanel, YBScreen yb_screen)
        {
            // When the grid has not been created, nothing below runs: no property object is built,
            // no handler is attached, and the attribute label keeps its previous text.
            if (g_YB_PropertyGrid != null)
            {
                // A new property object is created on every call, so the event subscriptions below
                // are attached to this one object only and do not pile up when the user selects
                // panel after panel.
                YBCountDownPanelProperty yb_countdownpanel_property = new YBCountDownPanelProperty();
                // A fixed minimum width and height of 10, plus the screen's soft size, are handed
                // to the property object beside the geometry; any limiting of edited values
                // against them happens inside YBCountDownPanelProperty, not in this method.
                yb_countdownpanel_property.YB_Min_W = 10;
                yb_countdownpanel_property.YB_Min_H = 10;
                yb_countdownpanel_property.YB_Screen_W = yb_screen.soft_width;
                yb_countdownpanel_property.YB_Screen_H = yb_screen.soft_height;

                // Position and size are copied across as plain numbers; the matching change
                // handlers for them are subscribed further down.
                yb_countdownpanel_property.YB_X = yb_countdownpanel.x;
                yb_countdownpanel_property.YB_Y = yb_countdownpanel.y;
                yb_countdownpanel_property.YB_W = yb_countdownpanel.w;
                yb_countdownpanel_property.YB_H = yb_countdownpanel.h;

                // Colours live on the panel as hex strings and are turned into CustomerColors
                // values for the grid; the colour handlers below turn the chosen value back into
                // "0x" text before storing it.
                yb_countdownpanel_property.YB_Bg_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_countdownpanel.bg_color);
                yb_countdownpanel_property.YB_Transparency = yb_countdownpanel.transparency;

                // Flags are stored on the panel as strings and shown as booleans; the handlers
                // write them back with YB_Convert_Bool_To_String, so that helper and
                // YB_Convert_String_To_Bool must stay inverse to each other for values to
                // round-trip.
                yb_countdownpanel_property.YB_Add_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.add_enable);
                yb_countdownpanel_property.YB_Font_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_countdownpanel.font_color);

                // The grid works with a font index rather than a font name, found by looking the
                // stored name up in g_YB_FontTable_Val_Settings.
                yb_countdownpanel_property.YB_Font_Name = YBLedFormPubMethod.YB_Convert_FontName_To_FontIndex(g_YB_FontTable_Val_Settings, yb_countdownpanel.font_name);
                yb_countdownpanel_property.YB_Custext_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_countdownpanel.custext_color);

                // Label texts are stored hex-encoded and decoded here for display; the text
                // handlers re-encode with YB_Convert_Text_To_HexString, so editing and saving
                // leaves the stored form unchanged.
                yb_countdownpanel_property.YB_Custext_Content = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.custext_content);
                // If custext_enable holds text that is not a number, Convert.ToInt32 throws; this
                // method has no try block, so the exception leaves it before the grid gets a new
                // object.
                yb_countdownpanel_property.YB_Custext_Enable = Convert.ToInt32(yb_countdownpanel.custext_enable);
                yb_countdownpanel_property.YB_Custext_X = yb_countdownpanel.custext_x;
                yb_countdownpanel_property.YB_Custext_Y = yb_countdownpanel.custext_y;

                yb_countdownpanel_property.YB_Day_Width = yb_countdownpanel.day_width;

                yb_countdownpanel_property.YB_DayUnit_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.dayunit_enable);
                yb_countdownpanel_property.YB_DayUnit_Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.dayunit_text);

                yb_countdownpanel_property.YB_Font_Bold = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.font_bold);
                yb_countdownpanel_property.YB_Font_Italic = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.font_italic);
                yb_countdownpanel_property.YB_Font_Size = yb_countdownpanel.font_size;
                // Alignment and multiline are kept as strings and shown as integers; their
                // handlers store int.ToString() back, so a value of 1 travels as the text "1" and
                // is parsed again here.
                yb_countdownpanel_property.YB_Font_Align = Convert.ToInt32(yb_countdownpanel.font_align);
                yb_countdownpanel_property.YB_Font_UnderLine = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.font_underline);
                yb_countdownpanel_property.YB_Text_Multiline = Convert.ToInt32(yb_countdownpanel.text_multiline);

                yb_countdownpanel_property.YB_Hour_Width = yb_countdownpanel.hour_width;
                yb_countdownpanel_property.YB_HourUnit_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.hourunit_enable);
                yb_countdownpanel_property.YB_HourUnit_Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.hourunit_text);

                yb_countdownpanel_property.YB_Min_Width = yb_countdownpanel.min_width;
                yb_countdownpanel_property.YB_MinUnit_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.minunit_enable);
                yb_countdownpanel_property.YB_MinUnit_Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.minunit_text);

                yb_countdownpanel_property.YB_Sec_Width = yb_countdownpanel.sec_width;
                yb_countdownpanel_property.YB_SecUnit_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.secunit_enable);
                yb_countdownpanel_property.YB_SecUnit_Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_countdownpanel.secunit_text);

                // Date and time stay as two separate strings in both objects; they are joined only
                // to work out the flag just below.
                yb_countdownpanel_property.YB_Target_Date = yb_countdownpanel.target_date;
                yb_countdownpanel_property.YB_Target_Time = yb_countdownpanel.target_time;
                // The two strings are joined with one space and parsed with the current culture,
                // so "2030-01-01" and "08:00:00" become one DateTime; text that cannot be parsed
                // throws and aborts the rest of this method.
                String now_time_str = yb_countdownpanel.target_date + " " + yb_countdownpanel.target_time;
                System.DateTime now_time = Convert.ToDateTime(now_time_str);
                // Flag 0 means the target lies strictly after the present moment; a target equal
                // to or earlier than now gives 1. The flag is recomputed only when this method or
                // a date or time handler runs.
                if (now_time > DateTime.Now)
                {
                    yb_countdownpanel_property.YB_Time_Flag = 0;
                }
                else
                {
                    yb_countdownpanel_property.YB_Time_Flag = 1;
                }

                // The overall unit switch is the last value copied; every subscription below comes
                // after all values are set.
                yb_countdownpanel_property.YB_Unit_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_countdownpanel.unit_enable);

                // Every change event goes to a handler on this form. None of them receives this
                // panel; each one acts on whichever tree node is selected when the event fires, so
                // the grid and the tree selection must stay in step.
                yb_countdownpanel_property.YB_X_Changed += new YBCountDownPanelProperty.YB_X_ChangedHandler(temp_countdown_property_YB_X_Changed);
                yb_countdownpanel_property.YB_Y_Changed += new YBCountDownPanelProperty.YB_Y_ChangedHandler(temp_countdown_property_YB_Y_Changed);
                yb_countdownpanel_property.YB_W_Changed += new YBCountDownPanelProperty.YB_W_ChangedHandler(temp_countdown_property_YB_W_Changed);
                yb_countdownpanel_property.YB_H_Changed += new YBCountDownPanelProperty.YB_H_ChangedHandler(temp_countdown_property_YB_H_Changed);

                yb_countdownpanel_property.YB_Bg_CustomerColor_Changed += new YBCountDownPanelProperty.YB_Bg_CustomerColor_ChangedHandler(temp_countdown_property_YB_Bg_CustomerColor_Changed);
                yb_countdownpanel_property.YB_Transparency_Changed += new YBCountDownPanelProperty.YB_Transparency_ChangedHandler(temp_countdown_property_YB_Transparency_Changed);

                yb_countdownpanel_property.YB_Add_Enable_Changed += new YBCountDownPanelProperty.YB_Add_Enable_ChangedHandler(temp_countdown_property_YB_Add_Enable_Changed);
                yb_countdownpanel_property.YB_Font_CustomerColor_Changed += new YBCountDownPanelProperty.YB_Font_CustomerColor_ChangedHandler(temp_countdown_property_YB_Font_CustomerColor_Changed);

                yb_countdownpanel_property.YB_Font_Name_Changed += new YBCountDownPanelProperty.YB_Font_Name_ChangedHandler(temp_countdown_property_YB_Font_Name_Changed);
                yb_countdownpanel_property.YB_Custext_CustomerColor_Changed += new YBCountDownPanelProperty.YB_Custext_CustomerColor_ChangedHandler(temp_countdown_property_YB_Custext_CustomerColor_Changed);
                yb_countdownpanel_property.YB_Custext_Context_Changed += new YBCountDownPanelProperty.YB_Custext_Context_ChangedHandler(temp_countdown_property_YB_Custext_Context_Changed);
                yb_countdownpanel_property.YB_Custext_Enable_Changed += new YBCountDownPanelProperty.YB_Custext_Enable_ChangedHandler(temp_countdown_property_YB_Custext_Enable_Changed);

                yb_countdownpanel_property.YB_Day_Width_Changed += new YBCountDownPanelProperty.YB_Day_Width_ChangedHandler(temp_countdown_property_YB_Day_Width_Changed);
                yb_countdownpanel_property.YB_DayUnit_Enable_Changed += new YBCountDownPanelProperty.YB_DayUnit_Enable_ChangedHandler(temp_countdown_property_YB_DayUnit_Enable_Changed);
                yb_countdownpanel_property.YB_DayUnit_Text_Changed += new YBCountDownPanelProperty.YB_DayUnit_Text_ChangedHandler(temp_countdown_property_YB_DayUnit_Text_Changed);
                yb_countdownpanel_property.YB_Font_Bold_Changed += new YBCountDownPanelProperty.YB_Font_Bold_ChangedHandler(temp_countdown_property_YB_Font_Bold_Changed);
                yb_countdownpanel_property.YB_Font_Italic_Changed += new YBCountDownPanelProperty.YB_Font_Italic_ChangedHandler(temp_countdown_property_YB_Font_Italic_Changed);
                yb_countdownpanel_property.YB_Font_Size_Changed += new YBCountDownPanelProperty.YB_Font_Size_ChangedHandler(temp_countdown_property_YB_Font_Size_Changed);
                yb_countdownpanel_property.YB_Font_UnderLine_Changed += new YBCountDownPanelProperty.YB_Font_UnderLine_ChangedHandler(temp_countdown_property_YB_Font_UnderLine_Changed);

                yb_countdownpanel_property.YB_Hour_Width_Changed += new YBCountDownPanelProperty.YB_Hour_Width_ChangedHandler(temp_countdown_property_YB_Hour_Width_Changed);
                yb_countdownpanel_property.YB_HourUnit_Enable_Changed += new YBCountDownPanelProperty.YB_HourUnit_Enable_ChangedHandler(temp_countdown_property_YB_HourUnit_Enable_Changed);
                yb_countdownpanel_property.YB_HourUnit_Text_Changed += new YBCountDownPanelProperty.YB_HourUnit_Text_ChangedHandler(temp_countdown_property_YB_HourUnit_Text_Changed);

                yb_countdownpanel_property.YB_Min_Width_Changed += new YBCountDownPanelProperty.YB_Min_Width_ChangedHandler(temp_countdown_property_YB_Min_Width_Changed);
                yb_countdownpanel_property.YB_MinUnit_Enable_Changed += new YBCountDownPanelProperty.YB_MinUnit_Enable_ChangedHandler(temp_countdown_property_YB_MinUnit_Enable_Changed);
                yb_countdownpanel_property.YB_MinUnit_Text_Changed += new YBCountDownPanelProperty.YB_MinUnit_Text_ChangedHandler(temp_countdown_property_YB_MinUnit_Text_Changed);

                yb_countdownpanel_property.YB_Sec_Width_Changed += new YBCountDownPanelProperty.YB_Sec_Width_ChangedHandler(temp_countdown_property_YB_Sec_Width_Changed);
                yb_countdownpanel_property.YB_SecUnit_Enable_Changed += new YBCountDownPanelProperty.YB_SecUnit_Enable_ChangedHandler(temp_countdown_property_YB_SecUnit_Enable_Changed);
                yb_countdownpanel_property.YB_SecUnit_Text_Changed += new YBCountDownPanelProperty.YB_SecUnit_Text_ChangedHandler(temp_countdown_property_YB_SecUnit_Text_Changed);

                // Date and time edits recompute the flag themselves, while a direct flag edit goes
                // to the time-flag handler, which stores the value without comparing it to the
                // clock.
                yb_countdownpanel_property.YB_Target_Date_Changed += new YBCountDownPanelProperty.YB_Target_Date_ChangedHandler(temp_countdown_property_YB_Target_Date_Changed);
                yb_countdownpanel_property.YB_Target_Time_Changed += new YBCountDownPanelProperty.YB_Target_Time_ChangedHandler(temp_countdown_property_YB_Target_Time_Changed);
                yb_countdownpanel_property.YB_Time_Flag_Changed += new YBCountDownPanelProperty.YB_Time_Flag_ChangedHandler(temp_countdown_property_YB_Time_Flag_Changed);

                yb_countdownpanel_property.YB_Unit_Enable_Changed += new YBCountDownPanelProperty.YB_Unit_Enable_ChangedHandler(temp_countdown_property_YB_Unit_Enable_Changed);

                yb_countdownpanel_property.YB_Font_Align_Changed += new YBCountDownPanelProperty.YB_Font_Align_ChangedHandler(temp_countdown_property_YB_Font_Align_Changed);
                yb_countdownpanel_property.YB_Text_Multiline_Changed += new YBCountDownPanelProperty.YB_Text_Multiline_ChangedHandler(temp_countdown_property_YB_Text_Multiline_Changed);

                // The attribute header shows the panel's soft_name, set before the grid switches
                // to the new object.
                Label_Attribute.Text = yb_countdownpanel.soft_name;

                // Categories in the grid are ordered alphabetically by name through the object's
                // dynamic type descriptor.
                yb_countdownpanel_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingByName;

                // The object is assigned last, after all values and subscriptions are in place, so
                // the grid reads a fully filled object; the description pane under the grid is
                // then hidden.
                g_YB_PropertyGrid.SelectedObject = yb_countdownpanel_property;
                g_YB_PropertyGrid.HelpVisible = false;
            }
        }

        #endregion

        #region ""
        /// <summary>
        /// Stores the custom text colour as lowercase hex with a "0x" prefix and no zero padding: a
        /// value of 255 becomes "0xff", and 0xFF0000 becomes "0xff0000".
        /// </summary>
        private void temp_countdown_property_YB_Custext_CustomerColor_Changed(CustomerColors yb_custext_customercolor)
        {
            try
            {
                // No null check: if nothing is selected, or the Tag is not a countdown panel, the
                // dereference or cast throws, the catch logs the message, and no field is changed.
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.custext_color = "0x" + Convert.ToString((UInt32)yb_custext_customercolor, 16);
                // The panel is passed by ref, so the refresh call may replace the local reference;
                // the next line stores whatever it holds afterwards back into the node's Tag.
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                // Marking the program unsaved and reporting the node both come after the refresh;
                // if the refresh throws, both are skipped and only the log entry records what
                // happened.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_CustomerColor_Changed", ex.Message);
            }
        }
        #endregion

        #region ""
        /// <summary>
        /// Follows the same steps as the custom text colour handler, applied to font_color, with
        /// the same unpadded "0x" lowercase hex format.
        /// </summary>
        private void temp_countdown_property_YB_Font_CustomerColor_Changed(CustomerColors yb_font_customercolor)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.font_color = "0x" + Convert.ToString((UInt32)yb_font_customercolor, 16);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_CustomerColor_Changed", ex.Message);
            }
        }
        #endregion

        #region ""
        /// <summary>
        /// Writes bg_color in the same "0x" lowercase hex form; its log entries use the module name
        /// "FmMain_v2", while most handlers here log under "FmMain".
        /// </summary>
        private void temp_countdown_property_YB_Bg_CustomerColor_Changed(CustomerColors yb_bg_customercolor)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.bg_color = "0x" + Convert.ToString((UInt32)yb_bg_customercolor, 16);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_countdown_property_YB_Bg_CustomerColor_Changed", ex.Message);
            }
        }
        #endregion

        #region ""
        /// <summary>
        /// Transparency is stored as the raw integer from the grid, and this handler checks no
        /// range before redrawing.
        /// </summary>
        private void temp_countdown_property_YB_Transparency_Changed(int yb_transparency)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.transparency = yb_transparency;
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_countdown_property_YB_Transparency_Changed", e.Message);
            }
        }
        #endregion


        #region ""
        /// <summary>
        /// Takes a System.Drawing.Color rather than a CustomerColors value and stores it through
        /// YB_Convert_Color_To_HexString, so the text written to bg_color follows that helper's
        /// format rather than the "0x" formatting used by the handler above.
        /// </summary>
        private void temp_countdown_property_YB_Bg_Color_Changed(System.Drawing.Color yb_bg_color)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.bg_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_bg_color);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Bg_Color_Changed", ex.Message);
            }
        }
        #endregion



        /// <summary>
        /// Stores the multiline setting as decimal text, for example 1 becomes "1", which the
        /// property setup reads back with Convert.ToInt32.
        /// </summary>
        private void temp_countdown_property_YB_Text_Multiline_Changed(int yb_text_multiline)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.text_multiline = yb_text_multiline.ToString();
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Text_Multiline_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores the alignment as decimal text in the same way; a value of 2 is kept as "2" and
        /// parsed back to 2 when the grid is next filled.
        /// </summary>
        private void temp_countdown_property_YB_Font_Align_Changed(int yb_font_align)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.font_align = yb_font_align.ToString();
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Align_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Converts the overall unit switch to its stored string form with
        /// YB_Convert_Bool_To_String before redrawing the panel.
        /// </summary>
        private void temp_countdown_property_YB_Unit_Enable_Changed(Boolean yb_unit_enable)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.unit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_unit_enable);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Unit_Enable_Changed", e.Message);
            }
        }

        /// <summary>
        /// Stores the given flag as decimal text without comparing it to the clock, so a later date
        /// or time edit overwrites it with the computed value.
        /// </summary>
        private void temp_countdown_property_YB_Time_Flag_Changed(int yb_time_flag)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.time_flag = yb_time_flag.ToString();
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Time_Flag_Changed", e.Message);
            }
        }
        /// <summary>
        /// Replaces the target time and at once recomputes the flag from the stored date and the
        /// new time, so after an edit that parses, the flag matches the latest pair.
        /// </summary>
        private void temp_countdown_property_YB_Target_Time_Changed(String yb_target_time)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.target_time = yb_target_time;

                // A target earlier than now gives "1", and any other, including one equal to now,
                // gives "0"; with now at 10:00 on the target date, a time of 09:30 gives "1" and
                // 10:30 gives "0".
                String now_time_str = yb_countdownpanel.target_date + " " + yb_target_time;
                // If the joined text cannot be parsed, the exception comes after target_time was
                // assigned on the local panel but before the flag, the redraw and the Tag
                // write-back, and the catch only logs it.
                System.DateTime now_time = Convert.ToDateTime(now_time_str);
                if (now_time < DateTime.Now)
                {
                    yb_countdownpanel.time_flag = "1";
                }
                else
                {
                    yb_countdownpanel.time_flag = "0";
                }
                
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Target_Time_Changed", e.Message);
            }
        }
        /// <summary>
        /// Mirrors the time handler: stores the new date, then recomputes the flag from that date
        /// and the stored time, using the same strictly-earlier test for "1".
        /// </summary>
        private void temp_countdown_property_YB_Target_Date_Changed(String yb_target_date)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.target_date = yb_target_date;

                String now_time_str = yb_target_date + " " + yb_countdownpanel.target_time;
                System.DateTime now_time = Convert.ToDateTime(now_time_str);
                // With now at noon, a target date of yesterday at the stored time gives "1", and
                // tomorrow gives "0".
                if (now_time < DateTime.Now)
                {
                    yb_countdownpanel.time_flag = "1";
                }
                else
                {
                    yb_countdownpanel.time_flag = "0";
                }

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Target_Date_Changed", e.Message);
            }
        }



        /// <summary>
        /// The seconds unit label is hex-encoded before storing, matching the decoding done when
        /// the grid is filled.
        /// </summary>
        private void temp_countdown_property_YB_SecUnit_Text_Changed(String yb_secunit_text)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.secunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_secunit_text);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_SecUnit_Text_Changed", e.Message);
            }
        }

        /// <summary>
        /// The seconds unit switch is stored in its string form, then the panel is redrawn.
        /// </summary>
        private void temp_countdown_property_YB_SecUnit_Enable_Changed(Boolean yb_secunit_enable)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.secunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_secunit_enable);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_SecUnit_Enable_Changed", e.Message);
            }
        }


        /// <summary>
        /// The seconds width is stored as the raw integer, and no bound is checked here.
        /// </summary>
        private void temp_countdown_property_YB_Sec_Width_Changed(int yb_sec_width)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.sec_width = yb_sec_width;
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Sec_Width_Changed", e.Message);
            }
        }

        /// <summary>
        /// Changes only the panel's name: unlike the other handlers it does not redraw, but it
        /// still writes the Tag back, marks the program unsaved and reports the node.
        /// </summary>
        private void temp_countdown_property_YB_Name_Changed(String yb_name)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.name = yb_name;

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Name_Changed", e.Message);
            }
        }






        /// <summary>
        /// The minutes unit label is hex-encoded before storing, as for the seconds and hours
        /// labels.
        /// </summary>
        private void temp_countdown_property_YB_MinUnit_Text_Changed(String yb_minunit_text)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.minunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_minunit_text);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_MinUnit_Text_Changed", e.Message);
            }
        }

        /// <summary>
        /// The minutes unit switch is stored through YB_Convert_Bool_To_String, then the panel is
        /// redrawn.
        /// </summary>
        private void temp_countdown_property_YB_MinUnit_Enable_Changed(Boolean yb_minunit_enable)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.minunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_minunit_enable);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_MinUnit_Enable_Changed", e.Message);
            }
        }


        /// <summary>
        /// The minutes width is stored as the raw integer; despite the similar name, it is not the
        /// 10 minimum handed to the property object.
        /// </summary>
        private void temp_countdown_property_YB_Min_Width_Changed(int yb_min_width)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.min_width = yb_min_width;
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Min_Width_Changed", e.Message);
            }
        }






        /// <summary>
        /// The hours unit label is hex-encoded before storing, so the grid shows it decoded on the
        /// next fill.
        /// </summary>
        private void temp_countdown_property_YB_HourUnit_Text_Changed(String yb_hourunit_text)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.hourunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_hourunit_text);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_HourUnit_Text_Changed", e.Message);
            }
        }


        /// <summary>
        /// The hours unit switch is stored in its string form before the redraw.
        /// </summary>
        private void temp_countdown_property_YB_HourUnit_Enable_Changed(Boolean yb_hourunit_enable)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.hourunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_hourunit_enable);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_HourUnit_Enable_Changed", e.Message);
            }
        }

        /// <summary>
        /// The hours width is stored as the raw integer, without any range check.
        /// </summary>
        private void temp_countdown_property_YB_Hour_Width_Changed(int yb_hour_width)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.hour_width = yb_hour_width;
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Hour_Width_Changed", e.Message);
            }
        }


        /// <summary>
        /// Underline is stored as a string flag, like bold and italic, so YB_Convert_String_To_Bool
        /// can read it back when the grid is next filled.
        /// </summary>
        private void temp_countdown_property_YB_Font_UnderLine_Changed(Boolean yb_font_underline)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.font_underline = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_underline);
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_UnderLine_Changed", e.Message);
            }
        }



        /// <summary>
        /// Font size is stored exactly as the grid supplies it, and this handler does no check for
        /// zero or negative sizes before redrawing.
        /// </summary>
        private void temp_countdown_property_YB_Font_Size_Changed(int yb_font_size)
        {
            try
            {
                TreeNode selectedNode = g_YB_Program_TreeView.SelectedNode;

                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)selectedNode.Tag;
                yb_countdownpanel.font_size = yb_font_size;
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, 0);

                selectedNode.Tag = yb_countdownpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(selectedNode);
            }
            catch (System.Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Size_Changed", e.Message);
            }
        }

    }
}
