/*
 * Handles drag, resize and click events for clock-panel design controls, and adds and repositions
 * time panels on the design form, keeping each on-screen control in step with the model stored in
 * its program-tree node. Each control holds its tree node, and the node's Tag holds the panel
 * model, so handlers go from control to node to model and then walk up the tree to the YBScreen
 * for its soft_zoom_times. Control coordinates are zoomed design pixels and model coordinates are
 * divided by that zoom, so conversions multiply going out to the control and divide coming back.
 * SizeChanged and LocationChanged handlers only set shared flags such as
 * g_yb_clockpanel_location_changed and g_yb_timepanel_size_changed, and MouseUp acts on them once
 * the drag ends. Any handler that changes a model clears g_yb_program_saved and calls
 * YB_Update_Program_Changed (or its _1 variant) with the edited node.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using ValneFen.YBProgram;
using YBLog;
using YBUIDesignControl_v2;
using ValneFen.Settings;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        #region 时钟控件拖动事件
        
        /// <summary>
        /// Converts a dragged clock panel's zoomed design position back to model coordinates, for a
        /// tree where the screen node sits two levels above the scene node that holds the panel.
        /// </summary>
        private void YB_YBDesignCtrlClockPanel_Location_Changed_1(YBDesignCtrlClockPanel temp_ctrl_clockpanel)
        {
            // YB_X and YB_Y are in zoomed design pixels, not model units.
            int yb_panel_x = temp_ctrl_clockpanel.YB_X;
            int yb_panel_y = temp_ctrl_clockpanel.YB_Y;

            TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
            YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;

            TreeNode yb_current_scene_node = yb_current_clockpanel_node.Parent;

            // Passes the raw zoomed position before any conversion, with the scene node as
            // context.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(yb_current_scene_node, temp_ctrl_clockpanel, yb_panel_x, yb_panel_y);

            // 软件缩放，添加时钟面板时，和解析软件和硬件缩放参数
            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Parent.Tag;
            // Model coordinate = design pixel / zoom, truncated by the ushort cast; for example
            // YB_X 301 at zoom 1.5 gives 200.67, stored as 200.
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;

            yb_current_clockpanel_info.x = (ushort)(yb_panel_x / yb_zoom_times);
            yb_current_clockpanel_info.y = (ushort)(yb_panel_y / yb_zoom_times);

            // Writes the edited model back into the node's Tag and links the node on the control
            // again, so the control and the tree hold the same node.
            yb_current_clockpanel_node.Tag = yb_current_clockpanel_info;
            temp_ctrl_clockpanel.YB_ClockPanel_Node = yb_current_clockpanel_node;

            // 在属性栏，显示拖动的时钟面板属性
            YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);
            // Marks the program as having unsaved changes before notifying listeners through
            // YB_Update_Program_Changed.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_current_clockpanel_node);
        }

        /// <summary>
        /// Only records the resize while the move control reports an active drag; size changes
        /// outside a drag leave both fields untouched.
        /// </summary>
        private void temp_yb_clockpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlClockPanel temp_ctrl = (YBDesignCtrlClockPanel)sender;
                // The control and flag are kept in fields so the resize can be applied once, by
                // code that reads g_yb_clockpanel_size_changed, instead of on every intermediate
                // size.
                if (g_YB_Design_Move_Control.dragging)
                {
                    this.g_yb_cur_ctrl_panel = temp_ctrl;
                    this.g_yb_clockpanel_size_changed = true;
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_clockpanel_SizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// Converts a resized clock panel's position and size to model units, for a tree where the
        /// screen is the direct parent of the panel's parent node, and updates the width/height
        /// spinners.
        /// </summary>
        private void YB_YBDesignCtrlClockPanel_Size_Changed(YBDesignCtrlClockPanel temp_ctrl_clockpanel)
        {
            // Despite their names, YB_image_w and YB_image_h hold the control's X and Y position,
            // while YB_original_w and YB_original_h hold its width and height.
            int YB_image_w = temp_ctrl_clockpanel.YB_X;
            int YB_image_h = temp_ctrl_clockpanel.YB_Y;

            int YB_original_w = temp_ctrl_clockpanel.YB_W;
            int YB_original_h = temp_ctrl_clockpanel.YB_H;

            TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
            YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;

            TreeNode yb_current_scene_node = yb_current_clockpanel_node.Parent;

            // Gets the zoomed position and size before any conversion to model units.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(yb_current_scene_node, temp_ctrl_clockpanel,
                YB_image_w, YB_image_h, YB_original_w, YB_original_h);

            // 软件缩放，添加时钟面板时，和解析软件和硬件缩放参数
            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Tag;
            // Here the screen is the scene node's direct parent.
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;

            // All four values divide by the zoom; at zoom 2 a control at (40, 20) sized 160x64
            // becomes x 20, y 10, w 80, h 32.
            yb_current_clockpanel_info.x = (ushort)(YB_image_w / yb_zoom_times);
            yb_current_clockpanel_info.y = (ushort)(YB_image_h / yb_zoom_times);

            yb_current_clockpanel_info.w = (ushort)(YB_original_w / yb_zoom_times);
            yb_current_clockpanel_info.h = (ushort)(YB_original_h / yb_zoom_times);

            // Passed by ref so the hand settings derived from the new size land in the same model
            // that is stored below.
            this.YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref yb_current_clockpanel_info);

            yb_current_clockpanel_node.Tag = yb_current_clockpanel_info;
            temp_ctrl_clockpanel.YB_ClockPanel_Node = yb_current_clockpanel_node;

            YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);

            // The ValueChanged handlers are detached while the spinners are set from code, so
            // showing the new size does not re-enter the width/height handlers and resize the
            // panel again; they are re-attached right after.
            this.numUpDown_ClockPanel_Width.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_Width_ValueChanged);
            this.numUpDown_ClockPanel_Height.ValueChanged -= new System.EventHandler(this.numUpDown_ClockPanel_Height_ValueChanged);
            numUpDown_ClockPanel_Width.Value = yb_current_clockpanel_info.w;
            numUpDown_ClockPanel_Height.Value = yb_current_clockpanel_info.h;
            this.numUpDown_ClockPanel_Width.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_Width_ValueChanged);
            this.numUpDown_ClockPanel_Height.ValueChanged += new System.EventHandler(this.numUpDown_ClockPanel_Height_ValueChanged);

            // Marks the model as changed only after the tree, property grid and spinners all show
            // the new values.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_current_clockpanel_node);
        }

        /// <summary>
        /// Same conversion as YB_YBDesignCtrlClockPanel_Size_Changed, but the screen is found two
        /// levels above the scene node, and the width/height spinners are left unchanged.
        /// </summary>
        private void YB_YBDesignCtrlClockPanel_Size_Changed_1(YBDesignCtrlClockPanel temp_ctrl_clockpanel)
        {
            int YB_image_w = temp_ctrl_clockpanel.YB_X;
            int YB_image_h = temp_ctrl_clockpanel.YB_Y;

            int YB_original_w = temp_ctrl_clockpanel.YB_W;
            int YB_original_h = temp_ctrl_clockpanel.YB_H;

            TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
            YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;

            TreeNode yb_current_scene_node = yb_current_clockpanel_node.Parent;

            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(yb_current_scene_node, temp_ctrl_clockpanel,
                YB_image_w, YB_image_h, YB_original_w, YB_original_h);

            // 软件缩放，添加时钟面板时，和解析软件和硬件缩放参数
            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Parent.Tag;
            // Zoom comes from the screen two levels above the scene node.
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;

            yb_current_clockpanel_info.x = (ushort)(YB_image_w / yb_zoom_times);
            yb_current_clockpanel_info.y = (ushort)(YB_image_h / yb_zoom_times);

            yb_current_clockpanel_info.w = (ushort)(YB_original_w / yb_zoom_times);
            yb_current_clockpanel_info.h = (ushort)(YB_original_h / yb_zoom_times);

            this.YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref yb_current_clockpanel_info);

            yb_current_clockpanel_node.Tag = yb_current_clockpanel_info;
            temp_ctrl_clockpanel.YB_ClockPanel_Node = yb_current_clockpanel_node;

            YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_current_clockpanel_node);
        }

        /// <summary>
        /// On mouse release, applies a pending clock panel move and then decides whether the
        /// panel's alpha can be edited, based on how it overlaps other areas.
        /// </summary>
        private void temp_yb_clockpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlClockPanel temp_ctrl_clockpanel = (YBDesignCtrlClockPanel)sender;

                #region 时钟面板位置修改

                // The flag is consumed here and cleared right after, so one drag is converted once
                // no matter how many location steps it produced.
                if (g_yb_clockpanel_location_changed)
                {
                    YB_YBDesignCtrlClockPanel_Location_Changed(temp_ctrl_clockpanel);
                    g_yb_clockpanel_location_changed = false;

                    // 时钟面板的alpha值可调
                    bool yb_continue_areaover_check = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_clockpanel);
                    // YB_Check_AreaOver_LapInfo's result drives both branches below: false forces
                    // full opacity, and the same value sets whether the alpha control is enabled.
                    TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
                    YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;
                    // When the check fails, transparency is reset to 255 (opaque), but the program
                    // is marked changed only if the value was not already 255, so a repeat release
                    // makes no spurious change.
                    if (!yb_continue_areaover_check)
                    {
                        if (yb_current_clockpanel_info.transparency != 255)
                        {
                            yb_current_clockpanel_info.transparency = 255;
                            this.YB_Reset_ClockPanel_Alpha_value(255);

                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(yb_current_clockpanel_node);
                        }
                    }

                    // Runs whether or not the alpha was reset, so the alpha control's enabled
                    // state matches the panel's new position after every move.
                    YB_Init_ClockPanel_Alpha_Control_State(yb_continue_areaover_check);
                }

                #endregion
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_clockpanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// Variant of the mouse-up handler without the alpha check; after applying a pending move
        /// it refreshes the scene picture whenever the program is marked unsaved.
        /// </summary>
        private void temp_yb_clockpanel_MouseUp_1(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlClockPanel temp_ctrl_clockpanel = (YBDesignCtrlClockPanel)sender;

                if (g_yb_clockpanel_location_changed)
                {
                    YB_YBDesignCtrlClockPanel_Location_Changed(temp_ctrl_clockpanel);
                    g_yb_clockpanel_location_changed = false;
                }

                // This tests the global unsaved flag, so the refresh also runs if another unsaved
                // change exists even though this release moved nothing.
                if (!g_yb_program_saved)
                {
                    TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
                    // The panel's parent node carries a YBScene, whose csGuid selects the picture
                    // to refresh.
                    YBScene yb_current_scene_info = (YBScene)yb_current_clockpanel_node.Parent.Tag;
                    YB_FmMain_ScenePic_Refresh(yb_current_scene_info.csGuid);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_clockpanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// Pressing the left button once on a clock panel selects its tree node; double clicks and
        /// other buttons are ignored.
        /// </summary>
        private void temp_yb_clockpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCtrlClockPanel temp_ctrl_clockpanel = (YBDesignCtrlClockPanel)sender;

                // Selection changes only when the node differs, so pressing on an already selected
                // panel leaves the tree as it is.
                if (temp_ctrl_clockpanel.YB_ClockPanel_Node != g_YB_Program_TreeView.SelectedNode)
                {
                    g_YB_Program_TreeView.SelectedNode = temp_ctrl_clockpanel.YB_ClockPanel_Node;
                }
            }
        }

        /// <summary>
        /// Selects the clicked clock panel's node and shows its properties, using the screen two
        /// levels above the panel node for zoom-dependent display.
        /// </summary>
        private void temp_yb_clockpanel_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlClockPanel temp_ctrl_clockpanel = (YBDesignCtrlClockPanel)sender;

                TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
                YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;

                g_YB_Program_TreeView.SelectedNode = yb_current_clockpanel_node;

                // Screen lookup for a tree where the panel sits directly under a program under the
                // screen.
                YBScreen yb_current_screen_info = (YBScreen)yb_current_clockpanel_node.Parent.Parent.Tag;

                YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_clockpanel_MouseClick", ex.Message);
            }
        }

        /// <summary>
        /// Same as temp_yb_clockpanel_MouseClick, but the screen is three levels above the panel
        /// node.
        /// </summary>
        private void temp_yb_clockpanel_MouseClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlClockPanel temp_ctrl_clockpanel = (YBDesignCtrlClockPanel)sender;

                TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
                YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;

                g_YB_Program_TreeView.SelectedNode = yb_current_clockpanel_node;

                // Three levels up: panel, scene, program, screen.
                YBScreen yb_current_screen_info = (YBScreen)yb_current_clockpanel_node.Parent.Parent.Parent.Tag;

                YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_clockpanel_MouseClick", ex.Message);
            }
        }

        #endregion

        #region 时间面板

        /// <summary>
        /// Makes the next free name of the form "&lt;name&gt;-&lt;n&gt;" among the children of
        /// yb_parent_node, reusing the smallest gap in the numbering; for example siblings
        /// "Time-1", "Time-3" and "Clock-1" give "Time-2".
        /// </summary>
        private string YB_FmMain_Get_Panel_Name(TreeNode yb_parent_node, string yb_panel_name)
        {
            string yb_panel_new_name = "";

            int j = 0;
            int k = yb_parent_node.Nodes.Count;
            string[] yb_split_name;
            Hashtable yb_hash = new Hashtable();
            // Collects the text after the first '-' from each child whose text before it equals
            // yb_panel_name; only the second segment is kept, so "Time-2-x" counts as "2".
            for (int i = 0; i < k; i++)
            {
                yb_split_name = yb_parent_node.Nodes[i].Text.Split('-');
                if (yb_split_name[0] == yb_panel_name)
                {
                    yb_hash.Add(j++, yb_split_name[1]);
                }
            }

            // With n matching siblings, tries 1..n and returns the first number not in use;
            // "Time-1", "Time-1" gives "Time-2" because "2" is missing.
            for (int i = 0; i < yb_hash.Count; i++)
            {
                if (!yb_hash.ContainsValue((i + 1).ToString()))
                {
                    yb_panel_new_name = yb_panel_name + "-" + (i + 1).ToString();
                    return yb_panel_new_name;
                }
            }

            // No gap in 1..n means n distinct numbers are taken, so n+1 is free; "Time-1",
            // "Time-2" gives "Time-3", and no matches gives "<name>-1".
            yb_panel_new_name = yb_panel_name + "-" + (yb_hash.Count + 1).ToString();
            return yb_panel_new_name;
        }

        /// <summary>
        /// Adds a time panel to the program node selected in the tree: checks the device limits,
        /// builds a model from the default settings, renders a preview to size it, creates the tree
        /// node and design control, and selects and focuses the result.
        /// </summary>
        private void FmMain_Add_TimePanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The selected node must be a program node whose Tag is a YBProgram and whose
                // parent's Tag is the YBScreen.
                TreeNode yb_cur_program_node = g_YB_Program_TreeView.SelectedNode;

                YBScreen yb_cur_screen_info = (YBScreen)yb_cur_program_node.Parent.Tag;
                YBProgram.YBProgram yb_current_program_lib = (YBProgram.YBProgram)yb_cur_program_node.Tag;

                // Both the time-panel check and the total-panel check must pass for the device
                // type; if either fails, a message is shown and nothing is added.
                bool continue_flag_1 = YBLedFormPubMethod.YB_Check_Program_Add_TimePanel(yb_current_program_lib, yb_cur_screen_info.device_type);
                bool continue_flag_3 = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(yb_current_program_lib, yb_cur_screen_info.device_type);
                if (!continue_flag_1 || !continue_flag_3)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }

                // The localized "Time" string is the base name, so numbering follows the UI
                // language.
                string new_timepanel_name = YB_FmMain_Get_Panel_Name(yb_cur_program_node, GobalData.allcatalog.GetString("Time"));

                // 控件宽高值
                int YB_original_w = g_YB_TimePanel_Default_Value_Settings.w;
                int YB_original_h = g_YB_TimePanel_Default_Value_Settings.h;

                // The default size is clamped to the screen's soft size; a default width of 256 on
                // a 128-wide screen becomes 128.
                if (yb_cur_screen_info.soft_width < YB_original_w)
                {
                    YB_original_w = yb_cur_screen_info.soft_width;
                }
                if (yb_cur_screen_info.soft_height < YB_original_h)
                {
                    YB_original_h = yb_cur_screen_info.soft_height;
                }

                // The offset from YB_Get_Panel_Init_X_Y is added to both default x and y below.
                int i_xy = YB_Get_Panel_Init_X_Y(yb_cur_program_node);

                YBTimePanel yb_timepanel_default_value = new YBTimePanel();
                yb_timepanel_default_value.soft_name = new_timepanel_name;

                yb_timepanel_default_value.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // Position is the default plus the offset; with default x 0 and an offset of 8 the
                // panel starts at (8, 8).
                yb_timepanel_default_value.x = g_YB_TimePanel_Default_Value_Settings.x + i_xy;
                yb_timepanel_default_value.y = g_YB_TimePanel_Default_Value_Settings.y + i_xy;
                yb_timepanel_default_value.w = (ushort)(YB_original_w);
                yb_timepanel_default_value.h = (ushort)(YB_original_h);

                yb_timepanel_default_value.z_index = YB_FmMain_Get_Panel_Count(yb_cur_program_node);
                yb_timepanel_default_value.bg_color = g_YB_TimePanel_Default_Value_Settings.bg_color;
                yb_timepanel_default_value.transparency = g_YB_TimePanel_Default_Value_Settings.transparency;

                yb_timepanel_default_value.font_name = g_YB_TimePanel_Default_Value_Settings.font_name;
                // Resolves the font name to its index in the system font list; the _1 variant does
                // not set this field.
                yb_timepanel_default_value.font_name_index = YB_Get_SysFont_Index(yb_timepanel_default_value.font_name);
                yb_timepanel_default_value.font_size = g_YB_TimePanel_Default_Value_Settings.font_size;
                yb_timepanel_default_value.font_bold = g_YB_TimePanel_Default_Value_Settings.font_bold;
                yb_timepanel_default_value.font_italic = g_YB_TimePanel_Default_Value_Settings.font_italic;
                yb_timepanel_default_value.font_underline = g_YB_TimePanel_Default_Value_Settings.font_underline;

                yb_timepanel_default_value.timediff_flag = g_YB_TimePanel_Default_Value_Settings.timediff_flag;
                yb_timepanel_default_value.timediff_hour = g_YB_TimePanel_Default_Value_Settings.timediff_hour;
                yb_timepanel_default_value.timediff_min = g_YB_TimePanel_Default_Value_Settings.timediff_min;

                yb_timepanel_default_value.text_multiline = g_YB_TimePanel_Default_Value_Settings.text_multiline;
                yb_timepanel_default_value.font_align = g_YB_TimePanel_Default_Value_Settings.font_align;
                // The default custom text is stored as a hex string; an empty or single-space
                // result turns custom text off with custext_enable "0", anything else sets "1".
                yb_timepanel_default_value.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_TimePanel_Default_Value_Settings.custext_context);
                if (yb_timepanel_default_value.custext_context == "" || yb_timepanel_default_value.custext_context == " ")
                {
                    yb_timepanel_default_value.custext_enable = "0";
                }
                else
                {
                    yb_timepanel_default_value.custext_enable = "1";
                }
                yb_timepanel_default_value.custext_color = g_YB_TimePanel_Default_Value_Settings.custext_color;

                yb_timepanel_default_value.date_enable = g_YB_TimePanel_Default_Value_Settings.date_enable;
                yb_timepanel_default_value.date_color = g_YB_TimePanel_Default_Value_Settings.date_color;
                yb_timepanel_default_value.date_format_index = g_YB_TimePanel_Default_Value_Settings.date_format_index;
                // Each format string is looked up in its table by the default index, so an index
                // outside g_yb_timepanel_ymd_format, g_yb_timepanel_hms_format or
                // g_yb_timepanel_week_format throws and is caught below.
                yb_timepanel_default_value.date_format = g_yb_timepanel_ymd_format[yb_timepanel_default_value.date_format_index];

                yb_timepanel_default_value.time_color = g_YB_TimePanel_Default_Value_Settings.time_color;
                yb_timepanel_default_value.time_enable = g_YB_TimePanel_Default_Value_Settings.time_enable;
                yb_timepanel_default_value.time_format_index = g_YB_TimePanel_Default_Value_Settings.time_format_index;
                yb_timepanel_default_value.time_format = g_yb_timepanel_hms_format[yb_timepanel_default_value.time_format_index];

                yb_timepanel_default_value.week_enable = g_YB_TimePanel_Default_Value_Settings.week_enable;
                yb_timepanel_default_value.week_color = g_YB_TimePanel_Default_Value_Settings.week_color;
                yb_timepanel_default_value.week_format_index = g_YB_TimePanel_Default_Value_Settings.week_format_index;
                yb_timepanel_default_value.week_format = g_yb_timepanel_week_format[yb_timepanel_default_value.week_format_index];

                // 时间面板节点信息
                TreeNode yb_add_timepanel_node = new TreeNode();
                yb_add_timepanel_node.Text = yb_timepanel_default_value.soft_name;
                // Image index 12 is used for both normal and selected states of time panel nodes.
                yb_add_timepanel_node.ImageIndex = 12;
                yb_add_timepanel_node.SelectedImageIndex = 12;

                // 给时间面板添加图片单元
                YBTimePanel_Unit[] yb_time_units;
                Size yb_time_panel_size = new Size(0, 0);
                YBLedPreivewMethod  yb_preview_method = new YBLedPreivewMethod();
                // Renders the panel at scale 1 to get its bitmap, its text units and the size its
                // content needs.
                Bitmap temp_timepanel_bitmap = yb_preview_method.YB_Preview_TimePanel(yb_timepanel_default_value, 1, out yb_time_units, out yb_time_panel_size);
                yb_timepanel_default_value.time_units = yb_time_units;

                // 更新时间面板宽度
                if (yb_time_panel_size.Width + yb_timepanel_default_value.x <= yb_cur_screen_info.soft_width)
                {
                    // The rendered width and height are each adopted only if the panel still fits
                    // on the screen from its position; with x 10 on a 128-wide screen, a width of
                    // 100 is used (110 <= 128) but 130 keeps the clamped default.
                    yb_timepanel_default_value.w = yb_time_panel_size.Width;
                }

                // 更新时间面板高度
                if (yb_time_panel_size.Height + yb_timepanel_default_value.y <= yb_cur_screen_info.soft_height)
                {
                    yb_timepanel_default_value.h = yb_time_panel_size.Height;
                }

                // The node is tagged and added to the program before the control exists, since the
                // control and later lookups go through this node.
                yb_add_timepanel_node.Tag = yb_timepanel_default_value;
                yb_cur_program_node.Nodes.Add(yb_add_timepanel_node);

                // Must be set before YB_FmMain_Add_TimePanel, which hands this node to the control
                // and writes its Tag; the units from the preview are replaced there by those from
                // YB_FmMain_Refresh_TimePanel.
                yb_timepanel_default_value.soft_timepanel_node = yb_add_timepanel_node;
                YB_FmMain_Add_TimePanel(yb_timepanel_default_value, 0, yb_cur_screen_info.soft_zoom_times);

                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(yb_cur_program_node, yb_timepanel_default_value);

                g_YB_Program_TreeView.SelectedNode = yb_add_timepanel_node;

                // The control is found by csGuid, so this lookup works only after
                // YB_FmMain_Add_TimePanel has put it on the design form.
                YBDesignCtrlTimePanel temp_ctrl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_timepanel_default_value.csGuid);
                temp_ctrl.Focus();
                // Brings the design controls to the top and gives the move control's focus to the
                // new panel so it can be dragged at once.
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl);

                if (temp_timepanel_bitmap != null)
                {
                    temp_ctrl.BackgroundImage = temp_timepanel_bitmap;
                }

                // Marks the program unsaved and reports the new node, after the node, model and
                // control are all in place.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_add_timepanel_node);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_TimePanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Adds a time panel to the selected scene node, whose parent's parent holds the screen:
        /// uses the scene-level limits, ignores the position offset, and refreshes the scene
        /// picture when done.
        /// </summary>
        private void FmMain_Add_TimePanel_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                TreeNode yb_cur_program_node = g_YB_Program_TreeView.SelectedNode;

                // Here the selected node's Tag is a YBScene and the screen is two levels up.
                YBScreen yb_cur_screen_info = (YBScreen)yb_cur_program_node.Parent.Parent.Tag;

                // The scene-level checks for time panels and for total panels must both pass.
                bool continue_flag_2 = YBLedFormPubMethod.YB_Check_Scene_Add_TimePanel((YBScene)yb_cur_program_node.Tag, yb_cur_screen_info.device_type);
                bool continue_flag_3 = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total((YBScene)yb_cur_program_node.Tag, yb_cur_screen_info.device_type);
                if (!continue_flag_2 || !continue_flag_3)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TimePanel"));
                    return;
                }

                string new_timepanel_name = YB_FmMain_Get_Panel_Name(yb_cur_program_node, GobalData.allcatalog.GetString("Time"));

                // 控件宽高值
                int YB_original_w = g_YB_TimePanel_Default_Value_Settings.w;
                int YB_original_h = g_YB_TimePanel_Default_Value_Settings.h;

                if (yb_cur_screen_info.soft_width < YB_original_w)
                {
                    YB_original_w = yb_cur_screen_info.soft_width;
                }
                if (yb_cur_screen_info.soft_height < YB_original_h)
                {
                    YB_original_h = yb_cur_screen_info.soft_height;
                }

                YBTimePanel yb_timepanel_default_value = new YBTimePanel();
                yb_timepanel_default_value.soft_name = new_timepanel_name;

                yb_timepanel_default_value.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // Unlike the program-level handler, the default position is used without an
                // offset, so a second panel starts at the same point.
                yb_timepanel_default_value.x = g_YB_TimePanel_Default_Value_Settings.x;
                yb_timepanel_default_value.y = g_YB_TimePanel_Default_Value_Settings.y;
                yb_timepanel_default_value.w = (ushort)YB_original_w;
                yb_timepanel_default_value.h = (ushort)YB_original_h;

                yb_timepanel_default_value.z_index = YB_FmMain_Get_Panel_Count(yb_cur_program_node);
                yb_timepanel_default_value.bg_color = g_YB_TimePanel_Default_Value_Settings.bg_color;
                yb_timepanel_default_value.transparency = g_YB_TimePanel_Default_Value_Settings.transparency;

                yb_timepanel_default_value.font_name = g_YB_TimePanel_Default_Value_Settings.font_name;
                yb_timepanel_default_value.font_size = g_YB_TimePanel_Default_Value_Settings.font_size;
                yb_timepanel_default_value.font_bold = g_YB_TimePanel_Default_Value_Settings.font_bold;
                yb_timepanel_default_value.font_italic = g_YB_TimePanel_Default_Value_Settings.font_italic;
                yb_timepanel_default_value.font_underline = g_YB_TimePanel_Default_Value_Settings.font_underline;

                // Time difference is switched off for new panels here regardless of the default
                // setting, while the hour and minute values are still copied.
                yb_timepanel_default_value.timediff_flag = "0";
                yb_timepanel_default_value.timediff_hour = g_YB_TimePanel_Default_Value_Settings.timediff_hour;
                yb_timepanel_default_value.timediff_min = g_YB_TimePanel_Default_Value_Settings.timediff_min;

                yb_timepanel_default_value.text_multiline = g_YB_TimePanel_Default_Value_Settings.text_multiline;
                yb_timepanel_default_value.font_align = g_YB_TimePanel_Default_Value_Settings.font_align;
                yb_timepanel_default_value.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_TimePanel_Default_Value_Settings.custext_context);
                if (yb_timepanel_default_value.custext_context == "" || yb_timepanel_default_value.custext_context == " ")
                {
                    yb_timepanel_default_value.custext_enable = "0";
                }
                else
                {
                    yb_timepanel_default_value.custext_enable = "1";
                }
                yb_timepanel_default_value.custext_color = g_YB_TimePanel_Default_Value_Settings.custext_color;

                yb_timepanel_default_value.date_enable = g_YB_TimePanel_Default_Value_Settings.date_enable;
                yb_timepanel_default_value.date_color = g_YB_TimePanel_Default_Value_Settings.date_color;
                yb_timepanel_default_value.date_format_index = g_YB_TimePanel_Default_Value_Settings.date_format_index;
                yb_timepanel_default_value.date_format = g_yb_timepanel_ymd_format[yb_timepanel_default_value.date_format_index];

                yb_timepanel_default_value.time_color = g_YB_TimePanel_Default_Value_Settings.time_color;
                yb_timepanel_default_value.time_enable = g_YB_TimePanel_Default_Value_Settings.time_enable;
                yb_timepanel_default_value.time_format_index = g_YB_TimePanel_Default_Value_Settings.time_format_index;
                yb_timepanel_default_value.time_format = g_yb_timepanel_hms_format[yb_timepanel_default_value.time_format_index];

                yb_timepanel_default_value.week_enable = g_YB_TimePanel_Default_Value_Settings.week_enable;
                yb_timepanel_default_value.week_color = g_YB_TimePanel_Default_Value_Settings.week_color;
                yb_timepanel_default_value.week_format_index = g_YB_TimePanel_Default_Value_Settings.week_format_index;
                yb_timepanel_default_value.week_format = g_yb_timepanel_week_format[yb_timepanel_default_value.week_format_index];

                // 时间面板节点信息
                TreeNode yb_add_timepanel_node = new TreeNode();
                yb_add_timepanel_node.Text = yb_timepanel_default_value.soft_name;
                yb_add_timepanel_node.ImageIndex = 12;
                yb_add_timepanel_node.SelectedImageIndex = 12;

                // 给时间面板添加图片单元
                YBTimePanel_Unit[] yb_time_units;
                Size yb_time_panel_size = new Size(0, 0);
                YBLedPreivewMethod yb_preview_method = new YBLedPreivewMethod();
                Bitmap temp_timepanel_bitmap = yb_preview_method.YB_Preview_TimePanel(yb_timepanel_default_value, 1, out yb_time_units, out yb_time_panel_size);
                yb_timepanel_default_value.time_units = yb_time_units;
                // Width is taken from the rendered preview with no fit check against the screen,
                // and height keeps the clamped default.
                yb_timepanel_default_value.w = yb_time_panel_size.Width;

                yb_add_timepanel_node.Tag = yb_timepanel_default_value;
                yb_cur_program_node.Nodes.Add(yb_add_timepanel_node);

                yb_timepanel_default_value.soft_timepanel_node = yb_add_timepanel_node;

                // The scene model is passed with its parent node so the scene's panel list is
                // updated under its program.
                YBScene yb_current_scene_info = (YBScene)yb_cur_program_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(yb_cur_program_node.Parent, yb_current_scene_info, yb_timepanel_default_value);

                // The node is selected before the design control is created, the reverse of the
                // program-level handler.
                g_YB_Program_TreeView.SelectedNode = yb_add_timepanel_node;

                // Still runs after soft_timepanel_node is set, which YB_FmMain_Add_TimePanel needs
                // for the node's Tag.
                YB_FmMain_Add_TimePanel(yb_timepanel_default_value, 0, yb_cur_screen_info.soft_zoom_times);

                YBDesignCtrlTimePanel temp_ctrl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_timepanel_default_value.csGuid);
                temp_ctrl.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl);

                if (temp_timepanel_bitmap != null)
                {
                    temp_ctrl.BackgroundImage = temp_timepanel_bitmap;
                }

                g_yb_program_saved = false;
                YB_Update_Program_Changed_1(yb_add_timepanel_node);

                // Regenerates the picture of the scene now holding the new panel, identified by
                // its csGuid.
                FmMain_Thread_Refresh_ScenePic(yb_current_scene_info.csGuid);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_TimePanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Creates the design control for a time panel model, wires its events, places it on the
        /// current design form, and stores the units produced by refreshing it back into the model
        /// and its node.
        /// </summary>
        private void YB_FmMain_Add_TimePanel(YBTimePanel yb_timepanel, int firstadd, double yb_zoom_times)
        {
            YBDesignCtrlTimePanel temp_ctrl_timepanel = new YBDesignCtrlTimePanel();
            temp_ctrl_timepanel.Name = yb_timepanel.soft_name;
            temp_ctrl_timepanel.Lable_Name = yb_timepanel.soft_name;
            temp_ctrl_timepanel.Lable_Visable = false;

            // Model to design pixels multiplies by the zoom, the inverse of the location handlers;
            // x 20 at zoom 2 gives YB_X 40, and the int cast truncates fractions.
            temp_ctrl_timepanel.YB_X = (int)(yb_timepanel.x * yb_zoom_times);
            temp_ctrl_timepanel.YB_Y = (int)(yb_timepanel.y * yb_zoom_times);
            temp_ctrl_timepanel.YB_W = (int)(yb_timepanel.w * yb_zoom_times);
            temp_ctrl_timepanel.YB_H = (int)(yb_timepanel.h * yb_zoom_times);

            temp_ctrl_timepanel.YB_CsGuid = yb_timepanel.csGuid;
            temp_ctrl_timepanel.YB_Z_Index = yb_timepanel.z_index;
            temp_ctrl_timepanel.YB_TimePanel_Node = yb_timepanel.soft_timepanel_node;

            // LocationChanged and SizeChanged only raise flags; MouseDown, MouseUp and KeyDown
            // route input to the form's handlers.
            temp_ctrl_timepanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.temp_ctrl_timepanel_MouseDown);
            temp_ctrl_timepanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.temp_ctrl_timepanel_MouseUp);
            temp_ctrl_timepanel.SizeChanged += new System.EventHandler(this.temp_ctrl_timepanel_SizeChanged);
            temp_ctrl_timepanel.LocationChanged += new System.EventHandler(this.temp_ctrl_timepanel_LocationChanged);
            temp_ctrl_timepanel.KeyDown += FmMain_v2_KeyDown;

            // The control has to be on the design form before the move control registers it for
            // dragging and before the refresh renders into it.
            g_YB_Current_DesignForm.Controls.Add(temp_ctrl_timepanel);
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_timepanel);

            Size yb_time_panel_size = new Size(0, 0);
            // firstadd is passed through unchanged; both add handlers here pass 0.
            YBTimePanel_Unit[] yb_time_units = YB_FmMain_Refresh_TimePanel(yb_timepanel, firstadd, temp_ctrl_timepanel, out yb_time_panel_size);

            yb_timepanel.time_units = yb_time_units;
            yb_timepanel.soft_timepanel_node.Tag = yb_timepanel;
        }

        /// <summary>
        /// When a time panel gains focus, saves the scroll position of its container's container
        /// and restores it later, so focusing a panel does not leave the view scrolled away from
        /// it.
        /// </summary>
        private void temp_ctrl_timepanel_Enter(object sender, EventArgs e)
        {
            // Only a Panel two levels up is handled; any other container is left alone.
            System.Windows.Forms.Control temp_container = ((System.Windows.Forms.Control)sender).Parent.Parent;
            if (temp_container is System.Windows.Forms.Panel)
            {
                Point temp_autopoint = ((System.Windows.Forms.Panel)temp_container).AutoScrollPosition;
                AutoScrollPositionDelegate set_panel = new AutoScrollPositionDelegate(SetAutoScrollPosition);
                // BeginInvoke queues the restore until after the current message is handled, so it
                // runs after any scroll the focus change causes.
                this.BeginInvoke(set_panel, (System.Windows.Forms.Panel)temp_container, temp_autopoint);
            }
        }

        /// <summary>
        /// Only sets the flag; converting the position waits until it is read, so each move step
        /// does no work here.
        /// </summary>
        private void temp_ctrl_timepanel_LocationChanged(object sender, EventArgs e)
        {
            g_yb_timepanel_location_changed = true;
        }

        /// <summary>
        /// Converts a moved time panel's position to model units, with the screen as the scene
        /// node's direct parent, then updates the property grid, the custom panel focus and the X/Y
        /// spinners.
        /// </summary>
        private void YB_YBDesignCtrlTimePanel_Location_Changed(YBDesignCtrlTimePanel temp_ctrl_timepanel)
        {
            int yb_panel_x = temp_ctrl_timepanel.YB_X;
            int yb_panel_y = temp_ctrl_timepanel.YB_Y;

            TreeNode yb_current_timepanel_node = temp_ctrl_timepanel.YB_TimePanel_Node;
            YBTimePanel yb_current_timepanel_info = (YBTimePanel)yb_current_timepanel_node.Tag;

            TreeNode yb_current_scene_node = yb_current_timepanel_node.Parent;

            // Gets the zoomed position before conversion, as the clock panel handlers do.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(yb_current_scene_node, temp_ctrl_timepanel, yb_panel_x, yb_panel_y);

            // 软件缩放，添加时间面板时，需要解析软件和硬件缩放参数
            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Tag;
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;

            yb_current_timepanel_info.x = (ushort)(yb_panel_x / yb_zoom_times);
            yb_current_timepanel_info.y = (ushort)(yb_panel_y / yb_zoom_times);

            yb_current_timepanel_node.Tag = yb_current_timepanel_info;
            temp_ctrl_timepanel.YB_TimePanel_Node = yb_current_timepanel_node;

            YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(yb_current_timepanel_info, yb_current_screen_info);

            // Marks the panel as focused by its csGuid so the custom control focus follows the
            // moved panel.
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_timepanel.YB_CsGuid);

            // The spinners show the converted model coordinates, not the zoomed pixels.
            this.numUpDown_TimePanel_X.Value = yb_current_timepanel_info.x;
            this.numUpDown_Timepanel_Y.Value = yb_current_timepanel_info.y;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_current_timepanel_node);
        }

        /// <summary>
        /// Same as YB_YBDesignCtrlTimePanel_Location_Changed, but the screen is two levels above
        /// the scene node, and neither the custom panel focus nor the spinners are touched.
        /// </summary>
        private void YB_YBDesignCtrlTimePanel_Location_Changed_1(YBDesignCtrlTimePanel temp_ctrl_timepanel)
        {
            int yb_panel_x = temp_ctrl_timepanel.YB_X;
            int yb_panel_y = temp_ctrl_timepanel.YB_Y;

            TreeNode yb_current_timepanel_node = temp_ctrl_timepanel.YB_TimePanel_Node;
            YBTimePanel yb_current_timepanel_info = (YBTimePanel)yb_current_timepanel_node.Tag;

            TreeNode yb_current_scene_node = yb_current_timepanel_node.Parent;

            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(yb_current_scene_node, temp_ctrl_timepanel, yb_panel_x, yb_panel_y);

            // 软件缩放，添加时间面板时，需要解析软件和硬件缩放参数
            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Parent.Tag;
            // Zoom comes from the screen two levels above the scene node.
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;

            yb_current_timepanel_info.x = (ushort)(yb_panel_x / yb_zoom_times);
            yb_current_timepanel_info.y = (ushort)(yb_panel_y / yb_zoom_times);

            yb_current_timepanel_node.Tag = yb_current_timepanel_info;
            temp_ctrl_timepanel.YB_TimePanel_Node = yb_current_timepanel_node;

            YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(yb_current_timepanel_info, yb_current_screen_info);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_current_timepanel_node);
        }

        /// <summary>
        /// Counterpart of the clock panel SizeChanged handler: during a drag it stores the control
        /// and raises g_yb_timepanel_size_changed so the resize is applied later.
        /// </summary>
        private void temp_ctrl_timepanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlTimePanel temp_ctrl = (YBDesignCtrlTimePanel)sender;
                // Outside a drag nothing is recorded, so a size change made from code does not
                // queue a model update.
                if (g_YB_Design_Move_Control.dragging)
                {
                    this.g_yb_cur_ctrl_panel = temp_ctrl;
                    this.g_yb_timepanel_size_changed = true;
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_timepanel_SizeChanged", ex.Message);
            }
        }
                #endregion

    }

    

}
