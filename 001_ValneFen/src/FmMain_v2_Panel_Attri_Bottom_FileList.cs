/*
 * Drives the bottom file list for a picture panel selected in the program tree, in two forms: a
 * ListBox whose Tag is a string array of unit csGuids in item order, and a ListView whose items
 * each carry their own csGuid in Tag. Clicks and hovers map a list position back to a csGuid to
 * preview the picture or show its full path. Add handlers append one YBPicture_Unit per chosen
 * file by growing pic_unit, write the picture back into the program or scene held in tree node
 * tags, clear g_yb_program_saved and rebuild a context menu whose Delete, Up and Down entries
 * depend on the item count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using System.Collections.Concurrent;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// 文件列表的鼠标事件委托函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void g_YB_FileList_ListBox_Picture_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs for every mouse-down, whatever the button or click count, so any press on the
            // list dismisses that window before the click is handled.
            YB_FmMain_Close_SetVolume_Form();//关闭音量设置窗口
            // A single left click is routed to the ListBox click handler with null arguments; that
            // handler reads neither sender nor e.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                g_YB_FileList_Picture_ListBox_Click(null, null);//触发单击事件
            }
            else if (e.Button == MouseButtons.Left && e.Clicks == 2)//左键双击事件
            {
                string yb_cs_guid = "";
                // SelectedItem is null when the list is empty or nothing is selected, so a double
                // click on an empty list does nothing.
                if (g_YB_FileList_ListBox_Picture.SelectedItem != null)
                {
                    int index = g_YB_FileList_ListBox_Picture.SelectedIndex;
                    // Tag is a string array with one csGuid per item, at the same index as the
                    // item; the display and add methods below rebuild it, and the cast throws if
                    // Tag holds anything else.
                    string[] temp_tag = (string[])(g_YB_FileList_ListBox_Picture.Tag);
                    yb_cs_guid = temp_tag[index];
                    YB_FmMain_Display_Preview_Pic(yb_cs_guid);
                    // The lookup returns a plain object, so only a YBPicture_Unit result goes on
                    // to the tree and program updates below.
                    object temp_obj_unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_cs_guid);
                    if (temp_obj_unit != null && temp_obj_unit is YBProgram.YBPicture_Unit)
                    {
                        YBProgram.YBPicture_Unit yb_pic_unit = (YBProgram.YBPicture_Unit)temp_obj_unit;
                        string pic_File = yb_pic_unit.file;

                        // The selected tree node is taken to be the picture node whose Tag is a
                        // YBPicture; its parent is used as the scene node and its grandparent as
                        // the program node.
                        TreeNode tnNode = g_YB_Program_TreeView.SelectedNode;
                        YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)(tnNode.Tag);
                        YBUIDesignControl_v2.YBDesignCtrlPicture tempYBPicCtrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_pic.csGuid);
                        // Refreshes the text panel from the unit's file path, sized by the
                        // picture's w and h.
                        YB_FmMain_Update_TextPanel(pic_File, temp_pic.w, temp_pic.h);

                        // Pushes the picture and its unit array into the program under the scene,
                        // then marks the program unsaved and reports the change for this node.
                        YB_FmMain_Update_ProgramNode_Tag(tnNode.Parent.Parent, (YBProgram.YBScene)tnNode.Parent.Tag, temp_pic, temp_pic.pic_unit);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(tnNode);
                    }
                }
            }
        }
        /// <summary>
        /// 文件列表的鼠标移动事件委托函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void g_YB_FileList_ListBox_Picture_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the pointer is over no item, such as the empty area
            // below the last entry; the count check also keeps the index inside Items.
            int item_index = g_YB_FileList_ListBox_Picture.IndexFromPoint(e.Location);
            if (item_index != -1 && item_index < g_YB_FileList_ListBox_Picture.Items.Count)
            {
                // Relies on Tag holding a guid for the hovered item index, the same pairing the
                // selection handlers use.
                string[] temp_tag = (string[])(g_YB_FileList_ListBox_Picture.Tag);
                string yb_cs_guid = temp_tag[item_index];

                YBProgram.YBPicture_Unit temp_YBPicture_Unit = null;
                object temp_obj_unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_cs_guid);
                if (temp_obj_unit != null && temp_obj_unit is YBProgram.YBPicture_Unit)
                {
                    temp_YBPicture_Unit = (YBProgram.YBPicture_Unit)temp_obj_unit;
                }

                if (temp_YBPicture_Unit != null)
                {
                    // Comparing first means the tooltip is only reassigned when the pointer
                    // reaches an item with a different file, not on every mouse move over the same
                    // item.
                    if (g_yb_tool_tip.GetToolTip(g_YB_FileList_ListBox_Picture) != temp_YBPicture_Unit.file)
                    {
                        g_yb_tool_tip.SetToolTip(g_YB_FileList_ListBox_Picture, temp_YBPicture_Unit.file);
                    }
                }
            }
        }
        /// <summary>
        /// 文件列表的单击委托函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">消息</param>
        private void g_YB_FileList_Picture_ListBox_Click(object sender, EventArgs e)
        {
            string yb_cs_guid = "";
            // Reached from single left clicks through the mouse-down handler; with no selection
            // nothing is previewed.
            if (g_YB_FileList_ListBox_Picture.SelectedItem != null)
            {
                int index = g_YB_FileList_ListBox_Picture.SelectedIndex;
                string[] temp_tag = (string[])(g_YB_FileList_ListBox_Picture.Tag);
                yb_cs_guid = temp_tag[index];
                // The preview is chosen by csGuid, so it follows the unit even if two items show
                // the same file name.
                YB_FmMain_Display_Preview_Pic(yb_cs_guid);
                object temp_obj_unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_cs_guid);
                if (temp_obj_unit != null && temp_obj_unit is YBProgram.YBPicture_Unit)
                {
                    YBProgram.YBPicture_Unit yb_pic_unit = (YBProgram.YBPicture_Unit)temp_obj_unit;
                    string pic_File = yb_pic_unit.file;
                }
            }
        }
        /// <summary>
        /// ListView控件绑定图片文件资源
        /// </summary>
        private void YB_FmMain_Add_Picture_File_ListView()
        {
            // The picture, audio and video ListViews share the bottom panel; showing the picture
            // list hides the other two when they exist.
            if (g_YB_FileList_ListView_Picture != null)
            {
                g_YB_FileList_ListView_Picture.Visible = true;
            }
            if (g_YB_FileList_ListView_Audio != null)
            {
                g_YB_FileList_ListView_Audio.Visible = false;
            }
            if (g_YB_FileList_ListView_Video != null)
            {
                g_YB_FileList_ListView_Video.Visible = false;
            }
            // The control is created on the first call only; later calls reuse it and reset its
            // columns, items and settings.
            if (g_YB_FileList_ListView_Picture == null)
            {
                g_YB_FileList_ListView_Picture = new ListView();
            }
            // Clearing columns and items first lets this method run repeatedly and always leave
            // one empty column to fill.
            g_YB_FileList_ListView_Picture.Columns.Clear();
            g_YB_FileList_ListView_Picture.Items.Clear();
            g_YB_FileList_ListView_Picture.MultiSelect = false;
            g_YB_FileList_ListView_Picture.HeaderStyle = ColumnHeaderStyle.None;
            g_YB_FileList_ListView_Picture.Scrollable = true;
            g_YB_FileList_ListView_Picture.FullRowSelect = true;
            g_YB_FileList_ListView_Picture.Columns.Add("pic_file");
            // A column width of -1 tells the ListView to size the column to its longest item text.
            g_YB_FileList_ListView_Picture.Columns[0].Width = -1;
            g_YB_FileList_ListView_Picture.View = View.Details;
            g_YB_FileList_ListView_Picture.Dock = DockStyle.Fill;
            // Removing the handler before adding it keeps exactly one Click subscription, since
            // this method runs again on the same control.
            g_YB_FileList_ListView_Picture.Click -= g_YB_FileList_Picture_ListView_Click;
            g_YB_FileList_ListView_Picture.Click += g_YB_FileList_Picture_ListView_Click;
            // The Contains check stops the control from being added to the panel twice.
            if (!panel_attri_bottom_filelist.Controls.Contains(g_YB_FileList_ListView_Picture))
            {
                panel_attri_bottom_filelist.Controls.Add(g_YB_FileList_ListView_Picture);
            }
        }
        /// <summary>
        /// 文件列表的单击委托函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">消息</param>
        private void g_YB_FileList_Picture_ListView_Click(object sender, EventArgs e)
        {
            string yb_pic_cs_guid = "";
            // FocusedItem is null until an item has had focus, in which case the click does
            // nothing.
            if (g_YB_FileList_ListView_Picture.FocusedItem != null)
            {
                ListViewItem temp_YB_FocusItem = g_YB_FileList_ListView_Picture.FocusedItem;
                // Each ListView item's Tag holds the unit csGuid set when the item was added.
                yb_pic_cs_guid = temp_YB_FocusItem.Tag.ToString();
                YB_FmMain_Display_Preview_Pic(yb_pic_cs_guid);
                object temp_obj_unit = YB_FmMain_Get_Obj_Unit_By_CsGuid(yb_pic_cs_guid);
                if (temp_obj_unit != null && temp_obj_unit is YBProgram.YBPicture_Unit)
                {
                    YBProgram.YBPicture_Unit yb_pic_unit = (YBProgram.YBPicture_Unit)temp_obj_unit;
                    string pic_File = yb_pic_unit.file;
                }
            }
        }
        /// <summary>
        /// Handler with no body, so mouse-down on the ListView has no effect of its own.
        /// </summary>
        private void g_YB_FileList_Picture_ListView_MouseDown(object sender, MouseEventArgs e)
        {
            
        }
        /// <summary>
        /// 从隔离panel中删除ListView
        /// </summary>
        private void FmMain_Delete_File_ListView_Form_Panel_Attri_Bottom()
        {
            // Only detaches the control from the panel; the field keeps the ListView so
            // YB_FmMain_Add_Picture_File_ListView can add it back.
            if (panel_attri_bottom_filelist.Controls.Contains(g_YB_FileList_ListView_Picture))
            {
                panel_attri_bottom_filelist.Controls.Remove(g_YB_FileList_ListView_Picture);
            }
        }
        /// <summary>
        /// Listbox控件绑定图片资源
        /// </summary>
        /// <param name="yb_picture"></param>
        private void YB_FmMain_ListBox_Display_Picture_File(YBProgram.YBPicture yb_picture)
        {
            string file_name = "";
            string file_name_n = "";
            string pic_cs_guid = "";
            int yb_index;
            // A picture with no units leaves both the items and the Tag untouched.
            if (yb_picture.pic_unit != null)
            {
                int length = yb_picture.pic_unit.Length;
                // Built in the same order items are appended, so guid i belongs to the i-th
                // appended file name; the full path stays in the unit and only the name is listed.
                string[] yb_cs_guid = new string[length];
                for (int i = 0; i < length; i++)
                {
                    pic_cs_guid = yb_picture.pic_unit[i].csGuid;
                    file_name = yb_picture.pic_unit[i].file;
                    // LastIndexOfAny returns -1 when the path has no '\' or '/', so Substring(0) keeps
                    // the whole string; for "C:\a\b.png" the index is 4 and the shown name is
                    // "b.png".
                    yb_index = file_name.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    file_name_n = file_name.Substring(yb_index + 1);
                    yb_cs_guid[i] = pic_cs_guid;
                    g_YB_FileList_ListBox_Picture.Items.Add(file_name_n);
                }
                // The whole Tag array is replaced, not merged with an earlier one.
                g_YB_FileList_ListBox_Picture.Tag = yb_cs_guid;
                // Selecting index 0 and focusing the list makes the first unit current whenever at
                // least one item exists.
                if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
                {
                    g_YB_FileList_ListBox_Picture.SelectedIndex = 0;
                    g_YB_FileList_ListBox_Picture.Focus();
                }
            }
        }
        /// <summary>
        /// ListView控件绑定图片资源
        /// </summary>
        /// <param name="yb_picture"></param>
        private void YB_FmMain_ListView_Display_Picture_File(YBProgram.YBPicture yb_picture)
        {
            string file_name = "";
            string file_name_n = "";
            string pic_cs_guid = "";
            int yb_index;
            // The ListView form needs no parallel guid array because each item stores its own
            // csGuid in Tag.
            if (yb_picture.pic_unit != null)
            {
                int length = yb_picture.pic_unit.Length;
                for (int i = 0; i < length; i++)
                {
                    pic_cs_guid = yb_picture.pic_unit[i].csGuid;
                    file_name = yb_picture.pic_unit[i].file;
                    yb_index = file_name.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    file_name_n = file_name.Substring(yb_index + 1);
                    ListViewItem temp_item = new ListViewItem();
                    temp_item.Text = file_name_n;
                    temp_item.Tag = pic_cs_guid;
                    g_YB_FileList_ListView_Picture.Items.Add(temp_item);
                    // The column is resized after every append so it fits the longest name so far.
                    g_YB_FileList_ListView_Picture.Columns[0].Width = -1;
                }
            }
        }
        /// <summary>
        /// 设置图片 ListBox 右键菜单
        /// </summary>
        private void YB_Picture_File_ListBox_Set_ContextMenuItem()
        {
            // Five entries in this order: add, delete, separator, move up, move down; the enable
            // logic below refers to them by index.
            ToolStripItem[] m_test_items = new ToolStripItem[5];

            //设置文件工具项         
            m_test_items[0] = new ToolStripButton();
            m_test_items[0].Text = "添加图片";//gettext 中设置
            m_test_items[0].Width = 80;
            m_test_items[0].Click += FmMain_ListBox_Picture_File_Add_Click;
            m_test_items[1] = new ToolStripButton();
            m_test_items[1].Text = "删除图片";//gettext 中设置
            m_test_items[1].Click += FmMain_ListBox_Picture_File_Delete_Click;
            m_test_items[2] = new ToolStripSeparator();
            m_test_items[3] = new ToolStripButton();
            m_test_items[3].Text = "文件上移";//gettext 中设置
            m_test_items[3].Click += FmMain_ListBox_Picture_File_Up_Click;
            m_test_items[4] = new ToolStripButton();
            m_test_items[4].Text = "文件下移";//gettext 中设置
            m_test_items[4].Click += FmMain_ListBox_Picture_File_Down_Click;

            // Delete, Up and Down (indices 1, 3, 4) are enabled only when the list has items; Add
            // at index 0 is always enabled and the separator needs no state.
            if (g_YB_FileList_ListBox_Picture.Items.Count > 0)
            {
                m_test_items[1].Enabled = true;
                m_test_items[3].Enabled = true;
                m_test_items[4].Enabled = true;
            }
            else
            {
                m_test_items[1].Enabled = false;
                m_test_items[3].Enabled = false;
                m_test_items[4].Enabled = false;
            }
            // A new ContextMenuStrip replaces the old one on each call, so the enabled states
            // reflect the item count at the moment of the call.
            ContextMenuStrip m_CMenu = new ContextMenuStrip();
            m_CMenu.Items.AddRange(m_test_items);
            g_YB_FileList_ListBox_Picture.ContextMenuStrip = m_CMenu;
        }
        /// <summary>
        /// 设置图片 ListView 右键菜单
        /// </summary>
        private void YB_Picture_File_ListView_Set_ContextMenuItem()
        {
            // Same layout as the ListBox menu, but each entry is wired to the ListView handlers.
            ToolStripItem[] m_test_items = new ToolStripItem[5];

            //设置文件工具项         
            m_test_items[0] = new ToolStripButton();
            m_test_items[0].Text = "添加图片";//gettext 中设置
            m_test_items[0].Width = 80;
            m_test_items[0].Click += FmMain_Picture_File_Add_Click;
            m_test_items[1] = new ToolStripButton();
            m_test_items[1].Text = "删除图片";//gettext 中设置
            m_test_items[1].Click += FmMain_Picture_File_Delete_Click;
            m_test_items[2] = new ToolStripSeparator();
            m_test_items[3] = new ToolStripButton();
            m_test_items[3].Text = "文件上移";//gettext 中设置
            m_test_items[3].Click += FmMain_Picture_File_Up_Click;
            m_test_items[4] = new ToolStripButton();
            m_test_items[4].Text = "文件下移";//gettext 中设置
            m_test_items[4].Click += FmMain_Picture_File_Down_Click;

            // Uses the ListView item count, so an empty list disables Delete, Up and Down.
            if (g_YB_FileList_ListView_Picture.Items.Count > 0)
            {
                m_test_items[1].Enabled = true;
                m_test_items[3].Enabled = true;
                m_test_items[4].Enabled = true;
            }
            else
            {
                m_test_items[1].Enabled = false;
                m_test_items[3].Enabled = false;
                m_test_items[4].Enabled = false;
            }
            ContextMenuStrip m_CMenu = new ContextMenuStrip();
            m_CMenu.Items.AddRange(m_test_items);
            g_YB_FileList_ListView_Picture.ContextMenuStrip = m_CMenu;
        }
        /// <summary>
        /// 文件下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Picture_File_Down_Click(object sender, EventArgs e)
        {
            try
            {
                // The ListView is given focus before the move helper runs on it.
                if (!g_YB_FileList_ListView_Picture.Focused)
                {
                    g_YB_FileList_ListView_Picture.Focus();
                }
                YB_FmMain_ListView_File_Down(g_YB_FileList_ListView_Picture);
            }
            catch (Exception ex)
            {
                // Any exception from the move is written to the error log with form and handler
                // names instead of reaching the UI.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Picture_File_Down_Click", ex.Message);
            }
        }
        /// <summary>
        /// 文件下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_ListBox_Picture_File_Down_Click(object sender, EventArgs e)
        {
            try
            {
                // The ListBox move needs no focus step before the helper runs.
                YB_FmMain_ListBox_File_Down(g_YB_FileList_ListBox_Picture);
            }
            catch (Exception ex)
            {
                // Logged the same way as the ListView move, under this handler's name.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Picture_File_Down_Click", ex.Message);
            }
        }
        /// <summary>
        /// 文件上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Picture_File_Up_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus is set the same way as for the move down.
                if (!g_YB_FileList_ListView_Picture.Focused)
                {
                    g_YB_FileList_ListView_Picture.Focus();
                }
                YB_FmMain_ListView_File_Up(g_YB_FileList_ListView_Picture);
            }
            catch (Exception ex)
            {
                // Logged under the move-up handler's name.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Picture_File_Up_Click", ex.Message);
            }
        }
        /// <summary>
        /// 文件上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_ListBox_Picture_File_Up_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected ListBox entry up through the shared helper.
                YB_FmMain_ListBox_File_Up(g_YB_FileList_ListBox_Picture);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Picture_File_Up_Click", ex.Message);
            }
        }
        /// <summary>
        /// 添加文件到ListBox控件
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">消息</param>
        private void FmMain_ListBox_Picture_File_Add_Click(object sender, EventArgs e)
        {
            string[] file_name = new string[0];
            // With no node selected there is nothing to add files to, so the method returns before
            // the dialog and without refreshing buttons or menu.
            TreeNode tnNode = g_YB_Program_TreeView.SelectedNode;
            if (tnNode == null)
            {
                return;
            }
           
            // The selected node's Tag must be a YBPicture; any other tag makes this cast throw.
            YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)(tnNode.Tag);

            //图片文件过滤
            OpenFileDialog o_file_diag = new OpenFileDialog();
            // Pure picture panels get image extensions and pure subtitle panels get .txs; other
            // types leave the dialog's filter unset.
            if (temp_pic.type == (ushort)YBProgramPubMethod.EnumPictureType.YB_Picture_Type_Pure_Picture)
            {
                o_file_diag.Filter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            }
            else  if (temp_pic.type == (ushort)YBProgramPubMethod.EnumPictureType.YB_Picture_Type_Pure_Subtitle)
            {
                o_file_diag.Filter = "字幕文件(*.txs)|*.txs";
            }
            o_file_diag.Multiselect = true;

            // On cancel all model updates are skipped, but the buttons and context menu are still
            // refreshed below.
            if (o_file_diag.ShowDialog() == DialogResult.OK)
            {
                //屏蔽其它表单
                this.Enabled = false;     //父窗体控件失效

                file_name = o_file_diag.FileNames;
                string temp_yb_file = "";
                // Each file is appended in turn and the returned picture is fed to the next call;
                // with 2 existing units and 3 chosen files, pic_unit grows to 3, 4 and 5 entries
                // with new orders 2, 3 and 4.
                for (int i = 0; i < file_name.Length; i++)
                {
                    temp_yb_file = file_name[i];
                    temp_pic = YB_FmMain_ListBox_Add_Picture_File(temp_yb_file, temp_pic);                  
                }

                //图片标识列表更新
                int length = temp_pic.pic_unit.Length;
                string[] yb_cs_guid = new string[length];
                for (int i = 0; i < length; i++)
                {
                    yb_cs_guid[i] = temp_pic.pic_unit[i].csGuid;
                }
                g_YB_FileList_ListBox_Picture.Tag = yb_cs_guid;

                //重新绑定图片文件标识链表
                YB_FmMain_Update_TreeNode_YBPicture_Tag(tnNode, temp_pic);

                // Selection returns to the first item, which matches the first unit shown on the
                // design control below.
                g_YB_FileList_ListBox_Picture.ClearSelected();
                g_YB_FileList_ListBox_Picture.SelectedIndex = 0;

                if (temp_pic.pic_unit != null)
                {
                    int yb_index = 0;
                    // The design control is found by the picture's csGuid; when none exists, the
                    // canvas background is left as it was.
                    YBUIDesignControl_v2.YBDesignCtrlPicture tempYBPicCtrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_pic.csGuid);
                    if (tempYBPicCtrl != null)
                    {
                        // Index 0 is the first unit, the same one the list now selects.
                        string yb_file = temp_pic.pic_unit[yb_index].file;
                        YB_FmMain_Pic_Show_BackgroundImage(temp_pic, tempYBPicCtrl, yb_file);
                    }
                }

                // Passes the parent node and the picture directly, matching the program-level
                // layout used by YB_FmMain_Update_TreeNode_YBPicture_Tag.
                YB_FmMain_Update_ProgramNode_Tag(tnNode.Parent, temp_pic, temp_pic.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(tnNode);
                this.Enabled = true;
            }
            // Runs whether or not files were added, so button and menu states follow the current
            // item count.
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
            YB_Picture_File_ListBox_Set_ContextMenuItem();
        }
        /// <summary>
        /// 添加文件到ListBox控件
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">消息</param>
        private void FmMain_ListBox_Picture_File_Add_Click_1(object sender, EventArgs e)
        {
            string[] file_name = new string[0];
            TreeNode tnNode = g_YB_Program_TreeView.SelectedNode;
            if (tnNode == null)
            {
                return;
            }

            // Same flow as the handler above, but for a picture node that sits under a scene node
            // inside a program node.
            YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)(tnNode.Tag);

            //图片文件过滤
            OpenFileDialog o_file_diag = new OpenFileDialog();
            if (temp_pic.type == (ushort)YBProgramPubMethod.EnumPictureType.YB_Picture_Type_Pure_Picture)
            {
                o_file_diag.Filter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            }
            else if (temp_pic.type == (ushort)YBProgramPubMethod.EnumPictureType.YB_Picture_Type_Pure_Subtitle)
            {
                o_file_diag.Filter = "字幕文件(*.txs)|*.txs";
            }
            o_file_diag.Multiselect = true;

            // On cancel only the buttons and menu are refreshed.
            if (o_file_diag.ShowDialog() == DialogResult.OK)
            {
                //屏蔽其它表单
                this.Enabled = false;     //父窗体控件失效

                file_name = o_file_diag.FileNames;
                string temp_yb_file = "";
                for (int i = 0; i < file_name.Length; i++)
                {
                    temp_yb_file = file_name[i];
                    // Each call appends one unit and one list item and returns the grown picture
                    // for the next file.
                    temp_pic = YB_FmMain_ListBox_Add_Picture_File(temp_yb_file, temp_pic);
                  
                }

                //图片标识列表更新
                int length = temp_pic.pic_unit.Length;
                // Tag is rebuilt from pic_unit so each ListBox item again has its csGuid at the
                // same index.
                string[] yb_cs_guid = new string[length];
                for (int i = 0; i < length; i++)
                {
                    yb_cs_guid[i] = temp_pic.pic_unit[i].csGuid;
                }
                g_YB_FileList_ListBox_Picture.Tag = yb_cs_guid;

                //重新绑定图片文件标识链表
                YB_FmMain_Update_TreeNode_YBPicture_Tag_1(tnNode, temp_pic);

                g_YB_FileList_ListBox_Picture.ClearSelected();
                g_YB_FileList_ListBox_Picture.SelectedIndex = 0;

                if (temp_pic.pic_unit != null)
                {
                    int yb_index = 0;
                    YBUIDesignControl_v2.YBDesignCtrlPicture tempYBPicCtrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_pic.csGuid);
                    if (tempYBPicCtrl != null)
                    {
                        string yb_file = temp_pic.pic_unit[yb_index].file;
                        YB_FmMain_Pic_Show_BackgroundImage(temp_pic, tempYBPicCtrl, yb_file);
                    }
                }


                // Scene-level update: the grandparent is the program node and the parent's Tag the
                // scene.
                YB_FmMain_Update_ProgramNode_Tag(tnNode.Parent.Parent, (YBProgram.YBScene)tnNode.Parent.Tag, temp_pic, temp_pic.pic_unit);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(tnNode);
                this.Enabled = true;

                // After the program is updated and the form is enabled again, the scene's preview
                // is refreshed by its csGuid.
                YBProgram.YBScene temp_scene = (YBProgram.YBScene)(tnNode.Parent.Tag);
                YB_FmMain_ScenePic_Refresh(temp_scene.csGuid);
            }
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
            YB_Picture_File_ListBox_Set_ContextMenuItem();
        }
        /// <summary>
        /// 添加文件到ListView控件
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">消息</param>
        private void FmMain_Picture_File_Add_Click(object sender, EventArgs e)
        {
            string[] file_name = new string[0];
            // The list gets focus before the dialog opens.
            if (!g_YB_FileList_ListView_Picture.Focused)
            {
                g_YB_FileList_ListView_Picture.Focus();
            }

            //图片文件过滤
            OpenFileDialog o_file_diag = new OpenFileDialog();
            // Unlike the ListBox handlers, this one always offers image files, whatever the
            // picture type.
            o_file_diag.Filter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            o_file_diag.Multiselect = true;

            if (o_file_diag.ShowDialog() == DialogResult.OK)
            {
                // The progress window is shown without blocking, owned by this form, and closed
                // once the updates finish.
                FmProgress g_FmProgress = new FmProgress();
                g_FmProgress.Owner = this;
                g_FmProgress.Show();

                //屏蔽其它表单
                this.Enabled = false;     //父窗体控件失效

                file_name = o_file_diag.FileNames;
                string temp_yb_file = "";
                // The selected node is read only after the dialog returns OK and is cast straight
                // to a YBPicture tag.
                TreeNode tnNode = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)(tnNode.Tag);
                
                for (int i = 0; i < file_name.Length; i++)
                {
                    temp_yb_file = file_name[i];
                    // Each call adds a ListView item, a unit and a saved preview image for that
                    // unit.
                    temp_pic = YB_FmMain_ListView_Add_Picture_File(temp_yb_file, temp_pic);                    
                }
                YB_FmMain_Update_TreeNode_YBPicture_Tag(tnNode, temp_pic);

                //选中预览控件，并切换初始图片
                int index_item = g_YB_FileList_ListView_Picture.Items.Count - 1;
                g_YB_FileList_ListView_Picture.Items[index_item].Selected = true;
                g_YB_FileList_ListView_Picture.Items[index_item].Focused = true;

                //更新网格控件预览画面
                if (temp_pic.pic_unit != null)
                {
                    // The last unit matches the item just selected, so the design control shows
                    // the newest picture.
                    int yb_index = temp_pic.pic_unit.Length - 1;
                    YBUIDesignControl_v2.YBDesignCtrlPicture tempYBPicCtrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_pic.csGuid);
                    if (tempYBPicCtrl != null)
                    {
                        // The preview is fetched by the unit csGuid under which
                        // YB_FmMain_ListView_Add_Picture_File saved it; Lable_Visable is cleared
                        // only when a bitmap comes back.
                        Bitmap g_bitmap = YB_FmMain_Get_Preview_Pic_By_CsGuid(temp_pic.pic_unit[yb_index].csGuid);
                        if (g_bitmap != null)
                        {
                            tempYBPicCtrl.BackgroundImage = g_bitmap;
                            tempYBPicCtrl.Lable_Visable = false;
                        }
                    }
                }

                // No program node update is made here beyond
                // YB_FmMain_Update_TreeNode_YBPicture_Tag; the program is marked unsaved and the
                // change reported.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(tnNode);
                this.Enabled = true;
                g_FmProgress.Close();
            }
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListView_Picture);
            YB_Picture_File_ListView_Set_ContextMenuItem();
        }

        /// <summary>
        /// YBPicture的ListBox控件添加图片文件路径
        /// </summary>
        /// <param name="yb_pic_file">图片文件路径</param>
        /// 
        private YBProgram.YBPicture YB_FmMain_ListBox_Add_Picture_File(string yb_pic_file, YBProgram.YBPicture yb_picture)
        {
            // Only the name after the last backslash or platform separator is listed; the unit
            // keeps the full path in file.
            int yb_index = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string file = yb_pic_file.Substring(yb_index + 1);

            YBProgram.YBPicture temp_pic = yb_picture;
            if (temp_pic != null)
            {
                // A fresh guid keys the new unit and is the value later looked up from the list.
                string pic_cs_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                g_YB_FileList_ListBox_Picture.Items.Add(file);
                // length is the unit count after this add: 1 when pic_unit is null, otherwise the
                // old count plus one.
                int length = 1;
                if (temp_pic.pic_unit == null)
                {
                    temp_pic.pic_unit = new YBProgram.YBPicture_Unit[length];
                    temp_pic.pic_unit[(length - 1)] = new YBProgram.YBPicture_Unit();
                    temp_pic.pic_unit[(length - 1)].csGuid = pic_cs_guid;
                    temp_pic.pic_unit[(length - 1)].file = yb_pic_file;
                    // order equals the new unit's array index, 0 for the first unit.
                    temp_pic.pic_unit[(length - 1)].order = (ushort)(length - 1);
                    // Timing and effect values are copied from
                    // g_YB_Pic_Unit_Default_Value_Settings, with stay_time cast to ushort.
                    temp_pic.pic_unit[(length - 1)].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    temp_pic.pic_unit[(length - 1)].display_effects = g_YB_Pic_Unit_Default_Value_Settings.display_effects;
                    temp_pic.pic_unit[(length - 1)].display_speed = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
                    temp_pic.pic_unit[(length - 1)].clear_effects = g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
                    temp_pic.pic_unit[(length - 1)].clear_speed = g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
                    temp_pic.pic_unit[(length - 1)].pixel_speed = g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
                    int pic_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pic_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                }
                else
                {
                    // With 3 existing units length becomes 4, indices 0 to 2 are copied, and the
                    // new unit goes to index 3 with order 3.
                    length += temp_pic.pic_unit.Length;
                    YBProgram.YBPicture_Unit[] temp_pic_unit = new YBProgram.YBPicture_Unit[length];
                    for (int i = 0; i < (length - 1); i++)
                    {
                        // The copy moves unit references into the larger array; the existing units
                        // are not recreated.
                        temp_pic_unit[i] = temp_pic.pic_unit[i];
                    }
                    temp_pic_unit[(length - 1)] = new YBProgram.YBPicture_Unit();
                    temp_pic_unit[(length - 1)].csGuid = pic_cs_guid;
                    temp_pic_unit[(length - 1)].file = yb_pic_file;
                    temp_pic_unit[(length - 1)].order = (ushort)(length - 1);
                    temp_pic_unit[(length - 1)].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    temp_pic_unit[(length - 1)].display_effects = g_YB_Pic_Unit_Default_Value_Settings.display_effects;
                    temp_pic_unit[(length - 1)].display_speed = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
                    temp_pic_unit[(length - 1)].clear_effects = g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
                    temp_pic_unit[(length - 1)].clear_speed = g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
                    temp_pic_unit[(length - 1)].pixel_speed = g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
                    // The grown array replaces pic_unit on the picture, and callers continue with
                    // the returned picture.
                    temp_pic.pic_unit = temp_pic_unit;

                    int pic_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pic_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                }
            }
            return temp_pic;
        }
        /// <summary>
        /// YBPicture的ListView控件添加图片文件路径
        /// </summary>
        /// <param name="yb_pic_file">图片文件路径</param>
        /// 
        private YBProgram.YBPicture YB_FmMain_ListView_Add_Picture_File(string yb_pic_file, YBProgram.YBPicture yb_picture)
        {
            int yb_index = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string file = yb_pic_file.Substring(yb_index + 1);

            YBProgram.YBPicture temp_pic = yb_picture;
            if (temp_pic != null)
            {
                // The same guid goes on the ListView item Tag and the new unit, which is how
                // clicks find the unit.
                string pic_cs_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                ListViewItem temp_item = new ListViewItem();
                temp_item.Text = file;
                temp_item.Tag = pic_cs_guid;
                g_YB_FileList_ListView_Picture.Items.Add(temp_item);
                // Recomputes the column width after each append so the new name fits.
                g_YB_FileList_ListView_Picture.Columns[0].Width = -1;
                int length = 1;
                // Same growth rule as the ListBox helper, but this form sets pic_show_mode and
                // trans_index instead of the effect and speed fields.
                if (temp_pic.pic_unit == null)
                {
                    temp_pic.pic_unit = new YBProgram.YBPicture_Unit[length];
                    temp_pic.pic_unit[(length - 1)] = new YBProgram.YBPicture_Unit();
                    temp_pic.pic_unit[(length - 1)].csGuid = pic_cs_guid;
                    temp_pic.pic_unit[(length - 1)].file = yb_pic_file;
                    temp_pic.pic_unit[(length - 1)].order = (ushort)(length - 1);
                    temp_pic.pic_unit[(length - 1)].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    temp_pic.pic_unit[(length - 1)].pic_show_mode = g_YB_Pic_Unit_Default_Value_Settings.pic_show_mode;
                    temp_pic.pic_unit[(length - 1)].trans_index = g_YB_Pic_Unit_Default_Value_Settings.trans_index;

                    int pic_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pic_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    // Saves a preview of the file at the design form size, keyed by the new unit's
                    // csGuid.
                    YB_FmMain_Save_Preview_Pic(yb_pic_file, temp_pic.pic_unit[(length - 1)].csGuid, pic_width, pic_height);
                }
                else
                {
                    // With 2 existing units length becomes 3 and the new unit lands at index 2
                    // with order 2.
                    length += temp_pic.pic_unit.Length;
                    YBProgram.YBPicture_Unit[] temp_pic_unit = new YBProgram.YBPicture_Unit[length];
                    for (int i = 0; i < (length - 1); i++)
                    {
                        temp_pic_unit[i] = temp_pic.pic_unit[i];
                    }
                    temp_pic_unit[(length - 1)] = new YBProgram.YBPicture_Unit();
                    temp_pic_unit[(length - 1)].csGuid = pic_cs_guid;
                    temp_pic_unit[(length - 1)].file = yb_pic_file;
                    temp_pic_unit[(length - 1)].order = (ushort)(length - 1);
                    temp_pic_unit[(length - 1)].stay_time = (ushort)g_YB_Pic_Unit_Default_Value_Settings.stay_time;
                    temp_pic_unit[(length - 1)].pic_show_mode = g_YB_Pic_Unit_Default_Value_Settings.pic_show_mode;
                    temp_pic_unit[(length - 1)].trans_index = g_YB_Pic_Unit_Default_Value_Settings.trans_index;
                    temp_pic.pic_unit = temp_pic_unit;

                    int pic_width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pic_height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    // The preview is saved for the unit at the last index, the one just appended.
                    YB_FmMain_Save_Preview_Pic(yb_pic_file, temp_pic.pic_unit[(length - 1)].csGuid, pic_width, pic_height);
                }
            }
            return temp_pic;
        }
        /// <summary>
        /// 用新的图片对象替换节目节点中的同标识图片对象
        /// </summary>
        /// <param name="temp_picture_node">图片节点</param>
        /// <param name="yb_picture">图片对象</param>
        private void YB_FmMain_Update_TreeNode_YBPicture_Tag(TreeNode temp_picture_node, YBProgram.YBPicture yb_picture)
        {
            // The picture node's parent must be a program node whose Tag is a YBProgram.
            TreeNode temp_program_node = temp_picture_node.Parent;
            YBProgram.YBProgram temp_program = (YBProgram.YBProgram)(temp_program_node.Tag);
            if (temp_program.panels != null)
            {
                // Scans panels in order, skips entries that are not YBPicture, and replaces the
                // first one with the same csGuid.
                for (int i = 0; i < temp_program.panels.Length; i++)
                {
                    object temp_panel = temp_program.panels[i];
                    if (temp_panel is YBProgram.YBPicture)
                    {
                        YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)temp_panel;
                        if (temp_pic.csGuid == yb_picture.csGuid)
                        {
                            temp_program.panels[i] = yb_picture;
                            // Returns after the first match; with no match or null panels the
                            // program is left unchanged.
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 用新的图片对象替换场景节点中的同标识图片对象，并更新节目中的场景
        /// </summary>
        /// <param name="temp_picture_node">图片节点</param>
        /// <param name="yb_picture">图片对象</param>
        private void YB_FmMain_Update_TreeNode_YBPicture_Tag_1(TreeNode temp_picture_node, YBProgram.YBPicture yb_picture)
        {
            // The picture node's parent must be a scene node whose Tag is a YBScene.
            TreeNode temp_scene_node = temp_picture_node.Parent;
            YBProgram.YBScene temp_scene = (YBProgram.YBScene)(temp_scene_node.Tag);
            if (temp_scene.panels != null)
            {
                // Replaces the first YBPicture in the scene with the same csGuid, then stops
                // scanning.
                for (int i = 0; i < temp_scene.panels.Length; i++)
                {
                    object temp_panel = temp_scene.panels[i];
                    if (temp_panel is YBProgram.YBPicture)
                    {
                        YBProgram.YBPicture temp_pic = (YBProgram.YBPicture)temp_panel;
                        if (temp_pic.csGuid == yb_picture.csGuid)
                        {
                            temp_scene.panels[i] = yb_picture;
                            break;
                        }
                    }
                }

                // The scene is written back into the program even when no panel matched; when the
                // scene's panels are null, neither step runs.
                TreeNode temp_program_node = temp_scene_node.Parent;
                YBProgram.YBProgram temp_program = (YBProgram.YBProgram)(temp_program_node.Tag);
                // The program's scenes are matched by csGuid and the first match is replaced by
                // the updated scene.
                for (int i = 0; i < temp_program.scenes.Length; i++)
                {
                    if (temp_program.scenes[i].csGuid == temp_scene.csGuid)
                    {
                        temp_program.scenes[i] = temp_scene;
                        return;
                    }
                }
            }
        }
    }
}
