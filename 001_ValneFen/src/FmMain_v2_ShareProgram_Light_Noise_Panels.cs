/*
 * Adds panels and programs to the program tree and to the design surface. Sharing a program clones
 * it under a localized prefix, copies its scene picture, gives its picture units new GUIDs and
 * copied files, and builds a tree node per panel. The light and noise handlers build a
 * YBSensorPanel from g_YB_Sensor_Default_Value_Settings, attach a tree node, and create a
 * YBDesignCtrlSensorPanel sized by the screen's zoom factor. Drag events only set flags such as
 * g_yb_lightpanel_location_changed. MouseUp then writes the control's pixel position back into the
 * panel in unzoomed units and resets transparency when the overlap check allows it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValneFen.Settings;
using ValneFen.YBProgram;
using YBLog;
using YBObjectPreview;
using YBLedShowCommCSharp;
using YBUIDesignControl_v2;
using System.Drawing.Imaging;

namespace ValneFen
{
    public partial class FmMain_v2
    {

        #region 分享节目
        /// <summary>
        /// Clones src_program and attaches the clone as a new program node under temp_screen_node,
        /// renamed with the shared prefix and with its resources duplicated. Any exception,
        /// including a failed cast or file copy, is written to g_YB_ErrorLog and the share is
        /// abandoned at that point, so work done before the failure (such as a copied picture) is
        /// not rolled back.
        /// </summary>
        private void YB_FmMain_Add_ShareProgram(YBProgram.YBProgram src_program, TreeNode temp_screen_node)
        {
            //得到所有的panels
            object panel = null;
            string yb_src_prog_name = "";
            string yb_temp_program_name = "";
            string yb_temp_program_pic_path = "";
            string yb_src_temp_program_pic = "";
            string yb_temp_cur_program_pic = "";
            // Template for the program preview picture; {0} is filled with a program's soft_name.
            // With the source name and the new shared name it gives the source and target PNG
            // paths.
            string yb_share_program_pic_path = this.g_yb_appsoft_project_scenepic_path + @"\{0}.png";
            try
            {
                // The clone is what gets renamed, edited and attached to the tree, so src_program
                // keeps its soft_name and its tree node.
                YBProgram.YBProgram temp_program = (YBProgram.YBProgram)src_program.Clone();
                // The new name is the localized "Share" string followed by the source name. If the
                // lookup throws, YB_FmMain_Get_ShareProgram_Name returns "" and the clone gets an
                // empty name.
                yb_temp_program_name = YB_FmMain_Get_ShareProgram_Name(temp_program.soft_name);
                temp_program.soft_name = yb_temp_program_name;

                // The source picture path is built from src_program.soft_name, not the renamed
                // clone, because the clone's name was already changed on the line above.
                yb_temp_cur_program_pic = string.Format(yb_share_program_pic_path, src_program.soft_name);
                yb_temp_program_pic_path = string.Format(yb_share_program_pic_path, yb_temp_program_name);
                // A program with no preview picture is still shared, just without one. File.Copy
                // is called without overwrite, so an existing file at the target path throws and
                // the catch below ends the share.
                if (File.Exists(yb_temp_cur_program_pic))
                {
                    File.Copy(yb_temp_cur_program_pic, yb_temp_program_pic_path);
                }
                var temp_panels = temp_program.panels;

                TreeNode temp_program_node = new TreeNode();
                temp_program_node.ImageIndex = 22;
                temp_program_node.SelectedImageIndex = 22;
                // soft_checked 0 and 1 pick state images 6 and 7. Any other value leaves
                // StateImageIndex at the TreeNode default.
                if (temp_program.soft_checked == 0)
                {
                    temp_program_node.StateImageIndex = 6;
                }
                else if (temp_program.soft_checked == 1)
                {
                    temp_program_node.StateImageIndex = 7;
                }
                temp_program_node.Text = temp_program.soft_name;
                temp_program_node.Tag = temp_program;

                // With no panels array the method returns here, before the node is attached, the
                // picture XML is saved or the unsaved flag is set.
                if (temp_panels == null) return;
                int count = temp_panels.Length;

                if (count > 0)
                {
                    TreeNode temp_node;
                    for (int i = 0; i < count; i++)
                    {
                        temp_node = new TreeNode();
                        // Each panel gets a child node in array order, and that order becomes the
                        // child order under the program node. A panel type not matched below still
                        // gets an empty node with no text, icon or Tag.
                        panel = temp_panels[i];

                        #region 节点的添加

                        //普通面板的
                        if (panel is YBPicture)
                        {
                            // Type 1 (icon 8) and type 2 (icon 14) get a labeled node. Any other
                            // type leaves the node blank, but its picture units are still
                            // duplicated below.
                            YBPicture temp_picture = (YBPicture)panel;
                            //普通图片
                            if (temp_picture.type == 1)
                            {
                                temp_node.Text = temp_picture.soft_name;
                                temp_node.ImageIndex = 8;
                                temp_node.SelectedImageIndex = 8;
                                temp_node.Tag = temp_panels[i];
                            }
                            //动态图片
                            else if (temp_picture.type == 2)
                            {
                                temp_node.Text = temp_picture.soft_name;
                                temp_node.ImageIndex = 14;
                                temp_node.SelectedImageIndex = 14;
                                temp_node.Tag = temp_panels[i];
                            }
                            // Every picture unit in the clone gets a fresh csGuid and a copied
                            // resource file. This keeps the shared program from reusing the
                            // source's identifiers and from pointing at the same file paths.
                            if (temp_picture.pic_unit != null)
                            {
                                int temp_pic_unit_count = temp_picture.pic_unit.Length;
                                for (int index = 0; index < temp_pic_unit_count; index++)
                                {
                                    temp_picture.pic_unit[index].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                    string src_file_path = temp_picture.pic_unit[index].file;
                                    // YB_FmMain_Copy_Txs_Txf_File returns the destination path,
                                    // which replaces the unit's file reference in the clone.
                                    string dest_file_path = YB_FmMain_Copy_Txs_Txf_File(src_file_path);
                                    temp_picture.pic_unit[index].file = dest_file_path;
                                }
                            }
                        }
                        else if (panel is YBVideo)
                        {
                            YBVideo temp_video = (YBVideo)panel;
                            temp_node.Text = temp_video.soft_name;
                            temp_node.ImageIndex = 9;
                            temp_node.SelectedImageIndex = 9;
                            temp_node.Tag = temp_panels[i];
                        }
                        else if (panel is YBAudio)
                        {
                            YBAudio temp_audio = (YBAudio)panel;
                            temp_node.Text = temp_audio.soft_name;
                            temp_node.ImageIndex = IMAGEINDEX_CHECK;
                            temp_node.SelectedImageIndex = IMAGEINDEX_CHECK;
                            temp_node.Tag = temp_panels[i];

                        }
                        else if (panel is YBClockPanel)
                        {
                            YBClockPanel tem_yb_clock = (YBClockPanel)panel;
                            temp_node.Text = tem_yb_clock.soft_name;
                            temp_node.ImageIndex = 11;
                            temp_node.SelectedImageIndex = 11;
                            temp_node.Tag = temp_panels[i];
                        }
                        else if (panel is YBTimePanel)
                        {
                            YBTimePanel temp_yb_time = (YBTimePanel)panel;
                            temp_node.Text = temp_yb_time.soft_name;
                            temp_node.ImageIndex = 12;
                            temp_node.SelectedImageIndex = 12;
                            temp_node.Tag = temp_panels[i];
                        }
                        else if (panel is YBCountDownPanel)
                        {
                            YBCountDownPanel temp_yb_countdown = (YBCountDownPanel)panel;
                            temp_node.Text = temp_yb_countdown.soft_name;
                            temp_node.ImageIndex = 13;
                            temp_node.SelectedImageIndex = 13;
                            temp_node.Tag = temp_panels[i];
                        }
                        else if (panel is YBLuarPanel)
                        {
                            // Lua and sensor panels are labeled from their name field, while the
                            // other panel kinds above use soft_name.
                            YBLuarPanel tem_Yb_LuaPanel = (YBLuarPanel)panel;
                            temp_node.Text = tem_Yb_LuaPanel.name;
                            temp_node.ImageIndex = 15;
                            temp_node.SelectedImageIndex = 15;
                            temp_node.Tag = temp_panels[i];
                        }
                        else if (panel is YBSensorPanel)
                        {
                            // Only temperature (18), humidity (19) and noise (20) sensor panels
                            // get a labeled node here. A light panel, which uses icon 21 when
                            // created in FmMain_Add_Light_Click, falls through and gets an empty
                            // child node.
                            YBSensorPanel temp_yb_sensor = (YBSensorPanel)panel;
                            if (temp_yb_sensor.sensorPanelType == SensorPanelType.TemperaturePanel)
                            {
                                temp_node.Text = temp_yb_sensor.name;
                                temp_node.ImageIndex = 18;
                                temp_node.SelectedImageIndex = 18;
                                temp_node.Tag = temp_panels[i];
                            }
                            else if (temp_yb_sensor.sensorPanelType == SensorPanelType.HumidityPanel)
                            {
                                temp_node.Text = temp_yb_sensor.name;
                                temp_node.ImageIndex = 19;
                                temp_node.SelectedImageIndex = 19;
                                temp_node.Tag = temp_panels[i];
                            }
                            else if (temp_yb_sensor.sensorPanelType == SensorPanelType.NoisePanel)
                            {
                                temp_node.Text = temp_yb_sensor.name;
                                temp_node.ImageIndex = 20;
                                temp_node.SelectedImageIndex = 20;
                                temp_node.Tag = temp_panels[i];
                            }
                        }
                        #endregion

                        // The child node is added even when no branch above filled it in.
                        temp_program_node.Nodes.Add(temp_node);
                    }
                }
                // The program keeps a back-reference to its own tree node, matching how sensor
                // panels store soft_sensorpanel_node.
                temp_program.soft_program_node = temp_program_node;
                // The program node is attached only when the target node's Tag is a YBScreen.
                // Otherwise the clone is built but never shown, yet the XML save and change
                // notification below still run.
                if (temp_screen_node.Tag is YBScreen)
                {
                    temp_screen_node.Nodes.Add(temp_program_node);
                }
                // Saves the picture XML, marks the project unsaved and passes the new program node
                // to YB_Update_Program_Changed.
                YB_FmMain_Save_ProgramPic_XML();
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_program_node);

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Add_ShareProgrom", ex.Message);
            }
        }
        /// <summary>
        /// Returns the localized "Share" string prepended to the name, or "" if the catalog lookup
        /// throws. Example: if the catalog returns "Share", then "Show1" becomes "ShareShow1".
        /// </summary>
        private string YB_FmMain_Get_ShareProgram_Name(string yb_src_program_name)
        {
            string yb_temp_program_name = "";
            try
            {
                yb_temp_program_name = GobalData.allcatalog.GetString("Share") + yb_src_program_name;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Get_ShareProgram_Name", ex.Message);
            }
            return yb_temp_program_name;
        }
        /// <summary>
        /// Reverses YB_FmMain_Get_ShareProgram_Name by removing the localized prefix. If the lookup
        /// or Replace throws, the original name is returned unchanged.
        /// </summary>
        private string YB_FmMain_Get_CancelShareProgram_Name(string yb_src_program_name)
        {
            string yb_temp_program_name = yb_src_program_name;
            string yb_temp_share_name = "";
            try
            {
                yb_temp_share_name = GobalData.allcatalog.GetString("Share");
                // Replace removes every occurrence of the prefix, not only a leading one. With
                // "Share" as the prefix, "ShareMyShareShow" becomes "MyShow".
                yb_temp_program_name = yb_src_program_name.Replace(yb_temp_share_name, "");
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Get_CanelShareProgram_Name", ex.Message);
            }
            return yb_temp_program_name;
        }
        #endregion

        #region 光照实时显示处理函数

        /// <summary>
        /// Inserts a light sensor panel into the program selected in the tree. The selected node
        /// must be a program node (Tag is YBProgram) whose parent's Tag is a YBScreen, otherwise a
        /// cast throws and the error is only logged.
        /// </summary>
        private void FmMain_Add_Light_Click(object sender, EventArgs e)
        {
            try
            {
                #region 插入光照面板
                TreeNode selectedNode = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_cur_screen = (YBScreen)selectedNode.Parent.Tag;
                YBProgram.YBProgram yb_cur_program = (YBProgram.YBProgram)selectedNode.Tag;
                // Both checks use the screen's device_type. One limits light sensor panels in the
                // program, the other limits the total panel count, and either failing stops the
                // insert.
                bool checklight = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(yb_cur_program, yb_cur_screen.device_type, SensorPanelType.LightPanel);
                bool checkpanel = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(yb_cur_program, yb_cur_screen.device_type);
                if (!checklight || !checkpanel)
                {
                    // The same localized message is shown whichever of the two checks failed.
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                // YB_FmMain_Get_Panel_Name gets the selected program node plus the localized
                // "Light" base string and returns the name used for both the model and the tree
                // node.
                string yb_temp_light_name = YB_FmMain_Get_Panel_Name(selectedNode, GobalData.allcatalog.GetString("Light"));
                int yb_temp_light_w = g_YB_Sensor_Default_Value_Settings.w;
                int yb_temp_light_h = g_YB_Sensor_Default_Value_Settings.h;
                // The default size is clamped to the screen. Example: default w 64 on a 48-wide
                // screen gives w = 48. Only size is clamped here, not x or y.
                if (yb_cur_screen.soft_width < yb_temp_light_w)
                {
                    yb_temp_light_w = yb_cur_screen.soft_width;
                }
                if (yb_cur_screen.soft_height < yb_temp_light_h)
                {
                    yb_temp_light_h = yb_cur_screen.soft_height;
                }
                // The same offset is added to both default x and y, so repeated inserts land at
                // different spots instead of stacking exactly.
                int yb_temp_pos = YB_Get_Panel_Init_X_Y(selectedNode);
                YBSensorPanel yb_temp_light_panel = new YBSensorPanel();
                yb_temp_light_panel.name = yb_temp_light_name;
                yb_temp_light_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // The sum is cast to ushort with no range check, so the model stores unzoomed
                // screen coordinates as 16-bit values.
                yb_temp_light_panel.x = (ushort)(g_YB_Sensor_Default_Value_Settings.x + yb_temp_pos);
                yb_temp_light_panel.y = (ushort)(g_YB_Sensor_Default_Value_Settings.y + yb_temp_pos);
                yb_temp_light_panel.w = (ushort)yb_temp_light_w;
                yb_temp_light_panel.h = (ushort)yb_temp_light_h;
                // The new panel's z_order is the program's current panel count, so it stacks above
                // the existing panels.
                yb_temp_light_panel.z_order = YB_FmMain_Get_Panel_Count(selectedNode);
                yb_temp_light_panel.transparency = g_YB_Sensor_Default_Value_Settings.transparency;
                yb_temp_light_panel.font_name = g_YB_Sensor_Default_Value_Settings.font_name;
                yb_temp_light_panel.font_name_index = YB_Get_SysFont_Index(yb_temp_light_panel.font_name);
                yb_temp_light_panel.font_size = g_YB_Sensor_Default_Value_Settings.font_size;
                yb_temp_light_panel.font_bold = g_YB_Sensor_Default_Value_Settings.font_bold;
                yb_temp_light_panel.font_italic = g_YB_Sensor_Default_Value_Settings.font_italic;
                yb_temp_light_panel.font_underline = g_YB_Sensor_Default_Value_Settings.font_underline;
                yb_temp_light_panel.custext_enable = g_YB_Sensor_Default_Value_Settings.custext_enable;
                // Custom text is stored hex-encoded through YB_Convert_Text_To_HexString rather
                // than as the raw default string.
                yb_temp_light_panel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_Sensor_Default_Value_Settings.custext_context);
                yb_temp_light_panel.sensorPanelType = SensorPanelType.LightPanel;
                // physicalType 3 is set for light panels. The noise insert below uses 2.
                yb_temp_light_panel.physicalType = 3;
                yb_temp_light_panel.boardAddr = g_YB_Sensor_Default_Value_Settings.boardAddr;
                yb_temp_light_panel.boardAddrIndex = g_YB_Sensor_Default_Value_Settings.boardAddresIndex;
                yb_temp_light_panel.sensorAddrType = g_YB_Sensor_Default_Value_Settings.sensorAddrType;
                yb_temp_light_panel.sensorAddrIndex = g_YB_Sensor_Default_Value_Settings.sensorAddrIndex;
                yb_temp_light_panel.sensorTypeIndex = g_YB_Sensor_Default_Value_Settings.sensorTypeIndex;
                yb_temp_light_panel.significantDigits = g_YB_Sensor_Default_Value_Settings.significantDigits;
                yb_temp_light_panel.unitType = g_YB_Sensor_Default_Value_Settings.unitType;
                yb_temp_light_panel.unit_index = g_YB_Sensor_Default_Value_Settings.unit_index;
                yb_temp_light_panel.showUnit = 1;
                yb_temp_light_panel.unit_scale = g_YB_Sensor_Default_Value_Settings.unit_scale;
                yb_temp_light_panel.value_width = g_YB_Sensor_Default_Value_Settings.value_width;
                yb_temp_light_panel.normalcolor = g_YB_Sensor_Default_Value_Settings.normalcolor;
                yb_temp_light_panel.thresholdcolor = g_YB_Sensor_Default_Value_Settings.thresholdcolor;
                yb_temp_light_panel.updateFrequency = g_YB_Sensor_Default_Value_Settings.updateFrequency;
                yb_temp_light_panel.deviceType = g_YB_Sensor_Default_Value_Settings.deviceType;
                yb_temp_light_panel.protocolVer = g_YB_Sensor_Default_Value_Settings.protocolVer;
                yb_temp_light_panel.thresh_mode = g_YB_Sensor_Default_Value_Settings.thresh_mode;
                yb_temp_light_panel.thresh = g_YB_Sensor_Default_Value_Settings.thresh;
                // The tree node is created, tagged with the panel and stored in
                // soft_sensorpanel_node before the design control is built.
                // YB_FmMain_Add_LightPanel copies that reference into YB_SensorPanel_Node, which
                // the mouse handlers later use to find the model.
                TreeNode temp_panel_node = new TreeNode();
                temp_panel_node.Text = yb_temp_light_panel.name;
                temp_panel_node.ImageIndex = 21;
                temp_panel_node.SelectedImageIndex = 21;
                temp_panel_node.Tag = yb_temp_light_panel;
                selectedNode.Nodes.Add(temp_panel_node);
                yb_temp_light_panel.soft_sensorpanel_node = temp_panel_node;
                // firstadd is 0 here. The zoom factor comes from the screen so the control's pixel
                // geometry matches the current zoom.
                YB_FmMain_Add_LightPanel(ref yb_temp_light_panel, 0, yb_cur_screen.soft_zoom_times);
                // Registers the new panel with the program object held in the selected node's Tag.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(selectedNode, yb_temp_light_panel);

                // Selecting the new tree node comes before focusing the control. The control is
                // looked up by csGuid because that GUID was written to YB_CsGuid when it was
                // created.
                g_YB_Program_TreeView.SelectedNode = temp_panel_node;
                YBDesignCtrlSensorPanel temp_light_design = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_temp_light_panel.csGuid);
                temp_light_design.Focus();
                // Adjusts the stacking order on the design form and gives the move helper focus on
                // the new control, so it can be dragged or resized right away.
                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_light_design);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_panel_node);
                #endregion

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_Light_Click", ex.Message);
            }
        }
        /// <summary>
        /// Creates the design-surface control for a light panel, places it on
        /// g_YB_Current_DesignForm, registers it with the move helper and refreshes it from the
        /// model. The panel is passed by ref through to YB_FmMain_Refresh_LightPanel together with
        /// firstadd.
        /// </summary>
        private void YB_FmMain_Add_LightPanel(ref YBSensorPanel yb_lightpanel, int firstadd, double yb_zoom_times)
        {

            YBDesignCtrlSensorPanel yb_temp_lightpanel = new YBDesignCtrlSensorPanel();
            yb_temp_lightpanel.Name = yb_lightpanel.name;
            yb_temp_lightpanel.Lable_Name = yb_lightpanel.name;
            yb_temp_lightpanel.Lable_Visable = false;
            // Model coordinates are scaled to pixels and truncated. Example: x = 10 at zoom 1.5
            // gives YB_X = 15, and x = 11 gives 16 (16.5 truncated).
            yb_temp_lightpanel.YB_X = (int)((double)yb_lightpanel.x * yb_zoom_times);
            yb_temp_lightpanel.YB_Y = (int)((double)yb_lightpanel.y * yb_zoom_times);
            yb_temp_lightpanel.YB_W = (int)((double)yb_lightpanel.w * yb_zoom_times);
            yb_temp_lightpanel.YB_H = (int)((double)yb_lightpanel.h * yb_zoom_times);
            // Links the control back to its tree node. The MouseUp and location and size handlers
            // read the model through this node's Tag.
            yb_temp_lightpanel.YB_SensorPanel_Node = yb_lightpanel.soft_sensorpanel_node;
            yb_temp_lightpanel.YB_Z_Index = yb_lightpanel.z_order;
            yb_temp_lightpanel.YB_CsGuid = yb_lightpanel.csGuid;
            // The handlers are split by role: LocationChanged and SizeChanged only set flags,
            // MouseUp commits a move, and MouseDown syncs the tree selection. KeyDown goes to the
            // form's shared key handler.
            yb_temp_lightpanel.MouseDown += temp_yb_lightpanel_MouseDown;
            yb_temp_lightpanel.MouseUp += temp_yb_lightpanel_MouseUp;
            yb_temp_lightpanel.SizeChanged += temp_yb_lightpanel_SizeChanged;
            yb_temp_lightpanel.LocationChanged += temp_yb_lightpanel_LocationChanged;
            yb_temp_lightpanel.KeyDown += this.FmMain_v2_KeyDown;
            // The control must be on the design form before DesignMoveControl registers it and
            // before the refresh draws its content.
            this.g_YB_Current_DesignForm.Controls.Add(yb_temp_lightpanel);
            this.g_YB_Design_Move_Control.DesignMoveControl(yb_temp_lightpanel);
            YB_FmMain_Refresh_LightPanel(ref yb_lightpanel, firstadd, yb_temp_lightpanel);
        }
        /// <summary>
        /// Only records that the light control moved. The model is updated once, on MouseUp,
        /// instead of on every intermediate position during a drag.
        /// </summary>
        private void temp_yb_lightpanel_LocationChanged(object sender, EventArgs e)
        {
            this.g_yb_lightpanel_location_changed = true;
        }
        /// <summary>
        /// Records the resized control in g_yb_cur_ctrl_panel and sets
        /// g_yb_lightpanel_size_changed, but only while the move helper reports dragging. A size
        /// change raised while not dragging leaves both untouched.
        /// </summary>
        private void temp_yb_lightpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlSensorPanel yb_temp_light = (YBDesignCtrlSensorPanel)sender;
                if (this.g_YB_Design_Move_Control.dragging)
                {
                    this.g_yb_cur_ctrl_panel = yb_temp_light;
                    this.g_yb_lightpanel_size_changed = true;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_lightpanel_SizeChanged", ex.Message);
            }
        }
        /// <summary>
        /// On release after a move, commits the position to the model, clears the flag, and runs
        /// the overlap check on the design form. When the check returns false and the panel is not
        /// already at 255, the panel is forced to transparency 255.
        /// </summary>
        private void temp_yb_lightpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlSensorPanel yb_temp_light = (YBDesignCtrlSensorPanel)sender;
                TreeNode yb_temp_node;
                // The flag is shared by every light control and is cleared here, so a release
                // without a preceding move does nothing.
                if (this.g_yb_lightpanel_location_changed)
                {
                    YB_YBDesignCtrlLightPanel_Location_Changed(yb_temp_light);
                    this.g_yb_lightpanel_location_changed = false;

                    // The check runs after the position has been committed, so it sees the
                    // control's final location.
                    bool area_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(this.g_YB_Current_DesignForm, yb_temp_light);
                    yb_temp_node = yb_temp_light.YB_SensorPanel_Node;
                    YBSensorPanel yb_temp_pro_panel = (YBSensorPanel)yb_temp_node.Tag;
                    // Transparency is rewritten only when it actually changes, so a move alone
                    // does not trigger this second change notification.
                    if (!area_flag && yb_temp_pro_panel.transparency != 255)
                    {
                        yb_temp_pro_panel.transparency = 255;
                        this.YB_Reset_LightPanel_Alpha_value(255);
                        this.g_yb_program_saved = false;
                        YB_Update_Program_Changed(yb_temp_node);
                    }
                    // Always updates the alpha controls from the overlap result after a committed
                    // move, whether or not transparency was changed.
                    YB_Init_LightPanel_Alpha_Control_State(area_flag);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_lightpanel_MouseUp", ex.Message);
            }
        }
        /// <summary>
        /// Only a left single-click selects the panel's tree node. The comparison avoids
        /// reselecting a node that is already selected.
        /// </summary>
        private void temp_yb_lightpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCtrlSensorPanel yb_temp_ctrl_lightpanel = (YBDesignCtrlSensorPanel)sender;
                if (yb_temp_ctrl_lightpanel.YB_SensorPanel_Node != this.g_YB_Program_TreeView.SelectedNode)
                {
                    this.g_YB_Program_TreeView.SelectedNode = yb_temp_ctrl_lightpanel.YB_SensorPanel_Node;
                }
            }
        }

        /// <summary>
        /// Converts the control's zoomed pixel position back into model coordinates, updates the
        /// tree node's panel, and shows the new x and y in the light panel's numeric inputs.
        /// </summary>
        private void YB_YBDesignCtrlLightPanel_Location_Changed(YBDesignCtrlSensorPanel temp_ctrl_lightpanel)
        {
            int dest_x = temp_ctrl_lightpanel.YB_X;
            int dest_y = temp_ctrl_lightpanel.YB_Y;
            TreeNode temp_light_node = temp_ctrl_lightpanel.YB_SensorPanel_Node;
            YBSensorPanel temp_pro_light_panel = (YBSensorPanel)temp_light_node.Tag;

            TreeNode temp_panel_parent_node = temp_light_node.Parent;
            // The program node (parent of the panel node) and the new pixel location go to the
            // zoom helper before the model is rescaled.
            this.YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_panel_parent_node, temp_ctrl_lightpanel, dest_x, dest_y);
            YBScreen yb_temp_screen = (YBScreen)temp_panel_parent_node.Parent.Tag;
            double yb_zoom_times = yb_temp_screen.soft_zoom_times;
            // Division truncates toward zero before the ushort cast. Example: YB_X 25 at zoom 2.0
            // gives x = 12, so round trips at fractional scales can lose a pixel.
            temp_pro_light_panel.x = (ushort)(dest_x / yb_zoom_times);
            temp_pro_light_panel.y = (ushort)(dest_y / yb_zoom_times);
            temp_light_node.Tag = temp_pro_light_panel;
            temp_ctrl_lightpanel.YB_SensorPanel_Node = temp_light_node;
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_lightpanel.YB_CsGuid);
            // Assigning Value raises ValueChanged on these inputs, because their handlers are not
            // detached here as they are in the size path.
            this.numUpDown_LightPanel_X.Value = (decimal)temp_pro_light_panel.x;
            this.numUpDown_LigthPanel_Y.Value = (decimal)temp_pro_light_panel.y;
            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_light_node);

        }
        /// <summary>
        /// Converts the resized control's pixel geometry into model x, y, w and h, clamps the width
        /// against the width input's Maximum, and writes the result back to the control and the
        /// width and height inputs.
        /// </summary>
        private void YB_YBDesignCtrlLightPanel_Size_Changed(YBDesignCtrlSensorPanel temp_ctrl_lightpanel)
        {
            int dest_x = temp_ctrl_lightpanel.YB_X;
            int dest_y = temp_ctrl_lightpanel.YB_Y;
            int dest_w = temp_ctrl_lightpanel.YB_W;
            int dest_h = temp_ctrl_lightpanel.YB_H;
            TreeNode temp_light_node = temp_ctrl_lightpanel.YB_SensorPanel_Node;
            YBSensorPanel temp_pro_light_panel = (YBSensorPanel)temp_light_node.Tag;

            TreeNode temp_panel_parent_node = temp_light_node.Parent;
            YBScreen yb_temp_screen = (YBScreen)temp_panel_parent_node.Parent.Tag;
            double yb_zoom_times = yb_temp_screen.soft_zoom_times;

            // All four values are divided by the zoom factor and truncated, as in the location
            // path. Example: YB_W 101 at zoom 2.0 gives w = 50.
            temp_pro_light_panel.x = (ushort)(dest_x / yb_zoom_times);
            temp_pro_light_panel.y = (ushort)(dest_y / yb_zoom_times);
            temp_pro_light_panel.w = (ushort)(dest_w / yb_zoom_times);
            temp_pro_light_panel.h = (ushort)(dest_h / yb_zoom_times);
            YB_FmMain_Refresh_LightPanel(ref temp_pro_light_panel, 1);
            // The two branches cover every case. Example: Maximum 128, x 100, w 40 gives 140 >
            // 128, so w becomes 28, and the control width becomes 28 × zoom.
            if ((decimal)(temp_pro_light_panel.w + temp_pro_light_panel.x) <= this.numUpDown_LigthPanel_W.Maximum)
            {
                dest_w = (int)(temp_pro_light_panel.w * yb_zoom_times);
                temp_ctrl_lightpanel.YB_W = dest_w;
            }
            else if ((decimal)(temp_pro_light_panel.w + temp_pro_light_panel.x) > this.numUpDown_LigthPanel_W.Maximum)
            {
                // The width is reduced so that x + w equals the input's Maximum. This assumes x
                // itself does not exceed Maximum, because the int difference is cast straight to
                // ushort.
                temp_pro_light_panel.w = (ushort)((int)this.numUpDown_LigthPanel_W.Maximum - temp_pro_light_panel.x);
                dest_w = (int)(temp_pro_light_panel.w * yb_zoom_times);
                temp_ctrl_lightpanel.YB_W = dest_w;
            }
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_lightpanel.YB_CsGuid);
            // dest_w here is the possibly clamped and re-zoomed width, while dest_h is still the
            // raw pixel height from the control.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_panel_parent_node, temp_ctrl_lightpanel, dest_x, dest_y, dest_w, dest_h);

            temp_light_node.Tag = temp_pro_light_panel;
            temp_ctrl_lightpanel.YB_SensorPanel_Node = temp_light_node;
            // The ValueChanged handlers are detached while the inputs are set from code, so
            // writing w and h does not feed back into a resize. They are reattached in the same
            // order afterwards.
            this.numUpDown_LigthPanel_W.ValueChanged -= new System.EventHandler(this.numUpDown_LigthPanel_W_ValueChanged);
            this.numUpDown_LigthPanel_H.ValueChanged -= new System.EventHandler(this.numUpDown_LigthPanel_H_ValueChanged);
            this.numUpDown_LigthPanel_W.Value = (decimal)temp_pro_light_panel.w;
            this.numUpDown_LigthPanel_H.Value = (decimal)temp_pro_light_panel.h;
            this.numUpDown_LigthPanel_W.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_W_ValueChanged);
            this.numUpDown_LigthPanel_H.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_H_ValueChanged);
            // Marks the project unsaved and passes the light panel's node to
            // YB_Update_Program_Changed.
            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_light_node);
        }

        #endregion

        #region 噪音实时显示处理函数
        /// <summary>
        /// Inserts a noise sensor panel into the selected program. It follows the same sequence as
        /// FmMain_Add_Light_Click, with the noise panel type, physicalType 2, icon 20 and a fixed
        /// sensorAddrType.
        /// </summary>
        private void FmMain_Add_Noise_Click(object sender, EventArgs e)
        {
            try
            {
                #region 插入噪音面板
                TreeNode selectedNode = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_cur_screen = (YBScreen)selectedNode.Parent.Tag;
                YBProgram.YBProgram yb_cur_program = (YBProgram.YBProgram)selectedNode.Tag;
                // The per-type check is made against NoisePanel, so the limit on noise panels is
                // counted separately from light panels.
                bool checknoise = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(yb_cur_program, yb_cur_screen.device_type, SensorPanelType.NoisePanel);
                bool checkpanel = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(yb_cur_program, yb_cur_screen.device_type);
                if (!checknoise || !checkpanel)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                // The localized "Noise" string is the base for the generated panel name.
                string yb_temp_noise_name = YB_FmMain_Get_Panel_Name(selectedNode, GobalData.allcatalog.GetString("Noise"));
                int yb_temp_noise_w = g_YB_Sensor_Default_Value_Settings.w;
                int yb_temp_noise_h = g_YB_Sensor_Default_Value_Settings.h;
                if (yb_cur_screen.soft_width < yb_temp_noise_w)
                {
                    yb_temp_noise_w = yb_cur_screen.soft_width;
                }
                if (yb_cur_screen.soft_height < yb_temp_noise_h)
                {
                    yb_temp_noise_h = yb_cur_screen.soft_height;
                }
                int yb_temp_pos = YB_Get_Panel_Init_X_Y(selectedNode);
                YBSensorPanel yb_temp_noise_panel = new YBSensorPanel();
                yb_temp_noise_panel.name = yb_temp_noise_name;
                yb_temp_noise_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                yb_temp_noise_panel.x = (ushort)(g_YB_Sensor_Default_Value_Settings.x + yb_temp_pos);
                yb_temp_noise_panel.y = (ushort)(g_YB_Sensor_Default_Value_Settings.y + yb_temp_pos);
                yb_temp_noise_panel.w = (ushort)yb_temp_noise_w;
                yb_temp_noise_panel.h = (ushort)yb_temp_noise_h;
                yb_temp_noise_panel.z_order = YB_FmMain_Get_Panel_Count(selectedNode);
                yb_temp_noise_panel.transparency = g_YB_Sensor_Default_Value_Settings.transparency;
                yb_temp_noise_panel.font_name = g_YB_Sensor_Default_Value_Settings.font_name;
                yb_temp_noise_panel.font_name_index = YB_Get_SysFont_Index(yb_temp_noise_panel.font_name);
                yb_temp_noise_panel.font_size = g_YB_Sensor_Default_Value_Settings.font_size;
                yb_temp_noise_panel.font_bold = g_YB_Sensor_Default_Value_Settings.font_bold;
                yb_temp_noise_panel.font_italic = g_YB_Sensor_Default_Value_Settings.font_italic;
                yb_temp_noise_panel.font_underline = g_YB_Sensor_Default_Value_Settings.font_underline;
                yb_temp_noise_panel.custext_enable = g_YB_Sensor_Default_Value_Settings.custext_enable;
                yb_temp_noise_panel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_Sensor_Default_Value_Settings.custext_context);
                yb_temp_noise_panel.sensorPanelType = SensorPanelType.NoisePanel;
                // physicalType 2 marks this as a noise panel, where the light insert uses 3.
                yb_temp_noise_panel.physicalType = 2;
                yb_temp_noise_panel.boardAddr = g_YB_Sensor_Default_Value_Settings.boardAddr;
                yb_temp_noise_panel.boardAddrIndex = g_YB_Sensor_Default_Value_Settings.boardAddresIndex;
                // sensorAddrType is a fixed string for noise panels instead of the default
                // settings value used for light panels.
                yb_temp_noise_panel.sensorAddrType = "0x0306";
                yb_temp_noise_panel.sensorAddrIndex = g_YB_Sensor_Default_Value_Settings.sensorAddrIndex;
                yb_temp_noise_panel.sensorTypeIndex = g_YB_Sensor_Default_Value_Settings.sensorTypeIndex;
                yb_temp_noise_panel.significantDigits = g_YB_Sensor_Default_Value_Settings.significantDigits;
                yb_temp_noise_panel.unitType = g_YB_Sensor_Default_Value_Settings.unitType;
                yb_temp_noise_panel.unit_index = g_YB_Sensor_Default_Value_Settings.unit_index;
                yb_temp_noise_panel.showUnit = 1;
                yb_temp_noise_panel.unit_scale = g_YB_Sensor_Default_Value_Settings.unit_scale;
                yb_temp_noise_panel.value_width = g_YB_Sensor_Default_Value_Settings.value_width;
                yb_temp_noise_panel.normalcolor = g_YB_Sensor_Default_Value_Settings.normalcolor;
                yb_temp_noise_panel.thresholdcolor = g_YB_Sensor_Default_Value_Settings.thresholdcolor;
                yb_temp_noise_panel.updateFrequency = g_YB_Sensor_Default_Value_Settings.updateFrequency;
                yb_temp_noise_panel.deviceType = g_YB_Sensor_Default_Value_Settings.deviceType;
                yb_temp_noise_panel.protocolVer = g_YB_Sensor_Default_Value_Settings.protocolVer;
                yb_temp_noise_panel.thresh_mode = g_YB_Sensor_Default_Value_Settings.thresh_mode;
                yb_temp_noise_panel.thresh = g_YB_Sensor_Default_Value_Settings.thresh;
                TreeNode temp_panel_node = new TreeNode();
                temp_panel_node.Text = yb_temp_noise_panel.name;
                // Icon 20 matches the icon YB_FmMain_Add_ShareProgram gives noise sensor panels,
                // so a shared copy shows the same icon.
                temp_panel_node.ImageIndex = 20;
                temp_panel_node.SelectedImageIndex = 20;
                temp_panel_node.Tag = yb_temp_noise_panel;
                selectedNode.Nodes.Add(temp_panel_node);
                yb_temp_noise_panel.soft_sensorpanel_node = temp_panel_node;
                // The tree node must already be in soft_sensorpanel_node, because
                // YB_FmMain_Add_NoisePanel copies it into the control's YB_SensorPanel_Node.
                YB_FmMain_Add_NoisePanel(ref yb_temp_noise_panel, 0, yb_cur_screen.soft_zoom_times);
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(selectedNode, yb_temp_noise_panel);

                g_YB_Program_TreeView.SelectedNode = temp_panel_node;
                YBDesignCtrlSensorPanel temp_noise_design = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_temp_noise_panel.csGuid);
                temp_noise_design.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_noise_design);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_panel_node);
                #endregion
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_Humidity_Click", ex.Message);
            }
        }
        /// <summary>
        /// Builds the noise panel's design control the same way the light version does: geometry
        /// scaled by zoom, back-link to the tree node, the noise handlers, and registration with
        /// the move helper. It then refreshes through YB_FmMain_Refresh_NoisePanel.
        /// </summary>
        private void YB_FmMain_Add_NoisePanel(ref YBSensorPanel yb_noisepanel, int firstadd, double yb_zoom_times)
        {
            YBDesignCtrlSensorPanel yb_temp_noisepanel = new YBDesignCtrlSensorPanel();
            yb_temp_noisepanel.Name = yb_noisepanel.name;
            yb_temp_noisepanel.Lable_Name = yb_noisepanel.name;
            yb_temp_noisepanel.Lable_Visable = false;
            // Pixels equal model value times zoom, truncated. Example: w = 64 at zoom 0.75 gives
            // YB_W = 48.
            yb_temp_noisepanel.YB_X = (int)((double)yb_noisepanel.x * yb_zoom_times);
            yb_temp_noisepanel.YB_Y = (int)((double)yb_noisepanel.y * yb_zoom_times);
            yb_temp_noisepanel.YB_W = (int)((double)yb_noisepanel.w * yb_zoom_times);
            yb_temp_noisepanel.YB_H = (int)((double)yb_noisepanel.h * yb_zoom_times);
            yb_temp_noisepanel.YB_SensorPanel_Node = yb_noisepanel.soft_sensorpanel_node;
            yb_temp_noisepanel.YB_Z_Index = yb_noisepanel.z_order;
            yb_temp_noisepanel.YB_CsGuid = yb_noisepanel.csGuid;
            yb_temp_noisepanel.MouseDown += temp_yb_noisepanel_MouseDown;
            yb_temp_noisepanel.MouseUp += temp_yb_noisepanel_MouseUp;
            yb_temp_noisepanel.SizeChanged += temp_yb_noisepanel_SizeChanged;
            yb_temp_noisepanel.LocationChanged += temp_yb_noisepanel_LocationChanged;
            yb_temp_noisepanel.KeyDown += this.FmMain_v2_KeyDown;
            this.g_YB_Current_DesignForm.Controls.Add(yb_temp_noisepanel);
            this.g_YB_Design_Move_Control.DesignMoveControl(yb_temp_noisepanel);
            YB_FmMain_Refresh_NoisePanel(ref yb_noisepanel, firstadd, yb_temp_noisepanel);
        }

        /// <summary>
        /// Noise controls have their own location flag, separate from the light flag, so a move of
        /// one kind is committed only by that kind's MouseUp handler.
        /// </summary>
        private void temp_yb_noisepanel_LocationChanged(object sender, EventArgs e)
        {
            this.g_yb_noisepanel_location_changed = true;
        }
        /// <summary>
        /// Records the control and sets g_yb_noisepanel_size_changed only while the move helper is
        /// dragging. It shares g_yb_cur_ctrl_panel with the light handler, so the most recent
        /// resize of either kind is what that field holds.
        /// </summary>
        private void temp_yb_noisepanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlSensorPanel yb_temp_noise = (YBDesignCtrlSensorPanel)sender;
                if (this.g_YB_Design_Move_Control.dragging)
                {
                    this.g_yb_cur_ctrl_panel = yb_temp_noise;
                    this.g_yb_noisepanel_size_changed = true;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_noisepanel_SizeChanged", ex.Message);
            }
        }
        /// <summary>
        /// After a move, commits the noise control's position, clears the flag and reruns the
        /// overlap check. When the check returns false, transparency is forced to 255 only if it is
        /// not already 255, and the alpha controls are then reset from the result.
        /// </summary>
        private void temp_yb_noisepanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlSensorPanel yb_temp_noise = (YBDesignCtrlSensorPanel)sender;
                TreeNode yb_temp_node;
                // Nothing happens on release unless a LocationChanged was seen since the last
                // commit.
                if (this.g_yb_noisepanel_location_changed)
                {
                    YB_YBDesignCtrlNoisePanel_Location_Changed(yb_temp_noise);
                    this.g_yb_noisepanel_location_changed = false;

                    bool area_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(this.g_YB_Current_DesignForm, yb_temp_noise);
                    yb_temp_node = yb_temp_noise.YB_SensorPanel_Node;
                    YBSensorPanel yb_temp_pro_panel = (YBSensorPanel)yb_temp_node.Tag;
                    // Transparency is written only when it changes, so the extra change
                    // notification fires only then.
                    if (!area_flag && yb_temp_pro_panel.transparency != 255)
                    {
                        yb_temp_pro_panel.transparency = 255;
                        this.YB_Reset_NoisePanel_Alpha_value(255);
                        this.g_yb_program_saved = false;
                        YB_Update_Program_Changed(yb_temp_node);
                    }
                    YB_Init_NoisePanel_Alpha_Control_State(area_flag);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_noisepanel_MouseUp", ex.Message);
            }
        }
        #endregion
    }
}
