/*
 * Handles the main window's program tree, its toolbar buttons, the thumbnail strip of scene
 * pictures and the Edit menu. Thumbnails are rebuilt from a scene-picture XML file into
 * g_YB_Thumbnail_FlowLayoutpanel. The in-memory list g_YB_ScenePic_List is renumbered when a scene
 * is removed and is written back to that XML file only by the save method. Toolbar and menu
 * handlers read the selected tree node's Level (0 group, 1 screen, 2 program, 3 and 4 below it),
 * sometimes move the selection to an ancestor, and then call an FmMain_* handler with null
 * arguments, so the changed SelectedNode is all this code hands it. Brightness, clock correction
 * and firmware update map the selection to its screen node and pass a YBScreenSendInfo to the
 * communication thread or to a wait form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneFen.Scene;
using ValneFen.Settings;
using ValneFen.YBProgram;
using YBUIDesignControl_v2.YBImageView;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// 初始化场景缩略图
        /// </summary>
        /// <returns></returns>
        private bool YB_FmMain_Init_ScenePic()
        {
            // Rebuilds the thumbnail panel for the program whose id is in
            // g_yb_preview_program_csguid. The panel is emptied, the scene-picture XML file is
            // queried for that program's entries, and each entry's Scene_CsGuid is resolved to a
            // picture file and added to the image viewer. The result is true once the lookup
            // returns an array, even an empty one or one whose files all resolve to "". It is
            // false when the id is "", when the lookup returns null, or when anything throws.
            bool bf_upload_ok=false;
            try
            {
                // The panel is cleared before the id check, so a call with an empty id still
                // leaves the strip empty and returns false.
                if (g_YB_Thumbnail_FlowLayoutpanel != null)
                {
                    g_YB_Thumbnail_FlowLayoutpanel.Controls.Clear();
                }
                if (g_yb_preview_program_csguid != "")
                {
                    // The XML helper is created on first use and kept in the shared field, so this
                    // method, its screen-keyed twin and the save method all reuse one instance.
                    if (g_YB_Program_XmlTools == null)
                    {
                        g_YB_Program_XmlTools = new ValneFen.YBProgram.YBProgramXmlTools();
                    }
                    ValneFen.Scene.YBScenePic[] Yb_scenepics = g_YB_Program_XmlTools.YB_Get_Soft_ScenePic_Info_By_Xml(g_yb_appsoft_project_scenepic_xml_file, g_yb_preview_program_csguid);
                    if (Yb_scenepics != null)
                    {
                        string str_scene_picfile = "";
                        for (int i = 0; i < Yb_scenepics.Length; i++)
                        {
                            str_scene_picfile = YB_FmMain_Get_Scene_Pic_File_FullName(Yb_scenepics[i].Scene_CsGuid);
                            // An entry whose file name resolves to "" is skipped. Later entries
                            // are still added, in array order, so the strip order follows the XML
                            // order.
                            if (str_scene_picfile != "")
                            {
                                YB_FmMain_ImageViewer_AddImage(str_scene_picfile);
                            }
                        }
                        bf_upload_ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop where it happened. Thumbnails added before it stay
                // on the panel, the message goes to the error log and the method returns false.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Init_ScenePic", ex.Message);
            }
            return bf_upload_ok;
        }

        /// <summary>
        /// Same rebuild as YB_FmMain_Init_ScenePic, but keyed by the screen id in
        /// g_yb_preview_screen_csguid and read through the program-picture lookup of the XML
        /// helper. The returned entries are still resolved through Scene_CsGuid, and the rules for
        /// returning true or false are the same.
        /// </summary>
        private bool YB_FmMain_Init_ScenePic_Ver2()
        {
            bool bf_upload_ok = false;
            try
            {
                if (g_YB_Thumbnail_FlowLayoutpanel != null)
                {
                    g_YB_Thumbnail_FlowLayoutpanel.Controls.Clear();
                }
                if (g_yb_preview_screen_csguid != "")
                {
                    if (g_YB_Program_XmlTools == null)
                    {
                        g_YB_Program_XmlTools = new ValneFen.YBProgram.YBProgramXmlTools();
                    }
                    ValneFen.Scene.YBScenePic[] Yb_scenepics = g_YB_Program_XmlTools.YB_Get_Soft_ProgramPic_Info_By_Xml(g_yb_appsoft_project_scenepic_xml_file, g_yb_preview_screen_csguid);
                    if (Yb_scenepics != null)
                    {
                        string str_scene_picfile = "";
                        for (int i = 0; i < Yb_scenepics.Length; i++)
                        {
                            str_scene_picfile = YB_FmMain_Get_Scene_Pic_File_FullName(Yb_scenepics[i].Scene_CsGuid);
                            if (str_scene_picfile != "")
                            {
                                YB_FmMain_ImageViewer_AddImage(str_scene_picfile);
                            }
                        }
                        bf_upload_ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Init_ScenePic", ex.Message);
            }
            return bf_upload_ok;
        }




        /// <summary>
        /// 从缩略图列表中删除场景并更新场景索引
        /// </summary>
        /// <param name="scene_csGuid"></param>
        private void YB_FmMain_ScenePic_Update_SceneIndex_And_ArrayList_Delete(string scene_csGuid)
        {
            // Stays int.MaxValue when no entry matches, so no index is decremented.
            int key_scene_index = int.MaxValue;
            // An empty list is left as it is.
            if (g_YB_ScenePic_List.Count > 0)//删除场景的缩略图配置
            {
                // Snapshots the list into a typed array, then rebuilds the list from the
                // survivors. Example: entries with indexes 0,1,2,3 where the one at index 1
                // matches give key_scene_index = 1; survivors 0,2,3 are re-added as 0,1,2. If
                // several entries match, all of them are dropped, but key_scene_index keeps the
                // index of the last match in list order. Example: matches at 1 and 3 out of 0..4
                // leave survivors 0,2,4, which become 0,2,3.
                ValneFen.Scene.YBScenePic[] Yb_scenepics = g_YB_ScenePic_List.ToArray(typeof(ValneFen.Scene.YBScenePic)) as ValneFen.Scene.YBScenePic[];
                // One slot for each entry that does not match scene_csGuid.
                int newlen = Yb_scenepics.Length - Yb_scenepics.Count(p => p.Scene_CsGuid == scene_csGuid);//新数组的长度
                int i = 0;
                ValneFen.Scene.YBScenePic[] YB_Newscenepics = new ValneFen.Scene.YBScenePic[newlen];
                // Clearing here loses nothing, because the array taken above already holds every
                // entry.
                g_YB_ScenePic_List.Clear();
                for (int j = 0; j < Yb_scenepics.Length; j++)
                {
                    if (Yb_scenepics[j].Scene_CsGuid == scene_csGuid)
                    {
                        key_scene_index = Yb_scenepics[j].Scene_Index;
                    }
                    else
                    {
                        YB_Newscenepics[i++] = Yb_scenepics[j];
                    }
                }
                // Survivors keep their relative order. The renumbering lives only in memory until
                // YB_FmMain_ScenePic_Save_ArrayList_To_Xml writes the list out.
                for (int j = 0; j < YB_Newscenepics.Length; j++)
                {
                    if (YB_Newscenepics[j].Scene_Index > key_scene_index)
                    {
                        YB_Newscenepics[j].Scene_Index--;
                    }
                    g_YB_ScenePic_List.Add(YB_Newscenepics[j]);
                }
            }
        }


        /// <summary>
        /// 保存场景图片缩略图索引文件
        /// </summary>
        private void YB_FmMain_ScenePic_Save_ArrayList_To_Xml()//更新索引文件
        {
            // With an empty list nothing is written. After the last entry is removed, this method
            // therefore leaves the file holding its previous contents.
            if (g_YB_ScenePic_List.Count > 0)
            {
                ValneFen.Scene.YBScenePic[] Yb_scenepics = g_YB_ScenePic_List.ToArray(typeof(ValneFen.Scene.YBScenePic)) as ValneFen.Scene.YBScenePic[];
                if (g_YB_Program_XmlTools == null)
                {
                    g_YB_Program_XmlTools = new ValneFen.YBProgram.YBProgramXmlTools();
                }
                // The whole array goes to the helper in one call, in current list order and with
                // the Scene_Index values left by the delete method.
                g_YB_Program_XmlTools.YB_Create_Soft_ScenePic_Info_Xml(g_yb_appsoft_project_scenepic_xml_file, Yb_scenepics);
            }
        }

        /// <summary>
        /// 清空场景图片缩略图
        /// </summary>
        private void YB_FmMain_Clear_ScenePic()
        {
            // Only the panel's controls are removed. g_YB_ScenePic_List and the XML file are left
            // as they are.
            if (g_YB_Thumbnail_FlowLayoutpanel != null)
            {
                g_YB_Thumbnail_FlowLayoutpanel.Controls.Clear();
            }
        }




        #region 树型菜单快捷键处理
        /// <summary>
        /// 添加程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Program__Click(object sender, EventArgs e)
        {
            // A screen node (level 1) is used as selected. For a program (2) or a node below it
            // (3), the selection first climbs one or two Parent steps to the screen, and it stays
            // on that screen after the add. Any other level, or no selection, only shows the
            // screen-node message.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 1)
                {
                    FmMain_Add_Program_Click(null, null);
                }
                else if (yb_cur_node.Level == 2)
                {
                    // The thumbnail panel is hidden while the add handler runs and is then set
                    // visible whatever its earlier state was. If the handler throws, the panel
                    // stays hidden.
                    if (g_YB_Thumbnail_FlowLayoutpanel != null)
                    {
                        g_YB_Thumbnail_FlowLayoutpanel.Visible = false;
                    }
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_Program_Click(null, null);
                    if (g_YB_Thumbnail_FlowLayoutpanel != null)
                    {
                        g_YB_Thumbnail_FlowLayoutpanel.Visible = true;
                    }
                }
                else if (yb_cur_node.Level == 3)
                {
                    if (g_YB_Thumbnail_FlowLayoutpanel != null)
                    {
                        g_YB_Thumbnail_FlowLayoutpanel.Visible = false;
                    }
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent.Parent;
                    FmMain_Add_Program_Click(null, null);
                    if (g_YB_Thumbnail_FlowLayoutpanel != null)
                    {
                        g_YB_Thumbnail_FlowLayoutpanel.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));//请选择显示屏节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));//请选择显示屏节点
                return;
            }
        }
        /// <summary>
        /// 添加场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Scenes_Click(object sender, EventArgs e)
        {
            // Same pattern one level down. A program (2) is used directly; nodes at 3 climb one
            // step and nodes at 4 climb two steps to reach the program. Groups and screens get the
            // program-node message.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_Scene_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_Scene_Click(null, null);
                }
                else if (yb_cur_node.Level == 4)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent.Parent;
                    FmMain_Add_Scene_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Program Node!"));//请选择节目节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Program Node!"));//请选择节目节点
                return;
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Picture_Click(object sender, EventArgs e)
        {
            // Level 2 calls the add handler with the selection unchanged, and level 3 first moves
            // the selection to its parent at level 2. Unlike the scene button, level 4 is not
            // climbed and gets the scene-node message along with levels 0 and 1.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_Picture_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_Picture_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }
        /// <summary>
        /// 添加文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_txf_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_TextPanel_Click with the same level 2 / level 3 selection
            // rules as the picture button.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_TextPanel_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_TextPanel_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }
        /// <summary>
        /// 添加视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Video_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_Video_Click with the same level 2 / level 3 selection rules
            // as the picture button. Every other level shows the scene-node message.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_Video_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_Video_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Time_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_TimePanel_Click. The selection is moved to the parent only
            // when a level 3 node is selected.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_TimePanel_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_TimePanel_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }
        /// <summary>
        /// 添加表盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Dial_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_ClockPanel_Click with the shared level 2 / level 3 rules.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_ClockPanel_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_ClockPanel_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }
        /// <summary>
        /// 添加倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Timer_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_CountDownPanel_Click with the shared level 2 / level 3 rules.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_CountDownPanel_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_CountDownPanel_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                return;
            }
        }

        /// <summary>
        /// 添加日历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Lunar_Click(object sender, EventArgs e)
        {
            // Forwards to FmMain_Add_LuarPanel_Click. A level 3 selection moves to its parent
            // first.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Add_LuarPanel_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    g_YB_Program_TreeView.SelectedNode = yb_cur_node.Parent;
                    FmMain_Add_LuarPanel_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));//请选择场景节点
                }
            }
        }
        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Node_Delete_Click(object sender, EventArgs e)
        {
            // Groups (0) and screens (1) are refused with a message. A program (2) is deleted, and
            // at level 3 the delete handler is picked by the runtime type of the node's Tag. The
            // type tests run in the order written and the first match wins. A level 3 Tag of an
            // unlisted type, or any level 4 or deeper node, leads to no call and no message.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 0)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can not delete group node!"));//无法删除分组节点
                    return;
                }
                if (yb_cur_node.Level == 1)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can not delete screen node!"));//无法删除显示屏节点
                    return;
                }
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Delete_Program_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    object OBJ = yb_cur_node.Tag;
                    if (OBJ is ValneFen.YBProgram.YBPicture)
                    {
                        FmMain_Delete_Picture_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBVideo)
                    {
                        FmMain_Delete_Video_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBAudio)
                    {
                        FmMain_Delete_Audio_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBClockPanel)
                    {
                        FmMain_Delete_ClockPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBTimePanel)
                    {
                        FmMain_Delete_TimePanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBCountDownPanel)
                    {
                        FmMain_Delete_CountDownPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBLuarPanel)
                    {
                        FmMain_Delete_LuarPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBFontPanel)
                    {
                        FmMain_Delete_FontPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBSensorPanel)
                    {
                        FmMain_v2_Delete_SensorPanel_Click(null, null);
                    }
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));//请选择一个节点
                return;
            }
        }
        /// <summary>
        /// Deletes by tree level: program at 2, scene at 3, content area at 4.
        /// </summary>
        private void toolStripButton_Node_Delete_Click_1(object sender, EventArgs e)
        {
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 0)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can not delete group node!"));//无法删除分组节点
                    return;
                }
                if (yb_cur_node.Level == 1)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can not delete screen node!"));//无法删除显示屏节点
                    return;
                }
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Delete_Program_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    FmMain_Delete_Scene_Click(null, null);
                }
                else if (yb_cur_node.Level == 4)
                {
                    // At level 4 the handler is picked by the Tag's runtime type from the same
                    // nine content types as in toolStripButton_Node_Delete_Click. An unlisted type
                    // does nothing.
                    object OBJ = yb_cur_node.Tag;
                    if (OBJ is ValneFen.YBProgram.YBPicture)
                    {
                        FmMain_Delete_Picture_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBVideo)
                    {
                        FmMain_Delete_Video_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBAudio)
                    {
                        FmMain_Delete_Audio_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBClockPanel)
                    {
                        FmMain_Delete_ClockPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBTimePanel)
                    {
                        FmMain_Delete_TimePanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBCountDownPanel)
                    {
                        FmMain_Delete_CountDownPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBLuarPanel)
                    {
                        FmMain_Delete_LuarPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBFontPanel)
                    {
                        FmMain_Delete_FontPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBSensorPanel)
                    {
                        FmMain_v2_Delete_SensorPanel_Click(null, null);
                    }
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));//请选择一个节点
                return;
            }
        }
        #endregion //树型菜单快捷键处理



        private void toolStripButton_Adjust_Brightness_Click(object sender, EventArgs e)
        {
            // GetScreenNode maps the selection to its screen node. When it returns null this
            // button exits silently, while the time-correction button shows a message in the same
            // case.
            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            TreeNode yb_tree_node = GobalData.GetScreenNode(selnode);
            if (yb_tree_node == null)
            {
                return;
            }
            // The direct cast expects the screen node's Tag to be a YBScreen. Any other object
            // throws InvalidCastException here.
            ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_tree_node.Tag;
            Fm_BrightnessSingle fm_brightness = new Fm_BrightnessSingle(yb_screen);
            fm_brightness.Icon = this.Icon;
            // The handler is attached before the modal ShowDialog and detached after it returns,
            // so callbacks only arrive while the dialog is open. The -= works with a new delegate
            // instance because delegates compare equal by target and method.
            fm_brightness.LedCardAdjustBrightnessChanged += new Fm_BrightnessSingle.LedCardAdjustBrightnessChangedHandler(fm_Brightness_LedCardAdjustBrightnessChanged);
            fm_brightness.ShowDialog();
            fm_brightness.LedCardAdjustBrightnessChanged -= new Fm_BrightnessSingle.LedCardAdjustBrightnessChangedHandler(fm_Brightness_LedCardAdjustBrightnessChanged);
        }

        /// <summary>
        /// 自动调节亮度后,回调函数
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="light_mode"></param>
        /// <param name="light_val"></param>
        private void fm_Brightness_LedCardAdjustBrightnessChanged(ValneFen.YBProgram.YBScreen screen, int light_mode, byte[] light_val)//回调函数
        {
            // The mode and value are stored in form fields and the program is marked unsaved
            // before the send is queued. The thread is built for the screen the dialog reports,
            // not for the node now selected in the tree.
            g_yb_cur_light_mode = light_mode;
            g_yb_cur_light_val = light_val;
            g_yb_program_saved = false;
            ValneFen.YBProgram.YBScreenSendInfo thd_obj = new ValneFen.YBProgram.YBScreenSendInfo();
            thd_obj.yb_screen = screen;
            thd_obj.ledcomm_threadtype = LedCommThreadType.Brightness;
            YB_FmMain_Create_LedComm_Thread(thd_obj);
        }

        /// <summary>
        /// 校准时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_SysTime_Correct_Click(object sender, EventArgs e)
        {
            // The status bar is cleared before the node check, so even a refused click wipes the
            // earlier status text.
            YB_FmMain_StatusBar_Clear();
            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            TreeNode yb_tree_node = GobalData.GetScreenNode(selnode);
            if (yb_tree_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));//请选择显示屏节点
                return;
            }
            ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_tree_node.Tag;
            // While the button is disabled it cannot queue another correction. It comes back only
            // through FmMain_Set_Button_SysTime_Enable.
            toolStripButton_SysTime_Correct.Enabled = false;
            StatusLabel_StatusInfo.Text = "";
            ValneFen.YBProgram.YBScreenSendInfo thd_obj = new ValneFen.YBProgram.YBScreenSendInfo();
            thd_obj.yb_screen = yb_screen;
            thd_obj.ledcomm_threadtype = LedCommThreadType.CorrectSysTime;
            YB_FmMain_Create_LedComm_Thread(thd_obj);
        }
        private void FmMain_Set_Button_SysTime_Enable()
        {
            // BeginInvoke posts the re-enable to the UI thread and returns at once, so this can be
            // called from a worker thread. It needs the form's window handle to exist, or it
            // throws InvalidOperationException.
            MethodInvoker fmshow = new MethodInvoker(() => toolStripButton_SysTime_Correct.Enabled = true);
            this.BeginInvoke(fmshow);
        }

        #region 菜单栏--设置菜单选项
        /// <summary>
        /// 设置--FTP默认值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void localSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Only an OK result copies the address, both ports, the user name and the password
            // into g_YB_FTP_Default_Val_Settings. Any other result leaves the settings unchanged,
            // and this method writes nothing to disk.
            FmIPSet fm_ftp_ip = new FmIPSet();
            if (fm_ftp_ip.ShowDialog() == DialogResult.OK)
            {
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = fm_ftp_ip.YB_IP;
                g_YB_FTP_Default_Val_Settings.TCP_port = fm_ftp_ip.YB_TCP_Port;
                g_YB_FTP_Default_Val_Settings.FTP_port = fm_ftp_ip.YB_FTP_Port;
                g_YB_FTP_Default_Val_Settings.FTP_user = fm_ftp_ip.YB_UserName;
                g_YB_FTP_Default_Val_Settings.FTP_pwd = fm_ftp_ip.YB_PassWord;
            }
        }
        #endregion

        #region 菜单栏--工具菜单选项
        /// <summary>
        ///更新固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the brightness button, no screen node means a silent return, and the file
            // dialog only opens once a screen has been found.
            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            TreeNode yb_tree_node = GobalData.GetScreenNode(selnode);
            if (yb_tree_node == null)
            {
                return;
            }
            // 选择固件的 md5 文件; the worker reads the firmware binary named in its header.
            OpenFileDialog yb_md5_dialog = new OpenFileDialog();
            yb_md5_dialog.Filter = "md5 files(*.md5)|*.md5";
            if (yb_md5_dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The chosen path is kept in a form field rather than in thd_obj.
            g_yb_cur_update_md5file = yb_md5_dialog.FileName;
            ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_tree_node.Tag;
            ValneFen.YBProgram.YBScreenSendInfo thd_obj = new ValneFen.YBProgram.YBScreenSendInfo();
            thd_obj.yb_screen = yb_screen;
            thd_obj.ledcomm_threadtype = LedCommThreadType.UpdateApp;
            // The wait form's stop and close paths log out with this screen's info.
            g_yb_cur_screenSendInfo = thd_obj;
            // Handlers are removed from the previous wait form before it is disposed, so that
            // instance holds no delegates back into this form once it is replaced.
            if (m_WaitForm != null)
            {
                m_WaitForm.YBWaitStoped -= new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
                m_WaitForm.YBWaitClosed -= new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
                m_WaitForm.YBStartUpload -= new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);
                m_WaitForm.Dispose();
            }
            // The new wait form carries the same YBScreenSendInfo stored above. It is shown
            // modeless with this form as owner, and the main form is disabled; nothing in this
            // method enables it again.
            m_WaitForm = new FmWaitForm(thd_obj);
            m_WaitForm.Icon = this.Icon;
            m_WaitForm.Owner = this;
            m_WaitForm.YBWaitStoped += new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
            m_WaitForm.YBWaitClosed += new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
            m_WaitForm.YBStartUpload += new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);
            m_WaitForm.Show(this);
            this.Enabled = false;
        }

        #endregion
        #region 菜单栏--编辑菜单选项
        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 重做
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies by tree level: a program at level 2, a scene or a program's content node at
        /// level 3, and a scene's content node at level 4.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Groups and screens are refused with a message, and no selection shows the
            // select-a-node message.
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 0)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't copy group node!"));
                    return;
                }
                if (yb_cur_node.Level == 1)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't copy screen node!"));
                    return;
                }
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Copy_Program_Click(null, null);
                }
                else if (yb_cur_node.Level == 3 || yb_cur_node.Level == 4)
                {
                    // YBScene is tested first and the first type match wins. A Tag of none of
                    // these types makes no call, although paste is still enabled below.
                    object OBJ = yb_cur_node.Tag;
                    if (OBJ is ValneFen.YBProgram.YBScene)
                    {
                        FmMain_Copy_Scene_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBPicture)
                    {
                        FmMain_Copy_Picture_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBVideo)
                    {
                        FmMain_Copy_Video_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBAudio)
                    {
                        FmMain_Copy_Audio_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBClockPanel)
                    {
                        FmMain_Copy_ClockPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBTimePanel)
                    {
                        FmMain_Copy_TimePanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBCountDownPanel)
                    {
                        FmMain_Copy_CountDownPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBLuarPanel)
                    {
                        FmMain_Copy_LuarPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBFontPanel)
                    {
                        FmMain_Copy_FontPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBSensorPanel)
                    {
                        FmMain_v2_Copy_SensorPanel_Click(null, null);
                    }
                }
                // Paste is enabled after any copy attempt on a level 2 to 4 node, even when the
                // Tag type matched no copy handler.
                pasteToolStripMenuItem.Enabled = true;
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }

        /// <summary>
        /// What gets pasted depends on the selected level and on which clipboard getter returns
        /// non-null. A screen (1) accepts only a program. A program (2) takes a program ahead of a
        /// scene. At level 3 the content getters are tried in the order written, with sensor before
        /// font, and the first non-null one wins. No branch covers level 4 or deeper.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 0)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't copy group node!"));
                    return;
                }
                if (yb_cur_node.Level == 1)
                {
                    // The object the getter returns is only tested for null and then dropped. The
                    // paste handler is called with null arguments and is not given this object.
                    if (YB_FmMain_Get_YBProgram_From_Clipboard() != null)
                        FmMain_Paster_Program_Click(null, null);
                    else
                        MessageBox.Show(GobalData.allcatalog.GetString("Please copy a program node!"));
                }
                else if (yb_cur_node.Level == 2)
                {
                    // Program is checked before scene, so if both getters returned objects the
                    // program paste would run.
                    if (YB_FmMain_Get_YBProgram_From_Clipboard() != null)
                        FmMain_Paster_Program_Click(null, null);
                    else if (YB_FmMain_Get_YBScene_From_Clipboard() != null)
                        FmMain_Paster_Scene_Click(null, null);
                    else
                        MessageBox.Show(GobalData.allcatalog.GetString("Please copy a program node or a scene node!"));

                }
                else if (yb_cur_node.Level == 3)
                {
                    // Each getter that returns null moves on to the next type. If all return null,
                    // the panel-node message is shown.
                    if (YB_FmMain_Get_YBPicture_From_Clipboard() != null)
                        FmMain_Paster_Picture_Click(null, null);
                    else if (YB_FmMain_Get_YBVideo_From_Clipboard() != null)
                        FmMain_Paster_Video_Click(null, null);
                    else if (YB_FmMain_Get_YBAudio_From_Clipboard() != null)
                        FmMain_Paster_Audio_Click(null, null);
                    else if (YB_FmMain_Get_YBClockPanel_From_Clipboard() != null)
                        FmMain_Paster_ClockPanel_Click(null, null);
                    else if (YB_FmMain_Get_YBTimePanel_From_Clipboard() != null)
                        FmMain_Paster_TimePanel_Click(null, null);
                    else if (YB_FmMain_Get_YBCountDownPanel_From_Clipboard() != null)
                        FmMain_Paster_CountDownPanel_Click(null, null);
                    else if (YB_FmMain_Get_YBLuarPanel_From_Clipboard() != null)
                        FmMain_Paster_LuarPanel_Click(null, null);
                    else if (YB_FmMain_Get_YBSensorPanel_From_Clipboard() != null)
                        FmMain_v2_Paster_SensorPanel_Click(null, null);
                    else if (YB_FmMain_Get_YBFontPanel_From_Clipboard() != null)
                        FmMain_Paster_FontPanel_Click(null, null);
                    else
                        MessageBox.Show(GobalData.allcatalog.GetString("Please copy a panel node!"));
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }
        /// <summary>
        /// Copy runs first so the node is on the clipboard before the delete acts on the same
        /// selection. Delete goes through deleteToolStripMenuItem_Click, the toolbar variant. When
        /// copy refuses (level 0, 1 or no selection), delete then shows its own refusal message as
        /// well.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 剪切 = 复制 + 删除
            copyToolStripMenuItem_Click(null, null);
            deleteToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Forwards to the toolbar delete, which dispatches on Tag type at level 3.
        /// deleteToolStripMenuItem_Click_1 treats level 3 as a scene instead.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Node_Delete_Click(null, null);
        }

        /// <summary>
        /// Uses the same level rules as toolStripButton_Node_Delete_Click_1: program at 2, scene at
        /// 3 and content by Tag type at 4. Only the wording of the refusal messages differs.
        /// </summary>
        private void deleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            TreeNode yb_cur_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_cur_node != null)
            {
                if (yb_cur_node.Level == 0)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't delete group node!"));
                    return;
                }
                if (yb_cur_node.Level == 1)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't delete screen node!"));
                    return;
                }
                if (yb_cur_node.Level == 2)
                {
                    FmMain_Delete_Program_Click(null, null);
                }
                else if (yb_cur_node.Level == 3)
                {
                    FmMain_Delete_Scene_Click(null, null);
                }
                else if (yb_cur_node.Level == 4)
                {
                    // The nine content types are tested in the same order as in the toolbar
                    // variants, and an unlisted Tag makes no call.
                    object OBJ = yb_cur_node.Tag;
                    if (OBJ is ValneFen.YBProgram.YBPicture)
                    {
                        FmMain_Delete_Picture_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBVideo)
                    {
                        FmMain_Delete_Video_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBAudio)
                    {
                        FmMain_Delete_Audio_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBClockPanel)
                    {
                        FmMain_Delete_ClockPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBTimePanel)
                    {
                        FmMain_Delete_TimePanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBCountDownPanel)
                    {
                        FmMain_Delete_CountDownPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBLuarPanel)
                    {
                        FmMain_Delete_LuarPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBFontPanel)
                    {
                        FmMain_Delete_FontPanel_Click(null, null);
                    }
                    else if (OBJ is ValneFen.YBProgram.YBSensorPanel)
                    {
                        FmMain_v2_Delete_SensorPanel_Click(null, null);
                    }
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a node!"));
            }
        }

        /// <summary>
        /// 全选: checks every group, screen and program (state image 7), as a click on each would.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only top-level nodes are iterated here. Each group node is passed to the helper
            // together with the state image.
            foreach (TreeNode yb_group_node in g_YB_Program_TreeView.Nodes)
            {
                YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(yb_group_node, 7);
            }
        }

        /// <summary>
        /// Same walk as select-all, but passing state image 6 instead of 7 for each group.
        /// </summary>
        private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode yb_group_node in g_YB_Program_TreeView.Nodes)
            {
                YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(yb_group_node, 6);
            }
        }

        /// <summary>
        /// Menu lock forwards to the toolbar lock handler with null arguments.
        /// </summary>
        private void lockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripBtn_lock_Click(null, null);
        }

        /// <summary>
        /// Menu unlock forwards to the toolbar unlock handler with null arguments.
        /// </summary>
        private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripBtn_Unlock_Click(null, null);
        }
        /// <summary>
        /// 增加关键添加程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All level checks, selection climbing and messages come from the toolbar handler this
            // calls.
            toolStripButton_Add_Program__Click(null, null);
        }
        /// <summary>
        ///增加关键添加场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sceneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the scene button, which accepts levels 2 to 4.
            toolStripButton_Add_Scenes_Click(null, null);
        }
        /// <summary>
        /// 增加关键添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This textArea item runs the picture add with its level 2 / level 3 rules. The text
            // panel is added by the marqueeArea item below.
            toolStripButton_Add_Picture_Click(null, null);
        }

        /// <summary>
        ///增加关键添加视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void videoAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the video add, with the toolbar handler's level checks.
            toolStripButton_Add_Video_Click(null, null);
        }
        /// <summary>
        /// Runs the text-panel add (toolStripButton_Add_txf_Click) under the same level 2 / level 3
        /// selection rules.
        /// </summary>
        private void marqueeAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_txf_Click(null, null);
        }


        #endregion
    }
}
