/*
 * Zooms the screen design surface and applies property-panel edits to it. Each toolbar handler
 * reads the selected tree node and walks up or down the tree to find the screen object and a scene
 * node. It works out a new zoom factor and writes it to both the screen's soft_zoom_times and the
 * shared g_yb_design_zoom_times field. It then raises the zoom-changed notification and rescales
 * the design form through YB_FmMain_DesignForm_Zoom_Ver2. The property callbacks copy one value
 * onto the current design form when there is one. YB_FmMain_Zoom_Button_Enable_Set derives the
 * toolbar button states from a factor, and YB_FmMain_DesignForm_Zoom_1 scales the form and its
 * child controls from their stored unscaled geometry.
 */
using System;
using System.Windows.Forms;

namespace ValneFen
{
public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
{
    /// <summary>
    /// With autosize on, the form fills its parent and the saved geometry is ignored. With it off,
    /// Dock is reset to None before the four bounds are written, because WinForms layout overrides
    /// the bounds of a docked control. The left, top, width and height then come from the settings
    /// object g_YB_AppSoft_DesignForm_Param_Settins rather than from the form's current bounds.
    /// </summary>
    private void g_YB_DesignForm_Propery_YB_AutoSize_Changed(YBUIDesignControl_v2.YBDesignForm yb_design_form, bool yb_autosize)
    {
        if (yb_autosize)
        {
            yb_design_form.Dock = DockStyle.Fill;
            return;
        }

        yb_design_form.Dock = DockStyle.None;
        yb_design_form.Left = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
        yb_design_form.Top = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;
        yb_design_form.Width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
        yb_design_form.Height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
    }

    /// <summary>
    /// Like the width, height, left and colour callbacks around it, this copies one value straight
    /// onto g_YB_Current_DesignForm. When no design form is current, the value is dropped without
    /// any message, so later edits don't replay it.
    /// </summary>
    private void g_YB_DesignForm_Propery_YB_Top_Changed(int yb_top)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.Top = yb_top;
    }

