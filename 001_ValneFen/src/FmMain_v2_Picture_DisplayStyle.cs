/*
 * Drives the picture area's run-style settings: toolbar and menu enabling, a property grid for a
 * picture unit's effects, speed and stay time, and the handlers that write grid edits back into
 * the program tree. The grid is bound to a new YBPictureUnitProperty, seeded either from the
 * default picture settings or from a given unit. Every change handler first takes the csGuid at
 * the picture list box's SelectedIndex from the string[] in that list box's Tag. It then updates
 * the matching unit of the YBPicture stored in the program tree's selected node. The effect, speed
 * and play-time handlers go on to refresh the program node's tag, clear g_yb_program_saved and
 * call YB_Update_Program_Changed. The list box selection, its Tag array and the selected tree node
 * must all refer to the same picture, and any exception in a handler is caught and logged.
 */
using System;
using System.Drawing;
using XPTable.Models;
using System.Drawing.Imaging;
using System.Windows.Forms;

using YBLedShowCommCSharp;

using DynamicTypeDescriptor;
using ValneFen.UIDesignAttri;
using ValneFen.YBProgram;
using ValneFen.Settings;

using YQLedNetServerLib;
using YBObjectPreview;
using System.IO.Ports;
using FtpClient;

using YBLog;

namespace ValneFen
{
    partial class FmMain_v2
    {
        #region 界面设侧控制

        /// <summary>
        /// 设置工具栏按制健的状态
        /// </summary>
        /// <param name="enable"></param>
        private void YB_FmMain_Set_ToolButton_Status(bool enable)
        {
            // Every menu item and toolbar button here follows the single enable flag, apart from
            // the four device buttons guarded below.
            sceneToolStripMenuItem.Enabled = enable;
            addProgramToolStripMenuItem.Enabled = enable; // 添加节目
            deleteAreaToolStripMenuItem.Enabled = enable; // 删除节目

            addTextAreaToolStripMenuItem.Enabled = enable; // 添加文字 字幕
            addMarqueeAreaToolStripMenuItem.Enabled = enable; // 添加滚动 字幕
            addDialAreaToolStripMenuItem.Enabled = enable; // 添加模拟表
            addTimeAreaToolStripMenuItem.Enabled = enable; // 添加时钟
            addTimerToolStripMenuItem.Enabled = enable;
            addVideoAreaToolStripMenuItem.Enabled = enable;
            addLunarToolStripMenuItem.Enabled = enable;
            addTemperatureZoneToolStripMenuItem.Enabled = enable;
            addHumidityZoneToolStripMenuItem.Enabled = enable;
            AddNoisetoolStripMenuItem.Enabled = enable;
            addLightZoneToolStripMenuItem.Enabled = enable;

            textAreaToolStripMenuItem.Enabled = enable;
            videoAreaToolStripMenuItem.Enabled = enable;
            marqueeAreaToolStripMenuItem.Enabled = enable;
            dialAreaToolStripMenuItem.Enabled = enable;
            timeAreaToolStripMenuItem.Enabled = enable;
            timerToolStripMenuItem.Enabled = enable;
            thaiToolStripMenuItem.Enabled = enable;

            deleteToolStripMenuItem.Enabled = enable;

            toolStripButton_Add_Program.Enabled = enable; // 添加节目
            toolStripButton_Add_Scenes.Enabled = enable; // 添加场景
            toolStripButton_Add_Picture.Enabled = enable; // 添加图片区
            toolStripButton_Add_Video.Enabled = enable;// 添加视频区
            toolStripButton_Add_txf.Enabled = enable;// 添加字幕区
            toolStripButton_Add_Time.Enabled = enable;// 添加时间区
            toolStripButton_Add_Timer.Enabled = enable;// 添加计时区
            toolStripButton_Add_Lunar.Enabled = enable;// 添加农历
            toolStripButton_Add_Dial.Enabled = enable;// 添加模拟表
            toolStpBtn_Temperature.Enabled = enable;//添加温度监控区
            toolStpBtn_Humidity.Enabled = enable;// 添加湿度监控区
            toolStpBtn_Noise.Enabled = enable; // 稿噪声监控区
            toolStpBtn_Light.Enabled = enable; // 光照控制区
            toolStripButton_Node_Delete.Enabled = enable;// 删除
            
            // When g_yb_comm_tag is true these four buttons are left as they are, so they are
            // neither enabled nor disabled by this call.
            if (!g_yb_comm_tag)
            {
                toolStripButton_Adjust_Brightness.Enabled = enable;// 调亮度
                toolStripButton_SysTime_Correct.Enabled = enable;// 校时
                toolStripButton_Volume.Enabled = enable; // 音量                
                toolStrip_Btn_Send_Test.Enabled = enable;// 横屏
            }
            // The USB copy button sits outside the guard, so it follows enable whatever
            // g_yb_comm_tag holds.
            toolStripButton_SendToUSB.Enabled = enable;// 复制到U盘
        }

