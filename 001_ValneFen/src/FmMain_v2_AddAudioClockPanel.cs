/*
 * Adds audio and dial areas to the program tree, saves object preview bitmaps, and handles mouse
 * events for the video and dial design controls. Each new area is an object stored in a new tree
 * node's Tag, with a back reference from the object to its node. It is registered with its program
 * (or scene), selected, and the program is marked unsaved. A dial also gets a design control sized
 * by the screen's zoom. After a drag, the zoomed control position is divided back into unzoomed
 * coordinates before it is stored.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ValneFen.YBProgram;
using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// 菜单-更新固件 所选的 md5 文件, read by the UpdateApp branch of YB_LedComm_Thread_Proc.
        /// </summary>
        private string g_yb_cur_update_md5file = "";

        #region 缩放与滚动

        /// <summary>
        /// 缩放倍数改变: raises ZoomTimesChanged with the new zoom.
        /// </summary>
        private ZoomTimesChangedDelegate RaiseZoomTimesChanged
        {
            // A new anonymous delegate is built on every read; it checks ZoomTimesChanged for null
            // when it runs, so it can be taken before any handler subscribes.
            get { return delegate(double zoomtimes) { if (ZoomTimesChanged != null) { ZoomTimesChanged(zoomtimes); } }; }
        }

        /// <summary>
        /// 恢复滚动位置: AutoScrollPosition reads negative offsets and is set with positive ones.
        /// </summary>
        private void SetAutoScrollPosition(ScrollableControl ctrl, Point p)
        {
            // Example: a view scrolled 40 px right and 25 px down reads (-40, -25); passing that
            // point back sets (40, 25) and restores the same view.
            ctrl.AutoScrollPosition = new Point(-p.X, -p.Y);
        }

        #endregion

        #region 时间格式下拉列表 (YB_FmMain_Init_TimePanel_Comb)

        /// <summary>
        /// Created by field initializers, so these combo boxes exist from the form's construction.
        /// </summary>
        private ComboBox timepanel_year_fmmt_style = new ComboBox(), timepanel_time_fmmt_style = new ComboBox(), timepanel_week_fmmt_style = new ComboBox();
        private ComboBox message_fmmt_year_showstyle_cb = new ComboBox(), message_fmmt_time_showstyle_cb = new ComboBox(), message_fmmt_week_showstyle_cb = new ComboBox();

        #endregion

        #region 预览图片

        /// <summary>
        /// 保存文件单元的预览图: "&lt;project preview_pic&gt;\&lt;csGuid&gt;.bmp", read back by
        /// YB_FmMain_Get_Preview_Pic_By_CsGuid.
        /// </summary>
        private void YB_FmMain_Save_Preview_Pic(string yb_file, string yb_csGuid, int yb_width, int yb_height)
        {
            Bitmap yb_bmp;
            YBObjectPreview.YBPPicInfo yb_picinfo;
            // When the returned bitmap is null, no file is written.
            YBObjectPreview.YBObjPreview.YB_Get_Object_Preview_Bitmap(yb_file, yb_width, yb_height, out yb_bmp, out yb_picinfo, false);
            if (yb_bmp != null)
            {
                // The file name is only the csGuid plus .bmp, so a later save for the same guid
                // replaces the earlier image. The bitmap is disposed after saving to release its
                // GDI handle.
                yb_bmp.Save(System.IO.Path.Combine(this.g_yb_appsoft_project_preview_pic_path, yb_csGuid + ".bmp"), ImageFormat.Bmp);
                yb_bmp.Dispose();
            }
        }

        #endregion

        #region 视频区

        private string YB_FmMain_Get_Video_Name(TreeNode yb_parent_node)
        {
            // The localized word Video is the base name; YB_FmMain_Get_Panel_Name derives the
            // final name from it and the parent node.
            return YB_FmMain_Get_Panel_Name(yb_parent_node, GobalData.allcatalog.GetString("Video"));
        }

        private void temp_yb_video_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click changes the tree selection; double-clicks and other buttons
            // are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCtrlVideo temp_ctrl_video = (YBDesignCtrlVideo)sender;
                if (temp_ctrl_video.YB_Video_Node != g_YB_Program_TreeView.SelectedNode)
                {
                    g_YB_Program_TreeView.SelectedNode = temp_ctrl_video.YB_Video_Node;
                }
            }
        }

        private void temp_yb_video_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag marks a move that has not been committed yet. Clearing it after the
                // commit keeps a later click without movement from committing again.
                if (g_yb_videopanel_location_changed)
                {
                    YB_YBDesignCtrlVideo_Location_Changed((YBDesignCtrlVideo)sender);
                    g_yb_videopanel_location_changed = false;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are only logged. If the commit throws, the flag-clearing line is skipped
                // and the flag stays set.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_video_MouseUp", ex.Message);
            }
        }

        #endregion

        #region 音频区

        /// <summary>
        /// 场景右键菜单-添加音频区: the selected node is a scene; the audio area has no design control.
        /// It goes under the scene's program, where selecting it, its file list and the program
        /// update read an audio area.
        /// </summary>
        private void FmMain_Add_Audio_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node is a scene, so its Parent is the program. With no selection,
                // or a node without a parent, the NullReferenceException is caught and logged.
                TreeNode yb_program_node = g_YB_Program_TreeView.SelectedNode.Parent;
                YBAudio yb_audio = new YBAudio();
                yb_audio.soft_name = YB_FmMain_Get_Panel_Name(yb_program_node, GobalData.allcatalog.GetString("Audio"));
                yb_audio.name = yb_audio.soft_name;
                yb_audio.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                TreeNode yb_audio_node = new TreeNode();
                yb_audio_node.Text = yb_audio.soft_name;
                yb_audio_node.ImageIndex = 10;
                yb_audio_node.SelectedImageIndex = 10;
                yb_audio_node.Tag = yb_audio;
                // The audio node is attached to the program, not to the scene that was selected.
                yb_program_node.Nodes.Add(yb_audio_node);
                // Node and object reference each other: the node's Tag holds the object, and
                // soft_audio_node points back to the node.
                yb_audio.soft_audio_node = yb_audio_node;

                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(yb_program_node, yb_audio);
                g_YB_Program_TreeView.SelectedNode = yb_audio_node;
                g_yb_program_saved = false;
                // The program-changed update runs only after the area is registered, selected and
                // the program marked unsaved.
                YB_Update_Program_Changed(yb_audio_node);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_Audio_Click", ex.Message);
            }
        }

        #endregion

        #region 表盘区

        /// <summary>
        /// 添加表盘: the selected node is a program under a screen, or (the scene's menu) a scene,
        /// whose screen is two levels up and which holds the dial as the scene variants do. Size,
        /// font and colours start from the time panel defaults, the marks from the dial defaults.
        /// </summary>
        private void FmMain_Add_ClockPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode yb_cur_program_node = g_YB_Program_TreeView.SelectedNode;
                YBScene yb_cur_scene = yb_cur_program_node.Tag as YBScene;
                // A scene's screen is its grandparent (screen, program, scene); a program's screen
                // is its parent. A node of any other kind makes the cast throw, and the catch logs
                // it.
                YBScreen yb_cur_screen_info = (YBScreen)(yb_cur_scene != null ? yb_cur_program_node.Parent.Parent : yb_cur_program_node.Parent).Tag;
                // This is null when a scene is selected. The scene checks below then overwrite
                // both flags, so only the limits for the selected level decide.
                YBProgram.YBProgram yb_current_program_lib = yb_cur_program_node.Tag as YBProgram.YBProgram;

                bool continue_flag_1 = YBLedFormPubMethod.YB_Check_Program_Add_ClockPanel(yb_current_program_lib, yb_cur_screen_info.device_type);
                bool continue_flag_3 = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(yb_current_program_lib, yb_cur_screen_info.device_type);
                if (yb_cur_scene != null)
                {
                    continue_flag_1 = YBLedFormPubMethod.YB_Check_Scene_Add_ClockPanel(yb_cur_scene, yb_cur_screen_info.device_type);
                    continue_flag_3 = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total(yb_cur_scene, yb_cur_screen_info.device_type);
                }
                // A failure of either the dial-count check or the total-panel check for this
                // device type stops the add, and both show the same message.
                if (!continue_flag_1 || !continue_flag_3)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }

                ValneFen.Settings.YBTimePanelDefaultValueSettings yb_time_default = g_YB_TimePanel_Default_Value_Settings;
                // The same offset is added to both x and y. Example: a default of (10, 10) with an
                // offset of 20 gives (30, 30).
                int i_xy = YB_Get_Panel_Init_X_Y(yb_cur_program_node);

                YBClockPanel yb_clockpanel = new YBClockPanel();
                yb_clockpanel.soft_name = YB_FmMain_Get_Panel_Name(yb_cur_program_node, GobalData.allcatalog.GetString("Dial"));
                yb_clockpanel.name = yb_clockpanel.soft_name;
                yb_clockpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                yb_clockpanel.x = yb_time_default.x + i_xy;
                yb_clockpanel.y = yb_time_default.y + i_xy;
                // The default size is clamped to the screen, as for the time panel.
                yb_clockpanel.w = Math.Min(yb_time_default.w, yb_cur_screen_info.soft_width);
                // Example: a 200x100 default on a 128x64 screen becomes 128x64; on a 256x128
                // screen it stays 200x100.
                yb_clockpanel.h = Math.Min(yb_time_default.h, yb_cur_screen_info.soft_height);
                // z_order takes the panel count returned for the selected node. Example: three
                // panels give z_order 3.
                yb_clockpanel.z_order = YB_FmMain_Get_Panel_Count(yb_cur_program_node);
                yb_clockpanel.bg_pic = "";
                yb_clockpanel.bg_color = yb_time_default.bg_color;
                yb_clockpanel.transparency = yb_time_default.transparency;

                yb_clockpanel.font_name = yb_time_default.font_name;
                // The font index is looked up from the name copied just above, so both describe
                // the same font.
                yb_clockpanel.font_name_index = YB_Get_SysFont_Index(yb_clockpanel.font_name);
                yb_clockpanel.font_size = yb_time_default.font_size;
                yb_clockpanel.font_bold = yb_time_default.font_bold;
                yb_clockpanel.font_italic = yb_time_default.font_italic;
                yb_clockpanel.font_underline = yb_time_default.font_underline;
                yb_clockpanel.timediff_flag = yb_time_default.timediff_flag;
                yb_clockpanel.timediff_hour = (byte)yb_time_default.timediff_hour;
                yb_clockpanel.timediff_min = (byte)yb_time_default.timediff_min;

                // 刻度: 3/6/9/12 点, 整点, 分钟
                yb_clockpanel.rightangle_shape = g_YB_ClockPanel_Default_Value_Settings.rightangle_shape;
                yb_clockpanel.rightangle_width = g_YB_ClockPanel_Default_Value_Settings.rightangle_width;
                yb_clockpanel.rightangle_color = g_YB_ClockPanel_Default_Value_Settings.rightangle_color;
                yb_clockpanel.integral_shape = g_YB_ClockPanel_Default_Value_Settings.integral_shape;
                yb_clockpanel.integral_width = g_YB_ClockPanel_Default_Value_Settings.integral_width;
                yb_clockpanel.integral_color = g_YB_ClockPanel_Default_Value_Settings.integral_color;
                yb_clockpanel.minute_shape = g_YB_ClockPanel_Default_Value_Settings.minute_shape;
                yb_clockpanel.minute_width = g_YB_ClockPanel_Default_Value_Settings.minute_width;
                yb_clockpanel.minute_color = g_YB_ClockPanel_Default_Value_Settings.minute_color;

                // 指针: lengths as the property grid starts them, widths by size
                yb_clockpanel.hourhand_length = 5;
                yb_clockpanel.minhand_length = 6;
                yb_clockpanel.secondhand_length = 7;
                yb_clockpanel.hourhand_width = 2;
                yb_clockpanel.minhand_width = 1;
                yb_clockpanel.secondhand_width = 1;
                yb_clockpanel.hourhand_color = yb_time_default.time_color;
                yb_clockpanel.minhand_color = yb_time_default.time_color;
                // The second hand uses the date colour while the hour and minute hands share the
                // time colour.
                yb_clockpanel.secondhand_color = yb_time_default.date_color;
                // Runs after the fixed lengths and widths, so it can change them. The ref argument
                // lets it change or replace the object held in yb_clockpanel.
                YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref yb_clockpanel);

                // 自定义文字, 日期, 星期: off, in the panel's font
                yb_clockpanel.custext_enable = "0";
                yb_clockpanel.custext_context = "";
                yb_clockpanel.custext_fontcolor = yb_time_default.custext_color;
                // The chained assignment gives the custom text, text, date and week one font name:
                // the panel's.
                yb_clockpanel.custext_font_name = yb_clockpanel.text_font_name = yb_clockpanel.ymd_font_name = yb_clockpanel.week_font_name = yb_clockpanel.font_name;
                // custext_font_size is a ushort, hence the cast; the other three sizes take the
                // value unchanged.
                yb_clockpanel.custext_font_size = (ushort)yb_clockpanel.font_size;
                yb_clockpanel.text_font_size = yb_clockpanel.ymd_font_size = yb_clockpanel.week_font_size = yb_clockpanel.font_size;
                yb_clockpanel.custext_font_bold = yb_clockpanel.custext_font_italic = yb_clockpanel.custext_font_underline = "0";
                yb_clockpanel.ymd_color = yb_time_default.date_color;
                yb_clockpanel.ymd_format_index = yb_time_default.date_format_index;
                // An index beyond the format array throws before the node is attached, so the tree
                // stays unchanged and the catch logs the error.
                yb_clockpanel.ymd_format = g_yb_timepanel_ymd_format[yb_clockpanel.ymd_format_index];
                yb_clockpanel.week_color = yb_time_default.week_color;
                yb_clockpanel.week_format_index = yb_time_default.week_format_index;
                yb_clockpanel.week_format = g_yb_timepanel_week_format[yb_clockpanel.week_format_index];

                TreeNode yb_add_clockpanel_node = new TreeNode();
                yb_add_clockpanel_node.Text = yb_clockpanel.soft_name;
                yb_add_clockpanel_node.ImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;
                yb_add_clockpanel_node.SelectedImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;
                yb_add_clockpanel_node.Tag = yb_clockpanel;
                yb_cur_program_node.Nodes.Add(yb_add_clockpanel_node);
                // The back reference must be set before YB_FmMain_Add_ClockPanel, which copies
                // soft_clockpanel_node into the control and writes the object into that node's
                // Tag.
                yb_clockpanel.soft_clockpanel_node = yb_add_clockpanel_node;

                // Creates the design control at the screen's current zoom; firstadd is 0 here.
                YB_FmMain_Add_ClockPanel(ref yb_clockpanel, 0, yb_cur_screen_info.soft_zoom_times);
                if (yb_cur_scene != null)
                {
                    // A scene's dial is registered through the scene's parent program together
                    // with the scene. A program's dial goes straight to the program.
                    YB_FmMain_Update_ProgramNode_Tag_Add_Panel(yb_cur_program_node.Parent, yb_cur_scene, yb_clockpanel);
                }
                else
                {
                    YB_FmMain_Update_ProgramNode_Tag_Add_Panel(yb_cur_program_node, yb_clockpanel);
                }
                g_YB_Program_TreeView.SelectedNode = yb_add_clockpanel_node;

                // The control is found by the dial's new csGuid. It is focused, brought to the top
                // of the design form, and handed to the move control as its focused control.
                YBDesignCtrlClockPanel temp_ctrl = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(yb_clockpanel.csGuid);
                temp_ctrl.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl);

                g_yb_program_saved = false;
                if (yb_cur_scene != null)
                {
                    // The change update follows the same scene-or-program split that was used for
                    // registration.
                    YB_Update_Program_Changed_1(yb_add_clockpanel_node);
                }
                else
                {
                    YB_Update_Program_Changed(yb_add_clockpanel_node);
                }
            }
            catch (System.Exception ex)
            {
                // The log entry uses "FmMain" as its class label.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_ClockPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// 设计区添加表盘控件: zoomed control, events, then the rendered dial (firstadd is passed to
        /// the preview as custext_center).
        /// </summary>
        private void YB_FmMain_Add_ClockPanel(ref YBClockPanel yb_clockpanel, int firstadd, double yb_zoom_times)
        {
            // Each design value is the stored value times the zoom, truncated by the int cast.
            // Example: x 100 at zoom 1.5 gives YB_X 150, and w 33 gives 49.
            YBDesignCtrlClockPanel temp_ctrl_clockpanel = new YBDesignCtrlClockPanel();
            temp_ctrl_clockpanel.Name = yb_clockpanel.soft_name;
            temp_ctrl_clockpanel.Lable_Name = yb_clockpanel.soft_name;
            temp_ctrl_clockpanel.Lable_Visable = false;
            temp_ctrl_clockpanel.YB_X = (int)(yb_clockpanel.x * yb_zoom_times);
            temp_ctrl_clockpanel.YB_Y = (int)(yb_clockpanel.y * yb_zoom_times);
            temp_ctrl_clockpanel.YB_W = (int)(yb_clockpanel.w * yb_zoom_times);
            temp_ctrl_clockpanel.YB_H = (int)(yb_clockpanel.h * yb_zoom_times);
            temp_ctrl_clockpanel.YB_CsGuid = yb_clockpanel.csGuid;
            temp_ctrl_clockpanel.YB_Z_Index = yb_clockpanel.z_order;
            temp_ctrl_clockpanel.YB_ClockPanel_Node = yb_clockpanel.soft_clockpanel_node;

            temp_ctrl_clockpanel.MouseDown += new MouseEventHandler(temp_yb_clockpanel_MouseDown);
            temp_ctrl_clockpanel.MouseUp += new MouseEventHandler(temp_yb_clockpanel_MouseUp);
            temp_ctrl_clockpanel.MouseClick += new MouseEventHandler(temp_yb_clockpanel_MouseClick);
            temp_ctrl_clockpanel.SizeChanged += new EventHandler(temp_yb_clockpanel_SizeChanged);
            temp_ctrl_clockpanel.LocationChanged += new EventHandler(temp_yb_clockpanel_LocationChanged);
            // KeyDown goes to the main form's handler, so keys pressed while the dial has focus
            // still reach it.
            temp_ctrl_clockpanel.KeyDown += new KeyEventHandler(FmMain_v2_KeyDown);

            // The control joins the current design form before it is passed to DesignMoveControl.
            g_YB_Current_DesignForm.Controls.Add(temp_ctrl_clockpanel);
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_clockpanel);

            // Renders the dial into the finished control. The object, which the ref call may have
            // changed, is then stored back into the node's Tag.
            YB_FmMain_Refresh_ClockPanel(ref yb_clockpanel, firstadd, temp_ctrl_clockpanel);
            yb_clockpanel.soft_clockpanel_node.Tag = yb_clockpanel;
        }

        private void temp_yb_clockpanel_LocationChanged(object sender, EventArgs e)
        {
            // Only flagged here; temp_yb_clockpanel_MouseUp commits the move once.
            g_yb_clockpanel_location_changed = true;
        }

        /// <summary>
        /// Commits a dragged dial under a program: the screen is the program's parent.
        /// </summary>
        private void YB_YBDesignCtrlClockPanel_Location_Changed(YBDesignCtrlClockPanel temp_ctrl_clockpanel)
        {
            TreeNode yb_current_clockpanel_node = temp_ctrl_clockpanel.YB_ClockPanel_Node;
            YBClockPanel yb_current_clockpanel_info = (YBClockPanel)yb_current_clockpanel_node.Tag;
            // This is the dial's parent node; its own parent holds the YBScreen used for the zoom.
            TreeNode yb_current_scene_node = yb_current_clockpanel_node.Parent;

            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(yb_current_scene_node, temp_ctrl_clockpanel, temp_ctrl_clockpanel.YB_X, temp_ctrl_clockpanel.YB_Y);

            YBScreen yb_current_screen_info = (YBScreen)yb_current_scene_node.Parent.Tag;
            double yb_zoom_times = yb_current_screen_info.soft_zoom_times;
            // This reverses the zoom in YB_FmMain_Add_ClockPanel. YB_X 150 at zoom 1.5 gives 100;
            // the ushort cast drops fractions, so 151 also gives 100.
            yb_current_clockpanel_info.x = (ushort)(temp_ctrl_clockpanel.YB_X / yb_zoom_times);
            yb_current_clockpanel_info.y = (ushort)(temp_ctrl_clockpanel.YB_Y / yb_zoom_times);

            yb_current_clockpanel_node.Tag = yb_current_clockpanel_info;
            // The property grid is refreshed from the updated object so it shows the new position.
            YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(yb_current_clockpanel_info, yb_current_screen_info);
            g_yb_program_saved = false;
            // Marking the program unsaved and sending the change update happen once per committed
            // move, not for each location change.
            YB_Update_Program_Changed(yb_current_clockpanel_node);
        }

        #endregion
    }
}
