/*
 * Keeps the stacking order of a scene's design controls in step with the program tree, and builds
 * the program tree view at start-up. Eight kinds of design control (picture, video, clock, time,
 * countdown, font, Luar and sensor panels) each carry a YB_Z_Index. One method sends the focused
 * control to the bottom and renumbers the others. A second copies those indices onto the model
 * objects held in the Tags of the scene node's children, and a third restacks the controls from
 * the model values. The tree-view initializer wires the view's events and loads the project's
 * program XML; if that yields no nodes, it writes a default group and screen and loads again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Data;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.Xml;

using YBLog;

using ValneFen.YBProgram;
using YBUIDesignControl_v2;
using YQLedNetServerLib;
using System.Xml.Serialization;
using System.Net.NetworkInformation;//IP地址

using DynamicTypeDescriptor;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class FmMain_v2 : Form,IMessageFilter
    {
        #region 设计界面控件排序
        /// <summary>
        /// Moves the focused design control to the bottom of the stack. It finds the first focused
        /// control of the eight design types and reads its YB_Z_Index. If that index is above 0, it
        /// builds a table from index to control, sets the focused control to 0 and raises each
        /// control that was below it by one. Controls above its old place keep their index.
        /// Example: five controls at 0 to 4 with the focused one at 2 become 1, 2, 0, 3, 4, so the
        /// indices stay unique and still run from 0 to 4.
        /// </summary>
        private void YB_FmMain_DesignCtrl_Seq_Bottom_2(YBDesignForm yb_design_form)
        {
            // Index of the focused control. It is only read once a focused control of a listed
            // type is found; if none is focused, nothing below runs.
            int yb_current_z_order = 0;

            // Holds each control's index while the lookup table is filled.
            int yb_z_order = 0;

            Control yb_current_control;

            // Only direct children of the design form are searched. The break at the end of the
            // focused branch means at most one control is handled per call.
            foreach (Control yb_control in yb_design_form.Controls)
            {
                if (yb_control is YBDesignCtrlPicture || yb_control is YBDesignCtrlVideo || yb_control is YBDesignCtrlClockPanel || yb_control is YBDesignCtrlTimePanel || yb_control is YBDesignCountDownPanel || yb_control is YBDesignCtrlFontPanel || yb_control is YBDesignCtrlLuarPanel || yb_control is YBDesignCtrlSensorPanel)
                {
                    // Only the focused control triggers a reorder. Every other listed control is
                    // picked up by the inner loop instead.
                    if (yb_control.Focused)
                    {
                        // The branch order follows the type test above, so exactly one branch
                        // assigns the focused control's index.
                        if (yb_control is YBDesignCtrlPicture)
                        {
                            yb_current_z_order = ((YBDesignCtrlPicture)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlVideo)
                        {
                            yb_current_z_order = ((YBDesignCtrlVideo)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlClockPanel)
                        {
                            yb_current_z_order = ((YBDesignCtrlClockPanel)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlTimePanel)
                        {
                            yb_current_z_order = ((YBDesignCtrlTimePanel)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCountDownPanel)
                        {
                            yb_current_z_order = ((YBDesignCountDownPanel)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlFontPanel)
                        {
                            yb_current_z_order = ((YBDesignCtrlFontPanel)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlLuarPanel)
                        {
                            yb_current_z_order = ((YBDesignCtrlLuarPanel)yb_control).YB_Z_Index;
                        }
                        else if (yb_control is YBDesignCtrlSensorPanel)
                        {
                            yb_current_z_order = ((YBDesignCtrlSensorPanel)yb_control).YB_Z_Index;
                        }

                        // An index of 0 means the control is already at the bottom, so there is
                        // nothing to move. A negative index also ends the call here without
                        // changes.
                        if (yb_current_z_order <= 0)
                        {
                            return;
                        }

                        // Maps each control's current index to the control. Hashtable.Add throws
                        // ArgumentException when two controls share an index, so the indices must
                        // be unique before this runs.
                        Hashtable yb_hash_control = new Hashtable();

                        //填充集合
                        foreach (Control yb_ctrl in yb_design_form.Controls)
                        {
                            // The same eight types as the outer test are collected, including the
                            // focused control itself, so the table covers every control that takes
                            // part in the renumbering.
                            if (yb_ctrl is YBDesignCtrlPicture || yb_ctrl is YBDesignCtrlVideo || yb_ctrl is YBDesignCtrlClockPanel || yb_ctrl is YBDesignCtrlTimePanel || yb_ctrl is YBDesignCountDownPanel || yb_ctrl is YBDesignCtrlFontPanel || yb_ctrl is YBDesignCtrlLuarPanel || yb_ctrl is YBDesignCtrlSensorPanel)
                            {
                                if (yb_ctrl is YBDesignCtrlPicture)
                                {
                                    yb_z_order = ((YBDesignCtrlPicture)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlVideo)
                                {
                                    yb_z_order = ((YBDesignCtrlVideo)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlClockPanel)
                                {
                                    yb_z_order = ((YBDesignCtrlClockPanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlTimePanel)
                                {
                                    yb_z_order = ((YBDesignCtrlTimePanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCountDownPanel)
                                {
                                    yb_z_order = ((YBDesignCountDownPanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlFontPanel)
                                {
                                    yb_z_order = ((YBDesignCtrlFontPanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlLuarPanel)
                                {
                                    yb_z_order = ((YBDesignCtrlLuarPanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                                else if (yb_ctrl is YBDesignCtrlSensorPanel)
                                {
                                    yb_z_order = ((YBDesignCtrlSensorPanel)yb_ctrl).YB_Z_Index;

                                    yb_hash_control.Add(yb_z_order, yb_ctrl);
                                }
                            }
                        }

                        int i = 0;

                        // Visits keys 0 to Count-1 in order, so the indices are expected to form
                        // an unbroken run from 0. A control whose index is Count or more is never
                        // visited and keeps its value.
                        for (i = 0; i <= yb_hash_control.Count - 1; i++)
                        {
                            yb_current_control = (Control)yb_hash_control[i];

                            // The focused control gets index 0. SendToBack also moves it behind
                            // its siblings in the form's own control order, so the visible
                            // stacking matches the new index.
                            if (i == yb_current_z_order)
                            {
                                if (yb_current_control is YBDesignCtrlPicture)
                                {
                                    ((YBDesignCtrlPicture)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlVideo)
                                {
                                    ((YBDesignCtrlVideo)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlClockPanel)
                                {
                                    ((YBDesignCtrlClockPanel)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlTimePanel)
                                {
                                    ((YBDesignCtrlTimePanel)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCountDownPanel)
                                {
                                    ((YBDesignCountDownPanel)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlFontPanel)
                                {
                                    ((YBDesignCtrlFontPanel)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlLuarPanel)
                                {
                                    ((YBDesignCtrlLuarPanel)yb_current_control).YB_Z_Index = 0;
                                }
                                else if (yb_current_control is YBDesignCtrlSensorPanel)
                                {
                                    ((YBDesignCtrlSensorPanel)yb_current_control).YB_Z_Index = 0;
                                }

                                yb_current_control.SendToBack();
                            }
                            else if (i < yb_current_z_order)
                            {
                                // A control below the focused one moves up by one to fill the
                                // place the focused control left. With the focused control at 3,
                                // the controls at 0, 1 and 2 become 1, 2 and 3.
                                if (yb_current_control is YBDesignCtrlPicture)
                                {
                                    ((YBDesignCtrlPicture)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlVideo)
                                {
                                    ((YBDesignCtrlVideo)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlClockPanel)
                                {
                                    ((YBDesignCtrlClockPanel)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlTimePanel)
                                {
                                    ((YBDesignCtrlTimePanel)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCountDownPanel)
                                {
                                    ((YBDesignCountDownPanel)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlFontPanel)
                                {
                                    ((YBDesignCtrlFontPanel)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlLuarPanel)
                                {
                                    ((YBDesignCtrlLuarPanel)yb_current_control).YB_Z_Index += 1;
                                }
                                else if (yb_current_control is YBDesignCtrlSensorPanel)
                                {
                                    ((YBDesignCtrlSensorPanel)yb_current_control).YB_Z_Index += 1;
                                }
                            }
                        }

                        // Ends the outer scan after the first focused control, because the indices
                        // have just changed and the table is no longer current.
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Copies each design control's current YB_Z_Index onto the model object stored in the Tag
        /// of the matching child of the scene node. Controls and models are paired by csGuid. Only
        /// direct children are visited, and a child whose Tag is none of the eight model types is
        /// left unchanged.
        /// </summary>
        private void YB_FmMain_Set_Customer_Panel_Seq(TreeNode yb_scene_node)
        {
            int i = 0;

            // The count is read once before the loop. This is sound because the loop only writes
            // fields and never adds or removes nodes.
            int yb_current_node_count = yb_scene_node.Nodes.Count;

            for (i = 0; i < yb_current_node_count; i++)
            {
                //获取场景信息
                object yb_node_info = yb_scene_node.Nodes[i].Tag;

                if (yb_node_info is YBPicture)
                {
                    YBPicture yb_temp_picture = (YBPicture)yb_node_info;

                    // The helper finds the design control that shares this model's csGuid. The
                    // read below expects such a control to exist for every model in the scene.
                    YBDesignCtrlPicture yb_design_control = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(yb_temp_picture.csGuid);

                    // The index is narrowed to ushort to fit the model's field.
                    yb_temp_picture.z_order = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBVideo)
                {
                    YBVideo yb_temp_video = (YBVideo)yb_node_info;

                    YBDesignCtrlVideo yb_design_control = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_temp_video.csGuid);

                    yb_temp_video.z_order = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBClockPanel)
                {
                    YBClockPanel yb_temp_yb_clock_panel = (YBClockPanel)yb_node_info;

                    YBDesignCtrlClockPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(yb_temp_yb_clock_panel.csGuid);

                    yb_temp_yb_clock_panel.z_order = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBTimePanel)
                {
                    YBTimePanel yb_temp_yb_time_panel = (YBTimePanel)yb_node_info;

                    YBDesignCtrlTimePanel yb_design_control = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_temp_yb_time_panel.csGuid);

                    // Time, countdown and font panels keep the value in a field named z_index; the
                    // other five types use z_order.
                    yb_temp_yb_time_panel.z_index = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBCountDownPanel)
                {
                    YBCountDownPanel yb_temp_yb_countdown_panel = (YBCountDownPanel)yb_node_info;

                    YBDesignCountDownPanel yb_design_control = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_temp_yb_countdown_panel.csGuid);

                    yb_temp_yb_countdown_panel.z_index = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBFontPanel)
                {
                    YBFontPanel yb_temp_yb_font_panel = (YBFontPanel)yb_node_info;

                    YBDesignCtrlFontPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_temp_yb_font_panel.csGuid);

                    yb_temp_yb_font_panel.z_index = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBLuarPanel)

                {
                    YBLuarPanel yb_temp_luar_panel = (YBLuarPanel)yb_node_info;

                    YBDesignCtrlLuarPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(yb_temp_luar_panel.csGuid);

                    yb_temp_luar_panel.z_order = (ushort)yb_design_control.YB_Z_Index;
                }
                else if (yb_node_info is YBSensorPanel)

                {
                    YBSensorPanel yb_temp_sensor_panel = (YBSensorPanel)yb_node_info;

                    YBDesignCtrlSensorPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_temp_sensor_panel.csGuid);

                    yb_temp_sensor_panel.z_order = (ushort)yb_design_control.YB_Z_Index;
                }
            }
        }
        /// <summary>
        /// 初始化自定义面板
        /// </summary>
        /// <param name="yb_scene_node">场景节点</param>
        private void YB_FmMain_Init_Customer_Panel_Seq(TreeNode yb_scene_node)
        {
            // Maps each model's saved stacking value to its design control. This is the reverse of
            // YB_FmMain_Set_Customer_Panel_Seq: here the tree's values decide the order of the
            // controls on the form.
            Hashtable yb_control_hashtable = new Hashtable();

            int i = 0;

            // Only direct children of the scene node are visited. Children whose Tag is not one of
            // the eight model types add nothing to the table.
            int yb_current_node_count = yb_scene_node.Nodes.Count;

            for (i = 0; i < yb_current_node_count; i++)
            {
                //获取场景信息
                object yb_node_info = yb_scene_node.Nodes[i].Tag;

                if (yb_node_info is YBPicture)
                {
                    YBPicture yb_temp_picture = (YBPicture)yb_node_info;

                    YBDesignCtrlPicture yb_design_control = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(yb_temp_picture.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_picture.z_order, yb_design_control);

                }
                else if (yb_node_info is YBVideo)
                {
                    YBVideo yb_temp_video = (YBVideo)yb_node_info;

                    YBDesignCtrlVideo yb_design_control = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_temp_video.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_video.z_order, yb_design_control);

                }
                else if (yb_node_info is YBClockPanel)
                {
                    YBClockPanel yb_temp_yb_clock_panel = (YBClockPanel)yb_node_info;

                    YBDesignCtrlClockPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(yb_temp_yb_clock_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_yb_clock_panel.z_order, yb_design_control);

                }
                else if (yb_node_info is YBTimePanel)
                {
                    YBTimePanel yb_temp_yb_time_panel = (YBTimePanel)yb_node_info;

                    YBDesignCtrlTimePanel yb_design_control = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_temp_yb_time_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_yb_time_panel.z_index, yb_design_control);

                }
                else if (yb_node_info is YBCountDownPanel)
                {
                    YBCountDownPanel yb_temp_yb_countdown_panel = (YBCountDownPanel)yb_node_info;

                    YBDesignCountDownPanel yb_design_control = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_temp_yb_countdown_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_yb_countdown_panel.z_index, yb_design_control);

                }
                else if (yb_node_info is YBLuarPanel)

                {
                    YBLuarPanel yb_temp_luar_panel = (YBLuarPanel)yb_node_info;

                    YBDesignCtrlLuarPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(yb_temp_luar_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_luar_panel.z_order, yb_design_control);

                }
                else if (yb_node_info is YBSensorPanel)

                {
                    YBSensorPanel yb_temp_sensor_panel = (YBSensorPanel)yb_node_info;

                    YBDesignCtrlSensorPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_temp_sensor_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_sensor_panel.z_order, yb_design_control);

                }
                else if (yb_node_info is YBFontPanel)
                {
                    YBFontPanel yb_temp_yb_font_panel = (YBFontPanel)yb_node_info;

                    YBDesignCtrlFontPanel yb_design_control = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_temp_yb_font_panel.csGuid);

                    //将所有背景控件加入集合
                    yb_control_hashtable.Add(yb_temp_yb_font_panel.z_index, yb_design_control);
                }
            }
            
            // Brings controls to the front in ascending key order, so each one lands above all
            // that came before. With keys 0, 1 and 2, the control at 2 ends on top and the one at
            // 0 at the bottom. Only keys 0 to Count-1 are visited, so the saved values are
            // expected to start at 0 with no gaps.
            for (i = 0; i <= yb_control_hashtable.Count - 1; i++)
            {
                Control yb_current_control_bg = (Control)yb_control_hashtable[i];

                yb_current_control_bg.BringToFront();
            }
        }

        #endregion

        #region 初始化树形界面

        /// <summary>
        /// Builds the program tree inside the left panel, sets the project path and loads the
        /// project's program XML into the tree. If the tree is still empty after that, it saves a
        /// default group with one screen to the program file and loads the file again. Otherwise it
        /// reads the network server details from the existing file.
        /// </summary>
        void YB_FmMain_Init_Program_TreeView()
        {
            if (g_YB_Program_TreeView == null)
            {
                g_YB_Program_TreeView = new TreeView();
            }

            // Dock Fill sizes the tree to its panel. HideSelection false keeps the selected node
            // highlighted when the tree loses focus.
            g_YB_Program_TreeView.Dock = DockStyle.Fill;
            g_YB_Program_TreeView.CheckBoxes = false;
            // AllowDrop must be true for the DragEnter and DragDrop handlers wired below to
            // receive drops on the tree.
            g_YB_Program_TreeView.AllowDrop = true;
            g_YB_Program_TreeView.HideSelection = false;

            // One image list supplies both the node images and the state images.
            g_YB_Program_TreeView.ImageList = this.imageList_lockico;
            g_YB_Program_TreeView.StateImageList = this.imageList_lockico;

            g_YB_Program_TreeView.MouseClick += new MouseEventHandler(g_YB_Program_TreeView_MouseClick);
            g_YB_Program_TreeView.ItemDrag += new ItemDragEventHandler(g_YB_Program_TreeView_ItemDrag);
            g_YB_Program_TreeView.DragEnter += new DragEventHandler(g_YB_Program_TreeView_DragEnter);
            g_YB_Program_TreeView.DragDrop += new DragEventHandler(g_YB_Program_TreeView_DragDrop);
            g_YB_Program_TreeView.MouseDown += new MouseEventHandler(g_YB_Program_TreeView_MouseDown);
            g_YB_Program_TreeView.AfterSelect += new TreeViewEventHandler(g_YB_Program_TreeView_AfterSelect);
            g_YB_Program_TreeView.AfterCheck += new TreeViewEventHandler(g_YB_Program_TreeView_AfterCheck);
            // Key presses in the tree go to FmMain_v2_KeyDown rather than to a tree-specific
            // handler.
            g_YB_Program_TreeView.KeyDown += FmMain_v2_KeyDown;

            // Making the tree a child of panel_Left_Body is what lets the Fill docking set above
            // take effect.
            panel_Left_Body.Controls.Add(g_YB_Program_TreeView);

            // An unset or empty ProjectName falls back to prj_1. Both cases go through the same
            // path setter before any project file is read.
            if (g_YB_AppSoft_Config_Settings.ProjectName == null || g_YB_AppSoft_Config_Settings.ProjectName == "")
            {
                FmMain_Set_Project_Path("prj_1");
            }
            else
            {
                FmMain_Set_Project_Path(g_YB_AppSoft_Config_Settings.ProjectName);
            }

            // A new document is passed by ref so the loader can assign it. The same variable goes
            // to the second load after a default project is created.
            XmlDocument g_undo_redo_xml = new XmlDocument();

            YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref g_undo_redo_xml);

            // Stores the device list in the shared GobalData field and keeps the same reference in
            // m_device_list_xml. It must be loaded before the empty-tree branch, which reads the
            // default device entry from m_device_list_xml.
            GobalData.g_device_list_xml = YBDeviceListXmlTools.Open_Device_List_XML(GobalData.gdata_yb_appsoft_device_list_xml_path);

            this.m_device_list_xml = GobalData.g_device_list_xml;

            if (g_YB_Program_TreeView.Nodes.Count == 0)
            {
                // Starts null; Init_Group_Screen_XML builds the document through its ref
                // parameter.
                XmlDocument g_scene_xml = null;

                //! 组节点
                YBGroup g_Group = new YBGroup();
                // The group is created checked (1) and unlocked (0) with a new GUID. The screen
                // stores that GUID and name to record its parent group.
                g_Group.soft_name = YB_FmMain_Get_Group_Name();
                g_Group.soft_checked = 1;
                g_Group.soft_locked = 0;
                g_Group.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                //! 屏节点
                int yb_res_scan_res = 0;

                int yb_res_scan_index = 0;

                // Returns the device list's default device element. The two ref values it fills
                // are not used again in this method.
                XmlElement yb_xml_res_scan_def = YBDeviceListXmlTools.Get_device_list_Def_Device(m_device_list_xml, ref yb_res_scan_res, ref yb_res_scan_index);

                YBScreen g_Screen = new YBScreen();
                // The screen name is the localized text for Screen followed by -1, naming the
                // first screen of a new project.
                String g_Scene_Name = GobalData.allcatalog.GetString("Screen") + "-1";
                g_Screen.group_csGuid = g_Group.csGuid;
                g_Screen.group_name = g_Group.soft_name;
                g_Screen.soft_name = g_Scene_Name;
                g_Screen.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                //! 服务器相关信息
                g_Screen.server_ip = GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP;
                // Server port comes from the app config settings, and DDNS from the shared
                // default, which is called with a null argument.
                g_Screen.server_port = GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
                g_Screen.ddns = GobalData.Get_Default_DDNS(null);

                g_Screen.soft_checked = 1;
                g_Screen.soft_locked = 0;

                // The back color setting is a color name. It is turned into a Color and then into
                // a hex string for storage.
                g_Screen.soft_backcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(System.Drawing.Color.FromName(g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor));
                g_Screen.soft_backimage_visable = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible;

                g_Screen.soft_grid_color = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Color;
                g_Screen.soft_grid_visable = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Visable;

                g_Screen.soft_Left = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
                g_Screen.soft_top = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;

                // Device type, width, height, receiver support and the scan value are read as
                // integer text from the default device element. Convert.ToInt32 throws
                // FormatException if any of them is not numeric.
                g_Screen.device_type = Convert.ToInt32(yb_xml_res_scan_def.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);


                g_Screen.soft_width = Convert.ToInt32(yb_xml_res_scan_def.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_width).InnerText);
                g_Screen.soft_height = Convert.ToInt32(yb_xml_res_scan_def.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_height).InnerText);
                g_Screen.soft_fix_to_window = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize;
                // Receiver support counts only when the value is exactly 1. Any other number,
                // including 2, leaves breceivecard false.
                if (Convert.ToInt32(yb_xml_res_scan_def.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                {
                    g_Screen.breceivecard = true;
                }
                else
                {
                    g_Screen.breceivecard = false;
                }

                g_Screen.scan_yq = Convert.ToInt32(yb_xml_res_scan_def.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);

                // Each screen gets its own scan file and receiving-card file in the resource scan
                // folder, named by its GUID. For a GUID g, the names are g_scan.xml and
                // g_receivecard.xml, so files never clash between screens.
                string yb_current_screen_scan_xml_file_name = this.g_yb_appsoft_project_program_resource_scan_path + "\\" + g_Screen.csGuid + "_scan.xml";
                g_Screen.scan_path = yb_current_screen_scan_xml_file_name;

                string yb_current_screen_receivecard_xml_file_name = this.g_yb_appsoft_project_program_resource_scan_path + "\\" + g_Screen.csGuid + "_receivecard.xml";
                g_Screen.receivecard_path = yb_current_screen_receivecard_xml_file_name;

                // Builds the group-and-screen document in memory. The next line writes it to the
                // program file, and the tree is then reloaded from that file so the new nodes
                // appear.
                YBScreenXmlTools.Init_Group_Screen_XML(ref g_scene_xml, g_Group, g_Screen, this.g_yb_appsoft_project_program_resource_scan_path);

                YBScreenXmlTools.Save_Xml_SaveFile(g_scene_xml, g_yb_appsoft_project_program_soft_xml_file);

                YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref g_undo_redo_xml);
            }
            else
            {
                // When the tree already has nodes, the network server details are read from the
                // existing program file instead of being set from config.
                YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
            }
        }

        private void g_YB_Program_TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Runs on each selection change in the tree. It first closes the volume form, then
        /// processes the newly selected node.
        /// </summary>
        private void g_YB_Program_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                YB_FmMain_Close_SetVolume_Form();

                //! 选中节点
                YB_FmMain_Program_TreeView_SelectedNode_Ver2();
            }
            catch (Exception ex)
            {
                // Any exception from either call is logged with its message only and is not
                // rethrown. The selection itself stays changed even if that follow-up work fails.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "g_YB_Program_TreeView_AfterSelect", ex.Message);
            }
        }
        #endregion
    }
}