        #region 图片区显示特技界面
        /// <summary>
        /// Add Control on Special Panel for Picture  图片区域显示特技界面初始化增加显示特技控件
        /// </summary>
        private void FmMain_Add_Panel_Pic_DisplayStyle()
        {
            // The grid is created once and then reused, so each later call only reconfigures the
            // same instance and rebinds its SelectedObject.
            if (g_YB_ProGrid_Special == null)
            {
                g_YB_ProGrid_Special = new YBCustomPropertyGrid();
            }
            g_YB_ProGrid_Special.LineColor = Color.Gainsboro;
            // Removing both Enter handlers before adding one means repeated calls never stack
            // duplicate subscriptions, and the Video_Enter handler is dropped so only the picture
            // Enter logic runs. Removing a delegate that was never added has no effect.
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_Enter);
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            g_YB_ProGrid_Special.Enter += new EventHandler(g_YB_ProGrid_Special_Enter);

            // A new property object is built on each call and becomes the grid's SelectedObject,
            // replacing whatever object the grid showed before.
            YBPictureUnitProperty tmp_pic_unit_property = new YBPictureUnitProperty();

            // This overload seeds the grid from g_YB_Pic_Unit_Default_Value_Settings rather than
            // from a selected unit, and stay_time feeds YB_Play_Time.
            tmp_pic_unit_property.YB_Display_Effects = g_YB_Pic_Unit_Default_Value_Settings.display_effects;
            tmp_pic_unit_property.YB_Display_Speed = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
            tmp_pic_unit_property.YB_Clear_Effects = g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
            tmp_pic_unit_property.YB_Play_Time = g_YB_Pic_Unit_Default_Value_Settings.stay_time;

            // The values are seeded before these subscriptions, so any change event raised while
            // setting the initial values has no listener yet. Only the handlers without the _1
            // suffix are wired, and they treat the selected node's parent as the node to refresh.
            tmp_pic_unit_property.YB_Display_Effects_Changed += new YBPictureUnitProperty.YB_Display_Effects_ChangedHandler(tmp_pic_unit_property_YB_Display_Effects_Changed);
            tmp_pic_unit_property.YB_Clear_Effects_Changed += new YBPictureUnitProperty.YB_Clear_Effects_ChangedHandler(tmp_pic_unit_property_YB_Clear_Effects_Changed);
            tmp_pic_unit_property.YB_Display_Speed_Changed += new YBPictureUnitProperty.YB_Display_Speed_ChangedHandler(tmp_pic_unit_property_YB_Display_Speed_Changed);
            tmp_pic_unit_property.YB_Play_Time_Changed += new YBPictureUnitProperty.YB_Play_Time_ChangerHandler(tmp_pic_unit_property_YB_Play_Time_Changed);

