/*
 * Finishes a drag or resize on the design surface and lays the design form out inside its host
 * panel. On mouse-up, the handler checks which per-kind "size changed" flag was raised for
 * g_yb_cur_ctrl_panel. It pushes the new geometry into that area's settings, redraws any preview,
 * and re-runs the overlap check against the other areas of g_YB_Current_DesignForm. The overlap
 * result decides whether the area's alpha controls are switched on, and whether its transparency
 * is forced back to 255 and the program marked unsaved through g_yb_program_saved. Mouse-down on
 * blank design space resets the attribute panels and moves a level-2 tree selection up to its
 * parent. Two layout methods position the form in panel_middle_middle, with or without four
 * padding panels, and property events forward grid colour and visibility to the current design
 * form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ValneFen.UIDesignAttri;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        // 控件移动。更改大小
        private void g_YB_Design_Move_Control_YB_Lable_MouseUp_Handler()
        {
            #region Picture Attribute Changed

            // Each region below runs only when its own flag was raised during the drag, and it
            // clears that flag at its end even when the current control is of another type. A flag
            // left over from one gesture therefore cannot trigger work on a later mouse-up.
            // Several flags can be handled in one call, in the fixed order picture, video, clock,
            // time, countdown, lunar, then the four sensor kinds.
            if (g_yb_picpanel_size_changed == true)
            {
                // The type test guards the cast on the next line. If the picture flag is set but
                // another kind of control is current, this whole region does nothing except clear
                // the flag.
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlPicture)
                {
                    YBUIDesignControl_v2.YBDesignCtrlPicture ybPicture = (YBUIDesignControl_v2.YBDesignCtrlPicture)g_yb_cur_ctrl_panel;

                    // Pushes the resized control's geometry into the picture area's settings
                    // before the preview is redrawn and overlap is re-evaluated further down.
                    YB_YBDesignCtrlPicture_Size_Changed(ybPicture);

                    // 更新预览

                    // 图片or广告
                    if (ybPicture.YB_Type == 1)
                    {
                        // The list box Tag holds a string array parallel to its items, so the
                        // selected index picks the file path shown in the preview. Type 1 reads
                        // the picture list and type 2 reads the marquee list. With no list or no
                        // selection, the preview is left as it was.
                        if (this.listBox_pic != null && this.listBox_pic.SelectedItem != null)
                        {                            
                            int nIndex = this.listBox_pic.SelectedIndex;
                            string[] PathTag = (string[])this.listBox_pic.Tag;
                            string file_path = PathTag[nIndex];
                            YB_FmMain_Display_Preview_Pic(file_path);
                        }
                    }
                    else if (ybPicture.YB_Type == 2)
                    {
                        // Same lookup as the branch above, but against the marquee list's Tag
                        // array. The selected index must be within that array's bounds for the
                        // path to be read.
                        if (this.listBox_Marquee != null && this.listBox_Marquee.SelectedItem != null)
                        {
                            int nIndex = this.listBox_Marquee.SelectedIndex;
                            string[] PathTag = (string[])this.listBox_Marquee.Tag;
                            string file_path = PathTag[nIndex];
                            YB_FmMain_Display_Preview_Pic(file_path);
                        }
                    }
                    // 判断当前图片区域是否与其他区域重合。
                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    // 设置保存状态。
                    TreeNode node = ybPicture.YB_Picture_Node;                    
                    // The tree node's Tag holds the model object for this picture area. The
                    // overlap flag and transparency written to it below are what mark the program
                    // as changed.
                    YBPicture yb_picture = (YBPicture)node.Tag;

                    // Only a change in overlap state touches the model, so an area that overlapped
                    // before and still overlaps writes nothing and leaves the saved state alone.
                    // Entering an overlap only records the flag. Leaving one also restores
                    // transparency.
                    if (yb_picture.area_overlap_flag != overlap_flag)
                    {
                        // When the area no longer overlaps, transparency is forced back to 255 and
                        // the matching alpha control is reset: type 1 resets the picture control
                        // and type 2 the marquee control. For example, an area overlapping with
                        // transparency 128 that is dragged clear ends with transparency 255,
                        // area_overlap_flag false and the program marked unsaved.
                        if (overlap_flag == false && yb_picture.transparency != 255)
                        {
                            yb_picture.transparency = 255;
                            if (yb_picture.type == 1)
                            {
                                YB_Reset_Picture_Alpha_value(255);
                            }
                            else if (yb_picture.type == 2)
                            {
                                YB_Reset_Marquee_Alpha_value(255);
                            }
                        }

                        yb_picture.area_overlap_flag = overlap_flag;
                        g_yb_program_saved = false;
                        // Runs after the model is updated, so the tree node is refreshed with the
                        // new overlap flag and transparency.
                        YB_Update_Program_Changed(node);
                    }

                    // Called after every picture resize, whether or not the overlap state changed,
                    // so the overlap display on the design surface always reflects the latest
                    // position.
                    YB_FmMain_PictureArea_OverLap_DisplayEffect();
                    
                    // The alpha control state follows the fresh overlap result: true while this
                    // area overlaps another, false otherwise. The picture or marquee set of
                    // controls is chosen by YB_Type as above, and any other type leaves both
                    // untouched.
                    if (overlap_flag)
                    {
                        if (ybPicture.YB_Type == 1)
                        {
                            YB_Init_Picture_Alpha_Control_State(true);
                        }
                        else if (ybPicture.YB_Type == 2)
                        {
                            YB_Init_Marquee_Alpha_Control_State(true);
                        }
                    }
                    else
                    {
                        if (ybPicture.YB_Type == 1)
                        {
                            YB_Init_Picture_Alpha_Control_State(false);
                        }
                        else if (ybPicture.YB_Type == 2)
                        {
                            YB_Init_Marquee_Alpha_Control_State(false);
                        }
                    }
                }                

                // Reset inside the outer if but outside the type check, so the flag is consumed
                // even when the current control is not a picture.
                g_yb_picpanel_size_changed = false;
            }

            #endregion

            #region Video Atttribute Changed

            // Unlike the picture region, the video preview is refreshed from the video list
            // whenever this flag is set, even if the current control is not a video control. Video
            // areas do not go through the overlap and transparency handling.
            if (g_yb_videopanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlVideo)
                {
                    YBUIDesignControl_v2.YBDesignCtrlVideo ybVideoPanel = (YBUIDesignControl_v2.YBDesignCtrlVideo)g_yb_cur_ctrl_panel;
                    // Applies the new video area geometry before the preview below is redrawn.
                    YB_YBDesignCtrlVideo_Size_Changed(ybVideoPanel); 
                }
                
                // 更新预览
                if (this.g_YB_FileList_ListBox_Video != null && this.g_YB_FileList_ListBox_Video.SelectedItem != null)
                {                    
                    int nIndex = this.g_YB_FileList_ListBox_Video.SelectedIndex;
                    string[] PathTag = (string[])this.g_YB_FileList_ListBox_Video.Tag;
                    string file_path = PathTag[nIndex];
                    YB_FmMain_Display_Preview_Pic(file_path);
                }
                    
                // Cleared after the preview refresh, so the flag lasts for exactly one mouse-up.
                g_yb_videopanel_size_changed = false;
            }

            #endregion

            #region ClockPanel Attribute Changed

            // Clock, time, countdown, lunar and sensor areas share one pattern that differs from
            // pictures. The transparency reset depends only on the current no-overlap result, not
            // on a change of overlap state. The program is marked unsaved only when transparency
            // actually had to move to 255. For example, a clock with transparency 200 and no
            // overlap becomes 255 and unsaved, while one already at 255 writes nothing.
            if (g_yb_clockpanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlClockPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlClockPanel ybClock = (YBUIDesignControl_v2.YBDesignCtrlClockPanel)g_yb_cur_ctrl_panel;
                    // Geometry is applied before the overlap check so the model matches the
                    // control that is checked.
                    YB_YBDesignCtrlClockPanel_Size_Changed(ybClock);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybClock.YB_ClockPanel_Node;
                    YBClockPanel yb_clockpanel = (YBClockPanel)node.Tag;
                    // An overlapping clock keeps whatever transparency it has. Only the clear case
                    // resets the value and the alpha control.
                    if (overlap_flag == false)
                    {
                        if (yb_clockpanel.transparency != 255)
                        {
                            yb_clockpanel.transparency = 255;
                            YB_Reset_ClockPanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    // Passing the flag straight through gives the same true/false choice as the
                    // explicit branches in the picture region.
                    YB_Init_ClockPanel_Alpha_Control_State(overlap_flag);
                }
                
                // 更新预览
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                // The clock preview is redrawn from the model held by the tree's currently
                // selected node, passing 1 to the refresh. Selected nodes holding any other type
                // skip the redraw. This block expects a selected node to exist.
                if (tn.Tag is YBClockPanel)
                {
                    YBClockPanel cpanel = (YBClockPanel)tn.Tag;
                    YB_FmMain_Refresh_ClockPanel(ref cpanel, 1);
                }
                g_yb_clockpanel_size_changed = false;
            }

            #endregion

            #region TimePanel Attribute Changed

            // Time panels follow the clock pattern: apply the size, check overlap, restore
            // transparency 255 when clear, and set the alpha control state. This region redraws no
            // preview.
            if (g_yb_timepanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlTimePanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlTimePanel ybTimePanel = (YBUIDesignControl_v2.YBDesignCtrlTimePanel)g_yb_cur_ctrl_panel;
                    // Applied before the overlap check for the same reason as in the clock region.
                    YB_YBDesignCtrlTimePanel_Size_Changed(ybTimePanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybTimePanel.YB_TimePanel_Node;
                    YBTimePanel yb_timepanel = (YBTimePanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_timepanel.transparency != 255)
                        {
                            yb_timepanel.transparency = 255;
                            YB_Reset_TimePanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_TimePanel_Alpha_Control_State(overlap_flag);
                }
                
                {
                    TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                }

                // Cleared unconditionally once the time panel handling is done.
                g_yb_timepanel_size_changed = false;
            }

            #endregion

            #region CountDownPanel Attribute Changed

            // Countdown panels use the same apply-size, overlap, transparency and alpha-state
            // sequence as the clock and time panels, again with no preview refresh.
            if (g_yb_countdownpanel_size_changed == true)
            {

                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCountDownPanel)
                {

                    YBUIDesignControl_v2.YBDesignCountDownPanel ybCountDownPanel = (YBUIDesignControl_v2.YBDesignCountDownPanel)g_yb_cur_ctrl_panel;                    
                    // Updates the countdown model's geometry from the resized control before
                    // overlap is evaluated.
                    YB_YBDesignCountDownPanel_Size_Changed(ybCountDownPanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybCountDownPanel.YB_CountDownPanel_Node;
                    YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_countdownpanel.transparency != 255)
                        {
                            yb_countdownpanel.transparency = 255;
                            YB_Reset_CountDownPanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_CountDownPanel_Alpha_Control_State(overlap_flag);                  
                }

                // Cleared whether or not the current control was a countdown panel.
                g_yb_countdownpanel_size_changed = false;
            }

            #endregion

            #region LuarPanel Attribute Changed

            // Lunar panels repeat the same sequence with their own size handler, reset method and
            // alpha control set.
            if (g_yb_luarpanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlLuarPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlLuarPanel ybLuarPanel = (YBUIDesignControl_v2.YBDesignCtrlLuarPanel)g_yb_cur_ctrl_panel;                    
                    YB_YBDesignCtrlLuarPanel_Size_Changed(ybLuarPanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybLuarPanel.YB_LuarPanel_Node;
                    YBLuarPanel yb_luarpanel = (YBLuarPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_luarpanel.transparency != 255)
                        {
                            yb_luarpanel.transparency = 255;
                            YB_Reset_LuarPanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_LuarPanel_Alpha_Control_State(overlap_flag);    
                }

                {
                    TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                }

                // Cleared at the end of the lunar region regardless of the type check.
                g_yb_luarpanel_size_changed = false;
            }

            #endregion

            #region Sensor Temperature Atttribute Changed

            // Temperature, humidity, noise and light areas all use the same control type, so the
            // type test cannot tell them apart. The separate flags decide which size handler,
            // alpha reset and alpha control set run, and each kind's model is read from the same
            // YB_SensorPanel_Node property.
            if (g_yb_sensorpanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlSensorPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel ybTemperaturePanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)g_yb_cur_ctrl_panel;
                    YB_YBDesignCtrlTemperaturePanel_Size_Changed(ybTemperaturePanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybTemperaturePanel.YB_SensorPanel_Node;
                    YBSensorPanel yb_temperature = (YBSensorPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_temperature.transparency != 255)
                        {
                            yb_temperature.transparency = 255;
                            YB_Reset_TemperaturePanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_TemperaturePanel_Alpha_Control_State(overlap_flag);
                }

                g_yb_sensorpanel_size_changed = false;
            }

            #endregion

            #region Sensor Humidity Atttribute Changed

            // Humidity region: same sensor control type as temperature, with the humidity size
            // handler and humidity alpha controls selected by this flag.
            if (g_yb_humiditypanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlSensorPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel ybHumidityPanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)g_yb_cur_ctrl_panel;
                    YB_YBDesignCtrlHumidityPanel_Size_Changed(ybHumidityPanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybHumidityPanel.YB_SensorPanel_Node;
                    YBSensorPanel yb_humidity = (YBSensorPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_humidity.transparency != 255)
                        {
                            yb_humidity.transparency = 255;
                            YB_Reset_HumidityPanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_HumidityPanel_Alpha_Control_State(overlap_flag);
                }

                g_yb_humiditypanel_size_changed = false;
            }
            #endregion

            #region Sensor Noise Atttribute Changed

            // Noise region: shares the sensor control type and differs only in the handlers called
            // for noise.
            if (g_yb_noisepanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlSensorPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel ybNoisePanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)g_yb_cur_ctrl_panel;
                    YB_YBDesignCtrlNoisePanel_Size_Changed(ybNoisePanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybNoisePanel.YB_SensorPanel_Node;
                    YBSensorPanel yb_noise = (YBSensorPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_noise.transparency != 255)
                        {
                            yb_noise.transparency = 255;
                            YB_Reset_NoisePanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_NoisePanel_Alpha_Control_State(overlap_flag);
                }

                g_yb_noisepanel_size_changed = false;
            }
            #endregion

            #region Sensor Light Atttribute Changed

            // Light region: the last sensor kind, again keyed by its own flag rather than by the
            // control type.
            if (g_yb_lightpanel_size_changed == true)
            {
                if (g_yb_cur_ctrl_panel != null && g_yb_cur_ctrl_panel is YBUIDesignControl_v2.YBDesignCtrlSensorPanel)
                {
                    YBUIDesignControl_v2.YBDesignCtrlSensorPanel ybLightPanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)g_yb_cur_ctrl_panel;
                    YB_YBDesignCtrlLightPanel_Size_Changed(ybLightPanel);

                    bool overlap_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, g_yb_cur_ctrl_panel);
                    TreeNode node = ybLightPanel.YB_SensorPanel_Node;
                    YBSensorPanel yb_light = (YBSensorPanel)node.Tag;
                    if (overlap_flag == false)
                    {
                        if (yb_light.transparency != 255)
                        {
                            yb_light.transparency = 255;
                            YB_Reset_LightPanel_Alpha_value(255);
                            g_yb_program_saved = false;
                            YB_Update_Program_Changed(node);
                        }
                    }
                    YB_Init_LightPanel_Alpha_Control_State(overlap_flag);
                }

                g_yb_lightpanel_size_changed = false;
            }
            #endregion

            // Runs on every mouse-up, whether or not a flag was set. The scene owning the selected
            // node is refreshed by its guid. This expects a selected node that has a parent, and
            // nothing is refreshed when that parent's Tag is not a scene.
            TreeNode yb_tn = g_YB_Program_TreeView.SelectedNode;
            if (yb_tn.Parent.Tag is YBScene)
            {
                YBScene yb_scene = (YBScene)(yb_tn.Parent).Tag;
                YB_FmMain_ScenePic_Refresh(yb_scene.csGuid);
            }
        }

        /// <summary>
        /// Left empty, so a mouse-up on the design form triggers nothing through this handler.
        /// </summary>
        private void g_YB_Current_DesignForm_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void g_YB_Current_DesignForm_MouseDown(object sender, MouseEventArgs e)
        {            
            // A press on the design surface first closes the volume form. It then collapses the
            // attribute area to its middle panel by filling it and hiding the bottom and run-style
            // panels, and gives the design form focus.
            YB_FmMain_Close_SetVolume_Form();

            panel_attri_middle.Dock = DockStyle.Fill;
            panel_attri_bottom.Visible = false;
            panel_attri_runstyle.Visible = false;
            ((Control)this.g_YB_Current_DesignForm).Focus();

            // 点击非控件。 
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            // This handles a press on blank space rather than on a control. A selected node at
            // level 2 (two steps below a root) is replaced by its parent, and focus is requested
            // again on the design form afterwards. Selections at other levels, or no selection,
            // are left alone.
            if (tn != null && tn.Level == 2)
            {
                TreeNode ptn = tn.Parent;
                g_YB_Program_TreeView.SelectedNode = ptn;
                ((Control)this.g_YB_Current_DesignForm).Focus();
            }
        }

        // Tree Node 
        TreeNode FmMain_Get_TreeNode_By_Level(
            TreeNode yb_treenode,
            int yb_node_level
            )
        {
            // Climbs recursively from the node and returns the first ancestor whose Level equals
            // the requested level, or null once a root is passed. The starting node itself is
            // never returned. For example, a level-3 node asked for level 1 steps to its level-2
            // parent and then returns the level-1 grandparent. Asking for a level at or above the
            // node's own level climbs to the root and returns null.
            if (yb_treenode.Parent == null)
            {
                return null;
            }
            if (yb_treenode.Parent.Level == yb_node_level)
            {
                return yb_treenode.Parent;
            }
            else
            {
                TreeNode parent_node = yb_treenode.Parent;
                return FmMain_Get_TreeNode_By_Level(parent_node, yb_node_level);
            }
        }

        // Design Form Reset 
        private void YB_FmMain_DesignForm_Set_Center(Control yb_design_form)
        {

            // 预加载 控件没有添加进去之前 
            // current control size 
            int CurDesignForm_Width = this.panel_middle_middle.Width;
            // Host size is read from panel_middle_middle and the form's own size from
            // yb_design_form. The branches below compare the two per axis.
            int CurDesignForm_Height = this.panel_middle_middle.Height;

            // current screen size 
            int CurShowScreen_Width = yb_design_form.Width;
            int CurShowScreen_Height = yb_design_form.Height;

            // On each axis where the host is larger, the form is centred with offset (host − form)
            // / 2. Otherwise it is placed at 0 on that axis and that axis's scroll is reset. For
            // example, a host of 800×600 and a form of 640×480 give Left 80 and Top 60. Integer
            // division floors odd gaps, so 801 − 640 = 161 gives 80.
            if ((CurDesignForm_Width > CurShowScreen_Width) && (CurDesignForm_Height > CurShowScreen_Height))
            {
                /// Horizontal Center 
                int Left_Point = (CurDesignForm_Width - CurShowScreen_Width) / 2;
                ///  Vertical Center 
                int Top_Point = (CurDesignForm_Height - CurShowScreen_Height) / 2;
                /// Set the Postion 
                yb_design_form.Left = Left_Point;
                yb_design_form.Top = Top_Point;

                // SetBounds applies the same position together with the unchanged size in one
                // call, after the separate Left and Top assignments.
                yb_design_form.SetBounds(Left_Point, Top_Point, CurShowScreen_Width, CurShowScreen_Height);
            }
            else if ((CurDesignForm_Width > CurShowScreen_Width) && (CurDesignForm_Height <= CurShowScreen_Height))
            {

                // The vertical scroll is reset before positioning, so Top 0 lines up with the
                // start of the scrollable content rather than the currently scrolled view.
                this.panel_middle_middle.VerticalScroll.Value = 0;
                int Left_Point = (CurDesignForm_Width - CurShowScreen_Width) / 2;

                /// Set the Postion
                yb_design_form.Left = Left_Point;
                yb_design_form.Top = 0;
                yb_design_form.SetBounds(Left_Point, 0, CurShowScreen_Width, CurShowScreen_Height);

            }
            else if ((CurDesignForm_Width <= CurShowScreen_Width) && (CurDesignForm_Height > CurShowScreen_Height))
            {
                // Mirror of the branch above: the horizontal scroll goes to 0 and the form sits at
                // Left 0, centred vertically.
                this.panel_middle_middle.HorizontalScroll.Value = 0;
                int Top_Point = (CurDesignForm_Height - CurShowScreen_Height) / 2;
                /// Set the Postion
                yb_design_form.Left = 0;
                yb_design_form.Top = Top_Point;
                yb_design_form.SetBounds(0, Top_Point, CurShowScreen_Width, CurShowScreen_Height);

            }
            else if ((CurDesignForm_Width <= CurShowScreen_Width) && (CurDesignForm_Height <= CurShowScreen_Height))
            {
                int nX = this.panel_middle_middle.HorizontalScroll.Value;
                int nY = this.panel_middle_middle.VerticalScroll.Value;
                // Both scroll positions are returned to 0 before the form is placed at the origin,
                // because it is at least as large as the host on both axes.
                this.panel_middle_middle.HorizontalScroll.Value = 0;
                this.panel_middle_middle.VerticalScroll.Value = 0;
                /// Set the Postion
                yb_design_form.Left = 0;
                yb_design_form.Top = 0;
                yb_design_form.SetBounds(0, 0, CurShowScreen_Width, CurShowScreen_Height);
            }

            // The form is added to the host only once, and later calls only move it.
            if (!this.panel_middle_middle.Contains(yb_design_form))
            {
                this.panel_middle_middle.Controls.Add(yb_design_form);
            }
        }

        // Design Form Reset Grid Padding 
        private void YB_FmMain_DesignForm_Set_Center_1(Control yb_design_form)
        {
            // The padded size adds g_yb_designform_left on both sides and g_yb_designform_top
            // above and below. For example, a 1000×400 form with both margins at 20 gives
            // 1040×440. Against an 900×600 host the width overflows and the height fits, so the
            // second branch below is taken.
            int Design_Padding_Width = g_yb_designform_left * 2 + yb_design_form.Width;
            int Design_Padding_Height = g_yb_designform_top * 2 + yb_design_form.Height;

            int CurDesignForm_Width = this.panel_middle_middle.Width;
            int CurDesignForm_Height = this.panel_middle_middle.Height;
            int moveX = 0;
            int moveY = 0;
            // moveX and moveY keep only a negative current offset of the form. They shift the
            // padding panels and form by the same amount, and a form at a non-negative position
            // contributes 0.
            if (yb_design_form.Left < 0)
            {
                moveX = yb_design_form.Left;
            }
            else
            {
                moveX = 0;
            }
            if (yb_design_form.Top < 0)
            {
                moveY = yb_design_form.Top;
            }
            else
            {
                moveY = 0;
            }

            // Both padded dimensions reach or exceed the host, so all four padding panels are
            // placed around the form, shifted by moveX and moveY. Each panel is given a size of
            // g_yb_designform_left by g_yb_designform_top. The form's own position is not changed
            // in this branch.
            if ((Design_Padding_Width >= CurDesignForm_Width) && (Design_Padding_Height >= CurDesignForm_Height))
            {

                g_YB_DesignForm_Left_Panel.Left = moveX;
                g_YB_DesignForm_Left_Panel.Top = moveY + g_yb_designform_top;
                g_YB_DesignForm_Left_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Left_Panel.Height = g_yb_designform_top;

                g_YB_DesignForm_Top_Panel.Left = moveX + g_yb_designform_left;
                g_YB_DesignForm_Top_Panel.Top = moveY;
                g_YB_DesignForm_Top_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Top_Panel.Height = g_yb_designform_top;

                g_YB_DesignForm_Right_Panel.Left = yb_design_form.Width + g_yb_designform_left + moveX;
                g_YB_DesignForm_Right_Panel.Top = moveY + g_yb_designform_top;
                g_YB_DesignForm_Right_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Right_Panel.Height = g_yb_designform_top;

                g_YB_DesignForm_Bottom_Panel.Left = moveX + g_yb_designform_left;
                g_YB_DesignForm_Bottom_Panel.Top = yb_design_form.Height + g_yb_designform_top + moveY;
                g_YB_DesignForm_Bottom_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Bottom_Panel.Height = g_yb_designform_top;

                // Each control is added only if it is not already a child of the host, so repeated
                // calls do not duplicate children.
                if (!this.panel_middle_middle.Contains(yb_design_form))
                {
                    this.panel_middle_middle.Controls.Add(yb_design_form);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Left_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Left_Panel);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Top_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Top_Panel);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Right_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Right_Panel);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Bottom_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Bottom_Panel);
                }
            }
            else if ((Design_Padding_Width >= CurDesignForm_Width) && (Design_Padding_Height < CurDesignForm_Height))
            {
                // The width overflows but the height fits. The form is centred vertically plus
                // moveY and placed right after the left panel horizontally. For example, a host
                // 600 high and a form 400 high give Top 100 + moveY.
                int Top_Point = (this.panel_middle_middle.Height - yb_design_form.Height) / 2;
                /// Set the Postion
                yb_design_form.Top = Top_Point + moveY;
                g_YB_DesignForm_Left_Panel.Left = moveX;
                g_YB_DesignForm_Left_Panel.Top = moveY + g_yb_designform_top;
                g_YB_DesignForm_Left_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Left_Panel.Height = g_yb_designform_top;
                yb_design_form.Left = moveX + g_YB_DesignForm_Left_Panel.Width;
                g_YB_DesignForm_Right_Panel.Left = yb_design_form.Width + g_yb_designform_left + moveX;
                g_YB_DesignForm_Right_Panel.Top = moveY + g_yb_designform_top;
                g_YB_DesignForm_Right_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Right_Panel.Height = g_yb_designform_top;
                if (!this.panel_middle_middle.Contains(yb_design_form))
                {
                    this.panel_middle_middle.Controls.Add(yb_design_form);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Left_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Left_Panel);
                }
                // The top and bottom padding panels are removed in this branch, leaving only the
                // left and right panels beside the form.
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Top_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Top_Panel);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Right_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Right_Panel);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Bottom_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Bottom_Panel);                   
                }

            }
            else if ((Design_Padding_Width < CurDesignForm_Width) && (Design_Padding_Height >= CurDesignForm_Height))
            {
                // The height overflows but the width fits. The top and bottom panels frame the
                // form vertically, and the form's Top follows the top panel. The form is centred
                // horizontally at the end, after the left and right panels are removed.
                int Left_Point = (this.panel_middle_middle.Width - yb_design_form.Width) / 2;
                g_YB_DesignForm_Top_Panel.Left = g_yb_designform_left;
                g_YB_DesignForm_Top_Panel.Top = moveY;
                g_YB_DesignForm_Top_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Top_Panel.Height = g_yb_designform_top;
                yb_design_form.Top = moveY + g_YB_DesignForm_Top_Panel.Height;
                g_YB_DesignForm_Bottom_Panel.Left = g_yb_designform_left;
                g_YB_DesignForm_Bottom_Panel.Top = yb_design_form.Height + g_yb_designform_top + moveY;
                g_YB_DesignForm_Bottom_Panel.Width = g_yb_designform_left;
                g_YB_DesignForm_Bottom_Panel.Height = g_yb_designform_top;
                if (!this.panel_middle_middle.Contains(yb_design_form))
                {
                    this.panel_middle_middle.Controls.Add(yb_design_form);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Left_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Left_Panel);
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Top_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Top_Panel);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Right_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Right_Panel);                    
                }
                if (!this.panel_middle_middle.Contains(g_YB_DesignForm_Bottom_Panel))
                {
                    this.panel_middle_middle.Controls.Add(g_YB_DesignForm_Bottom_Panel);
                }
                // Assigned last, after the panel adds and removes, so the centred left edge is
                // what remains.
                yb_design_form.Left = Left_Point;
            }
            else if ((Design_Padding_Width < CurDesignForm_Width) && (Design_Padding_Height < CurDesignForm_Height))
            {
                // Both padded dimensions fit, so the form is centred on both axes and all four
                // padding panels are taken out of the host. When moveX or moveY is negative, the
                // centred Left or Top is assigned again after the removals.
                int Left_Point = (this.panel_middle_middle.Width - yb_design_form.Width) / 2;
                int Top_Point = (this.panel_middle_middle.Height - yb_design_form.Height) / 2;

                yb_design_form.Left = Left_Point;
                yb_design_form.Top = Top_Point;
                if (!this.panel_middle_middle.Contains(yb_design_form))
                {
                    this.panel_middle_middle.Controls.Add(yb_design_form);
                }
                /// Remove Grid 
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Left_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Left_Panel);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Top_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Top_Panel);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Right_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Right_Panel);
                }
                if (this.panel_middle_middle.Contains(g_YB_DesignForm_Bottom_Panel))
                {
                    this.panel_middle_middle.Controls.Remove(g_YB_DesignForm_Bottom_Panel);
                }
                if (moveX < 0)
                {
                    yb_design_form.Left = Left_Point;
                }
                if (moveY < 0)
                {
                    yb_design_form.Top = Top_Point;
                }
            }
        }

        /// <summary>
        /// Local Method :Design Form Attribute Set
        /// </summary>
        /// <param name="yb_design_form"></param>
        void YB_FmMain_Init_DesignForm_Porperty_Value(
            YBUIDesignControl_v2.YBDesignForm yb_design_form
            )
        {
            // The property object is created once, from the bounds of the first design form passed
            // in. Later calls reuse it and only run the event subscriptions below.
            if (g_YB_DesignForm_Propery == null)
            {
                g_YB_DesignForm_Propery = new YBDesignFormProperty(yb_design_form.Left, yb_design_form.Top, yb_design_form.Width, yb_design_form.Height);
            }
            // Subscribes the form's handlers to the property object's change events. The grid
            // colour and grid visibility handlers appear below.
            g_YB_DesignForm_Propery.YB_BackColor_Changed += g_YB_DesignForm_Propery_YB_BackColor_Changed;
            g_YB_DesignForm_Propery.YB_BackgroundImageVisable_Changed += g_YB_DesignForm_Propery_YB_BackgroundImageVisable_Changed;
            g_YB_DesignForm_Propery.YB_BackgroudImageLayout_Changed += g_YB_DesignForm_Propery_YB_BackgroudImageLayout_Changed;
            g_YB_DesignForm_Propery.YB_GridVisable_Changed += g_YB_DesignForm_Propery_YB_GridVisable_Changed;
            g_YB_DesignForm_Propery.YB_GridColor_Changed += g_YB_DesignForm_Propery_YB_GridColor_Changed;
        }        

        /// <summary>
        /// YBDesignForm Attribute Changed  
        /// </summary>
        /// <param name="e"></param>
        void g_YB_DesignForm_Propery_YB_GridColor_Changed(Color yb_color)
        {
            // Grid colour changes from the property object are forwarded to the current design
            // form. They are ignored while no design form is open.
            if (g_YB_Current_DesignForm != null)
            {
                g_YB_Current_DesignForm.YB_Grid_Color = yb_color;
            }
        }
        void g_YB_DesignForm_Propery_YB_GridVisable_Changed(bool yb_visable)
        {
            // Grid visibility is forwarded the same way and ignored when there is no current
            // design form.
            if (g_YB_Current_DesignForm != null)
            {
                g_YB_Current_DesignForm.YB_Grid_Visible = yb_visable;
            }
        }       
    }
}