    private void g_YB_DesignForm_Propery_YB_Left_Changed(int yb_left)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.Left = yb_left;
    }

    private void g_YB_DesignForm_Propery_YB_Width_Changed(int yb_width)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.Width = yb_width;
    }

    private void g_YB_DesignForm_Propery_YB_Height_Changed(int yb_height)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.Height = yb_height;
    }


    /// <summary>
    /// Same null-guarded pattern as the bounds callbacks: the colour is applied only to the form
    /// that is current at the time of the edit.
    /// </summary>
    private void g_YB_DesignForm_Propery_YB_BackColor_Changed(System.Drawing.Color yb_color)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.BackColor = yb_color;
    }


    private void g_YB_DesignForm_Propery_YB_BackgroundImage_Changed(System.Drawing.Image yb_background_image)
    {
    }

    public void g_YB_DesignForm_Propery_YB_BackgroundImageVisable_Changed(bool yb_visable)
    {
    }

    /// <summary>
    /// The layout value is stored on the current form only. Any background image on it is then
    /// drawn with the new layout.
    /// </summary>
    private void g_YB_DesignForm_Propery_YB_BackgroudImageLayout_Changed(System.Windows.Forms.ImageLayout yb_image_layout)
    {
        if ((g_YB_Current_DesignForm != null))
            g_YB_Current_DesignForm.BackgroundImageLayout = yb_image_layout;
    }

    /// <summary>
    /// Refreshes the time panels under a node after a zoom, with the reach set by the node's depth.
    /// Level 0 does nothing. Level 1 scans the children of the node's first child only. Level 2
    /// scans its direct children. Level 3 refreshes just the node itself. The size returned through
    /// the out parameter is discarded in every branch.
    /// </summary>
    private void YB_FmMain_Zoom_Refresh_TimePanel(TreeNode treenode)
    {
        if (treenode.Level == 0)
            return;

        if (treenode.Level == 1)
        {
            // Both counts are checked so that Nodes[0] is not indexed on an empty collection. Only
            // the first child is visited, so panels under a screen's second or later child are not
            // refreshed from level 1.
            if (((treenode.Nodes.Count > 0) && (treenode.Nodes[0].Nodes.Count > 0)))
            {
                for (int i = 0, loopTo = treenode.Nodes[0].Nodes.Count - 1; i <= loopTo; i++)
                {
                    if (treenode.Nodes[0].Nodes[i].Tag is YBProgram.YBTimePanel)
                    {
                        // The size is created only to satisfy the out argument; its value is not
                        // read after the call.
                        var size = new System.Drawing.Size(0, 0);
                        var scene_timepanel = (YBProgram.YBTimePanel)treenode.Nodes[0].Nodes[i].Tag;
                        YB_FmMain_Refresh_TimePanel(scene_timepanel, 0, out size);
                    }
                }
            }
        }
        else if (treenode.Level == 2)
        {
            if ((treenode.Nodes.Count > 0))
            {
                // Non-time-panel children are skipped by the type test, so mixed child lists are
                // handled without casting errors.
                for (int i = 0, loopTo1 = treenode.Nodes.Count - 1; i <= loopTo1; i++)
                {
                    if (treenode.Nodes[i].Tag is YBProgram.YBTimePanel)
                    {
                        var size = new System.Drawing.Size(0, 0);
                        var scene_timepanel = (YBProgram.YBTimePanel)treenode.Nodes[i].Tag;
                        YB_FmMain_Refresh_TimePanel(scene_timepanel, 0, out size);
                    }
                }
            }
        }
        else if (treenode.Level == 3)
        {
            if (treenode.Tag is YBProgram.YBTimePanel)
            {
                var size = new System.Drawing.Size(0, 0);
                var scene_timepanel = (YBProgram.YBTimePanel)treenode.Tag;
                YB_FmMain_Refresh_TimePanel(scene_timepanel, 0, out size);
            }

            // These two calls run for any level 3 node, whether or not its Tag is a time panel.
            // They pair with the Hide_Lable call that the zoom handlers make before rescaling a
            // level 3 selection.
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(treenode);
            YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable();
        }
    }

    /// <summary>
    /// Fits the design form to the window for the tree layout where level 2 nodes hold
    /// YBProgram.YBProgram tags. A level 1 selection uses its first child as the scene node, level
    /// 2 uses itself, and level 3 uses its parent. For a deeper node, yb_screen stays null and the
    /// handler ends in the catch block, which only logs.
    /// </summary>
    private void toolStripButton_zoom_fix_window_Click(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                // Starts as an empty node so that a screen with no children still passes a
                // non-null, childless scene node to the zoom routine.
                var treenode_scene = new TreeNode();

                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if (select_node.Nodes.Count > 0)
                    {
                        // The cast is kept only as a type check on the child's Tag. A Tag of
                        // another type throws InvalidCastException, which the catch below logs.
                        var yb_program = (YBProgram.YBProgram)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)treenode_screen.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                // Undocking first lets the zoom routine set an explicit size; a form left at
                // DockStyle.Fill would be resized back by its parent's layout.
                g_YB_Current_DesignForm.Dock = DockStyle.None;
                // The fitted factor is written to the screen and to the shared field before
                // RaiseZoomTimesChanged runs, so both already hold the new value during the
                // notification.
                double yb_fix_to_win_time = YB_FmMain_DesignForm_Fix_To_Window(yb_screen);
                yb_screen.soft_zoom_times = yb_fix_to_win_time;
                g_yb_design_zoom_times = yb_fix_to_win_time;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_fix_to_win_time);
                // Time panels are refreshed only after the form has been rescaled to the new
                // factor.
                YB_FmMain_Zoom_Refresh_TimePanel(select_node);
            }
            else
            {
                // The prompt text is looked up through the localisation catalog, unlike the fixed
                // English text in the _1 handlers.
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged; nothing is rethrown or shown to the user, so a
            // failed zoom leaves the previous state on screen.
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_zoom_fix_window_Click", ex.Message);
        }
    }

    /// <summary>
    /// Fit-to-window for the deeper tree layout, where scenes with YBProgram.YBScene tags sit one
    /// level lower. Level 1 takes its first grandchild as the scene, level 2 its first child, level
    /// 3 itself, and level 4 its parent. Instead of refreshing time panels afterwards, it refocuses
    /// the panel when a level 4 node is selected.
    /// </summary>
    private void toolStripButton_zoom_fix_window_Click_1(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                var treenode_scene = new TreeNode();

                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    // Both counts must be non-zero before Nodes[0].Nodes[0] is read; otherwise the
                    // empty placeholder scene node is used.
                    if (((select_node.Nodes.Count > 0) && (select_node.Nodes[0].Nodes.Count > 0)))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0].Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    if (select_node.Nodes.Count > 0)
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 4)
                {
                    treenode_screen = select_node.Parent.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)treenode_screen.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_fix_to_win_time = YB_FmMain_DesignForm_Fix_To_Window(yb_screen);
                yb_screen.soft_zoom_times = yb_fix_to_win_time;
                g_yb_design_zoom_times = yb_fix_to_win_time;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_fix_to_win_time);
                // Only a level 4 selection is a panel inside a scene, so only that case needs the
                // panel focus restored after the rescale.
                if ((select_node.Level == 4))
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(select_node);
            }
            else
            {
                MessageBox.Show("Please select a screen node or program node or panel node !");
            }
        }
        catch (Exception ex)
        {
            // This logs under the same method name as the handler without the suffix, so entries
            // from the two look the same in the log.
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_zoom_fix_window_Click", ex.Message);
        }
    }

    /// <summary>
    /// Resets the zoom to 1 for the program-level tree layout, resolving the screen and scene nodes
    /// the same way as the fit-to-window handler above.
    /// </summary>
    private void toolStripButton_zoom_original_Click(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                var treenode_scene = new TreeNode();

                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_program = (YBProgram.YBProgram)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                // A factor of 1 means unscaled. Geometry multiplied by it keeps its stored values,
                // for example a 1920 wide screen stays 1920.
                double yb_fix_to_win_time = 1;
                yb_screen.soft_zoom_times = yb_fix_to_win_time;
                g_yb_design_zoom_times = yb_fix_to_win_time;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_fix_to_win_time);
                YB_FmMain_Zoom_Refresh_TimePanel(select_node);
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_zoom_original_Click", ex.Message);
        }
    }

    /// <summary>
    /// Resets the zoom to 1 for the scene-level tree layout, using the same four-level node
    /// resolution as the other _1 handlers.
    /// </summary>
    private void toolStripButton_zoom_original_Click_1(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                var treenode_scene = new TreeNode();
                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0) && (select_node.Nodes[0].Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0].Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 4)
                {
                    treenode_screen = select_node.Parent.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)treenode_screen.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_fix_to_win_time = 1;
                yb_screen.soft_zoom_times = yb_fix_to_win_time;
                g_yb_design_zoom_times = yb_fix_to_win_time;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_fix_to_win_time);
                // A level 4 panel selection is refocused after the rescale, because the controls
                // were rebuilt at the new size.
                if ((select_node.Level == 4))
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(select_node);
            }
            else
            {
                MessageBox.Show("Please select a screen node or program node or panel node !");
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_zoom_original_Click", ex.Message);
        }
    }

    /// <summary>
    /// Zooms in for the program-level layout. From 1 upward each click adds a whole step; below 1
    /// it adds 0.1. For example 1 becomes 2 then 3, while 0.95 becomes 1.05 and then 2.05, because
    /// the first branch applies once the value reaches 1. No upper limit is enforced here.
    /// </summary>
    private void toolStripBtn_zoomin_Click(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                var treenode_scene = new TreeNode();

                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_program = (YBProgram.YBProgram)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_zoom_times = yb_screen.soft_zoom_times;
                if (yb_zoom_times >= 1)
                {
                    yb_zoom_times += 1;
                }
                else if (yb_zoom_times < 1)
                {
                    yb_zoom_times += 0.1d;
                }

                yb_screen.soft_zoom_times = yb_zoom_times;
                g_yb_design_zoom_times = yb_zoom_times;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                // The label is hidden before a level 3 rescale; YB_FmMain_Zoom_Refresh_TimePanel
                // shows it again for level 3 nodes after the rescale.
                if ((select_node.Level == 3))
                    YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_zoom_times);
                YB_FmMain_Zoom_Refresh_TimePanel(select_node);
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_zoomin_Click", ex.Message);
        }
    }

    /// <summary>
    /// Zoom-in for the scene-level layout, with the same step rule as the handler above: plus 1
    /// from 1 upward, plus 0.1 below it.
    /// </summary>
    private void toolStripBtn_zoomin_Click_1(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                TreeNode treenode_screen = null;
                var treenode_scene = new TreeNode();

                if (select_node.Level == 1)
                {
                    treenode_screen = select_node;
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0) && (select_node.Nodes[0].Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0].Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 3)
                {
                    treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 4)
                {
                    treenode_screen = select_node.Parent.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)treenode_screen.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_zoom_times = yb_screen.soft_zoom_times;
                if (yb_zoom_times >= 1)
                {
                    yb_zoom_times += 1;
                }
                else if (yb_zoom_times < 1)
                {
                    yb_zoom_times += 0.1;
                }

                yb_screen.soft_zoom_times = yb_zoom_times;
                g_yb_design_zoom_times = yb_zoom_times;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                // For a level 4 panel, the label is hidden before the rescale and shown again
                // after focus is restored, in that order, so it is drawn against the resized
                // panel.
                if ((select_node.Level == 4))
                    YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_zoom_times);
                if ((select_node.Level == 4))
                {
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(select_node);
                    YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable();
                }
            }
            else
            {
                MessageBox.Show("Please select a screen node or program node or panel node !");
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_zoomin_Click", ex.Message);
        }
    }

    /// <summary>
    /// Zooms out for the program-level layout. A whole step is subtracted only when the factor
    /// exceeds 1 by more than 0.3; otherwise 0.1 is taken off. For example 3 gives 2 then 1, 2.05
    /// gives 1.05, and 1.05 gives 0.95 because 0.05 is not above 0.3. Nothing here stops the value
    /// from reaching zero or below.
    /// </summary>
    private void toolStripBtn_zoomout_Click(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                var treenode_scene = new TreeNode();
                if (select_node.Level == 1)
                {
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_program = (YBProgram.YBProgram)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    var treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 3)
                {
                    var treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_program = (YBProgram.YBProgram)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_zoom_times = yb_screen.soft_zoom_times;
                // The margin test keeps a whole-unit step from landing at or under about 0.3.
                // Factors just above 1 drop by 0.1 instead.
                if ((yb_zoom_times > 1) && ((yb_zoom_times - 1d) > 0.3d))
                {
                    yb_zoom_times -= 1;
                }
                else
                {
                    yb_zoom_times -= 0.1;
                }

                yb_screen.soft_zoom_times = yb_zoom_times;
                g_yb_design_zoom_times = yb_zoom_times;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                // Pairs with the Show_Lable call inside YB_FmMain_Zoom_Refresh_TimePanel, which
                // runs after the rescale for level 3 nodes.
                if ((select_node.Level == 3))
                    YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_zoom_times);
                YB_FmMain_Zoom_Refresh_TimePanel(select_node);
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_zoomout_Click", ex.Message);
        }
    }

    /// <summary>
    /// Zoom-out for the scene-level layout, using the same step rule as the handler above and
    /// restoring panel focus and label for level 4 selections.
    /// </summary>
    private void toolStripBtn_zoomout_Click_1(object sender, EventArgs e)
    {
        try
        {
            TreeNode select_node = g_YB_Program_TreeView.SelectedNode;
            if (((select_node != null) && (select_node.Level > 0)))
            {
                YBProgram.YBScreen yb_screen = null;
                var treenode_scene = new TreeNode();
                if (select_node.Level == 1)
                {
                    yb_screen = (YBProgram.YBScreen)select_node.Tag;
                    if ((select_node.Nodes.Count > 0) && (select_node.Nodes[0].Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0].Nodes[0];
                    }
                }
                else if (select_node.Level == 2)
                {
                    var treenode_screen = select_node.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Tag;
                    if ((select_node.Nodes.Count > 0))
                    {
                        var yb_scene = (YBProgram.YBScene)select_node.Nodes[0].Tag;
                        treenode_scene = select_node.Nodes[0];
                    }
                }
                else if (select_node.Level == 3)
                {
                    var treenode_screen = select_node.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Tag;
                    treenode_scene = select_node;
                }
                else if (select_node.Level == 4)
                {
                    var treenode_screen = select_node.Parent.Parent.Parent;
                    yb_screen = (YBProgram.YBScreen)select_node.Parent.Parent.Parent.Tag;
                    var yb_scene = (YBProgram.YBScene)select_node.Parent.Tag;
                    treenode_scene = select_node.Parent;
                }

                g_YB_Current_DesignForm.Dock = DockStyle.None;
                double yb_zoom_times = yb_screen.soft_zoom_times;
                if ((yb_zoom_times > 1) && ((yb_zoom_times - 1d) > 0.3d))
                {
                    yb_zoom_times -= 1;
                }
                else
                {
                    yb_zoom_times -= 0.1d;
                }

                yb_screen.soft_zoom_times = yb_zoom_times;
                g_yb_design_zoom_times = yb_zoom_times;
                RaiseZoomTimesChanged(g_yb_design_zoom_times);
                if ((select_node.Level == 4))
                    YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
                YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, treenode_scene, yb_zoom_times);
                if ((select_node.Level == 4))
                {
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(select_node);
                    YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable();
                }
            }
            else
            {
                MessageBox.Show("Please select a screen node or program node or panel node !");
            }
        }
        catch (Exception ex)
        {
            g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_zoomout_Click", ex.Message);
        }
    }

    /// <summary>
    /// Sets the zoom and fit toolbar buttons from a factor. The string steps keep only one digit
    /// after the decimal point by truncation, not rounding. For example 2.05 becomes "2.0" and then
    /// 2.0. A value like 0.30000000000000004 from repeated 0.1 steps becomes 0.3, so the equality
    /// and limit checks below compare against clean one-decimal values.
    /// </summary>
    public void YB_FmMain_Zoom_Button_Enable_Set(double yb_zoom_times)
    {
        string zoomtimes_str = yb_zoom_times.ToString();
        int indexpos = zoomtimes_str.IndexOf('.');
        yb_zoom_times = Convert.ToDouble(zoomtimes_str.Substring(0, indexpos + 2));
        // The field g_yb_fix_to_win_times is compared here; it is separate from the local factors
        // computed in the fit handlers.
        if (yb_zoom_times == g_yb_fix_to_win_times)
        {
            toolStripButton_zoom_fix_window.Enabled = false;
            toolStripButton_zoom_fix_window.Visible = false;
            toolStripButton_zoom_original.Visible = true;
            toolStripButton_zoom_original.Enabled = true;
        }
        else
        {
            toolStripButton_zoom_fix_window.Enabled = true;
            toolStripButton_zoom_fix_window.Visible = true;
            toolStripButton_zoom_original.Visible = false;
            toolStripButton_zoom_original.Enabled = false;
        }

        // This check runs after the fit check and sets the same four button properties in both
        // branches, so it decides the final state. At exactly 1 the original-size button is hidden
        // and fit-to-window is shown; at any other value the reverse holds.
        if (yb_zoom_times == 1)
        {
            toolStripButton_zoom_original.Enabled = false;
            toolStripButton_zoom_original.Visible = false;
            toolStripButton_zoom_fix_window.Visible = true;
            toolStripButton_zoom_fix_window.Enabled = true;
        }
        else
        {
            toolStripButton_zoom_fix_window.Visible = false;
            toolStripButton_zoom_fix_window.Enabled = false;
            toolStripButton_zoom_original.Enabled = true;
            toolStripButton_zoom_original.Visible = true;
        }

        // At 8 or more zoom-in is disabled, and zoom-out is re-enabled if an earlier limit had
        // turned it off. Below 8, zoom-in is turned back on.
        if (yb_zoom_times >= 8)
        {
            toolStripBtn_zoomin.Enabled = false;
            if ((!toolStripBtn_zoomout.Enabled))
                toolStripBtn_zoomout.Enabled = true;
        }
        else if ((!toolStripBtn_zoomin.Enabled))
            toolStripBtn_zoomin.Enabled = true;

        // At 0.3 or less zoom-out is disabled and zoom-in is re-enabled. Because of the
        // one-decimal truncation, 0.35 counts as 0.3 and also disables zoom-out.
        if (yb_zoom_times <= 0.3d)
        {
            toolStripBtn_zoomout.Enabled = false;
            if ((!toolStripBtn_zoomin.Enabled))
                toolStripBtn_zoomin.Enabled = true;
        }
        else if ((!toolStripBtn_zoomout.Enabled))
            toolStripBtn_zoomout.Enabled = true;
    }

    /// <summary>
    /// Rescales the design form and its child controls by one factor, working from stored unscaled
    /// geometry rather than from current sizes. Repeated calls therefore don't compound.
    /// Convert.ToInt32 rounds to the nearest integer and takes the even neighbour on .5, so 101 *
    /// 0.5 = 50.5 becomes 50, while 1920 * 0.5 gives 960.
    /// </summary>
    private void YB_FmMain_DesignForm_Zoom_1(YBUIDesignControl_v2.YBDesignForm yb_design_form, YBProgram.YBScreen yb_screen, TreeNode yb_scene_node, double yb_zoom_times)
    {
        int yb_form_left = 0;
        int yb_form_top = 0;
        int yb_design_form_left = 0;
        int yb_design_form_top = 0;
        int yb_form_width = 0;
        int yb_form_height = 0;
        int yb_design_form_width = 0;
        int yb_design_form_height = 0;
        double yb_local_zoomtimes = yb_zoom_times;
        string yb_csguid = "";

        // 屏幕在设计窗口中的位置
        yb_form_left = yb_screen.soft_Left;
        yb_form_top = yb_screen.soft_top;
        yb_form_width = yb_screen.soft_width;
        yb_form_height = yb_screen.soft_height;

        // 屏幕在设计窗口中缩放后的位置和宽高
        yb_design_form_left = Convert.ToInt32((yb_form_left * yb_local_zoomtimes));
        yb_design_form_top = Convert.ToInt32((yb_form_top * yb_local_zoomtimes));
        yb_design_form_width = Convert.ToInt32((yb_form_width * yb_local_zoomtimes));
        yb_design_form_height = Convert.ToInt32((yb_form_height * yb_local_zoomtimes));
        // Only the scaled width and height are applied to the form. Its position is set by
        // YB_FmMain_DesignForm_Set_Center at the end, so the scaled left and top are not written
        // to it.
        yb_design_form.Width = yb_design_form_width;
        yb_design_form.Height = yb_design_form_height;
        foreach (Control c in yb_design_form.Controls)
        {
            // Labels are left unscaled and unmoved; only the design control types listed below get
            // their geometry recomputed.
            if (!(c is Label))
            {
                if (c is YBUIDesignControl_v2.YBDesignCtrlPicture)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCtrlPicture)c).YB_CsGuid;
                else if (c is YBUIDesignControl_v2.YBDesignCtrlVideo)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCtrlVideo)c).YB_CsGuid;
                else if (c is YBUIDesignControl_v2.YBDesignCtrlClockPanel)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCtrlClockPanel)c).YB_CsGuid;
                else if (c is YBUIDesignControl_v2.YBDesignCtrlTimePanel)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCtrlTimePanel)c).YB_CsGuid;
                else if (c is YBUIDesignControl_v2.YBDesignCountDownPanel)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCountDownPanel)c).YB_CsGuid;
                else if (c is YBUIDesignControl_v2.YBDesignCtrlFontPanel)
                    yb_csguid = ((YBUIDesignControl_v2.YBDesignCtrlFontPanel)c).YB_CsGuid;
                // The control's stored geometry is found in the scene node by its guid. When the
                // lookup returns null, the control keeps its current bounds.
                var yb_design_ctrl_info = YB_FmMain_Get_CtrlInfo_By_CsGuid(yb_scene_node, yb_csguid);
                if (yb_design_ctrl_info is object)
                {
                    yb_form_left = yb_design_ctrl_info.YB_Left;
                    yb_form_top = yb_design_ctrl_info.YB_Top;
                    yb_form_width = yb_design_ctrl_info.YB_Width;
                    yb_form_height = yb_design_ctrl_info.YB_Height;
                    // Children use the same factor as the form, so the layout keeps its
                    // proportions. For example, a control stored at 100,50 with size 200x100 is
                    // placed at 200,100 with size 400x200 at factor 2.
                    yb_design_form_left = Convert.ToInt32((yb_form_left * yb_local_zoomtimes));
                    yb_design_form_top = Convert.ToInt32((yb_form_top * yb_local_zoomtimes));
                    yb_design_form_width = Convert.ToInt32((yb_form_width * yb_local_zoomtimes));
                    yb_design_form_height = Convert.ToInt32((yb_form_height * yb_local_zoomtimes));
                    c.Left = yb_design_form_left;
                    c.Top = yb_design_form_top;
                    c.Width = yb_design_form_width;
                    c.Height = yb_design_form_height;
                }
            }
        }

        // Centering runs after all sizes are final, because it depends on the form's new width and
        // height; the button states and status bar text are then set from the same factor.
        YB_FmMain_Zoom_Button_Enable_Set(yb_local_zoomtimes);
        YB_FmMain_DesignForm_Set_Center(yb_design_form);
        YB_StatusBar_Display_ZoomTimes(yb_local_zoomtimes);
    }
}
}
