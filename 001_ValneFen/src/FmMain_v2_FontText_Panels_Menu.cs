using System;
using System.Resources;
using System.Windows.Forms;
using YBUIDesignControl_v2;
using YBObjectPreview;
using ValneFen.YBProgram;
using YQLedNetServerLib;
using ValneFen.Settings;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using System.Text;

namespace ValneFen
{
    public partial class FmMain_v2
    {
		#region 文件窗口处理函数
		/// <summary>
		/// Creates the design surface control for a stored font panel. The stored geometry is
		/// multiplied by the zoom and truncated to int, so x 10 at zoom 1.5 is drawn at 15.
		/// </summary>
		private void YB_FmMain_Add_FontPanel(YBFontPanel yb_fontpanel,double yb_zoom_times)
        {
            YBDesignCtrlFontPanel temp_ctrl_fontpanel = new YBDesignCtrlFontPanel();
            temp_ctrl_fontpanel.Name = yb_fontpanel.soft_name;
            temp_ctrl_fontpanel.YB_X = (int)(yb_fontpanel.x * yb_zoom_times);
            temp_ctrl_fontpanel.YB_Y = (int)(yb_fontpanel.y * yb_zoom_times);
            temp_ctrl_fontpanel.YB_W = (int)(yb_fontpanel.w * yb_zoom_times);
            temp_ctrl_fontpanel.YB_H = (int)(yb_fontpanel.h * yb_zoom_times);
            temp_ctrl_fontpanel.YB_CsGuid = yb_fontpanel.csGuid;
            temp_ctrl_fontpanel.YB_Z_Index = yb_fontpanel.z_index;
            temp_ctrl_fontpanel.YB_FontPanel_Node = yb_fontpanel.soft_fontpanel_node;
            temp_ctrl_fontpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(temp_ctrl_fontpanel_MouseDown);
            temp_ctrl_fontpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(temp_ctrl_fontpanel_MouseUp);
            temp_ctrl_fontpanel.SizeChanged += new EventHandler(temp_ctrl_fontpanel_SizeChanged);
            temp_ctrl_fontpanel.LocationChanged += new EventHandler(temp_ctrl_fontpanel_LocationChanged);
            // The control joins the current design form and is then registered with the move
            // helper, which is what makes it draggable and resizable there.
            g_YB_Current_DesignForm.Controls.Add(temp_ctrl_fontpanel);
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_fontpanel);
        }

        private void temp_ctrl_fontpanel_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlFontPanel temp_ctrl_fontpanel = (YBDesignCtrlFontPanel)sender;
                // Capture is true only while the mouse holds this control. Location changes made
                // by code, such as placing the control at creation, are therefore not written back
                // into the model.
                if (temp_ctrl_fontpanel.Capture == true)
                {
                    Int32 temp_ctrl_panel_x = temp_ctrl_fontpanel.YB_X;
                    Int32 temp_ctrl_panel_y = temp_ctrl_fontpanel.YB_Y;
                    TreeNode temp_fontpanel_node = temp_ctrl_fontpanel.YB_FontPanel_Node;
                    YBFontPanel temp_class_fontpanel = (YBFontPanel)temp_fontpanel_node.Tag;
                    TreeNode temp_scene_node = temp_fontpanel_node.Parent;
                    // The unzoomed record kept for this control is updated from the same control
                    // coordinates before the model values are rewritten.
                    YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_scene_node,temp_ctrl_fontpanel,temp_ctrl_panel_x,temp_ctrl_panel_y);

