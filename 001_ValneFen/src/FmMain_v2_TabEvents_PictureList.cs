/*
 * Handles the picture list panel of the main form: adding, ordering, deleting and editing the
 * units of the picture item that is selected in the program tree. The selected tree node's Tag
 * holds a YBProgram.YBPicture whose pic_unit array holds one unit per file. listBox_pic shows each
 * unit's short file name, and listBox_pic.Tag holds a string[] of unit csGuids in the same order,
 * so a selected row index becomes a csGuid and then a unit. After a change, most handlers write
 * the picture back to the program node, clear g_yb_program_saved and call
 * YB_Update_Program_Changed. Handlers that set an editor's value in code first detach that
 * editor's ValueChanged handler, so the change is not saved a second time.
 */
using System.Windows.Forms;
using System.IO;
using System;
using System.Text;
using ValneFen;
using ValneFen.Settings;
using YBUIDesignControl_v2;
namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        private void toolStpBtn_pic_open_Click(object sender, EventArgs e)
        {
            // Each handler returns early unless this check passes, a tree node is selected and
            // that node's Tag is a YBPicture, so the work below can cast the Tag.
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            } 
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YB_FmMain_listBox_pic_Open();
        }
        /// <summary>
        /// Lets the user pick several files, adds one unit per file, rebuilds the row-to-csGuid
        /// array, and shows the first unit's file on the design control.
        /// </summary>
        private void YB_FmMain_listBox_pic_Open()  
        {
            string[] addedFiles_pic = new string[]{};
            TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
            if (_current_treenode == null)
            {
                return;
            }
            YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
            System.Windows.Forms.OpenFileDialog openFileDialog0 = new System.Windows.Forms.OpenFileDialog();
            // Type 1 pictures take image files and type 2 take .txs files; any other type leaves
            // the filter empty, so every file is listed.
            if (_current_picture.type == 1)
            {
                openFileDialog0.Filter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            }
            else if (_current_picture.type == 2)
            {
                openFileDialog0.Filter = "字幕文件(*.txs)|*.txs";
            }
            openFileDialog0.Multiselect = true;
            // On Cancel nothing is added, but the toolbar buttons are still refreshed below.
            if (openFileDialog0.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addedFiles_pic = openFileDialog0.FileNames;
                string filepath_pic = "";
                int j_pic;
                for (j_pic = 0; j_pic < addedFiles_pic.Length; j_pic++)
                {
                    filepath_pic = addedFiles_pic[j_pic];
                    // Each call appends one unit and one list row, and returns the same picture
                    // object it was given.
                    _current_picture = YB_listBox_pic_Add_Picture_File(filepath_pic, _current_picture);
                }
                // The csGuid array is rebuilt from the whole unit array, not only the new units,
                // so index i of listBox_pic.Tag matches row i and unit i. This holds only while
                // rows and units are added in the same order.
                int _n_pic = _current_picture.pic_unit.Length;
                string[] _pic_units_Name = new string[_n_pic];
                for (int _i_pic = 0; _i_pic < _n_pic; _i_pic++)
                {
                    _pic_units_Name[_i_pic] = _current_picture.pic_unit[_i_pic].csGuid;
                }
                listBox_pic.Tag = _pic_units_Name;
                YB_FmMain_Update_TreeNode_YBPicture_Tag(_current_treenode, _current_picture);
                listBox_pic.ClearSelected();
                // The first row is selected after the add, not the new row.
                listBox_pic.SelectedIndex =  0;
                if (_current_picture.pic_unit != null)
                {
                    int _first_index = 0;
                    // The design control is found by the picture's own csGuid. It shows unit 0's
                    // file as its background, whichever files were just added.
                    YBDesignCtrlPicture _ctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(_current_picture.csGuid);
                    if (_ctrl != null)
                    {
                        string _first_pic_file = _current_picture.pic_unit[_first_index].file;
                        YB_FmMain_Pic_Show_BackgroundImage(_current_picture, _ctrl, _first_pic_file);
                    }
                }
                // The program node (the parent) gets the updated picture and its unit array. The
                // picture is then marked unsaved.
                YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(_current_treenode);
            }
            YB_Set_listBox_pic_ToolButton_Enable(listBox_pic);
        }
        /// <summary>
        /// Appends one unit for yb_pic_file, using the default settings, and adds its short name as
        /// a new list row. It returns the picture, or null if null was given, in which case nothing
        /// is added.
        /// </summary>
        private YBProgram.YBPicture YB_listBox_pic_Add_Picture_File(string yb_pic_file, YBProgram.YBPicture yb_picture)
        {
            // Only the part after the last separator is shown in the list box; a path with no
            // separator gives -1 here, and then the whole string is used.
            int SplitFileStart = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string picShortFileName = yb_pic_file.Substring(SplitFileStart + 1);
            YBProgram.YBPicture _current_picture = yb_picture;
            if (_current_picture != null)
            {
                // Each unit gets a fresh GUID. That GUID is the key other handlers use to find the
                // unit from a list row.
                string new_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                listBox_pic.Items.Add(picShortFileName);
                int n_pic = 1;
                bool _is_txf = false;
                System.IO.FileInfo _pic_file_info = new System.IO.FileInfo(yb_pic_file);
                string _pic_extension = _pic_file_info.Extension;
                // .txf, .txs and .grd files get display effect 0 instead of the default effect.
                // The comparison is exact, so the extension's case must match.
                if (_pic_extension == ".txf" || _pic_extension == ".txs" || _pic_extension == ".grd")
                {
                    _is_txf = true;
                }
                // With no units yet, a one-element array is created. Otherwise the else branch
                // grows the array by one and copies the old units.
                if (_current_picture.pic_unit == null)
                {
                    _current_picture.pic_unit = new YBProgram.YBPicture_Unit[n_pic];
                    _current_picture.pic_unit[n_pic - 1] = new YBProgram.YBPicture_Unit();
                    _current_picture.pic_unit[n_pic - 1].csGuid = new_guid;
                    _current_picture.pic_unit[n_pic - 1].file = yb_pic_file;
                    // order is the unit's position: the first unit gets 0.
                    _current_picture.pic_unit[n_pic - 1].order = (ushort)(n_pic - 1);
                    _current_picture.pic_unit[n_pic - 1].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    if (_is_txf == true)
                    {
                        _current_picture.pic_unit[n_pic - 1].display_effects = 0;
                    }
                    else
                    {
                        _current_picture.pic_unit[n_pic - 1].display_effects = (byte)g_YB_Pic_Unit_Default_Value_Settings.display_effects;
                    }
                    _current_picture.pic_unit[n_pic - 1].display_speed = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
                    _current_picture.pic_unit[n_pic - 1].clear_effects = g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
                    _current_picture.pic_unit[n_pic - 1].clear_speed = g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
                    _current_picture.pic_unit[n_pic - 1].pixel_speed = g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
                    // The default transparent flag is only applied to type 1 pictures. Other types
                    // keep the unit's initial value.
                    if (_current_picture.type == 1)
                    {
                        _current_picture.pic_unit[n_pic - 1].transparent = g_YB_Pic_Unit_Default_Value_Settings.transparent;
                    }
                    int _yb_design_form_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int _yb_design_form_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                }
                else
                {
                    // Example: with 3 existing units, n_pic becomes 4. Units 0–2 are copied, and
                    // the new unit goes at index 3 with order 3.
                    n_pic = n_pic + _current_picture.pic_unit.Length;
                    YBProgram.YBPicture_Unit[] _yb_pict_unit = new YBProgram.YBPicture_Unit[n_pic];
                    for (int i = 0; i < n_pic - 1; i++)
                    {
                        _yb_pict_unit[i] = _current_picture.pic_unit[i];
                    }
                    _yb_pict_unit[n_pic - 1] = new YBProgram.YBPicture_Unit();
                    _yb_pict_unit[n_pic - 1].csGuid = new_guid;
                    _yb_pict_unit[n_pic - 1].file = yb_pic_file;
                    _yb_pict_unit[n_pic - 1].order = (ushort)(n_pic - 1);
                    _yb_pict_unit[n_pic - 1].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    if (_is_txf == true)
                    {
                        _yb_pict_unit[n_pic - 1].display_effects = 0;
                    }
                    else
                    {
                        _yb_pict_unit[n_pic - 1].display_effects = (byte)g_YB_Pic_Unit_Default_Value_Settings.display_effects;
                    }
                    _yb_pict_unit[n_pic - 1].display_speed = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
                    _yb_pict_unit[n_pic - 1].clear_effects = g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
                    _yb_pict_unit[n_pic - 1].clear_speed = g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
                    _yb_pict_unit[n_pic - 1].pixel_speed = g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
                    if (_current_picture.type == 1)
                    {
                        _yb_pict_unit[n_pic - 1].transparent = g_YB_Pic_Unit_Default_Value_Settings.transparent;
                    }
                    // The grown array replaces the old one on the picture.
                    _current_picture.pic_unit = _yb_pict_unit;
                    int _yb_design_form_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int _yb_design_form_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                }
            }
            return _current_picture;
        }
        /// <summary>
        /// Enables move up, move down and delete only while the list has rows. A null list box
        /// leaves the buttons as they are.
        /// </summary>
        private void YB_Set_listBox_pic_ToolButton_Enable(ListBox yb_list_box)
        {
            if (yb_list_box != null)
            {
                if (yb_list_box.Items.Count > 0)
                {
                    toolStpBtn_pic_up.Enabled = true;
                    toolStpBtn_pic_down.Enabled = true;
                    toolStpBtn_pic_delete.Enabled = true;
                }
                else
                {
                    toolStpBtn_pic_up.Enabled = false;
                    toolStpBtn_pic_down.Enabled = false;
                    toolStpBtn_pic_delete.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Builds a text file path from a generated name under the application's text folder, and
        /// opens the text panel preview in mode 1 at the picture's width and height. It then adds
        /// that path as a new unit.
        /// </summary>
        private void toolStpBtn_pic_txs_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YBLedPreivewMethod _preview_method = new YBLedPreivewMethod();
            string _RandowTextName = YB_FmMain_Get_txf_Name();
            string _txf_file_path = System.IO.Path.Combine(g_yb_appsoft_text_path, _RandowTextName); 
            // Style 1 here, style 2 in the table handler, is stored in g_yb_txt_showstyle before
            // the preview opens.
            g_yb_txt_showstyle = 1;
            TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
            if (_current_treenode != null)
            {
                if (_current_treenode.Tag is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                    _preview_method.YB_Preview_TextPanel(1, 0, _txf_file_path,
                        g_yb_screen_x, g_yb_screen_y, _current_picture.w, _current_picture.h, this);
                }
            }
            // The new file is added through the same path as the file dialog, so list rows,
            // csGuids and the program node stay in step.
            YB_listBox_pic_Add_File(new string[] { _txf_file_path });
            YB_Set_listBox_pic_ToolButton_Enable(listBox_pic);
        }
        /// <summary>
        /// Appends each path as a unit and then refreshes the same state as
        /// YB_FmMain_listBox_pic_Open. It expects the selected node's Tag to be a YBPicture, which
        /// its callers check first.
        /// </summary>
        private void YB_listBox_pic_Add_File(string[] files)
        {
            string filepath_pic = "";
            TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
            YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
            int j;
            for (j = 0; j < files.Length; j++)
            {
                filepath_pic = files[j];
                _current_picture = YB_listBox_pic_Add_Picture_File(filepath_pic, _current_picture);
            }
            // As in the dialog path, the csGuid array is rebuilt from every unit, keeping row
            // index and unit index aligned.
            int _n_pic = _current_picture.pic_unit.Length;
            string[] _pic_units_Name = new string[_n_pic];
            for (int _i_pic = 0; _i_pic < _n_pic; _i_pic++)
            {
                _pic_units_Name[_i_pic] = _current_picture.pic_unit[_i_pic].csGuid;
            }
            listBox_pic.Tag = _pic_units_Name;
            YB_FmMain_Update_TreeNode_YBPicture_Tag(_current_treenode, _current_picture);
            listBox_pic.ClearSelected();
            listBox_pic.SelectedIndex = 0;
            if (_current_picture.pic_unit != null)
            {
                int _first_index = 0;
                string _first_pic_file = _current_picture.pic_unit[_first_index].file;
                YBDesignCtrlPicture _ctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(_current_picture.csGuid);
                if (_ctrl != null)
                {
                    YB_FmMain_Pic_Show_BackgroundImage(_current_picture, _ctrl, _first_pic_file);
                }
            }
            YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(_current_treenode);
        }
        private void toolStpBtn_pic_txf_Click(object sender, EventArgs e)
        {
        } 
        /// <summary>
        /// Same flow as the .txs handler, but it uses a generated grid name, style 2 and preview
        /// mode 2.
        /// </summary>
        private void toolStpBtn_pic_table_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YBLedPreivewMethod _preview_method = new YBLedPreivewMethod();
            string _RandowTextName = YB_FmMain_Get_Grid_Name();
            string _txf_file_path = System.IO.Path.Combine(g_yb_appsoft_text_path, _RandowTextName); 
            g_yb_txt_showstyle = 2;
            TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
            if (_current_treenode != null)
            {
                if (_current_treenode.Tag is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                    _preview_method.YB_Preview_TextPanel(2, 0, _txf_file_path,
                        g_yb_screen_x, g_yb_screen_y, _current_picture.w, _current_picture.h, this);
                }
            }
            YB_listBox_pic_Add_File(new string[] { _txf_file_path });
            YB_Set_listBox_pic_ToolButton_Enable(listBox_pic);
        }
        private void toolStpBtn_pic_up_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            // Moving rows up is done by YB_FmMain_ListBox_File_Up, as moving down is done by
            // YB_FmMain_ListBox_File_Down.
            YB_FmMain_ListBox_File_Up(listBox_pic);
        }
        private void toolStpBtn_pic_down_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YB_FmMain_ListBox_File_Down(listBox_pic);
        }
        private void toolStpBtn_pic_delete_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            this.FmMain_ListBox_Picture_File_Delete(listBox_pic);
        }
        /// <summary>
        /// Removes the selected rows' csGuids from listbox.Tag and their units from the picture,
        /// then reselects a nearby row. Any exception is logged with the form and method name and
        /// is not rethrown.
        /// </summary>
        private void FmMain_ListBox_Picture_File_Delete(ListBox listbox)
        {
            try
            {
                if (listbox.Items.Count > 0 && listbox.SelectedItems.Count > 0)
                {
                    // Example: if the first selected row is 3, row 2 is reselected after the
                    // delete. If row 0 was first, this is -1 and row 0 is chosen when rows remain.
                    int _prior_index = listbox.SelectedIndices[0] - 1;
                    int n = listbox.SelectedItems.Count;
                    string[] _del_pic_file = new string[n];
                    string[] _del_csGuid = new string[n];
                    // Each selected slot in the csGuid array is set to null and collected for
                    // deletion. The loop after the removal then keeps only the non-null entries.
                    string[] _pic_units_Name = (string[])listbox.Tag;
                    int j = -1;
                    int i;
                    for (i = 0; i < n; i++)
                    {
                        _del_pic_file[i] = listbox.SelectedItems[i].ToString();
                        j = listbox.SelectedIndices[i];
                        _del_csGuid[i] = _pic_units_Name[j];
                        _pic_units_Name[j] = null;
                    }
                    listbox.Items.RemoveAt(j);
                    int _n = 0;
                    // Example: csGuids [a, b, c] with row 1 selected become [a, null, c], then [a,
                    // c], an array of 3 − 1 = 2.
                    int _new_n = _pic_units_Name.Length - n;
                    string[] _new_pic_units_Name = new string[_new_n];
                    for (int k = 0; k < _pic_units_Name.Length; k++)
                    {
                        if (_pic_units_Name[k] != null)
                        {
                            _new_pic_units_Name[_n++] = _pic_units_Name[k];
                        }
                    }
                    // The compacted array replaces the Tag so that the remaining rows map to their
                    // csGuids by index.
                    listbox.Tag = _new_pic_units_Name;
                    if (_prior_index >= 0)
                    {
                        listbox.SelectedIndex = _prior_index;
                    }
                    else if (listbox.Items.Count > 0)
                    {
                        listbox.SelectedIndex = 0;
                    }
                    // Runs the list's click handler with null arguments, so the newly selected
                    // row's effect and preview are refreshed. It always acts on listBox_pic,
                    // whatever list box was passed.
                    this.listBox_pic_Click(null, null);
                    // Units are removed from the model by csGuid, after the list and its Tag are
                    // updated. The program node then gets the picture's current unit array.
                    YB_FmMain_Delete_YBPicture_Unit_By_CsGuid(_del_csGuid);
                    TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                    YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                    YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(_current_treenode);
                }
                // An empty list disables the row buttons and shows the empty picture state.
                if (listbox.Items.Count == 0)
                {
                    YB_Set_listBox_pic_ToolButton_Enable(listbox);
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Picture_File_Delete", _ex.Message);
            }
        }
        private void toolStpBtn_pic_settings_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            } 
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YB_toolStpBtn_Set_attri_same(listBox_pic);
        }
        /// <summary>
        /// Asks the user to confirm, then applies the selected row's unit to
        /// YB_FmMain_Set_Panel_Unit_Attri_Same. The row's csGuid is read from listbox.Tag the same
        /// way for picture, video and audio nodes.
        /// </summary>
        private void YB_toolStpBtn_Set_attri_same(ListBox listbox)
        {
            string _current_pic_csGuid = "";
            TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
            if (_current_treenode != null)
            {
                if (_current_treenode.Tag is YBProgram.YBPicture)
                {
                    int _current_index = listbox.SelectedIndex;
                    if (_current_index > -1)
                    {
                        _current_pic_csGuid = ((string[])listbox.Tag)[_current_index];
                    }
                }
                else if (_current_treenode.Tag is YBProgram.YBVideo)
                {
                    int _current_index = listbox.SelectedIndex;
                    if (_current_index > -1)
                    {
                        _current_pic_csGuid = ((string[])listbox.Tag)[_current_index];
                    } 
                }
                else if (_current_treenode.Tag is YBProgram.YBAudio)
                {
                    int _current_index = listbox.SelectedIndex;
                    if (_current_index > -1)
                    {
                        _current_pic_csGuid = ((string[])listbox.Tag)[_current_index];
                    } 
                }
            }
            // An empty csGuid means no row is selected, or the node holds none of the three types.
            // The user is prompted and nothing changes.
            if (_current_pic_csGuid == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select an item!"));
                return;
            }
            // Only a Yes answer applies the change. Failures during it are logged and not
            // rethrown.
            if (MessageBox.Show(GobalData.allcatalog.GetString("Confirm to set the following file as current state!"), GobalData.allcatalog.GetString("Prompt"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    YB_FmMain_Set_Panel_Unit_Attri_Same(_current_pic_csGuid);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(_current_treenode);
                }
                catch (Exception _ex)
                {
                    g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_toolStpBtn_Set_attri_same", _ex.Message);
                }
            }
        }
        /// <summary>
        /// Loads the selected row's unit into the editing controls. A SelectedIndex of -1 (no
        /// selection) is ignored.
        /// </summary>
        private void listBox_pic_SelectedIndexChanged(object sender, EventArgs e)
        {
            int _current_index = listBox_pic.SelectedIndex;
            if (_current_index >= 0)
            {
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                string _current_pic_csGuid = _pic_units_Name[_current_index];
                YBProgram.YBPicture_Unit _yb_pic_unit = YB_FmMain_Get_Pic_Unit_By_csGuid(_current_pic_csGuid);
                YB_Init_Pic_YBPicture_Unit(_yb_pic_unit);
            }
        }
        /// <summary>
        /// Any mouse press closes the volume form first. A single left click then stops, and a left
        /// double-click updates the picture info.
        /// </summary>
        private void listBox_pic_MouseDown(object sender, MouseEventArgs e)
        {
            YB_FmMain_Close_SetVolume_Form();
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                YB_FmMain_Update_Picture_Info();
            }
        }
        /// <summary>
        /// On double-click, previews the selected unit and, for a picture unit, updates the text
        /// panel with its file at the picture's width and height. It then writes the picture back
        /// to the program node and marks it unsaved.
        /// </summary>
        private void YB_FmMain_Update_Picture_Info()
        {
            string _current_pic_csGuid = "";
            if (listBox_pic.SelectedItem != null)
            {
                int _current_index = listBox_pic.SelectedIndex;
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                _current_pic_csGuid = _pic_units_Name[_current_index];
                YB_FmMain_Display_Preview_Pic(_current_pic_csGuid);
                Object _unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(_current_pic_csGuid);
                if (_unit != null)
                {
                    if (_unit is YBProgram.YBPicture_Unit)
                    {
                        YBProgram.YBPicture_Unit _pic_unit = (YBProgram.YBPicture_Unit)_unit;
                        string _file_path = _pic_unit.file;  
                        TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                        YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                        YBDesignCtrlPicture _ctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(_current_picture.csGuid); 
                        YB_FmMain_Update_TextPanel(_pic_unit.file, _current_picture.w, _current_picture.h);
                        YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent , _current_picture, _current_picture.pic_unit);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(_current_treenode);
                    }
                } 
            } 
        }
        /// <summary>
        /// On a click, applies the selected unit's display effect and shows its preview, both
        /// looked up by the row's csGuid.
        /// </summary>
        private void listBox_pic_Click(object sender, EventArgs e)
        {
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            string _current_pic_csGuid = "";
            if (listBox_pic.SelectedItem != null)
            {
                int _current_index = listBox_pic.SelectedIndex;
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                _current_pic_csGuid = _pic_units_Name[_current_index];
                YB_FmMain_Set_Pic_Unit_DisplayEffect(_current_pic_csGuid);
                YB_FmMain_Display_Preview_Pic(_current_pic_csGuid);
                Object _unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(_current_pic_csGuid);
                if (_unit != null)
                {
                    if (_unit is YBProgram.YBPicture_Unit)
                    {
                        YBProgram.YBPicture_Unit _pic_unit = (YBProgram.YBPicture_Unit)_unit;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the chosen display effect for the selected unit, and first locks or unlocks the
        /// speed and stay-time editors as that effect requires. Any exception, including a null
        /// SelectedItem, is logged.
        /// </summary>
        private void comboBox_pic_displayeffects_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }
                TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
                if (_current_node == null)
                {
                    return;
                }
                if (_current_node.Tag is YBProgram.YBPicture == false)
                {
                    return;
                }
                int _current_index = listBox_pic.SelectedIndex;
                if (_current_index == -1)
                {
                    return;
                }
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                string _selected_pic_csGuid = _pic_units_Name[_current_index];
                // The effect index comes from the selected item's text, not from the combo box
                // index.
                int _selected_index = YB_DisplayEffect_Get_EffectIndex(this.comboBox_pic_displayeffects.SelectedItem.ToString());
                // Effects 0 and 2 force the display speed to 1 and disable the speed editor. The
                // unit is updated directly, because the editor's handler is detached while its
                // value is set.
                if (_selected_index == 0 || _selected_index == 2)
                {
                    int _current_speed = (int)numUpDown_pic_displayspeed.Value;
                    if (_current_speed != 1)
                    {
                        numUpDown_pic_displayspeed.ValueChanged -= new EventHandler(numUpDown_pic_displayspeed_ValueChanged);
                        numUpDown_pic_displayspeed.Value = 1;
                        YB_FmMain_Pic_Unit_Update_Display_Speed(_selected_pic_csGuid, 1);
                        numUpDown_pic_displayspeed.ValueChanged += new EventHandler(numUpDown_pic_displayspeed_ValueChanged);
                    }
                    numUpDown_pic_displayspeed.Enabled = false;
                }
                else
                {
                    numUpDown_pic_displayspeed.Enabled = true;
                }
                // Effects 44–47 force a stay time of 0 and disable the stay-time editor, with the
                // editor's handler detached while the value is set.
                if (_selected_index >= 44 && _selected_index <= 47)
                {
                    numUpDown_pic_Residencetime.ValueChanged -= new EventHandler(numUpDown_pic_Residencetime_ValueChanged);
                    numUpDown_pic_Residencetime.Value = 0;
                    numUpDown_pic_Residencetime.ValueChanged += new EventHandler(numUpDown_pic_Residencetime_ValueChanged);
                    numUpDown_pic_Residencetime.Enabled = false;
                    YB_FmMain_Pic_Unit_Update_Play_Time(_selected_pic_csGuid, 0);
                }
                else
                {
                    // If the stay-time editor was disabled, the previous effect was one of 44–47.
                    // The editor is re-enabled and shows the unit's stay time, and a stored 0
                    // becomes 5 first.
                    if (numUpDown_pic_Residencetime.Enabled == false)
                    {
                        numUpDown_pic_Residencetime.Enabled = true;
                        YBProgram.YBPicture_Unit pic_unit = YB_FmMain_Get_Pic_Unit_By_csGuid(_selected_pic_csGuid);
                        numUpDown_pic_Residencetime.ValueChanged -= new EventHandler(numUpDown_pic_Residencetime_ValueChanged);
                        if (pic_unit.stay_time == 0)
                        {
                            pic_unit.stay_time = 5;
                            YB_FmMain_Pic_Unit_Update_Play_Time(_selected_pic_csGuid, 5);
                        }
                        numUpDown_pic_Residencetime.Value = pic_unit.stay_time;
                        numUpDown_pic_Residencetime.ValueChanged += new EventHandler(numUpDown_pic_Residencetime_ValueChanged);
                    }
                }
                // The effect itself is saved after the speed and stay-time adjustments. The
                // picture is then written back to the program node.
                YB_FmMain_Pic_Unit_Update_Display_Effects(_selected_pic_csGuid, _selected_index);
                TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(_current_treenode);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_pic_displayeffects_SelectedIndexChanged", _ex.Message);
            }
        }
        /// <summary>
        /// Saves the new display speed to the selected row's unit. It does nothing when no row is
        /// selected.
        /// </summary>
        private void numUpDown_pic_displayspeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }
                TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
                if (_current_node == null)
                {
                    return;
                }
                if (_current_node.Tag is YBProgram.YBPicture == false)
                {
                    return;
                }
                int _selected_speed = (int)numUpDown_pic_displayspeed.Value; 
                int _current_index = listBox_pic.SelectedIndex;
                if (_current_index == -1)
                {
                    return;
                }
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                string _selected_pic_csGuid = _pic_units_Name[_current_index];
                YB_FmMain_Pic_Unit_Update_Display_Speed(_selected_pic_csGuid, _selected_speed);
                TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(_current_treenode);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_pic_displayspeed_ValueChanged", _ex.Message);
            }
        }
        /// <summary>
        /// If the user clears the box, the current Value is written back as text, so the box is
        /// never left empty.
        /// </summary>
        private void numUpDown_pic_displayspeed_TextChanged(object sender, EventArgs e)
        {
            string strVal = numUpDown_pic_displayspeed.Text.Trim();
            if (strVal == "")
            {
                numUpDown_pic_displayspeed.Text = numUpDown_pic_displayspeed.Value.ToString();
            }
        }
        /// <summary>
        /// Saves the new stay time to the selected row's unit. The effect handler detaches this
        /// handler while it sets the value in code.
        /// </summary>
        private void numUpDown_pic_Residencetime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }
                TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
                if (_current_node == null)
                {
                    return;
                }
                if (_current_node.Tag is YBProgram.YBPicture == false)
                {
                    return;
                }
                int _selected_stay_time = (int)numUpDown_pic_Residencetime.Value;
                int _current_index = listBox_pic.SelectedIndex;
                if (_current_index == -1)
                {
                    return;
                }
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                string _selected_pic_csGuid = _pic_units_Name[_current_index];
                YB_FmMain_Pic_Unit_Update_Play_Time(_selected_pic_csGuid, _selected_stay_time);
                TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(_current_treenode);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_pic_Residencetime_ValueChanged", _ex.Message);
            }
        }
        private void numUpDown_pic_Residencetime_TextChanged(object sender, EventArgs e)
        {
            string strVal = numUpDown_pic_Residencetime.Text.Trim();
            if (strVal == "")
            {
                numUpDown_pic_Residencetime.Text = numUpDown_pic_Residencetime.Value.ToString();
            }
        }
        /// <summary>
        /// Saves the checkbox state as the selected unit's transparent flag.
        /// </summary>
        private void chkBox_pic_txf_imgtrans_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (YB_Check_Control_Exists() == false)
                {
                    return;
                }
                TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
                if (_current_node == null)
                {
                    return;
                }
                if (_current_node.Tag is YBProgram.YBPicture == false)
                {
                    return;
                }
                bool _selected_trans = chkBox_pic_txf_imgtrans.Checked;
                int _current_index = listBox_pic.SelectedIndex;
                if (_current_index == -1)
                {
                    return;
                }
                string[] _pic_units_Name = (string[])listBox_pic.Tag;
                string _selected_pic_csGuid = _pic_units_Name[_current_index];
                YB_FmMain_Pic_Unit_Update_Transparent(_selected_pic_csGuid, _selected_trans);
                TreeNode _current_treenode = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_treenode.Tag;
                YB_FmMain_Update_ProgramNode_Tag(_current_treenode.Parent, _current_picture, _current_picture.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(_current_treenode);
            }
            catch (Exception _ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "chkBox_pic_txf_imgtrans_CheckedChanged", _ex.Message);
            }
        }
        /// <summary>
        /// Sets the picture's transparency from the track bar and mirrors the value into the
        /// numeric box without running that box's handler.
        /// </summary>
        private void trackBar_pic_alpha_Scroll(object sender, EventArgs e)
        {
            // The value is read before the guards, but it is only used if they pass.
            int _scroll_numvalue = trackBar_pic_alpha.Value;
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_node.Tag;
            // Scales 0–100 to 0–255, with the cast truncating. For example, 50 gives 0.5 × 255 =
            // 127.5, stored as 127, and 100 gives 255.
            _current_picture.transparency = (int)((double)_scroll_numvalue / 100 * 255);
            _current_node.Tag = _current_picture;
            numeUpDown_pic_alpha.ValueChanged -= new EventHandler(numeUpDown_pic_alpha_ValueChanged);
            numeUpDown_pic_alpha.Value = _scroll_numvalue;
            numeUpDown_pic_alpha.ValueChanged += new EventHandler(numeUpDown_pic_alpha_ValueChanged);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(_current_node);
        }
        /// <summary>
        /// Renames the selected picture and its tree node. Blank or whitespace-only text is
        /// ignored.
        /// </summary>
        private void txtBox_marquee_name_Click(object sender, EventArgs e)
        {
            string _new_name = txtBox_marquee_name.Text.Trim();
            if (_new_name == "")
            {
                return;
            }
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_node.Tag;
            _current_picture.soft_name = _new_name;
            _current_node.Text = _current_picture.soft_name;
            g_yb_program_saved = false;
        }
        /// <summary>
        /// Moves the selected picture to a new x position, rejecting any x that would push its
        /// right edge past the numeric box's Maximum.
        /// </summary>
        private void numUpDown_marquee_x_ValueChanged(object sender, EventArgs e)
        {
            int _new_x = (int)numUpDown_marquee_x.Value;
            if (YB_Check_Control_Exists() == false)
            {
                return;
            }
            TreeNode _current_node = g_YB_Program_TreeView.SelectedNode;
            if (_current_node == null)
            {
                return;
            }
            if (_current_node.Tag is YBProgram.YBPicture == false)
            {
                return;
            }
            YBProgram.YBPicture _current_picture = (YBProgram.YBPicture)_current_node.Tag;
            // Example: with Maximum 1920 and width 200, x = 1800 gives 2000 > 1920, so the stored
            // x is restored. Restoring it raises this handler again with that old x.
            if (_new_x + _current_picture.w > numUpDown_marquee_x.Maximum)
            {
                numUpDown_marquee_x.Value = _current_picture.x;
                return;
            }
            _current_picture.x = _new_x;
            _current_node.Tag = _current_picture;
            YBDesignCtrlPicture _ctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(_current_picture.csGuid);
            if (_ctrl == null)
            {
                return;
            }
            // The design control's position is scaled by the zoom factor. For example, x = 100 at
            // zoom 1.5 gives 150.
            _ctrl.YB_X = (int)(_new_x * g_yb_design_zoom_times);
            // The moved control is focused, and the picture is then marked unsaved.
            g_YB_Design_Move_Control.DesignSetControlFocus(_ctrl);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(_current_node);
        }
        /// <summary>
        /// A cleared x box is refilled with its current Value, like the other numeric boxes.
        /// </summary>
        private void numUpDown_marquee_x_TextChanged(object sender, EventArgs e)
        {
            string strVal = numUpDown_marquee_x.Text.Trim();
            if (strVal == "")
            {
                numUpDown_marquee_x.Text = numUpDown_marquee_x.Value.ToString();
            }
        }
    }
}
