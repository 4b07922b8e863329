/*
 * Builds and refreshes the controls of the form's attribute area: a "显示特技" panel laid out either
 * as a two-column grid or as one column, a property grid bound to a video unit's play time, scale
 * mode and volume, and the picture file list. Edits in the property grid raise change events on a
 * property object. The handlers for those events take the selected list box row, turn it into a
 * csGuid through a string[] kept in the list box Tag, and write the new value into the matching
 * unit of the program tree's selected node. They then mark the program unsaved. The setup methods
 * that wire events detach each handler before attaching it, so they can run repeatedly without
 * doubling subscriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 主窗体v2.0版：“属性版块”的显示特技、视频属性与图片文件列表部分.
    /// </summary>
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// 1. “属性版块”->"显示特技"
        /// 
        /// 2013-11-20
        /// </summary>
        private void FmMain_Reset_Panel_Pic_DisplayStyle()
        {
            // panel的总宽
            int wide = (this.panel_attri_runstyle.Width - 30) / 2;
            // 新建-控件-显示模式
            if (this.g_yb_lab_dis_style == null)
            {
                // The controls are kept in fields and created only when a field is still null.
                // Later calls reuse the same objects, reset their text and position, and resize
                // them to the panel's current width.
                this.g_yb_lab_dis_style = new System.Windows.Forms.Label();
            }
            this.g_yb_lab_dis_style.Text = "显示特技";
            this.g_yb_lab_dis_style.AutoSize = true;
            this.g_yb_lab_dis_style.Location = new System.Drawing.Point(10, 2);
            this.panel_attri_runstyle.Controls.Add(g_yb_lab_dis_style);
            if (this.g_yb_cbox_dis_style == null)
            {
                this.g_yb_cbox_dis_style = new System.Windows.Forms.ComboBox();
            }
            // Each combo sits 2 pixels below its own label's Bottom, and each label row sits 2
            // pixels below the combo above it. Positions are read from controls placed earlier, so
            // the order of these blocks fixes the layout.
            this.g_yb_cbox_dis_style.Location = new System.Drawing.Point(10, this.g_yb_lab_dis_style.Bottom + 2);
            // wide is computed from the panel width. For example, a panel width of 230 gives (230
            // - 30) / 2 = 100, so the left combo spans x 10 to 110, the right column starts at 120
            // and ends at 220. That leaves 10 pixels at both outer edges and between the columns.
            this.g_yb_cbox_dis_style.Width = wide;
            this.panel_attri_runstyle.Controls.Add(this.g_yb_cbox_dis_style);
            // 新建-控件-运行速度
            if (this.g_yb_lab_run_speed == null)
            {
                this.g_yb_lab_run_speed = new System.Windows.Forms.Label();
            }
            this.g_yb_lab_run_speed.Text = "运行速度";
            this.g_yb_lab_run_speed.AutoSize = true;
            // The second column starts 10 pixels right of the first combo, so the two columns
            // do not overlap.
            this.g_yb_lab_run_speed.Location = new System.Drawing.Point(this.g_yb_cbox_dis_style.Right + 10, 2);
            this.panel_attri_runstyle.Controls.Add(this.g_yb_lab_run_speed);
            if (this.g_yb_cbox_run_speed == null)
            {
                this.g_yb_cbox_run_speed = new System.Windows.Forms.ComboBox();
            }
            this.g_yb_cbox_run_speed.Location = new System.Drawing.Point(this.g_yb_cbox_dis_style.Right + 10, this.g_yb_lab_run_speed.Bottom + 2);
            this.g_yb_cbox_run_speed.Width = wide;
            this.panel_attri_runstyle.Controls.Add(this.g_yb_cbox_run_speed);
            // 新建-控件-停留时间
            if (this.g_yb_lab_stop_time == null)
            {
                this.g_yb_lab_stop_time = new System.Windows.Forms.Label();
            }
            this.g_yb_lab_stop_time.Text = "停留时间";
            this.g_yb_lab_stop_time.AutoSize = true;
            // The second row's Y comes from the right column's run-speed combo; the left label and
            // combo of that row stack below it.
            this.g_yb_lab_stop_time.Location = new System.Drawing.Point(10, this.g_yb_cbox_run_speed.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(this.g_yb_lab_stop_time);
            if (this.g_yb_cbox_stop_time == null)
            {
                this.g_yb_cbox_stop_time = new System.Windows.Forms.ComboBox();
            }
            this.g_yb_cbox_stop_time.Location = new System.Drawing.Point(10, this.g_yb_lab_stop_time.Bottom + 2);
            this.g_yb_cbox_stop_time.Width = wide;
            this.panel_attri_runstyle.Controls.Add(this.g_yb_cbox_stop_time);
            // 新建-控件-重复次数
            if (this.g_yb_lab_repeat_times == null)
            {
                this.g_yb_lab_repeat_times = new System.Windows.Forms.Label();
            }
            this.g_yb_lab_repeat_times.Text = "重复次数";
            this.g_yb_lab_repeat_times.AutoSize = true;
            // The repeat-times label and its combo are created disabled, and nothing in this
            // method enables them.
            this.g_yb_lab_repeat_times.Enabled = false;
            // The repeat label reuses the stop-time label's Top instead of computing its own Y, so
            // both labels of the second row line up.
            this.g_yb_lab_repeat_times.Location = new System.Drawing.Point(this.g_yb_cbox_stop_time.Right + 10, this.g_yb_lab_stop_time.Top);
            this.panel_attri_runstyle.Controls.Add(this.g_yb_lab_repeat_times);
            if (this.g_yb_cbox_repeat_times == null)
            {
                this.g_yb_cbox_repeat_times = new System.Windows.Forms.ComboBox();
            }
            this.g_yb_cbox_repeat_times.Location = new System.Drawing.Point(this.g_yb_cbox_stop_time.Right + 10, this.g_yb_lab_repeat_times.Bottom + 2);
            this.g_yb_cbox_repeat_times.Width = wide;
            this.g_yb_cbox_repeat_times.Enabled = false;
            this.panel_attri_runstyle.Controls.Add(this.g_yb_cbox_repeat_times);
            // 新建-控件-当前状态
            if (this.g_yb_chkbox_cur_state == null)
            {
                this.g_yb_chkbox_cur_state = new System.Windows.Forms.CheckBox();
            }
            this.g_yb_chkbox_cur_state.Text = "以下设置为当前状态";
            this.g_yb_chkbox_cur_state.AutoSize = true;
            // The check box returns to x = 10 below the second row and sits under both columns.
            this.g_yb_chkbox_cur_state.Location = new System.Drawing.Point(10, this.g_yb_cbox_repeat_times.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(this.g_yb_chkbox_cur_state);
        }

        /// <summary>
        /// “属性版块”->"显示特技"（控件纵向排列）
        /// 
        /// 2013-12-4
        /// </summary>
        private void FmMain_Add_Panel_Pic_DisplayStyle_2()
        {
            // 显示特技
            System.Windows.Forms.Label label_1 = new System.Windows.Forms.Label();
            // Single-column variant that neither clears the panel nor keeps references. Each call
            // adds another set of labels, combos and a check box to panel_attri_runstyle,
            // reachable only through its Controls collection.
            label_1.Text = "显示特技";
            label_1.AutoSize = true;
            label_1.Location = new System.Drawing.Point(10, 2);
            this.panel_attri_runstyle.Controls.Add(label_1);
            System.Windows.Forms.ComboBox combobox_1 = new System.Windows.Forms.ComboBox();
            combobox_1.Location = new System.Drawing.Point(10, label_1.Bottom + 2);
            // Panel width minus 20 leaves a 10-pixel margin on each side; for example, width 230
            // gives combos 210 wide spanning x 10 to 220.
            combobox_1.Width = this.panel_attri_runstyle.Width - 20;
            this.panel_attri_runstyle.Controls.Add(combobox_1);
            // 运行速度
            System.Windows.Forms.Label label_2 = new System.Windows.Forms.Label();
            label_2.Text = "运行速度";
            label_2.AutoSize = true;
            // Every item is placed 2 pixels below the previous control's Bottom, so moving one
            // block shifts everything after it.
            label_2.Location = new System.Drawing.Point(10, combobox_1.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(label_2);
            System.Windows.Forms.ComboBox combobox_2 = new System.Windows.Forms.ComboBox();
            combobox_2.Location = new System.Drawing.Point(10, label_2.Bottom + 2);
            combobox_2.Width = this.panel_attri_runstyle.Width - 20;
            this.panel_attri_runstyle.Controls.Add(combobox_2);
            // 停留时间
            System.Windows.Forms.Label label_3 = new System.Windows.Forms.Label();
            label_3.Text = "停留时间";
            label_3.AutoSize = true;
            label_3.Location = new System.Drawing.Point(10, combobox_2.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(label_3);
            System.Windows.Forms.ComboBox combobox_3 = new System.Windows.Forms.ComboBox();
            combobox_3.Location = new System.Drawing.Point(10, label_3.Bottom + 2);
            combobox_3.Width = this.panel_attri_runstyle.Width - 20;
            this.panel_attri_runstyle.Controls.Add(combobox_3);
            // 重复播放次数
            System.Windows.Forms.Label label_4 = new System.Windows.Forms.Label();
            label_4.Text = "重复播放次数(次)";
            label_4.AutoSize = true;
            // As in the two-column layout, the repeat-count label and combo start disabled.
            label_4.Enabled = false;
            label_4.Location = new System.Drawing.Point(10, combobox_3.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(label_4);
            System.Windows.Forms.ComboBox combobox_4 = new System.Windows.Forms.ComboBox();
            combobox_4.Location = new System.Drawing.Point(10, label_4.Bottom + 2);
            combobox_4.Width = this.panel_attri_runstyle.Width - 20;
            combobox_4.Enabled = false;
            this.panel_attri_runstyle.Controls.Add(combobox_4);
            // 当前状态
            System.Windows.Forms.CheckBox checkbox_1 = new System.Windows.Forms.CheckBox();
            checkbox_1.Text = "以下设置为当前状态";
            checkbox_1.AutoSize = true;
            checkbox_1.Location = new System.Drawing.Point(10, combobox_4.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(checkbox_1);
        }

        /// <summary>
        /// 清空后重建“属性版块”->"显示特技"（控件纵向排列）
        /// </summary>
        private void FmMain_Reset_Panel_Pic_DisplayStyle_2()
        {
            // Removes every child of panel_attri_runstyle first, including a docked property grid
            // or controls from an earlier layout. This way repeated calls rebuild one column
            // instead of stacking copies. Controls.Clear detaches the children without disposing
            // them.
            this.panel_attri_runstyle.Controls.Clear();
            // Computed once, before any control is added, from the panel's width at the moment of
            // the call.
            int full_wide = this.panel_attri_runstyle.Width - 20;
            // 显示特技
            System.Windows.Forms.Label lab_dis_style = new System.Windows.Forms.Label();
            lab_dis_style.Text = "显示特技";
            lab_dis_style.AutoSize = true;
            lab_dis_style.Location = new System.Drawing.Point(10, 2);
            this.panel_attri_runstyle.Controls.Add(lab_dis_style);
            System.Windows.Forms.ComboBox cbox_dis_style = new System.Windows.Forms.ComboBox();
            cbox_dis_style.Location = new System.Drawing.Point(10, lab_dis_style.Bottom + 2);
            cbox_dis_style.Width = full_wide;
            this.panel_attri_runstyle.Controls.Add(cbox_dis_style);
            // 运行速度
            System.Windows.Forms.Label lab_run_speed = new System.Windows.Forms.Label();
            lab_run_speed.Text = "运行速度";
            lab_run_speed.AutoSize = true;
            lab_run_speed.Location = new System.Drawing.Point(10, cbox_dis_style.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(lab_run_speed);
            System.Windows.Forms.ComboBox cbox_run_speed = new System.Windows.Forms.ComboBox();
            cbox_run_speed.Location = new System.Drawing.Point(10, lab_run_speed.Bottom + 2);
            cbox_run_speed.Width = full_wide;
            this.panel_attri_runstyle.Controls.Add(cbox_run_speed);
            // 停留时间
            System.Windows.Forms.Label lab_stop_time = new System.Windows.Forms.Label();
            lab_stop_time.Text = "停留时间";
            lab_stop_time.AutoSize = true;
            lab_stop_time.Location = new System.Drawing.Point(10, cbox_run_speed.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(lab_stop_time);
            System.Windows.Forms.ComboBox cbox_stop_time = new System.Windows.Forms.ComboBox();
            cbox_stop_time.Location = new System.Drawing.Point(10, lab_stop_time.Bottom + 2);
            cbox_stop_time.Width = full_wide;
            this.panel_attri_runstyle.Controls.Add(cbox_stop_time);
            // 重复播放次数
            System.Windows.Forms.Label lab_repeat_times = new System.Windows.Forms.Label();
            lab_repeat_times.Text = "重复播放次数(次)";
            lab_repeat_times.AutoSize = true;
            lab_repeat_times.Enabled = false;
            lab_repeat_times.Location = new System.Drawing.Point(10, cbox_stop_time.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(lab_repeat_times);
            System.Windows.Forms.ComboBox cbox_repeat_times = new System.Windows.Forms.ComboBox();
            cbox_repeat_times.Location = new System.Drawing.Point(10, lab_repeat_times.Bottom + 2);
            cbox_repeat_times.Width = full_wide;
            cbox_repeat_times.Enabled = false;
            this.panel_attri_runstyle.Controls.Add(cbox_repeat_times);
            // 当前状态
            System.Windows.Forms.CheckBox chkbox_cur_state = new System.Windows.Forms.CheckBox();
            chkbox_cur_state.Text = "以下设置为当前状态";
            chkbox_cur_state.AutoSize = true;
            // The check box closes the column, positioned from the repeat-times combo.
            chkbox_cur_state.Location = new System.Drawing.Point(10, cbox_repeat_times.Bottom + 2);
            this.panel_attri_runstyle.Controls.Add(chkbox_cur_state);
        }

        /// <summary>
        /// 删除“属性版块”->"显示特技"的参数面板
        /// 
        /// 2013-11-21
        /// </summary>
        private void FmMain_Delete_Panel_Pic_DisplayStyle()
        {
            // Creates g_YB_PropertyGrid on first use, then sets its name, takes its Text from
            // Label_Attribute, docks it to fill its parent, sorts by category and hides the help
            // pane. It is not added to any panel here.
            if (g_YB_PropertyGrid == null)
            {
                g_YB_PropertyGrid = new ValneFen.UIDesignAttri.YBCustomPropertyGrid();
            }
            g_YB_PropertyGrid.Name = "YB_PropertyGrid_Attribute";
            g_YB_PropertyGrid.Text = this.Label_Attribute.Text;
            g_YB_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            g_YB_PropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            g_YB_PropertyGrid.HelpVisible = false;
            // The parameter panel is removed from panel_attri_middle only when it is found there.
            // Remove only detaches it, so the field still refers to the panel afterwards.
            if (this.panel_attri_middle.Contains(this.g_YB_RunStyle_Param_Panel))
            {
                this.panel_attri_middle.Controls.Remove(this.g_YB_RunStyle_Param_Panel);
            }
        }

        /// <summary>
        /// 3. “属性版块”->"显示特技"[视频基本属性]
        /// 
        /// 2013-12-9
        /// </summary>
        private void FmMain_Add_Panel_Video_DisplayStyle()
        {
            // One shared grid instance is kept across calls; only its SelectedObject and settings
            // are replaced each time.
            if (g_YB_ProGrid_Special == null)
            {
                g_YB_ProGrid_Special = new ValneFen.UIDesignAttri.YBCustomPropertyGrid();
            }
            g_YB_ProGrid_Special.LineColor = System.Drawing.Color.Gainsboro;
            // Removing both possible Enter handlers before adding the video one leaves a single
            // Enter subscription, whatever mode the grid was in before. A newly built delegate
            // matches an attached one because delegate equality compares target and method, and
            // removing one that is not attached does nothing.
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_Enter);
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            g_YB_ProGrid_Special.Enter += new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            // 取要设置的属性值[显示模式/播放时间/音量大小]
            UIDesignAttri.YBVideoUnitProperty tmp_video_unit_property = new UIDesignAttri.YBVideoUnitProperty();
            // Initial values come from g_YB_Video_Unit_Value_Settings, not from a particular unit;
            // the overload that takes a YBVideo_Unit loads them from that unit instead.
            tmp_video_unit_property.YB_Play_Time = g_YB_Video_Unit_Value_Settings.play_time;
            tmp_video_unit_property.YB_Scale_Mode = g_YB_Video_Unit_Value_Settings.scale_mode;
            tmp_video_unit_property.YB_Volume = g_YB_Video_Unit_Value_Settings.volume;
            // 添加事件委托程序
            tmp_video_unit_property.YB_Play_Time_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Play_Time_ChangedHandler(this.tmp_video_unit_property_YB_Play_Time_Changed);
            // A new property object is built on every call, so these subscriptions are never
            // doubled on one object. The handlers wired here pass the video node's parent onward,
            // not the scene-level variants.
            tmp_video_unit_property.YB_Scale_Mode_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Scale_Mode_ChangedHandler(this.tmp_video_unit_property_YB_Scale_Mode_Changed);
            tmp_video_unit_property.YB_Volume_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Volume_ChangedHandler(this.tmp_video_unit_property_YB_Volume_Changed);
            g_YB_ProGrid_Special.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            g_YB_ProGrid_Special.Dock = DockStyle.Fill;
            g_YB_ProGrid_Special.ToolbarVisible = false;
            g_YB_ProGrid_Special.HelpVisible = false;
            // The category order is set on the object's descriptor before the object is handed to
            // the grid.
            tmp_video_unit_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingByName;
            // Assigning SelectedObject makes the grid show these three values; edits travel back
            // only through the change events wired above.
            g_YB_ProGrid_Special.SelectedObject = tmp_video_unit_property;
            // 显示
            if (!this.panel_attri_runstyle.Contains(g_YB_ProGrid_Special))
            {
                // Contains checks whether the grid is already a descendant of the panel, so the
                // grid is added once even when this method runs many times.
                this.panel_attri_runstyle.Controls.Add(g_YB_ProGrid_Special);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整音量
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_volume"></param>
        private void tmp_video_unit_property_YB_Volume_Changed(int yb_volume)
        {
            try
            {
                // The video list box's Tag holds a string[] parallel to its rows, so the selected
                // index picks that row's csGuid. For example, Tag {"g0","g1","g2"} with row 1
                // selected gives "g1". With no selection the index is -1, the array access throws,
                // and the catch below logs it.
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                // Writes into a unit of the tree's selected YBVideo. If no unit has this csGuid,
                // that call returns quietly and the steps below still run.
                this.YB_FmMain_Video_Unit_Update_Volume(tmp_video_unit_csGuid, yb_volume);
                // 查找树的对应结点：视频对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                // The selected tree node must carry a YBVideo in its Tag; a null selection or
                // another Tag type throws here and is logged.
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                // Passes the video node's parent, the video and its unit array to
                // YB_FmMain_Update_ProgramNode_Tag, one level above the video.
                this.YB_FmMain_Update_ProgramNode_Tag(sel_tree_node.Parent, sel_pro_file, sel_pro_file.video_unit);
                // Cleared only after the unit and node updates finished without throwing, so a
                // failed update leaves the saved flag as it was.
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and swallowed, so the property grid
                // raising the event sees no error.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Volume_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整音量
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_volume"></param>
        private void tmp_video_unit_property_YB_Volume_Changed_1(int yb_volume)
        {
            try
            {
                // Same steps as the volume handler above; only the tree levels handed on differ.
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                this.YB_FmMain_Video_Unit_Update_Volume(tmp_video_unit_csGuid, yb_volume);
                // 查找树的对应结点：视频对应的节目树结点->场景对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                // Reaches two levels up: the video node's parent must hold a YBScene, and the
                // grandparent is passed on together with that scene. A root-level video node makes
                // sel_pro_node.Parent null. A parent whose Tag is not a YBScene throws
                // InvalidCastException. Both end in the log.
                TreeNode sel_pro_node = sel_tree_node.Parent;
                TreeNode sel_scene_node = sel_pro_node.Parent;
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                ValneFen.YBProgram.YBScene sel_pro_scene = (ValneFen.YBProgram.YBScene)(sel_pro_node.Tag);
                this.YB_FmMain_Update_ProgramNode_Tag(sel_scene_node, sel_pro_scene, sel_pro_file, sel_pro_file.video_unit);
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Volume_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整缩放模式
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_scale_mode"></param>
        private void tmp_video_unit_property_YB_Scale_Mode_Changed(int yb_scale_mode)
        {
            try
            {
                // Same row-to-csGuid step as the volume handler: selected index into the Tag's
                // string[].
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                // The int scale mode is forwarded unchanged; no range is checked on this path.
                this.YB_FmMain_Video_Unit_Update_Scale_Mode(tmp_video_unit_csGuid, yb_scale_mode);
                // 查找树的对应结点：视频对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                // As with volume, the video node's parent, the video and its units go to the
                // node-tag update.
                this.YB_FmMain_Update_ProgramNode_Tag(sel_tree_node.Parent, sel_pro_file, sel_pro_file.video_unit);
                // Marked unsaved only when every earlier step succeeded.
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                // Failures are logged under this handler's name and do not reach the grid.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Scale_Mode_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整缩放模式
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_scale_mode"></param>
        private void tmp_video_unit_property_YB_Scale_Mode_Changed_1(int yb_scale_mode)
        {
            try
            {
                // Scene-level variant of the scale-mode handler, mirroring the volume variant
                // above.
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                this.YB_FmMain_Video_Unit_Update_Scale_Mode(tmp_video_unit_csGuid, yb_scale_mode);
                // 查找树的对应结点：视频对应的节目树结点->场景对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                TreeNode sel_pro_node = sel_tree_node.Parent;
                // The grandparent of the video node is passed along with the parent's YBScene, so
                // this needs a video node at least two levels deep.
                TreeNode sel_scene_node = sel_pro_node.Parent;
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                ValneFen.YBProgram.YBScene sel_pro_scene = (ValneFen.YBProgram.YBScene)(sel_pro_node.Tag);
                this.YB_FmMain_Update_ProgramNode_Tag(sel_scene_node, sel_pro_scene, sel_pro_file, sel_pro_file.video_unit);
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Scale_Mode_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整播放时间
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_play_time"></param>
        private void tmp_video_unit_property_YB_Play_Time_Changed(int yb_play_time)
        {
            try
            {
                // Selected row index picks the csGuid from the video list box Tag, as in the other
                // handlers.
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                // The play time is narrowed to ushort inside the update method, so values outside
                // 0 to 65535 do not survive unchanged.
                this.YB_FmMain_Video_Unit_Update_Play_Time(tmp_video_unit_csGuid, yb_play_time);
                // 查找树的对应结点：视频对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                this.YB_FmMain_Update_ProgramNode_Tag(sel_tree_node.Parent, sel_pro_file, sel_pro_file.video_unit);
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Play_Time_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 视频单元：响应事件程序-调整播放时间
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_play_time"></param>
        private void tmp_video_unit_property_YB_Play_Time_Changed_1(int yb_play_time)
        {
            try
            {
                // Scene-level variant of the play-time handler, with the same lookup steps.
                int tmp_select_index = g_YB_FileList_ListBox_Video.SelectedIndex;
                string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Video.Tag;
                string tmp_video_unit_csGuid = tmp_array_cguid[tmp_select_index];
                this.YB_FmMain_Video_Unit_Update_Play_Time(tmp_video_unit_csGuid, yb_play_time);
                // 查找树的对应结点：视频对应的节目树结点->场景对应的节目树结点->其父结点
                TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
                TreeNode sel_pro_node = sel_tree_node.Parent;
                // A missing grandparent or a non-YBScene parent makes a later step throw, and the
                // catch logs it.
                TreeNode sel_scene_node = sel_pro_node.Parent;
                ValneFen.YBProgram.YBVideo sel_pro_file = (ValneFen.YBProgram.YBVideo)(sel_tree_node.Tag);
                ValneFen.YBProgram.YBScene sel_pro_scene = (ValneFen.YBProgram.YBScene)(sel_pro_node.Tag);
                this.YB_FmMain_Update_ProgramNode_Tag(sel_scene_node, sel_pro_scene, sel_pro_file, sel_pro_file.video_unit);
                this.g_yb_program_saved = false;
                // 更改title表征改变
                this.YB_Update_Program_Changed(sel_tree_node);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "tmp_video_unit_property_YB_Play_Time_Changed", ex.Message);
            }
        }

        /// <summary>
        /// [视频单元]更新视频播放时间
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_play_time"></param>
        private void YB_FmMain_Video_Unit_Update_Play_Time(string yb_csGuid, int yb_play_time)
        {
            // The unit is found by reading the tree selection again rather than taking the video
            // as a parameter, so only the node selected at call time is changed.
            TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
            // No selected node: nothing changes and no error is raised.
            if (sel_tree_node == null)
            {
                return;
            }
            // A node whose Tag is not a YBVideo is ignored, as is a null or empty video_unit
            // array.
            if (sel_tree_node.Tag is ValneFen.YBProgram.YBVideo)
            {
                ValneFen.YBProgram.YBVideo tmp_pic = (ValneFen.YBProgram.YBVideo)sel_tree_node.Tag;
                if (tmp_pic.video_unit != null && tmp_pic.video_unit.Length > 0)
                {
                    // Linear scan with string equality. The first unit whose csGuid matches is
                    // updated and the method returns, so a duplicate csGuid later in the array is
                    // never changed.
                    for (int i = 0; i < tmp_pic.video_unit.Length; i++)
                    {
                        // The int is narrowed to ushort when stored. In an unchecked context,
                        // 70000 becomes 70000 - 65536 = 4464 and -1 becomes 65535.
                        if (tmp_pic.video_unit[i].csGuid == yb_csGuid)
                        {
                            // 更新视频播放时间
                            tmp_pic.video_unit[i].play_time = (ushort)yb_play_time;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [视频单元]更新视频音量
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_volume"></param>
        private void YB_FmMain_Video_Unit_Update_Volume(string yb_csGuid, int yb_volume)
        {
            // Same lookup as the play-time update: the current tree selection, a YBVideo Tag, then
            // a scan by csGuid.
            TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
            if (sel_tree_node == null)
            {
                return;
            }
            // Other Tag types and null or empty unit arrays leave everything untouched.
            if (sel_tree_node.Tag is ValneFen.YBProgram.YBVideo)
            {
                ValneFen.YBProgram.YBVideo tmp_pic = (ValneFen.YBProgram.YBVideo)sel_tree_node.Tag;
                if (tmp_pic.video_unit != null && tmp_pic.video_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.video_unit.Length; i++)
                    {
                        // Only the first unit with a matching csGuid is updated. The volume is
                        // narrowed to byte, so in an unchecked context 300 becomes 300 - 256 = 44
                        // and -1 becomes 255.
                        if (tmp_pic.video_unit[i].csGuid == yb_csGuid)
                        {
                            // 更新视频音量
                            tmp_pic.video_unit[i].volume = (byte)yb_volume;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [视频单元]更新视频缩放模式
        /// 
        /// 2013-12-9
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <param name="yb_scale_mode"></param>
        private void YB_FmMain_Video_Unit_Update_Scale_Mode(string yb_csGuid, int yb_scale_mode)
        {
            // Same lookup pattern as the other two unit updates.
            TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
            if (sel_tree_node == null)
            {
                return;
            }
            if (sel_tree_node.Tag is ValneFen.YBProgram.YBVideo)
            {
                ValneFen.YBProgram.YBVideo tmp_pic = (ValneFen.YBProgram.YBVideo)sel_tree_node.Tag;
                if (tmp_pic.video_unit != null && tmp_pic.video_unit.Length > 0)
                {
                    for (int i = 0; i < tmp_pic.video_unit.Length; i++)
                    {
                        // Unlike play time and volume, scale_mode is stored as the int received,
                        // with no conversion.
                        if (tmp_pic.video_unit[i].csGuid == yb_csGuid)
                        {
                            // 更新视频缩放模式
                            tmp_pic.video_unit[i].scale_mode = yb_scale_mode;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 激活/失活“自定义属性列表框”
        /// 
        /// 2013-12-4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_YB_ProGrid_Special_ProGrid_Video_Enter(object sender, EventArgs e)
        {
            // Runs when focus enters the grid. The grid stays enabled only while a video row is
            // selected (index 0 or more) and is disabled when none is.
            if (g_YB_FileList_ListBox_Video.SelectedIndex >= 0)
            {
                // Enabled is written only when it differs from the wanted state.
                if (!g_YB_ProGrid_Special.Enabled)
                {
                    g_YB_ProGrid_Special.Enabled = true;
                }
            }
            else
            {
                if (g_YB_ProGrid_Special.Enabled)
                {
                    g_YB_ProGrid_Special.Enabled = false;
                }
            }
        }

        /// <summary>
        /// “属性版块”->"显示特技"[视频单元属性]
        /// 
        /// 2013-12-9
        /// </summary>
        private void FmMain_Add_Panel_Video_DisplayStyle(ValneFen.YBProgram.YBVideo_Unit yb_video_unit)
        {
            // Same setup as the parameterless version, but the values come from the passed unit.
            // yb_video_unit must not be null, because its fields are read without a check and
            // nothing here catches the exception.
            if (g_YB_ProGrid_Special == null)
            {
                g_YB_ProGrid_Special = new ValneFen.UIDesignAttri.YBCustomPropertyGrid();
            }
            g_YB_ProGrid_Special.LineColor = System.Drawing.Color.Gainsboro;
            // 激活/失活 自定义属性框
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_Enter);
            // Detaching both Enter handlers before attaching the video one keeps a single Enter
            // subscription across calls.
            g_YB_ProGrid_Special.Enter -= new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            g_YB_ProGrid_Special.Enter += new EventHandler(g_YB_ProGrid_Special_ProGrid_Video_Enter);
            // 取要设置的属性值[显示模式/播放时间/音量大小]
            UIDesignAttri.YBVideoUnitProperty tmp_video_unit_property = new UIDesignAttri.YBVideoUnitProperty();
            // Copies the unit's current values into the property object. Edits go back through the
            // handlers, which find the unit again by csGuid instead of using this reference.
            tmp_video_unit_property.YB_Play_Time = yb_video_unit.play_time;
            tmp_video_unit_property.YB_Scale_Mode = yb_video_unit.scale_mode;
            tmp_video_unit_property.YB_Volume = yb_video_unit.volume;
            // 添加事件委托程序
            tmp_video_unit_property.YB_Play_Time_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Play_Time_ChangedHandler(this.tmp_video_unit_property_YB_Play_Time_Changed);
            // Same three handlers as the parameterless setup, so edits made here also pass the
            // video node's parent onward.
            tmp_video_unit_property.YB_Scale_Mode_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Scale_Mode_ChangedHandler(this.tmp_video_unit_property_YB_Scale_Mode_Changed);
            tmp_video_unit_property.YB_Volume_Changed += new ValneFen.UIDesignAttri.YBVideoUnitProperty.YB_Volume_ChangedHandler(this.tmp_video_unit_property_YB_Volume_Changed);
            g_YB_ProGrid_Special.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            g_YB_ProGrid_Special.Dock = DockStyle.Fill;
            g_YB_ProGrid_Special.ToolbarVisible = false;
            g_YB_ProGrid_Special.HelpVisible = false;
            // Category sorting is configured before the object is assigned to the grid.
            tmp_video_unit_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingByName;
            // Replacing SelectedObject swaps the grid over to this unit's values.
            g_YB_ProGrid_Special.SelectedObject = tmp_video_unit_property;
            // 显示
            if (!this.panel_attri_runstyle.Contains(g_YB_ProGrid_Special))
            {
                // Added only when not already a descendant of the panel.
                this.panel_attri_runstyle.Controls.Add(g_YB_ProGrid_Special);
            }
        }

        /// <summary>
        /// 2. 图片文件显示区
        /// 
        /// 2*2013-11-20
        /// </summary>
        private void YB_FmMain_Add_Picture_File_ListBox()
        {
            // The list box is created once and reused. On reuse it is shown again, emptied, and
            // its four handlers are detached so the attachments below stay single.
            if (this.g_YB_FileList_ListBox_Picture != null)
            {
                if (!this.g_YB_FileList_ListBox_Picture.Visible)
                {
                    this.g_YB_FileList_ListBox_Picture.Visible = true;
                }
                // Items are emptied but Tag is left as it is. Whoever refills the rows must also
                // set Tag to a string[] of csGuid values in the same order, since the selection
                // handler indexes into it.
                this.g_YB_FileList_ListBox_Picture.Items.Clear();
                // 图片文件版块的委托事件程序注销
                this.g_YB_FileList_ListBox_Picture.MouseDown -= new MouseEventHandler(this.g_YB_FileList_ListBox_Picture_MouseDown);
                this.g_YB_FileList_ListBox_Picture.MouseMove -= new MouseEventHandler(this.g_YB_FileList_ListBox_Picture_MouseMove);
                this.g_YB_FileList_ListBox_Picture.KeyDown -= new KeyEventHandler(this.FmMain_v2_KeyDown);
                this.g_YB_FileList_ListBox_Picture.SelectedIndexChanged -= new EventHandler(this.g_YB_FileList_ListBox_Picture_SelectedIndexChanged);
            }
            else
            {
                // 第一次卡启动，则创建控件
                this.g_YB_FileList_ListBox_Picture = new System.Windows.Forms.ListBox();
                this.g_YB_FileList_ListBox_Picture.ColumnWidth = 120;
                this.g_YB_FileList_ListBox_Picture.MultiColumn = false;
                // First-time setup: MultiExtended lets the user select several rows with Shift and
                // Ctrl, and Dock Fill makes the list take its whole panel.
                this.g_YB_FileList_ListBox_Picture.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.g_YB_FileList_ListBox_Picture.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            // The picture, audio and video lists share one panel, so the audio and video lists are
            // hidden when they exist.
            if (g_YB_FileList_ListBox_Audio != null)
            {
                g_YB_FileList_ListBox_Audio.Visible = false;
            }
            if (g_YB_FileList_ListBox_Video != null)
            {
                g_YB_FileList_ListBox_Video.Visible = false;
            }
            // Attached on every call; in the reuse branch these match the removals above, so each
            // event has one subscription.
            this.g_YB_FileList_ListBox_Picture.MouseDown += new MouseEventHandler(this.g_YB_FileList_ListBox_Picture_MouseDown);
            this.g_YB_FileList_ListBox_Picture.MouseMove += new MouseEventHandler(this.g_YB_FileList_ListBox_Picture_MouseMove);
            // Key presses in the list go to the form's FmMain_v2_KeyDown.
            this.g_YB_FileList_ListBox_Picture.KeyDown += new KeyEventHandler(this.FmMain_v2_KeyDown);
            this.g_YB_FileList_ListBox_Picture.SelectedIndexChanged += new EventHandler(this.g_YB_FileList_ListBox_Picture_SelectedIndexChanged);
            // Added to panel_attri_bottom_filelist only when it is not already a direct child
            // there.
            if (!this.panel_attri_bottom_filelist.Controls.Contains(this.g_YB_FileList_ListBox_Picture))
            {
                this.panel_attri_bottom_filelist.Controls.Add(this.g_YB_FileList_ListBox_Picture);
            }
        }

        /// <summary>
        /// [图片单元对象]根据图片单元的csGuid，取相应的图片单元的对象
        /// 
        /// 2013-12-4
        /// </summary>
        /// <param name="yb_csGuid"></param>
        /// <returns></returns>
        private ValneFen.YBProgram.YBPicture_Unit YB_FmMain_Get_Pic_Unit_By_csGuid(string yb_csGuid)
        {
            // Returns null in four cases: no selected tree node, a Tag that is not a YBPicture, a
            // null or empty pic_unit array, or no matching csGuid.
            ValneFen.YBProgram.YBPicture_Unit tmp_pic_unit = null;
            TreeNode sel_tree_node = g_YB_Program_TreeView.SelectedNode;
            if (sel_tree_node == null)
            {
                return tmp_pic_unit;
            }
            if (sel_tree_node.Tag is ValneFen.YBProgram.YBPicture)
            {
                ValneFen.YBProgram.YBPicture tmp_pic = (ValneFen.YBProgram.YBPicture)sel_tree_node.Tag;
                if (tmp_pic.pic_unit != null && tmp_pic.pic_unit.Length > 0)
                {
                    // First match wins, as in the video unit updates; a later duplicate csGuid is
                    // never returned.
                    for (int i = 0; i < tmp_pic.pic_unit.Length; i++)
                    {
                        if (tmp_pic.pic_unit[i].csGuid == yb_csGuid)
                        {
                            // 找到相应图片单元对象
                            tmp_pic_unit = tmp_pic.pic_unit[i];
                            break;
                        }
                    }
                }
            }
            return tmp_pic_unit;
        }

        /// <summary>
        /// 图片文件列表框
        /// 
        /// 2013-12-4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_YB_FileList_ListBox_Picture_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is enabled on every selection change, even when the new index is -1.
                if ((g_YB_ProGrid_Special != null) && (!g_YB_ProGrid_Special.Enabled))
                {
                    g_YB_ProGrid_Special.Enabled = true;
                }
                int tmp_select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;
                // An index of -1 (nothing selected, or the list was just cleared) skips the
                // lookup.
                if (tmp_select_index >= 0)
                {
                    // The row index into Tag's string[] gives the csGuid; for example, row 0 of
                    // {"p0","p1"} gives "p0".
                    string[] tmp_array_cguid = (string[])g_YB_FileList_ListBox_Picture.Tag;
                    string tmp_pic_unit_csGuid = tmp_array_cguid[tmp_select_index];
                    ValneFen.YBProgram.YBPicture_Unit tmp_pic_unit = this.YB_FmMain_Get_Pic_Unit_By_csGuid(tmp_pic_unit_csGuid);
                    // tmp_pic_unit may be null here when the tree selection holds no matching
                    // unit, and it is passed on as is.
                    this.FmMain_Add_Panel_Pic_DisplayStyle(tmp_pic_unit);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a Tag shorter than the row list or a null Tag, are logged
                // and not shown to the user.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "g_YB_FileList_ListBox_Picture_SelectedIndexChanged", ex.Message);
            }
        }
    }
}
