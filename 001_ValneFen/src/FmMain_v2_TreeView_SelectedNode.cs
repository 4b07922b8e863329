/*
 * Updates the editor to match the node selected in the program tree. The node's depth decides what
 * its Tag holds: level 0 a group, 1 a screen, 2 a program, 3 a scene and 4 a media or panel
 * control. That object is loaded into the property grid, the attribute panels are laid out and the
 * toolbar state is set. For level 4 the matching design panel is also focused by guid, and
 * picture, video and audio nodes fill their file list and context menu. Picture and video nodes
 * also load their display style. The work goes through form fields shared with other handlers: the
 * tree view, the move/design control and the panel_attri panels.
 */
using GNU.Gettext;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using YBUIDesignControl_v2;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// 取到TreeMenu选择的Node
        /// </summary>
        private void YB_FmMain_Program_TreeView_SelectedNode()
        {
            // With no selection there is nothing to show, so the method returns before touching
            // any panel or toolbar.
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            if (node == null) { return; }
            //把自定义控件的边框色设为不可见！
            if(node.Level == 4) {
                // Only media-level selections hide the custom control labels first; they are shown
                // again after the level 4 branch finishes, so the hide and show bracket the panel
                // switch below.
                YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
            }
            // Runs for every level before the per-level branches, so the design panel matching the
            // node is on screen before focus and properties are applied to it.
            YB_FmMain_Display_CustomerPanel_By_Selected_Node_Ver2(node);
            if (node.Level == 0)        //第一级，节目组
            {
                // The cast assumes level 0 nodes always carry a YBGroup in Tag; any other object
                // here throws InvalidCastException.
                YBGroup pYBGroup = (YBGroup)node.Tag;
                // 属性设置
                YB_FmMain_PropertyGrid_Set_YBGroupProperty(pYBGroup);
                // Levels without a file list give the middle attribute panel the full height and
                // hide the bottom file panel and the run-style panel.
                panel_attri_middle.Dock = DockStyle.Fill;
                panel_attri_bottom.Visible = false;
                panel_attri_runstyle.Visible = false;
                // 工具条设置
                YB_FmMain_Set_ToolButton_Status(false);
            }
            else if (node.Level == 1)    //第二级，屏
            {
                YBScreen pYBScreen = (YBScreen)node.Tag;
                if (null != g_YB_Design_Move_Control)
                {
                    // Selecting a screen clears any focused design control; the null check covers
                    // the case where no design control exists yet.
                    g_YB_Design_Move_Control.DesignSetControlUnFocus();
                }
                // 属性设置
                YB_FmMain_PropertyGrid_Set_YBDesignFormProperty(pYBScreen);
                panel_attri_middle.Dock = DockStyle.Fill;
                panel_attri_bottom.Visible = false;
                panel_attri_runstyle.Visible = false;
                // 工具栏设置
                YB_FmMain_Screen_ToolButton_Status(true);
            }
            else if (node.Level == 2)   //第三级，节目
            {
                // Qualified because YBProgram is both the imported namespace and the class name.
                YBProgram.YBProgram pYBProgram = (YBProgram.YBProgram)node.Tag;
                if (null != g_YB_Design_Move_Control)
                {
                    g_YB_Design_Move_Control.DesignSetControlUnFocus();
                }
                // 属性设置
                YB_FmMain_PropertyGrid_Set_YBProgramProperty(pYBProgram);
                panel_attri_middle.Dock = DockStyle.Fill;
                panel_attri_bottom.Visible = false;
                panel_attri_runstyle.Visible = false;
                // 工具条设置
                YB_FmMain_Program_ToolButton_Status(true);
            }
            else if (node.Level == 3) //第四级，场景
            {
                YBProgram.YBScene pYBScene = (YBProgram.YBScene)node.Tag;
                if (null != g_YB_Design_Move_Control)
                {
                g_YB_Design_Move_Control.DesignSetControlUnFocus();
                }
                //属性设置
                YB_FmMain_PropertyGrid_Set_YBSceneProperty(pYBScene);
                panel_attri_middle.Dock = DockStyle.Fill;
                panel_attri_bottom.Visible = false;
                panel_attri_runstyle.Visible = false;
                // 工具条设置
                YB_FmMain_Scene_ToolButton_Status(true); 
            }
            else if (node.Level == 4)   //第五级，具体媒体控件
            {
                // A level 4 node sits under scene, program and screen, so three Parent steps reach
                // the screen. For example, media at level 4, then scene at 3, program at 2 and
                // screen at 1. Its soft_width and soft_height bound the picture properties, and
                // the screen itself is passed to the other setters.
                YBScreen pYBScreen = (YBScreen)node.Parent.Parent.Parent.Tag;
                Object obj = node.Tag;
                
                // Tag is tested against each media type in turn; an object matching none of them
                // gets no property or panel setup, only the common label and toolbar steps at the
                // end.
                if(obj is YBPicture)        //图片
                {
                    YBPicture pYBPicture = (YBPicture)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBPicture.csGuid); 
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBPictureProperty(pYBPicture, new Size(pYBScreen.soft_width, pYBScreen.soft_height));
                   
                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Top;
                    // File-based media dock the middle panel to the top so the bottom file list
                    // and the run-style panel can be shown beneath it.
                    panel_attri_bottom.Visible = true;
                    panel_attri_runstyle.Visible = true;
                    // 添加列表
                    YB_FmMain_Add_Picture_File_ListBox();
                    // 显示列表
                    YB_FmMain_ListBox_Display_Picture_File(pYBPicture);
                    // 文件列表操作按钮
                    YB_Picture_File_ListBox_Set_ContextMenuItem();
                    // 媒体控件的工具条显示状态
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
                    // Picture toolbar visibility depends on the picture's type, whereas video and
                    // audio always pass false.
                    YB_FmMain_Set_Pic_FileList_ToolButton_Visable(pYBPicture.type);
                    // 载入显示样式
                    if (pYBPicture.pic_unit != null && pYBPicture.pic_unit.Length > 0)
                    {
                        // The display style comes from the first unit only when pic_unit has at
                        // least one entry; a null or empty array falls back to the default style
                        // overload.
                        FmMain_Add_Panel_Pic_DisplayStyle(pYBPicture.pic_unit[0]);
                    }
                    else
                    {
                        FmMain_Add_Panel_Pic_DisplayStyle();
                    }
                }
                else if (obj is YBVideo)    // 视频
                {
                    // Follows the same sequence as the picture branch, but passes the whole screen
                    // to the property setter rather than a Size.
                    YBVideo pYBVideo = (YBVideo)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBVideo.csGuid);
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBVideoProperty(pYBVideo, pYBScreen);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Top;
                    panel_attri_bottom.Visible = true;
                    panel_attri_runstyle.Visible = true;
                    // 添加列表
                    YB_FmMain_Add_Video_File_ListBox();
                    // 显示列表
                    YB_FmMain_ListBox_Display_Video_File(pYBVideo);
                    // 文件列表操作按钮
                    YB_Video_File_ListBox_Set_ContextMenuItem();
                    // 媒体控件的工具条显示状态
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
                    YB_FmMain_Set_FileList_ToolButton_Visable(false);
                    // 载入显示样式
                    if (pYBVideo.video_unit != null && pYBVideo.video_unit.Length > 0)
                    {
                        // As with pictures, only the first video unit drives the display style,
                        // and an empty or null array uses the default.
                        FmMain_Add_Panel_Video_DisplayStyle(pYBVideo.video_unit[0]);
                    }
                    else
                    {
                        FmMain_Add_Panel_Video_DisplayStyle();
                    }
                }
                else if (obj is YBAudio)    // 音频
                {
                    // Instead of focusing a design panel by guid as the other media types do,
                    // audio clears focus from the design control.
                    YBAudio pYBAudio = (YBAudio)obj;
                    // 焦点控件…
                    g_YB_Design_Move_Control.DesignSetControlUnFocus(); 
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBAudioProperty(pYBAudio);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Top;
                    panel_attri_bottom.Visible = true;
                    panel_attri_runstyle.Visible = true; 
                    // 添加列表
                    YB_FmMain_Add_Audio_File_ListBox();
                    // 显示列表 
                    YB_FmMain_ListBox_Display_Audio_File(pYBAudio);
                    // 文件列表操作按钮
                    YB_Audio_File_ListBox_Set_ContextMenuItem();
                    // 媒体控件的工具条显示状态
                    YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Audio);
                    // No display style is loaded for audio, unlike pictures and video.
                    YB_FmMain_Set_FileList_ToolButton_Visable(false);
                }
                else if(obj is YBClockPanel) // 时钟面板
                {
                    // Clock, time, countdown and font panels have no file list, so they keep the
                    // full-height middle panel and hide the lower panels like the upper levels do.
                    YBClockPanel pYBClockPanel = (YBClockPanel)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBClockPanel.csGuid);
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBClockPanelProperty(pYBClockPanel, pYBScreen);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Fill;
                    panel_attri_bottom.Visible = false;
                    panel_attri_runstyle.Visible = false;
                }
                else if(obj is YBTimePanel)  //双行时间面板
                {
                    YBTimePanel pYBTimePanel = (YBTimePanel)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBTimePanel.csGuid);
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(pYBTimePanel, pYBScreen);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Fill;
                    panel_attri_bottom.Visible = false;
                    panel_attri_runstyle.Visible = false;
                }else if(obj is YBCountDownPanel)   //倒计时面板
                {
                    YBCountDownPanel pYBCoundDownPanel = (YBCountDownPanel)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBCoundDownPanel.csGuid);
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(pYBCoundDownPanel, pYBScreen);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Fill;
                    panel_attri_bottom.Visible = false;
                    panel_attri_runstyle.Visible = false;
                }
                else if(obj is YBFontPanel )   //字库面板
                {
                    YBFontPanel pYBFontPanel = (YBFontPanel)obj;
                    // 焦点控件…
                    YB_FmMain_Set_CustomerCtrl_Panel_Focusd(pYBFontPanel.csGuid);
                    // 属性设置
                    YB_FmMain_PropertyGrid_Set_YBFontPanelProperty(pYBFontPanel, pYBScreen);

                    // 文件属性设置
                    panel_attri_middle.Dock = DockStyle.Fill;
                    panel_attri_bottom.Visible = false;
                    panel_attri_runstyle.Visible = false;
                }
                // 工具条设置
                YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable();
                // Whatever the media type, the scene toolbar buttons are disabled at this level,
                // right after the labels hidden at the start are shown again.
                YB_FmMain_Scene_ToolButton_Status(false);
            }

        }

    }
}
