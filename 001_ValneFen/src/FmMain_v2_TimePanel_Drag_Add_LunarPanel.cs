/*
 * Keeps the time panel and lunar panel models in step with their design controls on the preview
 * surface. Each control shows its model's geometry multiplied by the screen's zoom factor. Move,
 * size and click handlers divide the zoomed control bounds back into model units and store the
 * model on its tree node's Tag. They then refresh the property grid and the numeric spinners,
 * clear g_yb_program_saved and call YB_Update_Program_Changed. LocationChanged and SizeChanged
 * only set shared flags, and the matching MouseUp handler does the actual commit once. Adding a
 * lunar panel builds a model from the default settings, attaches a tree node, creates and wires a
 * design control, and selects and focuses it.
 */
using System;
using System.Text;
using YBLog;
using System.Drawing;
using System.Xml.Schema;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using XPTable.Models;
using System.Text.RegularExpressions;
using ValneFen.YBProgram;
using ValneFen.Settings;
using RadioButton = System.Windows.Forms.RadioButton;
using Timer = System.Windows.Forms.Timer;
using Type = System.Type;
using YBUIDesignControl_v2;
using System.Resources;
namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Commits a resized time panel. The control's zoomed bounds are divided by the screen zoom
        /// to get model units. The time units are rebuilt, which also yields the content size. The
        /// width then snaps to that content width when it still fits. Example: zoom 2, control
        /// width 200 gives model w 100; with x 10, content width 120 and spinner maximum 256, w
        /// becomes 120 and the control width becomes 240.
        /// </summary>
        private void YB_YBDesignCtrlTimePanel_Size_Changed(YBDesignCtrlTimePanel temp_ctrl_timepanel)
        {
            int temp_x = temp_ctrl_timepanel.YB_X;
            int temp_y = temp_ctrl_timepanel.YB_Y;
            int temp_w = temp_ctrl_timepanel.YB_W;
            int temp_h = temp_ctrl_timepanel.YB_H;

            TreeNode temp_node = temp_ctrl_timepanel.YB_TimePanel_Node;
            YBTimePanel temp_timepanel = (YBTimePanel)temp_node.Tag;

            // Screen Node
            TreeNode temp_screennode = temp_node.Parent;
            // The node named as the screen node is the panel's direct parent, and the YBScreen is
            // taken from that node's parent. So this layout expects the panel two levels below the
            // screen node; any other tag type there throws InvalidCastException.
            YBScreen temp_screen = (YBScreen)temp_screennode.Parent.Tag;

            // Update Time Group Node Tag
            double yb_zoom = temp_screen.soft_zoom_times;
            // The casts truncate toward zero, so a zoomed x of 25 at zoom 2.0 (12.5) is stored as
            // 12, and a move/resize round trip can lose a model pixel.
            temp_timepanel.x = (ushort)(temp_x / yb_zoom);
            temp_timepanel.y = (ushort)(temp_y / yb_zoom);
            temp_timepanel.w = (ushort)(temp_w / yb_zoom);
            temp_timepanel.h = (ushort)(temp_h / yb_zoom);

            // Refresh Time Group Property
            Size yb_size = new Size(0, 0);
            // The second argument is 0 here. The out size is the content size computed from the
            // rebuilt units and drives the width snap below.
            YBTimePanel_Unit[] temp_timeunit = YB_FmMain_Refresh_TimePanel(temp_timepanel, 0, out yb_size);
            temp_timepanel.time_units = temp_timeunit;

            // update timepanel with width if border .
            if ((temp_timepanel.x + yb_size.Width) <= numUpDown_Timepanel_Width.Maximum)
            {
                temp_timepanel.w = yb_size.Width;
                temp_w = (int)(yb_size.Width * yb_zoom);
                temp_ctrl_timepanel.YB_W = temp_w;
            }
            // update timepanel display information
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_timepanel.YB_CsGuid);
            // temp_w may now hold the snapped zoomed width; temp_h is still the dragged height.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screennode, temp_ctrl_timepanel, temp_x, temp_y, temp_w, temp_h);

            // Writes the updated model back to the node Tag and re-links the control to the node,
            // so later reads through either path see the new geometry.
            temp_node.Tag = temp_timepanel;
            temp_ctrl_timepanel.YB_TimePanel_Node = temp_node;

            // Update the TimePanel's Information to the PropertyGrid.
            YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(temp_timepanel, temp_screen);

            // Update the right panel.
            numUpDown_Timepanel_Width.ValueChanged -= new EventHandler(numUpDown_Timepanel_Width_ValueChanged);
            numUpDown_Timepanel_Height.ValueChanged -= new EventHandler(numUpDown_Timepanel_Height_ValueChanged);

            numUpDown_Timepanel_Width.Value = temp_timepanel.w;
            numUpDown_Timepanel_Height.Value = temp_timepanel.h;

            numUpDown_Timepanel_Width.ValueChanged += new EventHandler(numUpDown_Timepanel_Width_ValueChanged);
            numUpDown_Timepanel_Height.ValueChanged += new EventHandler(numUpDown_Timepanel_Height_ValueChanged);

            //Update the scene preview pic
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
           
        }

        /// <summary>
        /// Resize variant without the content refresh or width snap. The origin design info is
        /// updated before the model is converted. The spinners are set with their ValueChanged
        /// handlers still attached, so those handlers run whenever the value actually changes.
        /// </summary>
        private void YB_YBDesignCtrlTimePanel_Size_Changed_2(YBDesignCtrlTimePanel temp_ctrl_timepanel)
        {
            int temp_x = temp_ctrl_timepanel.YB_X;
            int temp_y = temp_ctrl_timepanel.YB_Y;
            int temp_w = temp_ctrl_timepanel.YB_W;
            int temp_h = temp_ctrl_timepanel.YB_H;
            TreeNode temp_node = temp_ctrl_timepanel.YB_TimePanel_Node;
            YBTimePanel temp_timepanel = (YBTimePanel)temp_node.Tag;
            TreeNode temp_screennode = temp_node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screennode, temp_ctrl_timepanel, temp_x, temp_y, temp_w, temp_h);
            // Same two-level lookup as above: the screen is the grandparent of the panel node.
            YBScreen temp_screen = (YBScreen)temp_screennode.Parent.Tag;
            double yb_zoom = temp_screen.soft_zoom_times;

            temp_timepanel.x = (ushort)(temp_x / yb_zoom);
            temp_timepanel.y = (ushort)(temp_y / yb_zoom);
            temp_timepanel.w = (ushort)(temp_w / yb_zoom);
            temp_timepanel.h = (ushort)(temp_h / yb_zoom);
           
            temp_node.Tag = temp_timepanel;
            temp_ctrl_timepanel.YB_TimePanel_Node = temp_node;

            // Update the TimePanel's Information to the PropertyGrid.
            YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(temp_timepanel, temp_screen);

            // Update the right panel.
            numUpDown_Timepanel_Width.Value = temp_timepanel.w;
            numUpDown_Timepanel_Height.Value = temp_timepanel.h;

            //Update the scene preview pic
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }


        /// <summary>
        /// Resize variant for the deeper tree layout, where the panel's parent is a scene node and
        /// the screen is read three levels up. It updates the model and property grid but leaves
        /// the width/height spinners untouched.
        /// </summary>
        private void YB_YBDesignCtrlTimePanel_Size_Changed_1(YBDesignCtrlTimePanel temp_ctrl_timepanel)
        {
            int temp_x = temp_ctrl_timepanel.YB_X;
            int temp_y = temp_ctrl_timepanel.YB_Y;
            int temp_w = temp_ctrl_timepanel.YB_W;
            int temp_h = temp_ctrl_timepanel.YB_H;
            TreeNode temp_node = temp_ctrl_timepanel.YB_TimePanel_Node;
            YBTimePanel temp_timepanel = (YBTimePanel)temp_node.Tag;
            TreeNode temp_screennode = temp_node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screennode, temp_ctrl_timepanel, temp_x, temp_y, temp_w, temp_h);
            YBScreen temp_screen = (YBScreen)temp_screennode.Parent.Parent.Tag;
            double yb_zoom = temp_screen.soft_zoom_times;

            temp_timepanel.x = (ushort)(temp_x / yb_zoom);
            temp_timepanel.y = (ushort)(temp_y / yb_zoom);
            temp_timepanel.w = (ushort)(temp_w / yb_zoom);
            temp_timepanel.h = (ushort)(temp_h / yb_zoom);
            temp_node.Tag = temp_timepanel;

            temp_ctrl_timepanel.YB_TimePanel_Node = temp_node;
            // Update the TimePanel's Information to the PropertyGrid.
            YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(temp_timepanel, temp_screen);

            //Update the scene preview pic
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);

        }


        /// <summary>
        /// Commits a drag only when the location-changed flag was raised during the move, then
        /// clears the flag so the next plain click does nothing. After the commit,
        /// YB_Check_AreaOver_LapInfo is run against the current design form. When it returns false
        /// and transparency is not 255, the panel is forced back to 255 and marked changed. Its
        /// result also sets the state of the alpha controls.
        /// </summary>
        private void temp_ctrl_timepanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlTimePanel temp_ctrl_timepanel = (YBDesignCtrlTimePanel)sender;

                if (g_yb_timepanel_location_changed == true)
                {
                    YB_YBDesignCtrlTimePanel_Location_Changed(temp_ctrl_timepanel);
                    g_yb_timepanel_location_changed = false;

                     bool yb_bool = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_timepanel);
                     TreeNode temp_node = temp_ctrl_timepanel.YB_TimePanel_Node;
                     YBTimePanel temp_timepanel = (YBTimePanel)temp_node.Tag;
                    if (!yb_bool && temp_timepanel.transparency != 255)
                    {
                        temp_timepanel.transparency = 255;
                        YB_Reset_TimePanel_Alpha_value(255);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(temp_node);
                    }
                    // Runs on every committed drag, whether or not transparency was reset, so the
                    // alpha controls always follow the latest check.
                    YB_Init_TimePanel_Alpha_Control_State(yb_bool);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_ctrl_timepanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// Variant for the scene layout. After committing a pending move, it refreshes the preview
        /// picture of the parent scene (read from the panel node's parent Tag) whenever the program
        /// is unsaved. That includes changes made before this mouse-up.
        /// </summary>
        private void temp_ctrl_timepanel_MouseUp_1(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlTimePanel temp_ctrl_timepanel = (YBDesignCtrlTimePanel)sender;

                if (g_yb_timepanel_location_changed == true)
                {
                    YB_YBDesignCtrlTimePanel_Location_Changed(temp_ctrl_timepanel);
                    g_yb_timepanel_location_changed = false;
                }

                if (!g_yb_program_saved)
                {
                    TreeNode temp_node = temp_ctrl_timepanel.YB_TimePanel_Node;
                    YBScene temp_scene = (YBScene)temp_node.Parent.Tag;

                    // refrush scene pic.
                    YB_FmMain_ScenePic_Refresh(temp_scene.csGuid);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_ctrl_timepanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// On a single left press, selects the panel's tree node. It only assigns when the node is
        /// not already selected, so pressing an already selected panel leaves the tree alone.
        /// </summary>
        private void temp_ctrl_timepanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCtrlTimePanel temp_ctrl_timepanel = (YBDesignCtrlTimePanel)sender;
                if (temp_ctrl_timepanel.YB_TimePanel_Node != g_YB_Program_TreeView.SelectedNode)
                {
                    g_YB_Program_TreeView.SelectedNode = temp_ctrl_timepanel.YB_TimePanel_Node;
                }
            }
        }

        /// <summary>
        /// Selects the panel's node on every click and loads its properties into the grid. The
        /// screen passed along is taken two levels above the panel node.
        /// </summary>
        private void temp_ctrl_timepanel_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlTimePanel temp_ctrl_timepanel = (YBDesignCtrlTimePanel)sender;
                TreeNode temp_timepanel_node = temp_ctrl_timepanel.YB_TimePanel_Node;
                YBTimePanel temp_timepanel = (YBTimePanel)temp_timepanel_node.Tag;
                g_YB_Program_TreeView.SelectedNode = temp_timepanel_node;
 
                YBScreen temp_screen = (YBScreen)temp_timepanel_node.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(temp_timepanel, temp_screen);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_timepanel_MouseClick", ex.Message);
            }
        }

        /// <summary>
        /// Same as the click handler above but for the scene layout, where the screen is three
        /// levels above the panel node.
        /// </summary>
        private void temp_ctrl_timepanel_MouseClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlTimePanel temp_ctrl_timepanel = (YBDesignCtrlTimePanel)sender;
                TreeNode temp_timepanel_node = temp_ctrl_timepanel.YB_TimePanel_Node;
                YBTimePanel temp_timepanel = (YBTimePanel)temp_timepanel_node.Tag;
                g_YB_Program_TreeView.SelectedNode = temp_timepanel_node;
                

                YBScreen temp_screen = (YBScreen)temp_timepanel_node.Parent.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(temp_timepanel, temp_screen);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_timepanel_MouseClick", ex.Message);
            }
        }

        /// <summary>
        /// Creates a lunar panel under the selected program node. It checks the limits, picks a
        /// name, clamps the default size to the screen and offsets the position by
        /// YB_Get_Panel_Init_X_Y. It copies every style field from
        /// g_YB_Lunar_Default_Value_Settings, then attaches a tree node and a design control. Any
        /// failure, such as a non-program node being selected, is only written to the error log.
        /// </summary>
        private void FmMain_Add_LuarPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_program_node = g_YB_Program_TreeView.SelectedNode;
                // The selected node must be a program node whose parent's Tag is the YBScreen;
                // otherwise a cast or null exception is thrown and logged by the catch below.
                YBScreen temp_screen = (YBScreen)temp_program_node.Parent.Tag;
                YBProgram.YBProgram temp_program = (YBProgram.YBProgram)temp_program_node.Tag;

                bool yb_bool_lbs = YBLedFormPubMethod.YB_Check_Program_Add_LuarPanel(temp_program, temp_screen.device_type);
                bool yb_bool_total = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(temp_program, temp_screen.device_type);
                // Adding is refused if either the lunar-specific check or the total-panel check
                // fails for this device type. Both cases show the same message.
                if (!yb_bool_lbs || !yb_bool_total)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }

                string temp_add_program_name = YB_FmMain_Get_Panel_Name(temp_program_node, GobalData.allcatalog.GetString("Lunar"));

                // Get luarpanel default value
                int temp_luarpanel_w = g_YB_Lunar_Default_Value_Settings.w;
                int temp_luarpanel_h = g_YB_Lunar_Default_Value_Settings.h;                

                // Clamps each default dimension to the screen's soft size independently. Example:
                // a default width of 128 on a 64-wide screen becomes 64, while the height stays at
                // its default if it fits.
                if (temp_screen.soft_width < temp_luarpanel_w)
                {
                    temp_luarpanel_w = temp_screen.soft_width;
                }
                if (temp_screen.soft_height < temp_luarpanel_h)
                {
                    temp_luarpanel_h = temp_screen.soft_height;
                }

                // The offset is added to both x and y, so successive panels cascade diagonally.
                // The position is not clamped to the screen.
                int temp_add_init_x_y = YB_Get_Panel_Init_X_Y(temp_program_node);

                YBLuarPanel temp_luarpanel = new YBLuarPanel();
                temp_luarpanel.name = temp_add_program_name;
                temp_luarpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                temp_luarpanel.x = g_YB_Lunar_Default_Value_Settings.x + temp_add_init_x_y;
                temp_luarpanel.y = g_YB_Lunar_Default_Value_Settings.y + temp_add_init_x_y;
                // The clamped width and height are cast to ushort before being stored in the
                // model.
                temp_luarpanel.w = (ushort)temp_luarpanel_w;
                temp_luarpanel.h = (ushort)(temp_luarpanel_h);
                // The z order equals the program's current panel count, so the new panel gets the
                // next index after the existing ones.
                temp_luarpanel.z_order = YB_FmMain_Get_Panel_Count(temp_program_node);

                #region Date Panel
                temp_luarpanel.bg_color = g_YB_Lunar_Default_Value_Settings.bg_color;
                temp_luarpanel.transparency = g_YB_Lunar_Default_Value_Settings.transparency;

                temp_luarpanel.font_name = g_YB_Lunar_Default_Value_Settings.font_name;
                temp_luarpanel.font_name_index = YB_Get_SysFont_Index(temp_luarpanel.font_name);
                temp_luarpanel.font_size = g_YB_Lunar_Default_Value_Settings.font_size;
                temp_luarpanel.font_bold = g_YB_Lunar_Default_Value_Settings.font_bold;
                temp_luarpanel.font_italic = g_YB_Lunar_Default_Value_Settings.font_italic;
                temp_luarpanel.font_underline = g_YB_Lunar_Default_Value_Settings.font_underline;
                temp_luarpanel.timediff_flag = g_YB_Lunar_Default_Value_Settings.timediff_flag;
                temp_luarpanel.timediff_hour = g_YB_Lunar_Default_Value_Settings.timediff_hour;
                temp_luarpanel.timediff_min = g_YB_Lunar_Default_Value_Settings.timediff_min;

                temp_luarpanel.text_multiline = g_YB_Lunar_Default_Value_Settings.text_multiline;
                temp_luarpanel.font_align = g_YB_Lunar_Default_Value_Settings.font_align;

                temp_luarpanel.custext_enable = g_YB_Lunar_Default_Value_Settings.custext_enable;
                // The custom text is stored as the hex-string form produced by
                // YB_Convert_Text_To_HexString, not as the raw default text.
                temp_luarpanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_Lunar_Default_Value_Settings.custext_context);
                temp_luarpanel.custext_color = g_YB_Lunar_Default_Value_Settings.custext_color;

                temp_luarpanel.date_enable = g_YB_Lunar_Default_Value_Settings.date_enable;
                temp_luarpanel.date_color = g_YB_Lunar_Default_Value_Settings.date_color;
                temp_luarpanel.date_format_index = g_YB_Lunar_Default_Value_Settings.date_format_index;
                // The format strings come from the shared time panel format tables by index. A
                // default index outside a table throws and aborts the add through the catch.
                temp_luarpanel.date_format = g_yb_timepanel_ymd_format[temp_luarpanel.date_format_index];
                temp_luarpanel.time_color = g_YB_Lunar_Default_Value_Settings.time_color;
                temp_luarpanel.time_enable = g_YB_Lunar_Default_Value_Settings.time_enable;
                temp_luarpanel.time_format_index = g_YB_Lunar_Default_Value_Settings.time_format_index;
                temp_luarpanel.time_format = g_yb_timepanel_hms_format[temp_luarpanel.time_format_index];

                temp_luarpanel.heavenly_enable = g_YB_Lunar_Default_Value_Settings.heavenly_enable;
                temp_luarpanel.heavenly_color = g_YB_Lunar_Default_Value_Settings.heavenly_color;

                temp_luarpanel.luar_enable = g_YB_Lunar_Default_Value_Settings.luar_enable;
                temp_luarpanel.luar_color = g_YB_Lunar_Default_Value_Settings.luar_color;
                temp_luarpanel.solar_enable = g_YB_Lunar_Default_Value_Settings.solar_enable;
                temp_luarpanel.solar_color = g_YB_Lunar_Default_Value_Settings.solar_color;

                #endregion


                TreeNode temp_node = new TreeNode();
                temp_node.Text = temp_luarpanel.name;
                temp_node.ImageIndex = 15;
                temp_node.SelectedImageIndex = 15;

                YBLedPreivewMethod ybled_preview = new YBLedPreivewMethod();
                // The preview is rendered at scale 1 before the node exists. Since the panel is
                // passed by ref, the call may update it before it is stored on the node.
                Bitmap temp_img = ybled_preview.YB_Preview_LuarPanel(ref temp_luarpanel, 1);

                temp_node.Tag = temp_luarpanel;
                temp_program_node.Nodes.Add(temp_node);

                // The node back-reference must be set before the control is created, because
                // YB_FmMain_Add_LuarPanel copies soft_luarpanel_node into the control's
                // YB_LuarPanel_Node.
                temp_luarpanel.soft_luarpanel_node = temp_node;
                // firstadd is 0 for an interactive add, and the screen zoom scales the model into
                // control coordinates.
                YB_FmMain_Add_LuarPanel(ref temp_luarpanel, 0, temp_screen.soft_zoom_times);

                // Update TreeView Node's Information
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_program_node, temp_luarpanel);

                //Refresh TreeView information
                g_YB_Program_TreeView.SelectedNode = temp_node;

                //Focus the control
                YBDesignCtrlLuarPanel temp_ctrl_TimePanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(temp_luarpanel.csGuid);
                // The control is found again by csGuid, which YB_FmMain_Add_LuarPanel copied onto
                // it. If no match is found, this line throws and the add stops after the node and
                // control already exist.
                temp_ctrl_TimePanel.Focus();

                // change design control's seq
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_TimePanel);

                // Update lunar panel preview picture
                if (temp_img != null)
                {
                    // Only applied when a preview bitmap was produced; otherwise the control keeps
                    // its default background.
                    temp_ctrl_TimePanel.BackgroundImage = (Image)temp_img;
                }
                //Update the scene preview pic
                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_node);
      
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_LuarPanel_Click", ex.Message);
            }
        }

        #region  YBDesignCtrlLuarPanel
        //Add the yb_luarpanel control to the showing panel
        private void YB_FmMain_Add_LuarPanel(ref YBLuarPanel yb_luarpanel, int firstadd, double yb_zoom_times)
        {
            // Model coordinates are multiplied by the zoom and truncated to int. Example: x 10 at
            // zoom 1.5 shows at 15, and w 33 at zoom 1.5 (49.5) shows as 49. The control carries
            // the node, z index and csGuid so its handlers and lookups can find the model again.
            YBDesignCtrlLuarPanel temp_ctrl_luarpanel = new YBDesignCtrlLuarPanel();
            temp_ctrl_luarpanel.Name = yb_luarpanel.name;
            temp_ctrl_luarpanel.Lable_Name = yb_luarpanel.name;
            temp_ctrl_luarpanel.Lable_Visable = false;
            temp_ctrl_luarpanel.YB_X = (int)(yb_luarpanel.x * yb_zoom_times);
            temp_ctrl_luarpanel.YB_Y = (int)(yb_luarpanel.y * yb_zoom_times);
            temp_ctrl_luarpanel.YB_W = (int)(yb_luarpanel.w * yb_zoom_times);
            temp_ctrl_luarpanel.YB_H = (int)(yb_luarpanel.h * yb_zoom_times);
            temp_ctrl_luarpanel.YB_LuarPanel_Node = yb_luarpanel.soft_luarpanel_node;
            temp_ctrl_luarpanel.YB_Z_Index = yb_luarpanel.z_order;
            temp_ctrl_luarpanel.YB_CsGuid = yb_luarpanel.csGuid;
            temp_ctrl_luarpanel.MouseDown += new MouseEventHandler(temp_yb_luarpanel_MouseDown);
            temp_ctrl_luarpanel.MouseUp += new MouseEventHandler(temp_yb_luarpanel_MouseUp);

            // These two handlers only record that a resize or move happened; committing the new
            // geometry happens later, on mouse-up.
            temp_ctrl_luarpanel.SizeChanged += new EventHandler(temp_yb_luarpanel_SizeChanged);
            temp_ctrl_luarpanel.LocationChanged += new EventHandler(temp_yb_luarpanel_LocationChanged);
            temp_ctrl_luarpanel.KeyDown += new KeyEventHandler(FmMain_v2_KeyDown);

            // The control is placed on the current design form and registered with the move
            // helper, which makes it draggable and resizable.
            g_YB_Current_DesignForm.Controls.Add(temp_ctrl_luarpanel);

            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_luarpanel);

            // Refresh LuarPanel Content
            YB_FmMain_Refresh_LuarPanel(ref yb_luarpanel, firstadd, temp_ctrl_luarpanel);
        }

        /// <summary>
        /// Same selection rule as the time panel: a single left press selects the node only when it
        /// is not already selected.
        /// </summary>
        private void temp_yb_luarpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCtrlLuarPanel temp_ctrl_luarpanel = (YBDesignCtrlLuarPanel)sender;
                if (temp_ctrl_luarpanel.YB_LuarPanel_Node != g_YB_Program_TreeView.SelectedNode)
                {
                    g_YB_Program_TreeView.SelectedNode = temp_ctrl_luarpanel.YB_LuarPanel_Node;
                }
            }
        }


        /// <summary>
        /// Commits a pending lunar panel move, clears the flag and re-runs the
        /// YB_Check_AreaOver_LapInfo check. When that returns false and transparency is below full,
        /// the panel is reset to 255 and marked changed. The alpha controls are then updated from
        /// the check result.
        /// </summary>
        private void temp_yb_luarpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlLuarPanel temp_ctrl_luarpanel = (YBDesignCtrlLuarPanel)sender;

                if (g_yb_luarpanel_location_changed == true)
                {
                    YB_YBDesignCtrlLuarPanel_Location_Changed(temp_ctrl_luarpanel);
                    g_yb_luarpanel_location_changed = false;

                    bool yb_bool = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_luarpanel);
                    TreeNode temp_node = temp_ctrl_luarpanel.YB_LuarPanel_Node;
                    YBLuarPanel temp_luarpanel = (YBLuarPanel)temp_node.Tag;
                    if (!yb_bool && temp_luarpanel.transparency != 255)
                    {
                        temp_luarpanel.transparency = 255;
                        YB_Reset_LuarPanel_Alpha_value(255);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(temp_node);
                    }
                    YB_Init_LuarPanel_Alpha_Control_State(yb_bool);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_luarpanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// Converts only x and y back to model units; width and height are left as they are. The
        /// origin design info is updated with the zoomed values before the model is changed. The
        /// screen comes from the grandparent of the panel node, as in the time panel handlers.
        /// </summary>
        private void YB_YBDesignCtrlLuarPanel_Location_Changed(YBDesignCtrlLuarPanel temp_ctrl_luarpanel)
        {
            int temp_x = temp_ctrl_luarpanel.YB_X;
            int temp_y = temp_ctrl_luarpanel.YB_Y;
            TreeNode temp_node = temp_ctrl_luarpanel.YB_LuarPanel_Node;
            YBLuarPanel temp_luarpanel = (YBLuarPanel)temp_node.Tag;

            // Screen Node
            TreeNode temp_screennode = temp_node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_screennode, temp_ctrl_luarpanel, temp_x, temp_y);
            YBScreen temp_screen = (YBScreen)temp_screennode.Parent.Tag;

            // Update LuarPanel Tag
            double yb_zoom = temp_screen.soft_zoom_times;
            // Truncating division: a zoomed x of 31 at zoom 2 is stored as 15.
            temp_luarpanel.x =(ushort) (temp_x / yb_zoom);
            temp_luarpanel.y =(ushort) (temp_y / yb_zoom);
            temp_node.Tag = temp_luarpanel;
            temp_ctrl_luarpanel.YB_LuarPanel_Node = temp_node;

            // update the design control's focused status
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_luarpanel.YB_CsGuid);

            // update the numupdown contrl
            numUpDown_Lunar_X.Value = temp_luarpanel.x;
            numUpDown_Lunar_Y.Value = temp_luarpanel.y;

            //Update the scene preview pic
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// Only resizes made while the move helper reports dragging are recorded. The control is
        /// stored in g_yb_cur_ctrl_panel and the size flag is raised for later processing; resizes
        /// from code set no flag.
        /// </summary>
        private void temp_yb_luarpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlLuarPanel temp_ctrl_luarpanel = (YBDesignCtrlLuarPanel)sender;
                if (g_YB_Design_Move_Control.dragging)
                {
                    g_yb_cur_ctrl_panel = temp_ctrl_luarpanel;
                    g_yb_luarpanel_size_changed = true;
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_luarpanel_SizeChanged", ex.Message);
            }
        }


        /// <summary>
        /// Commits a lunar panel resize. The zoomed bounds are converted to model units and the
        /// content is refreshed, which may adjust the model through ref. The width is then limited
        /// so that x + w never exceeds the width spinner's maximum. The control width is always
        /// recomputed from the model width.
        /// </summary>
        private void YB_YBDesignCtrlLuarPanel_Size_Changed(YBDesignCtrlLuarPanel temp_ctrl_luarpanel)
        {
            int temp_x = temp_ctrl_luarpanel.YB_X;
            int temp_y = temp_ctrl_luarpanel.YB_Y;
            int temp_w = temp_ctrl_luarpanel.YB_W;
            int temp_h = temp_ctrl_luarpanel.YB_H;

            TreeNode temp_node = temp_ctrl_luarpanel.YB_LuarPanel_Node;
            YBLuarPanel temp_luarpanel = (YBLuarPanel)temp_node.Tag;

            // Screen Node
            TreeNode temp_screennode = temp_node.Parent;
            YBScreen temp_screen = (YBScreen)temp_screennode.Parent.Tag;

            // Update LuarPanel Node Tag
            double yb_zoom = temp_screen.soft_zoom_times;
            temp_luarpanel.x = (ushort)(temp_x / yb_zoom);
            temp_luarpanel.y = (ushort)(temp_y / yb_zoom);
            temp_luarpanel.w = (ushort)(temp_w / yb_zoom);
            temp_luarpanel.h = (ushort)(temp_h / yb_zoom);


            // Refresh Luar Panel Information
            YB_FmMain_Refresh_LuarPanel(ref temp_luarpanel, 0);

            // update luarpanel with width if border .
            if ((temp_luarpanel.w + temp_luarpanel.x) <= numUpDown_Lunar_Width.Maximum)
            {
                temp_w = (int)(temp_luarpanel.w * yb_zoom);
                temp_ctrl_luarpanel.YB_W = temp_w;
            }
            else if ((temp_luarpanel.w + temp_luarpanel.x) > numUpDown_Lunar_Width.Maximum)
            {
                temp_luarpanel.w =(int)numUpDown_Lunar_Width.Maximum - temp_luarpanel.x;
                temp_w = (int)(temp_luarpanel.w * yb_zoom);
                temp_ctrl_luarpanel.YB_W = temp_w;
            }
     
            
            // update luarpanel display information
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_luarpanel.YB_CsGuid);
            // Called after the width limit, so the origin info gets the limited zoomed width; the
            // height is still the dragged one.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screennode, temp_ctrl_luarpanel, temp_x, temp_y, temp_w, temp_h);

            temp_node.Tag = temp_luarpanel;
            temp_ctrl_luarpanel.YB_LuarPanel_Node = temp_node;

            // Update the right panel.
            numUpDown_Lunar_Width.ValueChanged -= new EventHandler(numUpDown_Lunar_Width_ValueChanged);
            numUpDown_Lunar_Height.ValueChanged -= new EventHandler(numUpDown_Lunar_Height_ValueChanged);

            numUpDown_Lunar_Width.Value = temp_luarpanel.w;
            numUpDown_Lunar_Height.Value = temp_luarpanel.h;

            numUpDown_Lunar_Width.ValueChanged += new EventHandler(numUpDown_Lunar_Width_ValueChanged);
            numUpDown_Lunar_Height.ValueChanged += new EventHandler(numUpDown_Lunar_Height_ValueChanged);

            //Update the scene preview pic
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// Raised on every pixel of a drag; the flag lets the mouse-up handler commit the final
        /// position only once.
        /// </summary>
        private void temp_yb_luarpanel_LocationChanged(object sender, EventArgs e)
        {
            g_yb_luarpanel_location_changed = true;
        }
        #endregion YBDesignCtrlLuarPanel
    }
}
