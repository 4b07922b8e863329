/*
 * Manages the main form's scene thumbnail strip and some project housekeeping. Each thumbnail is a
 * control in g_YB_Thumbnail_FlowLayoutpanel whose Tag holds a scene csGuid, and each scene image
 * file is named after that guid. Adding, refreshing, activating and deleting a thumbnail therefore
 * all find it by comparing its Tag with a guid or with a file name. Clicking a thumbnail marks it
 * active, stores it in a field and moves the tree selection to the matching node when the guid
 * differs from g_yb_preview_scene_csguid. The rest fills the resource list view, sets its
 * view-style menu, saves or discards the project on prompt, names new project folders and copies
 * files and directory trees.
 */
namespace ValneFen
{
    using GNU.Gettext;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using XPTable.Events;
    using XPTable.Models;
    using ValneFen.YBProgram;
    using YBLedShowCommCSharp;
    using YBLog;
    using YBUIDesignControl_v2.YBImageView;

    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// 获取场景图片的名字标签
        /// </summary>
        /// <param name="program">场景的节目</param>
        private string YB_Get_ScenePic_LableName(YBProgram.YBProgram program)
        {
            // Shortens long program names so thumbnail labels stay narrow. For example,
            // "MorningShow1" (12 characters) becomes "MorningS...". A name of 8 characters or
            // fewer is returned unchanged, and so is null.
            string tmp_str = "";
            if (program.soft_name != null && program.soft_name.Length > 8)
            {
                tmp_str = program.soft_name.Substring(0, 8) + "...";
            }
            else
            {
                tmp_str = program.soft_name;
            }
            return tmp_str;
        }
        //!<------------关于imageNameViewer------------>
        private void tmp_imgNameViewer_MouseClickedImageViewer(object sender) { if (g_YB_ImageNameViewer != null) { g_YB_ImageNameViewer.YB_ImageViewer_Active = false; } g_YB_ImageNameViewer = ((ImageNameViewer)sender); g_YB_ImageNameViewer.YB_ImageViewer_Active = true; string tmp_str = (string)g_YB_ImageNameViewer.Tag; if (tmp_str != g_yb_preview_scene_csguid) { this.YB_FmMain_ScenePic_Preview_Changed(tmp_str); } }
        /// <summary>
        /// Relabels the ImageNameViewer whose Tag equals the scene's csGuid, using the shortened
        /// name. The loop stops at the first match, so only one thumbnail is updated for a given
        /// guid, and Refresh repaints it at once.
        /// </summary>
        private void YB_FmMain_ImageViewer_RefreshLable(YBScene tmp_scene) { string str = ""; foreach (ImageNameViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { str = item.Tag.ToString(); if (str == tmp_scene.csGuid) { item.YB_Name = YB_Get_ScenePic_LableName(tmp_scene); item.Refresh(); break; } } }
        /// <summary>
        /// Off the UI thread, the path is passed back through Invoke with the
        /// g_YB_ImageViewerRefreshImage delegate. On the UI thread, the guid is the file name with
        /// its extension removed, so "&lt;guid&gt;.png" gives "&lt;guid&gt;". This matches the
        /// names built by YB_FmMain_Get_Scene_Pic_File_FullName. The first thumbnail whose Tag
        /// matches reloads the file.
        /// </summary>
        private void YB_FmMain_ImageViewer_RefreshImage(string imagefile) { if (this.InvokeRequired) { this.Invoke(g_YB_ImageViewerRefreshImage, new object[] { imagefile }); } else { FileInfo tmp_fileinfo = new FileInfo(imagefile); string findeStr = tmp_fileinfo.Name.Replace(tmp_fileinfo.Extension, ""); string tmp_scene_csGuid = findeStr; string tmp_csguid = ""; foreach (ImageNameViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { tmp_csguid = item.Tag.ToString(); if (tmp_csguid == tmp_scene_csGuid) { item.ReLoad_ImgageFile(imagefile); item.Refresh(); break; } } } }
        /// <summary>
        /// Walks every thumbnail without stopping. It sets the active flag on those whose Tag
        /// matches and clears it on all others, so only matching thumbnails stay highlighted. An
        /// empty guid leaves every state as it was. Any exception is written to g_YB_ErrorLog with
        /// its message and is not rethrown.
        /// </summary>
        private void YB_FmMain_ImageViewer_Active_By_CsGuid(string scene_csguid) { try { if (scene_csguid != "") { string tmp_scene_csguid = ""; foreach (ImageNameViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { tmp_scene_csguid = item.Tag.ToString(); if (tmp_scene_csguid == scene_csguid) { item.YB_ImageViewer_Active = true; } else { item.YB_ImageViewer_Active = false; } } } } catch (Exception ex) { this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_ImageViewer_Active_By_CsGuid", ex.Message); } }
        //!<------------关于imageViewer------------>
        private void tmp_imgNameViewer_MouseClick(object sender, MouseEventArgs e) { if (g_YB_ImageNameViewer != null) { g_YB_ImageNameViewer.YB_ImageViewer_Active = false; } g_YB_ImageNameViewer = ((ImageNameViewer)sender); g_YB_ImageNameViewer.YB_ImageViewer_Active = true; string tmp_str = (string)g_YB_ImageNameViewer.Tag; if (tmp_str != g_yb_preview_scene_csguid) { this.YB_FmMain_ScenePic_Preview_Changed(tmp_str); } }
        /// <summary>
        /// Off the UI thread, the path is passed back through Invoke with
        /// g_YB_ImageViewerAddImageDelegate. Otherwise it builds a 96 by 96 ImageViewer tagged with
        /// the guid taken from the file name. The viewer gets a red label with the scene's full
        /// soft_name, and its image is loaded with the 256, 256 arguments. The viewer's
        /// ImageSizeChanged is subscribed to g_YB_OnImageSizeChanged, so one raise of that event
        /// reaches every thumbnail added here. The new viewer is appended at the end of the panel.
        /// </summary>
        private void YB_FmMain_ImageViewer_AddImage_1(string imagefile) { if (this.InvokeRequired) { this.Invoke(g_YB_ImageViewerAddImageDelegate, new object[] { imagefile }); } else { FileInfo tmp_fileinfo = new FileInfo(imagefile); string findeStr = tmp_fileinfo.Name.Replace(tmp_fileinfo.Extension, ""); string tmp_scene_csGuid = findeStr; YBScene tmp_scene = this.YB_FmMain_Get_YBScene_By_CsGuid(tmp_scene_csGuid); int tmp_Size = 96; ImageViewer tmp_imgViewer = new ImageViewer(); tmp_imgViewer.Tag = tmp_scene_csGuid; tmp_imgViewer.Lable_Name = tmp_scene.soft_name; tmp_imgViewer.Lable_FontColor = Color.Red; tmp_imgViewer.Dock = DockStyle.Top; tmp_imgViewer.LoadImage(imagefile, 256, 256); tmp_imgViewer.Width = tmp_Size; tmp_imgViewer.Height = tmp_Size; tmp_imgViewer.IsThumbnail = true; tmp_imgViewer.BackColor = Color.Transparent; tmp_imgViewer.MouseClick += new MouseEventHandler(this.tmp_imgViewer_MouseClick); g_YB_OnImageSizeChanged += new ThumbnailImageEventHandler(tmp_imgViewer.ImageSizeChanged); g_YB_Thumbnail_FlowLayoutpanel.Controls.Add(tmp_imgViewer); } }
        /// <summary>
        /// ImageViewer counterpart of the relabel above. It uses the full soft_name rather than the
        /// shortened one and stops at the first Tag match.
        /// </summary>
        private void YB_FmMain_ImageViewer_RefreshLable_1(YBScene tmp_scene) { string str = ""; foreach (ImageViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { str = item.Tag.ToString(); if (str == tmp_scene.csGuid) { item.Lable_Name = tmp_scene.soft_name; item.Refresh(); break; } } }
        /// <summary>
        /// ImageViewer counterpart of the image refresh. It takes the same thread check and strips
        /// the extension the same way, then reloads with the same 256, 256 arguments used when the
        /// thumbnail was added.
        /// </summary>
        private void YB_FmMain_ImageViewer_RefreshImage_1(string imagefile) { if (this.InvokeRequired) { this.Invoke(g_YB_ImageViewerRefreshImage, new object[] { imagefile }); } else { FileInfo tmp_fileinfo = new FileInfo(imagefile); string findeStr = tmp_fileinfo.Name.Replace(tmp_fileinfo.Extension, ""); string tmp_scene_csGuid = findeStr; string tmp_csguid = ""; foreach (ImageViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { tmp_csguid = item.Tag.ToString(); if (tmp_csguid == tmp_scene_csGuid) { item.LoadImage(imagefile, 256, 256); item.Refresh(); break; } } } }
        /// <summary>
        /// ImageViewer counterpart of the activation walk, using IsActive. An empty guid is
        /// ignored, every matching control is set and all others are cleared. Exceptions are logged
        /// and swallowed.
        /// </summary>
        private void YB_FmMain_ImageViewer_Active_By_CsGuid_1(string scene_csguid) { try { if (scene_csguid != "") { string tmp_scene_csguid = ""; foreach (ImageViewer item in g_YB_Thumbnail_FlowLayoutpanel.Controls) { tmp_scene_csguid = item.Tag.ToString(); if (tmp_scene_csguid == scene_csguid) { item.IsActive = true; } else { item.IsActive = false; } } } } catch (Exception ex) { this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_ImageViewer_Active_By_CsGuid", ex.Message); } }
        /// <summary>
        /// The field g_YB_ImageViewer keeps the one thumbnail made active by clicking, so the
        /// previous one can be switched off before the clicked sender takes its place. The tree
        /// selection is moved only when the clicked guid differs from g_yb_preview_scene_csguid, so
        /// clicking the scene already previewed does nothing more. The two ImageNameViewer click
        /// handlers above follow the same steps with g_YB_ImageNameViewer.
        /// </summary>
        private void tmp_imgViewer_MouseClick(object sender, MouseEventArgs e) { if (g_YB_ImageViewer != null) { g_YB_ImageViewer.IsActive = false; } g_YB_ImageViewer = ((ImageViewer)sender); g_YB_ImageViewer.IsActive = true; string tmp_str = (string)g_YB_ImageViewer.Tag; if (tmp_str != g_yb_preview_scene_csguid) { this.YB_FmMain_ScenePic_Preview_Changed(tmp_str); } }
        /// <summary>
        /// Selects the tree node of the program whose csGuid matches, searching only among level-2
        /// nodes in the group of the current selection. From a root it looks under its first child.
        /// From level 1 it looks at its children, from level 2 at its siblings, and from level 3 at
        /// its grandparent's children. An empty guid, no selection, level 4 or deeper, or no match
        /// leaves the selection unchanged. For example, with a level-3 node selected under program
        /// P in group G, every program under G is compared and the first match becomes
        /// SelectedNode.
        /// </summary>
        private void YB_FmMain_ScenePic_Preview_Changed(string scene_csguid)
        {
            YBProgram.YBProgram tmp_program = null;
            if (scene_csguid != "")
            {
                // With nothing selected there is no group to search within.
                TreeNode Tmp_treenod = this.g_YB_Program_TreeView.SelectedNode;
                if (Tmp_treenod == null)
                {
                    return;
                }
                if (Tmp_treenod.Level == 0)
                {
                    int tmp_action_count = Tmp_treenod.Nodes.Count;
                    if (tmp_action_count > 0)
                    {
                        // Only the root's first child is searched, so programs under its other
                        // children cannot be reached from a root selection.
                        TreeNode tmp_samplenode = Tmp_treenod.Nodes[0];
                        int tmp_sample_count = tmp_samplenode.Nodes.Count;
                        if (tmp_sample_count > 0)
                        {
                            for (int i = 0; i < tmp_sample_count; i++)
                            {
                                // Every node at this depth is cast to YBProgram, so its Tag is
                                // expected to hold one.
                                tmp_program = (YBProgram.YBProgram)tmp_samplenode.Nodes[i].Tag;
                                if (tmp_program.csGuid == scene_csguid)
                                {
                                    this.g_YB_Program_TreeView.SelectedNode = tmp_samplenode.Nodes[i];
                                    return;
                                }
                                else { continue; }
                            }
                            return;
                        }
                        else { return; }
                    }
                    else { return; }
                }
                else if (Tmp_treenod.Level == 1)
                {
                    int tmp_program_count = Tmp_treenod.Nodes.Count;
                    for (int i = 0; i < tmp_program_count; i++)
                    {
                        tmp_program = (YBProgram.YBProgram)Tmp_treenod.Nodes[i].Tag;
                        if (tmp_program.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = Tmp_treenod.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                    return;
                }
                else if (Tmp_treenod.Level == 2)
                {
                    // A level-2 node is itself a program, so its parent's children are its
                    // siblings, itself included.
                    TreeNode parent_node = Tmp_treenod.Parent;
                    int tmp_program_count = parent_node.Nodes.Count;
                    for (int i = 0; i < tmp_program_count; i++)
                    {
                        tmp_program = (YBProgram.YBProgram)parent_node.Nodes[i].Tag;
                        if (tmp_program.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = parent_node.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                    return;
                }
                else if (Tmp_treenod.Level == 3)
                {
                    // Climbs two levels from the level-3 node to reach the node holding the
                    // programs.
                    TreeNode pp_node = Tmp_treenod.Parent.Parent;
                    int child_program_count = pp_node.Nodes.Count;
                    for (int i = 0; i < child_program_count; i++)
                    {
                        tmp_program = (YBProgram.YBProgram)pp_node.Nodes[i].Tag;
                        if (tmp_program.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = pp_node.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                }
            }
        }
        /// <summary>
        /// Same search one level deeper, for scene nodes at level 3 whose Tag holds a YBScene. From
        /// a root it follows the first child twice, and from level 1 the first child once. From
        /// level 2 it searches its children, from level 3 its siblings, and from level 4 its
        /// grandparent's children. Deeper levels, an empty guid or no match change nothing.
        /// </summary>
        private void YB_FmMain_ScenePic_Preview_Changed_1(string scene_csguid)
        {
            YBScene tmp_YBScene = null;
            if (scene_csguid != "")
            {
                TreeNode tmp_TreeNode = this.g_YB_Program_TreeView.SelectedNode;
                if (tmp_TreeNode == null)
                {
                    return;
                }
                if (tmp_TreeNode.Level == 0)
                {
                    int tmp_sample_count = tmp_TreeNode.Nodes.Count;
                    if (tmp_sample_count > 0)
                    {
                        TreeNode tmp_samplenode = tmp_TreeNode.Nodes[0];
                        int tmp_program_count = tmp_samplenode.Nodes.Count;
                        if (tmp_program_count > 0)
                        {
                            // From a root, only the scenes of the first program under the first
                            // child are compared.
                            TreeNode tmp_programnode = tmp_samplenode.Nodes[0];
                            int tmp_scene_node_count = tmp_programnode.Nodes.Count;
                            if (tmp_scene_node_count > 0)
                            {
                                for (int i = 0; i < tmp_scene_node_count; i++)
                                {
                                    tmp_YBScene = (YBScene)tmp_programnode.Nodes[i].Tag;
                                    if (tmp_YBScene.csGuid == scene_csguid)
                                    {
                                        g_YB_Program_TreeView.SelectedNode = tmp_programnode.Nodes[i];
                                        return;
                                    }
                                    else { continue; }
                                }
                                return;
                            }
                            else { return; }
                        }
                        else { return; }
                    }
                    else { return; }
                }
                else if (tmp_TreeNode.Level == 1)
                {
                    int tmp_program_count = tmp_TreeNode.Nodes.Count;
                    if (tmp_program_count > 0)
                    {
                        // From a level-1 node, only its first program's scenes are compared.
                        TreeNode tmp_programnode = tmp_TreeNode.Nodes[0];
                        int tmp_scene_node = tmp_programnode.Nodes.Count;
                        if (tmp_scene_node > 0)
                        {
                            for (int i = 0; i < tmp_scene_node; i++)
                            {
                                tmp_YBScene = (YBScene)tmp_programnode.Nodes[i].Tag;
                                if (tmp_YBScene.csGuid == scene_csguid)
                                {
                                    g_YB_Program_TreeView.SelectedNode = tmp_programnode.Nodes[i];
                                    return;
                                }
                                else { continue; }
                            }
                            return;
                        }
                        else { return; }
                    }
                }
                else if (tmp_TreeNode.Level == 2)
                {
                    int tmp_scene_count = tmp_TreeNode.Nodes.Count;
                    for (int i = 0; i < tmp_scene_count; i++)
                    {
                        tmp_YBScene = (YBScene)tmp_TreeNode.Nodes[i].Tag;
                        if (tmp_YBScene.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = tmp_TreeNode.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                    return;
                }
                else if (tmp_TreeNode.Level == 3)
                {
                    // A level-3 node is a scene, so its parent's children are its sibling scenes.
                    TreeNode parent_node = tmp_TreeNode.Parent;
                    int tmp_program_count = parent_node.Nodes.Count;
                    for (int i = 0; i < tmp_program_count; i++)
                    {
                        tmp_YBScene = (YBScene)parent_node.Nodes[i].Tag;
                        if (tmp_YBScene.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = parent_node.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                    return;
                }
                else if (tmp_TreeNode.Level == 4)
                {
                    // Climbs from a level-4 node to the program node whose children are scenes.
                    TreeNode pp_node = tmp_TreeNode.Parent.Parent;
                    int child_program_count = pp_node.Nodes.Count;
                    for (int i = 0; i < child_program_count; i++)
                    {
                        tmp_YBScene = (YBScene)pp_node.Nodes[i].Tag;
                        if (tmp_YBScene.csGuid == scene_csguid)
                        {
                            g_YB_Program_TreeView.SelectedNode = pp_node.Nodes[i];
                            return;
                        }
                        else { continue; }
                    }
                }
            }
        }

        private string YB_FmMain_Get_Scene_Pic_File_FullName(string scene_csGuid)
        {
            // The scene guid becomes the image file name: "abc" gives "abc.png" inside
            // g_yb_appsoft_project_scenepic_path. The thumbnail methods recover the guid by
            // removing the extension again.
            string relative_name = scene_csGuid + ".png";
            string scene_fullname = Path.Combine(g_yb_appsoft_project_scenepic_path, relative_name);
            return scene_fullname;
        }
        //!<------------关于imageViewer 场景主界面的预览------------>
        private void YB_FmMain_Delete_ImageViewer_By_CsGuid(string scene_csGuid)
        {
            string tmp_scene_csGuid = "";
            // Returns quietly when the thumbnail panel has not been created.
            if (g_YB_Thumbnail_FlowLayoutpanel == null)
            {
                return;
            }
			// Removes the first ImageNameViewer whose Tag matches. The break comes right after
			// Remove, so the loop does not go on enumerating the changed Controls collection.
			foreach (ImageNameViewer tmp_imgViewer in g_YB_Thumbnail_FlowLayoutpanel.Controls)
			{
				tmp_scene_csGuid = tmp_imgViewer.Tag.ToString();
				if (tmp_scene_csGuid == scene_csGuid)
				{
					g_YB_Thumbnail_FlowLayoutpanel.Controls.Remove(tmp_imgViewer);
					break;
				}
			}
        }
        private void YB_FmMain_Delete_ImageViewer_By_CsGuid_1(string scene_csGuid)
        {
            string tmp_scene_csGuid = "";
            // ImageViewer counterpart of the removal above. It expects the panel to exist and
            // breaks straight after the first removal for the same reason.
            foreach (ImageViewer tmp_imgViewer in g_YB_Thumbnail_FlowLayoutpanel.Controls)
            {
                tmp_scene_csGuid = tmp_imgViewer.Tag.ToString();
                if (tmp_scene_csGuid == scene_csGuid)
                {
                    g_YB_Thumbnail_FlowLayoutpanel.Controls.Remove(tmp_imgViewer);
                    break;
                }
            }
        }

        /// <summary>
        /// 设置资源管理器右键菜单中的文件、文件夹显示方式设置，不能设置Panel(面板类型！)
        /// </summary>
        private void YB_FmMain_Resource_Set_DisplayStyle_Right_Menu()
        {
            // Builds a five-item context menu in which each button switches the resource list view
            // to one display mode: details, large icon, list, small icon or tile. Assigning it
            // replaces any context menu the list view had before.
            ToolStripItem[] tmp_toobal_buttons = new ToolStripItem[5];
            tmp_toobal_buttons[0] = new ToolStripButton();
            tmp_toobal_buttons[0].Width = 80;
            tmp_toobal_buttons[0].Text = "详细信息";
            tmp_toobal_buttons[0].Click += new System.EventHandler(this.FmMain_Resource_DisplayStyle_Detail_Click);
            tmp_toobal_buttons[1] = new ToolStripButton();
            tmp_toobal_buttons[1].Width = 80;
            tmp_toobal_buttons[1].Text = "大图标";
            tmp_toobal_buttons[1].Click += new System.EventHandler(this.FmMain_Resource_DisplayStyle_LargeIcon_Click);
            tmp_toobal_buttons[2] = new ToolStripButton();
            tmp_toobal_buttons[2].Width = 80;
            tmp_toobal_buttons[2].Text = "列表";
            tmp_toobal_buttons[2].Click += new System.EventHandler(this.FmMain_Resource_DisplayStyle_List_Click);
            tmp_toobal_buttons[3] = new ToolStripButton();
            tmp_toobal_buttons[3].Width = 80;
            tmp_toobal_buttons[3].Text = "小图标";
            tmp_toobal_buttons[3].Click += new System.EventHandler(this.FmMain_Resource_DisplayStyle_SmallIcon_Click);
            tmp_toobal_buttons[4] = new ToolStripButton();
            tmp_toobal_buttons[4].Width = 80;
            tmp_toobal_buttons[4].Text = "平铺";
            tmp_toobal_buttons[4].Click += new System.EventHandler(this.FmMain_Resource_DisplayStyle_Tile_Click);
            ContextMenuStrip tmp_ContMenu = new ContextMenuStrip();
            tmp_ContMenu.Items.AddRange(tmp_toobal_buttons);
            g_YB_Resource_ListView.ContextMenuStrip = tmp_ContMenu;
        }
        /// <summary>
        /// Each of these five handlers is wired by the menu above. It only changes View and leaves
        /// the items and image lists as they are.
        /// </summary>
        private void FmMain_Resource_DisplayStyle_Tile_Click(object sender, EventArgs e)
        {
            g_YB_Resource_ListView.View = System.Windows.Forms.View.Tile;
        }
        private void FmMain_Resource_DisplayStyle_SmallIcon_Click(object sender, EventArgs e)
        {
            g_YB_Resource_ListView.View = System.Windows.Forms.View.SmallIcon;
        }
        private void FmMain_Resource_DisplayStyle_List_Click(object sender, EventArgs e)
        {
            g_YB_Resource_ListView.View = System.Windows.Forms.View.List;
        }
        private void FmMain_Resource_DisplayStyle_LargeIcon_Click(object sender, EventArgs e)
        {
            g_YB_Resource_ListView.View = System.Windows.Forms.View.LargeIcon;
        }
        private void FmMain_Resource_DisplayStyle_Detail_Click(object sender, EventArgs e)
        {
            g_YB_Resource_ListView.View = System.Windows.Forms.View.Details;
        }

        /// <summary>
        /// 获取资源文件
        /// </summary>
        private ListViewItem[] YB_FmMain_Get_Resource_File_List_Items(string yb_resource_path)
        {
            ListViewItem[] ret_listitem = new ListViewItem[0];
            string tmp_full_name = "";
            string tmp_file_name = "";
            int index = -1;
            DirectoryInfo picDir = new DirectoryInfo(yb_resource_path);
            // Only .jpg files directly in the folder are listed; subfolders are not searched.
            FileInfo[] findPic = picDir.GetFiles("*.jpg");
            int findlength = findPic.Length;
            ret_listitem = new ListViewItem[findlength];
            for (int i = 0; i < findlength; i++)
            {
                tmp_full_name = findPic[i].FullName;
                // FullName uses backslashes on Windows, so the text after the last one is the bare
                // file name.
                index = tmp_full_name.LastIndexOf("\\");
                tmp_file_name = tmp_full_name.Substring(index + 1);
                // The display text is the part before the first dot, so "sun.jpg" gives "sun". The
                // ImageKey then becomes "sun.jpg", which matches the key YB_FmMain_Get_ImageList
                // uses, since it names images by FileInfo.Name.
                if (tmp_file_name.IndexOf('.') > 0)
                {
                    tmp_file_name = tmp_file_name.Split('.')[0];
                }
                ret_listitem[i] = new ListViewItem();
                ret_listitem[i].Text = tmp_file_name;
                // The full path is kept in Tag so later actions can reach the file, while Text
                // shows only the short name.
                ret_listitem[i].Tag = tmp_full_name;
                ret_listitem[i].ImageKey = tmp_file_name + ".jpg";
                string tmp_str_type = findPic[i].Extension;
                string tmp_str_LastWriteDate = findPic[i].LastAccessTime.ToString("yyyy-MM-dd HH:mm:ss");
                string tmp_str_creatDate = "";
                double tmp_data_file_length = findPic[i].Length;
                tmp_str_creatDate = YBLedFormPubMethod.YB_Get_Storage_Capacity_Unit(tmp_data_file_length);
                // Sub-item slots 1 to 3 fill the detail columns in order. The first holds the last
                // access time as "yyyy-MM-dd HH:mm:ss" text, the second the extension with its
                // dot, and the third the byte length formatted by YB_Get_Storage_Capacity_Unit.
                ListViewItem.ListViewSubItem[] tmplistitem = new ListViewItem.ListViewSubItem[4];
                tmplistitem[1] = new ListViewItem.ListViewSubItem();
                tmplistitem[1].Text = tmp_str_LastWriteDate;
                tmplistitem[2] = new ListViewItem.ListViewSubItem();
                tmplistitem[2].Text = tmp_str_type;
                tmplistitem[3] = new ListViewItem.ListViewSubItem();
                tmplistitem[3].Text = tmp_str_creatDate;
                ret_listitem[i].SubItems.AddRange(tmplistitem);
            }
            return ret_listitem;
        }
        private FileInfo[] YB_FmMain_Dir_Get_FileInfo(string yb_dir_path)
        {
            DirectoryInfo picDir = new DirectoryInfo(yb_dir_path);
            // Returns every file directly in the folder, whatever its extension.
            FileInfo[] findPic = picDir.GetFiles();
            return findPic;
        }
        /// <summary>
        /// 获取图片列表
        /// </summary>
        private ImageList YB_FmMain_Get_ImageList(string yb_resouce_path, int yb_ico_bit)
        {
            Image tmp_image;
            ImageList tmp_imagelist = new ImageList();
            // Images are held at a square size, so 32 gives 32 by 32.
            tmp_imagelist.ImageSize = new Size(yb_ico_bit, yb_ico_bit);
            FileInfo[] findPic = this.YB_FmMain_Dir_Get_FileInfo(yb_resouce_path);
            for (int i = 0; i < findPic.Length; i++)
            {
                // Every file in the folder is opened with Image.FromFile, so the folder is
                // expected to hold only images. Each image is keyed by its file name with
                // extension.
                tmp_image = Image.FromFile(findPic[i].FullName);
                tmp_imagelist.Images.Add(findPic[i].Name, tmp_image);
            }
            return tmp_imagelist;
        }
        /// <summary>
        /// 提示是否进行工程保存操作函数 
        /// </summary>
        private void FmMain_Notice_Save_Project()
        {
            string tmp_msg_title = "提示";
            string tmp_msg_content = "保存工程目录文件！";
            // Yes saves and then clears; No clears without saving; Cancel returns with everything
            // left as it was.
            System.Windows.Forms.DialogResult tmp_result = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(tmp_msg_title, tmp_msg_content);
            if (tmp_result == System.Windows.Forms.DialogResult.Yes)
            {
                // Saving comes before clearing because the save reads the root nodes from the
                // tree, which the clear removes.
                this.FmMain_Save_Group_Node_Info();
                this.YB_FmMain_Save_Config_Settings_Xml_Doc();
                this.FmMain_Clear_UI_Group_Node_Info();
            }
            else if (tmp_result == System.Windows.Forms.DialogResult.No)
            {
                this.FmMain_Clear_UI_Group_Node_Info();
                // After No, the program folder is deleted as well when no saved program xml file
                // exists.
                if (!File.Exists(g_yb_appsoft_project_program_soft_xml_file))
                {
                    this.FmMain_Delete_Project_Program_File();
                }
            }
        }
        private void FmMain_Delete_Project_Program_File()
        {
            DirectoryInfo tmp_program_dir = new DirectoryInfo(g_yb_appsoft_project_program_path);
            if (tmp_program_dir.Exists)
            {
                // Deletes the folder with all its contents. A missing folder is skipped.
                tmp_program_dir.Delete(recursive: true);
            }
            tmp_program_dir = null;
        }

        /// <summary>
        /// 复制文件到资源文件夹中
        /// </summary>
        private void FmMain_Copy_File_To_Resource_Dir(string yb_file, string yb_dir)
        {
            string tmp_file_name = "";
            string tmp_source_file_name = "";
            // The name after the last backslash is reused in the target folder, so
            // "...\pics\sun.jpg" copied into "res" becomes "res\sun.jpg". A file of that name
            // already there is kept and the copy is skipped.
            int index = yb_file.LastIndexOf('\\');
            tmp_file_name = yb_file.Substring(index + 1);
            tmp_source_file_name = yb_dir + "\\" + tmp_file_name;
            if (!File.Exists(tmp_source_file_name))
            {
                File.Copy(yb_file, tmp_source_file_name, overwrite: false);
            }
        }

        /// <summary>
        /// 清除界面
        /// </summary>
        public void FmMain_Clear_UI_Group_Node_Info()
        {
            // Clears the program tree, then the screen, then the file list view in the bottom
            // attribute panel.
            this.FmMain_Delete_TreeView_All_Node();
            this.YB_FmMain_Delete_Screen();
            this.FmMain_Delete_File_ListView_Form_Panel_Attri_Bottom();
        }
        /// <summary>
        /// 删除左边树状节点菜单
        /// </summary>
        private void FmMain_Delete_TreeView_All_Node()
        {
            // Nodes are cleared only when the tree exists and holds at least one.
            if (this.g_YB_Program_TreeView != null && this.g_YB_Program_TreeView.Nodes.Count > 0)
            {
                g_YB_Program_TreeView.Nodes.Clear();
            }
        }
        /// <summary>
        /// 保存项目文件到指定文件中
        /// </summary>
        private void FmMain_Save_Group_Node_Info()
        {
            YBProgramXmlTools tmp_YBPSXT = new YBProgramXmlTools();
            // Takes a snapshot of the root nodes, which the xml writer receives as an array.
            int tmp_programnode_count = g_YB_Program_TreeView.Nodes.Count;
            TreeNode[] group_node_array = new TreeNode[tmp_programnode_count];
            int i;
            for (i = 0; i < tmp_programnode_count; i++)
            {
                group_node_array[i] = g_YB_Program_TreeView.Nodes[i];
            }
            FileInfo tmp_file = new FileInfo(g_yb_appsoft_project_program_soft_xml_file);
            // The old xml file is removed and the program list folder is deleted and recreated
            // empty. The writer then gets a fresh folder along with the xml path, the resource
            // scan path and the root nodes.
            if (tmp_file.Exists)
            {
                tmp_file.Delete();
            }           
            DirectoryInfo tmp_dir = new DirectoryInfo(g_yb_appsoft_project_programlist_path);
            if (tmp_dir.Exists)
            {
                tmp_dir.Delete(recursive: true);
            }
            tmp_dir.Create();
            tmp_YBPSXT.YB_Create_Soft_Group_Program_GroupInfo_Xml
            (
              g_yb_appsoft_project_program_soft_xml_file,
              g_yb_appsoft_project_programlist_path,
              g_yb_appsoft_project_program_resource_scan_path,
              group_node_array
            );
        }

        /// <summary>
        /// 获取项目名称
        /// </summary>
        private string FmMain_Get_Project_Name()
        {
            // Counts the "prj_" folders and adds one, then moves past any number already taken.
            // With prj_1 and prj_2 present the result is "prj_3". With none present it is "prj_1".
            int index = 1;
            string tmp_prj_name = "";
            DirectoryInfo FmSampleTree_program_dir = new DirectoryInfo(g_yb_appsoft_project_path);
            foreach (DirectoryInfo tmp_dir in FmSampleTree_program_dir.GetDirectories())
            {
                tmp_prj_name = tmp_dir.Name;
                if (tmp_prj_name.StartsWith("prj_"))
                {
                    index = index + 1;
                }
            }
            // With prj_1 and prj_3 present, the count gives 3. prj_3 exists, so index moves to 4
            // and the result is "prj_4".
            while (Directory.Exists(Path.Combine(g_yb_appsoft_project_path, "prj_" + index.ToString())))
            {
                index = index + 1;
            }
            return "prj_" + index.ToString();
        }

        /// <summary>
        /// 完整复制目录
        /// </summary>
        private bool FmMain_CopyDir(string srcPath, string aimPath)
        {
            try
            {
                // Adds a trailing separator so entry names can be appended by plain concatenation,
                // so "out" becomes "out\" on Windows. An empty aimPath makes the indexing throw,
                // and the catch returns false.
                if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    aimPath += System.IO.Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists(aimPath))
                    System.IO.Directory.CreateDirectory(aimPath);
                // Lists both files and subfolders of the source. Each subfolder is copied
                // recursively into a folder of the same name, and each file overwrites any
                // same-named file in the target.
                string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);
                foreach (string file in fileList)
                {
                    //目录拷贝
                    if (System.IO.Directory.Exists(file))
                    {
                        // The first subfolder that fails stops the whole copy with false. Whatever
                        // was already copied stays in place.
                        if (!FmMain_CopyDir(file,aimPath + System.IO.Path.GetFileName(file)))
                            return false;
                    }
                    //文件拷贝覆盖原文件
                    else
                        System.IO.File.Copy(file, aimPath + System.IO.Path.GetFileName(file),true);
                }
                return true;
            }
            catch
            {
                // Any exception, such as a missing source folder or a locked file, turns into
                // false; nothing partly copied is removed.
                return false;
            }
        }

        /// <summary>
        /// Copies a directory tree for export with the same steps and return rules as
        /// FmMain_CopyDir: trailing separator added, target created, files overwritten, subfolders
        /// recursed. Any exception gives false.
        /// </summary>
        private bool YB_Export_CopyDir_SourceFile(string srcPath, string aimPath)
        {
            try
            {
                if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    aimPath += System.IO.Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists(aimPath))
                    System.IO.Directory.CreateDirectory(aimPath);
                string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);
                foreach (string file in fileList)
                {
                    //目录拷贝
                    if (System.IO.Directory.Exists(file))
                    {
                        if (!YB_Export_CopyDir_SourceFile(file, aimPath + System.IO.Path.GetFileName(file)))
                            return false;
                    }
                    //文件拷贝覆盖原文件
                    else
                        System.IO.File.Copy(file, aimPath + System.IO.Path.GetFileName(file), true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