                    // The tree is expected to nest font panel, then scene, then two more levels up
                    // to the screen node whose Tag is the YBScreen. Another shape makes the casts
                    // throw, and the catch below logs it.
                    YBScreen temp_class_screen = (YBScreen)temp_scene_node.Parent.Parent.Tag;
                    double temp_design_zoom_times = temp_class_screen.soft_zoom_times;
                    // Model coordinates are stored unzoomed, so the control position is divided by
                    // the screen zoom and truncated by the UInt16 cast. With zoom 1.5, a control
                    // at x 15 stores 10. A stored 7 shown at 10 (10.5 truncated) comes back as 6,
                    // so one drag can shift a panel by a unit.
                    temp_class_fontpanel.x = (UInt16)(temp_ctrl_panel_x / temp_design_zoom_times);
                    temp_class_fontpanel.y = (UInt16)(temp_ctrl_panel_y / temp_design_zoom_times);
                    
                    temp_fontpanel_node.Tag = temp_class_fontpanel;
                    temp_ctrl_fontpanel.YB_FontPanel_Node = temp_fontpanel_node;
                    // The property grid is refreshed on every captured move, so it follows the
                    // panel while it is being dragged.
                    YB_FmMain_PropertyGrid_Set_YBFontPanelProperty(temp_class_fontpanel, temp_class_screen);

