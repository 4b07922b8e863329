/*
 * Handles the design surface's toolbar actions and keeps the stored layout in step with what the
 * user sees. Size and position edits made on a zoomed view are divided back by the program's or
 * scene's zoom factor, then written into that program's or scene's control info. The lock and
 * unlock buttons toggle as a pair. Four reorder actions (up, down, top, bottom) each exist for
 * level-3 and level-4 tree nodes. Each one focuses the node's design control, reorders, lifts
 * labels above everything, resyncs the panel sequence and marks the program unsaved.
 * YB_FmMain_DesignCtrl_Seq_Up shows the stacking model: a control's YB_Z_Index is its slot in the
 * stack.
 */
using GNU.Gettext.WinForms;
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValneFen.YBProgram;
using ValneFen.Scene;
using YBLog;
using YBUIDesignControl_v2;
using YQLedNetServerLib;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Only a level-2 node is handled, and its Tag must be a YBProgram or the cast throws
        /// InvalidCastException. Any other level, or a zoom factor of exactly 1, leaves the stored
        /// control info untouched.
        /// </summary>
        private void YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(TreeNode yb_selected_node, Control yb_control, int yb_x, int yb_y, int yb_width, int yb_height)
        {
            if (yb_selected_node.Level == 2)
            {
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)(yb_selected_node.Tag);
                if (yb_program.zoom_times != 1)
                {
                    YB_Design_Ctrl_Info yb_dc = YB_FmMain_Get_CtrlInfo_From_SceneInfo(yb_program.csGuid, yb_control); // 以下4行：UI界面的大小已按倍数缩放，向show_control中修改时，需要除上倍数
                    // Each value is divided by the zoom factor and truncated by the int casts. At
                    // zoom 2, an on-screen left of 101 is stored as 50 and a width of 300 as 150.
                    double yb_x1 = yb_x / yb_program.zoom_times;
                    double yb_x2 = yb_y / yb_program.zoom_times;
                    double yb_x3 = yb_width / yb_program.zoom_times;
                    double yb_x4 = yb_height / yb_program.zoom_times;
                    yb_dc.YB_Left = (int)yb_x1;
                    yb_dc.YB_Top = (int)yb_x2;
                    yb_dc.YB_Width = (int)yb_x3;
                    yb_dc.YB_Height = (int)yb_x4;
                    // The modified info is written back under the same program csGuid and control
                    // it was read from, so the stored copy now holds unzoomed coordinates.
                    YB_FmMain_Update_CtrlInfo_In_SceneInfo(yb_program.csGuid, yb_control, yb_dc);
                }
            }
        }

        /// <summary>
        /// Same conversion as the level-2 version, but for a level-3 node whose Tag is a YBScene,
        /// using the scene's own zoom factor and csGuid.
        /// </summary>
        private void YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location_1(TreeNode yb_selected_node, Control yb_control, int yb_x, int yb_y, int yb_width, int yb_height)
        {
            if (yb_selected_node.Level == 3)
            {
                YBScene yb_scene = (YBScene)(yb_selected_node.Tag);
                if (yb_scene.zoom_times != 1)
                {
                    YB_Design_Ctrl_Info yb_dc = YB_FmMain_Get_CtrlInfo_From_SceneInfo(yb_scene.csGuid, yb_control); // 以下4行：UI界面的大小已按倍数缩放，向show_control中修改时，需要除上倍数
                    double yb_x1 = yb_x / yb_scene.zoom_times;
                    double yb_x2 = yb_y / yb_scene.zoom_times;
                    double yb_x3 = yb_width / yb_scene.zoom_times;
                    double yb_x4 = yb_height / yb_scene.zoom_times;
                    yb_dc.YB_Left = (int)yb_x1;
                    yb_dc.YB_Top = (int)yb_x2;
                    yb_dc.YB_Width = (int)yb_x3;
                    yb_dc.YB_Height = (int)yb_x4;
                    YB_FmMain_Update_CtrlInfo_In_SceneInfo(yb_scene.csGuid, yb_control, yb_dc);
                }
            }
        }

        // 设计界面上的锁定与解锁释放控件 添加于 2013-08-19
        private void toolStripBtn_lock_Click(object sender, EventArgs e)
        {
            // Enabling Unlock before locking and disabling Lock afterwards leaves only Unlock
            // clickable once the design form is locked.
            toolStripBtn_Unlock.Enabled = true;
            YB_FmMain_Lock_UI_DesignForm(true);
            toolStripBtn_lock.Enabled = false;
        }

        private void toolStripBtn_Unlock_Click(object sender, EventArgs e)
        {
            // Mirror of the lock handler: after unlocking, only Lock is clickable.
            toolStripBtn_lock.Enabled = true;
            YB_FmMain_Lock_UI_DesignForm(false);
            toolStripBtn_Unlock.Enabled = false;
        }

        private void toolStripBtn_Seq_Up_Click(object sender, EventArgs e) // 添加于2013-10-30 上一层
        {
            try
            {
                // The selected node must sit at level 3. Any other selection, including no
                // selection, only shows the warning.
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 3))
                {
                    // Focus moves to the node's design control before reordering.
                    // YB_FmMain_DesignCtrl_Seq_Up below picks its target the same way, by Focused,
                    // so the tree selection decides which control is moved.
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Up_2(g_YB_Current_DesignForm);
                    // Reordering can push Label controls behind design controls, so labels are
                    // brought back to the front after every move.
                    YB_FmMain_Label_BringToFront();
                    // Given the parent node, which holds all the sibling panels whose order just
                    // changed.
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);

                    // Clearing the saved flag and notifying with the parent node marks the owning
                    // program as changed.
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                // Any exception, such as a failed Tag cast or lookup inside the helpers, is logged
                // by message only. Steps already done before the throw are not undone.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Up_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Level-4 variant of the Up handler. The selected panel's parent is a scene node, its Tag
        /// cast to YBScene, and the grandparent is the program node that holds that scene.
        /// </summary>
        private void toolStripBtn_Seq_Up_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 4))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Up_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);
                    // Only the level-4 path pushes the scene into the program node's Tag. It comes
                    // after the reorder and sequence steps, so the scene it passes already
                    // reflects the new order.
                    YB_FmMain_Update_ProgramNode_Tag_UpdateScene(yb_node.Parent.Parent, (YBScene)(yb_node.Parent.Tag));
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                // The log entry reuses the level-3 handler's name, so entries from both Up
                // handlers look alike in the log.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Up_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Same steps as the level-3 Up handler, but calls the Down reorder. The selected node must
        /// be at level 3.
        /// </summary>
        private void toolStripBtn_Seq_Down_Click(object sender, EventArgs e) // 添加于2013-10-30 下一层
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 3))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Down_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Down_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Level-4 Down handler: same steps as the level-4 Up handler, including storing the parent
        /// scene into the program node's Tag.
        /// </summary>
        private void toolStripBtn_Seq_Down_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 4))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Down_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);
                    YB_FmMain_Update_ProgramNode_Tag_UpdateScene(yb_node.Parent.Parent, (YBScene)(yb_node.Parent.Tag));
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                // Logged under the level-3 handler's name, like the other level-4 handlers.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Down_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Same steps as the level-3 Up handler, but calls the Top reorder.
        /// </summary>
        private void toolStripBtn_Seq_Top_Click(object sender, EventArgs e) // 添加于2013-10-30 置顶
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 3))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Top_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Level-4 Top handler, following the same sequence as the other level-4 reorder handlers.
        /// </summary>
        private void toolStripBtn_Seq_Top_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 4))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);
                    YB_FmMain_Update_ProgramNode_Tag_UpdateScene(yb_node.Parent.Parent, (YBScene)(yb_node.Parent.Tag));
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Top_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Same steps as the level-3 Up handler, but calls the Bottom reorder.
        /// </summary>
        private void toolStripBtn_Seq_Bottom_Click(object sender, EventArgs e) // 添加于2013-10-30 置底
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 3))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Bottom_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Bottom_Click", yb_exp.Message);
            }
        }

        /// <summary>
        /// Level-4 Bottom handler, following the same sequence as the other level-4 reorder
        /// handlers.
        /// </summary>
        private void toolStripBtn_Seq_Bottom_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode yb_node = g_YB_Program_TreeView.SelectedNode;
                if ((yb_node != null) && (yb_node.Level == 4))
                {
                    YB_FmMain_Set_Panel_Focus(yb_node);
                    YB_FmMain_DesignCtrl_Seq_Bottom_2(g_YB_Current_DesignForm);
                    YB_FmMain_Label_BringToFront();
                    YB_FmMain_Set_Customer_Panel_Seq(yb_node.Parent);
                    YB_FmMain_Update_ProgramNode_Tag_UpdateScene(yb_node.Parent.Parent, (YBScene)(yb_node.Parent.Tag));
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_node.Parent);
                }
                else
                {
                    MessageBox.Show("Please select a panel !");
                }
            }
            catch (System.Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Seq_Bottom_Click", yb_exp.Message);
            }
        }

        private void YB_FmMain_Set_Panel_Focus(TreeNode yb_panel_node)//添加于2013-10-30 将界面上相应YBDesignCtrlPicture或YBDesignCtrlVideo,YBDesignCtrlClockPanel控件的Focus置true 
        {
            // Dispatches on the node's Tag type and handles seven panel model types. A Tag of any
            // other type leaves focus unchanged.
            if (yb_panel_node.Tag is YBPicture)
            {
                YBPicture yb_picture = (YBPicture)(yb_panel_node.Tag);
                // The design control is found by the model's csGuid. A null result would make the
                // Focused check throw, which the calling click handlers catch and log.
                YBDesignCtrlPicture yb_designctrlpicture = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(yb_picture.csGuid);
                // Focus() is called only when the control does not already hold focus. Every
                // branch below follows this same lookup-then-focus pattern.
                if (!yb_designctrlpicture.Focused)
                {
                    yb_designctrlpicture.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBVideo)
            {
                YBVideo yb_video = (YBVideo)(yb_panel_node.Tag);
                YBDesignCtrlVideo yb_designctrlvideo = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_video.csGuid);
                if (!yb_designctrlvideo.Focused)
                {
                    yb_designctrlvideo.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBClockPanel)
            {
                YBClockPanel yb_clockpanel = (YBClockPanel)(yb_panel_node.Tag);
                YBDesignCtrlClockPanel yb_designctrlclockpanel = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(yb_clockpanel.csGuid);
                if (!yb_designctrlclockpanel.Focused)
                {
                    yb_designctrlclockpanel.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBTimePanel)
            {
                YBTimePanel yb_timepanel = (YBTimePanel)(yb_panel_node.Tag);
                YBDesignCtrlTimePanel yb_designctrltimepanel = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_timepanel.csGuid);
                if (!yb_designctrltimepanel.Focused)
                {
                    yb_designctrltimepanel.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBLuarPanel)
            {
                YBLuarPanel yb_luarpanel = (YBLuarPanel)(yb_panel_node.Tag);
                YBDesignCtrlLuarPanel yb_designctrlluarpanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(yb_luarpanel.csGuid);
                if (!yb_designctrlluarpanel.Focused)
                {
                    yb_designctrlluarpanel.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBCountDownPanel)
            {
                YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)(yb_panel_node.Tag);
                YBDesignCountDownPanel yb_designctrlcountdownpanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdownpanel.csGuid);
                if (!yb_designctrlcountdownpanel.Focused)
                {
                    yb_designctrlcountdownpanel.Focus();
                }
            }
            else if (yb_panel_node.Tag is YBFontPanel)
            {
                YBFontPanel yb_fontpanel = (YBFontPanel)(yb_panel_node.Tag);
                YBDesignCtrlFontPanel yb_designctrlfontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                if (!yb_designctrlfontpanel.Focused)
                {
                    yb_designctrlfontpanel.Focus();
                }
            }
        }

        /// <summary>
        /// Brings every Label that is a direct child of the current design form to the front, and
        /// does nothing when no design form is open. Labels nested inside other controls are not
        /// reached.
        /// </summary>
        private void YB_FmMain_Label_BringToFront()
        {
            if (g_YB_Current_DesignForm != null)
            {
                foreach (Control yb_ctrl in g_YB_Current_DesignForm.Controls)
                {
                    if (yb_ctrl is Label)
                    {
                        yb_ctrl.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the focused design control one slot toward the front by swapping YB_Z_Index with
        /// the control one index lower. Index 0 ends frontmost among the controls it restacks. With
        /// no focused control, nothing changes.
        /// </summary>
        private void YB_FmMain_DesignCtrl_Seq_Up(YBDesignForm yb_design_form)
        {
            int yb_current_zindex = 0;
            int yb_zindex = 0;
            Control yb_control;

            Control yb_focus = null;

            foreach (Control yb_ctrl in yb_design_form.Controls)
            {
                // Only these six design control types take part in stacking. Labels and any other
                // children are skipped both here and when the index map is built.
                if ((yb_ctrl is YBDesignCtrlPicture) || (yb_ctrl is YBDesignCtrlVideo) || (yb_ctrl is YBDesignCtrlClockPanel) || (yb_ctrl is YBDesignCtrlTimePanel) || (yb_ctrl is YBDesignCountDownPanel) || (yb_ctrl is YBDesignCtrlFontPanel))
                {
                    if (yb_ctrl.Focused)
                    {
                        yb_focus = yb_ctrl;
                        if (yb_ctrl is YBDesignCtrlPicture)
                        {
                            yb_current_zindex = ((YBDesignCtrlPicture)yb_ctrl).YB_Z_Index;
                        }
                        else if (yb_ctrl is YBDesignCtrlVideo)
                        {
                            yb_current_zindex = ((YBDesignCtrlVideo)yb_ctrl).YB_Z_Index;
                        }
                        else if (yb_ctrl is YBDesignCtrlClockPanel)
                        {
                            yb_current_zindex = ((YBDesignCtrlClockPanel)yb_ctrl).YB_Z_Index;
                        }
                        else if (yb_ctrl is YBDesignCtrlTimePanel)
                        {
                            yb_current_zindex = ((YBDesignCtrlTimePanel)yb_ctrl).YB_Z_Index;
                        }
                        else if (yb_ctrl is YBDesignCountDownPanel)
                        {
                            yb_current_zindex = ((YBDesignCountDownPanel)yb_ctrl).YB_Z_Index;
                        }
                        else if (yb_ctrl is YBDesignCtrlFontPanel)
                        {
                            yb_current_zindex = ((YBDesignCtrlFontPanel)yb_ctrl).YB_Z_Index;
                        }
                        // A control already at index 0 has no slot in front of it, so nothing
                        // changes for it.
                        if (yb_current_zindex > 0)
                        {
                            // Maps each YB_Z_Index to its control. Hashtable.Add throws
                            // ArgumentException if two controls share an index, so indices must be
                            // unique.
                            Hashtable yb_hst = new Hashtable();
                            
                            foreach (Control yb_ctrl1 in yb_design_form.Controls)
                            {
                                if ((yb_ctrl1 is YBDesignCtrlPicture) || (yb_ctrl1 is YBDesignCtrlVideo) || (yb_ctrl1 is YBDesignCtrlClockPanel) || (yb_ctrl1 is YBDesignCtrlTimePanel) || (yb_ctrl1 is YBDesignCountDownPanel) || (yb_ctrl1 is YBDesignCtrlFontPanel))
                                {
                                    if (yb_ctrl1 is YBDesignCtrlPicture)
                                    {
                                        yb_zindex = ((YBDesignCtrlPicture)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                    else if (yb_ctrl1 is YBDesignCtrlVideo)
                                    {
                                        yb_zindex = ((YBDesignCtrlVideo)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                    else if (yb_ctrl1 is YBDesignCtrlClockPanel)
                                    {
                                        yb_zindex = ((YBDesignCtrlClockPanel)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                    else if (yb_ctrl1 is YBDesignCtrlTimePanel)
                                    {
                                        yb_zindex = ((YBDesignCtrlTimePanel)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                    else if (yb_ctrl1 is YBDesignCountDownPanel)
                                    {
                                        yb_zindex = ((YBDesignCountDownPanel)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                    else if (yb_ctrl1 is YBDesignCtrlFontPanel)
                                    {
                                        yb_zindex = ((YBDesignCtrlFontPanel)yb_ctrl1).YB_Z_Index;
                                        yb_hst.Add(yb_zindex, yb_ctrl1);
                                    }
                                }
                            }

                        
                            // The loop looks up keys from Count-1 down to 0, which assumes the
                            // indices are exactly 0..Count-1. With a gap, the lookup returns null
                            // and a later BringToFront on it would throw NullReferenceException.
                            int yb_len = yb_hst.Count-1;
                            for (int yb_i = yb_len; yb_i >= 0; yb_i--)
                            {
                                // Keys are boxed ints on both sides, so the int loop counter
                                // matches the stored index keys by value.
                                yb_control = (Control)(yb_hst[yb_i]);
                                // Example with indices 0..3 and the focused control at 2. The
                                // focused control becomes 1 and is brought to front. The control
                                // at 1 becomes 2 without moving. The control at 0 is then brought
                                // to front. Resulting front-to-back order: old 0, focused, old 1,
                                // old 3.
                                if (yb_i == yb_current_zindex)
                                {
                                    if (yb_control is YBDesignCtrlPicture)
                                    {
                                        ((YBDesignCtrlPicture)yb_control).YB_Z_Index -= 1;
                                    }
                                    else if (yb_control is YBDesignCtrlVideo)
                                    {
                                        ((YBDesignCtrlVideo)yb_control).YB_Z_Index -= 1;
                                    }
                                    else if (yb_control is YBDesignCtrlClockPanel)
                                    {
                                        ((YBDesignCtrlClockPanel)yb_control).YB_Z_Index -= 1;
                                    }
                                    else if (yb_control is YBDesignCtrlTimePanel)
                                    {
                                        ((YBDesignCtrlTimePanel)yb_control).YB_Z_Index -= 1;
                                    }
                                    else if (yb_control is YBDesignCountDownPanel)
                                    {
                                        ((YBDesignCountDownPanel)yb_control).YB_Z_Index -= 1;
                                    }
                                    else if (yb_control is YBDesignCtrlFontPanel)
                                    {
                                        ((YBDesignCtrlFontPanel)yb_control).YB_Z_Index -= 1;
                                    }
                                    
                                    // Bringing the focused control forward first lets the later
                                    // passes over lower indices stack on top of it in order.
                                    yb_control.BringToFront();
                                }
                                else if (yb_i == yb_current_zindex - 1)
                                {
                                    // The neighbour just in front takes the vacated index but is
                                    // not restacked, so it ends up behind the focused control.
                                    if (yb_control is YBDesignCtrlPicture)
                                    {
                                        ((YBDesignCtrlPicture)yb_control).YB_Z_Index += 1;
                                    }
                                    else if (yb_control is YBDesignCtrlVideo)
                                    {
                                        ((YBDesignCtrlVideo)yb_control).YB_Z_Index += 1;
                                    }
                                    else if (yb_control is YBDesignCtrlClockPanel)
                                    {
                                        ((YBDesignCtrlClockPanel)yb_control).YB_Z_Index += 1;
                                    }
                                    else if (yb_control is YBDesignCtrlTimePanel)
                                    {
                                        ((YBDesignCtrlTimePanel)yb_control).YB_Z_Index += 1;
                                    }
                                    else if (yb_control is YBDesignCountDownPanel)
                                    {
                                        ((YBDesignCountDownPanel)yb_control).YB_Z_Index += 1;
                                    }
                                    else if (yb_control is YBDesignCtrlFontPanel)
                                    {
                                        ((YBDesignCtrlFontPanel)yb_control).YB_Z_Index += 1;
                                    }
                                }
                                else if (yb_i <= yb_current_zindex - 2)
                                {
                                    // Indices below the swapped pair are brought forward in
                                    // descending order, so index 0 is brought last and ends
                                    // frontmost. Controls above the original index are never
                                    // touched.
                                    yb_control.BringToFront();
                                }
                            }
                        }
                        // The break stops after the first focused control, so at most one control
                        // moves per call. It also ends the outer foreach over a Controls
                        // collection whose order BringToFront has just changed.
                        break;
                    }
                }
            }

        }
    }
}
