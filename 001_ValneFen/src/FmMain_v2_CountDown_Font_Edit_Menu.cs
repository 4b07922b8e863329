/*
 * Lets the user delete, rename, copy and paste countdown panels and text (font) panels in the
 * program tree, and builds the resource area that shows scene thumbnails. A copy serializes the
 * panel with BinaryFormatter and puts the bytes on the clipboard; a paste reads them back, gives
 * the panel a new guid, z-order and name, adds a tree node and a design control, and refreshes the
 * scene preview. Each handler starts from g_YB_Program_TreeView.SelectedNode and finds the owning
 * program, scene or screen by walking up Parent links, so each handler depends on the tree's
 * nesting. The thumbnail code gets callbacks from a ThumbnailController, moves them onto the UI
 * thread, and adds one clickable ImageNameViewer per preview image whose file name matches a
 * program guid.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Xsl;

using XPTable;
using YBLog;
using YBLedShowCommCSharp;
using GNU.Gettext.WinForms;
using YBObjectPreview;
using YQLedNetServerLib;
using YBUIDesignControl_v2;
using YBUIDesignControl_v2.YBImageView;


namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 基础通用方法窗口

        /// <summary>
        /// Deletes the selected countdown panel when it sits directly under a program node. Any
        /// failure, including a parent whose Tag is not a YBProgram, ends in the catch and is only
        /// logged.
        /// </summary>
        private void FmMain_Delete_CountDownPanel_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                // The parent is captured before Remove because a removed TreeNode's Parent becomes
                // null. The later tag update and change notification need the old container.
                TreeNode parenttreenode = treenode.Parent;

                // The cast is not used further, but it throws unless the parent is a program node,
                // so nothing is removed for a wrong selection.
                YBProgram.YBProgram tmp_program = (YBProgram.YBProgram)parenttreenode.Tag;

                YBProgram.YBCountDownPanel tmp_panel = (YBProgram.YBCountDownPanel)treenode.Tag;

                // The design-surface control is found and removed by the panel's csGuid before its
                // tree node goes, so the two stay in step.
                YB_FmMain_Delete_CustomerCtrl_Panel(tmp_panel.csGuid);
                treenode.Remove();

                // After Remove, the TreeView has picked a new selection, which may be null when
                // the tree is empty.
                treenode = g_YB_Program_TreeView.SelectedNode;
                if (treenode != null)
                {

                    // Only when the new selection's parent is a program are the remaining siblings
                    // renumbered by YB_FmMain_Set_Customer_Panel_Seq.
                    if (treenode.Parent.Tag is YBProgram.YBProgram)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(treenode.Parent);
                    }
                }

                // Removes the panel from the data held in the program node's Tag, using the parent
                // captured before removal.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(parenttreenode, tmp_panel);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(parenttreenode);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Same as the delete above, but for a countdown panel inside a scene. The program node is
        /// then the grandparent, and the scene thumbnail must be regenerated.
        /// </summary>
        private void FmMain_Delete_CountDownPanel_Click_1(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                TreeNode parenttreenode = treenode.Parent;

                YBProgram.YBScene tmp_scene = (YBProgram.YBScene)parenttreenode.Tag;

                YBProgram.YBCountDownPanel tmp_panel = (YBProgram.YBCountDownPanel)treenode.Tag;

                YB_FmMain_Delete_CustomerCtrl_Panel(tmp_panel.csGuid);
                treenode.Remove();

                treenode = g_YB_Program_TreeView.SelectedNode;
                if (treenode != null)
                {
                    
                    if (treenode.Parent.Tag is YBProgram.YBScene)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(treenode.Parent);
                    }                   
                }                

                // The program node (parenttreenode.Parent) and the scene are both passed, so the
                // panel is removed from the right scene of that program's data.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(parenttreenode.Parent, tmp_scene, tmp_panel);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(parenttreenode);

                // The scene preview is rebuilt from the scene's guid so its thumbnail no longer
                // shows the deleted panel.
                FmMain_Thread_Refresh_ScenePic(tmp_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Shows FmRename prefilled with the current name. Only on OK are both the panel's
        /// soft_name and the node text updated and the program marked unsaved; Cancel leaves
        /// everything unchanged.
        /// </summary>
        private void FmMain_Rename_CountDownPanel_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;

                YBProgram.YBCountDownPanel tmp_panel = (YBProgram.YBCountDownPanel)treenode.Tag;

                FmRename frmrename = new FmRename(tmp_panel.soft_name);
                frmrename.Owner = this;
                if (frmrename.ShowDialog() == DialogResult.OK)
                {
                    tmp_panel.soft_name = frmrename.YB_Name;
                    treenode.Text = tmp_panel.soft_name;
                    g_yb_program_saved = false;

                    YB_Update_Program_Changed(treenode);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected countdown panel to the clipboard. The panel's own tree node is
        /// stored on it first, so the node is serialized with the panel and can be reused as the
        /// pasted node.
        /// </summary>
        private void FmMain_Copy_CountDownPanel_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;

                YBProgram.YBCountDownPanel tmp_panel = (YBProgram.YBCountDownPanel)treenode.Tag;

                // Without this assignment, the paste handlers would get no node back and fail when
                // setting its text.
                tmp_panel.soft_countdownpanel_node = treenode;

                YB_FmMain_Copy_YBCountDownPanel_To_Clipboard(tmp_panel);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Pastes a countdown panel into a program, either when the program node is selected or
        /// when a countdown panel under it is selected. Anything read from the clipboard that is
        /// not one of this program's panels comes back null, and the first member access then ends
        /// in the logged catch.
        /// </summary>
        private void FmMain_Paster_CountDownPanel_Click(object sender, EventArgs e)
        {
            try
            {
                YBProgram.YBScreen tmp_YBScreen = null;
                string tmp_soft_name = "";
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;               
                YBProgram.YBCountDownPanel tmp_panel =
                    YB_FmMain_Get_YBCountDownPanel_From_Clipboard();
                // A new guid is required because the design control is looked up by csGuid below;
                // reusing the source guid would find the original panel's control.
                tmp_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                // With a program selected, the screen is the program's parent. With a sibling
                // panel selected, it is two levels up (panel → program → screen).
                if (treenode.Tag is YBProgram.YBProgram)
                {
                    tmp_YBScreen = (YBProgram.YBScreen)treenode.Parent.Tag;
                    Boolean tmp_bool = YBLedFormPubMethod.YB_Check_Program_Add_CountDownPanel((YBProgram.YBProgram)treenode.Tag,
                        tmp_YBScreen.device_type);

                    // The device type of the screen decides whether this program may take another
                    // countdown panel. A refusal shows a message and returns before anything is
                    // changed.
                    if (tmp_bool == false)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add CountDownPanel"));
                        return;
                    }

                    // z_index is the container's current panel count. For example, with 3 panels
                    // already present the copy gets 3 and is placed after them.
                    tmp_panel.z_index = YB_FmMain_Get_Panel_Count(treenode);
                    tmp_soft_name = YB_FmMain_Get_Copy_Panel_Name(treenode, tmp_panel.soft_name);
                    tmp_panel.soft_name = tmp_soft_name;
                }
                else if (treenode.Tag is YBProgram.YBCountDownPanel)
                {
                    tmp_YBScreen = (YBProgram.YBScreen)treenode.Parent.Parent.Tag;
                    Boolean tmp_bool = YBLedFormPubMethod.YB_Check_Program_Add_CountDownPanel((YBProgram.YBProgram)treenode.Parent.Tag,
                        tmp_YBScreen.device_type);
                    if (tmp_bool == false)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add CountDownPanel"));
                        return;
                    }
                    tmp_panel.z_index = YB_FmMain_Get_Panel_Count(treenode.Parent);
                    tmp_soft_name = YB_FmMain_Get_Copy_Panel_Name(treenode.Parent, tmp_panel.soft_name);
                    tmp_panel.soft_name = tmp_soft_name;
                }


                // The node deserialized together with the panel is used as the new tree node, so
                // it must have been stored by the copy handler.
                TreeNode tmp_treenode_1 = tmp_panel.soft_countdownpanel_node;
                tmp_treenode_1.Text = tmp_panel.soft_name;
                // Image 13 of the tree's image list is used for countdown panel nodes, in both the
                // normal and the selected state.
                tmp_treenode_1.ImageIndex = 13;
                tmp_treenode_1.SelectedImageIndex = 13;

                YBLedPreivewMethod tmp_preview = new YBLedPreivewMethod();
                // The preview bitmap is rendered before the design control exists; it is only
                // applied further down, once the control can be found.
                Bitmap tmp_bitmap_1 = tmp_preview.YB_Preview_CountDownPanel(ref tmp_panel, 0);


                //增加一个节点到程序下面                    
                tmp_treenode_1.Tag = tmp_panel;

                // The node is attached to the program, or to the program of the selected sibling,
                // before YB_FmMain_Update_ProgramNode_Tag_Add_Panel reads tmp_treenode_1.Parent.
                // Doing this in the other order would pass a null parent.
                if (treenode.Tag is YBProgram.YBProgram)
                {
                    treenode.Nodes.Add(tmp_treenode_1);
                }
                else if (treenode.Tag is YBProgram.YBCountDownPanel)
                {
                    treenode.Parent.Nodes.Add(tmp_treenode_1);
                }


                tmp_panel.soft_countdownpanel_node = tmp_treenode_1;
                // Creates the design control at the screen's zoom factor. It must come before the
                // guid lookup below, which would otherwise return nothing.
                YB_FmMain_Add_CountDownPanel(tmp_panel, tmp_YBScreen.soft_zoom_times);
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tmp_treenode_1.Parent, tmp_panel);

                this.g_YB_Program_TreeView.SelectedNode = tmp_treenode_1;

                YBDesignCountDownPanel tmp_directpanel2 = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(tmp_panel.csGuid);

                tmp_directpanel2.Focus();

                // The new control is brought to the top of the current design form and given focus
                // for moving. The sibling order is then recomputed from the tree node order.
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(tmp_directpanel2);
                
                YB_FmMain_Set_Customer_Panel_Seq(tmp_treenode_1.Parent);
                // A null preview leaves the control's default background in place.
                if (tmp_bitmap_1 != null)
                {
                    tmp_directpanel2.BackgroundImage = tmp_bitmap_1;
                }


                g_yb_program_saved = false;
                YB_Update_Program_Changed(tmp_treenode_1);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Scene version of the countdown paste. A scene node is selected directly, or the scene is
        /// the parent of a selected countdown panel. The screen is two levels above the scene
        /// (scene → program → screen).
        /// </summary>
        private void FmMain_Paster_CountDownPanel_Click_1(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;

                YBProgram.YBScreen tmp_YBScreen = null;
                string tmp_soft_name = "";
                YBProgram.YBCountDownPanel tmp_panel =
                    YB_FmMain_Get_YBCountDownPanel_From_Clipboard();

             
                tmp_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                if (treenode.Tag is YBProgram.YBScene)
                {
                    tmp_YBScreen = (YBProgram.YBScreen)treenode.Parent.Parent.Tag;
                    Boolean tmp_bool = YBLedFormPubMethod.YB_Check_Scene_Add_CountDownPanel((YBProgram.YBScene)treenode.Tag,
                           tmp_YBScreen.device_type);
                    if (tmp_bool == false)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add CountDownPanel"));
                        return;
                    }
                    tmp_panel.z_index = YB_FmMain_Get_Panel_Count(treenode);
                    tmp_soft_name = YB_FmMain_Get_Copy_Panel_Name(treenode, tmp_panel.soft_name);
                    tmp_panel.soft_name = tmp_soft_name;
                }
                else if (treenode.Tag is YBProgram.YBCountDownPanel)
                {
                    // From a selected panel the screen is three levels up: panel → scene → program
                    // → screen.
                    tmp_YBScreen = (YBProgram.YBScreen)treenode.Parent.Parent.Parent.Tag;
                    Boolean tmp_bool = YBLedFormPubMethod.YB_Check_Scene_Add_CountDownPanel((YBProgram.YBScene)treenode.Parent.Tag,
                           tmp_YBScreen.device_type);
                    if (tmp_bool == false)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add CountDownPanel"));
                        return;
                    }
                    tmp_panel.z_index = YB_FmMain_Get_Panel_Count(treenode.Parent);
                    tmp_soft_name = YB_FmMain_Get_Copy_Panel_Name(treenode.Parent, tmp_panel.soft_name);
                    tmp_panel.soft_name = tmp_soft_name;
                }


                TreeNode tmp_treenode_1 = tmp_panel.soft_countdownpanel_node;
                tmp_treenode_1.Text = tmp_panel.soft_name;

                tmp_treenode_1.ImageIndex = 13;
                tmp_treenode_1.SelectedImageIndex = 13;
                YBLedPreivewMethod tmp_preview = new YBLedPreivewMethod();
                Bitmap tmp_bitmap_1 = tmp_preview.YB_Preview_CountDownPanel(ref tmp_panel, 0);


                //增加一个节点到程序下面                    
                tmp_treenode_1.Tag = tmp_panel;

                if (treenode.Tag is YBProgram.YBScene)
                {
                    treenode.Nodes.Add(tmp_treenode_1);
                }
                else if (treenode.Tag is YBProgram.YBCountDownPanel)
                {
                    treenode.Parent.Nodes.Add(tmp_treenode_1);
                }

                tmp_panel.soft_countdownpanel_node = tmp_treenode_1;
                YB_FmMain_Add_CountDownPanel(tmp_panel, tmp_YBScreen.soft_zoom_times);
                // The tag update gets the program node (the new node's grandparent) and the scene,
                // so the panel is added to that scene inside the program's data.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tmp_treenode_1.Parent.Parent,
                    (YBProgram.YBScene)tmp_treenode_1.Parent.Tag, tmp_panel);

                this.g_YB_Program_TreeView.SelectedNode = tmp_treenode_1;

                YBDesignCountDownPanel tmp_directpanel2 = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(tmp_panel.csGuid);

                tmp_directpanel2.Focus();

                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(tmp_directpanel2);               
                YB_FmMain_Set_Customer_Panel_Seq(tmp_treenode_1.Parent);
                if (tmp_bitmap_1 != null)
                {
                    tmp_directpanel2.BackgroundImage = tmp_bitmap_1;
                }


                g_yb_program_saved = false;
                YB_Update_Program_Changed(tmp_treenode_1);

                //更新预览图
                YBProgram.YBScene tmp_scene = (YBProgram.YBScene)tmp_treenode_1.Parent.Tag;
                // The scene's thumbnail is regenerated last, after the panel has been added to the
                // scene data and the design surface.
                FmMain_Thread_Refresh_ScenePic(tmp_scene.csGuid);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_CountDownPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Serializes the whole panel object graph, including any TreeNode stored on it, into a
        /// MemoryStream.
        /// </summary>
        private void YB_FmMain_Copy_YBCountDownPanel_To_Clipboard(YBProgram.YBCountDownPanel yb_countdownpanel)
        {

            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, yb_countdownpanel);
            // The raw bytes are also kept in g_yb_clipboard_bytes, which
            // YB_FmMain_Is_Own_Clipboard_Data can compare against when reading back.
            g_yb_clipboard_bytes = ms.ToArray();
            // The clipboard is cleared first so that no older formats remain next to the new data.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            // The same stream is also put on the clipboard as audio data, because the paste side
            // reads it back through GetAudioStream.
            Clipboard.SetAudio(ms);

        }

        /// <summary>
        /// Returns the panel stored by YB_FmMain_Copy_YBCountDownPanel_To_Clipboard. It returns
        /// null when there is no stream, when the data fails the ownership check, or when the
        /// stored object is another type, because "as" gives null for a non-matching type.
        /// </summary>
        private YBProgram.YBCountDownPanel YB_FmMain_Get_YBCountDownPanel_From_Clipboard()
        {
            YBProgram.YBCountDownPanel tmp_panel = null;
            MemoryStream streammap = Clipboard.GetAudioStream() as MemoryStream;
            if (streammap != null && YB_FmMain_Is_Own_Clipboard_Data(streammap))
            {
                streammap.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter bf = new BinaryFormatter();
                tmp_panel = bf.Deserialize(streammap) as YBProgram.YBCountDownPanel;

            }

            return tmp_panel;

        }
		#endregion

        #region 基础通用方法-区域窗体

        /// <summary>
        /// Deletes a text panel from its scene. The parent node must be a scene, or the cast throws
        /// and the exception is logged. Like the countdown version, it removes the design control,
        /// the node and the data entry, then rebuilds the scene thumbnail.
        /// </summary>
        private void FmMain_Delete_FontPanel_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                TreeNode parenttreenode = treenode.Parent;

                YBProgram.YBScene tmp_scene = (YBProgram.YBScene)parenttreenode.Tag;

                YBProgram.YBFontPanel tmp_panel = (YBProgram.YBFontPanel)treenode.Tag;

                YB_FmMain_Delete_CustomerCtrl_Panel(tmp_panel.csGuid);
                treenode.Remove();

                treenode = g_YB_Program_TreeView.SelectedNode;
                if (treenode != null)
                {
                    if (treenode.Parent.Tag is YBProgram.YBScene)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(treenode.Parent);
                    }
                   
                }

                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(parenttreenode.Parent, tmp_scene, tmp_panel);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(parenttreenode);

                FmMain_Thread_Refresh_ScenePic(tmp_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_FontPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Rename for text panels. The text and data are updated only when the dialog returns OK.
        /// </summary>
        private void FmMain_Rename_FontPanel_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;

                YBProgram.YBFontPanel tmp_panel = (YBProgram.YBFontPanel)treenode.Tag;

                FmRename frmrename = new FmRename(tmp_panel.soft_name);
                frmrename.Owner = this;
                if (frmrename.ShowDialog() == DialogResult.OK)
                {
                    tmp_panel.soft_name = frmrename.YB_Name;
                    treenode.Text = tmp_panel.soft_name;
                    g_yb_program_saved = false;

                    YB_Update_Program_Changed(treenode);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_FontPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected text panel to the clipboard, first storing its node on it as the
        /// countdown copy does.
        /// </summary>
        private void FmMain_Copy_FontPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;

                YBProgram.YBFontPanel tmp_panel = (YBProgram.YBFontPanel)treenode.Tag;

                // The paste of a text panel does not reuse this node; it builds a fresh one and
                // overwrites the field.
                tmp_panel.soft_fontpanel_node = treenode;

                YB_FmMain_Copy_YBFontPanel_To_Clipboard(tmp_panel);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_FontPanel_Click", ex.Message);
            }
        }

        private void FmMain_Paster_FontPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy goes into the selected scene, or into the scene of the selected text
                // area, and is added there as FmMain_Add_FontPanel_Click adds a new one.
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                // The scene node is either the selected node or, for a selected text panel, its
                // parent. Any other selection makes the scene cast throw, and nothing is added.
                TreeNode scene_node = (treenode.Tag is YBProgram.YBFontPanel) ? treenode.Parent : treenode;
                YBProgram.YBScene tmp_scene = (YBProgram.YBScene)scene_node.Tag;
                // The screen sits two levels above the scene: scene → program → screen.
                YBProgram.YBScreen tmp_YBScreen = (YBProgram.YBScreen)scene_node.Parent.Parent.Tag;
                YBProgram.YBFontPanel tmp_panel = YB_FmMain_Get_YBFontPanel_From_Clipboard();
                tmp_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // z_index equals the scene's panel count, so the copy is ordered after the
                // existing panels.
                tmp_panel.z_index = YB_FmMain_Get_Panel_Count(scene_node);
                tmp_panel.soft_name = YB_FmMain_Get_Copy_Panel_Name(scene_node, tmp_panel.soft_name);

                // A new TreeNode is built here instead of using the deserialized one, with the
                // text-panel icon taken from the YBScenePanelImageIndex enum.
                TreeNode tmp_treenode_1 = new TreeNode();
                tmp_treenode_1.Text = tmp_panel.soft_name;
                tmp_treenode_1.ImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.FontPanel;
                tmp_treenode_1.SelectedImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.FontPanel;
                tmp_treenode_1.Tag = tmp_panel;
                scene_node.Nodes.Add(tmp_treenode_1);
                tmp_panel.soft_fontpanel_node = tmp_treenode_1;
                // The node is already in the tree at this point, so scene_node.Parent, the program
                // node, is valid for the data update. Here the data update runs before the design
                // control is created.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(scene_node.Parent, tmp_scene, tmp_panel);
                YB_FmMain_Add_FontPanel(tmp_panel, tmp_YBScreen.soft_zoom_times);
                this.g_YB_Program_TreeView.SelectedNode = tmp_treenode_1;
                YBDesignCtrlFontPanel tmp_directpanel2 = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(tmp_panel.csGuid);
                tmp_directpanel2.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(tmp_directpanel2);
                YB_FmMain_Set_Customer_Panel_Seq(scene_node);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(tmp_treenode_1);
                FmMain_Thread_Refresh_ScenePic(tmp_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_FontPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Same clipboard format as the countdown copy: binary-serialized bytes kept in
        /// g_yb_clipboard_bytes and also set as Serializable and audio data.
        /// </summary>
        private void YB_FmMain_Copy_YBFontPanel_To_Clipboard(YBProgram.YBFontPanel yb_fontpanel)
        {

            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, yb_fontpanel);
            g_yb_clipboard_bytes = ms.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            Clipboard.SetAudio(ms);

        }

        /// <summary>
        /// Returns null unless the clipboard holds this program's data and that data is a
        /// YBFontPanel.
        /// </summary>
        private YBProgram.YBFontPanel YB_FmMain_Get_YBFontPanel_From_Clipboard()
        {
            YBProgram.YBFontPanel tmp_panel = null;
            MemoryStream streammap = Clipboard.GetAudioStream() as MemoryStream;
            if (streammap != null && YB_FmMain_Is_Own_Clipboard_Data(streammap))
            {
                streammap.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter bf = new BinaryFormatter();
                tmp_panel = bf.Deserialize(streammap) as YBProgram.YBFontPanel;

            }

            return tmp_panel;

        }
        #endregion

        #region 设计器方法(重要)-节点上移，节点下移

        /// <summary>
        /// Moves the selected tree node up one place. Errors from the move are logged, not shown to
        /// the user.
        /// </summary>
        private void FmMain_SelectedPanel_Node_Up_Click(object sender, EventArgs e)
        {
            try
            {

                YB_FmMain_TreeView_Move_TreeNode_Up();

               
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_SelectedPanel_Node_Up_Click", ex.Message);
            }

        }

        /// <summary>
        /// Moves the selected tree node down one place, with the same logging on failure.
        /// </summary>
        private void FmMain_SelectedPanel_Node_Down_Click(object sender, EventArgs e)
        {
            try
            {

                YB_FmMain_TreeView_Move_TreeNode_Down();

            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_SelectedPanel_Node_Down_Click", ex.Message);
            }
        }

        /// <summary>
        /// Builds a single "Scene" tab holding the thumbnail panel. The tab control and thumbnail
        /// panel are created only when still null, so earlier instances are reused. Each call adds
        /// another tab page to the tab control.
        /// </summary>
        private void YB_FmMain_Init_Resource_Panel_1()
        {
            if (g_YB_TabCtrl == null)
            {
                g_YB_TabCtrl = new TabControl();
            }
            g_YB_TabCtrl.Dock = DockStyle.Fill;

            if (g_YB_Thumbnail_FlowLayoutpanel == null)
            {
                g_YB_Thumbnail_FlowLayoutpanel = new ThumbnailFlowLayoutPanel();
            }

            g_YB_Thumbnail_FlowLayoutpanel.BackColor = System.Drawing.Color.Violet;

            TabPage tmp_TabPage_Scene = new TabPage("Scene");
            tmp_TabPage_Scene.Controls.Add(g_YB_Thumbnail_FlowLayoutpanel);

            g_YB_TabCtrl.TabPages.Add(tmp_TabPage_Scene);
            panel_resource.Controls.Add(g_YB_TabCtrl);
        }

        /// <summary>
        /// Sets up the resource area: the thumbnail panel for scene previews, the resource file
        /// list and the image lists. It then puts the tab control into panel_resource.
        /// </summary>
        private void YB_FmMain_Init_Resource_Panel()
        {
            if (g_YB_TabCtrl == null)
            {
                g_YB_TabCtrl = new TabControl();
            }
            g_YB_TabCtrl.Dock = DockStyle.Fill;

            if (g_YB_Thumbnail_FlowLayoutpanel == null)
            {
                g_YB_Thumbnail_FlowLayoutpanel = new ThumbnailFlowLayoutPanel();
            }

            g_YB_Thumbnail_FlowLayoutpanel.Dock = DockStyle.Fill;
            g_YB_Thumbnail_FlowLayoutpanel.BackColor = System.Drawing.Color.White;
            g_YB_Thumbnail_FlowLayoutpanel.AutoScroll = true;
            g_YB_Thumbnail_FlowLayoutpanel.FlowDirection = FlowDirection.LeftToRight;
            // With WrapContents false and flow LeftToRight, thumbnails stay on a single row and
            // AutoScroll provides horizontal scrolling.
            g_YB_Thumbnail_FlowLayoutpanel.WrapContents = false;
            g_YB_Thumbnail_FlowLayoutpanel.MouseDown +=
                new MouseEventHandler(g_YB_Thumbnail_FlowLayoutpanel_MouseDown);
            // This delegate must be set before any thumbnail callback arrives from another thread,
            // because YB_FmMain_ImageViewer_AddImage invokes it to get onto the UI thread.
            g_YB_ImageViewerAddImageDelegate =
                new DelegateImageViewerAddImage(YB_FmMain_ImageViewer_AddImage);

            if (g_YB_Thumbnail_Controller == null)
            {
                g_YB_Thumbnail_Controller = new ThumbnailController();
            }

            // The controller events are attached with += on every call. If this method ran twice,
            // each event would reach its handler twice.
            g_YB_Thumbnail_Controller.OnStart += new ThumbnailControllerEventHandler(g_YB_Thumbnail_Controller_OnStart);
            g_YB_Thumbnail_Controller.OnAdd += new ThumbnailControllerEventHandler(g_YB_Thumbnail_Controller_OnAdd);
            g_YB_Thumbnail_Controller.OnEnd += new ThumbnailControllerEventHandler(g_YB_Thumbnail_Controller_OnEnd);



            if (g_YB_TabPage_Scene == null)
            {
                g_YB_TabPage_Scene = new TabPage(GobalData.allcatalog.GetString("Program Preview"));
            }
            g_YB_TabPage_Scene.Controls.Add(g_YB_Thumbnail_FlowLayoutpanel);


            // Any thumbnails already present are removed, so previews start from an empty panel.
            g_YB_Thumbnail_FlowLayoutpanel.Controls.Clear();

            // Paths are the startup folder plus Windows-style subfolders for large icons, small
            // icons and resource data.
            string tmp_largeico_folder = System.Windows.Forms.Application.StartupPath
                + @"\resource\largeico\";
            string tmp_smallico_folder = System.Windows.Forms.Application.StartupPath
                + @"\resource\smallico\";

            String tmp_mediafolder = System.Windows.Forms.Application.StartupPath
                + @"\resource\data\";

            // Icons are loaded at 16 px for the small list and 32 px for the large list.
            imageList_small_ico = YB_FmMain_Get_ImageList(tmp_smallico_folder, 16);
            imageList_large_ico = YB_FmMain_Get_ImageList(tmp_largeico_folder, 32);
            
            if (g_YB_Resource_ListView == null)
            {
                g_YB_Resource_ListView = new ListView();
            }
            g_YB_Resource_ListView.Columns.Clear();
            g_YB_Resource_ListView.Items.Clear();

            g_YB_Resource_ListView.HeaderStyle = ColumnHeaderStyle.Clickable;
            g_YB_Resource_ListView.Scrollable = true;

            g_YB_Resource_ListView.FullRowSelect = true;
            g_YB_Resource_ListView.Columns.Add(GobalData.allcatalog.GetString("FileName"));
            // A column width of -1 asks the ListView to size the column to its content.
            g_YB_Resource_ListView.Columns[0].Width = -1;

            g_YB_Resource_ListView.Columns.Add(GobalData.allcatalog.GetString("Update Date"));
            g_YB_Resource_ListView.Columns[1].Width = -1;            

            g_YB_Resource_ListView.Columns.Add(GobalData.allcatalog.GetString("Type"));
            g_YB_Resource_ListView.Columns[2].Width = -1;            

            g_YB_Resource_ListView.Columns.Add(GobalData.allcatalog.GetString("Size"));
            g_YB_Resource_ListView.Columns[3].Width = -1;

            g_YB_Resource_ListView.View = View.Details;
            g_YB_Resource_ListView.Dock = DockStyle.Fill;

            g_YB_Resource_ListView.LargeImageList = imageList_large_ico;
            g_YB_Resource_ListView.SmallImageList = imageList_small_ico;

            // Items come from the files in the resource data folder and are added in a single
            // AddRange call.
            ListViewItem[] tmp_ar_listviewitem =
                YB_FmMain_Get_Resource_File_List_Items(tmp_mediafolder);


            g_YB_Resource_ListView.Items.AddRange(tmp_ar_listviewitem);

            if (g_YB_TabPage_Resource == null)
            {
                g_YB_TabPage_Resource = new TabPage(GobalData.allcatalog.GetString("Resource Manage"));
            }
            g_YB_TabPage_Resource.Controls.Add(g_YB_Resource_ListView);


            // Scene preview images are initialised before the scene tab is added to the tab
            // control.
            YB_FmMain_Init_ScenePic_Ver2();

            g_YB_TabCtrl.TabPages.Add(g_YB_TabPage_Scene);
            panel_resource.Controls.Add(g_YB_TabCtrl);

            YB_FmMain_Resource_Set_DisplayStyle_Right_Menu();

        }

        /// <summary>
        /// Any click on the thumbnail area closes an open volume window.
        /// </summary>
        void g_YB_Thumbnail_FlowLayoutpanel_MouseDown(object sender, MouseEventArgs e)
        {
            YB_FmMain_Close_SetVolume_Form();
        }
        /// <summary>
        /// When raised off the UI thread, the handler re-invokes itself on the UI thread with the
        /// same arguments.
        /// </summary>
        void g_YB_Thumbnail_Controller_OnEnd(object sender, ThumbnailControllerEventArgs e)
        {
            if (InvokeRequired)
                this.Invoke(
                    new ThumbnailControllerEventHandler(this.
                    g_YB_Thumbnail_Controller_OnEnd),
                    new object[] { sender, e });
        }

        /// <summary>
        /// Passes each finished image file to YB_FmMain_ImageViewer_AddImage, which does its own
        /// move to the UI thread.
        /// </summary>
        void g_YB_Thumbnail_Controller_OnAdd(object sender, ThumbnailControllerEventArgs e)
        {

            YB_FmMain_ImageViewer_AddImage(e.ImageFilename);

            this.Invalidate();
        }

        void g_YB_Thumbnail_Controller_OnStart(object sender, ThumbnailControllerEventArgs e)
        {
        }


        private event ThumbnailImageEventHandler g_YB_OnImageSizeChanged;


        /// <summary>
        /// Adds one thumbnail for an image file whose name, without extension, is a program guid.
        /// If no program has that guid, nothing is added.
        /// </summary>
        private void YB_FmMain_ImageViewer_AddImage(string imagefile)
        {
 
            // Called from a worker thread, the method goes through the stored delegate; the
            // recursive call then runs on the UI thread and takes the else branch.
            if (this.InvokeRequired)
            {
                this.Invoke(g_YB_ImageViewerAddImageDelegate, imagefile);
            }
            else
            {
                FileInfo tmp_file = new FileInfo(imagefile);
                // Every occurrence of the extension text is removed from the name. For example,
                // "1a2b.png" gives "1a2b", which is then used as the csGuid to look up.
                string tmp_name = tmp_file.Name.Replace(tmp_file.Extension, "");

                string csGuid = tmp_name;

                YBProgram.YBProgram tmp_program = YB_FmMain_Get_YBProgram_By_CsGuid(csGuid);

                if (tmp_program != null)
                {
                    string imageName = YB_Get_ScenePic_LableName(tmp_program);

                    // Thumbnails are drawn 96×96 px, while the image is loaded at up to 256×256
                    // and scaled down for display.
                    int tmp_width = 96;

                    ImageViewer imgViewer = new ImageViewer();
                    imgViewer.Tag = imagefile;
                    imgViewer.Lable_Name = imageName;
                    imgViewer.Lable_FontColor = System.Drawing.Color.Red;
                    imgViewer.Dock = DockStyle.Top;
                    imgViewer.LoadImage(imagefile, 256, 256);
                    imgViewer.Width = tmp_width;
                    imgViewer.Height = tmp_width;
                    imgViewer.IsThumbnail = true;
                    imgViewer.BackColor = System.Drawing.Color.Transparent;

                    ImageNameViewer imgName = new ImageNameViewer();
                    // The name viewer keeps the guid in Tag, so the click handler can find which
                    // program was clicked.
                    imgName.Tag = csGuid;
                    imgName.YB_ImageViewer = imgViewer;
                    imgName.YB_Name = imageName;

                    imgName.MouseClickedImageViewer += new ImageNameViewer.MouseClickedImageViewerHandler(tmp_imgNameViewer_MouseClickedImageViewer);
                    this.g_YB_Thumbnail_FlowLayoutpanel.Controls.Add(imgName);
                }
            }
        }


        /// <summary>
        /// Shortens a scene name for a thumbnail label. Names longer than 8 characters keep their
        /// first 8 plus "...", so "Scene_Number_1" gives "Scene_Nu...". Names of 8 or fewer
        /// characters, and a null name, are returned as they are.
        /// </summary>
        private string YB_Get_ScenePic_LableName(YBProgram.YBScene scene)
        {
            string tmp_name = "";
            if (scene.soft_name != null && scene.soft_name.Length > 8)
            {
                tmp_name = scene.soft_name.Substring(0, 8) + "...";
            }
            else
            {
                tmp_name = scene.soft_name;
            }

            return tmp_name;
        }

		#endregion
    }
}
