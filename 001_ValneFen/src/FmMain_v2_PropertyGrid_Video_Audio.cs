/*
 * Lets the user edit the selected video, audio or clock-panel item of a program through a property
 * grid, and writes each edit back into that item's model. The two builder methods copy a model
 * into a fresh grid-property object, wire its change events to the handlers here, and then show it
 * in g_YB_PropertyGrid. Every handler follows one path: read the tree view's selected node, cast
 * its Tag to the model type, change one field, store the model back in the Tag, clear
 * g_yb_program_saved and call YB_Update_Program_Changed. Handlers for video position and size also
 * resize the matching control on the design canvas, scaled by the current zoom.
 */
using System;
using System.Windows.Forms;

using ValneFen.UIDesignAttri;
using YBLog;
using YBUIDesignControl_v2;
using ValneFen.Settings;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using System.Net.Sockets;
using DynamicTypeDescriptor;

namespace ValneFen
{
    public partial class FmMain_v2 : Form,IMessageFilter
    {
         /// <summary>
         /// Stores the new scale mode in the selected video model. The byte arrives exactly as the
         /// grid raised it and is not range-checked here.
         /// </summary>
         private void temp_video_property_YB_ScaleMode_Changed(byte yb_scaleMode)
        {
            try
            {
                // Assumes the node being edited is still the selected one. With no selection,
                // t_node is null, the Tag access throws, and the catch below logs it before
                // anything has changed.
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                // If the selected node's Tag holds some other model type, this cast throws
                // InvalidCastException before any field is touched, so the model stays as it was.
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.scaleMode = yb_scaleMode;
                // The model is stored back in the Tag after editing. If YBVideo is a value type,
                // the cast above produced a copy, and without this line the edit would be lost.
                t_node.Tag = t_yb_video;
                // Clears the saved flag before the update call, so the program counts as modified
                // even if a later step fails.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                // Every handler logs under the fixed "FmMain" tag with its own method name and the
                // exception message. The exception is swallowed, so it never reaches the code that
                // raised the change event.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_ScaleMode_Changed", e.Message);
            }
        }
        /// <summary>
        /// Changes only the model's path. Unlike the position and size handlers, it leaves the
        /// design-canvas control alone.
        /// </summary>
        private void temp_video_property_YB_Path_Changed(string yb_path)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.path = yb_path;
                t_node.Tag = t_yb_video;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Path_Changed", e.Message);
            }
        }
        /// <summary>
        /// Stores the mode string unchecked and as is. An empty string is accepted like any other
        /// value.
        /// </summary>
        private void temp_video_property_YB_Mode_Changed(string yb_mode)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.mode = yb_mode;
                t_node.Tag = t_yb_video;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Mode_Changed", e.Message);
            }
        }
        /// <summary>
        /// The new height is handled in two places. The model keeps it in unscaled pixels, and the
        /// canvas control receives it multiplied by the zoom factor.
        /// </summary>
        private void temp_video_property_YB_H_Changed(int yb_h)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.h = yb_h;
                // The Tag is written before the canvas control is looked up. If a later step
                // throws, the Tag keeps the new height, but the saved flag is not cleared and
                // YB_Update_Program_Changed is not called.
                t_node.Tag = t_yb_video;

                // csGuid is the link between the model and its control on the design surface. The
                // lookup must find the control that belongs to this video.
                YBDesignCtrlVideo t_yb_ctrlvideo = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(t_yb_video.csGuid);
                // Example: a height of 120 at zoom 1.5 gives 180 on screen. The (int) cast drops
                // any fraction, so 101 at zoom 0.5 becomes 50, not 50.5.
                t_yb_ctrlvideo.YB_H = (int)(yb_h * g_yb_design_zoom_times);
                // Focus is set on the control after its size has changed, so the design-surface
                // selection works with the updated geometry.
                g_YB_Design_Move_Control.DesignSetControlFocus(t_yb_ctrlvideo);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);

            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_H_Changed", e.Message);
            }
        }
        /// <summary>
        /// Same two-step pattern as the height handler, for width. For example, 200 at zoom 2 gives
        /// a control width of 400, while the model keeps 200.
        /// </summary>
        private void temp_video_property_YB_W_Changed(int yb_w)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.w = yb_w;
                t_node.Tag = t_yb_video;

                YBDesignCtrlVideo t_yb_ctrlvideo = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(t_yb_video.csGuid);
                t_yb_ctrlvideo.YB_W = (int)(yb_w * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(t_yb_ctrlvideo);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_W_Changed", e.Message);
            }
        }
        /// <summary>
        /// Same two-step pattern for the vertical offset. The model holds the unscaled y, and the
        /// control gets y times the zoom factor.
        /// </summary>
        private void temp_video_property_YB_Y_Changed(int yb_y)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.y = yb_y;
                t_node.Tag = t_yb_video;

                YBDesignCtrlVideo t_yb_ctrlvideo = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(t_yb_video.csGuid);
                t_yb_ctrlvideo.YB_Y = (int)(yb_y * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(t_yb_ctrlvideo);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Y_Changed", e.Message);
            }
        }
        /// <summary>
        /// Same two-step pattern for the horizontal offset of the selected video.
        /// </summary>
        private void temp_video_property_YB_X_Changed(int yb_x)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBVideo t_yb_video = (YBProgram.YBVideo)t_node.Tag;

                t_yb_video.x = yb_x;
                t_node.Tag = t_yb_video;

                YBDesignCtrlVideo t_yb_ctrlvideo = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(t_yb_video.csGuid);
                // The cast truncates toward zero, also for negative offsets. For example, -3 at
                // zoom 1.5 gives -4.5, which becomes -4.
                t_yb_ctrlvideo.YB_X = (int)(yb_x * g_yb_design_zoom_times);
                g_YB_Design_Move_Control.DesignSetControlFocus(t_yb_ctrlvideo);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_X_Changed", e.Message);
            }
        }


        /// <summary>
        /// Builds a new YBAudioProperty from the given audio model and puts it in the property
        /// grid. Because the object is fresh on each call, the handlers wired here act only on the
        /// object now on display.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBAudioProperty(YBProgram.YBAudio yb_audio)
        { 
             // Without a grid, nothing happens, and Label_Attribute is not updated either.
             if(g_YB_PropertyGrid != null)
             {
                 YBAudioProperty t_yb_audioProperty = new YBAudioProperty();
                 t_yb_audioProperty.YB_Index = yb_audio.index;
                 t_yb_audioProperty.YB_Name = yb_audio.name;                               
                 t_yb_audioProperty.YB_Volume = yb_audio.volume;
                 // The volume range is fixed at 0 to 100 here, not read from the model.
                 t_yb_audioProperty.YB_Volume_MinValue = 0;
                 t_yb_audioProperty.YB_Volume_MaxValue = 100;
                 
                 // Wires only the index, name and volume events. The grid edits flow back through
                 // these handlers into the selected node's audio model.
                 t_yb_audioProperty.YB_Index_Changed += new YBAudioProperty.YB_Index_ChangedHandler(temp_audio_property_YB_Index_Changed);
                 t_yb_audioProperty.YB_Name_Changed += new YBAudioProperty.YB_Name_ChangedHandler(temp_audio_property_YB_Name_Changed);
                 t_yb_audioProperty.YB_Volume_Changed += new YBAudioProperty.YB_Volume_ChangedHandler(temp_audio_property_YB_Volume_Changed);
                 
                 // The label above the grid shows the item's soft_name, not its editable name.
                 Label_Attribute.Text = yb_audio.soft_name;
                 // The grid is given the object only after all events are wired, so every grid
                 // edit reaches the handlers.
                 g_YB_PropertyGrid.SelectedObject = t_yb_audioProperty;
                 // Hides the grid's description pane for this object.
                 g_YB_PropertyGrid.HelpVisible = false;

                 
             }
        }

        /// <summary>
        /// Stores the new volume into the selected audio model. Any range limit is left to the
        /// property object; this method stores the value as given.
        /// </summary>
        private void temp_audio_property_YB_Volume_Changed(int yb_volume)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.volume = yb_volume;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Volume_Changed", e.Message);
            }
        }

        /// <summary>
        /// A UInt16 time can only be 0 to 65535. It is stored without further checks.
        /// </summary>
        private void temp_audio_property_YB_Time_Changed(UInt16 yb_time)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.time = yb_time;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Time_Changed", e.Message);
            }
        }

        /// <summary>
        /// Replaces the audio path in the selected model. The model is marked unsaved even if the
        /// new path equals the old one.
        /// </summary>
        private void temp_audio_property_YB_Path_Changed(string yb_path)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.path = yb_path;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Path_Changed", e.Message);
            }
        }

        /// <summary>
        /// Renames the selected audio model. The label set by the builder still shows soft_name and
        /// is not changed here.
        /// </summary>
        private void temp_audio_property_YB_Name_Changed(string yb_name)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.name = yb_name;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Name_Changed", e.Message);
            }
        }
        /// <summary>
        /// Stores the mode string as given, following the same write-back pattern as the other
        /// audio handlers.
        /// </summary>
        private void temp_audio_property_YB_Mode_Changed(string yb_mode)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.mode = yb_mode;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Mode_Changed", e.Message);
            }
        }
        /// <summary>
        /// Stores the new index. Nothing here checks it against other items' indices, so duplicate
        /// values are accepted.
        /// </summary>
        private void temp_audio_property_YB_Index_Changed(int yb_index)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                t_yb_audio.index = yb_index;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Index_Changed", e.Message);
            }
        }
        /// <summary>
        /// Replaces the audio model's whole unit array with the one passed in.
        /// </summary>
        private void temp_audio_property_YB_Audio_Unit_Changed(ValneFen.YBProgram.YBAudio_Unit[] yb_audio_units)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio t_yb_audio = (ValneFen.YBProgram.YBAudio)t_node.Tag;

                // Arrays are reference types, so the model now shares this array with the caller.
                // Later changes to the same array by the caller show up in the model. A null
                // argument is stored as null.
                t_yb_audio.audio_unit = yb_audio_units;
                t_node.Tag = t_yb_audio;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_audio_property_YB_Audio_Unit_Changed", e.Message);
            }
        }



        /// <summary>
        /// Copies a clock-panel model into a new YBClockPanelProperty, wires its change events, and
        /// shows it in the grid. The screen is passed in only to give the property object the
        /// screen dimensions.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(YBProgram.YBClockPanel yb_clockpanel,YBProgram.YBScreen yb_screen)
        {

            if (g_YB_PropertyGrid != null)
            {
                ValneFen.UIDesignAttri.YBClockPanelProperty t_yb_clockpanelProperty = new ValneFen.UIDesignAttri.YBClockPanelProperty();

                t_yb_clockpanelProperty.YB_Min_W = 10;//最小10像素
                t_yb_clockpanelProperty.YB_Min_H = 10;//最小10像素
                // The screen size comes from soft_width and soft_height. The property object gets
                // these alongside the 10-pixel minimum size.
                t_yb_clockpanelProperty.YB_Screen_W = yb_screen.soft_width;
                t_yb_clockpanelProperty.YB_Screen_H = yb_screen.soft_height;

                t_yb_clockpanelProperty.YB_X = yb_clockpanel.x;
                t_yb_clockpanelProperty.YB_Y = yb_clockpanel.y;
                t_yb_clockpanelProperty.YB_W = yb_clockpanel.w;
                t_yb_clockpanelProperty.YB_H = yb_clockpanel.h;
                // Colors, fonts and flags are converted from their stored forms (hex strings, font
                // names, text booleans) into grid types. There is no try block here, so a failure
                // in any converter goes up to the caller, and the grid is not changed.
                t_yb_clockpanelProperty.YB_BackGround_Color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_clockpanel.bg_color);
                // The numeric style is cast straight to ClockStyle. In C# such a cast never checks
                // range, so an unknown number becomes an undefined enum value and does not throw.
                t_yb_clockpanelProperty.YB_ClockStyle = (ClockStyle)yb_clockpanel.clockstyle;
                t_yb_clockpanelProperty.YB_Transparency = yb_clockpanel.transparency;
                // Font names are turned into indices through g_YB_FontTable_Val_Settings. The
                // custom-text font at the custext_font_name line uses the same table.
                t_yb_clockpanelProperty.YB_Clock_FontName = YBLedFormPubMethod.YB_Convert_FontName_To_FontIndex(g_YB_FontTable_Val_Settings, yb_clockpanel.font_name);
                t_yb_clockpanelProperty.YB_Font_Size = yb_clockpanel.font_size;
                t_yb_clockpanelProperty.YB_Font_Bold = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.font_bold);
                t_yb_clockpanelProperty.YB_Font_Italic = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.font_italic);
                t_yb_clockpanelProperty.YB_Font_Underline = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.font_underline);
                // The enable flag goes through Convert.ToInt32, which throws if the stored value
                // cannot be read as a number. The time-difference flag below is converted the same
                // way.
                t_yb_clockpanelProperty.YB_Custext_Enable = Convert.ToInt32(yb_clockpanel.custext_enable);
                // The custom text is stored hex-encoded in the model and decoded here for display.
                t_yb_clockpanelProperty.YB_Custext_Context = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_clockpanel.custext_context);
                t_yb_clockpanelProperty.YB_Custext_FontColor = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.custext_fontcolor);
                t_yb_clockpanelProperty.YB_Custext_FontName = YBLedFormPubMethod.YB_Convert_FontName_To_FontIndex(g_YB_FontTable_Val_Settings, yb_clockpanel.custext_font_name);
                t_yb_clockpanelProperty.YB_Custext_FontSize = yb_clockpanel.custext_font_size;
                t_yb_clockpanelProperty.YB_Custext_Font_Bold = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.custext_font_bold);
                t_yb_clockpanelProperty.YB_Custext_Font_Italic = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.custext_font_italic);
                t_yb_clockpanelProperty.YB_Custext_Font_Underline = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_clockpanel.custext_font_underline);
                t_yb_clockpanelProperty.YB_Custext_X = yb_clockpanel.custext_x;
                t_yb_clockpanelProperty.YB_Custext_Y = yb_clockpanel.custext_y;
                // Hand, mark and custom-text colors go through the CustomerColors converter, while
                // the background uses the Color converter. The color handlers below write these
                // fields back as "0x" hex strings.
                t_yb_clockpanelProperty.YB_Hourhand_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.hourhand_color);
                t_yb_clockpanelProperty.YB_Hourhand_Length = yb_clockpanel.hourhand_length;
                t_yb_clockpanelProperty.YB_Hourhand_Width = yb_clockpanel.hourhand_width;
                t_yb_clockpanelProperty.YB_Integral_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.integral_color);
                t_yb_clockpanelProperty.YB_Integral_Shape = yb_clockpanel.integral_shape;
                t_yb_clockpanelProperty.YB_Integral_Width = yb_clockpanel.integral_width;
                t_yb_clockpanelProperty.YB_Minhand_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.minhand_color);
                t_yb_clockpanelProperty.YB_Minhand_Length = yb_clockpanel.minhand_length;
                t_yb_clockpanelProperty.YB_Minhand_Width = yb_clockpanel.minhand_width;
                t_yb_clockpanelProperty.YB_Minute_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.minute_color);
                t_yb_clockpanelProperty.YB_Minute_Shape = yb_clockpanel.minute_shape;
                t_yb_clockpanelProperty.YB_Minute_Width = yb_clockpanel.minute_width;
                t_yb_clockpanelProperty.YB_Name = yb_clockpanel.name;
                t_yb_clockpanelProperty.YB_Rightangle_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.rightangle_color);
                t_yb_clockpanelProperty.YB_Rightangle_Shape = yb_clockpanel.rightangle_shape;
                t_yb_clockpanelProperty.YB_Rightangle_Width = yb_clockpanel.rightangle_width;
                t_yb_clockpanelProperty.YB_Secondhand_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_clockpanel.secondhand_color);
                t_yb_clockpanelProperty.YB_Secondhand_Length = yb_clockpanel.secondhand_length;
                t_yb_clockpanelProperty.YB_Secondhand_Width = yb_clockpanel.secondhand_width;
                // The time-difference flag, hours and minutes are copied here. Each has its own
                // change handler wired below.
                t_yb_clockpanelProperty.YB_TimeDiff_Flag = Convert.ToInt32(yb_clockpanel.timediff_flag);
                t_yb_clockpanelProperty.YB_TimeDiff_Hour = yb_clockpanel.timediff_hour;
                t_yb_clockpanelProperty.YB_TimeDiff_Min = yb_clockpanel.timediff_min;
                

                // One change event is wired for each editable field. Every handler changes only
                // its own field in the selected node's clock-panel model.
                t_yb_clockpanelProperty.YB_X_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_X_ChangedHandler(temp_clockpanel_property_YB_X_Changed);
                t_yb_clockpanelProperty.YB_Y_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Y_ChangedHandler(temp_clockpanel_property_YB_Y_Changed);
                t_yb_clockpanelProperty.YB_W_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_W_ChangedHandler(temp_clockpanel_property_YB_W_Changed);
                t_yb_clockpanelProperty.YB_H_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_H_ChangedHandler(temp_clockpanel_property_YB_H_Changed);
                t_yb_clockpanelProperty.YB_BackGround_Color_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_BackGround_Color_ChangedHandler(temp_clockpanel_property_YB_BackGround_Color_Changed);
                t_yb_clockpanelProperty.YB_Transparency_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Transparency_ChangedHandler(temp_clockpanel_property_YB_Transparency_Changed);
                t_yb_clockpanelProperty.YB_ClockStyle_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_ClockStyle_ChangedHandler(temp_clockpanel_property_YB_ClockStyle_Changed);
                t_yb_clockpanelProperty.YB_Clock_FontName_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Clock_FontName_ChangedHandler(temp_clockpanel_property_YB_Clock_FontName_Changed);
                t_yb_clockpanelProperty.YB_Font_Size_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Font_Size_ChangedHandler(temp_clockpanel_property_YB_Font_Size_Changed);
                t_yb_clockpanelProperty.YB_Font_Bold_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Font_Bold_ChangedHandler(temp_clockpanel_property_YB_Font_Bold_Changed);
                t_yb_clockpanelProperty.YB_Font_Italic_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Font_Italic_ChangedHandler(temp_clockpanel_property_YB_Font_Italic_Changed);
                t_yb_clockpanelProperty.YB_Font_Underline_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Font_Underline_ChangedHandler(temp_clockpanel_property_YB_Font_Underline_Changed);
                t_yb_clockpanelProperty.YB_Custext_Enable_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Enable_ChangedHandler(temp_clockpanel_property_YB_Custext_Enable_Changed);
                t_yb_clockpanelProperty.YB_Custext_Context_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Context_ChangedHandler(temp_clockpanel_property_YB_Custext_Context_Changed);
                t_yb_clockpanelProperty.YB_Custext_CustomerColors_FontColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_CustomerColors_FontColor_ChangedHandler(temp_clockpanel_property_YB_Custext_CustomerColors_FontColor_Changed);
                t_yb_clockpanelProperty.YB_Custext_FontName_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_FontName_ChangedHandler(temp_clockpanel_property_YB_Custext_FontName_Changed);
                t_yb_clockpanelProperty.YB_Custext_FontSize_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_FontSize_ChangedHandler(temp_clockpanel_property_YB_Custext_FontSize_Changed);
                t_yb_clockpanelProperty.YB_Custext_Font_Bold_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Font_Bold_ChangedHandler(temp_clockpanel_property_YB_Custext_Font_Bold_Changed);
                t_yb_clockpanelProperty.YB_Custext_Font_Italic_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Font_Italic_ChangedHandler(temp_clockpanel_property_YB_Custext_Font_Italic_Changed);
                t_yb_clockpanelProperty.YB_Custext_Font_Underline_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Font_Underline_ChangedHandler(temp_clockpanel_property_YB_Custext_Font_Underline_Changed);
                t_yb_clockpanelProperty.YB_Custext_X_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_X_ChangedHandler(temp_clockpanel_property_YB_Custext_X_Changed);
                t_yb_clockpanelProperty.YB_Custext_Y_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Custext_Y_ChangedHandler(temp_clockpanel_property_YB_Custext_Y_Changed);
                t_yb_clockpanelProperty.YB_HourHand_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_hourHand_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_HourHand_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_HourHand_Length_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_HourHand_Length_ChangedHandler(temp_clockpanel_property_YB_HourHand_Length_Changed);
                t_yb_clockpanelProperty.YB_HourHand_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_HourHand_Width_ChangedHandler(temp_clockpanel_property_YB_HourHand_Width_Changed);
                t_yb_clockpanelProperty.YB_Integral_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Integral_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_Integral_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_Integral_Shape_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Integral_Shape_ChangedHandler(temp_clockpanel_property_YB_Integral_Shape_Changed);
                t_yb_clockpanelProperty.YB_Integral_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Integral_Width_ChangedHandler(temp_clockpanel_property_YB_Integral_Width_Changed);
                t_yb_clockpanelProperty.YB_MinHand_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_MinHand_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_MinHand_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_MinHand_Length_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_MinHand_Length_ChangedHandler(temp_clockpanel_property_YB_MinHand_Length_Changed);
                t_yb_clockpanelProperty.YB_MinHand_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_MinHand_Width_ChangedHandler(temp_clockpanel_property_YB_MinHand_Width_Changed);
                t_yb_clockpanelProperty.YB_Minute_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Minute_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_Minute_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_Minute_Shape_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Minute_Shape_ChangedHandler(temp_clockpanel_property_YB_Minute_Shape_Changed);
                t_yb_clockpanelProperty.YB_Minute_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Minute_Width_ChangedHandler(temp_clockpanel_property_YB_Minute_Width_Changed);
                t_yb_clockpanelProperty.YB_Name_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Name_ChangedHandler(temp_clockpanel_property_YB_Name_Changed);
                t_yb_clockpanelProperty.YB_RightAngle_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_RightAngle_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_RightAngle_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_RightAngle_Shape_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_RightAngle_Shape_ChangedHandler(temp_clockpanel_property_YB_RightAngle_Shape_Changed);
                t_yb_clockpanelProperty.YB_RightAngle_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_RightAngle_Width_ChangedHandler(temp_clockpanel_property_YB_RightAngle_Width_Changed);
                t_yb_clockpanelProperty.YB_SecondHand_CustomerColor_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_SecondHand_CustomerColor_ChangedHandler(temp_clockpanel_property_YB_SecondHand_CustomerColor_Changed);
                t_yb_clockpanelProperty.YB_SecondHand_Length_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_SecondHand_Length_ChangedHandler(temp_clockpanel_property_YB_SecondHand_Length_Changed);
                t_yb_clockpanelProperty.YB_SecondHand_Width_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_SecondHand_Width_ChangedHandler(temp_clockpanel_property_YB_SecondHand_Width_Changed);
                t_yb_clockpanelProperty.YB_TimeDiff_Flag_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_TimeDiff_Flag_ChangedHandler(temp_clockpanel_property_YB_TimeDiff_Flag_Changed);
                t_yb_clockpanelProperty.YB_TimeDiff_Hour_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_TimeDiff_Hour_ChangedHandler(temp_clockpanel_property_YB_TimeDiff_Hour_Changed);
                t_yb_clockpanelProperty.YB_TimeDiff_Min_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_TimeDiff_Min_ChangedHandler(temp_clockpanel_property_YB_TimeDiff_Min_Changed);
                // Z-order gets a handler too, even though this builder copies no Z-order value
                // from the model.
                t_yb_clockpanelProperty.YB_Z_Order_Changed += new ValneFen.UIDesignAttri.YBClockPanelProperty.YB_Z_Order_ChangedHandler(temp_clockpanel_property_YB_Z_Order_Changed);
                               
                Label_Attribute.Text = yb_clockpanel.soft_name;
                // Categories are sorted by id rather than alphabetically. This is set before the
                // object reaches the grid, so the first display already uses that order.
                t_yb_clockpanelProperty.m_dctd.CategorySortOrder = CustomSortOrder.AscendingById;
                // Setting SelectedObject makes the grid read the object's properties. Everything
                // the grid should show must be filled in and wired before this line.
                g_YB_PropertyGrid.SelectedObject = t_yb_clockpanelProperty;
                // The description pane is hidden, the same as in the audio builder.
                g_YB_PropertyGrid.HelpVisible = false;

                
            }
        }

        /// <summary>
        /// Turns the chosen second-hand color into a "0x" hex string and stores it in the selected
        /// clock-panel model.
        /// </summary>
        private void temp_clockpanel_property_YB_SecondHand_CustomerColor_Changed(UIDesignAttri.CustomerColors yb_secondhand_customercolor)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBClockPanel t_yb_clockpanel = (ValneFen.YBProgram.YBClockPanel)t_node.Tag;

                // The color's number is written in lowercase hex without leading zeros. For
                // example, 0x00FF0000 is stored as "0xff0000", and 0 becomes "0x0".
                t_yb_clockpanel.secondhand_color = "0x" + Convert.ToString((UInt32)yb_secondhand_customercolor,16).ToString();
                t_node.Tag = t_yb_clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_SecondHand_CustomerColor_Changed", e.Message);
            }

        }

        /// <summary>
        /// Writes the right-angle mark color in the same "0x" lowercase hex form as the second
        /// hand.
        /// </summary>
        private void temp_clockpanel_property_YB_RightAngle_CustomerColor_Changed(UIDesignAttri.CustomerColors yb_rightangle_customercolor)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBClockPanel t_yb_clockpanel = (ValneFen.YBProgram.YBClockPanel)t_node.Tag;

                t_yb_clockpanel.rightangle_color = "0x" + Convert.ToString((UInt32)yb_rightangle_customercolor, 16).ToString();
                t_node.Tag = t_yb_clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_RightAngle_CustomerColor_Changed", e.Message);
            }
        }

        /// <summary>
        /// Writes the minute mark color in the same hex form. An exception is logged under this
        /// method's name.
        /// </summary>
        private void temp_clockpanel_property_YB_Minute_CustomerColor_Changed(UIDesignAttri.CustomerColors yb_minute_customercolor)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBClockPanel t_yb_clockpanel = (ValneFen.YBProgram.YBClockPanel)t_node.Tag;

                t_yb_clockpanel.minute_color = "0x" + Convert.ToString((UInt32)yb_minute_customercolor, 16).ToString();
                t_node.Tag = t_yb_clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Minute_CustomerColor_Changed", e.Message);
            }
        }

        /// <summary>
        /// Writes the minute-hand color in the same hex form, then marks the program unsaved and
        /// calls YB_Update_Program_Changed on the node.
        /// </summary>
        private void temp_clockpanel_property_YB_MinHand_CustomerColor_Changed(UIDesignAttri.CustomerColors yb_minhand_customercolor)
        {
            try
            {
                TreeNode t_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBClockPanel t_yb_clockpanel = (ValneFen.YBProgram.YBClockPanel)t_node.Tag;

                t_yb_clockpanel.minhand_color = "0x" + Convert.ToString((UInt32)yb_minhand_customercolor, 16).ToString();
                t_node.Tag = t_yb_clockpanel;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(t_node);
            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_MinHand_CustomerColor_Changed", e.Message);
            }
        }

    }
}
