/*
 * Adds video files to, and removes them from, the file list of the video panel selected in the
 * program tree, keeping the visible list and the panel's video_unit array in step. There are two
 * list variants: a ListView whose rows carry their unit guid in Tag, and a ListBox whose own Tag
 * holds a string array of unit guids that runs parallel to its rows. The add handlers open a file
 * dialog, show FmProgress and disable the main form, then append each file as a new YBVideo_Unit
 * with default settings and a saved preview picture. They then write the changed YBVideo back into
 * its parent node's panels, set the design control background and mark the program unsaved. The
 * delete handlers collect the selected guids, remove the rows, rebuild the guid array, reselect a
 * neighbouring row, drop the matching units from the model and mark the program unsaved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValneFen.Settings;
using ValneFen.YBProgram;
using YBObjectPreview;
using YBUIDesignControl_v2;
using YQLedNetServerLib;

namespace ValneFen
{
    public partial class FmMain_v2
    {
         /// <summary>
         /// ListView add: the user can pick several videos, and each one is appended to the YBVideo
         /// on the selected tree node through YB_FmMain_ListView_Add_Video_File.
         /// </summary>
         private void FmMain_Video_File_Add_Click(object sender, EventArgs e)//添加视频文件
        {	
            string[] file = new string[0];
            // The list view gets focus before the dialog opens, even if the dialog is later
            // cancelled.
            if (!g_YB_FileList_ListView_Video.Focused)
            {
                g_YB_FileList_ListView_Video.Focus();
            }

            OpenFileDialog dlg = new OpenFileDialog();

            //设置文件过滤器   
            dlg.Filter = "视频文件(*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov)|*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov";

            //设置多选
            dlg.Multiselect = true;

            // On cancel no model change is made; only the button and context-menu refresh at the
            // end of the method runs.
            if (dlg.ShowDialog() == DialogResult.OK)//单击“打开”按钮
            {
                // The progress form is owned by this form and shown non-modally while the main
                // form is disabled, so input stays blocked until both steps are undone at the end
                // of this branch.
                FmProgress form = new FmProgress();
                form.Owner = this;
                form.Show();
                this.Enabled = false;
                
                file = dlg.FileNames;
                string yb_video_file = "";
                // Files are added in the order the dialog returns them, and each call appends one
                // row and one unit.
                for (int i = 0; i < file.Length; i++)
                {
                    yb_video_file = file[i];
                    YB_FmMain_ListView_Add_Video_File(yb_video_file);
                }

                // Selects the last row, which is the file appended last. Example: with 3 rows
                // before and 2 files picked, Count is 5 and n = 4.
                int n = g_YB_FileList_ListView_Video.Items.Count - 1;
                g_YB_FileList_ListView_Video.Items[n].Selected = true;
                g_YB_FileList_ListView_Video.Items[n].Focused = true;

                TreeNode node = g_YB_Program_TreeView.SelectedNode;
                if (node != null)
                {
                    // The selected node's Tag is cast to the YBVideo that the add calls above have
                    // just extended.
                    YBVideo yb_video = (YBVideo)node.Tag;
                    if (yb_video.video_unit != null)
                    {
                        // k is the index of the newest unit, so the design control shows the
                        // preview of the last file added. With units a, b and c, k = 2 and the
                        // preview of c is used.
                        int k = yb_video.video_unit.Length - 1;
                        YBDesignCtrlVideo temp_design_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_video.csGuid);
                        if (temp_design_ctrl_video != null)
                        {
                            // Preview pictures are looked up by unit guid, which is the key
                            // YB_FmMain_Save_Preview_Pic was given when the unit was created.
                            Bitmap pic = this.YB_FmMain_Get_Preview_Pic_By_CsGuid(yb_video.video_unit[k].csGuid);
                            if (pic != null)
                            {
                                temp_design_ctrl_video.BackgroundImage = pic;
                                // Once a picture has been set, the label on the design control is
                                // hidden.
                                temp_design_ctrl_video.Lable_Visable = false;
                            }
                        }
                    }
                }

                // Marks the program unsaved, then passes the selected node to
                // YB_Update_Program_Changed.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(node);

                this.Enabled = true;
                form.Close();
            }

            // The tool button update and the context-menu setup run after both OK and cancel, so
            // they always reflect the list's current contents.
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListView_Video);
            YB_Video_File_ListView_Set_ContextMenuItem();
        }

        /// <summary>
        /// Toolbar add for the ListBox variant. It takes one file, optionally checks it against the
        /// screen two tree levels above the selected video node, and then appends it.
        /// </summary>
        private void FmMain_ListBox_Video_File_Add_Click(object sender, EventArgs e)//添加视频文件 工具栏
        {
            string[] file = new string[0];
            OpenFileDialog dlg = new OpenFileDialog();

            //设置文件过滤器   
            dlg.Filter = "视频文件(*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov)|*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov" +
                         "|所有文件(*.*)|*.*";

            //设置单选
            dlg.Multiselect = false;

            if (dlg.ShowDialog() == DialogResult.OK)//单击“打开”按钮
            {
                FmProgress form = new FmProgress();
                form.Owner = this;
                form.Show();
                this.Enabled = false;

                // FileNames still holds the single chosen path here, so each loop below runs once.
                file = dlg.FileNames;
                string yb_video_file = "";

                bool is_video_adapt = false;
                // The selected node must have a parent and a grandparent. The node's Tag is cast
                // to YBVideo and the grandparent's Tag to YBScreen for the adaptation check.
                TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_video = (YBVideo)temp_video_node.Tag;
                YBScreen temp_screen = (YBScreen)temp_video_node.Parent.Parent.Tag;

                YBAppVideoConvertDefaultValueSettings yb_appvideoconvert_default = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
                // With video conversion support on, each file is checked against the screen. Files
                // that fit are added at once; the rest are collected so the user can confirm them.
                if (yb_appvideoconvert_default.Support_VideoConvert)
                {
                    // Summary format for each file that does not fit: width, height, delay
                    // followed by f/s, and then the encoding text. Example: 640, 480 and 30 give
                    // "640,480,30f/s," followed by the encoding.
                    string strmsg = "{0},{1},{2}f/s,{3}";
                    string[] strdata = new string[0];
                    ArrayList arl = new ArrayList();

                    // The check overwrites yb_PicInfo through its out parameter on every file, and
                    // the value is read only for files that fail.
                    YBPPicInfo yb_PicInfo = new YBPPicInfo();
                    for (int i = 0; i < file.Length; i++)
                    {
                        yb_video_file = file[i];
                        is_video_adapt = YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(yb_video_file, temp_screen, out yb_PicInfo);
                        if (is_video_adapt)
                        {
                            // The returned YBVideo is assigned back so that later calls keep
                            // extending the same unit array.
                            temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                        }
                        else
                        {
                            // Each entry is a two-string array holding the full path and the
                            // summary. The encoding text is read from a native UTF-16 string
                            // pointer. Index 0 is read back if the user accepts.
                            strdata = new string[2] { yb_video_file, string.Format(strmsg, yb_PicInfo.width.ToString(), yb_PicInfo.height.ToString(),
                            yb_PicInfo.delay.ToString(),Marshal.PtrToStringUni(yb_PicInfo.encodestr)) };
                            arl.Add(strdata);
                        }
                    }

                    // The confirmation dialog opens only when at least one file did not fit.
                    if (arl.Count > 0)
                    {
                        // The progress form is hidden while the modal dialog is open and shown
                        // again afterwards, whatever the dialog result.
                        form.Hide();
                        // Any earlier dialog instance is disposed before a new one is built from
                        // this round's list and screen.
                        if (m_VideoList != null)
                        {
                            m_VideoList.Dispose();
                            m_VideoList = null;
                        }
                        m_VideoList = new Fm_VideoListInfo_2(arl, temp_screen);
                        m_VideoList.Icon = this.Icon;
                        DialogResult result = m_VideoList.ShowDialog();
                        // On OK, every listed file is added as chosen, after the files that
                        // passed. Any other result drops them.
                        if (result == DialogResult.OK)
                        {
                            for (int j = 0; j < arl.Count; j++)
                            {
                                yb_video_file = ((string[])arl[j])[0];
                                temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                            }
                        }
                        form.Show();
                    }
                }
                else
                {
                    // Without conversion support, every chosen file is added without any check.
                    for (int i = 0; i < file.Length; i++)
                    {
                        yb_video_file = file[i];
                        temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                    }
                }

                // The rest of this branch is skipped while the video still has no units, for
                // example when it had none before and the user declined every file.
                if (temp_video.video_unit != null && temp_video.video_unit.Length > 0)
                {
                    int yb_temp_video_length = temp_video.video_unit.Length;
                    // Rebuilds the ListBox Tag as the guid of each unit in array order, so row i
                    // and guid i refer to the same unit. The delete handlers index the Tag by row
                    // number and rely on this pairing.
                    string[] yb_csGuid_keep = new string[yb_temp_video_length];
                    for (int i = 0; i < yb_temp_video_length; i++)
                    {
                        yb_csGuid_keep[i] = temp_video.video_unit[i].csGuid;
                    }
                    g_YB_FileList_ListBox_Video.Tag = yb_csGuid_keep;
                    // Writes the video back into the panels of the YBProgram on the parent node,
                    // before the selection changes.
                    YB_FmMain_Update_TreeNode_YBVideo_Tag(temp_video_node, temp_video);
                    g_YB_FileList_ListBox_Video.ClearSelected();
                    // The first row is selected after clearing the selection, and k = 0 below uses
                    // the first unit's preview, whereas the ListView add shows the last one.
                    g_YB_FileList_ListBox_Video.SelectedIndex = 0;

                    int k = 0;
                    YBDesignCtrlVideo temp_design_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(temp_video.csGuid);
                    if (temp_design_ctrl_video != null)
                    {
                        Bitmap pic = this.YB_FmMain_Get_Preview_Pic_By_CsGuid(temp_video.video_unit[k].csGuid);
                        if (pic != null)
                        {
                            temp_design_ctrl_video.BackgroundImage = pic;
                            temp_design_ctrl_video.Lable_Visable = false;
                        }
                    }

                    // Updates the program node tag from the video's parent node with the new unit
                    // array.
                    YB_FmMain_Update_ProgramNode_Tag(temp_video_node.Parent, temp_video, temp_video.video_unit);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_video_node);
                }

                this.Enabled = true;
                form.Close();
            }

            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
            YB_Video_File_ListBox_Set_ContextMenuItem();
        }

        /// <summary>
        /// Context-menu add for the ListBox in the scene-based layout. It allows several files,
        /// applies the same screening as the toolbar add, writes back through
        /// YB_FmMain_Update_TreeNode_YBVideo_Tag_1, and finally calls YB_FmMain_ScenePic_Refresh.
        /// </summary>
        private void FmMain_ListBox_Video_File_Add_Click_1(object sender, EventArgs e)//添加视频文件 右键菜单
        {
            string[] file = new string[0];
            OpenFileDialog dlg = new OpenFileDialog();

            //设置文件过滤器   
            dlg.Filter = "视频文件(*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov)|*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov" +
                         "|所有文件(*.*)|*.*";

            //设置多选
            dlg.Multiselect = true;

            if (dlg.ShowDialog() == DialogResult.OK)//单击“打开”按钮
            {
                FmProgress form = new FmProgress();
                form.Owner = this;
                form.Show();
                this.Enabled = false;

                file = dlg.FileNames;
                string yb_video_file = "";

                bool is_video_adapt = false;
                TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_video = (YBVideo)temp_video_node.Tag;
                YBScreen temp_screen = (YBScreen)temp_video_node.Parent.Parent.Tag;

                YBAppVideoConvertDefaultValueSettings yb_appvideoconvert_default = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
                if (yb_appvideoconvert_default.Support_VideoConvert)
                {
                    string strmsg = "{0},{1},{2}f/s,{3}";
                    string[] strdata = new string[0];
                    ArrayList arl = new ArrayList();

                    YBPPicInfo yb_PicInfo = new YBPPicInfo();
                    for (int i = 0; i < file.Length; i++)
                    {
                        yb_video_file = file[i];
                        // With several files, passing and failing files can be mixed. Passing
                        // files are appended first in dialog order, and confirmed files are
                        // appended after them.
                        is_video_adapt = YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(yb_video_file, temp_screen, out yb_PicInfo);
                        if (is_video_adapt)
                        {
                            temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                        }
                        else
                        {
                            strdata = new string[2] { yb_video_file, string.Format(strmsg, yb_PicInfo.width.ToString(), yb_PicInfo.height.ToString(),
                            yb_PicInfo.delay.ToString(),Marshal.PtrToStringUni(yb_PicInfo.encodestr)) };
                            arl.Add(strdata);
                        }
                    }

                    if (arl.Count > 0)
                    {
                        form.Hide();
                        if (m_VideoList != null)
                        {
                            m_VideoList.Dispose();
                            m_VideoList = null;
                        }
                        m_VideoList = new Fm_VideoListInfo_2(arl, temp_screen);
                        m_VideoList.Icon = this.Icon;
                        DialogResult result = m_VideoList.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            for (int j = 0; j < arl.Count; j++)
                            {
                                yb_video_file = ((string[])arl[j])[0];
                                temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                            }
                        }
                        form.Show();
                    }
                }
                else
                {
                    for (int i = 0; i < file.Length; i++)
                    {
                        yb_video_file = file[i];
                        temp_video = YB_FmMain_ListBox_Add_Video_File(yb_video_file, temp_video);
                    }
                }

                if (temp_video.video_unit != null && temp_video.video_unit.Length > 0)
                {
                    int yb_temp_video_length = temp_video.video_unit.Length;
                    string[] yb_csGuid_keep = new string[yb_temp_video_length];
                    for (int i = 0; i < yb_temp_video_length; i++)
                    {
                        yb_csGuid_keep[i] = temp_video.video_unit[i].csGuid;
                    }
                    g_YB_FileList_ListBox_Video.Tag = yb_csGuid_keep;
                    // Besides updating the scene's panels, the _1 updater also writes the scene
                    // back into its program's scenes array, which the toolbar path does not do.
                    YB_FmMain_Update_TreeNode_YBVideo_Tag_1(temp_video_node, temp_video);
                    g_YB_FileList_ListBox_Video.ClearSelected();
                    g_YB_FileList_ListBox_Video.SelectedIndex = 0;

                    int k = 0;
                    YBDesignCtrlVideo temp_design_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(temp_video.csGuid);
                    if (temp_design_ctrl_video != null)
                    {
                        Bitmap pic = this.YB_FmMain_Get_Preview_Pic_By_CsGuid(temp_video.video_unit[k].csGuid);
                        if (pic != null)
                        {
                            temp_design_ctrl_video.BackgroundImage = pic;
                            temp_design_ctrl_video.Lable_Visable = false;
                        }
                    }

                    // This overload receives the grandparent node, the parent's YBScene, the video
                    // and its units.
                    YB_FmMain_Update_ProgramNode_Tag(temp_video_node.Parent.Parent, (YBScene)temp_video_node.Parent.Tag, temp_video, temp_video.video_unit);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_video_node);
                }

                this.Enabled = true;
                form.Close();

                // The scene picture refresh runs after the main form is re-enabled and the
                // progress form is closed, even when no unit was added.
                YBScene temp_scene = (YBScene)temp_video_node.Parent.Tag;
                YB_FmMain_ScenePic_Refresh(temp_scene.csGuid);
            }

            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
            YB_Video_File_ListBox_Set_ContextMenuItem();
        }

        /// <summary>
        /// Appends one unit for the given path to yb_video and one row to the ListBox, then returns
        /// the same object. A null yb_video adds nothing and comes back as null.
        /// </summary>
        private YBVideo YB_FmMain_ListBox_Add_Video_File(string yb_video_file,YBVideo yb_video)
        {
            // When there is no '\' or '/', LastIndexOfAny returns -1 and the title is the whole path.
            int index1 = yb_video_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            // Example: C:\v\a.mp4 gives index1 = 4 and the title a.mp4.
            string yb_file_title = yb_video_file.Substring(index1 + 1);

            YBVideo temp_video = yb_video;

            if (temp_video != null)
            {
                //视频唯一标识
                string temp_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                // The row is added before its unit exists and has no guid of its own. The caller
                // rebuilds the ListBox Tag afterwards to match.
                g_YB_FileList_ListBox_Video.Items.Add(yb_file_title);

                int temp_n = 1;
                // A null array starts as a one-element array whose unit gets order 0.
                if (temp_video.video_unit == null)
                {
                    temp_video.video_unit = new YBVideo_Unit[temp_n];
                    temp_video.video_unit[temp_n - 1] = new YBVideo_Unit();
                    temp_video.video_unit[temp_n - 1].csGuid = temp_guid;
                    temp_video.video_unit[temp_n - 1].file = yb_video_file;
                    temp_video.video_unit[temp_n - 1].order = (ushort)(temp_n - 1);
                    // play_time and volume come from the application-wide default unit settings
                    // and are narrowed to ushort and byte. scale_mode is copied unchanged.
                    temp_video.video_unit[temp_n - 1].play_time = (ushort)g_YB_Video_Unit_Value_Settings.play_time;
                    temp_video.video_unit[temp_n - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;
                    temp_video.video_unit[temp_n - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;

                    int yb_display_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_display_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    // The preview is saved under the new unit's guid at the design form's width
                    // and height, so YB_FmMain_Get_Preview_Pic_By_CsGuid can find it by that guid.
                    this.YB_FmMain_Save_Preview_Pic(yb_video_file, temp_video.video_unit[temp_n - 1].csGuid, yb_display_width, yb_display_height);

                }
                else
                {
                    // Otherwise the array grows by one. With 2 units, temp_n = 3: entries 0 and 1
                    // are copied by reference, and the new unit goes to index 2 with order 2.
                    temp_n = temp_n + temp_video.video_unit.Length;
                    YBVideo_Unit[] temp_video_unit = new YBVideo_Unit[temp_n];

                    for (int i = 0; i < temp_n - 1; i++)
                    {
                        temp_video_unit[i] = temp_video.video_unit[i];
                    }
                    temp_video_unit[temp_n - 1] = new YBVideo_Unit();
                    temp_video_unit[temp_n - 1].csGuid = temp_guid;
                    temp_video_unit[temp_n - 1].file = yb_video_file;
                    temp_video_unit[temp_n - 1].order = (ushort)(temp_n - 1);
                    temp_video_unit[temp_n - 1].play_time = (ushort)g_YB_Video_Unit_Value_Settings.play_time;
                    temp_video_unit[temp_n - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;
                    temp_video_unit[temp_n - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;
                    // The larger array is stored back on the YBVideo that was passed in, replacing
                    // the old one.
                    temp_video.video_unit = temp_video_unit;

                    int yb_display_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_display_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    this.YB_FmMain_Save_Preview_Pic(yb_video_file, temp_video.video_unit[temp_n - 1].csGuid, yb_display_width, yb_display_height);
                }
            }
            // Returned so that callers can chain successive adds through one variable.
            return temp_video;
        }

        /// <summary>
        /// In the panels of the YBProgram on the parent node, replaces the first YBVideo whose
        /// csGuid matches with yb_video. Panels that are not YBVideo are skipped, and if nothing
        /// matches, nothing changes.
        /// </summary>
        private void YB_FmMain_Update_TreeNode_YBVideo_Tag(TreeNode temp_video_node, YBVideo yb_video)
        {
            TreeNode yb_parent_node = temp_video_node.Parent;
            YBProgram.YBProgram yb_parent_node_tag = (YBProgram.YBProgram)yb_parent_node.Tag;
            if (yb_parent_node_tag.panels != null)
            {
                int yb_panels_length = yb_parent_node_tag.panels.Length;
                for (int j = 0; j < yb_panels_length; j++)
                {
                    object yb_temp_panel_tag1 = yb_parent_node_tag.panels[j];
                    if (yb_temp_panel_tag1 is YBVideo)
                    {
                        YBVideo yb_temp_panel_tag = (YBVideo)yb_temp_panel_tag1;
                        if (yb_temp_panel_tag.csGuid == yb_video.csGuid)
                        {
                            yb_parent_node_tag.panels[j] = yb_video;
                            return;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Scene variant: replaces the matching YBVideo in the parent YBScene's panels, then puts
        /// that scene back into the grandparent YBProgram's scenes by csGuid. The scene write-back
        /// runs only when the scene has a panels array.
        /// </summary>
        private void YB_FmMain_Update_TreeNode_YBVideo_Tag_1(TreeNode temp_video_node, YBVideo yb_video)
        {
            TreeNode yb_parent_node = temp_video_node.Parent;
            YBScene yb_parent_scene = (YBScene)yb_parent_node.Tag;
            if (yb_parent_scene.panels != null)
            {
                int yb_panels_length = yb_parent_scene.panels.Length;
                for (int j = 0; j < yb_panels_length; j++)
                {
                    object yb_temp_panel_tag1 = yb_parent_scene.panels[j];
                    if (yb_temp_panel_tag1 is YBVideo)
                    {
                        YBVideo yb_temp_panel_tag = (YBVideo)yb_temp_panel_tag1;
                        if (yb_temp_panel_tag.csGuid == yb_video.csGuid)
                        {
                            yb_parent_scene.panels[j] = yb_video;
                            break;
                        }
                    }

                }

                TreeNode yb_parent_node_1 = yb_parent_node.Parent;
                YBProgram.YBProgram yb_parent_progarm = (YBProgram.YBProgram)yb_parent_node_1.Tag;
                // scenes is indexed without a null check, so the program must have a scenes array
                // at this point.
                for (int k = 0; k < yb_parent_progarm.scenes.Length; k++)
                {
                    if (yb_parent_progarm.scenes[k].csGuid == yb_parent_scene.csGuid)
                    {
                        yb_parent_progarm.scenes[k] = yb_parent_scene;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ListView counterpart of the ListBox add. It appends a row whose Tag is the new unit's
        /// guid and a matching unit on the selected node's YBVideo, then writes the video into its
        /// scene and the scene into its program. Nothing happens when no tree node is selected.
        /// </summary>
        private void YB_FmMain_ListView_Add_Video_File(string yb_video_file)
        {
            int index1 = yb_video_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string yb_file_title = yb_video_file.Substring(index1 + 1);

            TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
            if (temp_video_node != null)
            {
                //视频唯一标识
                string temp_guid = YBLedFormPubMethod.YB_Create_New_Guid();
                ListViewItem yb_list_item = new ListViewItem();
                yb_list_item.Text = yb_file_title;
                // Unlike the ListBox rows, each ListView row carries its own guid, so no parallel
                // array has to be kept.
                yb_list_item.Tag = temp_guid;
                g_YB_FileList_ListView_Video.Items.Add(yb_list_item);
                // A width of -1 makes the first column size itself to its longest item text.
                g_YB_FileList_ListView_Video.Columns[0].Width = -1;

                int temp_n = 1;
                YBVideo temp_video = (YBVideo)temp_video_node.Tag;
                if (temp_video.video_unit == null)
                {
                    temp_video.video_unit = new YBVideo_Unit[temp_n];
                    temp_video.video_unit[temp_n - 1] = new YBVideo_Unit();
                    temp_video.video_unit[temp_n - 1].csGuid = temp_guid;
                    temp_video.video_unit[temp_n - 1].file = yb_video_file;
                    temp_video.video_unit[temp_n - 1].order = (ushort)(temp_n - 1);
                    temp_video.video_unit[temp_n - 1].play_time = (ushort)g_YB_Video_Unit_Value_Settings.play_time;
                    temp_video.video_unit[temp_n - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;
                    temp_video.video_unit[temp_n - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;

                    int yb_display_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_display_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    this.YB_FmMain_Save_Preview_Pic(yb_video_file, temp_video.video_unit[temp_n - 1].csGuid, yb_display_width, yb_display_height);
                }
                else
                {
                    // Same grow-by-one copy as the ListBox add: n existing units become n + 1,
                    // with the new unit last.
                    temp_n = temp_n + temp_video.video_unit.Length;
                    YBVideo_Unit[] temp_video_unit = new YBVideo_Unit[temp_n];
                    for (int i = 0; i < temp_n - 1; i++)
                    {
                        temp_video_unit[i] = temp_video.video_unit[i];
                    }
                    temp_video_unit[temp_n - 1] = new YBVideo_Unit();
                    temp_video_unit[temp_n - 1].csGuid = temp_guid;
                    temp_video_unit[temp_n - 1].file = yb_video_file;
                    temp_video_unit[temp_n - 1].order = (ushort)(temp_n - 1);
                    temp_video_unit[temp_n - 1].play_time = (ushort)g_YB_Video_Unit_Value_Settings.play_time;
                    temp_video_unit[temp_n - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;
                    temp_video_unit[temp_n - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;
                    temp_video.video_unit = temp_video_unit;

                    int yb_display_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int yb_display_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    this.YB_FmMain_Save_Preview_Pic(yb_video_file, temp_video.video_unit[temp_n - 1].csGuid, yb_display_width, yb_display_height);
                }

                // The write-back mirrors YB_FmMain_Update_TreeNode_YBVideo_Tag_1: the parent's Tag
                // is treated as a YBScene and the grandparent's Tag as a YBProgram.
                TreeNode yb_parent_node = temp_video_node.Parent;
                YBScene yb_parent_node_tag = (YBScene)yb_parent_node.Tag;
                if (yb_parent_node_tag.panels != null)
                {
                    int yb_panels_length = yb_parent_node_tag.panels.Length;
                    for (int j = 0; j < yb_panels_length; j++)
                    {
                        object yb_temp_panel_tag1 = yb_parent_node_tag.panels[j];
                        if (yb_temp_panel_tag1 is YBVideo)
                        {
                            YBVideo yb_temp_panel_tag = (YBVideo)yb_temp_panel_tag1;
                            if (yb_temp_panel_tag.csGuid == temp_video.csGuid)
                            {
                                yb_parent_node_tag.panels[j] = temp_video;
                                break;
                            }
                        }

                    }

                    TreeNode yb_parent_node_1 = yb_parent_node.Parent;
                    YBProgram.YBProgram yb_parent_node_1_tag = (YBProgram.YBProgram)yb_parent_node_1.Tag;
                    for (int k = 0; k < yb_parent_node_1_tag.scenes.Length; k++)
                    {
                        if (yb_parent_node_1_tag.scenes[k].csGuid == yb_parent_node_tag.csGuid)
                        {
                            yb_parent_node_1_tag.scenes[k] = yb_parent_node_tag;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toolbar delete for the ListBox. It removes every selected row and its unit, reselects
        /// the row above the first removed one, and writes the shortened unit array back to the
        /// program node.
        /// </summary>
        private void FmMain_ListBox_Video_File_Delete_Click(object sender, EventArgs e)//视频删除 工具栏
        {
            try
            {
                if (g_YB_FileList_ListBox_Video.Items.Count > 0 && g_YB_FileList_ListBox_Video.SelectedItems.Count > 0)
                {
                    // j is the row above the first selected row, where the selection will land, or
                    // -1 when row 0 was selected.
                    int i = g_YB_FileList_ListBox_Video.SelectedIndices[0];
                    int j = i - 1;
                    int length = g_YB_FileList_ListBox_Video.SelectedItems.Count;
                    string[] yb_selectedItem = new string[length];
                    string[] yb_csGuid = new string[length];
                    // The Tag guid array is edited in place: each selected slot is set to null
                    // after its guid has been copied, which marks it for removal.
                    string[] yb_temp_csGuid = (string[])g_YB_FileList_ListBox_Video.Tag;
                    int k = -1;
                    int[] yb_sel_indices = new int[length];
                    // A ListBox reports SelectedIndices in ascending order, so yb_sel_indices ends
                    // up ascending as well.
                    for (int n = 0; n < length; n++)
                    {
                        yb_selectedItem[n] = g_YB_FileList_ListBox_Video.SelectedItems[n].ToString();
                        k = g_YB_FileList_ListBox_Video.SelectedIndices[n];
                        yb_sel_indices[n] = k;
                        yb_csGuid[n] = yb_temp_csGuid[k];
                        yb_temp_csGuid[k] = null;
                    }

                    for (int n = length - 1; n >= 0; n--)
                    {
                        // Items are removed by index, last first, so the indices still to be
                        // removed stay valid.
                        g_YB_FileList_ListBox_Video.Items.RemoveAt(yb_sel_indices[n]);
                    }

                    i = 0;
                    // The compacted array has the old length minus the number of rows removed.
                    // Example: [a,b,c,d] with rows 1 and 3 selected becomes [a,c], and since j =
                    // 0, row 0 (a) gets selected.
                    int yb_temp_csGuid_length = yb_temp_csGuid.Length - length;
                    string[] yb_video_csGuid = new string[yb_temp_csGuid_length];
                    for (int n = 0; n < yb_temp_csGuid.Length; n++)
                    {
                        if (yb_temp_csGuid[n] != null)
                        {
                            yb_video_csGuid[i++] = yb_temp_csGuid[n];
                        }
                    }

                    g_YB_FileList_ListBox_Video.Tag = yb_video_csGuid;

                    if (j >= 0)
                    {
                        g_YB_FileList_ListBox_Video.SelectedIndex = j;
                    }
                    else if (g_YB_FileList_ListBox_Video.Items.Count > 0)
                    {
                        g_YB_FileList_ListBox_Video.SelectedIndex = 0;
                    }
                    // The list's click handler is called directly with null arguments, after the
                    // new selection is set and before the units are removed from the model.
                    g_YB_FileList_Video_ListBox_Click(null, null);

                    // Units are removed by guid, and then the program node is updated from the
                    // video's parent with the remaining units.
                    YB_FmMain_Delete_YBVideo_Unit_By_CsGuid(yb_csGuid);
                    TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
                    YBVideo yb_video = (YBVideo)temp_video_node.Tag;                    
                    YB_FmMain_Update_ProgramNode_Tag(temp_video_node.Parent, yb_video, yb_video.video_unit);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_video_node);
                }

                // Whenever the list ends up empty, including when it was empty to begin with, the
                // tool buttons and menu are updated and YB_FmMain_Display_Null_Pic is called.
                if (g_YB_FileList_ListBox_Video.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
                    YB_Video_File_ListBox_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the handler and only its message is logged. Changes made
                // before the exception stay in place.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Video_File_Delete_Click", ex.Message);
            }
        }

        /// <summary>
        /// Context-menu delete for the scene layout. It follows the same steps as the toolbar
        /// delete, but the program update receives the grandparent node and the parent's YBScene.
        /// </summary>
        private void FmMain_ListBox_Video_File_Delete_Click_1(object sender, EventArgs e)//视频删除 右键菜单
        {
            try
            {
                if (g_YB_FileList_ListBox_Video.Items.Count > 0 && g_YB_FileList_ListBox_Video.SelectedItems.Count > 0)
                {
                    int i = g_YB_FileList_ListBox_Video.SelectedIndices[0];
                    int j = i - 1;
                    int length = g_YB_FileList_ListBox_Video.SelectedItems.Count;
                    string[] yb_selectedItem = new string[length];
                    string[] yb_csGuid = new string[length];
                    string[] yb_temp_csGuid = (string[])g_YB_FileList_ListBox_Video.Tag;
                    int k = -1;
                    int[] yb_sel_indices = new int[length];
                    for (int n = 0; n < length; n++)
                    {
                        yb_selectedItem[n] = g_YB_FileList_ListBox_Video.SelectedItems[n].ToString();
                        k = g_YB_FileList_ListBox_Video.SelectedIndices[n]; 
                        yb_sel_indices[n] = k;
                        yb_csGuid[n] = yb_temp_csGuid[k];
                        yb_temp_csGuid[k] = null;
                    }

                    for (int n = length - 1; n >= 0; n--)
                    {
                        g_YB_FileList_ListBox_Video.Items.RemoveAt(yb_sel_indices[n]);
                    }

                    i = 0;
                    int yb_temp_csGuid_length = yb_temp_csGuid.Length - length;
                    string[] yb_video_csGuid = new string[yb_temp_csGuid_length];
                    for (int n = 0; n < yb_temp_csGuid.Length; n++)
                    {
                        if (yb_temp_csGuid[n] != null)
                        {
                            yb_video_csGuid[i++] = yb_temp_csGuid[n];
                        }
                    }

                    g_YB_FileList_ListBox_Video.Tag = yb_video_csGuid;

                    if (j >= 0)
                    {
                        g_YB_FileList_ListBox_Video.SelectedIndex = j;
                    }
                    else if (g_YB_FileList_ListBox_Video.Items.Count > 0)
                    {
                        g_YB_FileList_ListBox_Video.SelectedIndex = 0;
                    }
                    g_YB_FileList_Video_ListBox_Click(null, null);

                    YB_FmMain_Delete_YBVideo_Unit_By_CsGuid(yb_csGuid);
                    TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
                    YBVideo yb_video = (YBVideo)temp_video_node.Tag;
                    YB_FmMain_Update_ProgramNode_Tag(temp_video_node.Parent.Parent, (YBScene)temp_video_node.Parent.Tag, yb_video, yb_video.video_unit);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_video_node);
                }

                if (g_YB_FileList_ListBox_Video.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
                    YB_Video_File_ListBox_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Video_File_Delete_Click", ex.Message);
            }
        }

        /// <summary>
        /// ListView delete. Rows are removed by reference, so their order does not matter, and
        /// those same row objects are then passed to YB_FmMain_Delete_YBVideo_Unit_By_SelectedItem.
        /// </summary>
        private void FmMain_Video_File_Delete_Click(object sender, EventArgs e)//视频删除
        {
            try
            {
                g_YB_FileList_ListView_Video.Focus();
                if (g_YB_FileList_ListView_Video.Items.Count > 0 && g_YB_FileList_ListView_Video.SelectedItems.Count > 0)
                {
                    int i = g_YB_FileList_ListView_Video.SelectedIndices[0];
                    int j = i - 1;
                    int length = g_YB_FileList_ListView_Video.SelectedItems.Count;
                    // The selected rows are copied to an array first, because removing items
                    // changes SelectedItems while it would still be read.
                    ListViewItem[] yb_selectedItem = new ListViewItem[length];
                    for (int n = 0; n < length; n++)
                    {
                        yb_selectedItem[n] = g_YB_FileList_ListView_Video.SelectedItems[n];
                    }
                    for (int n = 0; n < length; n++)
                    {
                        g_YB_FileList_ListView_Video.Items.Remove(yb_selectedItem[n]);
                    }

                    // j counts on the shortened list. It is the row above the first removed one,
                    // so removing the rows below it does not shift it.
                    if (j >= 0)
                    {
                        g_YB_FileList_ListView_Video.Items[j].Selected = true;
                        g_YB_FileList_ListView_Video.Items[j].Focused = true;
                    }
                    else if (g_YB_FileList_ListView_Video.Items.Count > 0)
                    {
                        g_YB_FileList_ListView_Video.Items[0].Selected = true;
                        g_YB_FileList_ListView_Video.Items[0].Focused = true;
                    }
                    // Runs the list's click handler with the new selection before the model is
                    // changed.
                    g_YB_FileList_Video_ListView_Click(null, null);

                    YB_FmMain_Delete_YBVideo_Unit_By_SelectedItem(yb_selectedItem);
                    g_yb_program_saved = false;
                    TreeNode temp_image_node = g_YB_Program_TreeView.SelectedNode;
                    YB_Update_Program_Changed(temp_image_node);
                }
                if (g_YB_FileList_ListView_Video.Items.Count == 0)
                {
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListView_Video);
                    YB_Video_File_ListView_Set_ContextMenuItem();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Video_File_Delete_Click", ex.Message);
            }
        }

        /// <summary>
        /// Removes from the selected node's YBVideo every unit whose csGuid appears in yb_csguid,
        /// keeping the other units in their existing order.
        /// </summary>
        private void YB_FmMain_Delete_YBVideo_Unit_By_CsGuid(string[] yb_csguid)
        {
            string video_csguid = "";
            string file_csguid = "";
            TreeNode temp_video_node = g_YB_Program_TreeView.SelectedNode;
            YBVideo yb_video = (YBVideo)temp_video_node.Tag;
            int video_length = yb_video.video_unit.Length;
            int file_length = yb_csguid.Length;
            // This is the unit array itself, not a copy: matching units are nulled in place before
            // the compacted array replaces it.
            YBVideo_Unit[] yb_temp_video_csguid = yb_video.video_unit;
            // Every unit is compared with every given guid, so n units and m guids take n × m
            // checks.
            for (int i = 0; i < video_length; i++)
            {
                video_csguid = yb_temp_video_csguid[i].csGuid;
                for (int j = 0; j < file_length; j++)
                {
                    file_csguid = yb_csguid[j];
                    if (video_csguid == file_csguid)
                    {
                        yb_temp_video_csguid[i] = null;
                    }
                }
            }

            int temp = 0;
            // The new length assumes each given guid matches exactly one unit. Example: units a, b
            // and c with guids [b] give a length of 2 and the result [a,c].
            int yb_video_csguid_length = video_length - file_length;
            YBVideo_Unit[] yb_video_csguid = new YBVideo_Unit[yb_video_csguid_length];
            for (int n = 0; n < video_length; n++)
            {
                if (yb_temp_video_csguid[n] != null)
                {
                    yb_video_csguid[temp++] = yb_temp_video_csguid[n];
                }
            }
            yb_video.video_unit = yb_video_csguid;
        }
    }
}
