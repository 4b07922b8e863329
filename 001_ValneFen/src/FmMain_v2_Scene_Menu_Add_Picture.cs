/*
 * Handles the scene and picture-panel commands of the main window's program tree: unlocking,
 * deleting, renaming, copying and pasting scenes, and adding picture panels along with the
 * design-surface controls that mirror them. The tree commands start from
 * g_YB_Program_TreeView.SelectedNode and read the model object kept in that node's Tag, so the
 * tree node, its Tag and the design control (linked back through YB_Picture_Node) must stay in
 * step. Copy serializes a scene with BinaryFormatter onto the clipboard, and paste deserializes
 * it, gives its parts fresh GUIDs, names it as a backup and attaches it to the tree. A dragged
 * picture control is synced back only on mouse-up: LocationChanged sets
 * g_yb_picpanel_location_changed, and MouseUp converts the design coordinates back by the screen
 * zoom and rechecks overlap. Each change clears g_yb_program_saved and calls
 * YB_Update_Program_Changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using YBUIDesignControl_v2;
using YBLedShowCommCSharp;


namespace ValneFen
{   
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        //==============================================================

        //解锁场景
        private void FmMain_Unlock_Scene_Click(object sender, EventArgs e)
        {
            // The selected node is taken to be a scene, since its Tag is cast to YBScene; with
            // nothing selected the click does nothing.
            TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
            if (scene_node != null)
            {
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;
                // Setting soft_locked to 0 and switching the node to image 5 keeps the stored
                // state and the tree icon in step; the same 0 is then passed to YB_FmMain_Lock_UI
                // so the editing controls follow it.
                yb_scene.soft_locked = 0;
                scene_node.ImageIndex = 5;
                scene_node.SelectedImageIndex = 5;
                scene_node.Tag = yb_scene;
                YB_FmMain_Lock_UI(yb_scene.soft_locked);
            }
        }

        /// <summary>
        /// Gives the soft_locked value of the scene in the selected node, or -1 when no node is
        /// selected.
        /// </summary>
        private int FmMain_Get_Scene_LockState()
        {
            TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
            if (scene_node != null)
            {
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;
                return yb_scene.soft_locked;
            }
            return -1;
        }

        #region 删除场景
        private void FmMain_Delete_Scene_Click(object sender, EventArgs e)
        {
            // Any exception, such as one from having no selection, ends the delete in the catch,
            // where it is only logged and the user sees no message.
            try
            {
                TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
                // The parent is read before Remove because a removed TreeNode no longer has a
                // Parent, and the program node is still needed to update its Tag and its change
                // state.
                TreeNode program_node = scene_node.Parent;
                scene_node.Remove();
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;
                YB_FmMain_Update_ProgramNode_Tag_Delete_Scene(program_node, yb_scene);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(program_node); 
                // The scene's preview picture is dropped by its csGuid, the same key the preview
                // refresh thread is started with.
                YB_FmMain_Delete_ScenePic(yb_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Scene_Click", ex.Message);
            }
        }
        #endregion

        #region 重命名场景
        private void FmMain_Rename_Scene_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;

                // The rename dialog is seeded with the current name and owned by this form;
                // nothing changes unless it returns OK.
                FmRename fm_rename = new FmRename(yb_scene.soft_name);
                fm_rename.Owner = this;
                if (fm_rename.ShowDialog() == DialogResult.OK)
                {
                    // The model name and the node text are set together so the tree shows what
                    // will be saved, and the design label is then refreshed from the same scene.
                    yb_scene.soft_name = fm_rename.YB_Name;
                    scene_node.Text = yb_scene.soft_name;

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(scene_node);
                    YB_FmMain_ImageViewer_RefreshLable(yb_scene);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Scene_Click", ex.Message);
            }
        }
        #endregion

        #region 复制场景信息
        private void FmMain_Copy_Scene_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;
                // The scene's own tree node is stored in soft_scene_node before serializing, so it
                // travels inside the clipboard bytes and paste reuses it, with its area children,
                // as the new scene node.
                yb_scene.soft_scene_node = scene_node;
                YB_FmMain_Copy_YBScene_To_Clipboard(yb_scene);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Scene_Click", ex.Message);
            }
        }
        #endregion

        #region 粘贴场景信息
        private void FmMain_Paster_Scene_Click(object sender, EventArgs e)
        {
            // temp_object is shared by both loops below: first it holds each panel from the model,
            // then each child node's Tag.
            object temp_object = null;
            try
            {
                // The selected node may be a program or a scene; when it is a scene, the paste
                // goes into that scene's parent program, so the copy lands beside it.
                TreeNode program_node = g_YB_Program_TreeView.SelectedNode;
                // A null result, when the clipboard holds no scene this form accepts, makes the
                // next line throw, and the paste ends in the catch with a log entry only.
                YBProgram.YBScene yb_scene = YB_FmMain_Get_YBScene_From_Clipboard();
                // A new GUID keeps the pasted scene apart from its source, because the preview
                // picture and the refresh are keyed by csGuid.
                yb_scene.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                string scene_name = "";
                if (program_node.Tag is YBProgram.YBProgram)
                {
                    // order is the number of scenes already in the program, taken before the new
                    // node is added: with three scenes the copy gets "3", the next zero-based
                    // position.
                    yb_scene.order = program_node.Nodes.Count.ToString();
                    scene_name = YB_FmMain_Get_Copy_Scene_Name(program_node, yb_scene.soft_name);
                    yb_scene.soft_name = scene_name;
                }
                else if (program_node.Tag is YBProgram.YBScene)
                {
                    yb_scene.order = program_node.Parent.Nodes.Count.ToString();
                    scene_name = YB_FmMain_Get_Copy_Scene_Name(program_node.Parent, yb_scene.soft_name);
                    yb_scene.soft_name = scene_name;
                }
                //1、修改场景GUID
                //2、修改场景内的：面板所有信息
                if (yb_scene.panels != null)
                {
                    // Each listed panel type gets a fresh GUID. Picture panels also renew the GUID
                    // of every pic_unit and store, as its file, the name that
                    // YB_FmMain_Copy_Txs_Txf_File returns for the source file. Panel types not
                    // listed here keep the GUID they were copied with.
                    int temp_panel_count = yb_scene.panels.Length;
                    for (int i = 0; i < temp_panel_count; ++i)
                    {
                        temp_object = yb_scene.panels[i];
                        if (temp_object is YBProgram.YBPicture)
                        {
                            YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)temp_object;
                            temp_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                            if (temp_picture.pic_unit != null)
                            {
                                int temp_pic_unit_count = temp_picture.pic_unit.Length;
                                for (int j = 0; j < temp_pic_unit_count; ++j)
                                {
                                    temp_picture.pic_unit[j].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                    string pic_unit_filename = temp_picture.pic_unit[j].file;
                                    string copy_pic_unit_filename = YB_FmMain_Copy_Txs_Txf_File(pic_unit_filename);
                                    temp_picture.pic_unit[j].file = copy_pic_unit_filename;//拷贝文件的操作
                                }
                            }
                        }
                        else if (temp_object is YBProgram.YBVideo)
                        {
                            YBProgram.YBVideo temp_video = (YBProgram.YBVideo)temp_object;
                            temp_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (temp_object is YBProgram.YBAudio)
                        {
                            YBProgram.YBAudio temp_audio = (YBProgram.YBAudio)temp_object;
                            temp_audio.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (temp_object is YBProgram.YBClockPanel)
                        {
                            YBProgram.YBClockPanel temp_clock_panel = (YBProgram.YBClockPanel)temp_object;
                            temp_clock_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (temp_object is YBProgram.YBTimePanel)
                        {
                            YBProgram.YBTimePanel temp_time_panel = (YBProgram.YBTimePanel)temp_object;
                            temp_time_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                        else if (temp_object is YBProgram.YBCountDownPanel)
                        {
                            YBProgram.YBCountDownPanel temp_countdown_panel = (YBProgram.YBCountDownPanel)temp_object;
                            temp_countdown_panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                        }
                    }
                }
                //3、新建treenode表示scene节点
                TreeNode new_scene_node = yb_scene.soft_scene_node;
                new_scene_node.Text = yb_scene.soft_name;
                new_scene_node.ImageIndex = 3;
                new_scene_node.SelectedImageIndex = 3;
                new_scene_node.Tag = yb_scene;
                // Mono's TreeNode serialization drops the copied node's children. Each area of the
                // scene still holds its own node, with its icon and the area as Tag (text areas
                // have no case below), so those are put back in the order of the panels.
                if (new_scene_node.Nodes.Count == 0 && yb_scene.panels != null)
                {
                    foreach (object temp_panel in yb_scene.panels)
                    {
                        new_scene_node.Nodes.Add(YB_FmMain_Get_Panel_Own_Node(temp_panel));
                    }
                }
                // Child node i is paired with panel i, so this loop needs the children in the same
                // order as yb_scene.panels. Each recognised type gets its icon, and its Tag is
                // replaced by the panel from the deserialized scene, which carries the new GUIDs.
                // Picture type 1 gets icon 8 and type 2 gets icon 14; other picture types and
                // other panel types keep their node as it was deserialized.
                int new_scene_panel_count = new_scene_node.Nodes.Count;
                if (new_scene_panel_count > 0)
                {
                    for (int i = 0; i < new_scene_panel_count; ++i)
                    {
                        temp_object = new_scene_node.Nodes[i].Tag;
                        if (temp_object is YBProgram.YBPicture)
                        {
                            YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)temp_object;
                            if (temp_picture.type == 1)
                            {
                                new_scene_node.Nodes[i].ImageIndex = 8;
                                new_scene_node.Nodes[i].SelectedImageIndex = 8;
                                new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                            }
                            else if (temp_picture.type == 2)
                            {
                                new_scene_node.Nodes[i].ImageIndex = 14;
                                new_scene_node.Nodes[i].SelectedImageIndex = 14;
                                new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                            }
                        }
                        else if (temp_object is YBProgram.YBVideo)
                        {
                            new_scene_node.Nodes[i].ImageIndex = 9;
                            new_scene_node.Nodes[i].SelectedImageIndex = 9;
                            new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                        }
                        else if (temp_object is YBProgram.YBAudio)
                        {
                            new_scene_node.Nodes[i].ImageIndex = 10;
                            new_scene_node.Nodes[i].SelectedImageIndex = 10;
                            new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                        }
                        else if (temp_object is YBProgram.YBClockPanel)
                        {
                            new_scene_node.Nodes[i].ImageIndex = 11;
                            new_scene_node.Nodes[i].SelectedImageIndex = 11;
                            new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                        }
                        else if (temp_object is YBProgram.YBTimePanel)
                        {
                            new_scene_node.Nodes[i].ImageIndex = 12;
                            new_scene_node.Nodes[i].SelectedImageIndex = 12;
                            new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                        }
                        else if (temp_object is YBProgram.YBCountDownPanel)
                        {
                            new_scene_node.Nodes[i].ImageIndex = 13;
                            new_scene_node.Nodes[i].SelectedImageIndex = 13;
                            new_scene_node.Nodes[i].Tag = yb_scene.panels[i];
                        }

                    }
                }
                //4、把新节点添加到节目上 
                if (program_node.Tag is YBProgram.YBProgram)
                {
                    program_node.Nodes.Add(new_scene_node);
                }
                else if (program_node.Tag is YBProgram.YBScene)
                {
                    program_node.Parent.Nodes.Add(new_scene_node);
                }
                //5、更改节目程序信息
                YB_FmMain_Update_ProgramNode_Tag(new_scene_node.Parent, yb_scene);
                //6、设置新场景为主场景
                g_YB_Program_TreeView.SelectedNode = new_scene_node;
                YB_FmMain_Add_ScenePic(yb_scene);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(new_scene_node);
                //开启线程刷新场景预览图:受控件控制的线程更新后台数据会有问题，会引起潜在BUG，故此处采用Invoke方法
                FmMain_Thread_Refresh_ScenePic(yb_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_Scene_Click", ex.Message);
            }
        }
        #endregion
        #region 自定义函数：复制场景时计算场景名称

        /// <summary>
        /// Builds the name for a pasted scene from the source name, "-", the localized "Backup"
        /// text and a count in parentheses. The count starts at 1 and goes up by one for each
        /// sibling whose name, cut at a dash, equals the source name. For example, source "Scene1"
        /// with siblings "Scene1" and "Scene1-Backup(1)" gives 2, because the plain "Scene1" has no
        /// dash and is skipped.
        /// </summary>
        private string YB_FmMain_Get_Copy_Scene_Name(TreeNode yb_program_node, string yb_src_scene_name)
        {
            string copy_scene_name = "";
            int i_backup_scene = 1;
            try
            {
                if (yb_program_node != null)
                {
                    string temp_scene_name = "";
                    int index = -1;//采用 最后一个连接符之前的方式，兼容用户自定义场景名中包含连接符，20140523
                    int temp_program_nodes_count = yb_program_node.Nodes.Count;
                    for (int i = 0; i < temp_program_nodes_count; ++i)
                    {
                        temp_scene_name = yb_program_node.Nodes[i].Text;
                        // IndexOf > 0 skips names with no dash and names whose first dash is their
                        // first character.
                        if (temp_scene_name.IndexOf("-") > 0)
                        {
                            string[] split_str = temp_scene_name.Split('-');
                            // More than two parts means the name itself holds a dash, as in
                            // "A-B-Backup(1)" for source "A-B"; then everything before the last
                            // dash, "A-B", is compared.
                            if (split_str.Length > 2)
                            {
                                index = temp_scene_name.LastIndexOf('-');
                                if ((temp_scene_name.Substring(0, index)) == yb_src_scene_name)
                                {
                                    i_backup_scene++;
                                }
                            }
                            else
                            {
                                // With exactly one dash only the part before it is compared, so
                                // "Scene1-anything" also counts for source "Scene1", while "A-B"
                                // does not count for source "A-B".
                                if (split_str[0] == yb_src_scene_name)
                                {
                                    i_backup_scene++;
                                }
                            }
                        }
                    }
                }
                // With a null program node the count stays 1, giving "Scene1-Backup(1)" with the
                // localized word. If anything throws, the empty string set at the start is
                // returned.
                copy_scene_name = yb_src_scene_name + "-" + GobalData.allcatalog.GetString("Backup") + "(" + Convert.ToString(i_backup_scene) + ")";
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Get_Copy_Scene_Name", ex.Message);
            }
            return copy_scene_name;
        }
        #endregion
        #region 自定义函数：复制场景信息：将场景abjecte转换成流对象

        /// <summary>
        /// Serializes the whole scene object graph, including the TreeNode in soft_scene_node, with
        /// BinaryFormatter and keeps a copy of the bytes in g_yb_clipboard_bytes. The stream is
        /// then put on the cleared clipboard, last through SetAudio, which is the slot
        /// YB_FmMain_Get_YBScene_From_Clipboard reads back with GetAudioStream. There is no catch
        /// here, so a serialization error reaches the copy click handler's catch.
        /// </summary>
        private void YB_FmMain_Copy_YBScene_To_Clipboard(YBProgram.YBScene yb_scene)
        {
            System.IO.MemoryStream yb_streamTree = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter yb_binaryWriter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            yb_binaryWriter.Serialize(yb_streamTree, yb_scene);
            g_yb_clipboard_bytes = yb_streamTree.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, yb_streamTree); 
            Clipboard.SetAudio(yb_streamTree);
        }
        #endregion
        #region 自定义函数：粘贴场景：将场景流对象转换成场景对象
        /// <summary>
        /// Returns null unless the clipboard's audio slot holds a MemoryStream that
        /// YB_FmMain_Is_Own_Clipboard_Data accepts; a stream that deserializes to some other type
        /// also gives null through the as cast.
        /// </summary>
        private YBProgram.YBScene YB_FmMain_Get_YBScene_From_Clipboard()
        {
            YBProgram.YBScene new_yb_scene = null;
            System.IO.MemoryStream sm = Clipboard.GetAudioStream() as System.IO.MemoryStream;
            if (sm != null && YB_FmMain_Is_Own_Clipboard_Data(sm))
            {
                sm.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                new_yb_scene = bf.Deserialize(sm) as YBProgram.YBScene;
            }
            return new_yb_scene;
        }
        #endregion


        //---------------------------------------------------------
        //添加节目成员：图文
        private void FmMain_Add_Picture_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the selected node is expected to be a program whose parent holds the
                // YBScreen. The YBProgram in its Tag, held in the variable named scene, is what
                // both limit checks test against the screen's device type.
                TreeNode program_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)program_node.Parent.Tag;
                YBProgram.YBProgram scene = (YBProgram.YBProgram)program_node.Tag;
                bool check_p = YBLedFormPubMethod.YB_Check_Program_Add_PicturePanel(scene, yb_screen.device_type);
                bool check_total = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(scene, yb_screen.device_type);
                // Both checks always run because & does not short-circuit. The panel is added only
                // when both pass; otherwise the localized limit message is shown.
                if (check_p & check_total)
                {
                    string program_name = YB_FmMain_Get_Picture_Name(program_node);
                    // The default size comes from g_YB_Picture_Default_Value_Settings and is
                    // clamped to the screen, so a default width of 128 on a 64-wide screen becomes
                    // 64.
                    int picture_w = g_YB_Picture_Default_Value_Settings.w;
                    int picture_h = g_YB_Picture_Default_Value_Settings.h;
                    //判定图文框宽度：不能超过屏幕宽度
                    if (yb_screen.soft_width < picture_w)
                    {
                        picture_w = yb_screen.soft_width;
                    }
                    //判定图文框高度：不能超过屏幕高度
                    if (yb_screen.soft_height < picture_h)
                    {
                        picture_h = yb_screen.soft_height;
                    }

                    int init_x_y = YB_Get_Panel_Init_X_Y(program_node);
                    // program node
                    YBProgram.YBPicture image_object = new YBProgram.YBPicture();
                    image_object.soft_name = program_name;
                    image_object.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                    // The position is the default plus the offset from YB_Get_Panel_Init_X_Y, so
                    // with two panels already present the new one starts 32 units right of and
                    // below the default.
                    image_object.x = g_YB_Picture_Default_Value_Settings.x + init_x_y;
                    image_object.y = g_YB_Picture_Default_Value_Settings.y + init_x_y;
                    image_object.w = (ushort)picture_w;
                    image_object.h = (ushort)picture_h;
                    image_object.mode = "manual";
                    image_object.time = 3;
                    image_object.type = 1;
                    image_object.window_type = 1;
                    // z_order takes the count from YB_FmMain_Get_Panel_Count before the new node
                    // is added.
                    image_object.z_order = YB_FmMain_Get_Panel_Count(program_node);
                    image_object.transparency = g_YB_Picture_Default_Value_Settings.transparency;
                    // add picture
                    TreeNode image_node = new TreeNode();
                    image_node.Text = image_object.soft_name;
                    image_node.ImageIndex = 8;
                    image_node.SelectedImageIndex = 8;
                    image_node.Tag = image_object;
                    // The node is added and linked through soft_picture_node before
                    // YB_FmMain_Add_Picture runs, because that method copies soft_picture_node
                    // into the control's YB_Picture_Node, the link the mouse handlers use to reach
                    // the model.
                    program_node.Nodes.Add(image_node);
                    image_object.soft_picture_node = image_node;
                    //为新的控件添加设计界面
                    YB_FmMain_Add_Picture(image_object, yb_screen.soft_zoom_times);
                    g_YB_Program_TreeView.SelectedNode = image_node;

                    // The new control is found again by csGuid and focused, then handed with the
                    // current design form to YB_FmMain_DesignCtrl_Seq_Top_2 and given focus in the
                    // move helper.
                    YBDesignCtrlPicture temp_ctrl_picture = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(image_object.csGuid);
                    temp_ctrl_picture.Focus();
                    YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                    g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_picture);

                    // The panel order and the program node's Tag are updated only after the design
                    // control exists; then the program is marked unsaved.
                    YB_FmMain_Set_Customer_Panel_Seq(image_node.Parent);
                    YB_FmMain_Update_ProgramNode_Tag_Add_Panel(program_node, image_object);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(image_node);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Picture_Click", ex.Message);
            }
        }
        #region 获取新增包括框的初始位置设置

        /// <summary>
        /// Gives the cascade offset for a new panel, 16 for each child already under the node: 0
        /// for the first panel, 16 for the second, 48 when three exist.
        /// </summary>
        private int YB_Get_Panel_Init_X_Y(TreeNode programnode)
        {
            int yb_offset = 16;
            int programnode_panel_count = programnode.Nodes.Count;
            int yb_init_x_y = (programnode_panel_count) * yb_offset;
            return yb_init_x_y;
        }
        #endregion
        #region 旧函数备份

        /// <summary>
        /// Adds a picture panel when the selected node is a scene whose screen is two parents up,
        /// using the scene-level checks. &amp;&amp; skips the total check when the first check
        /// fails. No cascade offset is applied, the node is selected before its design control is
        /// created, the Tag update gets both program node and scene, and a delayed preview refresh
        /// of the scene is started.
        /// </summary>
        private void FmMain_Add_Picture_Click_v1(object sender, EventArgs e)
        {
            try
            {
                TreeNode scene_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)scene_node.Parent.Parent.Tag;
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)scene_node.Tag;
                bool check_p= YBLedFormPubMethod.YB_Check_Scene_Add_PicturePanel(yb_scene, yb_screen.device_type);
                bool check_total = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total(yb_scene, yb_screen.device_type);
                if (check_p&&check_total)
                {
                    string program_name = YB_FmMain_Get_Picture_Name(scene_node);
                    int picture_w = g_YB_Picture_Default_Value_Settings.w;
                    int picture_h = g_YB_Picture_Default_Value_Settings.h;
                    //判定图文框宽度：不能超过屏幕宽度
                    if ( yb_screen.soft_width< picture_w )
                    {
                        picture_w = yb_screen.soft_width;
                    }
                    //判定图文框高度：不能超过屏幕高度
                    if (yb_screen.soft_height < picture_h)
                    {
                        picture_h = yb_screen.soft_height;
                    }
                    
                    // program node
                    YBProgram.YBPicture image_object = new YBProgram.YBPicture();
                    image_object.soft_name = program_name;
                    image_object.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                    image_object.x = g_YB_Picture_Default_Value_Settings.x;
                    image_object.y = g_YB_Picture_Default_Value_Settings.y;
                    image_object.w = (ushort)picture_w;
                    image_object.h = (ushort)picture_h;
                    image_object.mode = "manual";
                    image_object.time = 3;
                    image_object.type = 1;
                    image_object.window_type = 1;
                    image_object.z_order = YB_FmMain_Get_Panel_Count(scene_node);
                    image_object.transparency = g_YB_Picture_Default_Value_Settings.transparency;
                    // add picture
                    TreeNode image_node = new TreeNode();
                    image_node.Text = image_object.soft_name;
                    image_node.ImageIndex = 8;
                    image_node.SelectedImageIndex = 8;
                    image_node.Tag = image_object;
                    scene_node.Nodes.Add(image_node);
                    image_object.soft_picture_node = image_node;

                    YBProgram.YBScene yb_sce = (YBProgram.YBScene)scene_node.Tag;

                    g_YB_Program_TreeView.SelectedNode = image_node;
                    YB_FmMain_Add_Picture(image_object, yb_screen.soft_zoom_times);

                    YBDesignCtrlPicture temp_ctrl_picture = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(image_object.csGuid);
                    temp_ctrl_picture.Focus();
                    YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                    g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_picture);

                    YB_FmMain_Set_Customer_Panel_Seq(image_node.Parent);
                    YB_FmMain_Update_ProgramNode_Tag_Add_Panel(scene_node.Parent, yb_sce, image_object);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed_1(image_node);
                    //开启线程刷新场景预览图
                    FmMain_Thread_Refresh_ScenePic(yb_sce.csGuid);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Can't Add PicturePanel"));
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Picture_Click", ex.Message);
            }
        }

        #endregion
        #region 开启线程刷新场景预览图

        /// <summary>
        /// Starts a short-lived thread whose only job is to wait and then queue the preview refresh
        /// for the given scene; the caller returns at once.
        /// </summary>
        private void FmMain_Thread_Refresh_ScenePic(string scene_csguid)
        {
            System.Threading.Thread yb_thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ScenePic_Refresh));
            yb_thread.Priority = System.Threading.ThreadPriority.Normal;
            yb_thread.Start(scene_csguid);
        }
        private void ScenePic_Refresh(object scene_csguid)
        {
            // After a 200 ms pause, BeginInvoke queues YB_FmMain_ScenePic_Refresh onto the form's
            // thread and does not wait for it to finish.
            System.Threading.Thread.Sleep(200);
            System.Windows.Forms.MethodInvoker mi = new MethodInvoker(delegate
            {
                string yb_scene_csguid = (string)scene_csguid;
                YB_FmMain_ScenePic_Refresh(yb_scene_csguid);
            });
            BeginInvoke(mi);
        }
        #endregion
        /// <summary>
        /// Creates the design control for a picture model. Position and size are the model values
        /// times the screen zoom, truncated to int; for example x = 100 at zoom 0.5 gives YB_X =
        /// 50. The control keeps the model's csGuid, type, z_order and tree node and starts with
        /// alpha 255. It is wired to the form's handlers before it is put on the current design
        /// form and registered with the move helper.
        /// </summary>
        private void YB_FmMain_Add_Picture(YBProgram.YBPicture yb_picture, double yb_zoom_times)
        {
            YBDesignCtrlPicture temp_ctrl_picture = new YBDesignCtrlPicture();
            temp_ctrl_picture.Name = yb_picture.soft_name;
            temp_ctrl_picture.Lable_Name = yb_picture.soft_name;
            temp_ctrl_picture.Lable_Visable = true;

            temp_ctrl_picture.YB_X = (int)(yb_picture.x * yb_zoom_times);
            temp_ctrl_picture.YB_Y = (int)(yb_picture.y * yb_zoom_times);
            temp_ctrl_picture.YB_W = (int)(yb_picture.w * yb_zoom_times);
            temp_ctrl_picture.YB_H = (int)(yb_picture.h * yb_zoom_times);
            temp_ctrl_picture.YB_Type = (int)yb_picture.type;
            temp_ctrl_picture.YB_CsGuid = yb_picture.csGuid;

            temp_ctrl_picture.YB_Image_Alapa = 255;
            temp_ctrl_picture.YB_Z_Index = yb_picture.z_order;
            temp_ctrl_picture.YB_Picture_Node = yb_picture.soft_picture_node;

            // LocationChanged only marks a move; the model itself is updated later, on mouse-up.
            temp_ctrl_picture.SizeChanged += temp_yb_picture_SizeChanged;
            temp_ctrl_picture.LocationChanged+=temp_yb_picture_LocationChanged;
            temp_ctrl_picture.MouseDown += temp_yb_picture_MouseDown;
            temp_ctrl_picture.MouseUp += temp_yb_picture_MouseUp;
            temp_ctrl_picture.KeyDown += FmMain_v2_KeyDown;

            g_YB_Current_DesignForm.Controls.Add(temp_ctrl_picture);
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_picture);
        }
        /// <summary>
        /// Selects the panel's tree node and loads its model into the property grid, passing the
        /// size of the screen two levels above the panel node.
        /// </summary>
        private void temp_yb_picture_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlPicture temp_yb_ctrl_picture = (YBDesignCtrlPicture)(sender);
                TreeNode program_node = temp_yb_ctrl_picture.YB_Picture_Node;
                YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)program_node.Tag;
                g_YB_Program_TreeView.SelectedNode = program_node;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)program_node.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBPictureProperty(temp_picture, new Size(yb_screen.soft_width, yb_screen.soft_height));
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_picture_MouseClick", ex.Message);
            }
        }
        /// <summary>
        /// Does the same for a tree in which the screen sits three levels above the panel node.
        /// </summary>
        private void temp_yb_picture_MouseClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlPicture temp_yb_ctrl_picture = (YBDesignCtrlPicture)(sender);
                TreeNode program_node = temp_yb_ctrl_picture.YB_Picture_Node;
                YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)program_node.Tag;
                g_YB_Program_TreeView.SelectedNode = program_node;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)program_node.Parent.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBPictureProperty(temp_picture, new Size(yb_screen.soft_width, yb_screen.soft_height));
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_picture_MouseClick", ex.Message);
            }
        }
        /// <summary>
        /// Acts only if LocationChanged fired since the last mouse-up, so a click without a drag
        /// changes nothing. After the position is written back and the flag is cleared, the control
        /// is checked for overlap against the others on the current design form.
        /// </summary>
        void temp_yb_picture_MouseUp(object sender, MouseEventArgs e)
        {
            YBDesignCtrlPicture temp_ctrl_picture = (YBDesignCtrlPicture)(sender);
            if (g_yb_picpanel_location_changed)
            {
                YB_YBDesignCtrlPicture_Location_Changed(temp_ctrl_picture);
                g_yb_picpanel_location_changed = false;
                bool area_overlay_flag = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_picture);
                TreeNode program_node = temp_ctrl_picture.YB_Picture_Node;
                YBProgram.YBPicture yb_picture = (YBProgram.YBPicture)program_node.Tag;
                // Model changes happen only when the overlap result differs from the stored one.
                // In that case a panel that no longer overlaps, and whose transparency is not 255,
                // is reset to 255 through the picture or marquee reset chosen by type, and the new
                // flag is saved.
                if (yb_picture.area_overlap_flag != area_overlay_flag)
                {
                    //当文图框未重叠时，设置文图框透明度为255 【针对读入节目应用到当前节目时】
                    if (!area_overlay_flag)
                    {
                        if (yb_picture.transparency != 255)
                        {
                            yb_picture.transparency = 255;
                            if (yb_picture.type == 1)
                            {
                                YB_Reset_Picture_Alpha_value(255);
                            }
                            else if (yb_picture.type == 2)
                            {
                                YB_Reset_Marquee_Alpha_value(255);
                            }
                        }
                    }
                    yb_picture.area_overlap_flag = area_overlay_flag;
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(program_node);
                }
                // The overlap effect is redrawn after every synced move, whether or not the stored
                // flag changed.
                YB_FmMain_PictureArea_OverLap_DisplayEffect();
                //无重叠：两个图文框之间无重叠
                if (!area_overlay_flag)
                {
                    // The alpha control state gets true while the panel overlaps and false
                    // otherwise; types other than 1 and 2 reach neither call.
                    if (temp_ctrl_picture.YB_Type == 1)
                    {
                        YB_Init_Picture_Alpha_Control_State(false);
                    }
                    else if (temp_ctrl_picture.YB_Type == 2)
                    {
                        YB_Init_Marquee_Alpha_Control_State(false);
                    }
                }
                else
                {
                    if (temp_ctrl_picture.YB_Type == 1)
                    {
                        YB_Init_Picture_Alpha_Control_State(true);
                    }
                    else if (temp_ctrl_picture.YB_Type == 2)
                    {
                        YB_Init_Marquee_Alpha_Control_State(true);
                    }
                }
            }
        }
        /// <summary>
        /// Mouse-up handler that syncs the position when the move flag is set. Then, whenever the
        /// program is unsaved, it refreshes the preview of the scene that is the panel node's
        /// parent directly, without the delayed thread.
        /// </summary>
        void temp_yb_picture_MouseUp_1(object sender, MouseEventArgs e)
        {
            YBDesignCtrlPicture temp_ctrl_picture = (YBDesignCtrlPicture)(sender);
            if (g_yb_picpanel_location_changed)
            {

                YB_YBDesignCtrlPicture_Location_Changed(temp_ctrl_picture);
                g_yb_picpanel_location_changed = false;
            }
            if (!g_yb_program_saved)
            {
                TreeNode program_node = temp_ctrl_picture.YB_Picture_Node;
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)program_node.Parent.Tag;
                YB_FmMain_ScenePic_Refresh(yb_scene.csGuid);
            }
         
        }
        /// <summary>
        /// A single left click selects the panel's tree node if it is not already selected. A
        /// double left click calls YB_FmMain_Update_Picture_Info or YB_FmMain_Update_Marquee_Info
        /// by type, then refocuses the control. Both return early when the tree has no selection.
        /// </summary>
        void temp_yb_picture_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    //解决未选择任何节目就操作设计界面BUG
                    if (g_YB_Program_TreeView.SelectedNode == null)
                    {
                        return;
                    }

                    YBDesignCtrlPicture temp_yb_ctrl_picture = (YBDesignCtrlPicture)(sender);
                    if (temp_yb_ctrl_picture.YB_Picture_Node != g_YB_Program_TreeView.SelectedNode)
                    {
                        YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)temp_yb_ctrl_picture.YB_Picture_Node.Tag;
                        g_YB_Program_TreeView.SelectedNode = temp_yb_ctrl_picture.YB_Picture_Node;
                    }
                }
                else if (e.Button == MouseButtons.Left && e.Clicks == 2)
                {
                    //解决未选择任何节目就操作设计界面BUG
                    if (g_YB_Program_TreeView.SelectedNode == null)
                    {
                        return;
                    }
                    YBDesignCtrlPicture yb_temp_ctrl_pic = ((YBDesignCtrlPicture)(sender));
                    if (yb_temp_ctrl_pic.YB_Type == 1)
                    {
                        YB_FmMain_Update_Picture_Info();
                    }
                    else if (yb_temp_ctrl_pic.YB_Type == 2)
                    {
                        YB_FmMain_Update_Marquee_Info();
                    }
                    g_YB_Design_Move_Control.DesignSetControlFocus(yb_temp_ctrl_pic);
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_picture_MouseDown", ex.Message);
            }
        }
        /// <summary>
        /// Only records that a move happened, so a drag is synced once, on mouse-up, instead of on
        /// each location change.
        /// </summary>
        private void temp_yb_picture_LocationChanged(object sender, EventArgs e)
        {
            g_yb_picpanel_location_changed = true;
        }
        /// <summary>
        /// Writes a control's design position back to its model. Design pixels are divided by the
        /// zoom of the screen that is the scene node's parent and truncated to ushort; for example
        /// YB_X = 50 at zoom 0.5 gives x = 100. The zoom helper receives the raw design offsets
        /// first.
        /// </summary>
        private void YB_YBDesignCtrlPicture_Location_Changed(YBDesignCtrlPicture temp_ctrl_picture)
        {
            int x_offset = temp_ctrl_picture.YB_X;
            int y_offset = temp_ctrl_picture.YB_Y;

            TreeNode program_node = temp_ctrl_picture.YB_Picture_Node;
            YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)program_node.Tag;

            TreeNode scene_node = program_node.Parent;

            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(scene_node, temp_ctrl_picture, x_offset, y_offset);

            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)scene_node.Parent.Tag;
            double yb_zoom_times = yb_screen.soft_zoom_times;

            temp_picture.x = (ushort)(x_offset / yb_zoom_times);
            temp_picture.y = (ushort)(y_offset / yb_zoom_times);
            program_node.Tag = temp_picture;
            temp_ctrl_picture.YB_Picture_Node = program_node;
            //当设备是用过双色卡类型时,区域移动时需要更新相关属性界面参数；20131229
            if (temp_picture.type == 1)
            {
                // The ValueChanged handlers are detached while the spin boxes are set, so showing
                // the new position does not run them and feed the value back; they are reattached
                // afterwards. Type 1 uses the picture boxes, and any other type uses the marquee
                // boxes.
                numUpDown_pic_x.ValueChanged -= new EventHandler(numUpDown_pic_x_ValueChanged);
                numUpDown_pic_y.ValueChanged -= new EventHandler(numUpDown_pic_y_ValueChanged);
                numUpDown_pic_x.Value = (decimal)temp_picture.x;
                numUpDown_pic_y.Value = (decimal)temp_picture.y;
                numUpDown_pic_x.ValueChanged += new EventHandler(numUpDown_pic_x_ValueChanged);
                numUpDown_pic_y.ValueChanged += new EventHandler(numUpDown_pic_y_ValueChanged);
            }
            else
            {
                numUpDown_marquee_x.ValueChanged -= new EventHandler(numUpDown_marquee_x_ValueChanged);
                numUpDown_Marquee_y.ValueChanged -= new EventHandler(numUpDown_Marquee_y_ValueChanged);
                numUpDown_marquee_x.Value = (decimal)temp_picture.x;
                numUpDown_Marquee_y.Value = (decimal)temp_picture.y;
                numUpDown_marquee_x.ValueChanged += new EventHandler(numUpDown_marquee_x_ValueChanged);
                numUpDown_Marquee_y.ValueChanged += new EventHandler(numUpDown_Marquee_y_ValueChanged);
            }
            g_yb_program_saved = false;
            YB_Update_Program_Changed(program_node);
        }
        /// <summary>
        /// Writes the position back for a tree in which the screen sits three levels above the
        /// panel node. The property grid is reloaded with the moved model instead of the spin boxes
        /// being set.
        /// </summary>
        private void YB_YBDesignCtrlPicture_Location_Changed_1(YBDesignCtrlPicture temp_ctrl_picture)
        {
            int x_offset = temp_ctrl_picture.YB_X;
            int y_offset = temp_ctrl_picture.YB_Y;

            TreeNode program_node = temp_ctrl_picture.YB_Picture_Node;
            YBProgram.YBPicture temp_picture = (YBProgram.YBPicture)program_node.Tag;

            TreeNode scene_node = program_node.Parent;
            
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(scene_node, temp_ctrl_picture, x_offset, y_offset);
            
            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)scene_node.Parent.Parent.Tag;
            double yb_zoom_times = yb_screen.soft_zoom_times;

            temp_picture.x = (ushort)(x_offset / yb_zoom_times);
            temp_picture.y = (ushort)(y_offset / yb_zoom_times);
            program_node.Tag = temp_picture;

            temp_ctrl_picture.YB_Picture_Node = program_node;

            YB_FmMain_PropertyGrid_Set_YBPictureProperty(temp_picture, new Size(yb_screen.soft_width, yb_screen.soft_height));

            g_yb_program_saved = false;
            YB_Update_Program_Changed(program_node);
        }
    }
}
