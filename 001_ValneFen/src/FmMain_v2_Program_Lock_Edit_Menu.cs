/*
 * Handles editing actions on the main window's program tree. It resizes a sensor panel on the
 * design canvas and maps the new box back into unscaled panel units. It locks or unlocks a subtree
 * of groups, screens, programs and scenes, and deletes, renames, copies and pastes program units.
 * Copy stores the program's own tree node on the model before putting it on the clipboard, and
 * both paste handlers reuse that node, giving the program and its areas fresh guids and copying
 * their picture files. Every edit here that changes the program clears g_yb_program_saved and then
 * reports the changed node through YB_Update_Program_Changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DynamicTypeDescriptor;
using XPTable.Models;
using YBLedShowCommCSharp;
using YBLog;
using YBObjectPreview;
using YQLedNetServerLib;
using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Runs after the sensor panel control on the canvas changes size. It divides the control's
        /// box by the screen's soft_zoom_times to get stored panel units, clamps the width so the
        /// right edge stays within numUpDown_temperature_w.Maximum, and writes the rounded width
        /// back to the control. Example: with zoom 2.0 and a canvas width of 301, w becomes
        /// (ushort)150.5 = 150 and the control width is reset to (int)(150 × 2.0) = 300.
        /// </summary>
        private void YB_YBDesignCtrlTemperaturePanel_Size_Changed(YBDesignCtrlSensorPanel temp_ctrl_sensorpanel)
        {
            int x = temp_ctrl_sensorpanel.YB_X;
            int y = temp_ctrl_sensorpanel.YB_Y;
            int width = temp_ctrl_sensorpanel.YB_W;
            int height = temp_ctrl_sensorpanel.YB_H;

            // The control carries its tree node, and that node's Tag is the panel model. The
            // screen is read two levels up, so the panel node is expected to sit under a node
            // whose parent is tagged with a YBScreen; any other shape makes the cast or the Parent
            // access throw.
            TreeNode yb_temperature_panel_node = temp_ctrl_sensorpanel.YB_SensorPanel_Node;
            ValneFen.YBProgram.YBSensorPanel yb_temperature_panel = (ValneFen.YBProgram.YBSensorPanel)yb_temperature_panel_node.Tag;
            TreeNode yb_temperature_panel_node_parent = yb_temperature_panel_node.Parent;
            ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_temperature_panel_node_parent.Parent.Tag;
            // All four canvas values are divided by this factor, so at zoom 1.0 canvas pixels and
            // panel units are the same.
            double soft_zoom_times = yb_screen.soft_zoom_times;//缩放大小

            // The casts truncate, so a fractional result loses its fraction: a canvas x of 75 at
            // zoom 2.0 stores 37.
            yb_temperature_panel.x = (ushort)(x / soft_zoom_times);
            yb_temperature_panel.y = (ushort)(y / soft_zoom_times);
            yb_temperature_panel.w = (ushort)(width / soft_zoom_times);
            yb_temperature_panel.h = (ushort)(height / soft_zoom_times);

            // The panel is passed by ref, so whatever it holds after this call is what the clamp
            // below checks and what goes back into the node's Tag.
            YB_FmMain_Refresh_TemperaturePanel(ref yb_temperature_panel, 1);

            // Rule kept here: x + w must not pass the width box's Maximum. Example: Maximum 128, x
            // 100, w 40 gives 140 > 128, so w becomes 28 and the control width becomes 28 × zoom.
            // In both branches the control width is rebuilt from the whole-unit w.
            if (((yb_temperature_panel.w + yb_temperature_panel.x) <= numUpDown_temperature_w.Maximum))
            {
                width = (int)(yb_temperature_panel.w * soft_zoom_times);
                temp_ctrl_sensorpanel.YB_W = width;
            }
            else if ((yb_temperature_panel.w + yb_temperature_panel.x) > numUpDown_temperature_w.Maximum)
            {
                yb_temperature_panel.w = (int)numUpDown_temperature_w.Maximum - yb_temperature_panel.x;
                width = (int)(yb_temperature_panel.w * soft_zoom_times);
                temp_ctrl_sensorpanel.YB_W = width;
            }

            // The control is given focus by its guid before its stored size and location are
            // updated below.
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_sensorpanel.YB_CsGuid);

            // The original canvas x, y and height are passed, but the width is the possibly
            // clamped one computed above.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(yb_temperature_panel_node_parent, temp_ctrl_sensorpanel, x, y, width, height);
            // The panel goes back into the node's Tag and the node back into the control, so both
            // hold the result of the refresh and clamp.
            yb_temperature_panel_node.Tag = yb_temperature_panel;
            temp_ctrl_sensorpanel.YB_SensorPanel_Node = yb_temperature_panel_node;

            // The handlers are detached while the boxes are set, so these assignments do not run
            // numUpDown_temperature_w_ValueChanged or numUpDown_temperature_h_ValueChanged; they
            // are attached again right after.
            numUpDown_temperature_w.ValueChanged -= new EventHandler(numUpDown_temperature_w_ValueChanged);
            numUpDown_temperature_h.ValueChanged -= new EventHandler(numUpDown_temperature_h_ValueChanged);
            numUpDown_temperature_w.Value = yb_temperature_panel.w;
            numUpDown_temperature_h.Value = yb_temperature_panel.h;
            numUpDown_temperature_w.ValueChanged += new EventHandler(numUpDown_temperature_w_ValueChanged);
            numUpDown_temperature_h.ValueChanged += new EventHandler(numUpDown_temperature_h_ValueChanged);
            // Marks the project as changed before notifying that the program under this node
            // changed.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(yb_temperature_panel_node);
        }
        #region 工具栏打开右键里节目设置锁 右键菜单：打开节目锁 关闭节目锁
        /// <summary>
        /// Locks the selected node and every node below it, then disables the editors. With no
        /// selection nothing happens.
        /// </summary>
        private void FmMain_Lock_Program_Click(object sender, EventArgs e)
        {
            TreeNode SeletedNode = g_YB_Program_TreeView.SelectedNode;
            if (SeletedNode != null)
            {
                // State 1 means locked and 0 unlocked, for both the tree walk and the editor
                // toggle.
                YB_FmMain_Lock_TreeView_Child(SeletedNode, 1);
                YB_FmMain_Lock_UI(1);
            }
        }
        /// <summary>
        /// Mirror of the lock handler: clears the lock on the selected subtree and re-enables the
        /// editors; with no selection nothing happens.
        /// </summary>
        private void FmMain_Unlock_Program_Click(object sender, EventArgs e)
        {
            TreeNode SeletedNode = g_YB_Program_TreeView.SelectedNode;
            if (SeletedNode != null)
            {
                YB_FmMain_Lock_TreeView_Child(SeletedNode, 0);
                YB_FmMain_Lock_UI(0);
            }
        }
        /// <summary>
        /// Walks the subtree depth-first. Each node tagged with a group, screen, program or scene
        /// gets soft_locked set and its icon switched: image 4 when locked, 5 when unlocked. Nodes
        /// with any other Tag, such as areas, keep their icon, but their children are still
        /// visited. A state other than 0 or 1 is stored in soft_locked but leaves the icon
        /// unchanged. Example: locking a screen with two programs of one scene each changes five
        /// nodes.
        /// </summary>
        private void YB_FmMain_Lock_TreeView_Child(TreeNode yb_node, int yb_lockstate)
        {
            if (yb_node.Tag is ValneFen.YBProgram.YBGroup)
            {
                ValneFen.YBProgram.YBGroup yb_group = (ValneFen.YBProgram.YBGroup)yb_node.Tag;
                yb_group.soft_locked = yb_lockstate;
                if (yb_lockstate == 0)//待解锁状态
                {
                    yb_node.ImageIndex = 5;
                    yb_node.SelectedImageIndex = 5;
                    // The model is written back to the Tag after the change; if the model were a
                    // value type the cast above would give a copy, and this write is what would
                    // store the new state.
                    yb_node.Tag = yb_group;
                }
                else if (yb_lockstate == 1)//锁定状态  
                {
                    yb_node.ImageIndex = 4;
                    yb_node.SelectedImageIndex = 4;
                    yb_node.Tag = yb_group;
                }
            }
            else if (yb_node.Tag is ValneFen.YBProgram.YBScreen)
            {
                ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_node.Tag;
                yb_screen.soft_locked = yb_lockstate;
                if (yb_lockstate == 0)//待解锁状态
                {
                    yb_node.ImageIndex = 5;
                    yb_node.SelectedImageIndex = 5;
                    yb_node.Tag = yb_screen;
                }
                else if (yb_lockstate == 1)//锁定状态  
                {
                    yb_node.ImageIndex = 4;
                    yb_node.SelectedImageIndex = 4;
                    yb_node.Tag = yb_screen;
                }
            }
            else if (yb_node.Tag is ValneFen.YBProgram.YBProgram)
            {
                ValneFen.YBProgram.YBProgram yb_soft = (ValneFen.YBProgram.YBProgram)yb_node.Tag;
                yb_soft.soft_locked = yb_lockstate;
                if (yb_lockstate == 0)//待解锁状态
                {
                    yb_node.ImageIndex = 5;
                    yb_node.SelectedImageIndex = 5;
                    yb_node.Tag = yb_soft;
                }
                else if (yb_lockstate == 1)//锁定状态  
                {
                    yb_node.ImageIndex = 4;
                    yb_node.SelectedImageIndex = 4;
                    yb_node.Tag = yb_soft;
                }
            }
            else if (yb_node.Tag is ValneFen.YBProgram.YBScene)
            {
                ValneFen.YBProgram.YBScene yb_scene = (ValneFen.YBProgram.YBScene)yb_node.Tag;
                yb_scene.soft_locked = yb_lockstate;
                if (yb_lockstate == 0)//待解锁状态
                {
                    yb_node.ImageIndex = 5;
                    yb_node.SelectedImageIndex = 5;
                    yb_node.Tag = yb_scene;
                }
                else if (yb_lockstate == 1)//锁定状态  
                {
                    yb_node.ImageIndex = 4;
                    yb_node.SelectedImageIndex = 4;
                    yb_node.Tag = yb_scene;
                }
            }
            // Recursion goes as deep as the tree, so every descendant of the starting node is
            // reached.
            foreach (TreeNode tn in yb_node.Nodes)
            {
                YB_FmMain_Lock_TreeView_Child(tn, yb_lockstate);
            }
        }
        /// <summary>
        /// Toggles the editors for a lock state. State 1 disables the property grid and the current
        /// design form; state 0 enables them. The picture, audio and video list views are set
        /// enabled in both states. Any other value changes nothing, and each control is skipped
        /// while null.
        /// </summary>
        private void YB_FmMain_Lock_UI(int yb_lock_state)
        {
            if (yb_lock_state == 0)
            {
                if (g_YB_PropertyGrid != null)
                {
                    g_YB_PropertyGrid.Enabled = true;
                }
                if (g_YB_FileList_ListView_Picture != null)
                {
                    g_YB_FileList_ListView_Picture.Enabled = true;
                }
                if (g_YB_FileList_ListView_Audio != null)
                {
                    g_YB_FileList_ListView_Audio.Enabled = true;
                }
                if (g_YB_FileList_ListView_Video != null)
                {

                    g_YB_FileList_ListView_Video.Enabled = true;
                }
                if (g_YB_Current_DesignForm != null)
                {
                    g_YB_Current_DesignForm.Enabled = true;
                }
            }
            else if (yb_lock_state == 1)
            {
                if (g_YB_PropertyGrid != null)
                {
                    g_YB_PropertyGrid.Enabled = false;
                }
                if (g_YB_FileList_ListView_Picture != null)
                {
                    g_YB_FileList_ListView_Picture.Enabled = true;
                }
                if (g_YB_FileList_ListView_Audio != null)
                {
                    g_YB_FileList_ListView_Audio.Enabled = true;
                }
                if (g_YB_FileList_ListView_Video != null)
                {

                    g_YB_FileList_ListView_Video.Enabled = true;
                }
                if (g_YB_Current_DesignForm != null)
                {
                    g_YB_Current_DesignForm.Enabled = false;
                }
            }

        }
        /// <summary>
        /// Whole-window lock: passes the inverse of the flag to the enable routine, then records
        /// the state in the app settings' LockState.
        /// </summary>
        private void YB_FmMain_Lock_UI_DesignForm(Boolean yb_lock)
        {
            if (yb_lock)
            {
                YB_FmMain_Set_UI_Control_Enable(false);
                g_YB_AppSoft_Config_Settings.LockState = true;
            }
            else
            {
                YB_FmMain_Set_UI_Control_Enable(true);
                g_YB_AppSoft_Config_Settings.LockState = false;
            }
        }
        /// <summary>
        /// Does nothing at all while g_YB_Current_DesignForm is null, not even the tree or toolbar.
        /// Otherwise it sets the design form, property grid, program tree, zoom, ordering and
        /// preview buttons, the file-list toolbar and the three file list boxes to the same Enabled
        /// value. Unlike YB_FmMain_Lock_UI, it also covers the program tree itself, so no other
        /// node can be selected while locked.
        /// </summary>
        private void YB_FmMain_Set_UI_Control_Enable(Boolean yb_enable)
        {
            if (g_YB_Current_DesignForm != null)
            {
                if (yb_enable)//状态解鎖
                {
                    g_YB_Current_DesignForm.Enabled = true;
                    if (g_YB_PropertyGrid != null) { g_YB_PropertyGrid.Enabled = true; }
                    // The tree view is used without a null check, unlike the property grid and
                    // file controls around it.
                    g_YB_Program_TreeView.Enabled = true;

                    toolStripButton_zoom_fix_window.Enabled = true;
                    toolStripButton_zoom_original.Enabled = true;
                    toolStripBtn_zoomin.Enabled = true;
                    toolStripBtn_zoomout.Enabled = true;
                    toolStripBtn_Seq_Up.Enabled = true;
                    toolStripBtn_Seq_Down.Enabled = true;
                    toolStripBtn_Seq_Top.Enabled = true;
                    toolStripBtn_Seq_Bottom.Enabled = true;
                    toolStripBtn_preview.Enabled = true;

                    if (toolStrip_attri_tool_filelist != null)
                    {
                        toolStrip_attri_tool_filelist.Enabled = true;
                    }
                    if (g_YB_FileList_ListBox_Picture != null)
                    {
                        g_YB_FileList_ListBox_Picture.Enabled = true;
                    }
                    if (g_YB_FileList_ListBox_Video != null)
                    {
                        g_YB_FileList_ListBox_Video.Enabled = true;
                    }
                    if (g_YB_FileList_ListBox_Audio != null)
                    {
                        g_YB_FileList_ListBox_Audio.Enabled = true;
                    }
                }
                else //状态锁定
                {
                    g_YB_Current_DesignForm.Enabled = false;
                    if (g_YB_PropertyGrid != null) { g_YB_PropertyGrid.Enabled = false; }
                    g_YB_Program_TreeView.Enabled = false;

                    toolStripButton_zoom_fix_window.Enabled = false;
                    toolStripButton_zoom_original.Enabled = false;
                    toolStripBtn_zoomin.Enabled = false;
                    toolStripBtn_zoomout.Enabled = false;
                    toolStripBtn_Seq_Up.Enabled = false;
                    toolStripBtn_Seq_Down.Enabled = false;
                    toolStripBtn_Seq_Top.Enabled = false;
                    toolStripBtn_Seq_Bottom.Enabled = false;
                    toolStripBtn_preview.Enabled = false;

                    if (toolStrip_attri_tool_filelist != null)
                    {
                        toolStrip_attri_tool_filelist.Enabled = false;
                    }
                    if (g_YB_FileList_ListBox_Picture != null)
                    {
                        g_YB_FileList_ListBox_Picture.Enabled = false;
                    }
                    if (g_YB_FileList_ListBox_Video != null)
                    {
                        g_YB_FileList_ListBox_Video.Enabled = false;
                    }
                    if (g_YB_FileList_ListBox_Audio != null)
                    {
                        g_YB_FileList_ListBox_Audio.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the selected program's soft_locked value, or -1 when nothing is selected.
        /// </summary>
        private int FmMain_Get_Program_LockState()
        {
            TreeNode SeletedNode = g_YB_Program_TreeView.SelectedNode;
            if (SeletedNode != null)
            {
                // The cast expects the selected node's Tag to be a YBProgram; any other Tag throws
                // InvalidCastException, which this method does not catch.
                ValneFen.YBProgram.YBProgram yb_soft = (ValneFen.YBProgram.YBProgram)SeletedNode.Tag;
                return yb_soft.soft_locked;
            }
            return -1;
        }
        #endregion
        #region 工具栏删除右键删除节目 删除控制卡
        /// <summary>
        /// Deletes the selected program node and its scene picture. Any exception, including a
        /// NullReferenceException when nothing is selected, is written to the error log and not
        /// rethrown.
        /// </summary>
        private void FmMain_Delete_Program_Click(object sender, EventArgs e)
        {
            try
            {
            TreeNode SelectedNode = g_YB_Program_TreeView.SelectedNode;
            // The model is read before Remove so its csGuid is still at hand once the node has
            // left the tree.
            ValneFen.YBProgram.YBProgram del_yb_program= (ValneFen.YBProgram.YBProgram)SelectedNode.Tag;
            SelectedNode.Remove();
            g_yb_program_saved = false;

            // Picture removal runs after the node is already removed and the project marked
            // unsaved, so a failure here leaves the node deleted.
            YB_FmMain_Delete_ScenePic(del_yb_program.csGuid);
            
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Program_Click", exp.Message);
            }
        }
        /// <summary>
        /// Removes the selected node and deletes the scene picture of each direct child, reading
        /// the children's Tags as scenes.
        /// </summary>
        private void FmMain_Delete_Program_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode SelectedNode = g_YB_Program_TreeView.SelectedNode;
                SelectedNode.Remove();
                g_yb_program_saved = false;

                // The child count is read after Remove; Remove detaches the node from the tree but
                // leaves its own Nodes collection in place, so the children can still be walked.
                int nChildNodeNum = SelectedNode.Nodes.Count;   //它所包含的子节点数
                if (nChildNodeNum > 0)
                {
                    ValneFen.YBProgram.YBScene yb_cur_scene;
                    for (int i = 0; i < nChildNodeNum; i++)
                    {
                          // Each child's Tag must be a YBScene; any other Tag throws and stops the
                          // loop, leaving the pictures of later scenes in place.
                          yb_cur_scene = (ValneFen.YBProgram.YBScene)SelectedNode.Nodes[i].Tag;
                          YB_FmMain_Delete_ScenePic(yb_cur_scene.csGuid);
                    }
                  
                }
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Program_Click", exp.Message);
            }
        } 
        #endregion
        #region 重命名节目
        /// <summary>
        /// Opens the rename dialog seeded with the current name. On OK the new name goes to both
        /// the model and the node text and the project is marked unsaved; on any other result
        /// nothing changes.
        /// </summary>
        private void FmMain_Rename_Program_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode SelectedNode = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)SelectedNode.Tag;
                FmRename fmrename = new FmRename(yb_program.soft_name);
                // Setting Owner keeps the dialog tied to the main window and above it while open.
                fmrename.Owner = this;
                if (fmrename.ShowDialog() == DialogResult.OK)
                {
                    yb_program.soft_name = fmrename.YB_Name;
                    SelectedNode.Text = yb_program.soft_name;
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(SelectedNode);
                }                
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Program_Click", exp.Message);
            }
        }
        #endregion
        #region 复制程序单元

        /// <summary>
        /// 复制程序单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Copy_Program_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBProgram yb_current_soft = (ValneFen.YBProgram.YBProgram)current_node.Tag;
                // The program stores its own tree node before being copied; both paste handlers
                // read soft_program_node back as the node to insert, so this has to be set before
                // the clipboard call.
                yb_current_soft.soft_program_node = current_node;
                //剪切板添加场景信息 复制程序单元
                YB_FmMain_Copy_YBProgram_To_Clipboard(yb_current_soft);
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Program_Click", exp.Message);
            }
        }
        #endregion

        #region

        /// <summary>
        /// 粘贴节目单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Paster_Program_Click(object sender, EventArgs e)
        {
            // Pastes a copied program whose areas sit directly under it. The program takes a new
            // csGuid and its scene picture is copied under that guid. Each area gets a new csGuid,
            // the stored node is re-iconed and its children restored and retagged, and picture
            // style files are copied. The node is then added under the target screen, the picture
            // XML saved, and the node selected and marked unsaved. The target is the selected
            // node: a screen (added as its child) or a program (added as its sibling).
            object yb_object = null;
            try
            {
                ValneFen.YBProgram.YBPicture yb_picture;
                ValneFen.YBProgram.YBAudio yb_audio;
                ValneFen.YBProgram.YBVideo yb_video;
                ValneFen.YBProgram.YBClockPanel yb_clockPanel;
                ValneFen.YBProgram.YBTimePanel yb_timePanel;
                ValneFen.YBProgram.YBCountDownPanel yb_countdownPanel;
                ValneFen.YBProgram.YBLuarPanel yb_luarPanel;
                ValneFen.YBProgram.YBSensorPanel yb_sensorPanel;

                string yb_prefix = "";
                string yb_scenepic_guid = "";
                string yb_source_scenepic_path = "";
                string yb_new_scenepic_guid = "";
                string yb_dest_scenepic_path = "";
                // Scene pictures live in the project scenepic folder as "<guid>.png"; the {0} is
                // filled below with the old guid for the source and the new guid for the
                // destination.
                string yb_scenes_path = g_yb_appsoft_project_scenepic_path  + "\\{0}.png";//场景的文件名和路径="路径+{0}.png" 

                //当前节点 
                TreeNode yb_current_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBProgram yb_clipboard_soft = YB_FmMain_Get_YBProgram_From_Clipboard();
                // The old guid is kept so the source picture can still be found after the program
                // takes its new one.
                yb_scenepic_guid = yb_clipboard_soft.csGuid;   //剪切板
                yb_new_scenepic_guid = YBLedFormPubMethod.YB_Create_New_Guid();   //产生新的guid
                yb_clipboard_soft.csGuid = yb_new_scenepic_guid;   //剪切板新的guid               

                // Order is the count of programs already under the screen, so the paste lands at
                // the end: a screen holding 3 programs gives order "3". If the selection is
                // neither a screen nor a program, order and name stay as copied and the node is
                // not added to the tree below.
                if (yb_current_node.Tag is ValneFen.YBProgram.YBScreen)
                {                   
                    yb_clipboard_soft.order = yb_current_node.Nodes.Count.ToString();
                    yb_prefix = YB_FmMain_Get_Copy_Program_Name(yb_current_node, yb_clipboard_soft.soft_name);
                    yb_clipboard_soft.soft_name = yb_prefix;
                }
                else if (yb_current_node.Tag is ValneFen.YBProgram.YBProgram)
                {
                    yb_clipboard_soft.order = yb_current_node.Parent.Nodes.Count.ToString();
                    // With a program selected, its parent screen supplies both the order count and
                    // the node the copy name is derived against.
                    yb_prefix = YB_FmMain_Get_Copy_Program_Name(yb_current_node.Parent, yb_clipboard_soft.soft_name);
                    yb_clipboard_soft.soft_name = yb_prefix;
                }
                yb_source_scenepic_path = string.Format(yb_scenes_path, yb_scenepic_guid);//源路径
                yb_dest_scenepic_path = string.Format(yb_scenes_path, yb_new_scenepic_guid);//目标路径
                
                // The file is copied only if the source exists. File.Copy does not overwrite, so
                // an existing destination throws IOException and the catch below ends the paste.
                if (File.Exists(yb_source_scenepic_path))
                {
                    File.Copy(yb_source_scenepic_path, yb_dest_scenepic_path);
                }                
                // Each area listed directly in panels gets a new csGuid so it does not keep the
                // source's identity; an area whose type is not listed, such as YBFontPanel, keeps
                // its guid.
                if (yb_clipboard_soft.panels != null)
                {
                    for (int i = 0; i < yb_clipboard_soft.panels.Length; i++)
                    {
                        yb_object = yb_clipboard_soft.panels[i];

                        if (yb_object is ValneFen.YBProgram.YBPicture)
                        {
                            yb_picture = (ValneFen.YBProgram.YBPicture)yb_object;                           
                            yb_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();                          
                        }
                        else if (yb_object is ValneFen.YBProgram.YBVideo)
                        {
                            yb_video = (ValneFen.YBProgram.YBVideo)yb_object;
                            yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (yb_object is ValneFen.YBProgram.YBAudio)
                        {
                            yb_audio = (ValneFen.YBProgram.YBAudio)yb_object;                            
                            yb_audio.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();                           
                        }
                        else if (yb_object is ValneFen.YBProgram.YBClockPanel)
                        {
                            yb_clockPanel = (ValneFen.YBProgram.YBClockPanel)yb_object;
                            yb_clockPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (yb_object is ValneFen.YBProgram.YBTimePanel)
                        {
                            yb_timePanel = (ValneFen.YBProgram.YBTimePanel)yb_object;
                            yb_timePanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (yb_object is ValneFen.YBProgram.YBCountDownPanel)
                        {
                            yb_countdownPanel = (ValneFen.YBProgram.YBCountDownPanel)yb_object;
                            yb_countdownPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (yb_object is ValneFen.YBProgram.YBLuarPanel)
                        {
                            yb_luarPanel = (ValneFen.YBProgram.YBLuarPanel)yb_object;
                            yb_luarPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (yb_object is ValneFen.YBProgram.YBSensorPanel)
                        {
                            yb_sensorPanel = (ValneFen.YBProgram.YBSensorPanel)yb_object;
                            yb_sensorPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                    }
                }
                

                // The node stored at copy time becomes the new program node: image 2 is the
                // program icon and state image 6 the lock state image, and its Tag now holds the
                // pasted model.
                TreeNode yb_clipboard_soft_node = yb_clipboard_soft.soft_program_node;
                yb_clipboard_soft_node.ImageIndex = 2;
                yb_clipboard_soft_node.SelectedImageIndex = 2;
                yb_clipboard_soft_node.StateImageIndex = 6;//未设置节目解锁锁定时是关闭锁 解锁状态的时候是解锁的状态图片
                yb_clipboard_soft_node.Text = yb_clipboard_soft.soft_name;
                yb_clipboard_soft_node.Tag = yb_clipboard_soft;//复制的节目单元替换
                // Rebuilds the node's children from the areas' and scenes' own nodes when it has
                // none; a node that still has children is left unchanged.
                YB_FmMain_Restore_Program_Own_Nodes(yb_clipboard_soft, yb_clipboard_soft_node);

                //节点包含的子节点
                int nChildNodeNum = yb_clipboard_soft_node.Nodes.Count;
                if (nChildNodeNum > 0)
                {
                    for (int i = 0; i < nChildNodeNum; i++)
                    {
                        //遍历当前节点的子节点
                        yb_object = yb_clipboard_soft_node.Nodes[i].Tag;
                        if (yb_object is ValneFen.YBProgram.YBPicture)
                        {
                            yb_picture = (ValneFen.YBProgram.YBPicture)yb_object;
                            // A picture type other than 1 or 2 keeps its icon and Tag but still
                            // has its style units handled below.
                            if (yb_picture.type == 1)//普通图片单元
                            {
                                yb_clipboard_soft_node.Nodes[i].ImageIndex = 8;
                                yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 8;
                                yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                                
                            }
                            else if (yb_picture.type == 2)//动画画面单元
                            {
                                yb_clipboard_soft_node.Nodes[i].ImageIndex = 14;
                                yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 14;
                                yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                              
                            }
                            //判断图片单元里面的样式是否也进行了粘贴 普通图片单元的样式
                            if (yb_picture.pic_unit != null)
                            {
                                // Each style unit gets a new guid and its file is copied through
                                // YB_FmMain_Copy_Txs_Txf_File; the unit then points at the path
                                // that call returns.
                                int yb_picture_length = yb_picture.pic_unit.Length;
                                for (int m = 0; m < yb_picture_length; m++)
                                {
                                    yb_picture.pic_unit[m].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                    string   yb_file_source = yb_picture.pic_unit[m].file;
                                    string   yb_file_dest = YB_FmMain_Copy_Txs_Txf_File(yb_file_source);
                                    yb_picture.pic_unit[m].file = yb_file_dest;
                                }
                            }
                        }
                        else if (yb_object is ValneFen.YBProgram.YBVideo)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 9;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 9;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                            
                        }
                        else if (yb_object is ValneFen.YBProgram.YBAudio)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 10;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 10;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                                                             
                        }
                        else if (yb_object is ValneFen.YBProgram.YBClockPanel)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 11;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 11;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                                
                        }
                        else if (yb_object is ValneFen.YBProgram.YBTimePanel)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 12;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 12;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                                
                        }
                        else if (yb_object is ValneFen.YBProgram.YBCountDownPanel)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 13;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 13;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];                                
                        }
                        else if (yb_object is ValneFen.YBProgram.YBLuarPanel)
                        {
                            yb_clipboard_soft_node.Nodes[i].ImageIndex = 15;
                            yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 15;
                            yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i]; 
                        }
                        else if (yb_object is ValneFen.YBProgram.YBSensorPanel)
                        {
                            yb_sensorPanel = (ValneFen.YBProgram.YBSensorPanel)yb_object;
                            if (yb_sensorPanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                            {
                                yb_clipboard_soft_node.Nodes[i].ImageIndex = 18;
                                yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 18;
                                yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];
                            }
                            else if (yb_sensorPanel.sensorPanelType == SensorPanelType.HumidityPanel)
                            {
                                yb_clipboard_soft_node.Nodes[i].ImageIndex = 19;
                                yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 19;
                                yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];
                            }
                            else if (yb_sensorPanel.sensorPanelType == SensorPanelType.NoisePanel)
                            {
                                yb_clipboard_soft_node.Nodes[i].ImageIndex = 20;
                                yb_clipboard_soft_node.Nodes[i].SelectedImageIndex = 20;
                                yb_clipboard_soft_node.Nodes[i].Tag = yb_clipboard_soft.panels[i];
                            }
                        }
                    }
                }
                // Adding under the parent screen appends at its end, matching the order value set
                // above.
                if (yb_current_node.Tag is ValneFen.YBProgram.YBProgram)
                {
                    yb_current_node.Parent.Nodes.Add(yb_clipboard_soft_node);
                }
                else if (yb_current_node.Tag is ValneFen.YBProgram.YBScreen)
                {
                    yb_current_node.Nodes.Add(yb_clipboard_soft_node);
                }                
                // The picture XML is saved after the scene picture file has been copied and before
                // the pasted node is selected.
                YB_FmMain_Save_ProgramPic_XML();
                this.g_YB_Program_TreeView.SelectedNode = yb_clipboard_soft_node;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(yb_clipboard_soft_node);
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Screen_Click", exp.Message);
            }
        }

        /// <summary>
        /// Mono's TreeNode serialization drops a copied node's children. Each area of the pasted
        /// program still holds its own node (as the areas' own paste uses it), so those are put
        /// back in the order of the panels; each scene of the program gets a new node, its areas'
        /// own nodes put back under it.
        /// </summary>
        private void YB_FmMain_Restore_Program_Own_Nodes(ValneFen.YBProgram.YBProgram yb_program, TreeNode yb_program_node)
        {
            // Only runs when the node came back empty. Area nodes are added first and scene nodes
            // after them, so child index i lines up with panels[i] for the retagging loop in the
            // paste handler.
            if (yb_program_node.Nodes.Count == 0)
            {
                if (yb_program.panels != null)
                {
                    foreach (object yb_panel in yb_program.panels)
                    {
                        yb_program_node.Nodes.Add(YB_FmMain_Get_Panel_Own_Node(yb_panel));
                    }
                }
                if (yb_program.scenes != null)
                {
                    foreach (ValneFen.YBProgram.YBScene yb_scene in yb_program.scenes)
                    {
                        // A new scene node uses image 3 for both normal and selected states, the
                        // same scene icon the scene-based paste handler applies.
                        TreeNode yb_scene_node = new TreeNode(yb_scene.soft_name, 3, 3);
                        yb_scene_node.Tag = yb_scene;
                        if (yb_scene.panels != null)
                        {
                            foreach (object yb_panel in yb_scene.panels)
                            {
                                yb_scene_node.Nodes.Add(YB_FmMain_Get_Panel_Own_Node(yb_panel));
                            }
                        }
                        yb_program_node.Nodes.Add(yb_scene_node);
                    }
                }
            }
        }

        /// <summary>
        /// The tree node an area keeps of its own (set where the area's node is made or read).
        /// </summary>
        private TreeNode YB_FmMain_Get_Panel_Own_Node(object yb_panel)
        {
            // Picks the node field for the area's type. Anything not matched earlier is cast to
            // YBFontPanel, so an object of another type throws InvalidCastException, and a null
            // entry ends in an exception as well.
            return yb_panel is ValneFen.YBProgram.YBPicture ? ((ValneFen.YBProgram.YBPicture)yb_panel).soft_picture_node
                : yb_panel is ValneFen.YBProgram.YBVideo ? ((ValneFen.YBProgram.YBVideo)yb_panel).soft_video_node
                : yb_panel is ValneFen.YBProgram.YBAudio ? ((ValneFen.YBProgram.YBAudio)yb_panel).soft_audio_node
                : yb_panel is ValneFen.YBProgram.YBClockPanel ? ((ValneFen.YBProgram.YBClockPanel)yb_panel).soft_clockpanel_node
                : yb_panel is ValneFen.YBProgram.YBTimePanel ? ((ValneFen.YBProgram.YBTimePanel)yb_panel).soft_timepanel_node
                : yb_panel is ValneFen.YBProgram.YBCountDownPanel ? ((ValneFen.YBProgram.YBCountDownPanel)yb_panel).soft_countdownpanel_node
                : yb_panel is ValneFen.YBProgram.YBLuarPanel ? ((ValneFen.YBProgram.YBLuarPanel)yb_panel).soft_luarpanel_node
                : yb_panel is ValneFen.YBProgram.YBSensorPanel ? ((ValneFen.YBProgram.YBSensorPanel)yb_panel).soft_sensorpanel_node
                : ((ValneFen.YBProgram.YBFontPanel)yb_panel).soft_fontpanel_node;
        }

               
        /// <summary>
        /// 粘贴程序单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Paster_Program_Click_1(object sender, EventArgs e)
        {
            // Pastes a copied program whose children are scenes. Each scene gets a new guid, its
            // picture is copied to the new guid's file, and its picture, video, audio, clock, time
            // and countdown areas get new guids. Then the scene nodes and their area nodes are
            // re-iconed and retagged, the node is placed by the same rules as the other paste, the
            // XML saved and the node selected.
            object yb_object = null;
            try
            {
                ValneFen.YBProgram.YBPicture yb_picture;
                ValneFen.YBProgram.YBAudio yb_audio;
                ValneFen.YBProgram.YBVideo yb_video;
                ValneFen.YBProgram.YBClockPanel yb_clockPanel;
                ValneFen.YBProgram.YBTimePanel yb_timePanel;
                ValneFen.YBProgram.YBCountDownPanel yb_countdownPanel;

                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                string yb_prefix = "";
                ValneFen.YBProgram.YBProgram yb_clipboard_soft = YB_FmMain_Get_YBProgram_From_Clipboard();
                // Only the scenes' pictures are copied in this handler; the program's own new guid
                // gets no picture file.
                yb_clipboard_soft.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                if (current_node.Tag is ValneFen.YBProgram.YBScreen)
                {
                    yb_prefix = YB_FmMain_Get_Copy_Program_Name(current_node, yb_clipboard_soft.soft_name);
                    yb_clipboard_soft.soft_name = yb_prefix;
                }
                else if (current_node.Tag is ValneFen.YBProgram.YBProgram)
                {
                    yb_prefix = YB_FmMain_Get_Copy_Program_Name(current_node.Parent, yb_clipboard_soft.soft_name);
                    yb_clipboard_soft.soft_name = yb_prefix;
                }
                string yb_scenepic_guid = "";
                string yb_source_scenepic_path = "";
                string yb_dest_scenepic_path = "";
                string yb_scenes_path = g_yb_appsoft_project_scenepic_path + "\\{0}.png";//场景的文件名和路径="路径+{0}.png" 
                if (yb_clipboard_soft.scenes != null)
                {
                    int yb_scene_length = yb_clipboard_soft.scenes.Length;
                    for (int i = 0; i < yb_scene_length; i++)
                    {
                        yb_scenepic_guid = yb_clipboard_soft.scenes[i].csGuid;  //剪切板
                        // yb_prefix is reused here to hold the new scene guid. Example: a scene
                        // with guid A takes a new guid B, and "A.png" is copied to "B.png" when it
                        // exists.
                        yb_prefix = YBLedFormPubMethod.YB_Create_New_Guid();    //产生新的guid
                        yb_clipboard_soft.scenes[i].csGuid = yb_prefix;   //剪切板新的guid

                        yb_source_scenepic_path = string.Format(yb_scenes_path, yb_scenepic_guid);//源路径
                        yb_dest_scenepic_path = string.Format(yb_scenes_path, yb_prefix);//目标路径
                        if (File.Exists(yb_source_scenepic_path))
                        {
                            File.Copy(yb_source_scenepic_path, yb_dest_scenepic_path);
                        }


                        if (yb_clipboard_soft.scenes[i].panels != null)
                        {
                            int yb_panel_length = yb_clipboard_soft.scenes[i].panels.Length;                           
                            for (int j = 0; j < yb_panel_length; j++)
                            {                               
                                yb_object = yb_clipboard_soft.scenes[i].panels[j];

                                if (yb_object is ValneFen.YBProgram.YBPicture)
                                {
                                    yb_picture = (ValneFen.YBProgram.YBPicture)yb_object;
                                    yb_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                }
                                else if (yb_object is ValneFen.YBProgram.YBVideo)
                                {
                                    yb_video = (ValneFen.YBProgram.YBVideo)yb_object;
                                    yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();                                    
                                }
                                else if (yb_object is ValneFen.YBProgram.YBAudio)
                                {
                                    yb_audio = (ValneFen.YBProgram.YBAudio)yb_object;
                                    yb_audio.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();                                    
                                }
                                else if (yb_object is ValneFen.YBProgram.YBClockPanel)
                                {
                                    yb_clockPanel = (ValneFen.YBProgram.YBClockPanel)yb_object;
                                    yb_clockPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                }
                                else if (yb_object is ValneFen.YBProgram.YBTimePanel)
                                {
                                    yb_timePanel = (ValneFen.YBProgram.YBTimePanel)yb_object;
                                    yb_timePanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                }
                                else if (yb_object is ValneFen.YBProgram.YBCountDownPanel)
                                {
                                    yb_countdownPanel = (ValneFen.YBProgram.YBCountDownPanel)yb_object;
                                    yb_countdownPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                }     
                            }
                        }                       
                        // Registers the scene picture for the scene with its new guid; the second
                        // loop below calls this again for each scene that has a child node.
                        YB_FmMain_Add_ScenePic(yb_clipboard_soft.scenes[i]);
                    }
                }
                TreeNode node = yb_clipboard_soft.soft_program_node;
                node.ImageIndex = 2;
                node.SelectedImageIndex = 2;
                node.StateImageIndex = 6;//未设置节目解锁锁定时是关闭锁 解锁状态的时候是解锁的状态图片
                node.Text = yb_clipboard_soft.soft_name;                               
                node.Tag = yb_clipboard_soft;   //实例化 复制到剪切板中的yb_program               
                TreeNode tn;
                // Child i of the program node is paired with scenes[i], so there must be at least
                // as many scenes as child nodes; otherwise the index or a null scenes array throws
                // and the catch ends the paste.
                int pnCount = node.Nodes.Count;
                int sCount = 0;
                if (pnCount > 0)
                {
                    for (int i = 0; i < pnCount; i++)
                    {
                        tn = node.Nodes[i];
                        //场景级的图标
                        tn.ImageIndex = 3;
                        tn.SelectedImageIndex = 3;
                        tn.Tag = yb_clipboard_soft.scenes[i];
                        sCount = tn.Nodes.Count;
                        if (sCount > 0)
                        {

                            for (int j = 0; j < sCount; j++)
                            {
                                // Grandchild j is paired with panels[j] of the same scene, so area
                                // nodes must be in panels order. Area types not listed here keep
                                // their icon and Tag.
                                yb_object = tn.Nodes[j].Tag;
                                if (yb_object is ValneFen.YBProgram.YBPicture)
                                {
                                    yb_picture = (ValneFen.YBProgram.YBPicture)yb_object;
                                    if (yb_picture.type == 1)//普通图片单元
                                    {
                                        tn.Nodes[j].ImageIndex = 8;
                                        tn.Nodes[j].SelectedImageIndex = 8;
                                        tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                    }
                                    else if (yb_picture.type == 2)//动画画面单元
                                    {
                                        tn.Nodes[j].ImageIndex = 14;
                                        tn.Nodes[j].SelectedImageIndex = 14;
                                        tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                    }
                                    //判断图片单元里面的样式是否也进行了粘贴 普通图片单元的样式
                                    if (yb_picture.pic_unit != null)
                                    {
                                        int yb_picture_length = yb_picture.pic_unit.Length;
                                        for (int m = 0; m < yb_picture_length; m++)
                                        {
                                            yb_picture.pic_unit[m].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                            string yb_file_source = yb_picture.pic_unit[m].file;
                                            string yb_file_dest = YB_FmMain_Copy_Txs_Txf_File(yb_file_source);
                                            yb_picture.pic_unit[m].file = yb_file_dest;
                                        }
                                    }
                                }
                                else if (yb_object is ValneFen.YBProgram.YBVideo)
                                {
                                    tn.Nodes[j].ImageIndex = 9;
                                    tn.Nodes[j].SelectedImageIndex = 9;
                                    tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                }
                                else if (yb_object is ValneFen.YBProgram.YBAudio)
                                {
                                    tn.Nodes[j].ImageIndex = 10;
                                    tn.Nodes[j].SelectedImageIndex = 10;
                                    tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                }
                                else if (yb_object is ValneFen.YBProgram.YBClockPanel)
                                {
                                    tn.Nodes[j].ImageIndex = 11;
                                    tn.Nodes[j].SelectedImageIndex = 11;
                                    tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                }
                                else if (yb_object is ValneFen.YBProgram.YBTimePanel)
                                {
                                    tn.Nodes[j].ImageIndex = 12;
                                    tn.Nodes[j].SelectedImageIndex = 12;
                                    tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                }
                                else if (yb_object is ValneFen.YBProgram.YBCountDownPanel)
                                {
                                    tn.Nodes[j].ImageIndex = 13;
                                    tn.Nodes[j].SelectedImageIndex = 13;
                                    tn.Nodes[j].Tag = yb_clipboard_soft.scenes[i].panels[j];
                                }                                
                            }
                        }
                        YB_FmMain_Add_ScenePic(yb_clipboard_soft.scenes[i]);
                    }
                }
                // Same placement as the other paste: as a sibling when a program is selected, as a
                // child when a screen is selected; any other selection leaves the node unattached.
                if (current_node.Tag is ValneFen.YBProgram.YBProgram)
                {
                    current_node.Parent.Nodes.Add(node);
                }
                else if (current_node.Tag is ValneFen.YBProgram.YBScreen)
                {
                    current_node.Nodes.Add(node);
                }
                YB_FmMain_Save_ProgramPic_XML();
                this.g_YB_Program_TreeView.SelectedNode = node;
                g_yb_program_saved = false;
                YB_Update_Program_Changed(node);
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Screen_Click", exp.Message);
            }
        }

        #endregion
    }
}
