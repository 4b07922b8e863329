/*
 * Manages the audio file list shown under the program tree. It builds either a ListView or a
 * ListBox for the selected audio node, fills it with the file names from that node's YBAudio_Unit
 * array, and handles add, delete, move and tooltip events. Each list row is tied to its unit by a
 * guid: for the list view the guid sits in the ListViewItem Tag, and for the list box it sits in a
 * string array in the ListBox Tag whose positions match the item positions. Adding files grows the
 * audio_unit array by one unit per file, writes the changed YBAudio back into its parent program
 * or scene found by csGuid, and clears g_yb_program_saved. A helper at the top removes selected
 * video units from a YBVideo by guid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XPTable.Models;
using YBLog;
using YBLedShowCommCSharp;
using LYBProgram = ValneFen.YBProgram;


namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
         //删除选中的视频单元
        private void YB_FmMain_Delete_YBVideo_Unit_By_SelectedItem(System.Windows.Forms.ListViewItem[] yb_selected_items)
        {
            // Removes from the YBVideo in the selected tree node's Tag every unit whose csGuid
            // equals the Tag text of one of the given list items, in two passes: matching entries
            // are set to null, then the rest are copied in order into a shorter array.
            string temp_guid = "";
            string temp_guid_2 = "";
            System.Windows.Forms.TreeNode p_Select_Node = g_YB_Program_TreeView.SelectedNode;
           
            // The variable is named p_audio but holds the selected node's YBVideo.
            // temp_video_units below refers to the same array as its video_unit, so the nulling
            // writes straight into it until the new array replaces it.
            LYBProgram.YBVideo p_audio = (LYBProgram.YBVideo)p_Select_Node.Tag;
            int total_count = p_audio.video_unit.Length;
            int delete_count = yb_selected_items.Length;
            LYBProgram.YBVideo_Unit[] temp_video_units = p_audio.video_unit;
            for (int m = 0; m < total_count; m++)
            {
                temp_guid = temp_video_units[m].csGuid;
                for (int j = 0; j < delete_count; j++)
                {
                    temp_guid_2 = yb_selected_items[j].Tag.ToString();
                    if (temp_guid == temp_guid_2)
                    {
                        temp_video_units[m] = null;
                    }
                }
            }
            int p = 0;
            // The new length assumes every selected item matched exactly one unit; for example 5
            // units with 2 selected give an array of 3, filled with the 3 entries left non-null,
            // in their old order.
            int new_total_count = total_count - delete_count;
            LYBProgram.YBVideo_Unit[] p_new_video_units = new LYBProgram.YBVideo_Unit[new_total_count];
            for (int j = 0; j < total_count; j++)
            {
                if (temp_video_units[j] != null)
                {
                    p_new_video_units[p++] = temp_video_units[j];
                }
            }
            // Only after this assignment does the YBVideo hold a compact array again; until then
            // its array contains null gaps.
            p_audio.video_unit = p_new_video_units;
        }


         /// <summary>
         /// Shows the audio ListView in the shared file list panel and hides the picture and video
         /// list views. The control is created once and reused, and each call resets it to an empty
         /// single-column detail view.
         /// </summary>
         private void YB_FmMain_Add_Audio_File_ListView()
         {
             if (this.g_YB_FileList_ListView_Picture != null)
             {
                 this.g_YB_FileList_ListView_Picture.Visible = false;
             }
             if (this.g_YB_FileList_ListView_Audio != null)
             {
                 this.g_YB_FileList_ListView_Audio.Visible = true;
             }
             if (this.g_YB_FileList_ListView_Video != null)
             {
                 this.g_YB_FileList_ListView_Video.Visible = false;
             }
             if (this.g_YB_FileList_ListView_Audio == null)
             {
                 this.g_YB_FileList_ListView_Audio = new System.Windows.Forms.ListView();
             }
             // Clearing both columns and items lets the method be called again for another audio
             // node without leftover rows or a second column.
             this.g_YB_FileList_ListView_Audio.Columns.Clear();
             this.g_YB_FileList_ListView_Audio.Items.Clear();
             this.g_YB_FileList_ListView_Audio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
             this.g_YB_FileList_ListView_Audio.Scrollable = true;
             this.g_YB_FileList_ListView_Audio.MultiSelect = false;
             this.g_YB_FileList_ListView_Audio.FullRowSelect = true;
             this.g_YB_FileList_ListView_Audio.Columns.Add("audio_file");
             // A width of -1 makes WinForms size the column to its longest item text; the display
             // and add methods set it again after each item.
             this.g_YB_FileList_ListView_Audio.Columns[0].Width = -1;
             this.g_YB_FileList_ListView_Audio.View = System.Windows.Forms.View.Details;
             this.g_YB_FileList_ListView_Audio.Dock = System.Windows.Forms.DockStyle.Fill;
             // The handler is removed before being added, so repeated calls leave one Click
             // subscription instead of firing it several times per click.
             this.g_YB_FileList_ListView_Audio.Click -= new System.EventHandler(this.g_YB_FileList_Audio_ListView_Click);
             this.g_YB_FileList_ListView_Audio.Click += new System.EventHandler(this.g_YB_FileList_Audio_ListView_Click);
             // Controls.Contains keeps the control from being added to the panel again on each
             // call.
             if (!this.panel_attri_bottom_filelist.Controls.Contains(this.g_YB_FileList_ListView_Audio))
             {
                 this.panel_attri_bottom_filelist.Controls.Add(this.g_YB_FileList_ListView_Audio);
             }
         }

        
         /// <summary>
         /// ListBox counterpart of the list view setup: hides and empties the picture and video
         /// list boxes, then shows an empty audio list box, creating it on first use with extended
         /// multi-selection.
         /// </summary>
         private void YB_FmMain_Add_Audio_File_ListBox()
         {
             if (this.g_YB_FileList_ListBox_Picture != null)
             {
                 this.g_YB_FileList_ListBox_Picture.Visible = false;
                 this.g_YB_FileList_ListBox_Picture.Items.Clear();
             }
             if (this.g_YB_FileList_ListBox_Video != null)
             {
                 this.g_YB_FileList_ListBox_Video.Visible = false;
                 this.g_YB_FileList_ListBox_Video.Items.Clear();
             }

             if (this.g_YB_FileList_ListBox_Audio != null)
             {
                 if (!g_YB_FileList_ListBox_Audio.Visible)
                 {
                     this.g_YB_FileList_ListBox_Audio.Visible = true;
                 }
                 this.g_YB_FileList_ListBox_Audio.Items.Clear();
                 // Handlers are detached here and attached again below for both the reused and the
                 // new control, so each event has one subscription no matter how often this runs.
                 this.g_YB_FileList_ListBox_Audio.Click -= new System.EventHandler(this.g_YB_FileList_Audio_ListBox_Click);
                 this.g_YB_FileList_ListBox_Audio.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.g_YB_FileList_ListBox_Audio_MouseMove);
             }
             else
             {
                 this.g_YB_FileList_ListBox_Audio = new System.Windows.Forms.ListBox();
                 this.g_YB_FileList_ListBox_Audio.ColumnWidth = 120;
                 this.g_YB_FileList_ListBox_Audio.MultiColumn = false;
                 // MultiExtended lets the user select several files with Shift or Ctrl, which the
                 // delete handler walks through SelectedIndices.
                 this.g_YB_FileList_ListBox_Audio.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                 this.g_YB_FileList_ListBox_Audio.Dock = System.Windows.Forms.DockStyle.Fill;
             }
             this.g_YB_FileList_ListBox_Audio.Click += new System.EventHandler(this.g_YB_FileList_Audio_ListBox_Click);
             this.g_YB_FileList_ListBox_Audio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.g_YB_FileList_ListBox_Audio_MouseMove);
             if (!this.panel_attri_bottom_filelist.Controls.Contains(this.g_YB_FileList_ListBox_Audio))
             {
                 this.panel_attri_bottom_filelist.Controls.Add(this.g_YB_FileList_ListBox_Audio);
             }
         }

         
         /// <summary>
         /// Shows the full path of the audio file under the mouse as the list box tooltip,
         /// resolving the row to its unit through the guid array in the Tag.
         /// </summary>
         private void g_YB_FileList_ListBox_Audio_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
         {
             
             // IndexFromPoint returns -1 when the point is not over an item, such as in the empty
             // area below the last row.
             int index = this.g_YB_FileList_ListBox_Audio.IndexFromPoint(e.Location);
             if (index != -1 && index < g_YB_FileList_ListBox_Audio.Items.Count)
             {
                 
                 // The Tag array must have an entry at every item index; the display, add and
                 // delete methods keep it in the same order as Items.
                 string[] guid_list = (string[])this.g_YB_FileList_ListBox_Audio.Tag;
                 string temp_guid = guid_list[index];
                 LYBProgram.YBAudio_Unit temp_audio = null;
                 object temp_obj = this.YB_FmMain_Get_Obj_Unit_By_CsGuid(temp_guid);
                 // Only a YBAudio_Unit is used; any other object, or null for the guid, leaves the
                 // tooltip unchanged.
                 if (temp_obj != null && temp_obj is LYBProgram.YBAudio_Unit)
                 {
                     temp_audio = (LYBProgram.YBAudio_Unit)temp_obj;
                 }
                 // The tooltip is set only when its text differs, so moving within the same row
                 // does not set it again on every mouse event.
                 if (temp_audio != null && this.g_yb_tool_tip.GetToolTip(this.g_YB_FileList_ListBox_Audio) != temp_audio.file)
                 {
                     this.g_yb_tool_tip.SetToolTip(this.g_YB_FileList_ListBox_Audio, temp_audio.file);
                 }
             }
         }
         //文件列表
         private void g_YB_FileList_Audio_ListBox_Click(object sender, System.EventArgs e)
         {
             // Maps the selected row to its guid by reading the Tag array at the same index, then
             // resolves that guid to a YBAudio_Unit.
             string temp_guid = "";
             if (this.g_YB_FileList_ListBox_Audio.SelectedItem != null)
             {
                 int file_index = this.g_YB_FileList_ListBox_Audio.SelectedIndex;
                 string[] guid_list = (string[])this.g_YB_FileList_ListBox_Audio.Tag;
                 temp_guid = guid_list[file_index];
                 LYBProgram.YBAudio_Unit temp_audio = null;
                 object temp_obj = this.YB_FmMain_Get_Obj_Unit_By_CsGuid(temp_guid);
                 if (temp_obj != null && temp_obj is LYBProgram.YBAudio_Unit)
                 {
                     temp_audio = (LYBProgram.YBAudio_Unit)temp_obj;
                 }
             }

         }

         
         /// <summary>
         /// List view version of the click handler: the guid comes from the focused item's Tag
         /// rather than from an array, and is resolved to a YBAudio_Unit in the same way.
         /// </summary>
         private void g_YB_FileList_Audio_ListView_Click(object sender, System.EventArgs e)
         {
             string temp_guid = "";
             if (this.g_YB_FileList_ListView_Audio.FocusedItem != null)
             {
                 System.Windows.Forms.ListViewItem p_item = this.g_YB_FileList_ListView_Audio.FocusedItem;
                 // Tag holds the guid string set when the item was created, so ToString returns
                 // it.
                 temp_guid = p_item.Tag.ToString();
                 LYBProgram.YBAudio_Unit temp_audio = null;
                 object temp_obj = this.YB_FmMain_Get_Obj_Unit_By_CsGuid(temp_guid);
                 if (temp_obj != null && temp_obj is LYBProgram.YBAudio_Unit)
                 {
                     temp_audio = (LYBProgram.YBAudio_Unit)temp_obj;
                 }
             }

         }

         /// <summary>
         /// Appends one row per unit of the given YBAudio, in array order, and stores a guid array
         /// in the same order in the list box Tag. It does not clear Items, so rows and Tag line up
         /// only when the list was empty, as it is after the setup method above.
         /// </summary>
         private void YB_FmMain_ListBox_Display_Audio_File(LYBProgram.YBAudio yb_audio)
         {
             string temp_panel_file_name = "";
             string temp_file_name_ex = "";
             string temp_guid = "";
             int index = 0;
             // With a null audio_unit nothing is added and the Tag keeps whatever array it held
             // before.
             if (yb_audio.audio_unit != null)
             {
                 int total_count = yb_audio.audio_unit.Length;
                 string[] unit_guid_list = new string[total_count];
                 for (int n = 0; n < yb_audio.audio_unit.Length; n++)
                 {
                     temp_guid = yb_audio.audio_unit[n].csGuid;
                     temp_panel_file_name = yb_audio.audio_unit[n].file;
                     // When there is no '\' or '/', LastIndexOfAny returns -1 and Substring(0) keeps
                     // the whole string. For example, "C:\a\b.mp3" gives "b.mp3".
                     index = temp_panel_file_name.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                     temp_file_name_ex = temp_panel_file_name.Substring(index + 1);
                     unit_guid_list[n] = temp_guid;
                     this.g_YB_FileList_ListBox_Audio.Items.Add(temp_file_name_ex);    
                 }
                 // The Tag is replaced as a whole, so index n of the new array is the guid of row
                 // n.
                 g_YB_FileList_ListBox_Audio.Tag=unit_guid_list;
             }
         }

         //显示对应音频单元
         private void YB_FmMain_ListView_Display_Audio_File(LYBProgram.YBAudio yb_audio)
         {
             // Fills the audio ListView with the file name part of each unit's path, storing each
             // unit's csGuid directly in its item's Tag. As in the list box version, rows are
             // appended, not replaced.
             string temp_panel_file_name = "";
             string temp_file_name_ex = "";
             string temp_guid = "";
             int index = 0;
             if (yb_audio.audio_unit != null)
             {
                 
                 for (int n = 0; n < yb_audio.audio_unit.Length; n++)
                 {
                     temp_guid = yb_audio.audio_unit[n].csGuid;
                     temp_panel_file_name = yb_audio.audio_unit[n].file;
                         // Same path split as in the list box version: the text after the last
                         // backslash or directory separator, or the whole string if there is none.
                         index = temp_panel_file_name.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                         temp_file_name_ex = temp_panel_file_name.Substring(index + 1);
                     System.Windows.Forms.ListViewItem temp_item = new System.Windows.Forms.ListViewItem();
                     temp_item.Text = temp_file_name_ex;
                     temp_item.Tag = temp_guid;
                     this.g_YB_FileList_ListView_Audio.Items.Add(temp_item);
                     // The column is resized after each added row so its width follows the longest
                     // name so far.
                     this.g_YB_FileList_ListView_Audio.Columns[0].Width = -1;
                 }

             }
         }

         /// <summary>
         /// Builds a fresh context menu for the audio list box with add, delete, move up and move
         /// down commands, replacing any menu set before. It is rebuilt after adds and deletes so
         /// the enabled states follow the item count.
         /// </summary>
         private void YB_Audio_File_ListBox_Set_ContextMenuItem()
         {
             // Slot 2 is a separator, so the command slots are 0, 1, 3 and 4.
             System.Windows.Forms.ToolStripItem[] p_items = new ToolStripItem[5];
             p_items[0] = new System.Windows.Forms.ToolStripButton();
             p_items[0].Text = "添加音频";
             p_items[0].Width = 80;
             p_items[0].Click += new EventHandler(this.FmMain_ListBox_Audio_File_Add_Click);
             p_items[1] = new System.Windows.Forms.ToolStripButton();
             p_items[1].Text = "删除音频";
             p_items[1].Click += new EventHandler(this.FmMain_ListBox_Audio_File_Delete_Click);
             p_items[2] = new System.Windows.Forms.ToolStripSeparator();
             p_items[3] = new System.Windows.Forms.ToolStripButton();
             p_items[3].Text = "文件上移";
             p_items[3].Click += new EventHandler(this.FmMain_ListBox_Audio_File_Up_Click);
             p_items[4] = new System.Windows.Forms.ToolStripButton();
             p_items[4].Text = "文件下移";
             p_items[4].Click += new EventHandler(this.FmMain_ListBox_Audio_File_Down_Click);
             // Delete and both move commands are enabled only when the list has at least one item;
             // add stays enabled in both cases.
             if (g_YB_FileList_ListBox_Audio.Items.Count > 0)
             {
                 p_items[1].Enabled = true;
                 p_items[3].Enabled = true;
                 p_items[4].Enabled = true;
             }
             else
             {
                 p_items[1].Enabled = false;
                 p_items[3].Enabled = false;
                 p_items[4].Enabled = false;
             }
             System.Windows.Forms.ContextMenuStrip p_context_menu = new System.Windows.Forms.ContextMenuStrip();
             p_context_menu.Items.AddRange(p_items);
             this.g_YB_FileList_ListBox_Audio.ContextMenuStrip = p_context_menu;

         }

         /// <summary>
         /// Same menu for the audio ListView, wired to the list view handlers instead of the list
         /// box ones.
         /// </summary>
         private void YB_Audio_File_ListView_Set_ContextMenuItem()
         {
             System.Windows.Forms.ToolStripItem[] p_items = new ToolStripItem[5];
             p_items[0] = new System.Windows.Forms.ToolStripButton();
             p_items[0].Text = "添加音频";
             p_items[0].Width = 80;
             p_items[0].Click += new EventHandler(this.FmMain_Audio_File_Add_Click);
             p_items[1] = new System.Windows.Forms.ToolStripButton();
             p_items[1].Text = "删除音频";
             p_items[1].Click += new EventHandler(this.FmMain_Audio_File_Delete_Click);
             p_items[2] = new System.Windows.Forms.ToolStripSeparator();
             p_items[3] = new System.Windows.Forms.ToolStripButton();
             p_items[3].Text = "文件上移";
             p_items[3].Click += new EventHandler(this.FmMain_Audio_File_Up_Click);
             p_items[4] = new System.Windows.Forms.ToolStripButton();
             p_items[4].Text = "文件下移";
             p_items[4].Click += new EventHandler(this.FmMain_Audio_File_Down_Click);
             if (g_YB_FileList_ListView_Audio.Items.Count > 0)
             {
                 p_items[1].Enabled = true;
                 p_items[3].Enabled = true;
                 p_items[4].Enabled = true;
             }
             else
             {
                 p_items[1].Enabled = false;
                 p_items[3].Enabled = false;
                 p_items[4].Enabled = false;
             }
             System.Windows.Forms.ContextMenuStrip p_context_menu = new System.Windows.Forms.ContextMenuStrip();
             p_context_menu.Items.AddRange(p_items);
             this.g_YB_FileList_ListView_Audio.ContextMenuStrip = p_context_menu;
         }

         /// <summary>
         /// Moves the selected list box rows down through the shared list box helper; any exception
         /// is written to the error log under this handler's name instead of reaching the UI.
         /// </summary>
         private void FmMain_ListBox_Audio_File_Down_Click(object sender, System.EventArgs e)
         {
             try
             {
                 YB_FmMain_ListBox_File_Down(this.g_YB_FileList_ListBox_Audio);

             }
             catch (Exception ex)
             {
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Audio_File_Down_Click", ex.Message);
             }

         }

         /// <summary>
         /// Gives the audio list view focus before calling the shared move helper, then logs any
         /// exception in the same way as the list box handler.
         /// </summary>
         private void FmMain_Audio_File_Down_Click(object sender, System.EventArgs e)
         {
             try
             {

                 if (!g_YB_FileList_ListView_Audio.Focused)
                 {
                     g_YB_FileList_ListView_Audio.Focus();
                 }

                 YB_FmMain_ListView_File_Down(this.g_YB_FileList_ListView_Audio);

             }
             catch (Exception ex)
             {
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Audio_File_Down_Click", ex.Message);
             }
         }

         /// <summary>
         /// Moves the selected list box rows up through the shared helper, logging any exception.
         /// </summary>
         private void FmMain_ListBox_Audio_File_Up_Click(object sender, System.EventArgs e)
         {
             try
             {
                 YB_FmMain_ListBox_File_Up(this.g_YB_FileList_ListBox_Audio);

             }
             catch (Exception ex)
             {
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Audio_File_Up_Click", ex.Message);
             }
         }

         /// <summary>
         /// List view move up: focuses the list view first, as the move down handler does, then
         /// logs any exception.
         /// </summary>
         private void FmMain_Audio_File_Up_Click(object sender, System.EventArgs e)
         {
             try
             {

                 if (!g_YB_FileList_ListView_Audio.Focused)
                 {
                     g_YB_FileList_ListView_Audio.Focus();
                 }
                 YB_FmMain_ListView_File_Up(this.g_YB_FileList_ListView_Audio);

             }
             catch (Exception ex)
             {
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Audio_File_Up_Click", ex.Message);
             }
         }

         /// <summary>
         /// Lets the user pick one or more audio files and appends a unit for each to the selected
         /// node's YBAudio and a row for each to the list box. It then rebuilds the Tag guid array
         /// and writes the changed YBAudio back into its parent program.
         /// </summary>
         private void FmMain_ListBox_Audio_File_Add_Click(object sender, System.EventArgs e)
         {
             string[] p_pictures = new string[0];
             System.Windows.Forms.OpenFileDialog p_file_dialog = new System.Windows.Forms.OpenFileDialog();
             // The filter allows .mp3, .wav, .wma and .aac files only, and Multiselect lets one
             // dialog add several.
             p_file_dialog.Filter = "音频文件(*.mp3;*.wav;*.wma;*.aac)|*.mp3;*.wav;*.wma;*.aac";
             p_file_dialog.Multiselect = true;
             if (p_file_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
             {
                 // A progress window owned by this form is shown and the form is disabled while
                 // the files are added; both are undone at the end of this branch.
                 FmProgress p_progress = new FmProgress();
                 p_progress.Owner = this;
                 p_progress.Show();
                 this.Enabled = false;
             
                 p_pictures = p_file_dialog.FileNames;
                 string temp_picture_file = "";
                 System.Windows.Forms.TreeNode temp_audio_node = this.g_YB_Program_TreeView.SelectedNode;
                 // The selected tree node's Tag must be a YBAudio; it is passed through each add
                 // call, which returns the same object it was given.
                 LYBProgram.YBAudio temp_audio = (LYBProgram.YBAudio)temp_audio_node.Tag;
                 for (int j = 0; j < p_pictures.Length; j++)
                 {
                     temp_picture_file = p_pictures[j];
                     temp_audio = YB_FmMain_ListBox_Add_Audio_File(temp_picture_file, temp_audio);
                 }
               
                 // After the adds, audio_unit and Items have the same order, so the guid array
                 // rebuilt here lines up with the rows; for example 2 old units plus 3 picked
                 // files give 5 guids.
                 int total_count = temp_audio.audio_unit.Length;
                 string[] unit_guid_list = new string[total_count];
                 for (int n = 0; n < total_count; n++)
                 {
                     unit_guid_list[n] = temp_audio.audio_unit[n].csGuid;
                 }
                 this.g_YB_FileList_ListBox_Audio.Tag = unit_guid_list;
                 YB_FmMain_Update_TreeNode_YBAudio_Tag(temp_audio_node, temp_audio);
                 // ClearSelected followed by SelectedIndex 0 leaves only the first row selected,
                 // since the list allows several selections.
                 g_YB_FileList_ListBox_Audio.ClearSelected();
                 g_YB_FileList_ListBox_Audio.SelectedIndex = 0;
                 YB_FmMain_Update_ProgramNode_Tag(temp_audio_node.Parent, temp_audio, temp_audio.audio_unit);
                 // Clearing g_yb_program_saved marks the program as changed and not yet saved.
                 g_yb_program_saved = false;
                 this.YB_Update_Program_Changed(temp_audio_node);
                 this.Enabled = true;
                 p_progress.Close();
             }
             // These run whether or not the dialog was confirmed, so the tool buttons and the
             // context menu follow the current item count.
             this.YB_FmMain_Set_FileList_ToolButton_Enable(this.g_YB_FileList_ListBox_Audio);
             this.YB_Audio_File_ListBox_Set_ContextMenuItem();
         }

         /// <summary>
         /// Variant of the add handler that goes one tree level further up: it passes the
         /// grandparent node, together with the selected node's Tag cast to YBScene, to the program
         /// update.
         /// </summary>
         private void FmMain_ListBox_Audio_File_Add_Click_1(object sender, System.EventArgs e)
         {
             string[] p_pictures = new string[0];
             System.Windows.Forms.OpenFileDialog p_file_dialog = new System.Windows.Forms.OpenFileDialog();
             p_file_dialog.Filter = "音频文件(*.mp3;*.wav;*.wma;*.aac)|*.mp3;*.wav;*.wma;*.aac";
             p_file_dialog.Multiselect = true;
             if (p_file_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
             {
                 FmProgress p_progress = new FmProgress();
                 p_progress.Owner = this;
                 p_progress.Show();
                 this.Enabled = false;
                 p_pictures = p_file_dialog.FileNames;
                 string temp_picture_file = "";
                 System.Windows.Forms.TreeNode temp_audio_node = this.g_YB_Program_TreeView.SelectedNode;
                 LYBProgram.YBAudio temp_audio = (LYBProgram.YBAudio)temp_audio_node.Tag;
                 for (int j = 0; j < p_pictures.Length; j++)
                 {
                     temp_picture_file = p_pictures[j];
                     temp_audio = YB_FmMain_ListBox_Add_Audio_File(temp_picture_file, temp_audio);
                 }
                 int total_count = temp_audio.audio_unit.Length;
                 string[] unit_guid_list = new string[total_count];
                 for (int n = 0; n < total_count; n++)
                 {
                     unit_guid_list[n] = temp_audio.audio_unit[n].csGuid;
                 }
                 this.g_YB_FileList_ListBox_Audio.Tag = unit_guid_list;
                 YB_FmMain_Update_TreeNode_YBAudio_Tag(temp_audio_node, temp_audio);
                 g_YB_FileList_ListBox_Audio.ClearSelected();
                 g_YB_FileList_ListBox_Audio.SelectedIndex = 0;
                 
                 YB_FmMain_Update_ProgramNode_Tag(temp_audio_node.Parent.Parent, (LYBProgram.YBScene)temp_audio_node.Tag, temp_audio, temp_audio.audio_unit);   
                 g_yb_program_saved = false;
                 this.YB_Update_Program_Changed(temp_audio_node);
                 this.Enabled = true;
                 p_progress.Close();
             }
             this.YB_FmMain_Set_FileList_ToolButton_Enable(this.g_YB_FileList_ListBox_Audio);
             this.YB_Audio_File_ListBox_Set_ContextMenuItem();
         }

         /// <summary>
         /// List view add handler: each picked file is added through the tree-node based helper
         /// below, which also updates the parent scene and program.
         /// </summary>
         private void FmMain_Audio_File_Add_Click(object sender, System.EventArgs e)
         {
             string[] p_pictures = new string[0];
             if (!g_YB_FileList_ListView_Audio.Focused)
             {
                 g_YB_FileList_ListView_Audio.Focus();
             }
             System.Windows.Forms.OpenFileDialog p_file_dialog = new System.Windows.Forms.OpenFileDialog();
             p_file_dialog.Filter = "音频文件(*.mp3;*.wav;*.wma;*.aac)|*.mp3;*.wav;*.wma;*.aac";
             p_file_dialog.Multiselect = true;
             if (p_file_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
             {
                 FmProgress p_progress = new FmProgress();
                 p_progress.Owner = this;
                 p_progress.Show();
                 this.Enabled = false;
                 p_pictures = p_file_dialog.FileNames;
                 string temp_audio_file = "";
                 for (int j = 0; j < p_pictures.Length; j++)
                 {
                     temp_audio_file = p_pictures[j];
                     YB_FmMain_ListView_Add_Audio_File(temp_audio_file);
                 }
                 //选中最后一个
                 int first_count = g_YB_FileList_ListView_Audio.Items.Count - 1;
                 // Focused is set as well as Selected because the list view click handler reads
                 // FocusedItem.
                 g_YB_FileList_ListView_Audio.Items[first_count].Selected = true;
                 g_YB_FileList_ListView_Audio.Items[first_count].Focused = true;
                 g_yb_program_saved = false;
                 System.Windows.Forms.TreeNode g_YB_Select_Node = g_YB_Program_TreeView.SelectedNode;
                 this.YB_Update_Program_Changed(g_YB_Select_Node);
                 this.Enabled = true;
                 p_progress.Close();
             }
             this.YB_FmMain_Set_FileList_ToolButton_Enable(this.g_YB_FileList_ListView_Audio);
             this.YB_Audio_File_ListView_Set_ContextMenuItem();
         }

         /// <summary>
         /// Appends one file to both the audio list box and the given YBAudio and returns that same
         /// object; a null YBAudio adds nothing and returns null.
         /// </summary>
         private LYBProgram.YBAudio YB_FmMain_ListBox_Add_Audio_File(string yb_audio_file, LYBProgram.YBAudio yb_audio)
         {
             int index = yb_audio_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
             // Only the name after the last path separator is shown in the list, while the unit
             // keeps the full path in file.
             string temp_file_name_ex = yb_audio_file.Substring(index + 1);
             LYBProgram.YBAudio p_audio = yb_audio;
             if (p_audio != null)
             {
                 string temp_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                 g_YB_FileList_ListBox_Audio.Items.Add(temp_file_name_ex);
                 // total_count starts at 1 for the new unit and becomes the new array length; the
                 // new unit always sits at index total_count - 1.
                 int total_count = 1;
                 if (p_audio.audio_unit == null)
                 {
                     p_audio.audio_unit = new LYBProgram.YBAudio_Unit[total_count];
                     p_audio.audio_unit[total_count - 1] = new LYBProgram.YBAudio_Unit();
                     p_audio.audio_unit[total_count - 1].csGuid = temp_guid;
                     p_audio.audio_unit[total_count - 1].file = yb_audio_file;
                     p_audio.audio_unit[total_count - 1].order = (UInt16)(total_count - 1);
                     // New units start with time 30 and unit_vol 48, the same values the list view
                     // add path uses.
                     p_audio.audio_unit[total_count - 1].time = 30;
                     p_audio.audio_unit[total_count - 1].unit_vol = 48;
                 }
                 else
                 {
                     // The array is grown by copying into a new one that is one slot longer; for
                     // example 2 existing units give total_count 3, with slots 0 and 1 copied and
                     // the new unit at slot 2 with order 2.
                     total_count = total_count + p_audio.audio_unit.Length;
                     LYBProgram.YBAudio_Unit[] p_temp_audio_units = new LYBProgram.YBAudio_Unit[total_count];
                     for (int i = 0; i < total_count - 1; i++)
                     {
                         p_temp_audio_units[i] = p_audio.audio_unit[i];
                     }
                     p_temp_audio_units[total_count - 1] = new LYBProgram.YBAudio_Unit();
                     p_temp_audio_units[total_count - 1].csGuid = temp_guid;
                     p_temp_audio_units[total_count - 1].file = yb_audio_file;
                     p_temp_audio_units[total_count - 1].order = (UInt16)(total_count - 1);
                     p_temp_audio_units[total_count - 1].time = 30;
                     p_temp_audio_units[total_count - 1].unit_vol = 48;
                     p_audio.audio_unit = p_temp_audio_units;               
                 }

             }
             return p_audio;
         }

         /// <summary>
         /// Writes the given YBAudio into the panels array of the YBProgram held by the audio
         /// node's parent, replacing the first YBAudio panel with the same csGuid. With no match,
         /// or with null panels, nothing changes.
         /// </summary>
         private void YB_FmMain_Update_TreeNode_YBAudio_Tag(System.Windows.Forms.TreeNode temp_audio_node, LYBProgram.YBAudio yb_audio)
         {
             System.Windows.Forms.TreeNode p_parent = temp_audio_node.Parent;
             LYBProgram.YBProgram p_program = (LYBProgram.YBProgram)p_parent.Tag;
             if (p_program.panels != null)
             {
                 LYBProgram.YBAudio p_panel;
                 object panel_obj;
                 for (int i = 0; i < p_program.panels.Length; i++)
                 {
                     panel_obj = p_program.panels[i];
                     // panels holds mixed panel types, so each entry is type-checked before its
                     // csGuid is compared.
                     if (panel_obj is LYBProgram.YBAudio)
                     {
                         p_panel = (LYBProgram.YBAudio)panel_obj;
                         if (p_panel.csGuid == yb_audio.csGuid)
                         {
                             p_program.panels[i] = yb_audio;
                             break;
                         }
                     }
                 }
             }
         }

         /// <summary>
         /// Scene-level version: replaces the matching YBAudio in the parent scene's panels, then
         /// replaces the scene with the same csGuid in the grandparent program's scenes array,
         /// returning at the first match.
         /// </summary>
         private void YB_FmMain_Update_TreeNode_YBAudio_Tag_1(System.Windows.Forms.TreeNode temp_audio_node, LYBProgram.YBAudio yb_audio)
         {
             System.Windows.Forms.TreeNode p_parent_scene = temp_audio_node.Parent;//场景
             LYBProgram.YBScene p_scene = (LYBProgram.YBScene)p_parent_scene.Tag;
             if (p_scene.panels != null)
             {
                 LYBProgram.YBAudio p_panel;
                 object panel_obj;
                 for (int i = 0; i < p_scene.panels.Length; i++)
                 {
                     panel_obj = p_scene.panels[i];
                     if (panel_obj is LYBProgram.YBAudio)
                     {
                         p_panel = (LYBProgram.YBAudio)panel_obj;
                         if (p_panel.csGuid == yb_audio.csGuid)
                         {
                             p_scene.panels[i] = yb_audio;
                             break;
                         }
                     }
                 }
                 // The program is reached only when the scene has a panels array; a scene with
                 // null panels leaves the program untouched.
                 System.Windows.Forms.TreeNode p_program_report = p_parent_scene.Parent;//节目
                 LYBProgram.YBProgram p_program = (LYBProgram.YBProgram)p_program_report.Tag;
                 for (int g = 0; g < p_program.scenes.Length; g++)
                 {
                     if (p_program.scenes[g].csGuid == p_scene.csGuid)
                     {
                         p_program.scenes[g] = p_scene;
                         return;
                     }
                 }
             }

         }

         //添加到treeview节点
         private void YB_FmMain_ListView_Add_Audio_File(string yb_audio_file)
         {
             // Adds one file to the list view and to the YBAudio held by the selected tree node.
             // It then writes that YBAudio into its parent scene, and the scene into its
             // grandparent program, matching each by csGuid. Nothing happens if no tree node is
             // selected.
             int index = yb_audio_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
             string temp_file_name_ex = yb_audio_file.Substring(index + 1);
             System.Windows.Forms.TreeNode g_YB_Select_Node = g_YB_Program_TreeView.SelectedNode;
             if (g_YB_Select_Node != null)
             {
                 string temp_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                 System.Windows.Forms.ListViewItem temp_menu_item = new System.Windows.Forms.ListViewItem();
                 temp_menu_item.Text = temp_file_name_ex;
                 // The same guid goes into the row's Tag and the new unit's csGuid, which is how
                 // the click handler finds the unit again.
                 temp_menu_item.Tag = temp_guid;
                 g_YB_FileList_ListView_Audio.Items.Add(temp_menu_item);
                 g_YB_FileList_ListView_Audio.Columns[0].Width = -1;
                 int total_count = 1;
                 LYBProgram.YBAudio p_YBAudio = (LYBProgram.YBAudio)g_YB_Select_Node.Tag;
                 if (p_YBAudio.audio_unit == null)
                 {
                     p_YBAudio.audio_unit = new LYBProgram.YBAudio_Unit[total_count];
                     p_YBAudio.audio_unit[total_count - 1] = new LYBProgram.YBAudio_Unit();
                     p_YBAudio.audio_unit[total_count - 1].csGuid = temp_guid;
                     p_YBAudio.audio_unit[total_count - 1].file = yb_audio_file;
                     p_YBAudio.audio_unit[total_count - 1].order = (UInt16)(total_count - 1);
                     p_YBAudio.audio_unit[total_count - 1].time = 30;
                     p_YBAudio.audio_unit[total_count - 1].unit_vol = 48;
                 }
                 else
                 {
                     // Array growth works as in the list box helper: existing units are copied
                     // into an array one slot longer, and the new unit gets an order equal to its
                     // index.
                     total_count = total_count + p_YBAudio.audio_unit.Length;
                     LYBProgram.YBAudio_Unit[] p_temp_YBAudio_units = new LYBProgram.YBAudio_Unit[total_count];
                     for (int i = 0; i < total_count - 1; i++)
                     {
                         p_temp_YBAudio_units[i] = p_YBAudio.audio_unit[i];
                     }
                     p_temp_YBAudio_units[total_count - 1] = new LYBProgram.YBAudio_Unit();
                     p_temp_YBAudio_units[total_count - 1].csGuid = temp_guid    ;
                     p_temp_YBAudio_units[total_count - 1].file = yb_audio_file;
                     p_temp_YBAudio_units[total_count - 1].order = (UInt16)(total_count - 1);
                     p_temp_YBAudio_units[total_count - 1].time = 30;
                     p_temp_YBAudio_units[total_count - 1].unit_vol = 48;
                     p_YBAudio.audio_unit = p_temp_YBAudio_units;
                     
                 }
                 
                 // The tree is expected to run program, then scene, then audio node, so Parent is
                 // the scene and Parent.Parent the program.
                 System.Windows.Forms.TreeNode p_parent_scene = g_YB_Select_Node.Parent;//场景
                 LYBProgram.YBScene p_scene = (LYBProgram.YBScene)p_parent_scene.Tag;
                 if (p_scene.panels != null)
                 {
                     LYBProgram.YBAudio p_panel;
                     object panel_obj;
                     for (int i = 0; i < p_scene.panels.Length; i++)
                     {
                         panel_obj = p_scene.panels[i];
                         if (panel_obj is LYBProgram.YBAudio)
                         {
                             p_panel = (LYBProgram.YBAudio)panel_obj;
                             if (p_panel.csGuid == p_YBAudio.csGuid)
                             {
                                 p_scene.panels[i] = p_YBAudio;
                                 break;
                             }
                         }
                     }
                     System.Windows.Forms.TreeNode p_program_report = p_parent_scene.Parent;//节目
                     LYBProgram.YBProgram g_Yb_Program_File = (LYBProgram.YBProgram)p_program_report.Tag;
                     for (int i = 0; i < g_Yb_Program_File.scenes.Length; i++)
                     {
                         if (g_Yb_Program_File.scenes[i].csGuid == p_scene.csGuid)
                         {
                             g_Yb_Program_File.scenes[i] = p_scene;
                             return;
                         }
                     }
                 }
             }
         }


         /// <summary>
         /// Deletes all selected list box rows, their guids from the Tag array and their units from
         /// the selected YBAudio. It then reselects a nearby row and writes the change back to the
         /// parent program; exceptions are logged.
         /// </summary>
         private void FmMain_ListBox_Audio_File_Delete_Click(object sender, System.EventArgs e)
         {
             try
             {
                 if (this.g_YB_FileList_ListBox_Audio.Items.Count > 0)
                 {
                     if (this.g_YB_FileList_ListBox_Audio.SelectedItems.Count > 0)
                     {
                         // index is the row just before the first selected one, chosen for
                         // reselection. For example, deleting rows 2 and 3 of 5 leaves rows 0 to 2
                         // and selects row 1, while deleting row 0 gives -1 and falls back to row
                         // 0.
                         int index = this.g_YB_FileList_ListBox_Audio.SelectedIndices[0] - 1;
                         int count = this.g_YB_FileList_ListBox_Audio.SelectedItems.Count;
                         string[] p_selected_picture = new string[count];
                         string[] p_selected_unit_guid = new string[count];
                         int[] p_selected_index = new int[count];
                         // guid_list is the Tag array itself, so setting entries to null below
                         // changes it in place until the compacted array replaces it.
                         string[] guid_list = (string[])this.g_YB_FileList_ListBox_Audio.Tag;

                         int x = -1;
                         for (int i = 0; i < count; i++)
                         {
                             p_selected_picture[i] = this.g_YB_FileList_ListBox_Audio.SelectedItems[i].ToString();
                             x = this.g_YB_FileList_ListBox_Audio.SelectedIndices[i];
                             p_selected_index[i] = x;
                             // Guids are read by each selected index before any row is removed,
                             // while the indices still match the Tag array.
                             p_selected_unit_guid[i] = guid_list[x];
                             guid_list[x] = null;
                         }

                         for (int i = count - 1; i >= 0; i--)
                         {
                             // Items are removed by index from the last one, so earlier indices stay valid.
                             this.g_YB_FileList_ListBox_Audio.Items.RemoveAt(p_selected_index[i]);
                         }
                         
                         int p = 0;
                         // Each selected index nulls one distinct entry, so the compacted array is
                         // exactly count shorter; 5 guids with 2 deleted give 3.
                         int new_total_count = guid_list.Length - count;
                         string[] temp_guid_tag = new string[new_total_count];
                         for (int i = 0; i < guid_list.Length; i++)
                         {
                             if (guid_list[i] != null)
                             {
                                 temp_guid_tag[p++] = guid_list[i];
                             }
                         }
                         this.g_YB_FileList_ListBox_Audio.Tag = temp_guid_tag;

                         if (index >= 0)
                         {
                             this.g_YB_FileList_ListBox_Audio.SelectedIndex = index;
                         }
                         else if (this.g_YB_FileList_ListBox_Audio.Items.Count > 0)
                         {
                             this.g_YB_FileList_ListBox_Audio.SelectedIndex = 0;
                         }
                         // That handler reads neither sender nor e, so null arguments are
                         // accepted.
                         this.g_YB_FileList_Audio_ListBox_Click(null, null);
                         // Units are removed by the collected guids after the list and Tag are
                         // updated; the node's YBAudio is then read again so its new audio_unit
                         // array can be passed on.
                         YB_FmMain_Delete_YBAudio_Unit_By_CsGuid(p_selected_unit_guid);
                         System.Windows.Forms.TreeNode temp_audio_node = this.g_YB_Program_TreeView.SelectedNode;
                         LYBProgram.YBAudio p_temp_audio = (LYBProgram.YBAudio)temp_audio_node.Tag;
                         YB_FmMain_Update_ProgramNode_Tag(temp_audio_node.Parent, p_temp_audio, p_temp_audio.audio_unit);
                         g_yb_program_saved = false;
                         this.YB_Update_Program_Changed(temp_audio_node);
                     }
                 }
                 // Tool buttons and the context menu are refreshed only when the list has become
                 // empty, which disables delete and both move commands.
                 if (this.g_YB_FileList_ListBox_Audio.Items.Count == 0)
                 {
                     this.YB_FmMain_Set_FileList_ToolButton_Enable(this.g_YB_FileList_ListBox_Audio);
                     this.YB_Audio_File_ListBox_Set_ContextMenuItem();
                 }

             }
             catch (Exception ex)
             {
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Audio_File_Delete_Click", ex.Message);
             }
         }

    }
}
