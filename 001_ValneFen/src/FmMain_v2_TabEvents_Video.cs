/*
 * Event handlers on the main form that edit whichever program tree node is selected. For a
 * YBPicture node they set the display speed, residence time and transparency of the marquee units.
 * For a YBVideo node they set the name, position and size, and manage its list of video files,
 * each with its own scale mode, volume and play time. Almost every handler first checks
 * YB_Check_Control_Exists, reads g_YB_Program_TreeView.SelectedNode and requires its Tag to be the
 * expected type, then writes the change into that Tag object and any design-surface control. It
 * then sets g_yb_program_saved to false and calls YB_Update_Program_Changed. listBox_Marquee and
 * listBox_Video each keep a string[] of unit GUIDs in their Tag, parallel to their items, so a
 * selected index maps to the GUID that the unit update helpers look up.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Net.Sockets;



#region 应用程序自定义开发
using ValneFen.Settings;
using ValneFen.YBProgram;


using YBLog;
using YQLedNetServerLib;

using YBUIDesignControl_v2;
using YBObjectPreview;

#endregion

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        #region 播出控件状态设置
        /// <summary>
        /// Changes the display speed of the selected marquee unit. The selected list index is
        /// turned into a unit GUID through listBox_Marquee.Tag, that unit is updated by GUID, and
        /// then the parent node is handed the picture object with its pic_unit array. Any
        /// exception, such as a bad Tag cast, is only logged with its message and the edit is
        /// dropped.
        /// </summary>
        private void numUpDown_marquee_displayspeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If the control check fails the handler does nothing, so events raised while the
                // form is not ready are ignored.
                bool sta = YB_Check_Control_Exists();
                if (!sta) return;

                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null) return;
                // Only picture nodes carry marquee units, so any other node type ends the handler
                // here.
                if (!(treeNode.Tag is YBPicture))
                {
                    return;
                }

                // The decimal Value is cast to int, which drops any fractional part, for example
                // 2.7 becomes 2.
                int value = (int)numUpDown_marquee_displayspeed.Value;
                int index = listBox_Marquee.SelectedIndex;
                // SelectedIndex is -1 when no unit is selected. Without this return, strs[-1]
                // would throw and the catch would only log it.
                if (index == -1) return;
                // listBox_Marquee.Tag must be a string[] whose entry i is the GUID of item i. If
                // it is some other type the cast throws, and the catch block logs that.
                string[] strs = (string[])listBox_Marquee.Tag;
                string guid = strs[index];
                YB_FmMain_Pic_Unit_Update_Display_Speed(guid, value);
                // SelectedNode is read again here, so it is the same node that passed the type
                // check above.
                TreeNode parent_treenode = g_YB_Program_TreeView.SelectedNode;
                YBPicture ybpic = (YBPicture)parent_treenode.Tag;
                // The unit is updated by GUID first, and only then is the parent node given the
                // picture with its current pic_unit array, so the parent receives the new value.
                YB_FmMain_Update_ProgramNode_Tag(parent_treenode.Parent, ybpic, ybpic.pic_unit);

                // The unsaved flag is cleared before YB_Update_Program_Changed is notified.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(parent_treenode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_marquee_displayspeed_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// If the user blanks the spin box text, the current Value is written back as text so the
        /// field never stays empty. Setting Text raises this event again, but the text is no longer
        /// empty, so it stops there.
        /// </summary>
        private void numUpDown_marquee_displayspeed_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_marquee_displayspeed.Text.Trim();
            if (str_value == "")
            {
                numUpDown_marquee_displayspeed.Text = numUpDown_marquee_displayspeed.Value.ToString();
            }
        }

        /// <summary>
        /// Same flow as the display speed handler, but the value goes to the unit's play time
        /// through YB_FmMain_Pic_Unit_Update_Play_Time.
        /// </summary>
        private void numUpDown_marquee_residencetime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool sta = YB_Check_Control_Exists();
                if (!sta) return;

                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null) return;
                if (!(treeNode.Tag is YBPicture))
                {
                    return;
                }
                        // Truncated to int like the speed value. The GUID lookup below relies on
                        // listBox_Marquee.Tag matching the item order.
                        int value = (int)numUpDown_marquee_residencetime.Value;
                        int index = listBox_Marquee.SelectedIndex;
                        if (index == -1) return;
                        string[] strs = (string[])listBox_Marquee.Tag;
                        string guid = strs[index];
                        YB_FmMain_Pic_Unit_Update_Play_Time(guid, value);
                        TreeNode parent_treenode = g_YB_Program_TreeView.SelectedNode;
                        YBPicture ybpic = (YBPicture)parent_treenode.Tag;
                        YB_FmMain_Update_ProgramNode_Tag(parent_treenode.Parent, ybpic, ybpic.pic_unit);

                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(parent_treenode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_marquee_residencetime_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Puts back the current residence time when the text box is cleared.
        /// </summary>
        private void numUpDown_marquee_residencetime_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_marquee_residencetime.Text.Trim();
            if (str_value == "")
            {
                numUpDown_marquee_residencetime.Text = numUpDown_marquee_residencetime.Value.ToString();
            }
        }

        /// <summary>
        /// The trackbar gives a percentage from 0 to 100, which is stored as a transparency from 0
        /// to 255. For example, 50 gives 50/100*255 = 127.5, which the int cast truncates to 127,
        /// and 100 gives 255.
        /// </summary>
        private void trackBar_marquee_alpha_Scroll(object sender, EventArgs e)
        {
            int alpha = trackBar_marquee_alpha.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBPicture))
            {
                return;
            }
            YBPicture ybp = (YBPicture)treeNode.Tag;
            ybp.transparency = (int)(alpha / 100.0 * 255.0);
            // The object is stored back into Tag so the change reaches the node even if the cast
            // produced a copy, as it does for a value type.
            treeNode.Tag = ybp;

            // The spin box's ValueChanged handler is detached while its Value is set, so
            // numUpDown_marquee_alpha_ValueChanged does not run and write the same value back. It
            // is attached again right after.
            numUpDown_marquee_alpha.ValueChanged -= new EventHandler(numUpDown_marquee_alpha_ValueChanged);
            // Setting Value throws ArgumentOutOfRangeException if alpha is outside the spin box's
            // Minimum and Maximum, so the two controls need the same range.
            numUpDown_marquee_alpha.Value = alpha;
            numUpDown_marquee_alpha.ValueChanged += new EventHandler(numUpDown_marquee_alpha_ValueChanged);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// The mirror of the trackbar handler. The typed percentage is converted the same way, for
        /// example 20 gives 51, and the trackbar is synchronised with its Scroll handler detached.
        /// </summary>
        private void numUpDown_marquee_alpha_ValueChanged(object sender, EventArgs e)
        {
            int alpha = (int)numUpDown_marquee_alpha.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBPicture))
            {
                return;
            }
            YBPicture ybp = (YBPicture)treeNode.Tag;
            ybp.transparency = (int)(alpha / 100.0 * 255.0);
            treeNode.Tag = ybp;

            trackBar_marquee_alpha.Scroll -= new EventHandler(trackBar_marquee_alpha_Scroll);
            // Setting the trackbar Value throws if alpha is outside the trackbar's range.
            trackBar_marquee_alpha.Value = alpha;
            trackBar_marquee_alpha.Scroll += new EventHandler(trackBar_marquee_alpha_Scroll);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// Puts back the current transparency when the text box is cleared.
        /// </summary>
        private void numUpDown_marquee_alpha_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_marquee_alpha.Text.Trim();
            if (str_value == "")
            {
                numUpDown_marquee_alpha.Text = numUpDown_marquee_alpha.Value.ToString();
            }
        }

        #endregion

        #region 节目单元动态属性设置
        /// <summary>
        /// Renames the selected video node. The text is trimmed, and an empty or whitespace-only
        /// name is ignored, so the previous name stays. The new name goes into soft_name and the
        /// visible node text, and the program is marked unsaved without calling
        /// YB_Update_Program_Changed.
        /// </summary>
        private void txtBox_Video_PanelName_TextChanged(object sender, EventArgs e)
        {
            string str_name = txtBox_Video_PanelName.Text.Trim();
            if (str_name == "")
            {
                return;
            }

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;


            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    ybpic.soft_name = str_name;
                    treeNode.Text = ybpic.soft_name;
                    g_yb_program_saved = false;
        }

        /// <summary>
        /// Sets the video's X position in screen pixels. A value is accepted only if x plus the
        /// current width fits within numUpDown_Video_X.Maximum. The model stores unscaled pixels,
        /// and the design control gets the value multiplied by g_yb_design_zoom_times.
        /// </summary>
        private void numUpDown_Video_X_ValueChanged(object sender, EventArgs e)
        {
            int x_value = (int)numUpDown_Video_X.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    // For example, with Maximum 1920 and width 400, an x of 1600 gives 2000, which
                    // is over the limit. The spin box is set back to the stored x, which raises
                    // this handler again with that older value.
                    if (x_value + ybpic.w > numUpDown_Video_X.Maximum)
                    {
                        numUpDown_Video_X.Value = ybpic.x;
                        return;
                    }
                    ybpic.x = x_value;
                    treeNode.Tag = ybpic;
                    // The design-surface control is found by the video's csGuid. If none is found,
                    // the handler returns after the model has been updated but without changing
                    // g_yb_program_saved.
                    YBUIDesignControl_v2.YBDesignCtrlVideo video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(ybpic.csGuid);
                    if (video == null)
                    {
                        return;
                    }
                    // This converts model pixels to design-surface pixels. For example, x 100 at
                    // zoom 1.5 gives 150, and at zoom 0.333 gives 33.3, which is truncated to 33.
                    video.YB_X = (int)(x_value * g_yb_design_zoom_times);
                    // After the control moves, it is handed to
                    // g_YB_Design_Move_Control.DesignSetControlFocus.
                    g_YB_Design_Move_Control.DesignSetControlFocus(video);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// Puts back the current X value when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_X_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_X.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_X.Text = numUpDown_Video_X.Value.ToString();
            }
        }

        /// <summary>
        /// Same as the X handler, vertically: y plus the stored height must not exceed
        /// numUpDown_Video_Y.Maximum, and the design control gets y times the zoom factor.
        /// </summary>
        private void numUpDown_Video_Y_ValueChanged(object sender, EventArgs e)
        {
            int y_value = (int)numUpDown_Video_Y.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    // If the check fails, the spin box reverts to the stored y, which raises this
                    // handler again with that value.
                    if (y_value + ybpic.h > numUpDown_Video_Y.Maximum)
                    {
                        numUpDown_Video_Y.Value = ybpic.y;
                        return;
                    }
                    ybpic.y = y_value;
                    treeNode.Tag = ybpic;
                    YBUIDesignControl_v2.YBDesignCtrlVideo video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(ybpic.csGuid);
                    if (video == null)
                    {
                        return;
                    }
                    video.YB_Y = (int)(y_value * g_yb_design_zoom_times);
                    g_YB_Design_Move_Control.DesignSetControlFocus(video);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// Puts back the current Y value when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_Y_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_Y.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_Y.Text = numUpDown_Video_Y.Value.ToString();
            }
        }

        /// <summary>
        /// Sets the video width. The new width plus the stored x must fit within
        /// numUpDown_Video_Width.Maximum, so the right edge stays inside the same limit the X
        /// handler checks.
        /// </summary>
        private void numUpDown_Video_Width_ValueChanged(object sender, EventArgs e)
        {
            int width_value = (int)numUpDown_Video_Width.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    if (width_value + ybpic.x > numUpDown_Video_Width.Maximum)
                    {
                        // Reverts to the stored width, which raises this handler again with the
                        // old width.
                        numUpDown_Video_Width.Value = ybpic.w;
                        return;
                    }
                    ybpic.w = width_value;
                    treeNode.Tag = ybpic;
                    YBUIDesignControl_v2.YBDesignCtrlVideo video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(ybpic.csGuid);
                    if (video == null)
                    {
                        return;
                    }
                    // The design control's width is the model width times the zoom, truncated. For
                    // example, 400 at zoom 0.5 gives 200.
                    video.YB_W = (int)(width_value * g_yb_design_zoom_times);
                    g_YB_Design_Move_Control.DesignSetControlFocus(video);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// Puts back the current width when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_Width_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_Width.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_Width.Text = numUpDown_Video_Width.Value.ToString();
            }
        }

        /// <summary>
        /// Sets the video height under the same rule: the height plus the stored y must not exceed
        /// numUpDown_Video_Height.Maximum, and the design control gets the scaled value.
        /// </summary>
        private void numUpDown_Video_Height_ValueChanged(object sender, EventArgs e)
        {
            int height_value = (int)numUpDown_Video_Height.Value;

            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    if (height_value + ybpic.y > numUpDown_Video_Height.Maximum)
                    {
                        numUpDown_Video_Height.Value = ybpic.h;
                        return;
                    }
                    ybpic.h = height_value;
                    treeNode.Tag = ybpic;
                    YBUIDesignControl_v2.YBDesignCtrlVideo video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(ybpic.csGuid);
                    if (video == null)
                    {
                        return;
                    }
                    video.YB_H = (int)(height_value * g_yb_design_zoom_times);
                    g_YB_Design_Move_Control.DesignSetControlFocus(video);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(treeNode);
        }

        /// <summary>
        /// Puts back the current height when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_Height_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_Height.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_Height.Text = numUpDown_Video_Height.Value.ToString();
            }
        }

        #region 视频素材
        /// <summary>
        /// Opens the file picker only when a video node is selected, because YB_listBox_Video_Open
        /// casts the selected node's Tag to YBVideo without checking it.
        /// </summary>
        private void toolStpBtn_video_open_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                YB_listBox_Video_Open();
        }
        /// <summary>
        /// 视频文件添加
        /// </summary>
        private void YB_listBox_Video_Open()
        {
            // Lets the user pick a video file and adds it to the selected video node. If the
            // conversion setting is on, the file is first checked against the screen, and files
            // that do not fit are listed in a dialog so the user can decide which to keep.
            // Afterwards the GUID list in listBox_Video.Tag is rebuilt, the first unit is
            // selected, and its thumbnail is shown on the design control.
            string[] soft_files = new string[0];
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "视频文件(*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov)|*.rmvb;*.rm;*.avi;*.wmv;*.mp4;*.3gp;*.mpg;*.mkv;*.vob;*.flv;*.swf;*.mov|所有文件(*.*)|*.*";
            // Multiselect is false, so FileNames holds at most one path, although the loops below
            // handle any count.
            openFileDialog.Multiselect = false;
            // If the dialog is cancelled, everything is skipped except refreshing the tool buttons
            // at the end.
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                #region 格式兼容检测
                // A non-modal progress window is shown and the main form is disabled while files
                // are checked and previews are made. Both are undone after the work.
                FmProgress frmProgress = new FmProgress();
                frmProgress.Owner = this;
                frmProgress.Show();  //非模态窗口  
                this.Enabled = false;
                soft_files = openFileDialog.FileNames;
                string soft_file = "";
                bool adapt_screenled = false;
                TreeNode tn_playcontrol = g_YB_Program_TreeView.SelectedNode;
                YBVideo ybpic = (YBVideo)tn_playcontrol.Tag;
                // The screen is the Tag of the video node's grandparent. This cast, and the
                // YBVideo cast above it, throw if the tree has a different shape, and there is no
                // catch in this method.
                YBScreen ybscreen = (YBScreen)tn_playcontrol.Parent.Parent.Tag;

                YBAppVideoConvertDefaultValueSettings ybavcdv_settings = GobalData.gdata_YB_VideoConv_Default_Value_Settings;

                // When conversion support is on, each file is checked against the screen first.
                // Otherwise every chosen file is added unchecked in the else branch.
                if (ybavcdv_settings.Support_VideoConvert == true)
                {
                    // This builds the text shown for a file that does not fit: width, height,
                    // frame rate and encoding. For example, 1920, 1080 and 25 give
                    // "1920,1080,25f/s," followed by the encoding name.
                    string str_format = "{0},{1},{2}f/s,{3}";
                    string[] videoinfo = new string[0];
                    ArrayList arrList_videoinfo = new ArrayList();
                    YBPPicInfo video_info = new YBPPicInfo();

                    for (int i = 0; i < soft_files.Length; i++)
                    {
                        soft_file = soft_files[i];
                        // The check returns whether the file suits the screen's card and fills
                        // video_info with the file's properties either way.
                        adapt_screenled = YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(soft_file, ybscreen, out video_info);
                        if (adapt_screenled == true)
                        {
                            ybpic = YB_FmMain_ListBox_Add_Video_File(listBox_Video, soft_file, ybpic);
                        }
                        else
                        {
                            videoinfo = new string[2];
                            videoinfo[0] = soft_file;
                            // encodestr is a native pointer to a UTF-16 string, so it is read with
                            // Marshal.PtrToStringUni.
                            videoinfo[1] = string.Format(str_format, video_info.width.ToString(),
                                video_info.height.ToString(), video_info.delay.ToString(), Marshal.PtrToStringUni(video_info.encodestr));
                            // Each entry of arrList_videoinfo is a two-element string[]: the file
                            // path, then its description.
                            arrList_videoinfo.Add(videoinfo);
                        }
                    }

                    if (arrList_videoinfo.Count > 0)
                    {
                        // The progress window is hidden so it does not cover the modal list
                        // dialog, and it is shown again afterwards.
                        frmProgress.Hide();
                        //以下显示文件不适配节目列表对话框
                        if (m_VideoList != null)
                        {
                            // Any earlier list dialog is disposed before a new one is created for
                            // this batch.
                            m_VideoList.Dispose();
                            m_VideoList = null;
                        }
                        m_VideoList = new Fm_VideoListInfo_2(arrList_videoinfo, ybscreen);

                        m_VideoList.Icon = this.Icon;
                        // Only on OK are any of the unsuited files added. On any other result none
                        // of them are added.
                        if (m_VideoList.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            for (int i = 0; i < arrList_videoinfo.Count; i++)
                            {
                                soft_file = ((string[])arrList_videoinfo[i])[0];
                                // m_ErrorList is matched against the full path, and files in it
                                // are left out.
                                if (!m_VideoList.m_ErrorList.Contains(soft_file))
                                {
                                    ybpic = YB_FmMain_ListBox_Add_Video_File(listBox_Video, soft_file, ybpic);
                                }
                            }

                        }
                        frmProgress.Show();
                    }
                }
                else
                {
                    for (int i = 0; i < soft_files.Length; i++)
                    {
                        soft_file = soft_files[i];
                        ybpic = YB_FmMain_ListBox_Add_Video_File(listBox_Video, soft_file, ybpic);
                    }
                }

                // This block runs whenever the video has any units, including units added earlier,
                // so the list GUIDs are rebuilt even if nothing new was added this time.
                if (ybpic.video_unit != null && ybpic.video_unit.Length > 0)
                {
                    int youNum = ybpic.video_unit.Length;
                    string[] guids_00 = new string[youNum];
                    for (int guid_i = 0; guid_i < youNum; guid_i++)
                    {
                        guids_00[guid_i] = ybpic.video_unit[guid_i].csGuid;

                    }
                    // The GUID array is rebuilt in unit order. It lines up with
                    // listBox_Video.Items because YB_FmMain_ListBox_Add_Video_File appends an item
                    // and a unit together.
                    listBox_Video.Tag = guids_00;
                    YB_FmMain_Update_TreeNode_YBVideo_Tag(tn_playcontrol, ybpic);
                    // ClearSelected moves the index to -1 first, so setting it to 0 always raises
                    // SelectedIndexChanged and loads the first unit into the editors, even if item
                    // 0 was already selected.
                    listBox_Video.ClearSelected();
                    listBox_Video.SelectedIndex = 0;

                    int index_00 = 0;
                    YBUIDesignControl_v2.YBDesignCtrlVideo ybdcv = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(ybpic.csGuid);
                    if (ybdcv != null)
                    {
                        // The first unit's stored preview becomes the design control's background
                        // and its label is hidden. If there is no preview, the control is left as
                        // it was.
                        Bitmap bmpThumbnail = YB_FmMain_Get_Preview_Pic_By_CsGuid(ybpic.video_unit[index_00].csGuid);
                        if (bmpThumbnail != null)
                        {
                            ybdcv.BackgroundImage = bmpThumbnail;
                            ybdcv.Lable_Visable = false;
                        }
                    }
                    // The parent node is given the video with its current unit array, and then the
                    // program is marked unsaved and changed.
                    YB_FmMain_Update_ProgramNode_Tag(tn_playcontrol.Parent, ybpic, ybpic.video_unit);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(tn_playcontrol);
                }

                // Re-enables the main form and closes the progress window that was opened above.
                this.Enabled = true;
                frmProgress.Close();
                #endregion
            }

            // Runs even when the dialog was cancelled, so the up, down and delete buttons always
            // reflect the current item count.
            YB_Set_listBox_Video_ToolButton_Enable();
        }

        /// <summary>
        /// 向素材列表添加视频文件，并返回添加后的播出控件
        /// </summary>
        private YBVideo YB_FmMain_ListBox_Add_Video_File(ListBox listbox, string yb_video_file, YBVideo yb_video)
        {
            // The name shown in the list is the part after the last '\' or '/'. A path with no
            // '\' or '/' gives index -1, so the whole string is used.
            int index = yb_video_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            string yb_video_name = yb_video_file.Substring(index + 1);
            // If the video passed in is null, nothing is added and null is returned.
            YBVideo yb_video_00 = yb_video;
            if (yb_video_00 != null)
            {
                // Each added file gets a new GUID. That GUID is the key under which its preview
                // picture is saved and under which later handlers find the unit.
                string guid = YBLedFormPubMethod.YB_Create_New_Guid();

                // The display name is added as the last item, and the unit is appended as the last
                // array entry below, which keeps item i and unit i together. listBox_Video.Tag is
                // not updated here, so the caller rebuilds it.
                listbox.Items.Add(yb_video_name);
                
                // count becomes the new array length: 1 when the video has no units yet.
                int count = 1;
                if (yb_video_00.video_unit == null)
                {
                    yb_video_00.video_unit = new YBVideo_Unit[count];
                    yb_video_00.video_unit[count - 1] = new YBVideo_Unit();
                    yb_video_00.video_unit[count - 1].csGuid = guid;
                    yb_video_00.video_unit[count - 1].file = yb_video_file;
                    // order is the unit's zero-based position in the array.
                    yb_video_00.video_unit[count - 1].order = (UInt16)(count - 1);
                    yb_video_00.video_unit[count - 1].play_time = (UInt16)g_YB_Video_Unit_Value_Settings.play_time;
                    // Defaults come from g_YB_Video_Unit_Value_Settings. The casts keep only the
                    // low bits in an unchecked context, so for example a volume of 300 would
                    // become 44.
                    yb_video_00.video_unit[count - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;

                    yb_video_00.video_unit[count - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;

                    int pre_ctrl_w = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pre_ctrl_h = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    // Saves a preview picture for the file under the unit's GUID, sized to the
                    // design form.
                    YB_FmMain_Save_Preview_Pic(yb_video_file, yb_video_00.video_unit[count - 1].csGuid, pre_ctrl_w, pre_ctrl_h);
                }
                else
                {
                    // With n existing units the new array has n+1 entries. The old units are
                    // copied to 0..n-1 and the new one goes at n with order n. For example, 3
                    // units give count 4, and the new unit has order 3.
                    count += yb_video_00.video_unit.Length;
                    YBVideo_Unit[] videoUnits = new YBVideo_Unit[count];
                    for (int i = 0; i < count - 1; i++)
                    {
                        videoUnits[i] = yb_video_00.video_unit[i];
                    }
                    videoUnits[count - 1] = new YBVideo_Unit();
                    videoUnits[count - 1].csGuid = guid;
                    videoUnits[count - 1].file = yb_video_file;
                    videoUnits[count - 1].order = (UInt16)(count - 1);
                    videoUnits[count - 1].play_time = (UInt16)g_YB_Video_Unit_Value_Settings.play_time;
                    videoUnits[count - 1].volume = (byte)g_YB_Video_Unit_Value_Settings.volume;

                    videoUnits[count - 1].scale_mode = g_YB_Video_Unit_Value_Settings.scale_mode;

                    // The field now refers to a new array, so anyone still holding the old array
                    // does not see the added unit.
                    yb_video_00.video_unit = videoUnits;

                    int pre_ctrl_w = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    int pre_ctrl_h = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                    YB_FmMain_Save_Preview_Pic(yb_video_file, yb_video_00.video_unit[count - 1].csGuid, pre_ctrl_w, pre_ctrl_h);
                }
            }

            // The same object passed in is returned, and the caller assigns it back to its
            // variable.
            return yb_video_00;
        }

        /// <summary>
        /// The up, down and delete buttons are enabled exactly when the list has items, whether or
        /// not any item is selected.
        /// </summary>
        private void YB_Set_listBox_Video_ToolButton_Enable()
        {
            if (listBox_Video != null)
            {
                if (listBox_Video.Items.Count > 0)
                {
                    toolStpBtn_video_up.Enabled = true;
                    toolStpBtn_video_down.Enabled = true;
                    toolStpBtn_video_delete.Enabled = true;
                }
                else
                {
                    toolStpBtn_video_up.Enabled = false;
                    toolStpBtn_video_down.Enabled = false;
                    toolStpBtn_video_delete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Moves the selected video file up through YB_FmMain_ListBox_File_Up, only when a video
        /// node is selected.
        /// </summary>
        private void toolStpBtn_video_up_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                YB_FmMain_ListBox_File_Up(listBox_Video);
        }

        /// <summary>
        /// Moves the selected file down. Unlike the up handler, this runs whenever any node is
        /// selected.
        /// </summary>
        private void toolStpBtn_video_down_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            YB_FmMain_ListBox_File_Down(listBox_Video);
        }

        /// <summary>
        /// Deletes the selected video file, only when a video node is selected.
        /// </summary>
        private void toolStpBtn_video_delete_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
            FmMain_ListBox_Video_File_Delete();
        }
        /// <summary>
        /// 删除视频条目
        /// </summary>
        private void FmMain_ListBox_Video_File_Delete()
        {
            // Removes the selected file from listBox_Video, compacts the GUID array in its Tag,
            // selects a neighbouring item, and deletes the unit from the model by GUID. Exceptions
            // are only logged.
            try
            {
                if (listBox_Video.Items.Count > 0 && listBox_Video.SelectedItems.Count > 0)
                {
                    // The item above the first selection is remembered so it can be selected
                    // afterwards. For example, deleting index 2 selects 1, while deleting index 0
                    // gives -1 and falls back to index 0 if items remain.
                    int selectedIndex_last = listBox_Video.SelectedIndices[0] - 1;
                    int count = listBox_Video.SelectedItems.Count;
                    string[] fileNames = new string[count];
                    string[] guids_array = new string[count];
                    string[] strs = (string[])listBox_Video.Tag;
                    int selectedIndex = -1;
                    // Each selected item's GUID is saved for deletion, and its Tag slot is set to
                    // null so the compaction below skips it.
                    for (int i = 0; i < count; i++)
                    {
                        fileNames[i] = listBox_Video.SelectedItems[i].ToString();
                        selectedIndex = listBox_Video.SelectedIndices[i];
                        guids_array[i] = strs[selectedIndex];
                        strs[selectedIndex] = null;
                    }

                    // Removes the item at selectedIndex, which is the last index read in the loop.
                    listBox_Video.Items.RemoveAt(selectedIndex);

                    int x = 0;
                    // The remaining GUIDs are copied in their original order. For example, [a,b,c]
                    // with b removed gives [a,c].
                    int newLength = strs.Length - count;
                    string[] newStringArr = new string[newLength];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        if (strs[i] != null)
                        {
                            newStringArr[x++] = strs[i];
                        }
                    }
                    listBox_Video.Tag = newStringArr;
                    if (selectedIndex_last >= 0)
                    {
                        listBox_Video.SelectedIndex = selectedIndex_last;
                    }
                    else if (listBox_Video.Items.Count > 0)
                    {
                        listBox_Video.SelectedIndex = 0;
                    }

                    // The click handler is called directly to show the preview and details of the
                    // newly selected item. It does not use its arguments, so nulls are passed.
                    listBox_Video_Click(null, null);
                    // The units are removed from the model by GUID. The node's Tag is read again
                    // after this so the parent receives the reduced unit array.
                    YB_FmMain_Delete_YBVideo_Unit_By_CsGuid(guids_array);
                    TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                    YBVideo ybpic = (YBVideo)treeNode.Tag;
                    YB_FmMain_Update_ProgramNode_Tag(treeNode.Parent, ybpic, ybpic.video_unit);
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(treeNode);
                }
                // When the list is empty, whether after this delete or already before it, the
                // buttons are disabled and an empty picture is shown.
                if (listBox_Video.Items.Count == 0)
                {
                    YB_Set_listBox_Video_ToolButton_Enable();
                    YB_FmMain_Display_Null_Pic();
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_ListBox_Video_File_Delete", ex.Message);
            }
        }

        /// <summary>
        /// Applies one unit's settings to all files in listBox_Video through
        /// YB_toolStpBtn_Set_attri_same, only for a video node.
        /// </summary>
        private void toolStpBtn_video_settings_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                YB_toolStpBtn_Set_attri_same(listBox_Video);

        }

        /// <summary>
        /// When a new item is selected, its GUID is looked up in listBox_Video.Tag, and the
        /// matching unit is loaded into the unit editors. An index of -1, as after ClearSelected,
        /// is ignored.
        /// </summary>
        private void listBox_Video_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
                int selectedjIndex = listBox_Video.SelectedIndex;
                if (selectedjIndex >= 0)
                {
                    string[] strs = (string[])listBox_Video.Tag;
                    string guid = strs[selectedjIndex];
                    YBVideo_Unit ybvideopicunit = YB_FmMain_Get_Video_Unit_By_csGuid(guid);
                    YB_Init_Video_YBVideo_Unit(ybvideopicunit);
                }

        }

        /// <summary>
        /// Closes the volume window, then shows the preview picture stored under the clicked unit's
        /// GUID. The result of YB_FmMain_Get_Obj_Unit_By_CsGuid is not used here.
        /// </summary>
        private void listBox_Video_Click(object sender, EventArgs e)
        {
            bool sta = YB_Check_Control_Exists();
            if (!sta) return;

            TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
            if (treeNode == null) return;
            if (!(treeNode.Tag is YBVideo))
            {
                return;
            }
            YB_FmMain_Close_SetVolume_Form();
            
            string guid = "";
            if (listBox_Video.SelectedItem != null)
            {
                int index = listBox_Video.SelectedIndex;
                string[] strs = (string[])listBox_Video.Tag;
                guid = strs[index];
                YB_FmMain_Display_Preview_Pic(guid);
                YB_FmMain_Get_Obj_Unit_By_CsGuid(guid);
            }
        }

        private void listBox_Video_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The combo box's SelectedIndex is stored directly as scale_mode, so the order of its
        /// items must match the scale mode numbers. An index of -1 from an empty selection would be
        /// passed on as it is.
        /// </summary>
        private void comboBox_Video_ScaleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool sta = YB_Check_Control_Exists();
                if (!sta) return;

                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null) return;
                if (!(treeNode.Tag is YBVideo))
                {
                    return;
                }
                        int index = listBox_Video.SelectedIndex;
                        if (index == -1) return;
                        string[] strs = (string[])listBox_Video.Tag;
                        string guid = strs[index];
                        int scale_mode = comboBox_Video_ScaleMode.SelectedIndex;
                        YB_FmMain_Video_Unit_Update_Scale_Mode(guid, scale_mode);
                        // parent_treenode is the selected video node itself, and its Parent
                        // receives the updated unit array.
                        TreeNode parent_treenode = treeNode;
                        YBVideo ybp = (YBVideo)parent_treenode.Tag;
                        YB_FmMain_Update_ProgramNode_Tag(treeNode.Parent, ybp, ybp.video_unit);

                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(treeNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "comboBox_Video_ScaleMode_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Sets the volume of the selected video unit by GUID, then hands the parent node the video
        /// with its unit array and marks the program changed. Errors, such as a bad Tag cast, are
        /// logged and the edit is dropped.
        /// </summary>
        private void numUpDown_Video_unit_Volume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool sta = YB_Check_Control_Exists();
                if (!sta) return;
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null) return;
                if (!(treeNode.Tag is YBVideo))
                {
                    return;
                }
                        YBVideo ybp = (YBVideo)treeNode.Tag;
                        

                        // The decimal value is truncated to int before the unit update.
                        int value = (int)numUpDown_Video_unit_Volume.Value;
                        int index = listBox_Video.SelectedIndex;
                        if (index == -1) return;
                        string[] strs = (string[])listBox_Video.Tag;
                        string guid = strs[index];
                        YB_FmMain_Video_Unit_Update_Volume(guid, value);
                        YB_FmMain_Update_ProgramNode_Tag(treeNode.Parent, ybp, ybp.video_unit);

                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(treeNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Video_unit_Volume_ValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// Puts back the current volume when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_unit_Volume_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_unit_Volume.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_unit_Volume.Text = numUpDown_Video_unit_Volume.Value.ToString();
            }
        }

        /// <summary>
        /// Same flow as the volume handler, but it updates the selected unit's play time through
        /// YB_FmMain_Video_Unit_Update_Play_Time.
        /// </summary>
        private void numUpDown_Video_unit_playtime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool sta = YB_Check_Control_Exists();
                if (!sta) return;
                TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;
                if (treeNode == null) return;
                if (!(treeNode.Tag is YBVideo))
                {
                    return;
                }
                        int value = (int)numUpDown_Video_unit_playtime.Value;
                        int index = listBox_Video.SelectedIndex;
                        if (index == -1) return;
                        string[] strs = (string[])listBox_Video.Tag;
                        string guid = strs[index];
                        YB_FmMain_Video_Unit_Update_Play_Time(guid, value);
                        TreeNode parent_treenode = treeNode;
                        YBVideo ybp = (YBVideo)parent_treenode.Tag;
                        YB_FmMain_Update_ProgramNode_Tag(treeNode.Parent, ybp, ybp.video_unit);

                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(treeNode);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_Video_unit_playtime_ValueChanged", ex.Message);
            }

        }

        /// <summary>
        /// Puts back the current play time when the text box is cleared.
        /// </summary>
        private void numUpDown_Video_unit_playtime_TextChanged(object sender, EventArgs e)
        {
            string str_value = numUpDown_Video_unit_playtime.Text.Trim();
            if (str_value == "")
            {
                numUpDown_Video_unit_playtime.Text = numUpDown_Video_unit_playtime.Value.ToString();
            }
        }

        #endregion

        #endregion
    }
}
