/*
 * Connects the main form's settings, panels and property grid to the program tree that the user
 * edits. The chosen language is written into the XML settings. The view menu, the side panels and
 * the lock buttons are set from the loaded settings. The property grid is built once and then
 * shows a property object copied from the selected screen or program. Change events from a
 * program's property object go to handlers that write each new value back into the object held in
 * the selected tree node's Tag, and most of them also clear g_yb_program_saved.
 * YB_FmMain_Init_Set_UI_PropertyGrid must run before the Set_*Property methods, because those
 * methods do nothing while g_YB_PropertyGrid is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

using YBLog;

using ValneFen.UIDesignAttri;
using ValneFen.Settings;
using ValneFen.Language;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Stores the chosen language in the shared config settings object and then writes the
        /// whole settings object to the config XML path. Because the value is assigned before the
        /// write, a failed write still leaves the new language in memory; only the file keeps the
        /// old value, and the exception message goes to the error log.
        /// </summary>
        private void YB_FmMain_Save_Default_LanguageType(YB_Language_Type_Enum yb_language_type)
        {
            // The data layer is created on first use, so this method also works if it is called
            // before anything else has built the XML writer.
            if (this.g_YB_AppSoft_Xml_DataLayer == null)
            {
                this.g_YB_AppSoft_Xml_DataLayer = new YBAppSoftXmlDateLayer();
            }

            try
            {
                // All other fields of g_YB_AppSoft_Config_Settings are saved unchanged, so this
                // call also persists any other setting that was changed in memory.
                this.g_YB_AppSoft_Config_Settings.LanguageType = yb_language_type;

                this.g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(this.g_YB_AppSoft_Config_Settings, this.g_yb_appsoft_config_setting_xml_path);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Save_Default_LanguageType", ex.Message);
            }
        }

        /*  主界面及主要窗口显示方式  开始 */
        /// <summary>
        /// 界面的相关设置  很关键
        /// </summary>
        private void YB_FmMain_Init_View_Settings()
        {
            // Exceptions from missing menu settings are caught and logged, so a bad settings
            // object leaves the panels as the designer set them.
            try
            {
                // The master switch decides whether the per-panel flags are read at all.
                bool yb_menu_view_visible = this.g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_View_Visible;    //获取窗口视图设置

                // When the View menu is shown, each of the three areas follows its own flag. For
                // example, View true, Program true, Resource false and Attribute true show the
                // menu, show and check the left panel, hide and uncheck the resource panel, and
                // show and check the right panel.
                if (yb_menu_view_visible)
                {
                    this.YB_FmMain_Set_UI_Menu_View_Visible(yb_menu_view_visible);
                    this.YB_FmMain_Set_UI_DockPanel_Program_Visible(this.g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Program_Visible);
                    this.YB_FmMain_Set_UI_DockPanel_Resource_Visible(this.g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Resource_Visible);
                    this.YB_FmMain_Set_UI_Label_Attribute_Visible(this.g_YB_AppSoft_Menu_Settings.YB_Menu_ViewSettings.YB_Attribute_Visible);

                }
                else
                {
                    // With the master switch off, the View menu is hidden and the per-panel flags
                    // in the settings are not read.
                    this.YB_FmMain_Set_UI_Menu_View_Visible(yb_menu_view_visible);
                    this.YB_FmMain_Init_Set_UI_DockPanel_Visible();
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_View_Settings", ex.Message);
            }
        }

        /// <summary>
        /// Puts all three area menu items in the checked state. The per-panel setters below
        /// overwrite these marks when the view settings are applied.
        /// </summary>
        private void YB_FmMain_Init_Set_UI_Menu_View_Checked()
        {
            programAreaToolStripMenuItem.Checked = true;
            resourceAreaToolStripMenuItem.Checked = true;
            propertyAreaToolStripMenuItem.Checked = true;
        }
        private void YB_FmMain_Init_Set_UI_DockPanel_Visible()
        {
        }

        /// <summary>
        /// Hides or shows the whole View menu, and with it the three area toggles beneath it.
        /// </summary>
        private void YB_FmMain_Set_UI_Menu_View_Visible(bool yb_menu_view_visible)
        {
            this.viewVToolStripMenuItem.Visible = yb_menu_view_visible;
        }

        /// <summary>
        /// Each setter changes a menu check mark and its panel together, so the mark always matches
        /// the panel's visibility. The program area is tied to MainPanel_Left.
        /// </summary>
        private void YB_FmMain_Set_UI_DockPanel_Program_Visible(bool yb_dockpanel_visible)
        {
            this.programAreaToolStripMenuItem.Checked = yb_dockpanel_visible;
            this.MainPanel_Left.Visible = yb_dockpanel_visible;
        }

        /// <summary>
        /// Ties the resource area menu item to panel_resource in the same paired way.
        /// </summary>
        private void YB_FmMain_Set_UI_DockPanel_Resource_Visible(bool yb_dockpanel_visible)
        {
            this.resourceAreaToolStripMenuItem.Checked = yb_dockpanel_visible;
            this.panel_resource.Visible = yb_dockpanel_visible;
        }

        /// <summary>
        /// Ties the property area menu item to MainPanel_right, the panel that holds the property
        /// grid.
        /// </summary>
        private void YB_FmMain_Set_UI_Label_Attribute_Visible(bool yb_dockpanel_visible)
        {
            this.propertyAreaToolStripMenuItem.Checked = yb_dockpanel_visible;
            this.MainPanel_right.Visible = yb_dockpanel_visible;
        }
        /*  主界面及主要窗口显示方式  结束 */

        /*  工具箱按钮及各按钮状态  开始 */
        private void YB_FmMain_Init_Set_UI_ToolMenu()
        {
        }
        /*  工具箱按钮及各按钮状态  结束 */

        private void YB_FmMain_Init_Set_UI_Scene_LockState()
        {
            // Lock and unlock buttons are set as opposites, so exactly one of them is enabled. In
            // the locked state, YB_FmMain_Set_UI_Control_Enable(false) also disables the editing
            // controls, so only unlocking is offered.
            if (this.g_YB_AppSoft_Config_Settings.LockState)
            {
                this.toolStripBtn_lock.Enabled = false;
                this.toolStripBtn_Unlock.Enabled = true;
                this.YB_FmMain_Set_UI_Control_Enable(false);
            }
            else
            {
                this.toolStripBtn_lock.Enabled = true;
                this.toolStripBtn_Unlock.Enabled = false;
                this.YB_FmMain_Set_UI_Control_Enable(true);
            }
        }

        /*  "属性" Panel 开始 */
        private void YB_FmMain_Init_Set_UI_PropertyGrid()
        {
            // The grid object is created only once, but every step after this block runs on each
            // call.
            if (this.g_YB_PropertyGrid == null)
            {
                this.g_YB_PropertyGrid = new YBCustomPropertyGrid();
                // Gainsboro is the colour of the lines that separate the grid rows.
                this.g_YB_PropertyGrid.LineColor = Color.Gainsboro;
            }

            this.g_YB_PropertyGrid.Name = "YB_PropertyGrid_Attribute";
            // The grid takes its caption from the attribute label. Later selections change only
            // the label text.
            this.g_YB_PropertyGrid.Text = this.Label_Attribute.Text;
            this.g_YB_PropertyGrid.Dock = DockStyle.Fill;
            // Categorized mode groups rows by category. The property objects below also set their
            // descriptor's category order to ascending by name.
            this.g_YB_PropertyGrid.PropertySort = PropertySort.Categorized;

            // With the toolbar and help pane hidden, only the property rows use the panel space.
            // The Set_*Property methods hide help again after each selection.
            this.g_YB_PropertyGrid.ToolbarVisible = false;
            this.g_YB_PropertyGrid.HelpVisible = false;
            // Pressing in the grid or moving the mouse into it closes the volume form, so that
            // pop-up never stays open over the property panel.
            this.g_YB_PropertyGrid.MouseDown += new MouseEventHandler(g_YB_PropertyGrid_MouseDown);
            this.g_YB_PropertyGrid.MouseEnter += new EventHandler(g_YB_PropertyGrid_MouseEnter);

            // The grid fills the middle attribute panel. The bottom and run-style panels are
            // hidden, so the middle panel is the only visible part of the property area.
            this.panel_attri_middle.Controls.Add(this.g_YB_PropertyGrid);
            this.panel_attri_middle.Dock = DockStyle.Fill;

            this.panel_attri_bottom.Visible = false;
            this.panel_attri_runstyle.Visible = false;
        }

        void g_YB_PropertyGrid_MouseEnter(object sender, EventArgs e)
        {
            this.YB_FmMain_Close_SetVolume_Form();
        }

        private void g_YB_PropertyGrid_MouseDown(object sender, MouseEventArgs e)
        {
            this.YB_FmMain_Close_SetVolume_Form();
        }

        /// <summary>
        /// A group selection clears the grid: no property object is shown and only the group's name
        /// appears in the label.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBGroupProperty(YBGroup yb_group)
        {
            if (this.g_YB_PropertyGrid != null)
            {
                this.Label_Attribute.Text = yb_group.soft_name;
                // Setting SelectedObject to null empties the grid, so rows from an earlier screen
                // or program do not stay visible under the group's name.
                this.g_YB_PropertyGrid.SelectedObject = null;
                this.g_YB_PropertyGrid.HelpVisible = false;
            }
        }
        /// <summary>
        /// Builds a new YBDesignFormProperty for each screen selection and copies the screen's
        /// position, size, IP address and TCP, UDP and FTP ports into it. No change handlers are
        /// attached here, unlike the program case below.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBDesignFormProperty(YBScreen yb_screen)
        {
            if (this.g_YB_PropertyGrid != null)
            {
                YBDesignFormProperty yb_designform_property = new YBDesignFormProperty();
                // The left edge comes from soft_Left, which is spelled with a capital L, unlike
                // the other soft_ fields.
                yb_designform_property.YB_Display_Left = yb_screen.soft_Left;
                yb_designform_property.YB_Display_Top = yb_screen.soft_top;
                yb_designform_property.YB_Display_Width = yb_screen.soft_width;
                yb_designform_property.YB_Display_Height = yb_screen.soft_height;
                yb_designform_property.YB_Display_IP = yb_screen.ip;
                yb_designform_property.YB_Display_TcpPort = yb_screen.tcp_port;
                yb_designform_property.YB_Display_UdpPort = yb_screen.udp_port;
                yb_designform_property.YB_Display_FtpPort = yb_screen.ftp_port;

                this.Label_Attribute.Text = yb_screen.soft_name;
                // The category order is set before the object is handed to the grid, so the first
                // layout of the rows already uses name order.
                yb_designform_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingByName;
                this.g_YB_PropertyGrid.SelectedObject = yb_designform_property;

                this.g_YB_PropertyGrid.HelpVisible = false;
            }
        }

        /// <summary>
        /// 设置网格" Gide是否显示"
        /// 暂时不用
        /// </summary>
        /// <param name="yb_visable"></param>
        private void temp_designform_property_YB_GridVisable_Changed(bool yb_visable)
        {
            // Writes the grid-visibility flag into the YBScreen held by the selected tree node. If
            // no node is selected or its Tag is not a YBScreen, the access throws and the error is
            // only logged.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                // The value goes to soft_grid_visable, the field name as it is spelled on
                // YBScreen.
                yb_screen.soft_grid_visable = yb_visable;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_GridVisable_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置网格颜色
        /// 暂时不用
        /// </summary>
        /// <param name="yb_color"></param>
        private void temp_designform_property_YB_GridColor_Changed(Color yb_color)
        {
            // Stores the grid colour as the text from Color.ToString(). For a named colour such as
            // Color.Red this gives "Color [Red]", not a hex value.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                // The back colour handler below uses YB_Convert_Color_To_HexString instead, so the
                // two colour fields are stored as text in different forms.
                yb_screen.soft_grid_color = yb_color.ToString();
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_GridColor_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置底色图片是否显示
        /// 暂时不用
        /// </summary>
        /// <param name="yb_visable"></param>
        private void temp_designform_property_YB_BackgroundImageVisable_Changed(bool yb_visable)
        {
            // Sets the background-image visibility flag on the YBScreen in the selected node, and
            // follows the same lookup and logging pattern as the grid handlers.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_backimage_visable = yb_visable;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_BackgroundImageVisable_Changed", ex.Message);
            }
        }

        private void temp_designform_property_YB_BackgroundImage_Changed(string yb_backimage_path)
        {
            // Stores the background image path exactly as given in soft_backmage_path, with no
            // check that the file exists.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_backmage_path = yb_backimage_path;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_BackgroundImage_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置底色颜色
        /// 暂时不用
        /// </summary>
        /// <param name="yb_color"></param>
        private void temp_designform_property_YB_BackColor_Changed(Color yb_color)
        {
            // Converts the colour with YB_Convert_Color_To_HexString before storing it, so
            // soft_backcolor holds that helper's text form and not a Color value.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_backcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_color);
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_BackColor_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置窗体高度
        /// 暂时不用
        /// </summary>
        /// <param name="yb_height"></param>
        private void temp_designform_property_YB_Height_Changed(int yb_height)
        {
            // Height, width, top and left are copied into the YBScreen as plain ints. No range or
            // sign check is made, so a negative or zero size is stored as given.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_height = yb_height;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_Height_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置窗体宽度
        /// 暂时不用
        /// </summary>
        /// <param name="yb_width"></param>
        private void temp_designform_property_YB_Width_Changed(int yb_width)
        {
            // Writes the new width into soft_width. This is the field that
            // YB_FmMain_PropertyGrid_Set_YBDesignFormProperty reads into YB_Display_Width.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_width = yb_width;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_Width_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置窗体位置_纵向
        /// 暂时不用
        /// </summary>
        /// <param name="yb_top"></param>
        private void temp_designform_property_YB_Top_Changed(int yb_top)
        {
            // Writes the vertical position into soft_top, which the grid shows as YB_Display_Top.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_top = yb_top;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_Top_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置窗体位置_横向
        /// 暂时不用
        /// </summary>
        /// <param name="yb_left"></param>
        private void temp_designform_property_YB_Left_Changed(int yb_left)
        {
            // Writes the horizontal position into soft_Left, which the grid shows as
            // YB_Display_Left.
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)yb_treenode_selected.Tag;
                yb_screen.soft_Left = yb_left;
                yb_treenode_selected.Tag = yb_screen;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_designform_property_YB_Left_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Copies play mode, play time, aging start and stop, the on and off period times and the
        /// seven weekday flags into a new YBProgramProperty. It then subscribes 14 handlers to that
        /// object's change events, so edits in the grid flow back through the handlers below.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBProgramProperty(YBProgram.YBProgram yb_program)
        {
            if (this.g_YB_PropertyGrid != null)
            {
                ValneFen.UIDesignAttri.YBProgramProperty yb_program_property = new ValneFen.UIDesignAttri.YBProgramProperty();
                yb_program_property.YB_Play_Mode = yb_program.play_mode;
                yb_program_property.YB_Play_Time = yb_program.play_time;
                yb_program_property.YB_Aging_Start_Time = yb_program.aging_start_time;
                yb_program_property.YB_Aging_Stop_Time = yb_program.aging_stop_time;
                yb_program_property.YB_Period_OnTime = yb_program.period_ontime;
                yb_program_property.YB_Period_OffTime = yb_program.period_offtime;
                yb_program_property.YB_Week_Monday = yb_program.week_monday;
                yb_program_property.YB_Week_Tuesday = yb_program.week_tuesday;
                yb_program_property.YB_Week_Wednesday = yb_program.week_wednesday;
                yb_program_property.YB_Week_Thursday = yb_program.week_thursday;
                yb_program_property.YB_Week_Friday = yb_program.week_friday;
                yb_program_property.YB_Week_Saturday = yb_program.week_saturday;
                yb_program_property.YB_Week_Sunday = yb_program.week_sunday;
                // Each handler edits the program in the tree node that is selected when the event
                // fires, not the yb_program passed in here. The grid and the tree selection must
                // therefore refer to the same program.
                yb_program_property.YB_Play_Mode_Changed += new YBProgramProperty.YB_Play_Mode_ChangedHandler(this.temp_program_property_YB_Play_Mode_Changed);
                yb_program_property.YB_Play_Time_Changed += new YBProgramProperty.YB_Play_Time_ChangedHandler(this.temp_program_property_YB_Play_Time_Changed);
                yb_program_property.YB_Aging_Start_Time_Changed += new YBProgramProperty.YB_Aging_Start_Time_ChangedHandler(this.temp_program_property_YB_Aging_Start_Time_Changed);
                yb_program_property.YB_Aging_Stop_Time_Changed += new YBProgramProperty.YB_Aging_Stop_Time_ChangedHandler(this.temp_program_property_YB_Aging_Stop_Time_Changed);
                yb_program_property.YB_Period_OnTime_Changed += new YBProgramProperty.YB_Period_OnTime_ChangedHander(this.temp_program_property_YB_Period_OnTime_Changed);
                yb_program_property.YB_Period_OffTime_Changed += new YBProgramProperty.YB_Period_OffTime_ChangedHander(this.temp_program_property_YB_Period_OffTime_Changed);
                // The play-week handlers and each weekday handler have two overloads. The one that
                // is bound is chosen by the parameter type of the event's delegate.
                yb_program_property.YB_PlayWeek_Changed += new YBProgramProperty.YB_PlayWeek_ChangedHandler(this.temp_program_property_YB_PlayWeek_Changed);
                yb_program_property.YB_Week_Monday_Changed += new YBProgramProperty.YB_Week_Monday_ChangedHandler(this.temp_program_property_YB_Week_Monday_Changed);
                yb_program_property.YB_Week_Tuesday_Changed += new YBProgramProperty.YB_Week_Tuesday_ChangedHandler(this.temp_program_property_YB_Week_Tuesday_Changed);
                yb_program_property.YB_Week_Wednesday_Changed += new YBProgramProperty.YB_Week_Wednesday_ChangedHandler(this.temp_program_property_YB_Week_Wednesday_Changed);
                yb_program_property.YB_Week_Thursday_Changed += new YBProgramProperty.YB_Week_Thursday_ChangedHandler(this.temp_program_property_YB_Week_Thursday_Changed);
                yb_program_property.YB_Week_Friday_Changed += new YBProgramProperty.YB_Week_Friday_ChangedHandler(this.temp_program_property_YB_Week_Friday_Changed);
                yb_program_property.YB_Week_Saturday_Changed += new YBProgramProperty.YB_Week_Saturday_ChangedHandler(this.temp_program_property_YB_Week_Saturday_Changed);
                yb_program_property.YB_Week_Sunday_Changed += new YBProgramProperty.YB_Week_Sunday_ChangedHandler(this.temp_program_property_YB_Week_Sunday_Changed);
                // The label shows the program's soft_name, while the grid caption set at
                // initialisation stays the same.
                this.Label_Attribute.Text = yb_program.soft_name;
                yb_program_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingByName;
                // Assigning a new object replaces any earlier screen or program object in the
                // grid, so only the latest selection's events are raised from grid edits.
                this.g_YB_PropertyGrid.SelectedObject = yb_program_property;
                this.g_YB_PropertyGrid.HelpVisible = false;
            }
        }

        /// <summary>
        /// Integer form of the Sunday change. The number is turned into the bool week_sunday
        /// through YB_Convert_Int32_To_Bool.
        /// </summary>
        private void temp_program_property_YB_Week_Sunday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_sunday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Sunday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Sunday change. It stores the flag directly and clears
        /// g_yb_program_saved so the program counts as changed.
        /// </summary>
        private void temp_program_property_YB_Week_Sunday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_sunday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                // Clearing the flag is what records an unsaved edit. Without it, the change to
                // week_sunday would not be tracked as unsaved.
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Sunday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Saturday change, converted with YB_Convert_Int32_To_Bool into
        /// week_saturday.
        /// </summary>
        private void temp_program_property_YB_Week_Saturday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_saturday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Saturday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Saturday change. It stores week_saturday and marks the program unsaved.
        /// </summary>
        private void temp_program_property_YB_Week_Saturday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_saturday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Saturday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Friday change, converted to bool for week_friday.
        /// </summary>
        private void temp_program_property_YB_Week_Friday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_friday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Friday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Friday change. It stores week_friday and clears g_yb_program_saved.
        /// </summary>
        private void temp_program_property_YB_Week_Friday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_friday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Friday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Thursday change, converted to bool for week_thursday.
        /// </summary>
        private void temp_program_property_YB_Week_Thursday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_thursday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Thursday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Thursday change. It stores week_thursday and marks the program unsaved.
        /// </summary>
        private void temp_program_property_YB_Week_Thursday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_thursday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Thursday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Wednesday change, converted to bool for week_wednesday.
        /// </summary>
        private void temp_program_property_YB_Week_Wednesday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_wednesday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Wednesday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Wednesday change. It stores week_wednesday and clears
        /// g_yb_program_saved.
        /// </summary>
        private void temp_program_property_YB_Week_Wednesday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_wednesday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Wednesday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Tuesday change, converted to bool for week_tuesday.
        /// </summary>
        private void temp_program_property_YB_Week_Tuesday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_tuesday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Tuesday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Tuesday change. It stores week_tuesday and marks the program unsaved;
        /// errors are logged under FmMain_v2.
        /// </summary>
        private void temp_program_property_YB_Week_Tuesday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_tuesday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_program_property_YB_Week_Tuesday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Integer form of the Monday change, converted to bool for week_monday.
        /// </summary>
        private void temp_program_property_YB_Week_Monday_Changed(int yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_monday = YBLedFormPubMethod.YB_Convert_Int32_To_Bool(yb_result);
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Monday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Bool form of the Monday change. It stores week_monday and clears g_yb_program_saved.
        /// </summary>
        private void temp_program_property_YB_Week_Monday_Changed(bool yb_result)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.week_monday = yb_result;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Week_Monday_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores the whole play-week value as one byte in play_week, separate from the seven bool
        /// weekday fields, and marks the program unsaved.
        /// </summary>
        private void temp_program_property_YB_PlayWeek_Changed(byte yb_playweek)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.play_week = yb_playweek;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_PlayWeek_Changed", ex.Message);
            }
        }

        private void temp_program_property_YB_PlayWeek_Changed(string yb_playweek)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;

                if (yb_playweek.Contains(","))
                {
                    string[] yb_string = yb_playweek.Split(new Char[] { ',' });
                }
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_PlayWeek_Changed", ex.Message);
            }
        }

        /// <summary>
        /// The off time is stored as the same text the grid passed in. No parsing or check against
        /// the on time is done here, so any string is kept.
        /// </summary>
        private void temp_program_property_YB_Period_OffTime_Changed(string yb_period_offtime)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.period_offtime = yb_period_offtime;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Period_OffTime_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores the on time text unchanged in period_ontime and marks the program unsaved.
        /// </summary>
        private void temp_program_property_YB_Period_OnTime_Changed(string yb_period_ontime)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.period_ontime = yb_period_ontime;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Period_OnTime_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores the aging stop time as given. No check is made that it comes after the start
        /// time.
        /// </summary>
        private void temp_program_property_YB_Aging_Stop_Time_Changed(string yb_aging_stop_time)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.aging_stop_time = yb_aging_stop_time;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Aging_Stop_Time_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores the aging start time text unchanged in aging_start_time and clears
        /// g_yb_program_saved.
        /// </summary>
        private void temp_program_property_YB_Aging_Start_Time_Changed(string yb_aging_start_time)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.aging_start_time = yb_aging_start_time;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Aging_Start_Time_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Play time is a uint, so the grid cannot deliver a negative value here. The number is
        /// stored as is in play_time.
        /// </summary>
        private void temp_program_property_YB_Play_Time_Changed(uint yb_play_time)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.play_time = yb_play_time;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Play_Time_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores play_mode as the raw int from the grid. The meaning of each mode number is not
        /// defined in this file.
        /// </summary>
        private void temp_program_property_YB_Play_Mode_Changed(int yb_play_mode)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.play_mode = yb_play_mode;
                yb_treenode_selected.Tag = yb_program;
                this.g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_Play_Mode_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Writes the background image path into the program's bgImage field as given, using the
        /// same selected-node lookup and error logging as the other handlers.
        /// </summary>
        private void temp_program_property_YB_BackImagePath_Changed(string yb_backimage_path)
        {
            try
            {
                TreeNode yb_treenode_selected = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_treenode_selected.Tag;
                yb_program.bgImage = yb_backimage_path;
                yb_treenode_selected.Tag = yb_program;
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_BackImagePath_Changed", ex.Message);
            }
        }
        /*  "属性" Panel 结束 */

    }
}
