/*
 * Handles deleting audio files from the main form's audio list and refreshing the design preview
 * for a tree selection. Deleting rows, from either a ListBox or a ListView, removes them from the
 * list, drops the matching audio units (matched by csGuid) from the YBAudio in the tree's selected
 * node and flags the program unsaved. Once the list is empty, the toolbar buttons and context menu
 * are reset. The preview path takes a tree node at level 0 to 4 and finds its screen, program and
 * scene. It reloads only those whose csGuid differs from the cached g_yb_preview_*_csguid fields,
 * and a screen change empties the program and scene caches so everything below reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using YBUIDesignControl_v2;
using ValneFen;
using ValneFen.YBProgram;

namespace ValneFen
{
    partial class FmMain_v2 : Form, IMessageFilter
    {

        /// <summary>
        /// Removes the selected rows of the audio ListBox and keeps its Tag, a string[] of csGuids
        /// indexed like the rows, in step with them. The removed guids then drop the matching units
        /// from the YBAudio in the selected tree node's Tag. If that Tag holds anything else, the
        /// cast throws and the catch below logs it.
        /// </summary>
        private void FmMain_ListBox_Audio_File_Delete_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (g_YB_FileList_ListBox_Audio.Items.Count > 0 && g_YB_FileList_ListBox_Audio.SelectedItems.Count > 0)
                {
                    // Row just above the first selected one, used later to re-select a neighbour;
                    // selecting rows 2 and 4 gives 1, while a selection starting at row 0 gives
                    // -1.
                    int yb_selected_index= g_YB_FileList_ListBox_Audio.SelectedIndices[0] - 1;

                    int yb_selecteditem_count = g_YB_FileList_ListBox_Audio.SelectedItems.Count;
                    string[] yb_temp_filelist_listbox = new string[yb_selecteditem_count];
                    string[] yb_delete_csguid = new string[yb_selecteditem_count];
                    // The Tag array must have an entry for every row; a selected index past its
                    // end throws and is only logged.
                    string[] yb_old_csguid = (string[])g_YB_FileList_ListBox_Audio.Tag;
                    int yb_selected_index_array;
                    int[] yb_selected_indices = new int[yb_selecteditem_count];
                    for (int i = 0; i < yb_selecteditem_count; i++)
                    {
                        yb_temp_filelist_listbox[i] = g_YB_FileList_ListBox_Audio.SelectedItems[i].ToString();
                        yb_selected_index_array = g_YB_FileList_ListBox_Audio.SelectedIndices[i];
                        yb_selected_indices[i] = yb_selected_index_array;
                        yb_delete_csguid[i] = yb_old_csguid[yb_selected_index_array];
                        // Nulling marks the guid for removal; the compaction below keeps only
                        // non-null entries.
                        yb_old_csguid[yb_selected_index_array] = null;
                    }
                    // Rows are removed by their index, taken from the copy made above rather than
                    // from the live selection, last first so earlier indices stay valid.
                    for (int j = yb_selecteditem_count - 1; j >= 0; j--)
                    {
                        g_YB_FileList_ListBox_Audio.Items.RemoveAt(yb_selected_indices[j]);
                    }
                    int yb_new_i_audio_count = 0;
                    // Example: six guids with rows 2 and 4 selected give a four-slot array holding
                    // the guids of rows 0, 1, 3 and 5 in that order. An entry that was already
                    // null in the Tag would also be skipped, leaving trailing null slots.
                    int yb_new_array_count = yb_old_csguid.Length - yb_selecteditem_count;
                    string[] yb_new_csguid = new string[yb_new_array_count];
                    for (int yb_i = 0; yb_i < yb_old_csguid.Length; yb_i++)
                    {
                        if (yb_old_csguid[yb_i] != null)
                        {
                            yb_new_csguid[yb_new_i_audio_count++] = yb_old_csguid[yb_i];
                        }
                    }
                    g_YB_FileList_ListBox_Audio.Tag = yb_new_csguid;

                    // Every removed row sat at or after the first selected index, so the row just
                    // above it keeps the same index after removal; with -1 the first remaining row
                    // is chosen instead, and an emptied list gets no selection.
                    if (yb_selected_index >= 0)
                    {
                        g_YB_FileList_ListBox_Audio.SelectedIndex = yb_selected_index;
                    }
                    else if (g_YB_FileList_ListBox_Audio.Items.Count > 0)
                    {
                        g_YB_FileList_ListBox_Audio.SelectedIndex = 0;
                    }

                    // The list click handler runs with the rows and Tag already updated but before
                    // the audio units are removed from the node's YBAudio, which happens just
                    // after.
                    g_YB_FileList_Audio_ListBox_Click(null, null);

                    YB_FmMain_Delete_YBAudio_Unit_By_CsGuid(yb_delete_csguid);
                    TreeNode yb_selected_node = g_YB_Program_TreeView.SelectedNode;
                    YBProgram.YBAudio yb_audio = (YBProgram.YBAudio)yb_selected_node.Tag;
                    // The selected node is the audio node; its parent is the program node that
                    // receives the change, as when files are added.
                    YB_FmMain_Update_ProgramNode_Tag(yb_selected_node.Parent, yb_audio, yb_audio.audio_unit);
                    // Any deletion that reaches this point leaves the program flagged unsaved.
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(yb_selected_node);
                }

                // Checked outside the selection branch, so pressing delete on an already empty
                // list still disables the buttons and resets the context menu.
                if (g_YB_FileList_ListBox_Audio.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Audio);
                    YB_Audio_File_ListBox_Set_ContextMenuItem();


                }


            }
            catch (Exception ex)
            {
                // Only the message is logged; steps done before the failure, such as rows already
                // removed, are not rolled back.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Audio_File_Delete_Click", ex.Message);
            }
        }

        /// <summary>
        /// ListView counterpart of the ListBox delete. Each row carries its own csGuid in its Tag,
        /// so no parallel array is rebuilt, and rows are removed by reference rather than by index.
        /// </summary>
        private void FmMain_Audio_File_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                g_YB_FileList_ListView_Audio.Focus();
                if (g_YB_FileList_ListView_Audio.Items.Count > 0 && g_YB_FileList_ListView_Audio.SelectedItems.Count > 0)
                {
                    // Same neighbour rule as the ListBox handler: first selected index minus one,
                    // or -1 when row 0 is selected.
                    int yb_selected_index = g_YB_FileList_ListView_Audio.SelectedIndices[0] - 1;

                    int yb_selecteditem_count = g_YB_FileList_ListView_Audio.SelectedItems.Count;
                    // Selected items are copied out first because removing an item also drops it
                    // from SelectedItems; the copy is also what the unit removal matches against.
                    ListViewItem[] yb_temp_filelist_listview = new ListViewItem[yb_selecteditem_count];

                    for (int i = 0; i < yb_selecteditem_count; i++)
                    {
                        yb_temp_filelist_listview[i] = g_YB_FileList_ListView_Audio.SelectedItems[i];
                    }
                    // Removing by item reference makes the order of removal irrelevant.
                    for (int j = 0; j < yb_selecteditem_count; j++)
                    {
                        g_YB_FileList_ListView_Audio.Items.Remove(yb_temp_filelist_listview[j]);
                    }

                    if (yb_selected_index >= 0)
                    {
                        // Valid for the same reason as in the ListBox handler: every removed item
                        // was at or after the first selected index.
                        g_YB_FileList_ListView_Audio.Items[yb_selected_index].Selected = true;
                        g_YB_FileList_ListView_Audio.Items[yb_selected_index].Focused = true;
                    }
                    else if (g_YB_FileList_ListView_Audio.Items.Count > 0)
                    {
                        g_YB_FileList_ListView_Audio.Items[0].Selected = true;
                        g_YB_FileList_ListView_Audio.Items[0].Focused = true;
                    }

                    g_YB_FileList_Audio_ListView_Click(null, null);


                    // Matches units against each removed item's Tag text, after the list click
                    // handler has already run.
                    YB_FmMain_Delete_YBAudio_Unit_By_SelectedItem(yb_temp_filelist_listview);
                    g_yb_program_saved = false;
                    TreeNode yb_selected_node = g_YB_Program_TreeView.SelectedNode;
                    YB_Update_Program_Changed(yb_selected_node);
                }

                // As in the ListBox handler, this runs even when nothing was selected.
                if (g_YB_FileList_ListView_Audio.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListView_Audio);
                    YB_Audio_File_ListView_Set_ContextMenuItem();

                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Audio_File_Delete_Click", ex.Message);
            }
        }

        /// <summary>
        /// Replaces yb_audio.audio_unit, on the YBAudio in the selected tree node's Tag, with a
        /// shorter array holding only the units whose csGuid is not in yb_csguid, in their old
        /// order.
        /// </summary>
        private void YB_FmMain_Delete_YBAudio_Unit_By_CsGuid(string[] yb_csguid)
        {
            String yb_item_csguid = "", yb_del_csguid = "";
            TreeNode yb_selected_node = g_YB_Program_TreeView.SelectedNode;
            YBProgram.YBAudio yb_audio = (YBProgram.YBAudio)yb_selected_node.Tag;
            int yb_old_count = yb_audio.audio_unit.Length;
            int yb_delete_count = yb_csguid.Length;
            YBProgram.YBAudio_Unit[] yb_old_audio_unit = yb_audio.audio_unit;

            // Each unit is compared with every guid, so the work grows with units times guids.
            for (int yb_i = 0; yb_i < yb_old_count; yb_i++)
            {
                yb_item_csguid = yb_old_audio_unit[yb_i].csGuid;
                for (int yb_j = 0; yb_j < yb_delete_count; yb_j++)
                {
                    yb_del_csguid = yb_csguid[yb_j];
                    if (yb_item_csguid == yb_del_csguid)
                    {
                        // This nulls the slot in the array still referenced by
                        // yb_audio.audio_unit, so until the assignment at the end the live array
                        // holds null entries.
                        yb_old_audio_unit[yb_i] = null;
                    }
                }
            }
            int yb_new_i = 0;
            // Size assumes each guid matches exactly one unit. Example: five units and guids for
            // units 1 and 3 give three slots filled with units 0, 2 and 4. A guid matching nothing
            // leaves trailing null slots; more matches than guids overrun the array and throw
            // IndexOutOfRangeException.
            int yb_new_count = yb_old_count - yb_delete_count;
            YBProgram.YBAudio_Unit[] yb_new_audio_unit = new YBProgram.YBAudio_Unit[yb_new_count];
            for (int yb_i = 0; yb_i < yb_old_count; yb_i++)
            {
                if (yb_old_audio_unit[yb_i] != null)
                {
                    yb_new_audio_unit[yb_new_i++] = yb_old_audio_unit[yb_i];
                }
            }

            yb_audio.audio_unit = yb_new_audio_unit;
        }

        /// <summary>
        /// Same removal as YB_FmMain_Delete_YBAudio_Unit_By_CsGuid, with the guids read from each
        /// ListViewItem's Tag; the same exactly-one-match rule sizes the new array.
        /// </summary>
        private void YB_FmMain_Delete_YBAudio_Unit_By_SelectedItem(ListViewItem[] yb_selected_items)
        {
            String yb_item_csguid = "", yb_del_csguid = "";
            TreeNode yb_selected_node = g_YB_Program_TreeView.SelectedNode;
            YBProgram.YBAudio yb_audio = (YBProgram.YBAudio)yb_selected_node.Tag;

            int yb_old_count = yb_audio.audio_unit.Length;
            int yb_delete_count = yb_selected_items.Length;

            YBProgram.YBAudio_Unit[] yb_old_audio_unit = yb_audio.audio_unit;

            for (int yb_i = 0; yb_i < yb_old_count; yb_i++)
            {
                yb_item_csguid = yb_old_audio_unit[yb_i].csGuid;
                for (int yb_j = 0; yb_j < yb_delete_count; yb_j++)
                {
                    // Tag.ToString() is compared with ==, so it must give exactly the unit's
                    // csGuid text; a null Tag throws NullReferenceException.
                    yb_del_csguid = yb_selected_items[yb_j].Tag.ToString();
                    if (yb_item_csguid == yb_del_csguid)
                    {
                        yb_old_audio_unit[yb_i] = null;
                    }
                }
            }
            int yb_new_i = 0;
            int yb_new_count = yb_old_count - yb_delete_count;

            YBProgram.YBAudio_Unit[] yb_new_audio_unit = new YBProgram.YBAudio_Unit[yb_new_count];
            for (int yb_i = 0; yb_i < yb_old_count; yb_i++)
            {
                if (yb_old_audio_unit[yb_i] != null)
                {
                    yb_new_audio_unit[yb_new_i++] = yb_old_audio_unit[yb_i];
                }
            }

            yb_audio.audio_unit = yb_new_audio_unit;
        }


        /// <summary>
        /// Turns the up, down and delete buttons of the attri, pic, marquee and video toolbars all
        /// on when the list has rows and all off when it is empty; a null list leaves them as they
        /// are. The delete handler here calls it only for an emptied list, so there it always
        /// disables.
        /// </summary>
        private void YB_FmMain_Set_FileList_ToolButton_Enable(ListBox yb_list_box)
        {
            if (yb_list_box != null)
            {
                if (yb_list_box.Items.Count > 0)
                {
                    this.toolStripBtn_attri_up.Enabled = true;
                    this.toolStripBtn_attri_down.Enabled = true;
                    this.toolStripBtn_attri_delete.Enabled = true;

                    this.toolStpBtn_pic_up.Enabled = true;
                    this.toolStpBtn_pic_down.Enabled = true;
                    this.toolStpBtn_pic_delete.Enabled = true;

                    this.toolStpBtn_marquee_up.Enabled = true;
                    this.toolStpBtn_marquee_down.Enabled = true;
                    this.toolStpBtn_marquee_delete.Enabled = true;

                    this.toolStpBtn_video_up.Enabled = true;
                    this.toolStpBtn_video_down.Enabled = true;
                    this.toolStpBtn_video_delete.Enabled = true;
                }
                else
                {
                    this.toolStripBtn_attri_up.Enabled = false;
                    this.toolStripBtn_attri_down.Enabled = false;
                    this.toolStripBtn_attri_delete.Enabled = false;

                    this.toolStpBtn_pic_up.Enabled = false;
                    this.toolStpBtn_pic_down.Enabled = false;
                    this.toolStpBtn_pic_delete.Enabled = false;

                    this.toolStpBtn_marquee_up.Enabled = false;
                    this.toolStpBtn_marquee_down.Enabled = false;
                    this.toolStpBtn_marquee_delete.Enabled = false;

                    this.toolStpBtn_video_up.Enabled = false;
                    this.toolStpBtn_video_down.Enabled = false;
                    this.toolStpBtn_video_delete.Enabled = false;
                }
            }
        }


        /// <summary>
        /// ListView overload: it changes only the three attri buttons and leaves the pic, marquee
        /// and video buttons as they were.
        /// </summary>
        private void YB_FmMain_Set_FileList_ToolButton_Enable(ListView yb_list_view)
        {
            if (yb_list_view != null)
            {
                if (yb_list_view.Items.Count > 0)
                {
                    this.toolStripBtn_attri_up.Enabled = true;
                    this.toolStripBtn_attri_down.Enabled = true;
                    this.toolStripBtn_attri_delete.Enabled = true;
                }
                else
                {
                    this.toolStripBtn_attri_up.Enabled = false;
                    this.toolStripBtn_attri_down.Enabled = false;
                    this.toolStripBtn_attri_delete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shows or hides toolStripBtn_txs and toolStripBtn_txtf together.
        /// </summary>
        private void YB_FmMain_Set_FileList_ToolButton_Visable(bool yb_visable)
        {
            if (yb_visable)
            {
                toolStripBtn_txs.Visible = true;
                toolStripBtn_txtf.Visible = true;
            }
            else
            {
                toolStripBtn_txs.Visible = false;
                toolStripBtn_txtf.Visible = false;
            }

        }


        /// <summary>
        /// Type 1 shows only toolStripBtn_txtf, type 2 shows only toolStripBtn_txs, and any other
        /// value leaves both unchanged.
        /// </summary>
        private void YB_FmMain_Set_Pic_FileList_ToolButton_Visable(int yb_pic_type)
        {
            if (yb_pic_type == 1)
            {
                toolStripBtn_txs.Visible = false;
                toolStripBtn_txtf.Visible = true;
            }
            else if (yb_pic_type == 2)
            {
                toolStripBtn_txs.Visible = true;
                toolStripBtn_txtf.Visible = false;
            }

        }



        /// <summary>
        /// With a design form present, only its child controls are removed and its size and
        /// background stay; without one, a new screen is added from yb_screen.
        /// </summary>
        private void YB_FmMain_Screen_Clear(YBScreen yb_screen)
        {

            if (g_YB_Current_DesignForm != null)
            {
                g_YB_Current_DesignForm.Controls.Clear();

            }
            else
            {
                YB_FmMain_Add_Screen(yb_screen);
            }

        }

        /// <summary>
        /// Prepares the design form for yb_screen and centres it. The preview code calls this only
        /// when the screen's csGuid differs from the cached one.
        /// </summary>
        private void YB_FmMain_Screen_Reset(YBScreen yb_screen)
        {

            int yb_bgw_int;
            int yb_bgh_int;
            // The form size is the screen's soft size times its zoom factor; the int cast drops
            // any fractional part of the product.
            yb_bgw_int = (int)(yb_screen.soft_width * yb_screen.soft_zoom_times);
            yb_bgh_int = (int)(yb_screen.soft_height * yb_screen.soft_zoom_times);

            if (g_YB_Current_DesignForm != null)
            {
                // Background image and controls are dropped before resizing, so the scene loading
                // that follows starts from a blank form.
                g_YB_Current_DesignForm.BackgroundImage = null;
                g_YB_Current_DesignForm.Controls.Clear();
                g_YB_Current_DesignForm.Width = yb_bgw_int;
                g_YB_Current_DesignForm.Height = yb_bgh_int;

            }
            else
            {
                YB_FmMain_Add_Screen(yb_screen);

                // A new move control is made only when the design form is created, built on
                // whatever g_YB_Current_DesignForm holds after YB_FmMain_Add_Screen returns.
                g_YB_Design_Move_Control = new YBDesignMoveControl(g_YB_Current_DesignForm);

                // Removing before adding keeps at most one subscription of each handler. On the
                // fresh move control the removal does nothing, while for this form's
                // ZoomTimesChanged it prevents a repeat subscription if this branch runs again.
                g_YB_Design_Move_Control.YB_Lable_MouseUp_Handler -= new YBDesignMoveControl.YB_Lable_MouseUp_EventHandler(g_YB_Design_Move_Control_YB_Lable_MouseUp_Handler);
                g_YB_Design_Move_Control.YB_Lable_MouseUp_Handler += new YBDesignMoveControl.YB_Lable_MouseUp_EventHandler(g_YB_Design_Move_Control_YB_Lable_MouseUp_Handler);

                this.ZoomTimesChanged -= new ZoomTimesChangedDelegate(FmMain_Curr_DesignForm_ZoomTimesChanged);
                this.ZoomTimesChanged += new ZoomTimesChangedDelegate(FmMain_Curr_DesignForm_ZoomTimesChanged);
            }
            // Runs in both branches, so a resized form is recentred too.
            YB_FmMain_DesignForm_Set_Center(g_YB_Current_DesignForm);
        }

        /// <summary>
        /// Does nothing when no design form exists yet.
        /// </summary>
        private void YB_FmMain_Screen_Clear_Controls(Color yb_bgcolor)
        {
            if (g_YB_Current_DesignForm != null)
            {
                g_YB_Current_DesignForm.Controls.Clear();
                g_YB_Current_DesignForm.BackgroundImage = null;
                g_YB_Current_DesignForm.BackColor = yb_bgcolor;
            }
        }




        /// <summary>
        /// Brings the design preview in line with a selected tree node. Level 0 is the root, whose
        /// first child is the screen node; level 1 is a screen (YBScreen Tag), level 2 a program
        /// (YBProgram), level 3 a scene (YBScene) and level 4 an area under a scene. Each branch
        /// finds the node's screen, program and scene, taking the first child when it must go down,
        /// and reloads each only when its csGuid differs from the cached preview guid. Other levels
        /// do nothing.
        /// </summary>
        private void YB_FmMain_Display_CustomerPanel_By_Selected_Node(TreeNode yb_selected_node)
        {
            string yb_curr_sceneguid = "";
            bool yb_stop = false;
            //---------------------选中 屏-----------------------------
            if (yb_selected_node.Level == 0)
            {
                // GetNodeCount(true) counts all descendants, so a value above zero just means the
                // root has a screen child; the zero case deletes the preview screen.
                int yb_screen_child_count = yb_selected_node.GetNodeCount(true);
                if (yb_screen_child_count > 0)
                {
                    TreeNode yb_screen_node = yb_selected_node.Nodes[0];
                    YBProgram.YBScreen yb_screen = (YBScreen)yb_screen_node.Tag;


                    // Screen changed: the form is reset to the screen's size, the zoom state is
                    // refreshed, and the program and scene caches are emptied so both reload
                    // below.
                    if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                    {
                        YB_FmMain_Screen_Reset(yb_screen);
                        g_yb_preview_screen_csguid = yb_screen.csGuid;
                        g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                        g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);

                        YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                        YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);

                        // Passes the new zoom to the RaiseZoomTimesChanged delegate, after the zoom buttons and the
                        // status bar have been updated.
                        this.RaiseZoomTimesChanged.Invoke(g_yb_design_zoom_times);


                        g_yb_preview_program_csguid = "";
                        g_yb_preview_scene_csguid = "";

                        YB_FmMain_Clear_ScenePic();

                    }

                    // Above zero only when the screen has a program child, whose first entry is
                    // taken.
                    int yb_program_child_count = yb_selected_node.Nodes[0].GetNodeCount(true);
                    if (yb_program_child_count > 0)
                    {
                        TreeNode yb_program_node = yb_selected_node.Nodes[0].Nodes[0];
                        YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_program_node.Tag;

                        if (g_yb_preview_program_csguid != yb_program.csGuid)
                        {
                            g_yb_preview_program_csguid = yb_program.csGuid;
                            g_yb_preview_scene_csguid = "";

                            // A true result suppresses the single-scene picture added next; with
                            // zero scenes the form is cleared to black whatever the result.
                            yb_stop=YB_FmMain_Init_ScenePic();

                            int yb_scene_count = yb_selected_node.Nodes[0].Nodes[0].Nodes.Count;


                            // Example: a program with exactly one scene and a false result gets
                            // that scene's picture added; with two or more scenes nothing is added
                            // here.
                            if (!yb_stop && yb_scene_count == 1)
                            {
                                TreeNode yb_scene_node = yb_selected_node.Nodes[0].Nodes[0].Nodes[0];
                                YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                                YB_FmMain_Add_ScenePic(yb_scene);

                            }
                            else if(yb_scene_count == 0)
                            {
                                this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                            }

                        }
                        //读取场景
                        int yb_scene_child_count = yb_selected_node.Nodes[0].Nodes[0].GetNodeCount(true);
                        if (yb_scene_child_count > 0)
                        {
                            TreeNode yb_scene_node = yb_selected_node.Nodes[0].Nodes[0].Nodes[0];
                            YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                            yb_curr_sceneguid = yb_scene.csGuid;

                            // Reload order: clear controls and paint the scene colour, set the
                            // background image at the screen's soft size, add the area panels and
                            // run their set-up and preview steps. The scene guid is recorded last,
                            // so reselecting the same scene does not reload it.
                            if (g_yb_preview_scene_csguid != yb_curr_sceneguid)
                            {
                                Color yb_scene_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_scene.bgColor);
                                this.YB_FmMain_Screen_Clear_Controls(yb_scene_bgcolor);
                                this.YB_FmMain_Set_Scene_BackGroundImage(yb_scene.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                                this.YB_FmMain_Add_CustomerPanel_By_Selected_Node(yb_scene_node);
                                this.YB_FmMain_Init_Customer_Panel_Seq(yb_scene_node);
                                this.YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_scene_node);
                                g_yb_preview_scene_csguid = yb_curr_sceneguid;
                            }
                        }
                        else
                        {
                            this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                        }
                    }
                    // The root case ends here; the later branches are else-ifs and would not run
                    // anyway.
                    return;
                }
                else
                {
                    this.YB_FmMain_Delete_Screen();
                }
            }

            //-------------------选中 节目单-----------------------
            else if (yb_selected_node.Level == 1)
            {
                // For a screen node the Tag is the YBScreen itself; the program and scene are its
                // first child and that child's first child.
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)yb_selected_node.Tag;

                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    this.YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);


                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);

                    this.RaiseZoomTimesChanged.Invoke(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    g_yb_preview_scene_csguid = "";
                    YB_FmMain_Clear_ScenePic();
                }

                //读取节目
                int yb_program_child_count = yb_selected_node.GetNodeCount(true);
                if (yb_program_child_count > 0)
                {
                    TreeNode yb_program_node = yb_selected_node.Nodes[0];
                    YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_program_node.Tag;

                    if (g_yb_preview_program_csguid != yb_program.csGuid)
                    {
                        g_yb_preview_program_csguid = yb_program.csGuid;
                        g_yb_preview_scene_csguid = "";
                        yb_stop=YB_FmMain_Init_ScenePic();

                        int yb_scene_count = yb_selected_node.Nodes[0].Nodes.Count;


                        if (!yb_stop && yb_scene_count == 1)
                        {
                            TreeNode yb_scene_node = yb_selected_node.Nodes[0].Nodes[0];
                            YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                            YB_FmMain_Add_ScenePic(yb_scene);

                        }
                        else if (yb_scene_count == 0)
                        {
                            this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                        }

                    }
                    //读取场景
                    int yb_scene_child_count = yb_selected_node.Nodes[0].Nodes.Count;
                    // A program without scenes leaves the form cleared to black.
                    if (yb_scene_child_count > 0)
                    {
                        TreeNode yb_scene_node = yb_selected_node.Nodes[0].Nodes[0];
                        YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                        yb_curr_sceneguid = yb_scene.csGuid;

                        if (g_yb_preview_scene_csguid != yb_curr_sceneguid)
                        {
                            Color yb_scene_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_scene.bgColor);
                            this.YB_FmMain_Screen_Clear_Controls(yb_scene_bgcolor);
                            this.YB_FmMain_Set_Scene_BackGroundImage(yb_scene.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                            this.YB_FmMain_Add_CustomerPanel_By_Selected_Node(yb_scene_node);
                            this.YB_FmMain_Init_Customer_Panel_Seq(yb_scene_node);
                            this.YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_scene_node);
                            g_yb_preview_scene_csguid = yb_curr_sceneguid;
                        }
                    }
                    else
                    {
                        this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                    }
                }
                else
                {
                    // A screen without programs also ends with a black, empty form.
                    this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                }

            }

            //---------------------选中 节目-----------------------------
            else if (yb_selected_node.Level == 2)
            {
                // A program node's parent is its screen.
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)yb_selected_node.Parent.Tag;

                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    this.YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);


                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);

                    this.RaiseZoomTimesChanged.Invoke(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    g_yb_preview_scene_csguid = "";
                    YB_FmMain_Clear_ScenePic();
                }

                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_selected_node.Tag;

                if (g_yb_preview_program_csguid != yb_program.csGuid)
                {
                    g_yb_preview_program_csguid = yb_program.csGuid;
                    g_yb_preview_scene_csguid = "";

                    yb_stop=YB_FmMain_Init_ScenePic();

                    int yb_scene_count = yb_selected_node.Nodes.Count;


                    if (!yb_stop && yb_scene_count == 1)
                    {
                        TreeNode yb_scene_node_t = yb_selected_node.Nodes[0];
                        YBProgram.YBScene yb_scene_t = (YBProgram.YBScene)yb_scene_node_t.Tag;
                        YB_FmMain_Add_ScenePic(yb_scene_t);

                    }
                    else if (yb_scene_count == 0)
                    {
                        this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                    }

                }

                //加载场景
                int yb_scene_child_count = yb_selected_node.GetNodeCount(true);
                // For a program, its first scene child is the one shown.
                if (yb_scene_child_count > 0)
                {
                    TreeNode yb_scene_node = yb_selected_node.Nodes[0];
                    YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                    yb_curr_sceneguid = yb_scene.csGuid;

                    if (g_yb_preview_scene_csguid != yb_curr_sceneguid)
                    {
                        Color yb_scene_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_scene.bgColor);
                        this.YB_FmMain_Screen_Clear_Controls(yb_scene_bgcolor);
                        this.YB_FmMain_Set_Scene_BackGroundImage(yb_scene.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                        this.YB_FmMain_Add_CustomerPanel_By_Selected_Node(yb_scene_node);
                        this.YB_FmMain_Init_Customer_Panel_Seq(yb_scene_node);
                        this.YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_scene_node);
                        g_yb_preview_scene_csguid = yb_curr_sceneguid;
                    }
                }
                else
                {
                    this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                    // Returns early when the program has no scenes.
                    return;
                }
            }

            //-----------------选中 场景----------------------------
            else if (yb_selected_node.Level == 3)
            {
                // Scene node: the grandparent is the screen, the parent is the program, and the
                // node itself is the scene shown.
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)yb_selected_node.Parent.Parent.Tag;

                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    this.YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);


                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);

                    this.RaiseZoomTimesChanged.Invoke(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    g_yb_preview_scene_csguid = "";
                    YB_FmMain_Clear_ScenePic();

                }

                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_selected_node.Parent.Tag;

                if (g_yb_preview_program_csguid != yb_program.csGuid)
                {
                    g_yb_preview_program_csguid = yb_program.csGuid;
                    g_yb_preview_scene_csguid = "";

                    yb_stop= YB_FmMain_Init_ScenePic();

                    // Counts the scene and its siblings; when it is the program's only scene, the
                    // selected scene itself gets its picture added.
                    int yb_scene_count = yb_selected_node.Parent.Nodes.Count;


                    if (!yb_stop && yb_scene_count == 1)
                    {
                        TreeNode yb_scene_node_t = yb_selected_node;
                        YBProgram.YBScene yb_scene_t = (YBProgram.YBScene)yb_scene_node_t.Tag;
                        YB_FmMain_Add_ScenePic(yb_scene_t);

                    }
                    else if(yb_scene_count == 0)
                    {
                        this.YB_FmMain_Screen_Clear_Controls(Color.Black);
                    }

                }


                TreeNode yb_scene_node = yb_selected_node;
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                yb_curr_sceneguid = yb_scene.csGuid;
                if (g_yb_preview_scene_csguid != yb_curr_sceneguid)
                {
                    Color yb_scene_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_scene.bgColor);
                    this.YB_FmMain_Screen_Clear_Controls(yb_scene_bgcolor);
                    this.YB_FmMain_Set_Scene_BackGroundImage(yb_scene.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                    this.YB_FmMain_Add_CustomerPanel_By_Selected_Node(yb_scene_node);
                    this.YB_FmMain_Init_Customer_Panel_Seq(yb_scene_node);
                    this.YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_scene_node);
                    g_yb_preview_scene_csguid = yb_curr_sceneguid;

                    // Only the scene and area branches call this, with the guid of the scene just
                    // loaded, and only when that scene was reloaded.
                    YB_FmMain_ImageViewer_Active_By_CsGuid(yb_curr_sceneguid);
                }
                return;


            }

            //-------------------选中 区域-的内容区-----------------------
            else if (yb_selected_node.Level == 4)
            {
                // An area node sits under its scene, so the screen is three levels up and the
                // program two.
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)yb_selected_node.Parent.Parent.Parent.Tag;

                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    this.YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);


                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);

                    this.RaiseZoomTimesChanged.Invoke(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    g_yb_preview_scene_csguid = "";
                    YB_FmMain_Clear_ScenePic();

                }

                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_selected_node.Parent.Parent.Tag;

                if (g_yb_preview_program_csguid != yb_program.csGuid)
                {
                    g_yb_preview_program_csguid = yb_program.csGuid;
                    g_yb_preview_scene_csguid = "";

                    // Only the scene pictures are reinitialised here; the result is not used and
                    // no single-scene picture is added, unlike the other branches.
                    this.YB_FmMain_Init_ScenePic();

                }


                //加载场景
                TreeNode yb_scene_node = yb_selected_node.Parent;

                // The scene shown is the area's parent, whichever of its areas was picked.
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)yb_scene_node.Tag;
                yb_curr_sceneguid = yb_scene.csGuid;


                if (g_yb_preview_scene_csguid != yb_curr_sceneguid)
                {
                    Color yb_scene_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_scene.bgColor);
                    this.YB_FmMain_Screen_Clear_Controls(yb_scene_bgcolor);
                    this.YB_FmMain_Set_Scene_BackGroundImage(yb_scene.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                    this.YB_FmMain_Add_CustomerPanel_By_Selected_Node(yb_scene_node);
                    this.YB_FmMain_Init_Customer_Panel_Seq(yb_scene_node);
                    this.YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_scene_node);
                    g_yb_preview_scene_csguid = yb_curr_sceneguid;

                    YB_FmMain_ImageViewer_Active_By_CsGuid(yb_curr_sceneguid);
                }

                return;


            }


        }//private void YB_FmMain_Display_CustomerPanel_By_Selected_Node(TreeNode yb_selected_node)


    }//partial class FmMain_v2

}