            // The grid shows categories only, with no toolbar and no help pane, and it fills
            // panel_attri_runstyle.
            g_YB_ProGrid_Special.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            g_YB_ProGrid_Special.Dock = DockStyle.Fill;
            g_YB_ProGrid_Special.ToolbarVisible = false;
            g_YB_ProGrid_Special.HelpVisible = false;
            // Category order is set on the descriptor before the object is handed to the grid, so
            // the grid's first layout already uses ascending name order.
            tmp_pic_unit_property.m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName;
            g_YB_ProGrid_Special.SelectedObject = tmp_pic_unit_property;

            // The Contains check stops the reused grid from being added to the panel a second time
            // on later calls.
            if (!panel_attri_runstyle.Contains(g_YB_ProGrid_Special))
            {
                panel_attri_runstyle.Controls.Add(g_YB_ProGrid_Special);
            }
        }
        void tmp_pic_unit_property_YB_Pic_StretchImageStyle_Changed(int yb_pic_stretchimagestyle)
        {
           
        }

        /// <summary>
        /// Handles a display-speed edit: it updates the selected unit's speeds, then refreshes the
        /// parent program node's tag, marks the program unsaved and signals the change.
        /// </summary>
        void tmp_pic_unit_property_YB_Display_Speed_Changed(int yb_display_speed)
        {
            try
            {
                // With nothing selected, SelectedIndex is -1, so the array access below throws
                // IndexOutOfRangeException. The catch then logs it and nothing is updated.
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                // The Tag array is read as parallel to the list items. For example, selecting the
                // second of three pictures gives index 1, and tmp_csguidarr[1] is that picture's
                // csGuid.
                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                // The update method quietly changes nothing if the selected node does not hold a
                // YBPicture or no unit matches the csGuid.
                YB_FmMain_Pic_Unit_Update_Display_Speed(tmp_csGuid, yb_display_speed);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                // This is a direct cast, so a selected node whose Tag is not a YBPicture throws
                // here and ends in the catch. The update above has already done nothing in that
                // case.
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                // This three-argument form takes the selected node's parent together with the
                // picture and its whole unit array.
                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent, tmp_pic, tmp_pic.pic_unit);

                // Marking the program unsaved must come after the data change so the saved flag
                // reflects the edit.
                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);


            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Display_Speed_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Same flow as the handler above, except that the refresh goes to the grandparent node and
        /// passes the parent's Tag as a YBScene, for a picture placed under a scene.
        /// </summary>
        void tmp_pic_unit_property_YB_Display_Speed_Changed_1(int yb_display_speed)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Display_Speed(tmp_csGuid, yb_display_speed);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                // If the parent's Tag is not a YBScene, the cast throws; if there is no
                // grandparent, Parent.Parent is null. Either way the exception is logged, after
                // the unit itself has already been updated.
                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent.Parent, (YBScene)tmp_selected_node.Parent.Tag, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                // The log names the handler without the _1 suffix, so log entries do not tell the
                // two variants apart.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Display_Speed_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Handles a clear-effect edit with the same lookup, update, tag refresh, unsaved flag and
        /// change signal as the speed handler, using the parent node.
        /// </summary>
        void tmp_pic_unit_property_YB_Clear_Effects_Changed(int yb_clear_effects)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                // The new clear effect is stored as given, with no range check at this level.
                YB_FmMain_Pic_Unit_Update_Clear_Effects(tmp_csGuid, yb_clear_effects);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Clear_Effects_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Scene variant of the clear-effect handler: it refreshes the grandparent node and passes
        /// the parent's YBScene tag.
        /// </summary>
        void tmp_pic_unit_property_YB_Clear_Effects_Changed_1(int yb_clear_effects)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Clear_Effects(tmp_csGuid, yb_clear_effects);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent.Parent, (YBScene)tmp_selected_node.Parent.Tag, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Clear_Effects_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Handles a display-effect edit: the csGuid at the selected list index picks the unit,
        /// then the parent program node is refreshed and the program is marked changed.
        /// </summary>
        void tmp_pic_unit_property_YB_Display_Effects_Changed(int yb_display_effects)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Display_Effects(tmp_csGuid, yb_display_effects);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Display_Effects_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Scene variant of the display-effect handler, refreshing the grandparent node and passing
        /// the parent's Tag as a YBScene.
        /// </summary>
        void tmp_pic_unit_property_YB_Display_Effects_Changed_1(int yb_display_effects)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Display_Effects(tmp_csGuid, yb_display_effects);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent.Parent, (YBScene)tmp_selected_node.Parent.Tag, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Display_Effects_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Add Control on Special Panel for Picture  图片区域显示特技界面初始化增加显示特技控件
        /// </summary>
        private void FmMain_Add_Panel_Pic_DisplayStyle(YBPicture_Unit yb_pic_unit)
        {
            // Same grid setup as the parameterless overload; only the seeding differs.
            if (g_YB_ProGrid_Special == null)
            {
                g_YB_ProGrid_Special = new YBCustomPropertyGrid();
            }
            g_YB_ProGrid_Special.LineColor = Color.Gainsboro;
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_Enter);
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            g_YB_ProGrid_Special.Enter += new EventHandler(g_YB_ProGrid_Special_Enter);