                    // Clearing the saved flag is what makes the MouseUp handler refresh the scene
                    // picture after the drag ends.
                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_fontpanel_node);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed cast during a drag shows nothing to
                // the user and leaves the model as it was before the failing step.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_fontpanel_LocationChanged", ex.Message);
            }
}

        private void temp_ctrl_fontpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlFontPanel temp_ctrl_fontpanel = (YBDesignCtrlFontPanel)sender;
                // Size changes are written back only while the move helper reports a drag, not on
                // Capture as location is. A resize made by code leaves the model alone.
                if (g_YB_Design_Move_Control.dragging == true)
                {
                    Int32 temp_ctrl_panel_x = temp_ctrl_fontpanel.YB_X;
                    Int32 temp_ctrl_panel_y = temp_ctrl_fontpanel.YB_Y;
                    Int32 temp_ctrl_panel_width = temp_ctrl_fontpanel.YB_W;
                    Int32 temp_ctrl_panel_height = temp_ctrl_fontpanel.YB_H;
                    TreeNode temp_fontpanel_node = temp_ctrl_fontpanel.YB_FontPanel_Node;
                    YBFontPanel temp_class_fontpanel = (YBFontPanel)temp_fontpanel_node.Tag;
                    TreeNode temp_scene_node = temp_fontpanel_node.Parent;
                    // A resize from the top or left edge also moves the origin, so position and
                    // size are both taken from the control and written back together.
                    YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_scene_node,temp_ctrl_fontpanel, temp_ctrl_panel_x,
                        temp_ctrl_panel_y, temp_ctrl_panel_width, temp_ctrl_panel_height);

                    YBScreen temp_class_screen = (YBScreen)temp_scene_node.Parent.Parent.Tag;
                    double temp_design_zoom_times = temp_class_screen.soft_zoom_times;
                    temp_class_fontpanel.x = (UInt16)(temp_ctrl_panel_x / temp_design_zoom_times);
                    temp_class_fontpanel.y = (UInt16)(temp_ctrl_panel_y / temp_design_zoom_times);
                    temp_class_fontpanel.w = (UInt16)(temp_ctrl_panel_width / temp_design_zoom_times);
                    temp_class_fontpanel.h = (UInt16)(temp_ctrl_panel_height / temp_design_zoom_times);
                    
                    temp_fontpanel_node.Tag = temp_class_fontpanel;
                    temp_ctrl_fontpanel.YB_FontPanel_Node = temp_fontpanel_node;
                    YB_FmMain_PropertyGrid_Set_YBFontPanelProperty(temp_class_fontpanel, temp_class_screen);

                    g_yb_program_saved = false;
                    YB_Update_Program_Changed(temp_fontpanel_node);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_fontpanel_SizeChanged", ex.Message);
            }
        }

        private void temp_ctrl_fontpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag stays false until the program is saved, so any mouse release over a
                // panel refreshes the scene picture, even without a drag.
                if (!g_yb_program_saved)
                {
                    YBDesignCtrlFontPanel temp_ctrl_fontpanel = (YBDesignCtrlFontPanel)sender;
                    TreeNode temp_fontpanel_node = temp_ctrl_fontpanel.YB_FontPanel_Node;
                    // The scene is the direct parent of the font panel node. Its csGuid picks
                    // which scene picture is redrawn.
                    YBScene temp_scene = (YBScene)temp_fontpanel_node.Parent.Tag;
                    YB_FmMain_ScenePic_Refresh(temp_scene.csGuid);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_ctrl_fontpanel_MouseUp", ex.Message);
            }
        }

        private void temp_ctrl_fontpanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click selects the tree node. Right clicks and double clicks leave
            // the selection unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
               YBDesignCtrlFontPanel temp_ctrl_fontpanel = (YBDesignCtrlFontPanel)sender;
               if (temp_ctrl_fontpanel.YB_FontPanel_Node != g_YB_Program_TreeView.SelectedNode)
               {
                   g_YB_Program_TreeView.SelectedNode = temp_ctrl_fontpanel.YB_FontPanel_Node;
               }
            }
        }

        private void temp_ctrl_fontpanel_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                YBDesignCtrlFontPanel temp_ctrl_fontpanel = (YBDesignCtrlFontPanel)sender;
                TreeNode temp_font_node = temp_ctrl_fontpanel.YB_FontPanel_Node;
                YBFontPanel temp_class_fontpanel = (YBFontPanel)temp_font_node.Tag;
                g_YB_Program_TreeView.SelectedNode = temp_font_node;
                // Three Parent steps from the font panel node reach the same screen node that the
                // drag handlers reach as scene.Parent.Parent.
                YBScreen temp_class_screen = (YBScreen)temp_font_node.Parent.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBFontPanelProperty(temp_class_fontpanel, temp_class_screen);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_fontpanel_MouseClick", ex.Message);
            }
        }
		#endregion

		#region 文件窗口面板处理函数
		/// <summary>
        /// 版本2 V2版
        /// 节目文件窗口添加字幕面板功能函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Add_TextPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node must be a program node whose parent's Tag is a YBScreen. With
                // no selection or any other node, this throws and the catch logs it.
                TreeNode temp_program_node = g_YB_Program_TreeView.SelectedNode;
                YBScreen temp_class_layout = (YBScreen)temp_program_node.Parent.Tag;
                YBProgram.YBProgram temp_class_program = (YBProgram.YBProgram)temp_program_node.Tag;

                //是否可以添加字幕板
                Boolean temp_ok_Add_textpanel = YBLedFormPubMethod.YB_Check_Program_Add_TextPanel(temp_class_program, temp_class_layout.device_type);

                //判断板卡加载功能,前提 必须15个边以内 Panel 
                Boolean temp_ok_loadnet = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(temp_class_program, temp_class_layout.device_type);

                // If either check fails, the method returns before any model object or tree node
                // is created.
                if (temp_ok_Add_textpanel == false || temp_ok_loadnet == false)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                string temp_picture_name = YB_FmMain_Get_Panel_Name(temp_program_node, GobalData.allcatalog.GetString("Subtitle"));
                Int32 temp_new_width = g_YB_Picture_Default_Value_Settings.w;
                // Subtitle height starts at a fixed 32, while width comes from the picture
                // defaults. Both are clamped to the screen: a 64 by 16 screen with default width
                // 128 gives a 64 by 16 panel.
                Int32 temp_new_height = 32;

                if (temp_class_layout.soft_width < temp_new_width)
                {
                    temp_new_width  = temp_class_layout.soft_width;
                }
                if (temp_class_layout.soft_height < temp_new_height)
                {
                    temp_new_height = temp_class_layout.soft_height;
                } 

                // The same offset is added to both the default x and the default y.
                int temp_x_y = YB_Get_Panel_Init_X_Y(temp_program_node);

                YBPicture temp_class_picture = new YBPicture();

                /// 1:图片类型,2:字幕类型,3:字幕类文件夹,4:视频类型,5:视频类文件夹,6:音频类型,7:音频类文件夹
                /// 8:时间类型,9:时间类文件夹,10:倒计时类型,11:倒计时类文件夹,12:字库类型,13:字库类文件夹
                /// 14:LUA类型,15:LUA类文件夹,16:传感器类型,17:传感器类文件夹
                temp_class_picture.soft_name = temp_picture_name;
                temp_class_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid(); 
                temp_class_picture.type = 2;

                /// 左右上下无极移动： 0,无极移动：2
                /// 静态：3,淡入淡出：4,左右移动：6,上下移动：7
                /// 闪烁：11
                temp_class_picture.window_type = 3;
                temp_class_picture.x = g_YB_Picture_Default_Value_Settings.x + temp_x_y;
                temp_class_picture.y = g_YB_Picture_Default_Value_Settings.y + temp_x_y;
                temp_class_picture.w = (UInt16)temp_new_width;
                temp_class_picture.h = (UInt16)temp_new_height;
                temp_class_picture.mode = "manual";
                temp_class_picture.time = 3;
                // The panel count is read before the new node is added, so the count excludes the
                // new panel. With 3 existing panels, the new one gets z_order 3.
                temp_class_picture.z_order = YB_FmMain_Get_Panel_Count(temp_program_node);
                temp_class_picture.transparency = g_YB_Picture_Default_Value_Settings.transparency;

                /// 规则:图片命名
                /// 节目名+D-001+图片+001
                TreeNode temp_new_picture_node = new TreeNode();
                temp_new_picture_node.Text = temp_class_picture.soft_name;
                // Both add handlers give subtitle nodes image index 14.
                temp_new_picture_node.ImageIndex = 14;
                temp_new_picture_node.SelectedImageIndex = 14;
                temp_new_picture_node.Tag = temp_class_picture;
                temp_program_node.Nodes.Add(temp_new_picture_node);
                //关联
                temp_class_picture.soft_picture_node = temp_new_picture_node;

                YB_FmMain_Add_Picture(temp_class_picture, temp_class_layout.soft_zoom_times);
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_program_node, temp_class_picture);
                g_YB_Program_TreeView.SelectedNode = temp_new_picture_node;

                // The lookup by csGuid finds only a control already created by
                // YB_FmMain_Add_Picture, so this step must come after that call. If no control is
                // found, Focus throws and the catch logs it.
                YBDesignCtrlPicture temp_design_ctrl_picture = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_class_picture.csGuid);
                temp_design_ctrl_picture.Focus();
                // The control is focused first, then the controls on the current design form are
                // reordered, then the move helper is focused on the new control.
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_design_ctrl_picture);

                // The panels under the parent are sequenced again now that the new node is among
                // them.
                YB_FmMain_Set_Customer_Panel_Seq(temp_new_picture_node.Parent);

                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_new_picture_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_TextPanel_Click", ex.Message);
            }
        }

        /// <summary>
        /// 版本2(新增) V3版
        /// 节目文件窗口添加字幕面板功能函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Add_TextPanel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // This version expects a scene node to be selected. The screen is two levels above
                // it and the scene's Tag must be a YBScene.
                TreeNode temp_scene_node = g_YB_Program_TreeView.SelectedNode;
                YBScreen temp_class_layout = (YBScreen)temp_scene_node.Parent.Parent.Tag;

               

                //是否可以添加字幕板
                Boolean temp_ok_Add_textpanel = YBLedFormPubMethod.YB_Check_Scene_Add_TextPanel((YBScene)temp_scene_node.Tag, temp_class_layout.device_type);

                //判断板卡加载功能,前提 必须15个边以内 Panel 
                Boolean temp_ok_loadnet = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total((YBScene)temp_scene_node.Tag, temp_class_layout.device_type);

                if (temp_ok_Add_textpanel == false || temp_ok_loadnet == false)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TextPanel"));
                    return;
                }

                string temp_picture_name = YB_FmMain_Get_Panel_Name(temp_scene_node, GobalData.allcatalog.GetString("Subtitle"));
                Int32 temp_new_width = g_YB_Picture_Default_Value_Settings.w;
                // Unlike the earlier handler, height comes from the picture defaults instead of a
                // fixed 32. It is clamped to the screen the same way.
                Int32 temp_new_height = g_YB_Picture_Default_Value_Settings.h;

                if (temp_class_layout.soft_width < temp_new_width)
                {
                    temp_new_width = temp_class_layout.soft_width;
                }
                if (temp_class_layout.soft_height < temp_new_height)
                {
                    temp_new_height = temp_class_layout.soft_height;
                }

                YBPicture temp_class_picture = new YBPicture();

                /// 1:图片类型,2:字幕类型,3:字幕类文件夹,4:视频类型,5:视频类文件夹,6:音频类型,7:音频类文件夹
                /// 8:时间类型,9:时间类文件夹,10:倒计时类型,11:倒计时类文件夹,12:字库类型,13:字库类文件夹
                /// 14:LUA类型,15:LUA类文件夹,16:传感器类型,17:传感器类文件夹
                temp_class_picture.soft_name = temp_picture_name;
                temp_class_picture.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                temp_class_picture.type = 2;

                /// 左右上下无极移动： 0,无极移动：2
                /// 静态：3,淡入淡出：4,左右移动：6,上下移动：7
                /// 闪烁：11
                temp_class_picture.window_type = 3;
                // No per-panel offset is added here, so each new subtitle starts at the default
                // position.
                temp_class_picture.x = g_YB_Picture_Default_Value_Settings.x;
                temp_class_picture.y = g_YB_Picture_Default_Value_Settings.y;
                temp_class_picture.w = (UInt16)temp_new_width;
                temp_class_picture.h = (UInt16)temp_new_height;
                temp_class_picture.mode = "manual";
                temp_class_picture.time = 3;
                // As above, the count is taken before the new node is attached to the scene.
                temp_class_picture.z_order = YB_FmMain_Get_Panel_Count(temp_scene_node);
                temp_class_picture.transparency = g_YB_Picture_Default_Value_Settings.transparency;

                /// 规则:图片命名
                /// 节目名+D-001+图片+001
                TreeNode temp_new_picture_node = new TreeNode();
                temp_new_picture_node.Text = temp_class_picture.soft_name;
                temp_new_picture_node.ImageIndex = 14;
                temp_new_picture_node.SelectedImageIndex = 14;
                temp_new_picture_node.Tag = temp_class_picture;
                temp_scene_node.Nodes.Add(temp_new_picture_node);

                //关联
                temp_class_picture.soft_picture_node = temp_new_picture_node;
               

                YBScene temp_class_scene = (YBScene)temp_scene_node.Tag;
                // The scene's model is updated before the design control exists. The control is
                // created two steps later, ahead of its lookup by csGuid.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_scene_node.Parent,temp_class_scene, temp_class_picture);
                g_YB_Program_TreeView.SelectedNode = temp_new_picture_node;
                YB_FmMain_Add_Picture(temp_class_picture, temp_class_layout.soft_zoom_times);
                YBDesignCtrlPicture temp_design_ctrl_picture = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_class_picture.csGuid);
                temp_design_ctrl_picture.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);               
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_design_ctrl_picture);

                YB_FmMain_Set_Customer_Panel_Seq(temp_new_picture_node.Parent);

                g_yb_program_saved = false;
                YB_Update_Program_Changed_1(temp_new_picture_node);


                // The scene picture is refreshed right after the add. The earlier handler has no
                // such call.
                FmMain_Thread_Refresh_ScenePic(temp_class_scene.csGuid);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_TextPanel_Click", ex.Message);
            }
        }
        #endregion 

		#region 文件窗口树操作
		/// <summary>
        /// 菜单子场景节目上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Scene_Node_Up_Click(object sender, EventArgs e)
        {
            YB_FmMain_TreeView_Move_TreeNode_Up();
        }

        /// <summary>
        /// 菜单子场景节目下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_Scene_Node_Down_Click(object sender, EventArgs e)
        {
            YB_FmMain_TreeView_Move_TreeNode_Down();
        }
        #endregion

		#region 其他方法
		/// <summary>
        /// 节目管理器 设置选中Panel的右键菜单
        /// </summary>
        /// <param name="yb_selected_panel"></param>
        private void YB_FmMain_TreeView_Set_SelectedPanel_Right_Menu(Object yb_selected_panel)
        {
            // Six slots in this order: Delete, separator, Rename, separator, Copy, Paste. Each
            // panel type below fills all six with its own handlers.
            ToolStripItem[] items = new ToolStripItem[6];
            items[0] = new ToolStripButton();
            items[0].Width = 80;
            items[0].Text = GobalData.allcatalog.GetString("Delete");
            if (yb_selected_panel is YBPicture)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_Picture_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click+= new System.EventHandler(FmMain_Rename_Picture_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_Picture_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_Picture_Click);
                // Paste is enabled only when the clipboard holds a panel of the same type as the
                // selection.
                if (YB_FmMain_Get_YBPicture_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBVideo)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_Video_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_Video_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_Video_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_Video_Click);
                if (YB_FmMain_Get_YBVideo_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBAudio)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_Audio_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_Audio_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_Audio_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_Audio_Click);
                if (YB_FmMain_Get_YBAudio_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBClockPanel)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_ClockPanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_ClockPanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_ClockPanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_ClockPanel_Click);
                if (YB_FmMain_Get_YBClockPanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBTimePanel)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_TimePanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_TimePanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_TimePanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_TimePanel_Click);
                if (YB_FmMain_Get_YBTimePanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBCountDownPanel)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_CountDownPanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_CountDownPanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_CountDownPanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_CountDownPanel_Click);
                if (YB_FmMain_Get_YBCountDownPanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBFontPanel)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_FontPanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_FontPanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_FontPanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_FontPanel_Click);
                if (YB_FmMain_Get_YBFontPanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBLuarPanel)
            {
                items[0].Click += new System.EventHandler(FmMain_Delete_LuarPanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_Rename_LuarPanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_Copy_LuarPanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_Paster_LuarPanel_Click);
                if (YB_FmMain_Get_YBLuarPanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            else if (yb_selected_panel is YBSensorPanel)
            {
                items[0].Click += new System.EventHandler(FmMain_v2_Delete_SensorPanel_Click);

                items[1] = new ToolStripSeparator();
                items[2] = new ToolStripButton();
                items[2].Text = GobalData.allcatalog.GetString("ReName");
                items[2].Click += new System.EventHandler(FmMain_v2_Rename_SensorPanel_Click);

                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripButton();
                items[4].Text = GobalData.allcatalog.GetString("Copy");
                items[4].Click += new System.EventHandler(FmMain_v2_Copy_SensorPanel_Click);

                items[5] = new ToolStripButton();
                items[5].Text = GobalData.allcatalog.GetString("Paste");
                items[5].Click += new System.EventHandler(FmMain_v2_Paster_SensorPanel_Click);
                if (YB_FmMain_Get_YBSensorPanel_From_Clipboard() == null)
                {
                    items[5].Enabled = false;
                }
                else
                {
                    items[5].Enabled = true;
                }
            }
            // A new menu is built on every call and replaces the tree's current context menu.
            ContextMenuStrip cMenu = new ContextMenuStrip();
            cMenu.Items.AddRange(items); //将它加到右键菜单中  
            g_YB_Program_TreeView.ContextMenuStrip = cMenu; //最后关联到要弹出右键菜单的对象   
        }
        #endregion
    }
}
