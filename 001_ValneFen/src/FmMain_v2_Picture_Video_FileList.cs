/*
 * Keeps the picture and video file lists in the main form's bottom panel in step with the picture
 * and video units stored in the program tree. Each unit is linked to its list entry by a GUID
 * string. In the ListView form, each item's Tag holds that GUID. In the ListBox form, the
 * control's Tag holds a string array whose positions match the item positions. Add and delete
 * handlers change the list control first, then change the unit array on the selected tree node's
 * Tag, then mark the program as unsaved. The video helpers build or reuse the video list, fill it
 * from a video's units, and hook up selection, preview, tooltip, context menu and
 * move-up/move-down handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using YBLog;
using System.Net.NetworkInformation;
using System.IO;
using YQLedNetServerLib;
using ValneFen.Settings;
using ValneFen.UIDesignAttri;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Appends one picture file both to the picture ListView and to the unit array of the
        /// YBPicture on the selected tree node. It then writes that picture back into its scene's
        /// panels and the scene back into the program's scenes. Nothing is added when no tree node
        /// is selected.
        /// </summary>
        private void YB_FmMain_ListView_Add_Picture_File_1(string yb_pic_file)
        {
            // Takes the text after the last '\' or platform separator as the display name. A bare
            // file name gives -1, so Substring(0) keeps the whole string.
            int pos = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string yb_file_name = yb_pic_file.Substring(pos + 1);
            TreeNode yb_sel_tree_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_sel_tree_node != null)
            {
                // The same new GUID becomes the ListView item's Tag and the new unit's csGuid.
                // Deletion later matches units to items by this GUID.
                string yb_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                ListViewItem list_item = new ListViewItem();
                list_item.Text = yb_file_name;
                list_item.Tag = yb_guid;
                g_YB_FileList_ListView_Picture.Items.Add(list_item);
                // A width of -1 makes WinForms size the column to its longest item, so the column
                // grows to fit the new name.
                g_YB_FileList_ListView_Picture.Columns[0].Width = -1;

                // Starts at 1 to count the unit being added; existing units are added to it in the
                // else branch.
                int yb_pic_file_count = 1;
                // The selected node's Tag must hold a YBPicture; any other object makes this cast
                // throw.
                YBProgram.YBPicture yb_sel_pic_obj = (YBProgram.YBPicture)yb_sel_tree_node.Tag;
                YBProgram.YBPicture_Unit[] yb_pic_units = null;
                // First picture for this panel: a one-element array is created, and the new unit
                // gets order 0 and the stored default stay time, show mode and transition index.
                if (yb_sel_pic_obj.pic_unit == null)
                {
                    yb_sel_pic_obj.pic_unit = new YBProgram.YBPicture_Unit[yb_pic_file_count];
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1] = new YBProgram.YBPicture_Unit();
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].csGuid = yb_guid;
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].file = yb_pic_file;
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].order = (UInt16)(yb_pic_file_count - 1);
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].stay_time = (UInt16)(g_YB_Pic_Unit_Default_Value_Settings.stay_time);
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].pic_show_mode = g_YB_Pic_Unit_Default_Value_Settings.pic_show_mode;
                    yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].trans_index = g_YB_Pic_Unit_Default_Value_Settings.trans_index;

                    int yb_panel_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_panel_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    // A preview image is saved under the unit's GUID using the design form's width
                    // and height. The video click handlers later display previews by GUID.
                    YB_FmMain_Save_Preview_Pic(yb_pic_file, yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].csGuid, yb_panel_width, yb_panel_height);
                }
                else
                {
                    // Grows the array by one. With 3 existing units the count becomes 4, the old
                    // units are copied to slots 0–2, and the new unit goes to slot 3 with order 3.
                    yb_pic_file_count += yb_sel_pic_obj.pic_unit.Length;

                    yb_pic_units = new YBProgram.YBPicture_Unit[yb_pic_file_count];
                    for (int xx = 0; xx < yb_pic_file_count - 1; xx++)
                    {
                        yb_pic_units[xx] = yb_sel_pic_obj.pic_unit[xx];
                    }
                    yb_pic_units[yb_pic_file_count - 1] = new YBProgram.YBPicture_Unit();

                    yb_pic_units[yb_pic_file_count - 1].csGuid = yb_guid;
                    yb_pic_units[yb_pic_file_count - 1].file = yb_pic_file;
                    yb_pic_units[yb_pic_file_count - 1].order = (UInt16)(yb_pic_file_count - 1);
                    yb_pic_units[yb_pic_file_count - 1].stay_time = (UInt16)(g_YB_Pic_Unit_Default_Value_Settings.stay_time);
                    yb_pic_units[yb_pic_file_count - 1].pic_show_mode = g_YB_Pic_Unit_Default_Value_Settings.pic_show_mode;
                    yb_pic_units[yb_pic_file_count - 1].trans_index = g_YB_Pic_Unit_Default_Value_Settings.trans_index;

                    // The grown array replaces the old one on the picture object, so the new unit
                    // is visible through the tree node's Tag.
                    yb_sel_pic_obj.pic_unit = yb_pic_units;

                    int yb_panel_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_panel_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    YB_FmMain_Save_Preview_Pic(yb_pic_file, yb_sel_pic_obj.pic_unit[yb_pic_file_count - 1].csGuid, yb_panel_width, yb_panel_height);

                }

                // The picture node's parent is expected to carry the YBScene, and the grandparent
                // the YBProgram. Both casts rely on that three-level tree shape.
                TreeNode yb_parent_node = yb_sel_tree_node.Parent;

                //修改 Tag 标签
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)(yb_parent_node.Tag);
                // The panels and scenes are only written back when the scene has a panels array.
                if (yb_scene.panels != null)
                {
                    for (int xx = 0; xx < yb_scene.panels.Length; xx++)
                    {
                        Object yb_obj = yb_scene.panels[xx];
                        if (yb_obj is YBProgram.YBPicture)
                        {
                            YBProgram.YBPicture yb_temp = (YBProgram.YBPicture)yb_obj;
                            // Panels are matched by csGuid, and the first YBPicture with the same
                            // GUID is replaced by the updated picture object.
                            if (yb_temp.csGuid == yb_sel_pic_obj.csGuid)
                            {
                                yb_scene.panels[xx] = yb_sel_pic_obj;
                                break;
                            }
                        }
                    }


                    // The scene is then put back into the program's scenes array at the slot whose
                    // csGuid matches.
                    TreeNode yb_temp_node = yb_parent_node.Parent;
                    YBProgram.YBProgram yb_program = (YBProgram.YBProgram)(yb_temp_node.Tag);
                    for (int xx = 0; xx < yb_program.scenes.Length; xx++)
                    {
                        if (yb_program.scenes[xx].csGuid == yb_scene.csGuid)
                        {
                            yb_program.scenes[xx] = yb_scene;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected entries from the multi-select picture ListBox. The ListBox's Tag
        /// holds a GUID array whose positions match the items. The same GUIDs are then used to
        /// remove the units from the selected tree node's picture, and the program is marked as
        /// changed.
        /// </summary>
        private void FmMain_ListBox_Picture_File_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
                {
                    if (g_YB_FileList_ListBox_Picture.SelectedItems.Count > 0)
                    {
                        // The entry just before the first selected one gets the selection
                        // afterwards. Entries before the first selected index are not removed, so
                        // this index stays valid. Deleting indices 2 and 4 from six entries gives
                        // 1.
                        int yb_prev_index = g_YB_FileList_ListBox_Picture.SelectedIndices[0] - 1;
                        int yb_count = g_YB_FileList_ListBox_Picture.SelectedItems.Count;
                        string[] yb_str = new string[yb_count];
                        string[] yb_csGuid = new string[yb_count];
                        // The Tag array is changed in place. Each removed position is set to null
                        // here and dropped further down.
                        string[] yb_temp_tag = (string[])g_YB_FileList_ListBox_Picture.Tag;
                        int yb_str_index = -1;
                        int[] yb_sel_indices = new int[yb_count];
                        for (int ii = 0; ii < yb_count; ii++)
                        {
                            yb_str[ii] = g_YB_FileList_ListBox_Picture.SelectedItems[ii].ToString();
                            yb_str_index = g_YB_FileList_ListBox_Picture.SelectedIndices[ii];
                            yb_sel_indices[ii] = yb_str_index;
                            yb_csGuid[ii] = yb_temp_tag[yb_str_index];
                            // Null marks this position for removal. The GUID was already copied
                            // out for the model deletion.
                            yb_temp_tag[yb_str_index] = null;
                        }
                        for (int ii = yb_count - 1; ii >= 0; ii--)
                        {
                            // Items are removed by index, starting from the last selected one, so
                            // the indices still to be removed stay valid.
                            g_YB_FileList_ListBox_Picture.Items.RemoveAt(yb_sel_indices[ii]);
                        }
                        int yb_pos = 0;
                        // The new GUID array has one slot per remaining entry. Six tags minus two
                        // removed gives four, filled in the original order by skipping nulls.
                        int yb_total_count = yb_temp_tag.Length - yb_count;
                        string[] yb_tags = new string[yb_total_count];
                        for (int ii = 0; ii < yb_temp_tag.Length; ii++)
                        {
                            if (yb_temp_tag[ii] != null)
                            {
                                yb_tags[yb_pos++] = yb_temp_tag[ii];
                            }
                        }
                        g_YB_FileList_ListBox_Picture.Tag = yb_tags;


                        // If the first selected entry was at index 0, there is no earlier entry,
                        // so the top entry is selected when any entries remain.
                        if (yb_prev_index >= 0)
                        {
                            g_YB_FileList_ListBox_Picture.SelectedIndex = yb_prev_index;
                        }
                        else
                        {
                            if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
                            {
                                g_YB_FileList_ListBox_Picture.SelectedIndex = 0;
                            }
                        }

                        // Calls the picture ListBox click handler directly so the display follows
                        // the new selection.
                        g_YB_FileList_Picture_ListBox_Click(null, null);
                        // Removes the units whose GUIDs were collected above from the YBPicture on
                        // the selected tree node.
                        YB_FmMain_Delete_YBPicture_Unit_By_CsGuid(yb_csGuid);
                        //修改 Tag 标签
                        TreeNode yb_temp_node = g_YB_Program_TreeView.SelectedNode;
                        YBProgram.YBPicture yb_scene = (YBProgram.YBPicture)(yb_temp_node.Tag);
                        // Passes the picture node's parent, the picture and its shortened unit
                        // array to the helper that updates the program node's Tag.
                        YB_FmMain_Update_ProgramNode_Tag(yb_temp_node.Parent, yb_scene, yb_scene.pic_unit);
                        // Marks the program as not saved before it is reported as changed for the
                        // selected node.
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(yb_temp_node);
                    }
                }

                // This check also runs when nothing was selected. An empty list gets its tool
                // buttons, context menu and preview picture reset through their helpers.
                if (g_YB_FileList_ListBox_Picture.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
                    YB_Picture_File_ListBox_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is written to the error log with only its message;
                // it is not shown to the user.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Picture_File_Delete_Click", ex.Message);
            }

        }
        /// <summary>
        /// Same ListBox deletion as the handler above. Here the update helper is given the
        /// grandparent node, the parent's YBScene, the picture and its units, which matches the
        /// program/scene/picture tree shape.
        /// </summary>
        private void FmMain_ListBox_Picture_File_Delete_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
                {
                    if (g_YB_FileList_ListBox_Picture.SelectedItems.Count > 0)
                    {
                        int yb_prev_index = g_YB_FileList_ListBox_Picture.SelectedIndices[0] - 1;
                        int yb_count = g_YB_FileList_ListBox_Picture.SelectedItems.Count;
                        string[] yb_str = new string[yb_count];
                        string[] yb_csGuid = new string[yb_count];
                        string[] yb_temp_tag = (string[])g_YB_FileList_ListBox_Picture.Tag;
                        int yb_str_index = -1;
                        int[] yb_sel_indices = new int[yb_count];
                        for (int ii = 0; ii < yb_count; ii++)
                        {
                            yb_str[ii] = g_YB_FileList_ListBox_Picture.SelectedItems[ii].ToString();
                            yb_str_index = g_YB_FileList_ListBox_Picture.SelectedIndices[ii];
                            yb_sel_indices[ii] = yb_str_index;
                            yb_csGuid[ii] = yb_temp_tag[yb_str_index];
                            yb_temp_tag[yb_str_index] = null;
                        }
                        for (int ii = yb_count - 1; ii >= 0; ii--)
                        {
                            g_YB_FileList_ListBox_Picture.Items.RemoveAt(yb_sel_indices[ii]);
                        }
                        int yb_pos = 0;
                        int yb_total_count = yb_temp_tag.Length - yb_count;
                        string[] yb_tags = new string[yb_total_count];
                        for (int ii = 0; ii < yb_temp_tag.Length; ii++)
                        {
                            if (yb_temp_tag[ii] != null)
                            {
                                yb_tags[yb_pos++] = yb_temp_tag[ii];
                            }
                        }
                        g_YB_FileList_ListBox_Picture.Tag = yb_tags;


                        if (yb_prev_index >= 0)
                        {
                            g_YB_FileList_ListBox_Picture.SelectedIndex = yb_prev_index;
                        }
                        else
                        {
                            if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
                            {
                                g_YB_FileList_ListBox_Picture.SelectedIndex = 0;
                            }
                        }

                        g_YB_FileList_Picture_ListBox_Click(null, null);
                        YB_FmMain_Delete_YBPicture_Unit_By_CsGuid(yb_csGuid);
                        //修改 Tag 标签
                        TreeNode yb_temp_node = g_YB_Program_TreeView.SelectedNode;
                        YBProgram.YBPicture yb_scene = (YBProgram.YBPicture)(yb_temp_node.Tag);
                        // The parent node's Tag is cast to YBScene, so this overload expects the
                        // selected picture node to sit directly under a scene node.
                        YB_FmMain_Update_ProgramNode_Tag(yb_temp_node.Parent.Parent, (YBProgram.YBScene)(yb_temp_node.Parent.Tag), yb_scene, yb_scene.pic_unit);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(yb_temp_node);
                    }
                }

                if (g_YB_FileList_ListBox_Picture.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
                    YB_Picture_File_ListBox_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Picture_File_Delete_Click", ex.Message);
            }

        }
        /// <summary>
        /// Deletes the selected items from the picture ListView, then removes the matching units by
        /// each item's Tag GUID, and marks the program as changed.
        /// </summary>
        private void FmMain_Picture_File_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // The ListView receives focus before its selection is read and changed.
                g_YB_FileList_ListView_Picture.Focus();
                if (g_YB_FileList_ListView_Picture.Items.Count > 0)
                {
                    if (g_YB_FileList_ListView_Picture.SelectedItems.Count > 0)
                    {
                        int yb_prev_index = g_YB_FileList_ListView_Picture.SelectedIndices[0] - 1;
                        int yb_count = g_YB_FileList_ListView_Picture.SelectedItems.Count;
                        // The selected items are copied to an array first, because removing items
                        // changes SelectedItems while it is being read.
                        ListViewItem[] yb_items = new ListViewItem[yb_count];
                        for (int ii = 0; ii < yb_count; ii++)
                        {
                            yb_items[ii] = g_YB_FileList_ListView_Picture.SelectedItems[ii];
                        }
                        for (int ii = 0; ii < yb_count; ii++)
                        {
                            g_YB_FileList_ListView_Picture.Items.Remove(yb_items[ii]);
                        }
                        // The item before the first selected one is selected and focused. Items
                        // before it were not removed, so the index is still in range.
                        if (yb_prev_index >= 0)
                        {
                            g_YB_FileList_ListView_Picture.Items[yb_prev_index].Selected = true;
                            g_YB_FileList_ListView_Picture.Items[yb_prev_index].Focused = true;
                        }
                        else
                        {
                            if (g_YB_FileList_ListView_Picture.Items.Count > 0)
                            {
                                g_YB_FileList_ListView_Picture.Items[0].Selected = true;
                                g_YB_FileList_ListView_Picture.Items[0].Focused = true;
                            }
                        }

                        // Runs the ListView click handler directly so the display follows the new
                        // focused item.
                        g_YB_FileList_Picture_ListView_Click(null, null);
                        // Uses the removed item objects to drop their units from the selected tree
                        // node's picture.
                        YB_FmMain_Delete_YBPicture_Unit_By_SelectedItem(yb_items);
                        g_yb_program_saved = false;


                        TreeNode yb_temp_node = g_YB_Program_TreeView.SelectedNode;
                        YB_Update_Program_Changed(yb_temp_node);
                    }
                }

                if (g_YB_FileList_ListView_Picture.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListView_Picture);
                    YB_Picture_File_ListView_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Picture_File_Delete_Click", ex.Message);
            }

        }

        /// <summary>
        /// Removes from the selected node's YBPicture every unit whose csGuid is in the given
        /// array. For .txf and .txs units it also deletes the file on disk. The unit array is
        /// changed in place and then replaced by a shorter copy.
        /// </summary>
        private void YB_FmMain_Delete_YBPicture_Unit_By_CsGuid(string[] yb_csGuid)
        {
            string yb_str = "";
            string yb_cstr = "";

            TreeNode yb_sel_node1 = g_YB_Program_TreeView.SelectedNode;

            //修改 Tag 标签
            YBProgram.YBPicture yb_pic = (YBProgram.YBPicture)(yb_sel_node1.Tag);
            int yb_index1 = yb_pic.pic_unit.Length;
            int yb_index2 = yb_csGuid.Length;
            YBProgram.YBPicture_Unit[] yb_temp_unit = yb_pic.pic_unit;
            // Each unit is compared with every GUID passed in, so the work grows with units times
            // GUIDs.
            for (int ii = 0; ii < yb_index1; ii++)
            {
                yb_str = yb_temp_unit[ii].csGuid;
                for (int jj = 0; jj < yb_index2; jj++)
                {
                    yb_cstr = yb_csGuid[jj];
                    if (yb_str == yb_cstr)
                    {
                        string yb_pic_file = yb_temp_unit[ii].file;
                        FileInfo yb_tempFileInfo = new FileInfo(yb_pic_file);
                        string yb_extend = yb_tempFileInfo.Extension;
                        // FileInfo.Extension includes the dot and == is case-sensitive, so only
                        // the exact lower-case ".txf" and ".txs" files are deleted from disk.
                        if (yb_extend == ".txf" || yb_extend == ".txs")
                        {
                            yb_tempFileInfo.Delete();
                        }

                        // Nulling the slot marks the unit for removal in the compaction below.
                        yb_temp_unit[ii] = null;
                    }
                }
            }
            int yb_pos = 0;
            // The new length assumes each passed GUID matched exactly one unit. Five units and two
            // GUIDs give three slots.
            int yb_total_count = yb_index1 - yb_index2;
            YBProgram.YBPicture_Unit[] yb_tags = new YBProgram.YBPicture_Unit[yb_total_count];
            for (int ii = 0; ii < yb_index1; ii++)
            {
                if (yb_temp_unit[ii] != null)
                {
                    yb_tags[yb_pos++] = yb_temp_unit[ii];
                }
            }
            // The shorter array replaces the picture's units, keeping the remaining units in their
            // old order.
            yb_pic.pic_unit = yb_tags;
        }
        /// <summary>
        /// Same removal as by GUID, but the GUIDs are read from the removed ListView items' Tags,
        /// and no files are deleted from disk.
        /// </summary>
        private void YB_FmMain_Delete_YBPicture_Unit_By_SelectedItem(ListViewItem[] yb_selected_items)
        {
            string yb_str = "";
            string yb_cstr = "";

            TreeNode yb_sel_node1 = g_YB_Program_TreeView.SelectedNode;

            //修改 Tag 标签
            YBProgram.YBPicture yb_pic = (YBProgram.YBPicture)(yb_sel_node1.Tag);
            int yb_index1 = yb_pic.pic_unit.Length;
            int yb_index2 = yb_selected_items.Length;
            YBProgram.YBPicture_Unit[] yb_temp_unit = yb_pic.pic_unit;
            for (int ii = 0; ii < yb_index1; ii++)
            {
                yb_str = yb_temp_unit[ii].csGuid;
                for (int jj = 0; jj < yb_index2; jj++)
                {
                    // Each item's Tag must be non-null, since ToString is called on it to get the
                    // GUID.
                    yb_cstr = yb_selected_items[jj].Tag.ToString();
                    if (yb_str == yb_cstr)
                    {
                        yb_temp_unit[ii] = null;
                    }
                }
            }
            int yb_pos = 0;
            // As above, one unit is expected per removed item. Four units and one item give a
            // three-slot array.
            int yb_total_count = yb_index1 - yb_index2;
            YBProgram.YBPicture_Unit[] yb_tags = new YBProgram.YBPicture_Unit[yb_total_count];
            for (int ii = 0; ii < yb_index1; ii++)
            {
                if (yb_temp_unit[ii] != null)
                {
                    yb_tags[yb_pos++] = yb_temp_unit[ii];
                }
            }
            yb_pic.pic_unit = yb_tags;
        }

        /********************************************** 视频文件区 - 文件列表 容器类型切换 *************************************************/
        private void YB_FmMain_Add_Video_File_ListView()
        {
            //列表框可见性设置
            if (g_YB_FileList_ListView_Picture != null)
            {
                // Shows only the video ListView by hiding the picture and audio ListViews that
                // already exist.
                g_YB_FileList_ListView_Picture.Visible = false;
            }
            if (g_YB_FileList_ListView_Audio != null)
            {
                g_YB_FileList_ListView_Audio.Visible = false;
            }
            if (g_YB_FileList_ListView_Video != null)
            {
                g_YB_FileList_ListView_Video.Visible = true;
            }

            //视频 - 文件列表 列表容器添加列表项
            if (g_YB_FileList_ListView_Video == null)
            {
                // A newly created ListView is visible by default, so the visibility step above is
                // not needed for it.
                g_YB_FileList_ListView_Video = new ListView();
            }

            // Columns and items are cleared so that reusing the control starts from an empty
            // single-column list.
            g_YB_FileList_ListView_Video.Columns.Clear();
            g_YB_FileList_ListView_Video.Items.Clear();

            g_YB_FileList_ListView_Video.HeaderStyle = ColumnHeaderStyle.None;
            g_YB_FileList_ListView_Video.Scrollable = true;
            g_YB_FileList_ListView_Video.MultiSelect = false;
            g_YB_FileList_ListView_Video.FullRowSelect = true;
            g_YB_FileList_ListView_Video.Columns.Add("video_file");
            // Width -1 sizes the single headerless column to its content.
            g_YB_FileList_ListView_Video.Columns[0].Width = -1;
            g_YB_FileList_ListView_Video.View = View.Details;
            g_YB_FileList_ListView_Video.Dock = DockStyle.Fill;

            //修改按钮单击事件处理程序关联
            g_YB_FileList_ListView_Video.Click -= new EventHandler(g_YB_FileList_Video_ListView_Click);
            // The handler is removed and then added again, so calling this method repeatedly
            // leaves exactly one Click subscription. Removing a handler that was never added does
            // nothing.
            g_YB_FileList_ListView_Video.Click += new EventHandler(g_YB_FileList_Video_ListView_Click);

            // The control is added to the panel only once, even when this method runs again.
            if (!panel_attri_bottom_filelist.Controls.Contains(g_YB_FileList_ListView_Video))
            {
                panel_attri_bottom_filelist.Controls.Add(g_YB_FileList_ListView_Video);
            }
        }
        /// <summary>
        /// Sets up the video ListBox as the panel's list. The picture and audio ListBoxes that
        /// exist are hidden and emptied. The video ListBox is either reused after clearing, or
        /// created with multi-select and fill docking.
        /// </summary>
        private void YB_FmMain_Add_Video_File_ListBox()
        {
            if (g_YB_FileList_ListBox_Picture != null)
            {
                g_YB_FileList_ListBox_Picture.Visible = false;
                // Clearing the other lists' items leaves their Tag GUID arrays as they were; only
                // the visible entries are removed.
                g_YB_FileList_ListBox_Picture.Items.Clear();

            }
            if (g_YB_FileList_ListBox_Audio != null)
            {
                g_YB_FileList_ListBox_Audio.Visible = false;
                g_YB_FileList_ListBox_Audio.Items.Clear();

            }
            if (g_YB_FileList_ListBox_Video != null)
            {
                if (!g_YB_FileList_ListBox_Video.Visible)
                {
                    g_YB_FileList_ListBox_Video.Visible = true;
                }
                g_YB_FileList_ListBox_Video.Items.Clear();

                //Clear Event First
                g_YB_FileList_ListBox_Video.Click -= new EventHandler(g_YB_FileList_Video_ListBox_Click);
                // All four handlers are removed before being added again below, so a reused
                // ListBox does not fire each event more than once.
                g_YB_FileList_ListBox_Video.MouseMove -= new MouseEventHandler(g_YB_FileList_ListBox_Video_MouseMove);
                g_YB_FileList_ListBox_Video.KeyDown -= new KeyEventHandler(FmMain_v2_KeyDown);
                g_YB_FileList_ListBox_Video.SelectedIndexChanged -= new EventHandler(g_YB_FileList_ListBox_Video_SelectedIndexChanged);
            }
            else
            {
                // Created only on first use. Its column width of 120 has no effect on layout while
                // MultiColumn is false.
                g_YB_FileList_ListBox_Video = new ListBox();
                g_YB_FileList_ListBox_Video.ColumnWidth = 120;
                g_YB_FileList_ListBox_Video.MultiColumn = false;
                // MultiExtended allows Shift and Ctrl range selection, so several videos can be
                // selected at once.
                g_YB_FileList_ListBox_Video.SelectionMode = SelectionMode.MultiExtended;
                g_YB_FileList_ListBox_Video.Dock = DockStyle.Fill;
            }
            // These four subscriptions run on both paths, for a new ListBox and for a reused one.
            g_YB_FileList_ListBox_Video.Click += new EventHandler(g_YB_FileList_Video_ListBox_Click);
            g_YB_FileList_ListBox_Video.MouseMove += new MouseEventHandler(g_YB_FileList_ListBox_Video_MouseMove);
            g_YB_FileList_ListBox_Video.KeyDown += new KeyEventHandler(FmMain_v2_KeyDown);
            g_YB_FileList_ListBox_Video.SelectedIndexChanged += new EventHandler(g_YB_FileList_ListBox_Video_SelectedIndexChanged);
            if (!panel_attri_bottom_filelist.Controls.Contains(g_YB_FileList_ListBox_Video))
            {
                panel_attri_bottom_filelist.Controls.Add(g_YB_FileList_ListBox_Video);
            }
        }

        /// <summary>
        /// When the selection changes, the selected index is mapped to its GUID, the matching video
        /// unit is looked up, and its display-style settings are shown.
        /// </summary>
        private void g_YB_FileList_ListBox_Video_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The special property grid is enabled whenever the selection changes, if it
                // exists.
                if (g_YB_ProGrid_Special != null)
                {
                    if (!g_YB_ProGrid_Special.Enabled)
                    {
                        g_YB_ProGrid_Special.Enabled = true;
                    }
                }
                // With several items selected, SelectedIndex gives the first one; with none it is
                // -1, and nothing is shown.
                int yb_sel_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                if (yb_sel_index >= 0)
                {
                    // The Tag GUID array is indexed at the same position as the ListBox item.
                    string[] yb_temp_tag = (string[])g_YB_FileList_ListBox_Video.Tag;
                    string yb_csGuid = yb_temp_tag[yb_sel_index];
                    YBProgram.YBVideo_Unit yb_video_unit = YB_FmMain_Get_Video_Unit_By_csGuid(yb_csGuid);
                    FmMain_Add_Panel_Video_DisplayStyle(yb_video_unit);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "g_YB_FileList_ListBox_Video_SelectedIndexChanged", ex.Message);
            }
        }
        /// <summary>
        /// Returns the first unit of the selected node's YBVideo whose csGuid matches, or null when
        /// no node is selected, the Tag is not a YBVideo, or nothing matches.
        /// </summary>
        private YBProgram.YBVideo_Unit YB_FmMain_Get_Video_Unit_By_csGuid(string yb_csGuid)
        {
            YBProgram.YBVideo_Unit yb_video_unit = null;
            TreeNode yb_temp_node = g_YB_Program_TreeView.SelectedNode;
            if (yb_temp_node == null)
            {
                return yb_video_unit;
            }
            // The is-check makes a non-video node return null instead of throwing on the cast.
            if (yb_temp_node.Tag is YBProgram.YBVideo)
            {
                YBProgram.YBVideo yb_temp_video = (YBProgram.YBVideo)(yb_temp_node.Tag);
                if (yb_temp_video.video_unit != null)
                {
                    if (yb_temp_video.video_unit.Length > 0)
                    {
                        for (int ii = 0; ii < yb_temp_video.video_unit.Length; ii++)
                        {
                            if (yb_temp_video.video_unit[ii].csGuid == yb_csGuid)
                            {
                                yb_video_unit = yb_temp_video.video_unit[ii];
                                break;
                            }
                        }
                    }
                }
            }
            return yb_video_unit;
        }
        /// <summary>
        /// Shows the full path of the video under the mouse as the ListBox tooltip.
        /// </summary>
        private void g_YB_FileList_ListBox_Video_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the pointer is not over an item.
            int yb_index = g_YB_FileList_ListBox_Video.IndexFromPoint(e.Location);
            if (yb_index != -1 && yb_index < g_YB_FileList_ListBox_Video.Items.Count)
            {
                string[] yb_temp_tag = (string[])g_YB_FileList_ListBox_Video.Tag;
                string yb_cstr = yb_temp_tag[yb_index];
                YBProgram.YBVideo_Unit yb_temp4 = null;
                Object yb_obj = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_cstr);
                if (yb_obj != null)
                {
                    if (yb_obj is YBProgram.YBVideo_Unit)
                    {
                        yb_temp4 = (YBProgram.YBVideo_Unit)yb_obj;
                    }
                }
                // The tooltip is only set when its text would change, so moving within one item
                // does not call SetToolTip on each mouse move.
                if ((yb_temp4 != null) && (g_yb_tool_tip.GetToolTip(g_YB_FileList_ListBox_Video) != yb_temp4.file))
                {
                    g_yb_tool_tip.SetToolTip(g_YB_FileList_ListBox_Video, yb_temp4.file);
                }
            }
        }
        /// <summary>
        /// On a click, the set-volume form is closed through its helper, and the preview image
        /// saved under the selected video's GUID is shown.
        /// </summary>
        private void g_YB_FileList_Video_ListBox_Click(object sender, EventArgs e)
        {
            // The set-volume form is closed before anything else, even when the click selects no
            // item.
            YB_FmMain_Close_SetVolume_Form();
            string yb_csGuid = "";
            if (g_YB_FileList_ListBox_Video.SelectedItem != null)
            {
                // The GUID comes from the Tag array at the selected index. The Tag must already
                // have been filled for the current items.
                int yb_index1 = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] yb_tag1 = (string[])g_YB_FileList_ListBox_Video.Tag;
                yb_csGuid = yb_tag1[yb_index1];

                // Previews are looked up by GUID, the same key used when a preview is saved for a
                // unit.
                YB_FmMain_Display_Preview_Pic(yb_csGuid);
                Object yb_temp = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_csGuid);
                if (yb_temp != null)
                {
                    if (yb_temp is YBProgram.YBVideo_Unit)
                    {
                        YBProgram.YBVideo_Unit yb_pic_unit = (YBProgram.YBVideo_Unit)yb_temp;
                    }
                }
            }
        }
        /// <summary>
        /// The ListView variant of the click handler takes the GUID from the focused item's Tag and
        /// displays its preview.
        /// </summary>
        private void g_YB_FileList_Video_ListView_Click(object sender, EventArgs e)
        {
            string yb_csGuid = "";
            // The focused item is used rather than the selection; with no focused item the click
            // does nothing.
            if (g_YB_FileList_ListView_Video.FocusedItem != null)
            {
                ListViewItem yb_item = g_YB_FileList_ListView_Video.FocusedItem;
                yb_csGuid = yb_item.Tag.ToString();
                YB_FmMain_Display_Preview_Pic(yb_csGuid);
                Object yb_temp = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_csGuid);
                if (yb_temp != null)
                {
                    if (yb_temp is YBProgram.YBVideo_Unit)
                    {
                        YBProgram.YBVideo_Unit yb_pic_unit = (YBProgram.YBVideo_Unit)yb_temp;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the video ListBox with the file names of a video's units and stores their GUIDs,
        /// in the same order, as the ListBox's Tag. New entries are appended, so the list should be
        /// empty on entry for positions and Tag entries to line up. A null unit array leaves both
        /// unchanged.
        /// </summary>
        private void YB_FmMain_ListBox_Display_Video_File(YBProgram.YBVideo yb_video)
        {
            string yb_str = "";
            string yb_str_1 = "";
            string yb_csGuid = "";


            int yb_pos = 0;
            if (yb_video.video_unit != null)
            {
                int yb_count = yb_video.video_unit.Length;
                // One GUID slot per unit, so index ii in Tag matches the ii-th item added.
                string[] csGuids = new string[yb_count];
                for (int ii = 0; ii < yb_video.video_unit.Length; ii++)
                {
                    yb_csGuid = yb_video.video_unit[ii].csGuid;
                    yb_str = yb_video.video_unit[ii].file;
                    // The file name after the last '\' or '/' is shown. A path with no '\' or '/'
                    // gives -1, so Substring(0) shows the whole path.
                    yb_pos = yb_str.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    yb_str_1 = yb_str.Substring(yb_pos + 1);
                    csGuids[ii] = yb_csGuid;
                    g_YB_FileList_ListBox_Video.Items.Add(yb_str_1);
                }
                // Tag is assigned before the first item is selected, because selecting can raise
                // SelectedIndexChanged, which reads the Tag.
                g_YB_FileList_ListBox_Video.Tag = csGuids;
                if (g_YB_FileList_ListBox_Video.Items.Count > 0)
                {
                    // The first video is selected and the list focused, so the first unit's
                    // settings can be shown right away.
                    g_YB_FileList_ListBox_Video.SelectedIndex = 0;
                    g_YB_FileList_ListBox_Video.Focus();
                }
            }
        }
        /// <summary>
        /// ListView form of the video fill: each item gets the file name as its text and the unit's
        /// GUID as its Tag. Existing items are kept.
        /// </summary>
        private void YB_FmMain_ListView_Display_Video_File(YBProgram.YBVideo yb_video)
        {
            string yb_str = "";
            string yb_str_1 = "";
            string yb_csGuid = "";
            int yb_pos = 0;
            if (yb_video.video_unit != null)
            {
                for (int ii = 0; ii < yb_video.video_unit.Length; ii++)
                {
                    yb_csGuid = yb_video.video_unit[ii].csGuid;
                    yb_str = yb_video.video_unit[ii].file;
                    yb_pos = yb_str.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    yb_str_1 = yb_str.Substring(yb_pos + 1);

                    ListViewItem yb_file_item = new ListViewItem();
                    yb_file_item.Text = yb_str_1;
                    yb_file_item.Tag = yb_csGuid;
                    g_YB_FileList_ListView_Video.Items.Add(yb_file_item);
                    // The column is resized after each item so it fits the longest name added so
                    // far.
                    g_YB_FileList_ListView_Video.Columns[0].Width = -1;
                }
            }
        }

        /********************************************** 视频文件区 - 文件菜单项 切换 *******************************************************/
        private void YB_Video_File_ListBox_Set_ContextMenuItem()
        {
            // Builds a new context menu with add, delete, a separator, move up and move down, each
            // bound to a ListBox-specific handler.
            ToolStripItem[] yb_button_items = new ToolStripItem[5];
            yb_button_items[0] = new ToolStripButton();
            yb_button_items[0].Text = "添加视频";
            yb_button_items[0].Width = 80;
            yb_button_items[0].Click += new EventHandler(FmMain_ListBox_Video_File_Add_Click);
            yb_button_items[1] = new ToolStripButton();
            yb_button_items[1].Text = "删除视频";
            yb_button_items[1].Click += new EventHandler(FmMain_ListBox_Video_File_Delete_Click);
            yb_button_items[2] = new ToolStripSeparator();
            yb_button_items[3] = new ToolStripButton();
            yb_button_items[3].Text = "文件上移";
            yb_button_items[3].Click += new EventHandler(FmMain_ListBox_Video_File_Up_Click);
            yb_button_items[4] = new ToolStripButton();
            yb_button_items[4].Text = "文件下移";
            yb_button_items[4].Click += new EventHandler(FmMain_ListBox_Video_File_Down_Click);

            // Delete, move up and move down are enabled only when the list has items; add is
            // always enabled.
            if (g_YB_FileList_ListBox_Video.Items.Count > 0)
            {
                yb_button_items[1].Enabled = true;
                yb_button_items[3].Enabled = true;
                yb_button_items[4].Enabled = true;
            }
            else
            {
                yb_button_items[1].Enabled = false;
                yb_button_items[3].Enabled = false;
                yb_button_items[4].Enabled = false;
            }

            // A new ContextMenuStrip replaces the ListBox's current one on every call, so calling
            // again after the item count changes updates which actions are enabled.
            ContextMenuStrip yb_contextMenuStrip = new ContextMenuStrip();
            yb_contextMenuStrip.Items.AddRange(yb_button_items);
            g_YB_FileList_ListBox_Video.ContextMenuStrip = yb_contextMenuStrip;
        }
        /// <summary>
        /// Same five-item menu for the video ListView, bound to the ListView handlers and enabled
        /// by the ListView's item count.
        /// </summary>
        private void YB_Video_File_ListView_Set_ContextMenuItem()
        {
            ToolStripItem[] yb_button_items = new ToolStripItem[5];
            yb_button_items[0] = new ToolStripButton();
            yb_button_items[0].Text = "添加视频";
            yb_button_items[0].Width = 80;
            yb_button_items[0].Click += new EventHandler(FmMain_Video_File_Add_Click);
            yb_button_items[1] = new ToolStripButton();
            yb_button_items[1].Text = "删除视频";
            yb_button_items[1].Click += new EventHandler(FmMain_Video_File_Delete_Click);
            yb_button_items[2] = new ToolStripSeparator();
            yb_button_items[3] = new ToolStripButton();
            yb_button_items[3].Text = "文件上移";
            yb_button_items[3].Click += new EventHandler(FmMain_Video_File_Up_Click);
            yb_button_items[4] = new ToolStripButton();
            yb_button_items[4].Text = "文件下移";
            yb_button_items[4].Click += new EventHandler(FmMain_Video_File_Down_Click);

            if (g_YB_FileList_ListView_Video.Items.Count > 0)
            {
                yb_button_items[1].Enabled = true;
                yb_button_items[3].Enabled = true;
                yb_button_items[4].Enabled = true;
            }
            else
            {
                yb_button_items[1].Enabled = false;
                yb_button_items[3].Enabled = false;
                yb_button_items[4].Enabled = false;
            }

            ContextMenuStrip yb_contextMenuStrip = new ContextMenuStrip();
            yb_contextMenuStrip.Items.AddRange(yb_button_items);
            g_YB_FileList_ListView_Video.ContextMenuStrip = yb_contextMenuStrip;
        }

        /// <summary>
        /// Moves the selected video ListBox entries down through the shared ListBox move helper.
        /// Errors are logged, not rethrown.
        /// </summary>
        private void FmMain_ListBox_Video_File_Down_Click(object sender, EventArgs e)
        {
            try
            {
                YB_FmMain_ListBox_File_Down(g_YB_FileList_ListBox_Video);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Video_File_Down_Click", ex.Message);
            }
        }
        /// <summary>
        /// Moves the focused video ListView item down through the shared ListView move helper.
        /// </summary>
        private void FmMain_Video_File_Down_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus is only requested when the ListView does not already have it, before the
                // move helper runs.
                if (!g_YB_FileList_ListView_Video.Focused)
                {
                    g_YB_FileList_ListView_Video.Focus();
                }
                YB_FmMain_ListView_File_Down(g_YB_FileList_ListView_Video);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Video_File_Down_Click", ex.Message);
            }
        }
        /// <summary>
        /// Moves the selected video ListBox entries up through the shared ListBox helper, logging
        /// any exception.
        /// </summary>
        private void FmMain_ListBox_Video_File_Up_Click(object sender, EventArgs e)
        {
            try
            {
                YB_FmMain_ListBox_File_Up(g_YB_FileList_ListBox_Video);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Video_File_Up_Click", ex.Message);
            }
        }
        /// <summary>
        /// ListView move-up: the list is focused first if needed, and any exception is logged under
        /// this handler's name.
        /// </summary>
        private void FmMain_Video_File_Up_Click(object sender, EventArgs e)
        {
            try
            {
                if (!g_YB_FileList_ListView_Video.Focused)
                {
                    g_YB_FileList_ListView_Video.Focus();
                }
                YB_FmMain_ListView_File_Up(g_YB_FileList_ListView_Video);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Video_File_Up_Click", ex.Message);
            }
        }
    }
}
