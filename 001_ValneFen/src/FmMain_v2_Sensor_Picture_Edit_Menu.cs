/*
 * Implements the tree context-menu actions for sensor panels and for picture and text panels:
 * copy, paste, rename and delete. A copy stores the panel's tree node on the panel, serializes the
 * sensor panel with BinaryFormatter into g_yb_clipboard_bytes and onto the clipboard, and a paste
 * accepts clipboard data only when it starts with those bytes. A pasted panel gets a fresh csGuid
 * and a new name, and it is added under the selected program or scene node or beside the selected
 * sibling panel. The handlers then keep the tree node, its Tag object, the design-surface control
 * and the program's panel list in step. Each completed edit clears g_yb_program_saved and calls
 * YB_Update_Program_Changed, and picture units that point at .txs or .txf files have those files
 * duplicated on paste and deleted on delete.
 */
namespace ValneFen
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using ValneFen.YBProgram;
    using YBLog;
    using YBUIDesignControl_v2;

    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Pastes the sensor panel from the clipboard into the program that the selection belongs
        /// to. The selected node is either a program node, whose parent holds the screen, or a
        /// sensor panel node, whose parent holds the program and whose grandparent holds the
        /// screen. When the clipboard holds no panel from this instance, the null result fails on
        /// first use and ends in the catch block, which only writes the log.
        /// </summary>
        private void FmMain_v2_Paster_SensorPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen tempscreen = null;
                string title = "";
                YBSensorPanel temp_sensorpanel = YB_FmMain_Get_YBSensorPanel_From_Clipboard();

                // Program-node case: the panel becomes a child of the selected node itself, so the
                // screen is one level up.
                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Tag);


                    // Nothing in the tree or the model has been changed yet, so an early return
                    // here leaves the program exactly as it was. Only the four listed types return
                    // on a false result; for any other type the paste goes on.
                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(
                        (YBProgram.YBProgram)(selectTreeNode.Tag), tempscreen.device_type,temp_sensorpanel.sensorPanelType );
                    if (!flag)
                    {
                        if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TemperaturePanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add HumidityPanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add NoisePanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add LightPanel !")));
                            return;
                        }

                    }

                    // z_order and the new name are both worked out against the program node that
                    // will receive the panel, before the node is added, so the panel's own node is
                    // not counted.
                    temp_sensorpanel.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode, temp_sensorpanel.name);
                    temp_sensorpanel.name = title;
                }
                // 粘贴到 区域

                else if (selectTreeNode.Tag is YBSensorPanel)
                {
                    // Sibling case: the selected panel's parent is the program, and the screen
                    // sits two levels up. The check, the count and the name below all use the
                    // parent, so both branches target the same program.
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Parent.Tag);

                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(
                        ((YBProgram.YBProgram)(selectTreeNode.Parent.Tag)), tempscreen.device_type, temp_sensorpanel.sensorPanelType);
                    if (!flag)
                    {
                        if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TemperaturePanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add HumidityPanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add NoisePanel !")));
                            return;
                        }
                        else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
                        {
                            MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add LightPanel !")));
                            return;
                        }

                    }
                    temp_sensorpanel.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode.Parent);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode.Parent, temp_sensorpanel.name);
                    temp_sensorpanel.name = title;
                }


                // The deserialized panel still carries the source panel's csGuid. A new one is
                // needed because the design control is looked up by csGuid further down, and with
                // the old value it would match the source panel's control.
                temp_sensorpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // The node comes out of deserialization together with the panel. It is therefore a
                // new TreeNode that is not in any tree, and it can be added below without moving
                // the source panel's node.
                TreeNode newnode = temp_sensorpanel.soft_sensorpanel_node;
                newnode.Text = temp_sensorpanel.name;
                newnode.Tag = temp_sensorpanel;

                // The image index is set for three types only; any other type keeps the index
                // stored on the deserialized node.
                if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                {
                    newnode.ImageIndex = 18;
                    newnode.SelectedImageIndex = 18;
                }
                else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
                {
                    newnode.ImageIndex = 19;
                    newnode.SelectedImageIndex = 19;
                }
                else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
                {
                    newnode.ImageIndex = 20;
                    newnode.SelectedImageIndex = 20;
                }


                // Adds the node to the same container that was validated above: the program node
                // itself, or the sibling's parent.
                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    selectTreeNode.Nodes.Add(newnode);
                }
                else if (selectTreeNode.Tag is YBSensorPanel)
                {
                    selectTreeNode.Parent.Nodes.Add(newnode);
                }
                temp_sensorpanel.soft_sensorpanel_node = newnode;
                // The design control is created here, so the csGuid lookup further down depends on
                // this call having run first.
                YB_FmMain_Add_SensorPanel(ref temp_sensorpanel, 0, tempscreen.soft_zoom_times);

                // Runs after the node is added because newnode.Parent is null until then.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(newnode.Parent, temp_sensorpanel);

                this.g_YB_Program_TreeView.SelectedNode = newnode;

                //设置设计界面
                YBDesignCtrlSensorPanel tempctrl = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(temp_sensorpanel.csGuid);
                tempctrl.Focus();

                // The design-surface z-order is updated first, then the move/resize helper is put
                // on the new control.
                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(tempctrl);

                // Re-sequences all panels under the program node now that it has one more child.
                YB_FmMain_Set_Customer_Panel_Seq(newnode.Parent);

                this.g_yb_program_saved = false;

                YB_Update_Program_Changed(newnode);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_v2_Paster_SensorPanel_Click", ex.Message);
            }

        }

        /// <summary>
        /// Records the current tree node on the panel before serializing it, so that a later paste
        /// gets back a node with this node's text, image and child nodes.
        /// </summary>
        private void FmMain_v2_Copy_SensorPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBSensorPanel temp_panel = (YBSensorPanel)selectTreeNode.Tag;
                temp_panel.soft_sensorpanel_node = selectTreeNode;
                YB_FmMain_Copy_YBSensorPanel_To_Clipboard(temp_panel);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_v2_Copy_SensorPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Renames a sensor panel through the FmRename dialog. The model name and the node text are
        /// only changed, and the program only marked unsaved, when the dialog returns OK.
        /// </summary>
        private void FmMain_v2_Rename_SensorPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBSensorPanel temp_board = (YBSensorPanel)selectTreeNode.Tag;
                FmRename tempfrm = new FmRename(temp_board.name);
                tempfrm.Owner = this;
                if (tempfrm.ShowDialog() == DialogResult.OK)
                {
                    temp_board.name = tempfrm.YB_Name;
                    selectTreeNode.Text = temp_board.name;
                    this.g_yb_program_saved = false;
                    YB_Update_Program_Changed(selectTreeNode);
                }

            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_v2_Rename_SensorPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected sensor panel. The program node is captured before Remove, because
        /// the node's Parent is null once it is out of the tree.
        /// </summary>
        private void FmMain_v2_Delete_SensorPanel_Click(object sender, EventArgs e)
        {
            try
            {


                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_program_node = selectTreeNode.Parent;
                YBProgram.YBProgram temp_program = (YBProgram.YBProgram)(temp_program_node.Tag);
                YBSensorPanel temp_sensorpanel = (YBSensorPanel)(selectTreeNode.Tag);

                // Removes the design-surface control first, while the panel's csGuid is still at
                // hand.
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_sensorpanel.csGuid);

                selectTreeNode.Remove();

                // After Remove the TreeView has moved the selection, possibly to null.
                selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;

                // Re-sequencing runs only when the new selection is a sibling panel under a
                // program. When the selection lands elsewhere, for example on the program node
                // itself, no re-sequencing happens here.
                if (selectTreeNode != null && selectTreeNode.Parent.Tag is YBProgram.YBProgram)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(selectTreeNode.Parent);
                }

                // The panel is dropped from the program's data after it has left the tree and the
                // design surface.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_program_node, temp_sensorpanel);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_program_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_v2_Delete_SensorPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// Serializes the panel and keeps the bytes in g_yb_clipboard_bytes, which
        /// YB_FmMain_Is_Own_Clipboard_Data later compares against. The clipboard is cleared and the
        /// same stream is then put on it twice: as Serializable data and as an audio stream. Paste
        /// reads back only the audio stream.
        /// </summary>
        private void YB_FmMain_Copy_YBSensorPanel_To_Clipboard(YBSensorPanel yb_sensorpanel)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();

            formatter.Serialize(ms, yb_sensorpanel);
            this.g_yb_clipboard_bytes = ms.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            Clipboard.SetAudio(ms);
        }

        /// <summary>
        /// Returns null when the clipboard holds no MemoryStream audio, when that stream does not
        /// start with this instance's last copied bytes, or when the data deserializes to something
        /// other than a YBSensorPanel.
        /// </summary>
        private YBSensorPanel YB_FmMain_Get_YBSensorPanel_From_Clipboard()
        {
            YBSensorPanel temp_sensorpanel = null;

            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter formatter = new BinaryFormatter();

                // With "as", a different serialized object, such as a YBPicture, yields null
                // instead of throwing here.
                temp_sensorpanel = formatter.Deserialize(ms) as YBSensorPanel;

            }
            return temp_sensorpanel;
        }

        /// <summary>
        /// 本进程最近一次放到剪切板中的面板数据
        /// </summary>
        private byte[] g_yb_clipboard_bytes = null;

        /// <summary>
        /// 判断剪切板数据是否为本进程放入的数据
        /// </summary>
        private bool YB_FmMain_Is_Own_Clipboard_Data(MemoryStream ms)
        {
            // A prefix match: the data is accepted when it is at least as long as the stored bytes
            // and each stored byte matches at the same position. For example, stored bytes of
            // length 3 match clipboard data of length 5 whose first three bytes are equal. Before
            // any copy the stored array is null, so the result is always false.
            byte[] data = ms.ToArray();
            if (g_yb_clipboard_bytes == null || data.Length < g_yb_clipboard_bytes.Length)
            {
                return false;
            }
            for (int i = 0; i < g_yb_clipboard_bytes.Length; i++)
            {
                if (data[i] != g_yb_clipboard_bytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes a picture or text panel that sits directly under a program node. Its .txs/.txf
        /// files are removed first, then its design control, its tree node and its entry in the
        /// program.
        /// </summary>
        private void FmMain_Delete_Picture_Click(object sender, EventArgs e)
        {
            try
            {


                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                // Captured before Remove, since the node has no parent afterwards.
                TreeNode temp_program_node = selectTreeNode.Parent;
                YBProgram.YBProgram temp_program = (YBProgram.YBProgram)(temp_program_node.Tag);
                YBPicture temp_picture = (YBPicture)(selectTreeNode.Tag);

                // If deleting a file throws, the catch below skips all the remaining removal
                // steps.
                YB_Delete_Txs_Txf_File(temp_picture);

                YB_FmMain_Delete_CustomerCtrl_Panel(temp_picture.csGuid);

                selectTreeNode.Remove();

                selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;

                if (selectTreeNode != null && selectTreeNode.Parent.Tag is YBProgram.YBProgram)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(selectTreeNode.Parent);
                }

                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_program_node, temp_picture);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_program_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Picture_Click", ex.Message);
            }
        }

        /// <summary>
        /// Variant of the delete for a panel inside a scene. The parent node holds the scene, the
        /// scene's parent node is the program, and the scene's preview is refreshed at the end.
        /// </summary>
        private void FmMain_Delete_Picture_Click_1(object sender, EventArgs e)
        {
            try
            {


                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_scene_node = selectTreeNode.Parent;
                YBScene temp_scene = (YBScene)(temp_scene_node.Tag);
                YBPicture temp_picture = (YBPicture)(selectTreeNode.Tag);

                YB_Delete_Txs_Txf_File(temp_picture);
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_picture.csGuid);

                selectTreeNode.Remove();

                selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;

                // Re-sequences only when the new selection is a sibling panel in a scene.
                if (selectTreeNode != null && selectTreeNode.Parent.Tag is YBScene)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(selectTreeNode.Parent);
                }

                // Passes the program node, which is the scene's parent, together with the scene,
                // so the panel is removed from that scene's data.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_scene_node.Parent, temp_scene, temp_picture);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_scene_node);

                // Runs last, so the preview is rebuilt from the scene after the panel has been
                // removed from its data.
                this.FmMain_Thread_Refresh_ScenePic(temp_scene.csGuid);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Picture_Click", ex.Message);
            }
        }

        /// <summary>
        /// Deletes each unit file whose extension is exactly ".txs" or ".txf"; other files are left
        /// in place. For example, units "a.txs" and "b.jpg" delete only a.txs. A null picture, null
        /// units or an empty file name is skipped. The comparison is case-sensitive, so ".TXS" is
        /// not deleted.
        /// </summary>
        private void YB_Delete_Txs_Txf_File(YBPicture picture)
        {
            if (picture == null) { return; }
            if (picture.pic_unit == null) { return; }

            string temp_full_name = "";
            string extension = "";
            for (int i = 0, l = picture.pic_unit.Length; i < l; i++)
            {
                temp_full_name = picture.pic_unit[i].file;
                if (string.IsNullOrEmpty(temp_full_name)) { continue; }
                FileInfo temp_fileinfo = new FileInfo(temp_full_name);
                extension = temp_fileinfo.Extension;
                if (extension == ".txs" || extension == ".txf")
                {
                    // FileInfo.Delete does nothing for a file that is not there; other I/O errors
                    // propagate to the caller's catch.
                    temp_fileinfo.Delete();
                }
            }
        }

        /// <summary>
        /// Renames a picture panel through FmRename, using soft_name for both the model and the
        /// node text; nothing changes unless the dialog returns OK.
        /// </summary>
        private void FmMain_Rename_Picture_Click(object sender, EventArgs e)
        {

            try
            {
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBPicture temp_board = (YBPicture)selectTreeNode.Tag;
                FmRename tempfrm = new FmRename(temp_board.soft_name);
                tempfrm.Owner = this;
                if (tempfrm.ShowDialog() == DialogResult.OK)
                {
                    temp_board.soft_name = tempfrm.YB_Name;
                    selectTreeNode.Text = temp_board.soft_name;
                    this.g_yb_program_saved = false;
                    YB_Update_Program_Changed(selectTreeNode);
                }

            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Picture_Click", ex.Message);
            }
        }

        /// <summary>
        /// Stores the selected node on the picture before copying it, so that the paste routines
        /// can reuse that node.
        /// </summary>
        private void FmMain_Copy_Picture_Click(object sender, EventArgs e)
        {
            try
            {

                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBPicture temp_picture = (YBPicture)selectTreeNode.Tag;
                temp_picture.soft_picture_node = selectTreeNode;
                YB_FmMain_Copy_YBPicture_To_Clipboard(temp_picture);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Picture_Click", ex.Message);
            }
        }

        /// <summary>
        /// Dispatches on the pasted object's type: 1 goes to the picture paste and 2 to the text
        /// paste. Any other value does nothing, and a null result ends in the catch.
        /// </summary>
        private void FmMain_Paster_Picture_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                YBPicture temp_picture = YB_FmMain_Get_YBPicture_From_Clipboard();

                if (temp_picture.type == 1) // 图片
                {
                    YB_FmMain_Paster_YBPicture(temp_picture);
                }
                else if (temp_picture.type == 2) // 文本
                {
                    YB_FmMain_Paster_YBTextPanel(temp_picture);
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Paster_YBTextPanel", ex.Message);
            }
        }

        /// <summary>
        /// Pastes a text panel into a program, either under the selected program node or beside the
        /// selected picture or text node. The flow matches the sensor-panel paste, with a
        /// text-panel check and a per-unit file copy added.
        /// </summary>
        private void YB_FmMain_Paster_YBTextPanel(YBPicture temp_picture)
        {
            try
            {
                YBScreen tempscreen = null;
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                string title = "";
                // The new csGuid is set before validation. A rejected paste therefore only changes
                // this deserialized object and leaves the tree untouched.
                temp_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Tag);


                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_TextPanel(
                        (YBProgram.YBProgram)(selectTreeNode.Tag), tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TextPanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }
                // 粘贴到 区域
                else if (selectTreeNode.Tag is YBPicture)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Parent.Tag);

                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_TextPanel(
                        ((YBProgram.YBProgram)(selectTreeNode.Parent.Tag)), tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TextPanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode.Parent);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode.Parent, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }

                // Each unit gets its own csGuid and its own copy of a .txs/.txf file. Deleting
                // either panel later removes only its own files, because the delete handlers
                // remove the unit files they point at.
                if (temp_picture.pic_unit != null)
                {
                    for (int i = 0, l = temp_picture.pic_unit.Length; i < l; i++)
                    {
                        temp_picture.pic_unit[i].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                        string old_file = temp_picture.pic_unit[i].file;
                        string new_file = this.YB_FmMain_Copy_Txs_Txf_File(old_file);
                        temp_picture.pic_unit[i].file = new_file;
                    }
                }

                TreeNode newnode = temp_picture.soft_picture_node;
                newnode.Text = temp_picture.soft_name;

                // A fixed image index is used for text panels whatever the source node had.
                newnode.ImageIndex = 14;
                newnode.SelectedImageIndex = 14;

                newnode.Tag = temp_picture;

                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    selectTreeNode.Nodes.Add(newnode);
                }
                else if (selectTreeNode.Tag is YBPicture)
                {
                    selectTreeNode.Parent.Nodes.Add(newnode);
                }
                temp_picture.soft_picture_node = newnode;
                // Must run after the Add above, which gives newnode a parent.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(newnode.Parent, temp_picture);

                this.g_YB_Program_TreeView.SelectedNode = newnode;

                // The design control is created here, so the csGuid lookup that follows depends on
                // this call.
                YB_FmMain_Add_Picture(temp_picture, tempscreen.soft_zoom_times);

                YBDesignCtrlPicture tempctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
                tempctrl.Focus();

                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(tempctrl);

                YB_FmMain_Set_Customer_Panel_Seq(newnode.Parent);

                // Calls the file-list click handler directly with null arguments, so the file list
                // follows the newly selected node.
                this.g_YB_FileList_Picture_ListBox_Click(null, null);

                this.g_yb_program_saved = false;

                YB_Update_Program_Changed(newnode);



            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Paster_YBTextPanel", ex.Message);
            }

        }

        /// <summary>
        /// Scene version of the text-panel paste. A selected scene node sits under the program,
        /// with the screen two levels up; a selected sibling panel adds one more level. The check
        /// is made against the scene, and the scene preview is refreshed at the end.
        /// </summary>
        private void YB_FmMain_Paster_YBTextPanel_1(YBPicture temp_picture)
        {
            try
            {
                YBScreen tempscreen = null;
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                string title = "";
                temp_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                if (selectTreeNode.Tag is YBScene)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Parent.Tag);


                    // Nothing has been added yet, so returning on a false result leaves the tree
                    // and the scene unchanged.
                    bool flag = YBLedFormPubMethod.YB_Check_Scene_Add_TextPanel(
                        (YBScene)(selectTreeNode.Tag), tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TextPanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }
                // 粘贴到 区域
                else if (selectTreeNode.Tag is YBPicture)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Parent.Parent.Tag);

                    bool flag = YBLedFormPubMethod.YB_Check_Scene_Add_TextPanel(
                        ((YBScene)(selectTreeNode.Parent.Tag)), tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add TextPanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode.Parent);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode.Parent, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }

                if (temp_picture.pic_unit != null)
                {
                    for (int i = 0, l = temp_picture.pic_unit.Length; i < l; i++)
                    {
                        temp_picture.pic_unit[i].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                        string old_file = temp_picture.pic_unit[i].file;
                        string new_file = this.YB_FmMain_Copy_Txs_Txf_File(old_file);
                        temp_picture.pic_unit[i].file = new_file;
                    }
                }

                TreeNode newnode = temp_picture.soft_picture_node;
                newnode.Text = temp_picture.soft_name;

                newnode.ImageIndex = 14;
                newnode.SelectedImageIndex = 14;

                newnode.Tag = temp_picture;

                if (selectTreeNode.Tag is YBScene)
                {
                    selectTreeNode.Nodes.Add(newnode);
                }
                else if (selectTreeNode.Tag is YBPicture)
                {
                    selectTreeNode.Parent.Nodes.Add(newnode);
                }
                temp_picture.soft_picture_node = newnode;
                // The program node is the scene's parent; passing it together with the scene
                // records the panel in that scene's data.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(newnode.Parent.Parent, (YBScene)newnode.Parent.Tag, temp_picture);

                this.g_YB_Program_TreeView.SelectedNode = newnode;

                YB_FmMain_Add_Picture(temp_picture, tempscreen.soft_zoom_times);

                YBDesignCtrlPicture tempctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
                tempctrl.Focus();

                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(tempctrl);

                YB_FmMain_Set_Customer_Panel_Seq(newnode.Parent);

                this.g_YB_FileList_Picture_ListBox_Click(null, null);

                this.g_yb_program_saved = false;

                YB_Update_Program_Changed(newnode);

                // Reads the scene from the new node's parent so that its preview is rebuilt after
                // all the other updates.
                YBScene tempscene = (YBScene)newnode.Parent.Tag;
                this.FmMain_Thread_Refresh_ScenePic(tempscene.csGuid);

            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Paster_YBTextPanel", ex.Message);
            }


        }

        /// <summary>
        /// Returns the path a pasted unit should use. An empty name returns empty, and a file of
        /// another extension returns the same path, so that file is shared. A null name throws when
        /// the FileInfo is created.
        /// </summary>
        private string YB_FmMain_Copy_Txs_Txf_File(string file)
        {
            string full_name = "";
            if (file == "")
            {
                return "";
            }
            FileInfo temp_fileinfo = new FileInfo(file);
            string extension = temp_fileinfo.Extension;
            // A text file deleted since the copy (with its area) is not copied; the unit keeps
            // its name.
            if ((extension == ".txs" || extension == ".txf") && temp_fileinfo.Exists)
            {
                full_name = this.YB_Get_Copy_Txs_Txf_FullName(file);
                // File.Copy does not overwrite, and the target name was chosen to be one that does
                // not yet exist.
                File.Copy(file, full_name);
            }
            else
            {
                full_name = file;
            }

            return full_name;


        }

        /// <summary>
        /// Inserts "_1" before the extension and repeats while the name is already taken. For
        /// example, "news.txs" gives "news_1.txs", and when that file exists the next call gives
        /// "news_1_1.txs". Every occurrence of ".txs" or ".txf" in the file name is replaced, the
        /// folder stays the same, and an empty input or any other extension returns an empty
        /// string.
        /// </summary>
        private string YB_Get_Copy_Txs_Txf_FullName(string fullname)
        {
            string new_fullname = "";
            string filename = "";
            if (fullname == "")
            {
                return "";
            }


            FileInfo temp_fileinfo = new FileInfo(fullname);
            filename = temp_fileinfo.Name;
            string extension = temp_fileinfo.Extension;
            if (extension == ".txs")
            {
                filename = filename.Replace(".txs", "_1.txs");
                new_fullname = System.IO.Path.Combine(temp_fileinfo.DirectoryName, filename);
                if (File.Exists(new_fullname))
                {
                    // Each recursion adds another "_1", so the loop ends at the first free name.
                    new_fullname = this.YB_Get_Copy_Txs_Txf_FullName(new_fullname);
                }
            }
            else if (extension == ".txf")
            {
                filename = filename.Replace(".txf", "_1.txf");
                new_fullname = System.IO.Path.Combine(temp_fileinfo.DirectoryName, filename);
                if (File.Exists(new_fullname))
                {
                    new_fullname = this.YB_Get_Copy_Txs_Txf_FullName(new_fullname);
                }
            }

            return new_fullname;
        }

        /// <summary>
        /// Picture-panel paste into a program: either under the selected program node or beside the
        /// selected picture node. The flow matches the text paste but uses the picture-panel check
        /// and its own image index.
        /// </summary>
        private void YB_FmMain_Paster_YBPicture(YBPicture temp_picture)
        {
            try
            {
                YBScreen tempscreen = null;
                TreeNode selectTreeNode = this.g_YB_Program_TreeView.SelectedNode;
                string title = "";
                temp_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Tag);


                    // Validation runs before any tree change, so a rejected paste returns with the
                    // program untouched.
                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_PicturePanel(
                        (YBProgram.YBProgram)(selectTreeNode.Tag),tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add PicturePanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }
                // 粘贴到 区域
                else if (selectTreeNode.Tag is YBPicture)
                {
                    tempscreen = (YBScreen)(selectTreeNode.Parent.Parent.Tag);

                    bool flag = YBLedFormPubMethod.YB_Check_Program_Add_PicturePanel(
                        ((YBProgram.YBProgram)(selectTreeNode.Parent.Tag)), tempscreen.device_type);
                    if (!flag)
                    {
                        MessageBox.Show((ValneFen.GobalData.allcatalog.GetString("Can't Add PicturePanel")));
                        return;
                    }

                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selectTreeNode.Parent);
                    title = YB_FmMain_Get_Copy_Panel_Name(selectTreeNode.Parent, temp_picture.soft_name);
                    temp_picture.soft_name = title;
                }

                // Units get fresh csGuids, and only .txs/.txf files are duplicated; other files
                // stay shared with the source panel.
                if (temp_picture.pic_unit != null)
                {
                    for (int i = 0, l = temp_picture.pic_unit.Length; i < l; i++)
                    {
                        temp_picture.pic_unit[i].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                        string old_file = temp_picture.pic_unit[i].file;
                        string new_file = this.YB_FmMain_Copy_Txs_Txf_File(old_file);
                        temp_picture.pic_unit[i].file = new_file;
                    }
                }

                TreeNode newnode = temp_picture.soft_picture_node;
                newnode.Text = temp_picture.soft_name;
                newnode.Tag = temp_picture;
                newnode.ImageIndex = 8;
                newnode.SelectedImageIndex = 8;

                if (selectTreeNode.Tag is YBProgram.YBProgram)
                {
                    selectTreeNode.Nodes.Add(newnode);
                }
                else if (selectTreeNode.Tag is YBPicture)
                {
                    selectTreeNode.Parent.Nodes.Add(newnode);
                }
                // Called after the node is in the tree so that newnode.Parent is the receiving
                // program node.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(newnode.Parent, temp_picture);

                this.g_YB_Program_TreeView.SelectedNode = newnode;
                // The control is created here and then looked up below by the fresh csGuid.
                YB_FmMain_Add_Picture(temp_picture, tempscreen.soft_zoom_times);

                YBDesignCtrlPicture tempctrl = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
                tempctrl.Focus();

                YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(tempctrl);

                // Re-sequences the panels under the receiving program after the new one has been
                // added.
                YB_FmMain_Set_Customer_Panel_Seq(newnode.Parent);

                this.g_YB_FileList_Picture_ListBox_Click(null, null);

                this.g_yb_program_saved = false;

                YB_Update_Program_Changed(newnode);



            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Paster_YBPicture", ex.Message);
            }


        }
    }
}
