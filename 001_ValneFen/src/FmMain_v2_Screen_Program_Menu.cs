/*
 * Builds the right-click menus of the program tree view and runs their screen and program
 * commands. Each menu builder creates a new ContextMenuStrip and assigns it to
 * g_YB_Program_TreeView, enabling a Paste item only when a clipboard getter returns an object of
 * the matching type. Screens sit one level below the top-level nodes, with programs under each
 * screen. The handlers read the selected node, cast its Tag to YBScreen or YBProgram, change the
 * tree node and the model object together, and most of them set g_yb_program_saved to false.
 * Screen copy serializes the object graph with BinaryFormatter onto the clipboard and into
 * g_yb_clipboard_bytes, while the share handlers match a program's copies across screens by its
 * csGuid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 右键菜单

        #region 屏幕右键菜单
        /// <summary>
        /// Rebuilds the screen node's context menu from scratch on each call, so the Lock/Unlock
        /// label and both Paste states reflect the selection and clipboard at the moment it runs.
        /// Assigning it to the tree view replaces whatever menu the tree view held before.
        /// </summary>
        private void YB_FmMain_TreeView_Set_Screen_Right_Menu()
        {
            // Width is 80 for Simplified Chinese and 140 for any other language; only the three
            // program buttons get it, and Paste and the items added after AddRange keep their
            // default width.
            int widthstring = 80;
            if (GobalData.gdata_yb_language_type_enum == ValneFen.Language.YB_Language_Type_Enum.SimplifiedChinese)
            {
                widthstring = 80;
            }
            else
            {
                widthstring = 140;
            }
            // Six fixed slots: Add Program, separator, the two delete commands, separator, and a
            // program Paste. The screen commands are appended after AddRange.
            ToolStripItem[] toolitem = new ToolStripItem[6];
            toolitem[0] = new ToolStripButton();
            (toolitem[0] as ToolStripButton).Width = widthstring;
            (toolitem[0] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Program");
            (toolitem[0] as ToolStripButton).Click += new EventHandler(FmMain_Add_Program_Click);
            toolitem[1] = new ToolStripSeparator();
            toolitem[2] = new ToolStripButton();
            (toolitem[2] as ToolStripButton).Width = widthstring;
            (toolitem[2] as ToolStripButton).Text = GobalData.allcatalog.GetString("Delete All Programs");
            (toolitem[2] as ToolStripButton).Click += new EventHandler(FmMain_Delete_All_Program_Click);
            toolitem[3] = new ToolStripButton();
            (toolitem[3] as ToolStripButton).Width = widthstring;
            (toolitem[3] as ToolStripButton).Text = GobalData.allcatalog.GetString("Delete Checked Programs");
            (toolitem[3] as ToolStripButton).Click += new EventHandler(FmMain_Delete_Checked_Program_Click);
            toolitem[4] = new ToolStripSeparator();
            toolitem[5] = new ToolStripButton();
            (toolitem[5] as ToolStripButton).Text = GobalData.allcatalog.GetString("Paste");
            (toolitem[5] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Program_Click);
            // This Paste is for programs: it is enabled only when
            // YB_FmMain_Get_YBProgram_From_Clipboard returns an object, and the clipboard is
            // checked again on every menu build.
            if (YB_FmMain_Get_YBProgram_From_Clipboard() == null)
            {
                (toolitem[5] as ToolStripButton).Enabled = false;
            }
            else
            {
                (toolitem[5] as ToolStripButton).Enabled = true;
            }
            ContextMenuStrip contentmenu = new ContextMenuStrip();
            contentmenu.Items.AddRange(toolitem);
            // The separator splits the program commands above from the screen commands added below
            // it.
            contentmenu.Items.Add(new ToolStripSeparator());
            // FmMain_Get_Screen_LockState gives the selected screen's soft_locked value, or -1
            // with no selection; only the value 1 offers Unlock, and any other value, -1 included,
            // offers Lock.
            if (FmMain_Get_Screen_LockState() == 1)
            {
                contentmenu.Items.Add(GobalData.allcatalog.GetString("Unlock"), null, FmMain_Unlock_Screen_Click);
            }
            else
            {
                contentmenu.Items.Add(GobalData.allcatalog.GetString("Lock"), null, FmMain_Lock_Screen_Click);
            }
            contentmenu.Items.Add(GobalData.allcatalog.GetString("ReName"), null, FmMain_Rename_Screen_Click);
            contentmenu.Items.Add(GobalData.allcatalog.GetString("Copy Screen"), null, FmMain_Copy_Screen_Click);
            // Enabled only while the clipboard holds a screen:
            // YB_FmMain_Get_YBScreen_From_Clipboard turns any other deserialized object into null
            // through its as cast.
            contentmenu.Items.Add(GobalData.allcatalog.GetString("Paste Screen"), null, FmMain_Paster_Screen_Click).Enabled = YB_FmMain_Get_YBScreen_From_Clipboard() != null;
            contentmenu.Items.Add(GobalData.allcatalog.GetString("Delete Screen"), null, FmMain_Delete_Screen_Click);
            g_YB_Program_TreeView.ContextMenuStrip = contentmenu;
        }

        /// <summary>
        /// Applies the locked state to the selected node and its children through
        /// YB_FmMain_Lock_TreeView_Child, then to the editing UI through YB_FmMain_Lock_UI; with no
        /// selection nothing changes.
        /// </summary>
        private void FmMain_Lock_Screen_Click(object sender, EventArgs e)
        {
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            if (node != null)
            {
                YB_FmMain_Lock_TreeView_Child(node, Soft_Lock_State_Constant.Locked);
                YB_FmMain_Lock_UI(Soft_Lock_State_Constant.Locked);
            }
        }
        /// <summary>
        /// Same two steps as locking, with the unlocked state, so tree and UI stay in step.
        /// </summary>
        private void FmMain_Unlock_Screen_Click(object sender, EventArgs e)
        {
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            if (node != null)
            {
                YB_FmMain_Lock_TreeView_Child(node, Soft_Lock_State_Constant.UnLocked);
                YB_FmMain_Lock_UI(Soft_Lock_State_Constant.UnLocked);
            }
        }
        /// <summary>
        /// Returns -1 when nothing is selected; otherwise it expects the selected node to be a
        /// screen node whose Tag is a YBScreen.
        /// </summary>
        private int FmMain_Get_Screen_LockState()
        {
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            if (node != null)
            {
                YBProgram.YBScreen screen = (YBProgram.YBScreen)node.Tag;
                return screen.soft_locked;
            }
            return -1;
        }
        /// <summary>
        /// Opens FmRename seeded with the current name. Only on OK does the new name reach both the
        /// model and the node text, and only then is the project flagged unsaved. Any exception,
        /// such as from a missing selection, goes to the error log instead of the user.
        /// </summary>
        private void FmMain_Rename_Screen_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen yb_screen_tag = (YBProgram.YBScreen)node.Tag;
                FmRename fmrename = new FmRename(yb_screen_tag.soft_name);
                fmrename.Owner = this;
                if (fmrename.ShowDialog() == DialogResult.OK)
                {
                    yb_screen_tag.soft_name = fmrename.YB_Name;
                    node.Text = yb_screen_tag.soft_name;
                    g_yb_program_saved = false;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Screen_Click", ex.Message);
            }
        }

        /// <summary>
        /// A missing selection or a Tag that is not a YBScreen raises inside the try and ends in
        /// the error log, with nothing placed on the clipboard.
        /// </summary>
        private void FmMain_Copy_Screen_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen yb_screen_tag = (YBProgram.YBScreen)node.Tag;
                // The screen keeps its own node so that the paste handler can take it back from
                // soft_screen_node and use it as the new tree node.
                yb_screen_tag.soft_screen_node = node;
                // The screen's programs are those under its node, each keeping its own node, as
                // the program's own Copy does, so that Paste can put back their nodes.
                yb_screen_tag.programs = new YBProgram.YBProgram[node.Nodes.Count];
                // Example: a screen node with two program children yields a programs array of
                // length 2, each entry pointing back at its own node.
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    yb_screen_tag.programs[i] = (YBProgram.YBProgram)node.Nodes[i].Tag;
                    yb_screen_tag.programs[i].soft_program_node = node.Nodes[i];
                }
                // Serialization comes after the fields above are filled, so the clipboard bytes
                // carry the programs array and the node references with the screen.
                YB_FmMain_Copy_YBScreen_To_Clipboard(yb_screen_tag);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Screen_Click", ex.Message);
            }
        }

        /// <summary>
        /// Pastes the clipboard screen as a new sibling of the selected screen, under the same
        /// parent node, named by YB_FmMain_Get_Screen_Name for that parent instead of keeping the
        /// copied name.
        /// </summary>
        private void FmMain_Paster_Screen_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = g_YB_Program_TreeView.SelectedNode;
                string screen_name = YB_FmMain_Get_Screen_Name(node.Parent);
                // When the clipboard holds no screen this is null, the next line throws, and the
                // error ends up in the log.
                YBProgram.YBScreen yb_screen = YB_FmMain_Get_YBScreen_From_Clipboard();
                // Deserialization builds new objects, so this node is separate from the copied
                // screen's node and adding it leaves the original in place.
                TreeNode new_node = yb_screen.soft_screen_node;
                yb_screen.soft_name = screen_name;
                // A screen's csGuid keys it in Set Screen Parameters and names its scan files, so
                // the pasted screen gets a new one.
                yb_screen.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                new_node.Text = screen_name;
                new_node.Tag = yb_screen;
                // Mono's TreeNode serialization drops the copied node's children: each program of
                // the copy gets back its own node, with its areas' and scenes' nodes.
                if (new_node.Nodes.Count == 0 && yb_screen.programs != null)
                {
                    foreach (YBProgram.YBProgram yb_program in yb_screen.programs)
                    {
                        // The program's nodes are restored before its node is attached under the
                        // new screen node.
                        YB_FmMain_Restore_Program_Own_Nodes(yb_program, yb_program.soft_program_node);
                        new_node.Nodes.Add(yb_program.soft_program_node);
                    }
                }
                // Added at the end of the parent's child list, after the existing screens.
                node.Parent.Nodes.Add(new_node);
                g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Screen_Click", ex.Message);
            }
        }

        /// <summary>
        /// Serializes the whole screen graph, including the node fields the copy handler filled,
        /// with BinaryFormatter. The bytes are kept in g_yb_clipboard_bytes, and the same stream is
        /// put on the clipboard twice: as DataFormats.Serializable data and as audio, which is the
        /// slot the reader takes it from.
        /// </summary>
        private void YB_FmMain_Copy_YBScreen_To_Clipboard(YBProgram.YBScreen yb_screen)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, yb_screen);
            g_yb_clipboard_bytes = stream.ToArray();
            // Clearing first keeps formats from an earlier copy from sitting next to the new data.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, stream);
            Clipboard.SetAudio(stream);
        }
        /// <summary>
        /// Returns null unless the clipboard's audio stream is a MemoryStream,
        /// YB_FmMain_Is_Own_Clipboard_Data accepts it, and it deserializes to a YBScreen.
        /// </summary>
        private YBProgram.YBScreen YB_FmMain_Get_YBScreen_From_Clipboard()
        {
            YBProgram.YBScreen yb_screen = null;
            // The as cast makes any audio stream that is not a MemoryStream count as no data.
            object ob = Clipboard.GetAudioStream() as MemoryStream;
            if (ob != null && YB_FmMain_Is_Own_Clipboard_Data((MemoryStream)ob))
            {
                MemoryStream stream = (MemoryStream)ob;
                stream.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter formatter = new BinaryFormatter();
                yb_screen = formatter.Deserialize(stream) as YBProgram.YBScreen;
            }
            return yb_screen;
        }

        /// <summary>
        /// Removes the selected node and its whole subtree from the tree and flags the project
        /// unsaved; a missing selection is logged.
        /// </summary>
        private void FmMain_Delete_Screen_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = g_YB_Program_TreeView.SelectedNode;

                node.Remove();
                g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Screen_Click", ex.Message);
            }
        }

        /// <summary>
        /// Walks the screen's programs from last to first, so removing a node never shifts the
        /// index of one not yet visited; with three programs it removes indices 2, 1 and then 0.
        /// The Tag is read after Remove, because detaching a node leaves its Tag in place. Each
        /// program's scene pictures are deleted by its csGuid.
        /// </summary>
        private void FmMain_Delete_All_Program_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode screenNode = g_YB_Program_TreeView.SelectedNode;
                int program_count = screenNode.Nodes.Count;
                if (program_count > 0)
                {
                    YBProgram.YBProgram yb_program = null;
                    int i = 0;
                    for (i = program_count - 1; i >= 0; i--)
                    {
                        TreeNode progradmNode = screenNode.Nodes[i];
                        progradmNode.Remove();
                        yb_program = (YBProgram.YBProgram)progradmNode.Tag;
                        YB_FmMain_Delete_ScenePic(yb_program.csGuid);
                    }
                    // Reached only when the screen had at least one program, so an empty screen
                    // keeps its display and leaves the saved flag as it was.
                    YB_FmMain_Screen_Clear_Controls(Color.Black);
                    g_yb_program_saved = false;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Delete_All_Program_Click", ex.Message);
            }
        }
        /// <summary>
        /// Uses the same backwards walk but removes only programs whose state image is the Selected
        /// (checked) one. The project is flagged unsaved whenever the screen has any programs, even
        /// if none was checked.
        /// </summary>
        private void FmMain_Delete_Checked_Program_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode screenNode = g_YB_Program_TreeView.SelectedNode;
                int program_count = screenNode.Nodes.Count;
                if (program_count > 0)
                {
                    for (int i = program_count - 1; i >= 0; i--)
                    {
                        TreeNode progradmNode = screenNode.Nodes[i];
                        if (progradmNode.StateImageIndex == (int)TreeView_StateImageIndex_Constant.Selected)
                        {
                            progradmNode.Remove();
                            YB_FmMain_Delete_ScenePic(((YBProgram.YBProgram)progradmNode.Tag).csGuid);
                        }
                    }
                    g_yb_program_saved = false;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Delete_Checked_Program_Click", ex.Message);
            }
        }
        #endregion
        #region 节目右键菜单

        /// <summary>
        /// Adds a new program to a screen. With a program selected it climbs to the parent screen.
        /// At any other level, the selected node itself receives the program and a new default
        /// YBScreen supplies the device type.
        /// </summary>
        private void FmMain_Add_Program_Click(object sender, EventArgs e)
        {
            TreeNode node = new TreeNode();
            TreeNode node_screen = g_YB_Program_TreeView.SelectedNode;
            YBProgram.YBScreen yb_screen = new YBProgram.YBScreen();
            if (node_screen.Level == (int)TreeViewNodeLevel.Screen)
            {
                yb_screen = (YBProgram.YBScreen)node_screen.Tag;
            }
            else if (node_screen.Level == (int)TreeViewNodeLevel.Program)
            {
                node_screen = node_screen.Parent;
                yb_screen = (YBProgram.YBScreen)node_screen.Tag;
            }
            // The name is the localized "Program" plus the lowest free number among the screen's
            // children, found by YB_FmMain_Get_Program_Name.
            string program_name = YB_FmMain_Get_Program_Name(node_screen, GobalData.allcatalog.GetString("Program"));
            node.Text = program_name;
            YBProgram.YBProgram yb_program = new YBProgram.YBProgram();
            yb_program.soft_name = program_name;
            // A fresh csGuid keys the program's scene pictures on delete, and the share handlers
            // find its copies by it.
            yb_program.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
            // The order is the child count before the add, i.e. the new program's zero-based
            // position: a screen with two programs gives the new one "2".
            yb_program.order = node_screen.Nodes.Count.ToString();
            // The screen's integer device_type is stored on the program as a hex string.
            yb_program.devicetype = YBLedFormPubMethod.YB_Convert_Int32_To_HexString(yb_screen.device_type);
            yb_program.soft_locked = Soft_Lock_State_Constant.UnLocked;
            yb_program.soft_checked = (int)Soft_Checked_State_Constant.Enabled;
            //2015-10-22
            yb_program.bgColor = "0xff000000";
            // Play mode, time and seconds come from g_YB_Program_Default_Value_Settings, with
            // play_time cast to uint.
            yb_program.play_mode = g_YB_Program_Default_Value_Settings.play_mode;
            yb_program.play_time = (uint)g_YB_Program_Default_Value_Settings.play_time;
            yb_program.play_second = g_YB_Program_Default_Value_Settings.play_second;
            // Period and aging times start as empty strings, play_week as 0, and every weekday
            // flag is set.
            yb_program.period_ontime = "";
            yb_program.period_offtime = "";
            yb_program.aging_start_time = "";
            yb_program.aging_stop_time = "";
            yb_program.play_week = 0;
            yb_program.week_monday = true;
            yb_program.week_tuesday = true;
            yb_program.week_wednesday = true;
            yb_program.week_thursday = true;
            yb_program.week_friday = true;
            yb_program.week_saturday = true;
            yb_program.week_sunday = true;
            yb_program.program_changed = true;
            yb_program.program_share = false;
            node.Tag = yb_program;
            node.ImageIndex = (int)TreeView_Program_ImageIndex_Constant.Program;
            node.SelectedImageIndex = (int)TreeView_Program_ImageIndex_Constant.Program;
            // The new node starts with the checked state image; its parent screen gets the same
            // image after the add.
            node.StateImageIndex = (int)TreeView_StateImageIndex_Constant.Selected;
            node_screen.Nodes.Add(node);
            // Selecting the new node makes it the target of the next command.
            g_YB_Program_TreeView.SelectedNode = node;
            node.Parent.StateImageIndex = (int)TreeView_StateImageIndex_Constant.Selected;

            //2015-10-12--添加节目数据保存到文件中前准备工作
            g_yb_program_saved = false;
        }
        /// <summary>
        /// Returns "&lt;prefix&gt;-&lt;n&gt;" with the smallest n from 1 up that no child uses as
        /// its suffix. An empty parent skips both loops and gives "&lt;prefix&gt;-1".
        /// </summary>
        private string YB_FmMain_Get_Program_Name(TreeNode yb_parent_node, string yb_program_name)
        {
            string program_noder_text = "";
            int nodercount = yb_parent_node.Nodes.Count;
            string noder_index_string = "";
            Hashtable hashtable_index = new Hashtable();
            for (int i = 0; i < nodercount; i++)
            {
                program_noder_text = yb_parent_node.Nodes[i].Text;
                // Only text with a dash after its first character counts. Split('-')[1] is the
                // text between the first and second dash, so "Program-2-a" contributes "2". The
                // prefix is not compared, so a child named "Other-2" also takes 2.
                if (program_noder_text.IndexOf('-') > 0)
                {
                    noder_index_string = program_noder_text.Split('-')[1];
                    // Entries are keyed by child index, so two children with the same suffix do
                    // not collide in the Hashtable.
                    hashtable_index.Add(i, noder_index_string);
                }
            }
            // Example: children "Program-1" and "Program-3" give a count of 2; "1" is taken and
            // "2" is free, so the result is "Program-2".
            for (int i = 0; i < nodercount; i++)
            {
                if (!hashtable_index.ContainsValue((i + 1).ToString()))
                {
                    program_noder_text = yb_program_name + "-" + (i + 1).ToString();
                    return program_noder_text;
                }
            }
            // Reached when every number from 1 to the count is taken; children "Program-1" and
            // "Program-2" give "Program-3".
            program_noder_text = yb_program_name + "-" + (nodercount + 1).ToString();
            return program_noder_text;
        }

        /// <summary>
        /// Ten-slot program menu: Lock/Unlock, Delete Program, Add Scenes, ReName, Copy and a Paste
        /// that accepts a program or a scene.
        /// </summary>
        private void YB_FmMain_TreeView_Set_Program_Right_Menu()
        {
            ToolStripItem[] toolitem = new ToolStripItem[10];
            // FmMain_Get_Program_LockState is called once for each branch that is tested.
            if (FmMain_Get_Program_LockState() == Soft_Lock_State_Constant.UnLocked)
            {
                toolitem[0] = new ToolStripButton();
                (toolitem[0] as ToolStripButton).Width = 80;
                (toolitem[0] as ToolStripButton).Text = GobalData.allcatalog.GetString("Lock");
                (toolitem[0] as ToolStripButton).Click += new EventHandler(FmMain_Lock_Program_Click);
            }
            else if (FmMain_Get_Program_LockState() == Soft_Lock_State_Constant.Locked)
            {
                toolitem[0] = new ToolStripButton();
                (toolitem[0] as ToolStripButton).Width = 80;
                (toolitem[0] as ToolStripButton).Text = GobalData.allcatalog.GetString("Unlock");
                (toolitem[0] as ToolStripButton).Click += new EventHandler(FmMain_Unlock_Program_Click);
            }
            (toolitem[0] as ToolStripButton).Enabled = false;
            toolitem[1] = new ToolStripSeparator();
            toolitem[2] = new ToolStripButton();
            (toolitem[2] as ToolStripButton).Width = 80;
            (toolitem[2] as ToolStripButton).Text = GobalData.allcatalog.GetString("Delete Program");
            (toolitem[2] as ToolStripButton).Click += new EventHandler(FmMain_Delete_Program_Click);
            toolitem[3] = new ToolStripSeparator();
            toolitem[4] = new ToolStripButton();
            (toolitem[4] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Scenes");
            (toolitem[4] as ToolStripButton).Click += new EventHandler(FmMain_Add_Scene_Click);

            toolitem[5] = new ToolStripSeparator();
            toolitem[6] = new ToolStripButton();
            (toolitem[6] as ToolStripButton).Text = GobalData.allcatalog.GetString("ReName");
            (toolitem[6] as ToolStripButton).Click += new EventHandler(FmMain_Rename_Program_Click);

            toolitem[7] = new ToolStripSeparator();
            toolitem[8] = new ToolStripButton();
            (toolitem[8] as ToolStripButton).Text = GobalData.allcatalog.GetString("Copy");
            (toolitem[8] as ToolStripButton).Click += new EventHandler(FmMain_Copy_Program_Click);
            toolitem[9] = new ToolStripButton();
            (toolitem[9] as ToolStripButton).Text = GobalData.allcatalog.GetString("Paste");
            // The Paste button gets a Click handler only in an enabled branch; a program on the
            // clipboard wins over a scene, and the scene getter is called only when the program
            // getter returns null.
            if (YB_FmMain_Get_YBProgram_From_Clipboard() != null)
            {
                (toolitem[9] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Program_Click);
                (toolitem[9] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBScene_From_Clipboard() != null)
            {
                (toolitem[9] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Scene_Click);
                (toolitem[9] as ToolStripButton).Enabled = true;
            }
            else
            {
                (toolitem[9] as ToolStripButton).Enabled = false;
            }
            ContextMenuStrip contentmenu = new ContextMenuStrip();
            contentmenu.Items.AddRange(toolitem);
            g_YB_Program_TreeView.ContextMenuStrip = contentmenu;
        }
        /// <summary>
        /// Program menu with share, delete, rename, copy/paste and add-zone commands; shareprogram
        /// chooses whether Share or the Cancel/Delete Share pair is shown.
        /// </summary>
        private void YB_FmMain_TreeView_Set_Program_Right_Menu_Ver2(bool shareprogram)
        {
            // Width is 80 for Simplified Chinese and 120 otherwise, applied to the lock, share and
            // delete buttons only.
            int widthstring = 80;
            if (GobalData.gdata_yb_language_type_enum == ValneFen.Language.YB_Language_Type_Enum.SimplifiedChinese)
            {
                widthstring = 80;
            }
            else
            {
                widthstring = 120;
            }
            ToolStripItem[] toolitem = new ToolStripItem[24];
            if (FmMain_Get_Program_LockState() == Soft_Lock_State_Constant.UnLocked)
            {
                toolitem[0] = new ToolStripButton();
                (toolitem[0] as ToolStripButton).Width = widthstring;
                (toolitem[0] as ToolStripButton).Text = GobalData.allcatalog.GetString("Lock");
                (toolitem[0] as ToolStripButton).Click += new EventHandler(FmMain_Lock_Program_Click);
            }
            else if (FmMain_Get_Program_LockState() == Soft_Lock_State_Constant.Locked)
            {
                toolitem[0] = new ToolStripButton();
                (toolitem[0] as ToolStripButton).Width = widthstring;
                (toolitem[0] as ToolStripButton).Text = GobalData.allcatalog.GetString("Unlock");
                (toolitem[0] as ToolStripButton).Click += new EventHandler(FmMain_Unlock_Program_Click);
            }
            (toolitem[0] as ToolStripButton).Visible = false;
            (toolitem[0] as ToolStripButton).Enabled = false;
            toolitem[1] = new ToolStripSeparator();
            (toolitem[1] as ToolStripSeparator).Visible = false;
            toolitem[2] = new ToolStripButton();
            (toolitem[2] as ToolStripButton).Width = widthstring;
            (toolitem[2] as ToolStripButton).Text = GobalData.allcatalog.GetString("Share Program");
            (toolitem[2] as ToolStripButton).Click += new EventHandler(FmMain_Share_Program_Click);
            toolitem[3] = new ToolStripButton();
            (toolitem[3] as ToolStripButton).Width = widthstring;
            (toolitem[3] as ToolStripButton).Text = GobalData.allcatalog.GetString("Cancel Share Program");
            (toolitem[3] as ToolStripButton).Click += new EventHandler(FmMain_Cancel_ShareProgram_Click);
            toolitem[4] = new ToolStripButton();
            (toolitem[4] as ToolStripButton).Width = widthstring;
            (toolitem[4] as ToolStripButton).Text = GobalData.allcatalog.GetString("Delete Share Program");
            (toolitem[4] as ToolStripButton).Click += new EventHandler(FmMain_Delete_ShareProgram_Click);
            // A shared program offers Cancel Share and Delete Share; any other program offers only
            // Share.
            if (shareprogram)
            {
                (toolitem[2] as ToolStripButton).Visible = false;
                (toolitem[3] as ToolStripButton).Visible = true;
                (toolitem[4] as ToolStripButton).Visible = true;
            }
            else
            {
                (toolitem[2] as ToolStripButton).Visible = true;
                (toolitem[3] as ToolStripButton).Visible = false;
                (toolitem[4] as ToolStripButton).Visible = false;
            }
            toolitem[5] = new ToolStripSeparator();
            (toolitem[5] as ToolStripSeparator).Visible = true;
            toolitem[6] = new ToolStripButton();
            (toolitem[6] as ToolStripButton).Width = widthstring;
            (toolitem[6] as ToolStripButton).Text = GobalData.allcatalog.GetString("Delete Program");
            (toolitem[6] as ToolStripButton).Click += new EventHandler(FmMain_Delete_Program_Click);
            toolitem[7] = new ToolStripSeparator();
            toolitem[8] = new ToolStripButton();
            (toolitem[8] as ToolStripButton).Text = GobalData.allcatalog.GetString("ReName");
            (toolitem[8] as ToolStripButton).Click += new EventHandler(FmMain_Rename_Program_Click);

            toolitem[9] = new ToolStripSeparator();
            toolitem[10] = new ToolStripButton();
            (toolitem[10] as ToolStripButton).Text = GobalData.allcatalog.GetString("Copy");
            (toolitem[10] as ToolStripButton).Click += new EventHandler(FmMain_Copy_Program_Click);
            toolitem[11] = new ToolStripButton();
            (toolitem[11] as ToolStripButton).Text = GobalData.allcatalog.GetString("Paste");
            // The getters are tried in a fixed order (program, picture, video, audio, clock panel,
            // time panel, countdown, Luar, sensor), and the first non-null result picks the Paste
            // handler. A menu build can therefore call up to nine clipboard getters, and a later
            // type is pasted only when no earlier one matched.
            if (YB_FmMain_Get_YBProgram_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Program_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBPicture_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Picture_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBVideo_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Video_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBAudio_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_Audio_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBClockPanel_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_ClockPanel_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBTimePanel_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_TimePanel_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBCountDownPanel_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_CountDownPanel_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBLuarPanel_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_Paster_LuarPanel_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else if (YB_FmMain_Get_YBSensorPanel_From_Clipboard() != null)
            {
                (toolitem[11] as ToolStripButton).Click += new EventHandler(FmMain_v2_Paster_SensorPanel_Click);
                (toolitem[11] as ToolStripButton).Enabled = true;
            }
            else
            {
                (toolitem[11] as ToolStripButton).Enabled = false;
            }

            toolitem[12] = new ToolStripSeparator();
            toolitem[13] = new ToolStripButton();
            (toolitem[13] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Picture Zone");
            (toolitem[13] as ToolStripButton).Click += new EventHandler(FmMain_Add_Picture_Click);
            toolitem[14] = new ToolStripButton();
            (toolitem[14] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Marquee Zone");
            (toolitem[14] as ToolStripButton).Click += new EventHandler(FmMain_Add_TextPanel_Click);
            toolitem[15] = new ToolStripButton();
            (toolitem[15] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Video Zone");
            (toolitem[15] as ToolStripButton).Click += new EventHandler(FmMain_Add_Video_Click);
            toolitem[16] = new ToolStripButton();
            (toolitem[16] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Dial Zone");
            (toolitem[16] as ToolStripButton).Click += new EventHandler(FmMain_Add_ClockPanel_Click);
            toolitem[17] = new ToolStripButton();
            (toolitem[17] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Datetime Zone");
            (toolitem[17] as ToolStripButton).Click += new EventHandler(FmMain_Add_TimePanel_Click);
            toolitem[18] = new ToolStripButton();
            (toolitem[18] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Timer Zone");
            (toolitem[18] as ToolStripButton).Click += new EventHandler(FmMain_Add_CountDownPanel_Click);
            toolitem[19] = new ToolStripButton();
            (toolitem[19] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Luar Zone");
            (toolitem[19] as ToolStripButton).Click += new EventHandler(FmMain_Add_LuarPanel_Click);
            // Temperature, humidity and noise zone items are shown according to
            // g_YB_AppSoft_Config_Settings; the light zone item is always hidden.
            toolitem[20] = new ToolStripButton();
            (toolitem[20] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Temperature Zone");
            (toolitem[20] as ToolStripButton).Click += new EventHandler(FmMain_Add_TemperaturePanel_Click);
            (toolitem[20] as ToolStripButton).Visible = g_YB_AppSoft_Config_Settings.Sensor_Temperature;
            toolitem[21] = new ToolStripButton();
            (toolitem[21] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Humidity Zone");
            (toolitem[21] as ToolStripButton).Click += new EventHandler(FmMain_Add_Humidity_Click);
            (toolitem[21] as ToolStripButton).Visible = g_YB_AppSoft_Config_Settings.Sensor_Humidity;
            toolitem[22] = new ToolStripButton();
            (toolitem[22] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Noise Zone");
            (toolitem[22] as ToolStripButton).Click += new EventHandler(FmMain_Add_Noise_Click);
            (toolitem[22] as ToolStripButton).Visible = g_YB_AppSoft_Config_Settings.Sensor_Noise;
            toolitem[23] = new ToolStripButton();
            (toolitem[23] as ToolStripButton).Text = GobalData.allcatalog.GetString("Add Light Zone");
            (toolitem[23] as ToolStripButton).Click += new EventHandler(FmMain_Add_Light_Click);
            (toolitem[23] as ToolStripButton).Visible = false;

            ContextMenuStrip contentmenu = new ContextMenuStrip();
            contentmenu.Items.AddRange(toolitem);
            g_YB_Program_TreeView.ContextMenuStrip = contentmenu;
        }
        /// <summary>
        /// Deletes a shared program from every screen with the same device_type, soft_width and
        /// soft_height as its own screen, the own screen included because it matches itself. Copies
        /// are identified by the program's csGuid, and each removal also deletes that csGuid's
        /// scene pictures.
        /// </summary>
        private void FmMain_Delete_ShareProgram_Click(object sender, EventArgs e)
        {
            TreeNode shareprogramnode = g_YB_Program_TreeView.SelectedNode;
            if (shareprogramnode == null)
            {
                return;
            }
            if (shareprogramnode.Tag is YBProgram.YBProgram)
            {
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)shareprogramnode.Parent.Tag;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)shareprogramnode.Tag;
                ArrayList screenarraylist = new ArrayList();
                // Nodes[i] are the top-level nodes, and each Nodes[i].Nodes[j] is a screen node
                // whose Tag is cast to YBScreen.
                int soft_screens = g_YB_Program_TreeView.Nodes.Count;
                TreeNode treenoderchild;
                YBProgram.YBScreen programnodescreen;
                YBProgram.YBProgram temprogram;
                for (int i = 0; i < soft_screens; i++)
                {
                    int soft_program = g_YB_Program_TreeView.Nodes[i].Nodes.Count;
                    for (int j = 0; j < soft_program; j++)
                    {
                        treenoderchild = g_YB_Program_TreeView.Nodes[i].Nodes[j];
                        programnodescreen = (YBProgram.YBScreen)treenoderchild.Tag;
                        if ((programnodescreen.device_type == yb_screen.device_type) &&
                            (programnodescreen.soft_width == yb_screen.soft_width) &&
                            (programnodescreen.soft_height == yb_screen.soft_height))
                        {
                            screenarraylist.Add(programnodescreen.csGuid);
                        }
                    }
                }
                // Each matching screen loses at most its first program with the shared csGuid;
                // break leaves the inner loop right after Remove, before the shrunk collection
                // could be indexed with the cached nodecount.
                for (int i = 0; i < soft_screens; i++)
                {
                    int soft_program = g_YB_Program_TreeView.Nodes[i].Nodes.Count;
                    for (int j = 0; j < soft_program; j++)
                    {
                        treenoderchild = g_YB_Program_TreeView.Nodes[i].Nodes[j];
                        programnodescreen = (YBProgram.YBScreen)treenoderchild.Tag;
                        if (screenarraylist.Contains(programnodescreen.csGuid))
                        {
                            int nodecount = g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes.Count;
                            for (int k = 0; k < nodecount; k++)
                            {
                                TreeNode tempnode = g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes[k];
                                temprogram = (YBProgram.YBProgram)tempnode.Tag;
                                if (temprogram.csGuid == yb_program.csGuid)
                                {
                                    g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes[k].Remove();
                                    YB_FmMain_Delete_ScenePic(temprogram.csGuid);
                                    break;
                                }
                            }
                        }
                    }
                }
                // The UI is locked when the deleted program's program_share flag is set, otherwise
                // unlocked.
                if (yb_program.program_share)
                {
                    YB_FmMain_Lock_UI(Soft_Lock_State_Constant.Locked);
                }
                else
                {
                    YB_FmMain_Lock_UI(Soft_Lock_State_Constant.UnLocked);
                }
                g_yb_program_saved = false;
            }
        }
        /// <summary>
        /// Turns the selected shared program back into a plain one: program_share is cleared, the
        /// name comes from YB_FmMain_Get_CancelShareProgram_Name, and the icon returns to the
        /// program image. Copies with the same csGuid on other screens of matching device type and
        /// size are then removed together with their scene pictures.
        /// </summary>
        private void FmMain_Cancel_ShareProgram_Click(object sender, EventArgs e)
        {
            TreeNode shareprogramnode = g_YB_Program_TreeView.SelectedNode;
            if (shareprogramnode == null)
            {
                return;
            }
            if (shareprogramnode.Tag is YBProgram.YBProgram)
            {
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)shareprogramnode.Parent.Tag;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)shareprogramnode.Tag;
                yb_program.program_share = false;
                yb_program.soft_name = YB_FmMain_Get_CancelShareProgram_Name(yb_program.soft_name);
                shareprogramnode.Text = yb_program.soft_name;
                shareprogramnode.ImageIndex = (int)TreeView_Program_ImageIndex_Constant.Program;
                shareprogramnode.SelectedImageIndex = (int)TreeView_Program_ImageIndex_Constant.Program;

                ArrayList screenarraylist = new ArrayList();
                int soft_screens = g_YB_Program_TreeView.Nodes.Count;
                TreeNode treenoderchild;
                YBProgram.YBScreen programnodescreen;
                YBProgram.YBProgram temprogram;
                for (int i = 0; i < soft_screens; i++)
                {
                    int soft_program = g_YB_Program_TreeView.Nodes[i].Nodes.Count;
                    for (int j = 0; j < soft_program; j++)
                    {
                        treenoderchild = g_YB_Program_TreeView.Nodes[i].Nodes[j];
                        programnodescreen = (YBProgram.YBScreen)treenoderchild.Tag;
                        // Unlike the delete handler, this scan skips the program's own screen by
                        // csGuid, so the selected program stays in place while the copies
                        // elsewhere go.
                        if ((programnodescreen.csGuid!=yb_screen.csGuid)&&(programnodescreen.device_type == yb_screen.device_type) &&
                            (programnodescreen.soft_width == yb_screen.soft_width) &&
                            (programnodescreen.soft_height == yb_screen.soft_height))
                        {
                            screenarraylist.Add(programnodescreen.csGuid);
                        }
                    }
                }
                for (int i = 0; i < soft_screens; i++)
                {
                    int soft_program = g_YB_Program_TreeView.Nodes[i].Nodes.Count;
                    for (int j = 0; j < soft_program; j++)
                    {
                        treenoderchild = g_YB_Program_TreeView.Nodes[i].Nodes[j];
                        programnodescreen = (YBProgram.YBScreen)treenoderchild.Tag;
                        if (screenarraylist.Contains(programnodescreen.csGuid))
                        {
                            int nodecount = g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes.Count;
                            for (int k = 0; k < nodecount; k++)
                            {
                                TreeNode tempnode = g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes[k];
                                temprogram = (YBProgram.YBProgram)tempnode.Tag;
                                if (temprogram.csGuid == yb_program.csGuid)
                                {
                                    g_YB_Program_TreeView.Nodes[i].Nodes[j].Nodes[k].Remove();
                                    YB_FmMain_Delete_ScenePic(temprogram.csGuid);
                                    break;
                                }
                            }
                        }
                    }
                }
                // program_share was set to false at the start of this handler, and the branch is
                // picked from its value at this point.
                if (yb_program.program_share)
                {
                    YB_FmMain_Lock_UI(Soft_Lock_State_Constant.Locked);
                }
                else
                {
                    YB_FmMain_Lock_UI(Soft_Lock_State_Constant.UnLocked);
                }
                g_yb_program_saved = false;
            }
        }
        /// <summary>
        /// Shares the selected program with screens picked in an Fm_Screen dialog opened on the
        /// project file; cancelling the dialog leaves everything unchanged.
        /// </summary>
        private void FmMain_Share_Program_Click(object sender, EventArgs e)
        {
            TreeNode shareprogramnode = g_YB_Program_TreeView.SelectedNode;
            if (shareprogramnode == null)
            {
                return;
            }
            if (shareprogramnode.Tag is YBProgram.YBProgram)
            {
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)shareprogramnode.Parent.Tag;
                string screendilogtitle = GobalData.allcatalog.GetString("Share Program") + "-" + GobalData.allcatalog.GetString("Select Screen");
                Fm_Screen dialogscreens = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, true);
                dialogscreens.Owner = this;
                dialogscreens.Icon = this.Icon;
                if (dialogscreens.ShowDialog() == DialogResult.OK)
                {
                    YBProgram.YBScreen[] screennoders = dialogscreens.YBScreens;
                    ArrayList screenarraylist = new ArrayList();
                    for (int i = 0; i < screennoders.Length; i++)
                    {
                        // The program's own screen is filtered out so the program is not added a
                        // second time to the screen it comes from.
                        if (screennoders[i].csGuid != yb_screen.csGuid)
                        {
                            screenarraylist.Add(screennoders[i].csGuid);
                        }
                    }
                    YBProgram.YBProgram yb_program = (YBProgram.YBProgram)shareprogramnode.Tag;
                    // The flag is set before the copies are made, so each
                    // YB_FmMain_Add_ShareProgram call receives the program already marked as
                    // shared.
                    yb_program.program_share = true;
                    int soft_screens = g_YB_Program_TreeView.Nodes.Count;
                    TreeNode treenoder;
                    for (int i = 0; i < soft_screens; i++)
                    {
                        int soft_programs = g_YB_Program_TreeView.Nodes[i].Nodes.Count;
                        for (int j = 0; j < soft_programs; j++)
                        {
                            treenoder = g_YB_Program_TreeView.Nodes[i].Nodes[j];
                            // yb_screen is reused as the loop variable, so after the loop it no
                            // longer refers to the source screen.
                            yb_screen = (YBProgram.YBScreen)treenoder.Tag;
                            if (screenarraylist.Contains(yb_screen.csGuid))
                            {
                                // Every chosen screen node receives the same yb_program object;
                                // how it is attached is up to YB_FmMain_Add_ShareProgram.
                                YB_FmMain_Add_ShareProgram(yb_program, treenoder);
                            }
                        }
                    }
                    // The shared name from YB_FmMain_Get_ShareProgram_Name and the share icon are
                    // applied only after all YB_FmMain_Add_ShareProgram calls have run.
                    string programname = YB_FmMain_Get_ShareProgram_Name(yb_program.soft_name);
                    yb_program.soft_name = programname;
                    shareprogramnode.Text = programname;
                    shareprogramnode.ImageIndex = (int)TreeView_Program_ImageIndex_Constant.Share_Program;
                    shareprogramnode.SelectedImageIndex = (int)TreeView_Program_ImageIndex_Constant.Share_Program;
                    // program_share was set to true above, and the lock state for the UI is picked
                    // from its value at this point.
                    if (yb_program.program_share)
                    {
                        YB_FmMain_Lock_UI(Soft_Lock_State_Constant.Locked);
                    }
                    else
                    {
                        YB_FmMain_Lock_UI(Soft_Lock_State_Constant.UnLocked);
                    }
                }
            }
        }


        #endregion


        #endregion

    }
}