            YBPictureUnitProperty tmp_pic_unit_property = new YBPictureUnitProperty();

            // The initial grid values are copied from the given unit, so yb_pic_unit must not be
            // null. A null here throws outside any try block, after the grid has already been
            // reconfigured.
            tmp_pic_unit_property.YB_Display_Effects = yb_pic_unit.display_effects;
            tmp_pic_unit_property.YB_Display_Speed = yb_pic_unit.display_speed;
            tmp_pic_unit_property.YB_Clear_Effects = yb_pic_unit.clear_effects;
            tmp_pic_unit_property.YB_Play_Time = yb_pic_unit.stay_time;

            // The same handlers as the default overload are wired, so edits still reach the unit
            // through the list selection and the selected tree node, not through yb_pic_unit.
            tmp_pic_unit_property.YB_Display_Effects_Changed += new YBPictureUnitProperty.YB_Display_Effects_ChangedHandler(tmp_pic_unit_property_YB_Display_Effects_Changed);
            tmp_pic_unit_property.YB_Clear_Effects_Changed += new YBPictureUnitProperty.YB_Clear_Effects_ChangedHandler(tmp_pic_unit_property_YB_Clear_Effects_Changed);
            tmp_pic_unit_property.YB_Display_Speed_Changed += new YBPictureUnitProperty.YB_Display_Speed_ChangedHandler(tmp_pic_unit_property_YB_Display_Speed_Changed);
            tmp_pic_unit_property.YB_Play_Time_Changed += new YBPictureUnitProperty.YB_Play_Time_ChangerHandler(tmp_pic_unit_property_YB_Play_Time_Changed);
            

            g_YB_ProGrid_Special.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            g_YB_ProGrid_Special.Dock = DockStyle.Fill;
            g_YB_ProGrid_Special.ToolbarVisible = false;
            g_YB_ProGrid_Special.HelpVisible = false;
            tmp_pic_unit_property.m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName;
            g_YB_ProGrid_Special.SelectedObject = tmp_pic_unit_property;

