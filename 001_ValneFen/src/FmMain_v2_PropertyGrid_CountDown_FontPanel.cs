/*
 * Handles property-grid edits for countdown panels and font panels in the main form's design view.
 * Each handler reads the panel object from the Tag of the program tree's selected node and writes
 * one converted value into it. It then stores the object back into the Tag, clears
 * g_yb_program_saved and calls YB_Update_Program_Changed with that node. Most countdown handlers
 * also redraw through YB_FmMain_Refresh_CountDownPanel. The position and size handlers for both
 * panel types scale the value by g_yb_design_zoom_times, apply it to the designer control found by
 * csGuid, and refocus that control. YB_FmMain_PropertyGrid_Set_YBFontPanelProperty fills a
 * YBFontPanelProperty from a font panel and its screen and subscribes the font panel handlers to
 * it, so those handlers rely on the selected tree node still holding that panel when the grid
 * raises an event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;

using Microsoft.Win32;
using GNU.Gettext;
using System.Drawing.Text;

namespace ValneFen
{
    /// <summary>
    /// ValneFen 主窗体类
    /// </summary>
    public partial class FmMain_v2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the countdown panel's italic flag. The Boolean from the grid is turned into the
        /// string form the panel stores by YB_Convert_Bool_To_String, and the panel is refreshed so
        /// the style change shows.
        /// </summary>
        private void temp_countdown_property_YB_Font_Italic_Changed(Boolean yb_font_italic)
        {
            // Any exception in this chain, such as a null selected node or a Tag that is not a
            // YBCountDownPanel, lands in the catch below. There only its message is logged, and
            // g_yb_program_saved keeps its previous value.
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                // The panel is taken from whatever node is selected when the grid raises the
                // event, so the tree selection must still match the object shown in the grid.
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.font_italic = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_italic);

                // Passing by ref lets the refresh replace or update yb_countdown before it is
                // written back; the trailing 0 is the same in every refresh call in this file.
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                // Storing the object back keeps the node's Tag holding the edited panel; if
                // YBCountDownPanel is a value type, the cast above produced a copy and the edit
                // would be lost without this line.
                program_treenode_temp.Tag = yb_countdown;
                // Marks the program as having unsaved edits; it is set only once the new value has
                // been stored, so a failed edit leaves the flag as it was.
                g_yb_program_saved = false;
                // Called last, after both the Tag and the dirty flag already hold the new state.
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                // The form name and this handler's own name are logged as context together with
                // only the exception message, not its stack trace.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Italic_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Sets the countdown panel's bold flag the same way as the italic handler: Boolean
        /// converted to its stored string form, panel refreshed, node written back and marked
        /// changed.
        /// </summary>
        private void temp_countdown_property_YB_Font_Bold_Changed(Boolean yb_font_bold)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.font_bold = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_bold);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Bold_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Sets the text shown after the day count. The raw grid text is stored only in the
        /// hex-string form returned by YB_Convert_Text_To_HexString, so code reading dayunit_text
        /// gets the encoded value, not the typed text.
        /// </summary>
        private void temp_countdown_property_YB_DayUnit_Text_Changed(String yb_dayunit_text)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.dayunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_dayunit_text);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_DayUnit_Text_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Turns the day-unit display on or off, storing the Boolean as the string form produced by
        /// YB_Convert_Bool_To_String, and refreshes the panel.
        /// </summary>
        private void temp_countdown_property_YB_DayUnit_Enable_Changed(Boolean yb_dayunit_enable)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.dayunit_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_dayunit_enable);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_DayUnit_Enable_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the day field width exactly as the grid supplies it, with no range check in this
        /// handler, then refreshes the panel so the new width is drawn.
        /// </summary>
        private void temp_countdown_property_YB_Day_Width_Changed(Int32 yb_day_width)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.day_width = yb_day_width;

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Day_Width_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the vertical position of the custom text. Unlike most countdown handlers, no
        /// refresh call is made here; only the model value, the Tag and the dirty flag change.
        /// </summary>
        private void temp_countdown_property_YB_Custext_Y_Changed(Int32 yb_custext_y)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.custext_y = yb_custext_y;

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_Y_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the horizontal position of the custom text, like the Y handler, with no refresh
        /// call.
        /// </summary>
        private void temp_countdown_property_YB_Custext_X_Changed(Int32 yb_custext_x)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.custext_x = yb_custext_x;

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_X_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the custom-text switch as the decimal text of the integer, so 1 becomes "1" and 0
        /// becomes "0", matching the "0"/"1" values the content handler writes; any other integer
        /// is kept as its own digits.
        /// </summary>
        private void temp_countdown_property_YB_Custext_Enable_Changed(Int32 yb_custext_enable)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.custext_enable = yb_custext_enable.ToString();

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_Enable_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores new custom-text content and derives custext_enable from it, so editing the text
        /// can switch the custom text on or off regardless of the separate enable setting.
        /// </summary>
        private void temp_countdown_property_YB_Custext_Context_Changed(String yb_custext_context)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                // Only the exact values "" and a single space count as blank: "" gives "0", " "
                // gives "0", but two spaces or "Hi" give "1". The check runs on the raw text
                // before any encoding.
                if (yb_custext_context == "" || yb_custext_context == " ")	// 如果上屏文字为空白，则此项不使能
                {
                    yb_countdown.custext_enable = "0";
                }
                else
                {
                    yb_countdown.custext_enable = "1";
                }
                // The content is encoded and stored even when the text is blank, so a disabled
                // entry still keeps its encoded empty or space text.
                yb_countdown.custext_content = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_custext_context);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_Context_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the custom-text color as the hex string made by YB_Convert_Color_To_HexString
        /// from the Color, then refreshes the panel.
        /// </summary>
        private void temp_countdown_property_YB_Custext_Color_Changed(Color yb_custext_color)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.custext_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_custext_color);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Custext_Color_Changed", ex.Message);
            }
        }
        /// <summary>
        /// The grid supplies a font index, not a name; YB_Convert_FontIndex_To_FontName looks it up
        /// in g_YB_FontTable_Val_Settings. No refresh call is made after the name changes.
        /// </summary>
        private void temp_countdown_property_YB_Font_Name_Changed(Int32 yb_font_name)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.font_name = YBLedFormPubMethod.YB_Convert_FontIndex_To_FontName(g_YB_FontTable_Val_Settings, yb_font_name);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Name_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the main font color as a hex string through YB_Convert_Color_To_HexString, then
        /// refreshes the panel so the digits are drawn in the new color.
        /// </summary>
        private void temp_countdown_property_YB_Font_Color_Changed(Color yb_font_color)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.font_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_font_color);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Font_Color_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the add_enable switch in its converted string form and refreshes the panel.
        /// </summary>
        private void temp_countdown_property_YB_Add_Enable_Changed(Boolean yb_add_enable)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.add_enable = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_add_enable);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, 0);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Add_Enable_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Changes the countdown panel's height in the model and on the design surface. The model
        /// keeps the unscaled value, and the designer control gets it multiplied by the current
        /// zoom.
        /// </summary>
        private void temp_countdown_property_YB_H_Changed(Int32 yb_h)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.h = yb_h;

                // The csGuid links the model object to its control on the design surface; if the
                // lookup yields null, the next line throws and the handler stops before marking
                // the program unsaved.
                YBUIDesignControl_v2.YBDesignCountDownPanel design_countdown = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown.csGuid);
                // Example: a height of 100 at a zoom of 1.5 gives 150; with a fractional zoom the
                // cast drops the fraction, so 33 × 1.5 = 49.5 becomes 49.
                design_countdown.YB_H = (Int32)(yb_h * g_yb_design_zoom_times);

                // This overload also receives the design control, and it runs after YB_H is set so
                // it works with the resized control.
                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, design_countdown, 0);
                // Refocusing comes after the resize and refresh, so it acts on the control's
                // updated bounds.
                g_YB_Design_Move_Control.DesignSetControlFocus(design_countdown);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_H_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Changes the countdown panel's width the same way as the height handler: unscaled value
        /// in the model, zoomed value on the designer control, then refresh and refocus.
        /// </summary>
        private void temp_countdown_property_YB_W_Changed(Int32 yb_w)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.w = yb_w;

                YBUIDesignControl_v2.YBDesignCountDownPanel design_countdown = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown.csGuid);
                design_countdown.YB_W = (Int32)(yb_w * g_yb_design_zoom_times);


                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, design_countdown, 0);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_countdown);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_W_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Moves the countdown panel vertically; the model keeps the unscaled Y, and the designer
        /// control gets Y multiplied by the zoom, so Y 20 at zoom 2 is placed at 40.
        /// </summary>
        private void temp_countdown_property_YB_Y_Changed(Int32 yb_y)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.y = yb_y;

                YBUIDesignControl_v2.YBDesignCountDownPanel design_countdown = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown.csGuid);
                design_countdown.YB_Y = (Int32)(yb_y * g_yb_design_zoom_times);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, design_countdown, 0);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_countdown);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Y_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Moves the countdown panel horizontally, scaling X by the zoom for the designer control
        /// just as the Y handler does.
        /// </summary>
        private void temp_countdown_property_YB_X_Changed(Int32 yb_x)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.x = yb_x;

                YBUIDesignControl_v2.YBDesignCountDownPanel design_countdown = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdown.csGuid);
                design_countdown.YB_X = (Int32)(yb_x * g_yb_design_zoom_times);

                YB_FmMain_Refresh_CountDownPanel(ref yb_countdown, design_countdown, 0);
                g_YB_Design_Move_Control.DesignSetControlFocus(design_countdown);

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_X_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores only the stacking order in the model; no designer control is looked up and no
        /// refresh call is made.
        /// </summary>
        private void temp_countdown_property_YB_Z_Index_Changed(Int32 yb_z_index)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBCountDownPanel yb_countdown = (ValneFen.YBProgram.YBCountDownPanel)program_treenode_temp.Tag;
                yb_countdown.z_index = yb_z_index;

                program_treenode_temp.Tag = yb_countdown;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_countdown_property_YB_Z_Index_Changed", ex.Message);
            }
        }

        
        /// <summary>
        /// Shows a font panel in the property grid. It copies the panel's values into a new
        /// YBFontPanelProperty, connects that object's change events to the font panel handlers,
        /// and selects it in the grid.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBFontPanelProperty(ValneFen.YBProgram.YBFontPanel yb_fontpanel, ValneFen.YBProgram.YBScreen yb_screen)
        {
            // When the grid does not exist nothing happens: no property object is built and no
            // handlers are connected.
            if (g_YB_PropertyGrid != null)
            {
                // A new property object is made on each call, so each selection gets its own set
                // of event subscriptions; the grid only shows the object assigned last.
                ValneFen.UIDesignAttri.YBFontPanelProperty yb_fontpanel_property = new ValneFen.UIDesignAttri.YBFontPanelProperty();

                // Fixed minimum size of 10 by 10 and the screen's soft_width and soft_height are
                // handed to the property object next to the panel's own values.
                yb_fontpanel_property.YB_Min_W = 10;
                yb_fontpanel_property.YB_Min_H = 10;
                yb_fontpanel_property.YB_Screen_W = yb_screen.soft_width;
                yb_fontpanel_property.YB_Screen_H = yb_screen.soft_height;
                // Geometry is copied in model units; the handlers below scale by
                // g_yb_design_zoom_times only when they write to the designer control.
                yb_fontpanel_property.YB_Z_Index = yb_fontpanel.z_index;
                yb_fontpanel_property.YB_X = yb_fontpanel.x;
                yb_fontpanel_property.YB_Y = yb_fontpanel.y;
                yb_fontpanel_property.YB_W = yb_fontpanel.w;
                yb_fontpanel_property.YB_H = yb_fontpanel.h;
                yb_fontpanel_property.YB_Font_Bold = yb_fontpanel.font_bold;
                yb_fontpanel_property.YB_Font_Italic = yb_fontpanel.font_italic;
                yb_fontpanel_property.YB_Font_Size = yb_fontpanel.font_size;
                yb_fontpanel_property.YB_Font_Underline = yb_fontpanel.font_underline;
                yb_fontpanel_property.YB_FontName = yb_fontpanel.fontname;
                yb_fontpanel_property.YB_Name = yb_fontpanel.name;

                // Each of the eleven property events is routed to the matching handler below,
                // which writes the new value into the panel held by the selected tree node.
                yb_fontpanel_property.YB_Z_Index_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Z_Index_ChangedHandler(temp_fontpanel_property_YB_Z_Index_Changed);
                yb_fontpanel_property.YB_X_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_X_ChangedHandler(temp_fontpanel_property_YB_X_Changed);
                yb_fontpanel_property.YB_Y_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Y_ChangedHandler(temp_fontpanel_property_YB_Y_Changed);
                yb_fontpanel_property.YB_W_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_W_ChangedHandler(temp_fontpanel_property_YB_W_Changed);
                yb_fontpanel_property.YB_H_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_H_ChangedHandler(temp_fontpanel_property_YB_H_Changed);
                yb_fontpanel_property.YB_Font_Bold_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Font_Bold_ChangedHandler(temp_fontpanel_property_YB_Font_Bold_Changed);
                yb_fontpanel_property.YB_Font_Italic_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Font_Italic_ChangedHandler(temp_fontpanel_property_YB_Font_Italic_Changed);
                yb_fontpanel_property.YB_Font_Size_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Font_Size_ChangedHandler(temp_fontpanel_property_YB_Font_Size_Changed);
                yb_fontpanel_property.YB_Font_UnderLine_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Font_UnderLine_ChangedHandler(temp_fontpanel_property_YB_Font_UnderLine_Changed);
                yb_fontpanel_property.YB_FontName_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_FontName_ChangedHandler(temp_fontpanel_property_YB_FontName_Changed);
                yb_fontpanel_property.YB_Name_Changed += new ValneFen.UIDesignAttri.YBFontPanelProperty.YB_Name_ChangedHandler(temp_fontpanel_property_YB_Name_Changed);


                // The label shows soft_name, while the grid edits the separate name field.
                Label_Attribute.Text = yb_fontpanel.soft_name;
                // The object is selected only after all handlers are attached, so every edit made
                // in the grid reaches a handler.
                g_YB_PropertyGrid.SelectedObject = yb_fontpanel_property;
                g_YB_PropertyGrid.HelpVisible = false;
            }
        }
        /// <summary>
        /// Stores the font panel's name as given; it changes only the model and the dirty state,
        /// not the designer control or the label set above.
        /// </summary>
        private void temp_fontpanel_property_YB_Name_Changed(String yb_name)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.name = yb_name;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Name_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the font name as the string the grid supplies, unlike the countdown handler,
        /// which converts an index through the font table.
        /// </summary>
        private void temp_fontpanel_property_YB_FontName_Changed(String yb_fontname)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.fontname = yb_fontname;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_FontName_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores underline as the raw Byte from the grid, with no conversion to string as the
        /// countdown style handlers do.
        /// </summary>
        private void temp_fontpanel_property_YB_Font_UnderLine_Changed(Byte yb_font_underline)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.font_underline = yb_font_underline;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Font_UnderLine_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the font size as a Byte, so by type it is limited to 0 to 255; no further check
        /// is done here.
        /// </summary>
        private void temp_fontpanel_property_YB_Font_Size_Changed(Byte yb_font_size)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.font_size = yb_font_size;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Font_Size_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the italic setting as the raw Byte from the grid.
        /// </summary>
        private void temp_fontpanel_property_YB_Font_Italic_Changed(Byte yb_font_italic)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.font_italic = yb_font_italic;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Font_Italic_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores the bold setting as the raw Byte from the grid.
        /// </summary>
        private void temp_fontpanel_property_YB_Font_Bold_Changed(Byte yb_font_bold)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.font_bold = yb_font_bold;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Font_Bold_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Changes the font panel's height: unscaled in the model, multiplied by the zoom on the
        /// designer control, e.g. 40 at zoom 2 gives 80. No refresh call is made, unlike the
        /// countdown version.
        /// </summary>
        private void temp_fontpanel_property_YB_H_Changed(Int32 yb_h)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.h = yb_h;

                // The Tag is written before the designer lookup, so if that lookup or the resize
                // throws, the node keeps the new height while the dirty flag and the update call
                // are skipped.
                program_treenode_temp.Tag = yb_fontpanel;

                YBUIDesignControl_v2.YBDesignCtrlFontPanel design_fontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                design_fontpanel.YB_H = (Int32)(yb_h * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_fontpanel);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_H_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Changes the font panel's width, scaling it by the zoom for the designer control just as
        /// the height handler does.
        /// </summary>
        private void temp_fontpanel_property_YB_W_Changed(Int32 yb_w)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.w = yb_w;

                program_treenode_temp.Tag = yb_fontpanel;


                YBUIDesignControl_v2.YBDesignCtrlFontPanel design_fontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                design_fontpanel.YB_W = (Int32)(yb_w * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_fontpanel);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_W_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Moves the font panel vertically; the model keeps Y, and the designer control gets Y
        /// times the zoom, truncated to an integer.
        /// </summary>
        private void temp_fontpanel_property_YB_Y_Changed(Int32 yb_y)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.y = yb_y;
                program_treenode_temp.Tag = yb_fontpanel;


                YBUIDesignControl_v2.YBDesignCtrlFontPanel design_fontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                design_fontpanel.YB_Y = (Int32)(yb_y * g_yb_design_zoom_times);


                g_YB_Design_Move_Control.DesignSetControlFocus(design_fontpanel);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Y_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Moves the font panel horizontally, with the same scaling and the Tag written before the
        /// designer update.
        /// </summary>
        private void temp_fontpanel_property_YB_X_Changed(Int32 yb_x)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.x = yb_x;

                program_treenode_temp.Tag = yb_fontpanel;


                YBUIDesignControl_v2.YBDesignCtrlFontPanel design_fontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                design_fontpanel.YB_X = (Int32)(yb_x * g_yb_design_zoom_times);

                g_YB_Design_Move_Control.DesignSetControlFocus(design_fontpanel);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_X_Changed", ex.Message);
            }
        }
        /// <summary>
        /// Stores only the font panel's stacking order; the designer control is not looked up or
        /// refocused.
        /// </summary>
        private void temp_fontpanel_property_YB_Z_Index_Changed(Int32 yb_z_index)
        {
            try
            {
                TreeNode program_treenode_temp = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBFontPanel yb_fontpanel = (ValneFen.YBProgram.YBFontPanel)program_treenode_temp.Tag;
                yb_fontpanel.z_index = yb_z_index;

                program_treenode_temp.Tag = yb_fontpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_treenode_temp);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_fontpanel_property_YB_Z_Index_Changed", ex.Message);
            }
        }
    }
}
