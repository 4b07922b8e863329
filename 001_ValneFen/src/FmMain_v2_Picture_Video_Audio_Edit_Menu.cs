/*
 * Copies, pastes, deletes and renames picture, video, audio and clock panels in the program tree,
 * and keeps three things in step: the tree nodes, the program model objects in the node Tags, and
 * the design controls on the work area. Every handler starts from
 * g_YB_Program_TreeView.SelectedNode. The plain handlers work on screen > program > panel trees,
 * and the "_1" handlers work on screen > program > scene > panel trees. Copy serializes the panel
 * with BinaryFormatter onto the clipboard and records the source node in the panel. Paste
 * deserializes it, gives it fresh csGuids and a "-…(n)" name, attaches the node and then updates
 * the model. Each change sets g_yb_program_saved to false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using YBUIDesignControl_v2;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using XPTable.Models;
using YQLedNetServerLib;
using YBLedShowCommCSharp;
namespace ValneFen
{
    public partial class FmMain_v2 : Form, System.Windows.Forms.IMessageFilter   
    {
        /// <summary>
        /// Pastes a picture panel that the caller has already taken from the clipboard into the
        /// selected scene, or into the parent scene of the selected picture panel. The tree path is
        /// screen &gt; program &gt; scene &gt; picture, so the screen sits two levels above a scene
        /// node and three levels above a picture node. The steps run in a fixed order: rename and
        /// renumber, re-point the unit files, attach the tree node, update the program model, then
        /// create and focus the design control and refresh the scene preview.
        /// </summary>
        private void YB_FmMain_Paster_YBPicture_1(ValneFen.YBProgram.YBPicture temp_picture)
        {
            try
            {

                // Stays null if the selected node is neither a scene nor a picture; the later read
                // of soft_zoom_times then throws into the catch below.
                ValneFen.YBProgram.YBScreen temp_yb_screen = null;
                TreeNode selected_node = this.g_YB_Program_TreeView.SelectedNode;
                string temp_copy_panel_name = "";
                // A fresh csGuid is needed because the design control lookup further down goes by
                // csGuid, and the copy would otherwise share the original panel's id.
                temp_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();//后加
                //对复制的节点名
                if (selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)selected_node.Parent.Parent.Tag;
                    // The device type of the owning screen decides whether the scene may take
                    // another picture panel; on refusal the user is told and nothing has been
                    // changed yet except the csGuid.
                    bool isCan = YBLedFormPubMethod.YB_Check_Scene_Add_PicturePanel((ValneFen.YBProgram.YBScene)selected_node.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add PicturePanel"));
                        return;
                    }
                    // z_order is taken from the panel count under the scene before the new node is
                    // added, so with 3 existing panels the pasted one gets 3 and stacks after
                    // them.
                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selected_node);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(selected_node, temp_picture.soft_name);
                    temp_picture.soft_name = temp_copy_panel_name;
                }
                else if (selected_node.Tag is ValneFen.YBProgram.YBPicture)
                {
                    // The selected node is a sibling picture panel here, so every lookup moves up
                    // one more level than in the scene branch: the scene is Parent and the screen
                    // is Parent.Parent.Parent.
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)selected_node.Parent.Parent.Parent.Tag;
                    bool isCan = YBLedFormPubMethod.YB_Check_Scene_Add_PicturePanel((ValneFen.YBProgram.YBScene)selected_node.Parent.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add PicturePanel"));
                        return;
                    }
                    temp_picture.z_order = YB_FmMain_Get_Panel_Count(selected_node.Parent);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(selected_node.Parent, temp_picture.soft_name);
                    temp_picture.soft_name = temp_copy_panel_name;
                }
                //对复制的图片文件名进行处理
                if (temp_picture.pic_unit != null)
                {
                    // Each picture unit gets its own new csGuid, and its file path is replaced by
                    // whatever YB_FmMain_Copy_Txs_Txf_File returns for the old path, so the pasted
                    // panel no longer points at the source panel's file names.
                    int temp_pic_unit_count = temp_picture.pic_unit.Length;
                    for (int i = 0; i < temp_pic_unit_count; i++)
                    {
                        temp_picture.pic_unit[i].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();//后加
                        string temp_pic_full_file_name = temp_picture.pic_unit[i].file;
                        string temp_pic_relative_file_name = YB_FmMain_Copy_Txs_Txf_File(temp_pic_full_file_name);
                        temp_picture.pic_unit[i].file = temp_pic_relative_file_name;
                    }//for (int i = 0; i < temp_pic_unit_count; i++)
                }//if (temp_picture.pic_unit != null)
                //更新图片区节点的Tag属性
                TreeNode temp_pic_node = temp_picture.soft_picture_node;
                // The node reused here is the one the copy step stored in soft_picture_node; it is
                // relabeled with the new name, gets this picture as its Tag and takes the picture
                // icon index.
                temp_pic_node.Text = temp_picture.soft_name;
                temp_pic_node.Tag = temp_picture;
                temp_pic_node.ImageIndex = 8;
                temp_pic_node.SelectedImageIndex = 8;
                //往父节点赋值
                if (selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    // The node must be in the tree before the model update below, because that
                    // call finds the scene and program through temp_pic_node.Parent, which is null
                    // until Add.
                    selected_node.Nodes.Add(temp_pic_node);
                }
                else if (selected_node.Tag is ValneFen.YBProgram.YBPicture)//节点是图片区
                {
                    selected_node.Parent.Nodes.Add(temp_pic_node);
                }
                // Parent.Parent is the program node; the scene model and the picture are passed so
                // the program Tag records the new panel under that scene.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_pic_node.Parent.Parent, (ValneFen.YBProgram.YBScene)temp_pic_node.Parent.Tag, temp_picture);
                this.g_YB_Program_TreeView.SelectedNode = temp_pic_node;//选中图片区节点
                // The design control is created here and found again on the next line by the new
                // csGuid, so this call must come before the lookup.
                YB_FmMain_Add_Picture(temp_picture, temp_yb_screen.soft_zoom_times);//添加图片区
                YBDesignCtrlPicture temp_design_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
                temp_design_ctrl_pic.Focus();
                // The current design form reorders its controls first, and then the move control
                // focuses the new panel.
                this.YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_design_ctrl_pic);
                // Renumbers the panel sequence for all panels under the scene, now including the
                // pasted one.
                this.YB_FmMain_Set_Customer_Panel_Seq(temp_pic_node.Parent);
                // The picture file-list click handler is called directly with null sender and
                // args, so that handler must not depend on either.
                this.g_YB_FileList_Picture_ListBox_Click(null, null);
                // Marking the program unsaved before YB_Update_Program_Changed lets the later save
                // logic see the paste.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(temp_pic_node);
                //预览刷新
                ValneFen.YBProgram.YBScene temp_yb_scene = (ValneFen.YBProgram.YBScene)temp_pic_node.Parent.Tag;
                FmMain_Thread_Refresh_ScenePic(temp_yb_scene.csGuid);
            }
            catch (Exception ex)
            {
                // An exception only gets logged; nothing done before it is undone, so a failure
                // after the Add leaves the node in the tree without its design control.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Paster_YBPicture", ex.Message);
            }
        }//private void YB_FmMain_Paster_YBPicture_1(ValneFen.YBProgram.YBPicture temp_picture)
        /// <summary>
        /// Builds the name for a pasted panel: the source name, "-", the catalog's Backup text and
        /// "(n)", where n is 1 plus the number of sibling names that already look like copies of
        /// the source. For example, with source "Pic" and siblings "Pic", "Pic-B(1)" and "Pic-B(2)"
        /// (B being the Backup text), the two dashed names match, n becomes 3 and the result is
        /// "Pic-B(3)".
        /// </summary>
        private string YB_FmMain_Get_Copy_Panel_Name(TreeNode yb_scene_node, string yb_src_picname)
        {
            // Stays empty if an exception is thrown before the final concatenation, so callers
            // then get "" as the panel name.
            string yb_path = "";
            // Starts at 1 so that the first copy of a name is numbered (1) even when no earlier
            // copies exist; a null scene node skips the scan and also gives (1).
            int yb_temp_copy_seq = 1;
            try
            {
                if (yb_scene_node != null)
                {
                    string yb_temp_panel_name = "";
                    int yb_temp_seq = -1;
                    int temp_panel_count = yb_scene_node.Nodes.Count;
                    // Only the direct children of the given node are scanned, so copies under
                    // other scenes or programs do not raise the number.
                    for (int i = 0; i < temp_panel_count; i++)
                    {
                        //取后缀(\d)序数
                        yb_temp_panel_name = yb_scene_node.Nodes[i].Text;
                        //取文件是否包含“-“备份”
                        if (yb_temp_panel_name.IndexOf("-") > 0)
                        {
                            // A name is only examined if it holds a dash after its first
                            // character; IndexOf returning 0 (a leading dash) or -1 skips the
                            // name.
                            string[] temp_str = yb_temp_panel_name.Split('-');
                            if (temp_str.Length > 2)//包含--一般是最后一个做为后缀的序数
                            {
                                // With three or more parts, everything before the last dash is
                                // compared with the source. For source "Pic-B(1)" and sibling
                                // "Pic-B(1)-B(1)", the split gives 3 parts and the prefix
                                // "Pic-B(1)" matches, which counts copies of a copy.
                                yb_temp_seq = yb_temp_panel_name.LastIndexOf('-');
                                if (yb_temp_panel_name.Substring(0, yb_temp_seq) == yb_src_picname)
                                {
                                    yb_temp_copy_seq++;
                                }
                            }
                            else
                            {
                                // With exactly one dash, only the part before it is compared. For
                                // sibling "Pic-B(1)", "Pic" matches source "Pic", but a source
                                // that itself contains one dash never matches here.
                                if (temp_str[0] == yb_src_picname)
                                {
                                    yb_temp_copy_seq++;
                                }
                            }
                        }
                    }//for
                }//if
                // The Backup text comes from the localization catalog, so the visible suffix
                // follows the UI language while the "-" and "(n)" framing is fixed.
                yb_path = yb_src_picname + "-" + GobalData.allcatalog.GetString("Backup") + "(" + yb_temp_copy_seq.ToString() + ")";
            }//try
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Get_Copy_PictureName", ex.Message);
            }
            return yb_path;
        }//private string YB_FmMain_Get_Copy_Panel_Name(TreeNode yb_scene_node, string yb_src_picname)
        /// <summary>
        /// Puts a picture panel on the clipboard as a BinaryFormatter stream, placing the same
        /// MemoryStream under both the Serializable format and the audio format.
        /// YB_FmMain_Get_YBPicture_From_Clipboard reads it back through the audio format.
        /// </summary>
        private void YB_FmMain_Copy_YBPicture_To_Clipboard(ValneFen.YBProgram.YBPicture yb_picture)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, yb_picture);
            // The serialized bytes are also kept in g_yb_clipboard_bytes, which the paste side
            // hands to YB_FmMain_Is_Own_Clipboard_Data together with the stream it gets back.
            g_yb_clipboard_bytes = ms.ToArray();
            // Clearing first removes any earlier clipboard formats, so stale data of another kind
            // is not left next to this panel.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            Clipboard.SetAudio(ms);
        }
        /// <summary>
        /// Returns the picture panel from the clipboard, or null when there is no audio stream,
        /// when YB_FmMain_Is_Own_Clipboard_Data rejects it, or when the stream holds another panel
        /// type.
        /// </summary>
        private ValneFen.YBProgram.YBPicture YB_FmMain_Get_YBPicture_From_Clipboard()
        {
            ValneFen.YBProgram.YBPicture yb_picture = null;
            // The "as" cast gives null for any audio stream that is not a MemoryStream, and that
            // short-circuits the check below.
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter bf = new BinaryFormatter();
                // The "as" cast turns a video or audio panel copied earlier into null rather than
                // throwing, so a mismatched paste returns null to the caller.
                yb_picture = bf.Deserialize(ms) as ValneFen.YBProgram.YBPicture;
            }
            return yb_picture;
        }
        /// <summary>
        /// Deletes a video panel that sits directly under a program node (screen &gt; program &gt;
        /// video). It removes the design control, then the tree node, then the panel from the
        /// program model.
        /// </summary>
        private void FmMain_Delete_Video_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                // The cast also checks the layout: if the parent is not a program node it throws
                // here, before anything is removed.
                ValneFen.YBProgram.YBProgram temp_parent_program = (ValneFen.YBProgram.YBProgram)(temp_parent_treenode.Tag);
                ValneFen.YBProgram.YBVideo temp_ybvideo = (ValneFen.YBProgram.YBVideo)(temp_delete_treenode.Tag);
                // The design control is removed by csGuid before the tree node goes, while the
                // panel object is still at hand from the Tag.
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_ybvideo.csGuid);//从工作区删除
                temp_delete_treenode.Remove();//从树形控件删除该节点
                // Removing the node moves the TreeView selection, so the selection is read again;
                // panels are renumbered only when the newly selected node is a panel inside a
                // program.
                temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                if (temp_delete_treenode != null)
                {
                    if (temp_delete_treenode.Parent.Tag is ValneFen.YBProgram.YBProgram)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(temp_delete_treenode.Parent);
                    }
                }
                // temp_parent_treenode was captured before Remove, because the removed node's
                // Parent is null afterwards and the program node could not be found from it.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode, temp_ybvideo);//删除视频区
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Video_Click", ex.Message);
            }
        }//private void FmMain_Delete_Video_Click(object sender, EventArgs e)       
        /// <summary>
        /// Scene-level variant of the video delete, for screen &gt; program &gt; scene &gt; video
        /// trees. The model update receives the program node and the scene, and the scene preview
        /// is refreshed at the end.
        /// </summary>
        private void FmMain_Delete_Video_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                // Throws if the parent is not a scene node, which leaves the tree and the work
                // area untouched.
                ValneFen.YBProgram.YBScene temp_parent_scene = (ValneFen.YBProgram.YBScene)temp_parent_treenode.Tag;
                ValneFen.YBProgram.YBVideo temp_ybvideo = (ValneFen.YBProgram.YBVideo)(temp_delete_treenode.Tag);
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_ybvideo.csGuid);//从工作区删除
                temp_delete_treenode.Remove();//从树形控件删除该节点
                temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                if (temp_delete_treenode != null)
                {
                    // Renumbering runs only when the selection after removal is a panel inside a
                    // scene; if the scene itself becomes selected, its Parent is a program and
                    // this step is skipped.
                    if (temp_delete_treenode.Parent.Tag is ValneFen.YBProgram.YBScene)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(temp_delete_treenode.Parent);
                    }
                }
                // The program node is the grandparent of the deleted panel, and the scene model
                // tells it which scene's panel list to change.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode.Parent, temp_parent_scene, temp_ybvideo);//删除视频区
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
                // The preview refresh is keyed by the scene's csGuid, so it runs after the model
                // no longer holds the video.
                FmMain_Thread_Refresh_ScenePic(temp_parent_scene.csGuid);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Video_Click", ex.Message);
            }
        }//private void FmMain_Delete_Video_Click_1(object sender, EventArgs e)

        /// <summary>
        /// Renames the selected video panel through the FmRename dialog; the model name, the node
        /// text and the unsaved flag change only when the dialog returns OK.
        /// </summary>
        private void FmMain_Rename_Video_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBVideo temp_yb_video = (ValneFen.YBProgram.YBVideo)temp_selected_node.Tag;
                FmRename temp_frm_rename = new FmRename(temp_yb_video.soft_name);
                // Setting Owner keeps the dialog tied to this main form while it is shown modally.
                temp_frm_rename.Owner = this;
                if (temp_frm_rename.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    temp_yb_video.soft_name = temp_frm_rename.YB_Name;
                    temp_selected_node.Text = temp_yb_video.soft_name;
                    this.g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_selected_node);
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Video_Click", ex.Message);
            }
        }//private void FmMain_Rename_Video_Click(object sender, EventArgs e)

        /// <summary>
        /// Copies the selected video panel. The paste handlers depend on soft_video_node being set
        /// before serialization, because they reuse that node as the pasted tree node.
        /// </summary>
        private void FmMain_Copy_Video_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBVideo temp_yb_video = (ValneFen.YBProgram.YBVideo)temp_selected_node.Tag;
                temp_yb_video.soft_video_node = temp_selected_node;//设置该视频区节点，用于粘贴
                YB_FmMain_Copy_YBVideo_To_Clipboard(temp_yb_video);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Video_Click", ex.Message);
            }
        }//private void FmMain_Copy_Video_Click(object sender, EventArgs e)
        /// <summary>
        /// Pastes a video panel under the selected program, or under the program of the selected
        /// video panel, for screen &gt; program &gt; video trees. Each video unit gets a new csGuid
        /// and its preview thumbnail is duplicated under that id before the node and design control
        /// are added.
        /// </summary>
        private void FmMain_Paster_Video_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBScreen temp_yb_screen = null;
                string temp_copy_panel_name = "";
                // A null result (nothing usable on the clipboard, or another panel type) makes the
                // csGuid assignment below throw, and the catch then only logs it.
                ValneFen.YBProgram.YBVideo temp_yb_video = YB_FmMain_Get_YBVideo_From_Clipboard();
                string yb_video_thumbnail_picture_src_pathname = ""; //视频文件缩略图所在路径及名称---源
                string yb_video_thumbnail_picture_dst_pathname = "";//视频文件缩略图所在路径及名称---目标
                // Thumbnail names are "{csGuid}.bmp" in the project preview folder, so the format
                // placeholder is filled with a unit's csGuid.
                string yb_video_picture_pathname = this.g_yb_appsoft_project_preview_pic_path+"\\{0}.bmp";
                temp_yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                //重新计算新节目(Program)的序号
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBProgram)//节点是节目
                {
                    // In a program-level tree the screen is the program node's direct parent.
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)temp_selected_node.Parent.Tag;
                    bool isCan = YBLedFormPubMethod.YB_Check_Program_Add_VideoPanel((ValneFen.YBProgram.YBProgram)temp_selected_node.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add VideoPanel"));
                        return;
                    }
                    // As with pictures, z_order is the panel count before the paste, so the new
                    // video stacks on top.
                    temp_yb_video.z_order = YB_FmMain_Get_Panel_Count(temp_selected_node);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node, temp_yb_video.soft_name);
                    temp_yb_video.soft_name = temp_copy_panel_name;
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBVideo)//节点是区域
                {
                    // The selected node is a sibling video panel, so the program is its Parent and
                    // the screen is Parent.Parent.
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)temp_selected_node.Parent.Parent.Tag;
                    bool isCan = YBLedFormPubMethod.YB_Check_Program_Add_VideoPanel((ValneFen.YBProgram.YBProgram)temp_selected_node.Parent.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add VideoPanel"));
                        return;
                    }
                    temp_yb_video.z_order = YB_FmMain_Get_Panel_Count(temp_selected_node.Parent);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node.Parent, temp_yb_video.soft_name);
                    temp_yb_video.soft_name = temp_copy_panel_name;
                }
                //为视频区(Video)中视频文件(video_unit)重新生成csGuid并复制缩略图
                string yb_src_video_name = "";
                string yb_dst_video_name = "";
                if (temp_yb_video.video_unit != null)
                {
                    int temp_item_count = temp_yb_video.video_unit.Length;
                    for (int i = 0; i < temp_item_count; i++)
                    {
                        // Example: a unit with csGuid G1 gets new id G2, and "<preview
                        // path>\G1.bmp" is copied to "<preview path>\G2.bmp", so the pasted unit
                        // keeps a thumbnail that is separate from the source unit's file.
                        yb_src_video_name = temp_yb_video.video_unit[i].csGuid;
                        yb_dst_video_name = YBLedFormPubMethod.YB_Create_New_Guid();
                        temp_yb_video.video_unit[i].csGuid = yb_dst_video_name; ;//后加
                        yb_video_thumbnail_picture_src_pathname = string.Format(yb_video_picture_pathname, yb_src_video_name);
                        yb_video_thumbnail_picture_dst_pathname = string.Format(yb_video_picture_pathname, yb_dst_video_name);
                        // A missing source thumbnail is skipped; the unit still gets its new
                        // csGuid.
                        if(File.Exists(yb_video_thumbnail_picture_src_pathname))
                        {
                            // File.Copy without the overwrite flag throws if the target already
                            // exists, which would end the paste in the catch.
                            File.Copy(yb_video_thumbnail_picture_src_pathname, yb_video_thumbnail_picture_dst_pathname);
                        }
                    }//for (int i = 0; i < temp_item_count; i++)
                }//if (temp_yb_video.video_unit != null)

                //更新视频显示区Tag属性
                TreeNode temp_video_node = temp_yb_video.soft_video_node;
                // The node recorded by FmMain_Copy_Video_Click is reused as the pasted node,
                // relabeled and given the video icon index.
                temp_video_node.Text = temp_yb_video.soft_name;
                temp_video_node.Tag = temp_yb_video;
                temp_video_node.ImageIndex = 9;
                temp_video_node.SelectedImageIndex = 9;
                //往父节点赋值
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBProgram)//节点是节目
                {
                    // The node is attached before the model update on the next line, which reads
                    // temp_video_node.Parent.
                    temp_selected_node.Nodes.Add(temp_video_node);
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBVideo)//节点是区域
                {
                    temp_selected_node.Parent.Nodes.Add(temp_video_node);
                }
                // At program level the node's Parent is the program node itself, so only that node
                // and the video are passed.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_video_node.Parent, temp_yb_video);
                this.g_YB_Program_TreeView.SelectedNode = temp_video_node;//选中视频显示区节点
                YB_FmMain_Add_Video(temp_yb_video, temp_yb_screen.soft_zoom_times);//添加视频
                // The design control created by YB_FmMain_Add_Video is found by the new csGuid, so
                // the lookup must follow that call.
                YBDesignCtrlVideo temp_design_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(temp_yb_video.csGuid);
                // The control's label is hidden when the panel holds at least one video unit and
                // shown when it holds none or the array is null.
                if (temp_yb_video.video_unit != null && temp_yb_video.video_unit.Length > 0)
                {
                    temp_design_ctrl_video.Lable_Visable = false;
                }
                else
                {
                    temp_design_ctrl_video.Lable_Visable = true;
                }
                temp_design_ctrl_video.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_design_ctrl_video);
                this.YB_FmMain_Set_Customer_Panel_Seq(temp_video_node.Parent);
                // The video file-list click handler is invoked directly with null arguments to
                // follow the newly selected panel.
                this.g_YB_FileList_Video_ListBox_Click(null, null);
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(temp_video_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Video_Click", ex.Message);
            }
        }//private void FmMain_Paster_Video_Click(object sender, EventArgs e)       
        /// <summary>
        /// Scene-level variant of the video paste, for screen &gt; program &gt; scene &gt; video
        /// trees. Device checks go through the scene, the model update gets the program node plus
        /// the scene, and the scene preview is refreshed at the end.
        /// </summary>
        private void FmMain_Paster_Video_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBScreen temp_yb_screen = null;
                string temp_copy_panel_name = "";
                ValneFen.YBProgram.YBVideo temp_yb_video = YB_FmMain_Get_YBVideo_From_Clipboard();
                string yb_video_thumbnail_picture_src_pathname = ""; //视频文件缩略图所在路径及名称---源
                string yb_video_thumbnail_picture_dst_pathname = "";//视频文件缩略图所在路径及名称---目标
                string yb_video_picture_pathname = this.g_yb_appsoft_project_preview_pic_path + "\\{0}.bmp";
                temp_yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                //重新计算新场景(Scene)的序号
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    // For a scene node the screen is two levels up, because the program sits
                    // between them.
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)temp_selected_node.Parent.Parent.Tag;
                    bool isCan = YBLedFormPubMethod.YB_Check_Scene_Add_VideoPanel((ValneFen.YBProgram.YBScene)temp_selected_node.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add VideoPanel"));
                        return;
                    }
                    temp_yb_video.z_order = YB_FmMain_Get_Panel_Count(temp_selected_node);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node, temp_yb_video.soft_name);
                    temp_yb_video.soft_name = temp_copy_panel_name;
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBVideo)//节点是视频区
                {
                    // The selected node is a video panel in a scene, so the scene is Parent and
                    // the screen is three levels up.
                    temp_yb_screen = (ValneFen.YBProgram.YBScreen)temp_selected_node.Parent.Parent.Parent.Tag;
                    bool isCan = YBLedFormPubMethod.YB_Check_Scene_Add_VideoPanel((ValneFen.YBProgram.YBScene)temp_selected_node.Parent.Tag, temp_yb_screen.device_type);
                    if (!isCan)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add VideoPanel"));
                        return;
                    }
                    temp_yb_video.z_order = YB_FmMain_Get_Panel_Count(temp_selected_node.Parent);
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node.Parent, temp_yb_video.soft_name);
                    temp_yb_video.soft_name = temp_copy_panel_name;
                }
                //为视频区(Video)中视频文件(video_unit)重新生成csGuid并复制缩略图
                string yb_src_video_name = "";
                string yb_dst_video_name = "";
                if (temp_yb_video.video_unit != null)
                {
                    int temp_item_count = temp_yb_video.video_unit.Length;
                    for (int i = 0; i < temp_item_count; i++)
                    {
                        // Same thumbnail duplication as in the program-level paste: each unit's
                        // old csGuid names the source bitmap and its new csGuid names the copy.
                        yb_src_video_name = temp_yb_video.video_unit[i].csGuid;
                        yb_dst_video_name = YBLedFormPubMethod.YB_Create_New_Guid();
                        temp_yb_video.video_unit[i].csGuid = yb_dst_video_name; ;//后加
                        yb_video_thumbnail_picture_src_pathname = string.Format(yb_video_picture_pathname, yb_src_video_name);
                        yb_video_thumbnail_picture_dst_pathname = string.Format(yb_video_picture_pathname, yb_dst_video_name);
                        if(File.Exists(yb_video_thumbnail_picture_src_pathname))
                        {
                            File.Copy(yb_video_thumbnail_picture_src_pathname, yb_video_thumbnail_picture_dst_pathname);
                        }
                    }//for (int i = 0; i < temp_item_count; i++)
                }//if (temp_yb_video.video_unit != null)

                //更新视频区节点的Tag属性
                TreeNode temp_video_node = temp_yb_video.soft_video_node;
                temp_video_node.Text = temp_yb_video.soft_name;
                temp_video_node.Tag = temp_yb_video;
                temp_video_node.ImageIndex = 9;
                temp_video_node.SelectedImageIndex = 9;
                //往父节点赋值
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    temp_selected_node.Nodes.Add(temp_video_node);
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBVideo)//节点是视频区
                {
                    temp_selected_node.Parent.Nodes.Add(temp_video_node);
                }
                // The grandparent of the pasted node is the program node, and the Parent's Tag is
                // the scene that receives the video in the model.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_video_node.Parent.Parent, (ValneFen.YBProgram.YBScene)temp_video_node.Parent.Tag, temp_yb_video);
                this.g_YB_Program_TreeView.SelectedNode = temp_video_node;//选中视频显示区节点
                YB_FmMain_Add_Video(temp_yb_video, temp_yb_screen.soft_zoom_times);//添加视频
                YBDesignCtrlVideo temp_design_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(temp_yb_video.csGuid);
                if (temp_yb_video.video_unit != null && temp_yb_video.video_unit.Length>0)
                {
                    temp_design_ctrl_video.Lable_Visable = false;
                }
                else
                {
                    temp_design_ctrl_video.Lable_Visable = true;
                }
                temp_design_ctrl_video.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(this.g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_design_ctrl_video);
                this.YB_FmMain_Set_Customer_Panel_Seq(temp_video_node.Parent);
                this.g_YB_FileList_Video_ListBox_Click(null, null);
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(temp_video_node);
                //预览刷新
                ValneFen.YBProgram.YBScene temp_yb_scene = (ValneFen.YBProgram.YBScene)temp_video_node.Parent.Tag;
                // The preview for the receiving scene is refreshed after all tree, model and
                // design updates are done.
                FmMain_Thread_Refresh_ScenePic(temp_yb_scene.csGuid);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Video_Click", ex.Message);
            }
        }//private void FmMain_Paster_Video_Click_1(object sender, EventArgs e)

        /// <summary>
        /// Serializes a video panel to the clipboard in the same way as the picture copy: the bytes
        /// are kept in g_yb_clipboard_bytes, and the stream is placed under the Serializable and
        /// audio formats.
        /// </summary>
        private void YB_FmMain_Copy_YBVideo_To_Clipboard(ValneFen.YBProgram.YBVideo yb_video)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, yb_video);
            g_yb_clipboard_bytes = ms.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            Clipboard.SetAudio(ms);
        }
        /// <summary>
        /// Reads a video panel back from the clipboard's audio stream, giving null when there is no
        /// MemoryStream, when YB_FmMain_Is_Own_Clipboard_Data rejects it, or when the stream holds
        /// another panel type.
        /// </summary>
        private ValneFen.YBProgram.YBVideo YB_FmMain_Get_YBVideo_From_Clipboard()
        {
            ValneFen.YBProgram.YBVideo yb_video = null;
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter bf = new BinaryFormatter();
                yb_video = bf.Deserialize(ms) as ValneFen.YBProgram.YBVideo;
            }
            return yb_video;
        }

        /// <summary>
        /// Deletes an audio panel under a program node. Audio has no design control, so only the
        /// tree node and the program model entry are removed, and no renumbering follows.
        /// </summary>
        private void FmMain_Delete_Audio_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                // The cast makes a non-program parent throw before the node is removed.
                ValneFen.YBProgram.YBProgram temp_parent_program = (ValneFen.YBProgram.YBProgram)(temp_parent_treenode.Tag);
                ValneFen.YBProgram.YBAudio temp_ybAudio = (ValneFen.YBProgram.YBAudio)(temp_delete_treenode.Tag);
                temp_delete_treenode.Remove();//从树形控件删除该节点
                // Uses the parent node captured before Remove, since the removed node no longer
                // has a Parent.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode, temp_ybAudio);//删除音频
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Audio_Click", ex.Message);
            }
        }//private void FmMain_Delete_Audio_Click(object sender, EventArgs e)
        /// <summary>
        /// Scene-level audio delete: the program node (the scene's parent) and the scene model are
        /// passed so the audio is dropped from that scene's list.
        /// </summary>
        private void FmMain_Delete_Audio_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                ValneFen.YBProgram.YBScene temp_parent_scene = (ValneFen.YBProgram.YBScene)(temp_parent_treenode.Tag);
                ValneFen.YBProgram.YBAudio temp_ybAudio = (ValneFen.YBProgram.YBAudio)(temp_delete_treenode.Tag);
                temp_delete_treenode.Remove();//从树形控件删除该节点
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode.Parent, temp_parent_scene, temp_ybAudio);//删除音频
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Audio_Click", ex.Message);
            }
        }//private void FmMain_Delete_Audio_Click_1(object sender, EventArgs e)
        /// <summary>
        /// Renames the selected audio panel; nothing changes unless the FmRename dialog returns OK.
        /// </summary>
        private void FmMain_Rename_Audio_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio temp_yb_audio = (ValneFen.YBProgram.YBAudio)temp_selected_node.Tag;
                FmRename temp_frm_rename = new FmRename(temp_yb_audio.soft_name);
                temp_frm_rename.Owner = this;
                if (temp_frm_rename.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    temp_yb_audio.soft_name = temp_frm_rename.YB_Name;
                    temp_selected_node.Text = temp_yb_audio.soft_name;
                    this.g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_selected_node);
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Audio_Click", ex.Message);
            }
        }//private void FmMain_Rename_Audio_Click(object sender, EventArgs e)

        /// <summary>
        /// Copies the selected audio panel, first storing the selected node in soft_audio_node so
        /// that the paste handlers can reuse it as the new tree node.
        /// </summary>
        private void FmMain_Copy_Audio_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio temp_yb_audio = (ValneFen.YBProgram.YBAudio)temp_selected_node.Tag;
                temp_yb_audio.soft_audio_node = temp_selected_node;//设置该音频节点，用于粘贴
                YB_FmMain_Copy_YBAudio_To_Clipboard(temp_yb_audio);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Audio_Click", ex.Message);
            }
        }//private void FmMain_Copy_Audio_Click(object sender, EventArgs e)
        /// <summary>
        /// Pastes an audio panel under a program or beside a selected audio panel. Unlike the video
        /// and picture pastes, it does not check the device, set z_order, assign a new csGuid,
        /// create a design control or set an icon index.
        /// </summary>
        private void FmMain_Paster_Audio_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                // A null from the clipboard makes the soft_name read below throw, and the paste
                // ends in the catch with only a log entry.
                ValneFen.YBProgram.YBAudio temp_yb_audio = YB_FmMain_Get_YBAudio_From_Clipboard();
                string temp_copy_panel_name = "";
                //对复制的节点名
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBProgram)//节点是节目
                {
                    // The copy name is counted among the program node's children, so other panel
                    // kinds with matching names also raise the number.
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node, temp_yb_audio.soft_name);
                    temp_yb_audio.soft_name = temp_copy_panel_name;
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBAudio)//节点是音频
                {
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node.Parent, temp_yb_audio.soft_name);
                    temp_yb_audio.soft_name = temp_copy_panel_name;
                }
                // The stored node becomes the pasted node; with any selection other than a program
                // or audio node it is relabeled but never attached, and the Parent access below
                // then throws.
                TreeNode temp_audio_node = temp_yb_audio.soft_audio_node;
                temp_audio_node.Text = temp_yb_audio.soft_name;
                temp_audio_node.Tag = temp_yb_audio;
                //往父节点赋值
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBProgram)//节点是节目
                {
                    temp_selected_node.Nodes.Add(temp_audio_node);
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBAudio)//节点是音频
                {
                    temp_selected_node.Parent.Nodes.Add(temp_audio_node);
                }
                // Runs after the Add so that temp_audio_node.Parent is the program node.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_audio_node.Parent, temp_yb_audio);
                this.g_YB_Program_TreeView.SelectedNode = temp_audio_node;//选中音频节点
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(temp_audio_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Audio_Click", ex.Message);
            }
        }//private void FmMain_Paster_Audio_Click(object sender, EventArgs e)       
        /// <summary>
        /// Scene-level variant of the audio paste: names are counted among the scene's children,
        /// and the model update receives the program node and the scene.
        /// </summary>
        private void FmMain_Paster_Audio_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_selected_node = this.g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBAudio temp_yb_audio = YB_FmMain_Get_YBAudio_From_Clipboard();
                string temp_copy_panel_name = "";
                //对复制的节点名
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node, temp_yb_audio.soft_name);
                    temp_yb_audio.soft_name = temp_copy_panel_name;
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBAudio)//节点是音频
                {
                    temp_copy_panel_name = YB_FmMain_Get_Copy_Panel_Name(temp_selected_node.Parent, temp_yb_audio.soft_name);
                    temp_yb_audio.soft_name = temp_copy_panel_name;
                }
                TreeNode temp_audio_node = temp_yb_audio.soft_audio_node;
                temp_audio_node.Text = temp_yb_audio.soft_name;
                temp_audio_node.Tag = temp_yb_audio;
                //往父节点赋值
                if (temp_selected_node.Tag is ValneFen.YBProgram.YBScene)//节点是场景
                {
                    temp_selected_node.Nodes.Add(temp_audio_node);
                }
                else if (temp_selected_node.Tag is ValneFen.YBProgram.YBAudio)//节点是音频
                {
                    temp_selected_node.Parent.Nodes.Add(temp_audio_node);
                }
                // Parent.Parent is the program node, and Parent.Tag is the scene that gains the
                // audio panel.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_audio_node.Parent.Parent, (ValneFen.YBProgram.YBScene)temp_audio_node.Parent.Tag, temp_yb_audio);
                this.g_YB_Program_TreeView.SelectedNode = temp_audio_node;//选中音频节点
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(temp_audio_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Paster_Audio_Click", ex.Message);
            }
        }//private void FmMain_Paster_Audio_Click_1(object sender, EventArgs e)

        /// <summary>
        /// Serializes an audio panel to the clipboard in the same way as the picture and video
        /// copies, so whichever panel was copied last replaces the earlier one on the clipboard.
        /// </summary>
        private void YB_FmMain_Copy_YBAudio_To_Clipboard(ValneFen.YBProgram.YBAudio yb_audio)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, yb_audio);
            g_yb_clipboard_bytes = ms.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, ms);
            Clipboard.SetAudio(ms);
        }
        /// <summary>
        /// Reads an audio panel back from the clipboard's audio stream; a picture or video stream
        /// gives null through the "as" cast.
        /// </summary>
        private ValneFen.YBProgram.YBAudio YB_FmMain_Get_YBAudio_From_Clipboard()
        {
            ValneFen.YBProgram.YBAudio yb_audio = null;
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter bf = new BinaryFormatter();
                yb_audio = bf.Deserialize(ms) as ValneFen.YBProgram.YBAudio;
            }
            return yb_audio;
        }
        #region "------------------------FmMain clock Class -----------------------------------"
        /// <summary>
        /// Deletes a clock panel under a program node, in the same order as the video delete:
        /// design control first, then the tree node, renumbering if a program panel is now
        /// selected, then the model entry.
        /// </summary>
        private void FmMain_Delete_ClockPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                // Throws for a non-program parent, so nothing is removed in that case.
                ValneFen.YBProgram.YBProgram temp_parent_program = (ValneFen.YBProgram.YBProgram)(temp_parent_treenode.Tag);
                ValneFen.YBProgram.YBClockPanel temp_clock_panel = (ValneFen.YBProgram.YBClockPanel)(temp_delete_treenode.Tag);
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_clock_panel.csGuid);//从工作区删除
                temp_delete_treenode.Remove();//从树形控件删除该节点
                temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                if (temp_delete_treenode != null)
                {
                    if (temp_delete_treenode.Parent.Tag is ValneFen.YBProgram.YBProgram)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(temp_delete_treenode.Parent);
                    }
                }
                // The parent node captured before Remove is needed here, because the removed
                // node's Parent is null.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode, temp_clock_panel);//删除时钟区
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_ClockPanel_Click", ex.Message);
            }
        }//private void FmMain_Delete_ClockPanel_Click(object sender, EventArgs e)       
        /// <summary>
        /// Scene-level clock panel delete: it removes the design control and the node, renumbers
        /// the scene's panels when a scene panel is selected afterwards, updates the model through
        /// the program node and the scene, and refreshes that scene's preview.
        /// </summary>
        private void FmMain_Delete_ClockPanel_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                TreeNode temp_parent_treenode = temp_delete_treenode.Parent;
                ValneFen.YBProgram.YBScene temp_parent_scene = (ValneFen.YBProgram.YBScene)temp_parent_treenode.Tag;
                ValneFen.YBProgram.YBClockPanel temp_clock_panel = (ValneFen.YBProgram.YBClockPanel)(temp_delete_treenode.Tag);
                YB_FmMain_Delete_CustomerCtrl_Panel(temp_clock_panel.csGuid);//从工作区删除
                temp_delete_treenode.Remove();//从树形控件删除该节点
                temp_delete_treenode = this.g_YB_Program_TreeView.SelectedNode;
                if (temp_delete_treenode != null)
                {
                    if (temp_delete_treenode.Parent.Tag is ValneFen.YBProgram.YBScene)
                    {
                        YB_FmMain_Set_Customer_Panel_Seq(temp_delete_treenode.Parent);
                    }
                }
                // The program node is the scene node's parent, so Parent of the captured scene
                // node is passed along with the scene model.
                YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(temp_parent_treenode.Parent, temp_parent_scene, temp_clock_panel);//删除时钟区
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_parent_treenode);
                // Refreshing by the scene's csGuid redraws the preview of the scene the clock
                // panel was removed from.
                FmMain_Thread_Refresh_ScenePic(temp_parent_scene.csGuid);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_ClockPanel_Click", ex.Message);
            }
        }//private void FmMain_Delete_ClockPanel_Click_1(object sender, EventArgs e)
        #endregion "------------------------End------------------------------------------"
    }

}