            if (!panel_attri_runstyle.Contains(g_YB_ProGrid_Special))
            {
                panel_attri_runstyle.Controls.Add(g_YB_ProGrid_Special);
            }
        }

        /// <summary>
        /// 属性操作区，运行特技子界面上方特技 区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_YB_ProGrid_Special_Enter(object sender, EventArgs e)
        {

            // 如果输入的还有音量控制窗体，关闭，提交音量值
            YB_FmMain_Close_SetVolume_Form();

            // The grid is enabled only while a picture is selected in the list, so it cannot be
            // edited while the change handlers would have index -1 to look up.
            if (g_YB_FileList_ListBox_Picture.SelectedIndex >= 0)
            {
                // 设置运行特技上方属性面板状态,且为选中状态
                if (!g_YB_ProGrid_Special.Enabled)
                {
                    g_YB_ProGrid_Special.Enabled = true;
                }
            }
            else
            {
                // 设置运行特技上方属性面板状态，未选中状态
                if (g_YB_ProGrid_Special.Enabled)
                {
                    g_YB_ProGrid_Special.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Unlike the effect and speed handlers, this one only updates the unit: it does not
        /// refresh the program node tag, clear the saved flag or signal a change.
        /// </summary>
        void tmp_pic_unit_property_YB_Trans_Index_Changed(int yb_trans_index)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Trans_Index(tmp_csGuid, yb_trans_index);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Trans_Index_Changed", ee.Message);
            }
        }

        /// <summary>
        /// 更新图片特技项
        /// </summary>
        private void YB_FmMain_Pic_Unit_Update_Trans_Index(string yb_csGuid, int yb_trans_index)
        {
            // The unit is found through the tree's selected node, not the list box. The list only
            // supplies the csGuid, so both must point at the same picture for the edit to land.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

            // With no selected node the method returns without changing anything.
            if(tmp_selected_node == null){
                return;
            }

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                // A null or empty unit array means there is nothing to match, so the method ends
                // without changing anything.
                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        // String == compares by value. The loop stops at the first match, so if
                        // csGuids were duplicated only the earliest unit would change.
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            tmp_pic.pic_unit[i].trans_index = yb_trans_index;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片特技项
        /// </summary>
        private void YB_FmMain_Pic_Unit_Update_Pic_Show_Mode(string yb_csGuid, int yb_pic_show_mode)
        {

            // Same lookup as the trans-index update: selected node, YBPicture tag check, then a
            // linear search by csGuid that changes only the first match.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

            if(tmp_selected_node == null){
                return;
            }

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            // pic_show_mode is stored as given; no range check is done here.
                            tmp_pic.pic_unit[i].pic_show_mode = yb_pic_show_mode;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片停留时间
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_play_time"></param>
        private void YB_FmMain_Pic_Unit_Update_Play_Time(string yb_csGuid, int yb_play_time)
        {
            // Finds the unit the same way and writes the new stay time, doing nothing if the node,
            // tag or csGuid does not match.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

            if(tmp_selected_node == null){
                return;
            }

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            // The ushort cast keeps only the low 16 bits in an unchecked context.
                            // For example, 70000 becomes 4464 (70000 − 65536), and -1 becomes
                            // 65535.
                            tmp_pic.pic_unit[i].stay_time = (ushort)yb_play_time;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 更新图片显示效果
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_display_effects"></param>
        private void YB_FmMain_Pic_Unit_Update_Display_Effects(string yb_csGuid, int yb_display_effects)
        {
            // Finds the selected picture's unit by csGuid and stores the display effect; a missing
            // node, a non-picture tag or no match leaves everything unchanged.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;
            if(tmp_selected_node == null){
                return;
            }

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            tmp_pic.pic_unit[i].display_effects = yb_display_effects;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片清除效果
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_clear_effects"></param>
        private void YB_FmMain_Pic_Unit_Update_Clear_Effects(string yb_csGuid, int yb_clear_effects)
        {
            // Same lookup as the other unit updates; only clear_effects is written, and only on
            // the first unit whose csGuid matches.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;
            if (tmp_selected_node == null) {return;}

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            tmp_pic.pic_unit[i].clear_effects = yb_clear_effects;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片显示速度
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_display_speed"></param>
        private void YB_FmMain_Pic_Unit_Update_Display_Speed(string yb_csGuid, int yb_display_speed)
        {
            // The grid's speed value is not stored directly: it is turned into three stored speeds
            // through YB_EffectRunSpeed_Get_SpeedInfo.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

            if(tmp_selected_node == null){return;}

            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            // The lookup happens only after a matching unit is found, so an
                            // unknown csGuid never triggers it.
                            YBEffectSpeedInfo tmp_effectspeedinfo = YB_EffectRunSpeed_Get_SpeedInfo(yb_display_speed);
                            if (tmp_effectspeedinfo == null)
                            {
                                // With no speed info, break leaves the loop and the method ends
                                // with all three speeds unchanged.
                                break;
                            }
                            // Display, clear and pixel speed are written together from one info
                            // object, so they always come from the same speed setting.
                            tmp_pic.pic_unit[i].display_speed = tmp_effectspeedinfo.Display_Speed;
                            tmp_pic.pic_unit[i].clear_speed = tmp_effectspeedinfo.Clear_Speed;
                            tmp_pic.pic_unit[i].pixel_speed = tmp_effectspeedinfo.Pixel_Speed;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片是否支持透明色
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_transparent"></param>
        private void YB_FmMain_Pic_Unit_Update_Transparent(string yb_csGuid, bool yb_transparent)
        {
            // Same first-match lookup by csGuid as the other updates; only the transparent flag is
            // written.
            TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode; if (tmp_selected_node == null) { return;}
            if (tmp_selected_node.Tag is YBPicture)
            {
                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;
                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            tmp_pic.pic_unit[i].transparent = yb_transparent;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like the trans-index handler, this only updates the unit and leaves the program node
        /// tag, the saved flag and the change signal untouched.
        /// </summary>
        void tmp_pic_unit_property_YB_Pic_Show_Mode_Changed(int yb_pic_show_mode)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Pic_Show_Mode(tmp_csGuid, yb_pic_show_mode);

            }
            catch (Exception ee)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Pic_Show_Mode_Changed", ee.Message);
            }
        }

        /// <summary>
        /// Handles a stay-time edit: it updates the unit, which applies the ushort cast, then
        /// refreshes the parent program node's tag, marks the program unsaved and signals the
        /// change.
        /// </summary>
        void tmp_pic_unit_property_YB_Play_Time_Changed(int yb_play_time)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Play_Time(tmp_csGuid, yb_play_time);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Play_Time_Changed", ee.Message);
            }
        }
        /// <summary>
        /// Scene variant of the play-time handler, refreshing the grandparent node and passing the
        /// parent's Tag as a YBScene.
        /// </summary>
        void tmp_pic_unit_property_YB_Play_Time_Changed_1(int yb_play_time)
        {
            try
            {
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;

                string[] tmp_csguidarr = (string[])g_YB_FileList_ListBox_Picture.Tag;

                string tmp_csGuid = tmp_csguidarr[tmp_select_index];

                YB_FmMain_Pic_Unit_Update_Play_Time(tmp_csGuid, yb_play_time);

                TreeNode tmp_selected_node = g_YB_Program_TreeView.SelectedNode;

                YBPicture tmp_pic = (YBPicture)tmp_selected_node.Tag;

                YB_FmMain_Update_ProgramNode_Tag(tmp_selected_node.Parent.Parent, (YBScene)tmp_selected_node.Parent.Tag, tmp_pic, tmp_pic.pic_unit);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(tmp_selected_node);

            }
            catch (Exception ee)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_pic_unit_property_YB_Play_Time_Changed", ee.Message);
            }
        }
        /// <summary>
        /// 添加显示特技
        /// </summary>
        private void FmMain_Add_Panel_Pic_DisplayStyle_11()
        {
            // Two equal columns share the panel width minus 30 px of spacing. For example, a 230
            // px panel gives (230 − 30) / 2 = 100, so column one spans 10–110 and column two spans
            // 120–220, leaving 10 px on the right.
            int tmp_ctl_width = (panel_attri_runstyle.Width - 30) / 2;
            // Each call creates new controls and points the fields at them, so calling twice adds
            // a second set to the panel.
            g_yb_lab_dis_style = new Label();
            g_yb_lab_dis_style.Text = "显示特技";
            g_yb_lab_dis_style.AutoSize = true;
            // 10 px is the left margin and the column gap throughout this layout.
            g_yb_lab_dis_style.Location = new Point(10, 2);
            panel_attri_runstyle.Controls.Add(g_yb_lab_dis_style);

            g_yb_cbox_dis_style = new ComboBox();
            // Rows stack by placing each control 2 px below the previous control's Bottom.
            g_yb_cbox_dis_style.Location = new Point(10,
                g_yb_lab_dis_style.Bottom + 2);
            g_yb_cbox_dis_style.Width = tmp_ctl_width;
            panel_attri_runstyle.Controls.Add(g_yb_cbox_dis_style);

            g_yb_lab_run_speed = new Label();
            g_yb_lab_run_speed.Text = "运行速度";
            g_yb_lab_run_speed.AutoSize = true;
            // The second column starts 10 px to the right of the first column's combo box.
            g_yb_lab_run_speed.Location = new Point(
                g_yb_cbox_dis_style.Right + 10, 2);
            panel_attri_runstyle.Controls.Add(g_yb_lab_run_speed);

            g_yb_cbox_run_speed = new ComboBox();
            g_yb_cbox_run_speed.Location = new Point(
                g_yb_cbox_dis_style.Right + 10,
                g_yb_lab_run_speed.Bottom + 2);
            g_yb_cbox_run_speed.Width = tmp_ctl_width;
            panel_attri_runstyle.Controls.Add(g_yb_cbox_run_speed);

            g_yb_lab_stop_time = new Label();
            g_yb_lab_stop_time.Text = "停留时间";
            g_yb_lab_stop_time.AutoSize = true;
            // The stay-time row starts under the run-speed combo box, which sits in the second
            // column, and its label goes back to the left edge.
            g_yb_lab_stop_time.Location = new Point(10, g_yb_cbox_run_speed.Bottom + 2);
            panel_attri_runstyle.Controls.Add(g_yb_lab_stop_time);

            g_yb_cbox_stop_time = new ComboBox();
            g_yb_cbox_stop_time.Location = new Point(10,
                g_yb_lab_stop_time.Bottom + 2);
            g_yb_cbox_stop_time.Width = tmp_ctl_width;
            panel_attri_runstyle.Controls.Add(g_yb_cbox_stop_time);

            g_yb_lab_repeat_times = new Label();
            g_yb_lab_repeat_times.Text = "重复次数";
            g_yb_lab_repeat_times.AutoSize = true;
            // The repeat-count label and combo box are created disabled.
            g_yb_lab_repeat_times.Enabled = false;
            // The repeat-count label is aligned with the stay-time label's Top, so both labels sit
            // on one row.
            g_yb_lab_repeat_times.Location = new Point(
                g_yb_cbox_stop_time.Right + 10, g_yb_lab_stop_time.Top);
            panel_attri_runstyle.Controls.Add(g_yb_lab_repeat_times);

            g_yb_cbox_repeat_times = new ComboBox();
            g_yb_cbox_repeat_times.Location = new Point(
                g_yb_cbox_stop_time.Right + 10, g_yb_lab_repeat_times.Bottom + 2);
            g_yb_cbox_repeat_times.Width = tmp_ctl_width;
            g_yb_cbox_repeat_times.Enabled = false;
            panel_attri_runstyle.Controls.Add(g_yb_cbox_repeat_times);

            g_yb_chkbox_cur_state = new CheckBox();
            g_yb_chkbox_cur_state.Text = "以下设置为当前状态";
            g_yb_chkbox_cur_state.AutoSize = true;
            // The checkbox goes below the repeat-count combo box at the left edge, ending the
            // layout.
            g_yb_chkbox_cur_state.Location = new Point(10,
                g_yb_cbox_repeat_times.Bottom + 2);
            panel_attri_runstyle.Controls.Add(g_yb_chkbox_cur_state);
        }

        #endregion
        #endregion
    }
}
