/*
 * Fills the main form's editing tabs for groups, screens, programs, pictures and marquees from
 * their model objects, and counts the video units in programs that need exporting. The tab
 * initializers copy model fields into controls. For the picture and marquee tabs, numeric ranges
 * are set from the screen size before any value is assigned. Event handlers are detached around
 * programmatic updates and reattached afterwards, so the handlers do not run while the tabs are
 * being filled. Display effects and speeds are converted between stored numbers and combo or
 * spinner entries through the shared effect list and speed list. The two counting methods walk the
 * program children of a screen node, read each program from its Tag and check its export folder on
 * disk.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;

using GNU.Gettext;
using GNU.Gettext.WinForms;

using XPTable;
using XPTable.Events;
using XPTable.Models;
using System.Media;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Counts the video units in the top-level panels of each program under the screen node. A
        /// program is counted only if its node has state image 7 and it is either flagged as
        /// changed or has no program_&lt;i&gt; folder under &lt;export&gt;\onbonbx\programs.
        /// Program i is matched to folder program_i by its position among the node's children, so
        /// reordering the nodes changes which folder is checked. Example: two marked programs, the
        /// first changed with one video panel holding 3 units, the second unchanged with its folder
        /// present, give 3.
        /// </summary>
        private int FmMain_Get_All_Video_Unit_Count(string yb_export_path, TreeNode yb_screen_node)
        {
            string export_path = yb_export_path;

            // Paths are built by plain string concatenation, so an export path of D:\out gives
            // D:\out\onbonbx\programs and each program folder becomes
            // D:\out\onbonbx\programs\program_0, program_1 and so on.
            string onbonbx_dir = export_path + "\\onbonbx";
            string share_dir = onbonbx_dir + "\\share";
            string programs_dir = onbonbx_dir + "\\programs";
            string lists_dir = onbonbx_dir + "\\lists";
            string fonts_dir = onbonbx_dir + "\\fonts";
            string log_dir = onbonbx_dir + "\\log";

            string configs_dir = onbonbx_dir + "\\configs";
            string batchs_dir = onbonbx_dir + "\\batchs";
            string schedules_dir = onbonbx_dir + "\\schedules";
            string bulletin_dir = onbonbx_dir + "\\bulletin";
            string tables_dir = onbonbx_dir + "\\tables";

            // Constructing a DirectoryInfo does not create anything on disk. Existence is read
            // only when Exists is queried, as happens for the per-program folder inside the loop.
            DirectoryInfo export_path_dir = new DirectoryInfo(yb_export_path);
            DirectoryInfo onbonbx_path_dir = new DirectoryInfo(onbonbx_dir);
            DirectoryInfo share_path_dir = new DirectoryInfo(share_dir);
            DirectoryInfo programs_path_dir = new DirectoryInfo(programs_dir);
            DirectoryInfo 
                lists_path_dir = new DirectoryInfo(lists_dir);
            DirectoryInfo fonts_path_dir = new DirectoryInfo(fonts_dir);
            DirectoryInfo log_path_dir = new DirectoryInfo(log_dir);
            DirectoryInfo configs_path_dir = new DirectoryInfo(configs_dir);
            DirectoryInfo batchs_path_dir = new DirectoryInfo(batchs_dir);
            DirectoryInfo schedules_path_dir = new DirectoryInfo(schedules_dir);
            DirectoryInfo bulletin_path_dir = new DirectoryInfo(bulletin_dir);
            DirectoryInfo tables_path_dir = new DirectoryInfo(tables_dir);

            // A null node or a node with no children returns 0 before any program is read.
            if (yb_screen_node == null)
            {
                return 0;
            }

            int program_count = yb_screen_node.Nodes.Count;
            if (program_count == 0)
            {
                return 0;
            }

            string program_name = "";
            ValneFen.YBProgram.YBProgram yb_program = null;
            // This initial instance is replaced by a clone for each program that passes the
            // checks, and it is set back to null after that program is counted.
            ValneFen.YBProgram.YBProgram yb_program_new_file = new ValneFen.YBProgram.YBProgram();
            ValneFen.YBProgram.YBVideo yb_video = null;
            object yb_panel = null;
            int video_unit_count = 0;
            string program_file_path = "";
            try
            {
                for (int i = 0; i < program_count; i++)
                {
                    program_name = "program_" + i.ToString();

                    program_file_path = programs_dir + "\\" + program_name;

                    DirectoryInfo program_file_dir = new DirectoryInfo(program_file_path);


                    // Only children whose StateImageIndex is exactly 7 are counted. State 6 and
                    // every other value skip the program without reading its Tag.
                    if (yb_screen_node.Nodes[i].StateImageIndex == 6)
                    {
                        continue;
                    }

                    if (yb_screen_node.Nodes[i].StateImageIndex != 7)
                    {
                        continue;
                    }

                    // The Tag must hold a YBProgram. Any other object throws InvalidCastException,
                    // and a null Tag throws when program_changed is read. Both exceptions land in
                    // the catch below, so the method returns 0.
                    yb_program = (ValneFen.YBProgram.YBProgram)yb_screen_node.Nodes[i].Tag;

                    // Because of short-circuit evaluation, a changed program is counted without
                    // checking the disk. An unchanged program is counted only when its program_i
                    // folder is missing.
                    if (yb_program.program_changed == true || program_file_dir.Exists == false)
                    {
                        // Panels are read from the clone rather than from the program held in the
                        // tree node's Tag.
                        yb_program_new_file = (ValneFen.YBProgram.YBProgram)yb_program.Clone();

                        yb_panel = null;

                        int panel_count = 0;
                        if (yb_program_new_file.panels != null)
                        {
                            panel_count = yb_program_new_file.panels.Length;
                            for (int j = 0; j < panel_count; j++)
                            {
                                yb_panel = yb_program_new_file.panels[j];

                                // Only YBVideo panels add to the count. Panels of other types and
                                // null entries fail the type test and are skipped.
                                if (yb_panel is ValneFen.YBProgram.YBVideo)
                                {
                                    yb_video = (ValneFen.YBProgram.YBVideo)yb_panel;

                                    if (yb_video.video_unit != null)
                                    {
                                        // The loop adds the length of the unit array one step at a
                                        // time. A null array adds nothing, and an empty array adds
                                        // zero.
                                        for (int k = 0; k < yb_video.video_unit.Length; k++)
                                        {
                                            video_unit_count++;
                                        }
                                    }

                                }
                            }
                        }

                        yb_program_new_file = null;
                    }

                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged. The partial count reached so far is
                // discarded and 0 is returned.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Get_All_Video_Unit_Count", e.Message);
                return 0;
            }
            return video_unit_count;
        }

        /// <summary>
        /// Uses the same selection rules as FmMain_Get_All_Video_Unit_Count (state image 7, plus
        /// changed or folder missing), but it sums the video units in the panels of each non-null
        /// scene instead of the program's top-level panels array. Example: a marked, changed
        /// program with two scenes, one holding a video of 2 units and the other a video of 1 unit
        /// plus a picture, gives 3.
        /// </summary>
        private int FmMain_Get_All_Video_Unit_Count_1(string yb_export_path, TreeNode yb_screen_node)
        {
            string export_path = yb_export_path;

            string onbonbx_dir = export_path + "\\onbonbx";
            string share_dir = onbonbx_dir + "\\share";
            string programs_dir = onbonbx_dir + "\\programs";
            string lists_dir = onbonbx_dir + "\\lists";
            string fonts_dir = onbonbx_dir + "\\fonts";
            string log_dir = onbonbx_dir + "\\log";

            string configs_dir = onbonbx_dir + "\\configs";
            string batchs_dir = onbonbx_dir + "\\batchs";
            string schedules_dir = onbonbx_dir + "\\schedules";
            string bulletin_dir = onbonbx_dir + "\\bulletin";
            string tables_dir = onbonbx_dir + "\\tables";

            DirectoryInfo export_path_dir = new DirectoryInfo(yb_export_path);
            DirectoryInfo onbonbx_path_dir = new DirectoryInfo(onbonbx_dir);
            DirectoryInfo share_path_dir = new DirectoryInfo(share_dir);
            DirectoryInfo programs_path_dir = new DirectoryInfo(programs_dir);
            DirectoryInfo lists_path_dir = new DirectoryInfo(lists_dir);
            DirectoryInfo fonts_path_dir = new DirectoryInfo(fonts_dir);
            DirectoryInfo log_path_dir = new DirectoryInfo(log_dir);
            DirectoryInfo configs_path_dir = new DirectoryInfo(configs_dir);
            DirectoryInfo batchs_path_dir = new DirectoryInfo(batchs_dir);
            DirectoryInfo schedules_path_dir = new DirectoryInfo(schedules_dir);
            DirectoryInfo bulletin_path_dir = new DirectoryInfo(bulletin_dir);
            DirectoryInfo tables_path_dir = new DirectoryInfo(tables_dir);

            if (yb_screen_node == null)
            {
                return 0;
            }

            int program_count = yb_screen_node.Nodes.Count;
            if (program_count == 0)
            {
                return 0;
            }

            string program_name = "";
            ValneFen.YBProgram.YBProgram yb_program = null;
            ValneFen.YBProgram.YBProgram yb_program_new_file = new ValneFen.YBProgram.YBProgram();
            ValneFen.YBProgram.YBPicture yb_picture = null;
            ValneFen.YBProgram.YBVideo yb_video = null;
            ValneFen.YBProgram.YBScene yb_scene = null;
            object yb_panel = null;
            int video_unit_count = 0;
            string program_file_path = "";
            try
            {
                for (int i = 0; i < program_count; i++)
                {
                    program_name = "program_" + i.ToString();

                    program_file_path = programs_dir + "\\" + program_name;

                    DirectoryInfo program_file_dir = new DirectoryInfo(program_file_path);

                    // The state image filter is the same as in the top-level counter, so both
                    // methods select the same programs for a given tree.
                    if (yb_screen_node.Nodes[i].StateImageIndex == 6)
                    {
                        continue;
                    }

                    if (yb_screen_node.Nodes[i].StateImageIndex != 7)
                    {
                        continue;
                    }

                    yb_program = (ValneFen.YBProgram.YBProgram)yb_screen_node.Nodes[i].Tag;

                    // A changed program skips the disk check. An unchanged one is counted only
                    // when its program_i folder does not exist.
                    if (yb_program.program_changed == true || program_file_dir.Exists == false)
                    {
                        yb_program_new_file = (ValneFen.YBProgram.YBProgram)yb_program.Clone();

                        yb_panel = null;

                        int panel_count = 0;
                        // A program whose scenes array is null contributes nothing. Null scene
                        // entries and scenes with null panels are skipped individually.
                        if (yb_program_new_file.scenes != null)
                        {
                            for (int j = 0; j < yb_program_new_file.scenes.Length; j++)
                            {
                                yb_scene = yb_program_new_file.scenes[j];

                                if (yb_scene != null)
                                {

                                    if (yb_scene.panels != null)
                                    {
                                        panel_count = yb_scene.panels.Length;
                                        for (int k = 0; k < panel_count; k++)
                                        {
                                            yb_panel = yb_scene.panels[k];

                                            // The type tests run in order and the first match
                                            // wins. Picture, audio and clock panels are
                                            // recognized, but only the YBVideo branch changes the
                                            // count.
                                            if (yb_panel is ValneFen.YBProgram.YBPicture)
                                            {
                                                yb_picture = (ValneFen.YBProgram.YBPicture)yb_panel;

                                                if (yb_picture.pic_unit != null)
                                                {

                                                }
                                            }
                                            else if (yb_panel is ValneFen.YBProgram.YBVideo)
                                            {
                                                yb_video = (ValneFen.YBProgram.YBVideo)yb_panel;

                                                if (yb_video.video_unit != null)
                                                {
                                                    // Adds one for each element of the video unit array.
                                                    // A null array is skipped, so a video panel without
                                                    // units adds 0.
                                                    for (int l = 0; l < yb_video.video_unit.Length; l++)
                                                    {
                                                        video_unit_count++;
                                                    }
                                                }
                                            }
                                            else if (yb_panel is ValneFen.YBProgram.YBAudio)
                                            {
                                                ValneFen.YBProgram.YBAudio YB_Audio = (ValneFen.YBProgram.YBAudio)yb_panel;
                                            }
                                            else if (yb_panel is ValneFen.YBProgram.YBClockPanel)
                                            {
                                                ValneFen.YBProgram.YBClockPanel YB_ClockPanel = (ValneFen.YBProgram.YBClockPanel)yb_panel;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        yb_program_new_file = null;
                    }

                }
            }
            catch (Exception e)
            {
                // The log entry uses the same method name as the top-level counter, so log lines
                // from the two methods look alike. Any exception discards the running total and
                // returns 0.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Get_All_Video_Unit_Count", e.Message);
                return 0;
            }
            return video_unit_count;
        }

        /// <summary>
        /// Opens the simple video converter as a modal dialog. This form is passed to its
        /// constructor and its icon is copied over. ShowDialog blocks here until the dialog is
        /// closed.
        /// </summary>
        private void simpleVideoConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Fm_SimpleVideoConvert fm_simplevideoconvert = new Fm_SimpleVideoConvert(this);
            fm_simplevideoconvert.Icon = this.Icon;
            fm_simplevideoconvert.ShowDialog();
        }

        /// <summary>
        /// A mouse press anywhere on the middle panel closes the volume form through
        /// YB_FmMain_Close_SetVolume_Form.
        /// </summary>
        private void panel_middle_middle_MouseDown(object sender, MouseEventArgs e)
        {
            YB_FmMain_Close_SetVolume_Form();
        }

        private void lab_clock_hour_point_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the group's soft_name in the header and rebuilds the screen list from scratch.
        /// List order follows the screens array, and a null screens array leaves the list empty.
        /// </summary>
        private void YB_Init_TabPage_Group(ValneFen.YBProgram.YBGroup group)
        {
            this.lab_group.Text = group.soft_name;

            this.listBox_group.Items.Clear();

            if (group.screens != null)
            {
                int screen_count = group.screens.Length;
                for (int i = 0; i < screen_count; i++)
                {
                    this.listBox_group.Items.Add(group.screens[i].soft_name);
                }
            }


        }

        /// <summary>
        /// Builds the screen summary labels from translated captions plus model values. For
        /// example, a soft_width of 128 and a soft_height of 64 give a specification ending in
        /// "Full color,128*64". The storage label shows the same fixed standard-configuration text
        /// with 4GB for every screen.
        /// </summary>
        private void YB_Init_TabPage_Screen(ValneFen.YBProgram.YBScreen screen)
        {
            this.label_Screen_Title.Text = screen.soft_name;
            
            this.lab_screen_ControllerType.Text = GobalData.allcatalog.GetString("Controller Type:") + " " + screen.device_name;

            this.lab_ScreenSpecifications.Text = GobalData.allcatalog.GetString("Screen Specifications:") + " " + GobalData.allcatalog.GetString("Full color") + "," + screen.soft_width.ToString() + "*" + screen.soft_height.ToString();
            
            this.lab_screen_storage_space.Text = GobalData.allcatalog.GetString("Storage Space:") + " " + GobalData.allcatalog.GetString("Standard configuration") + "4GB";

            // network_mode 0 shows the IP address with the TCP and UDP ports. Mode 1 shows the IP
            // address, net ID and FTP address and port. Mode 2 shows the dynamic DNS name with the
            // TCP and UDP ports. Any other value leaves this label showing whatever text it had
            // from the previously displayed screen.
            if (screen.network_mode == 0)
            {
                this.lab_screen_network_communication.Text = GobalData.allcatalog.GetString("Network Communication:") + " " + GobalData.allcatalog.GetString("Fixed IP mode");
                this.lab_screen_network_communication.Text += "    " + GobalData.allcatalog.GetString("IP Address:") + " " + screen.ip + "    " + GobalData.allcatalog.GetString("TCP Port:") + " " + screen.tcp_port.ToString() + "    " + GobalData.allcatalog.GetString("UDP Port:") + " " + screen.udp_port.ToString();
            }
            else if (screen.network_mode == 1)
            {
                this.lab_screen_network_communication.Text = GobalData.allcatalog.GetString("Network Communication:") + " " + GobalData.allcatalog.GetString("Server mode");
                this.lab_screen_network_communication.Text += "    " + GobalData.allcatalog.GetString("IP Address:") + " " + screen.ip + "    " + GobalData.allcatalog.GetString("Net ID") + ": " + screen.network_id + "    " + GobalData.allcatalog.GetString("FTP server IP address") + ": " + screen.ftp_ip.ToString() + "    " + GobalData.allcatalog.GetString("FTP Port:") + " " + screen.ftp_port.ToString();
            }
            else if (screen.network_mode == 2)
            {
                this.lab_screen_network_communication.Text = GobalData.allcatalog.GetString("Network Communication:") + " " + GobalData.allcatalog.GetString("Dynamic DNS mode");
                this.lab_screen_network_communication.Text += "    " + GobalData.allcatalog.GetString("Dynamic DNS") + ": " + screen.ddns + "    " + GobalData.allcatalog.GetString("TCP Port:") + " " + screen.tcp_port.ToString() + "    " + GobalData.allcatalog.GetString("UDP Port:") + " " + screen.udp_port.ToString();
            }

            // The playing-program label is taken from the form field
            // g_yb_appsoft_project_program_soft_xml_file, not from the screen passed in.
            this.lab_screen_playing_program.Text = GobalData.allcatalog.GetString("Playing Program:") + " " + g_yb_appsoft_project_program_soft_xml_file;
        }

        /// <summary>
        /// Applies the screen-derived ranges to the position and size spinners of every panel
        /// editor tab. After this, values that fit inside the screen can be assigned without going
        /// out of range.
        /// </summary>
        private void YB_Init_Screen_Control_Min_Max_Size(ValneFen.YBProgram.YBScreen screen)
        {
            this.YB_Init_TabPage_Picture_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_Picture_Marquee_Min_Max_Value(screen);
            this.YB_Init_TabPage_Video_Control_Min_Max_Value(screen);

            this.YB_Init_TabPage_ClockPanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_TimePanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_CountDownPanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_LuarPanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_TemperaturePanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_HumidityPanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_NoisePanel_Control_Min_Max_Value(screen);
            this.YB_Init_TabPage_LightPanel_Control_Min_Max_Value(screen);
        }

        /// <summary>
        /// Copies a program's name, play mode, aging dates, play period and weekday schedule into
        /// the program tab. Each optional block is also enabled or disabled to match its flag.
        /// </summary>
        private void YB_Init_TabPage_Program(ValneFen.YBProgram.YBProgram program)
        {
            this.label_Program_Title.Text = program.soft_name;

            this.txtBox_program_ProgramName.Text = program.soft_name;
            // The play-time spinner receives play_second, and the order-play spinner receives
            // play_time. A NumericUpDown throws ArgumentOutOfRangeException if a value lies
            // outside its Minimum and Maximum.
            this.numUpDown_program_PlayTime.Value = Convert.ToDecimal(program.play_second);
            this.numUpDown_program_OderPlay.Value = Convert.ToDecimal(program.play_time);

            // play_mode 0 checks the play-time radio button and disables the order-play controls,
            // and mode 1 does the reverse. Any other value leaves the radio buttons and enabled
            // states as they were for the previous program.
            if(program.play_mode == 0)
            {
                this.radioBtn_program_PlayTime.Checked = true;
                this.YB_FmMain_Set_Program_OrderPlay_Enable(false);
            }
            else if(program.play_mode == 1)
            {
                this.radioBtn_program_OrderPlay.Checked = true;
                this.YB_FmMain_Set_Program_PlayTime_Enable(false);
            }

            // When both aging bounds are empty, the pickers default to a range from now until the
            // same moment one year later. Otherwise both stored strings are parsed.
            if (program.aging_start_time == "" && program.aging_stop_time == "")
            {
                this.dtPik_program_PlayAging_Start.Value = DateTime.Now;
                this.dtPik_program_PlayAging_End.Value = DateTime.Now.AddYears(1);
            }
            else
            {
                this.dtPik_program_PlayAging_Start.Value = Convert.ToDateTime(program.aging_start_time);
                this.dtPik_program_PlayAging_End.Value = Convert.ToDateTime(program.aging_stop_time);
            }

            // The aging checkbox and the enabled state of the date pickers follow
            // playaging_enable. The dates are filled in first, so they are kept even when the
            // block is disabled.
            if(program.playaging_enable == false)
            {
                this.chkBox_program_PlayAging.Checked = false;
                this.YB_FmMain_Set_PlayAging_Enable(false);
            }
            else if(program.playaging_enable == true)
            {
                this.chkBox_program_PlayAging.Checked = true;
                this.YB_FmMain_Set_PlayAging_Enable(true);
            }

            // A missing play-period bound is replaced by the start or end of the day.
            // Convert.ToDateTime of a time-only string gives today's date with that time. Example:
            // an ontime of 08:00:00 with an empty offtime shows 08:00:00 to 23:59:59.
            if (program.period_ontime == "" && program.period_offtime == "")
            {
                this.dtPik_program_PlayPeriod_Start.Value = Convert.ToDateTime("00:00:00");
                this.dtPik_program_PlayPeriod_End.Value = Convert.ToDateTime("23:59:59");
            }
            else if(program.period_ontime != "" && program.period_offtime == "")
            {
                this.dtPik_program_PlayPeriod_Start.Value = Convert.ToDateTime(program.period_ontime);
                this.dtPik_program_PlayPeriod_End.Value = Convert.ToDateTime("23:59:59");
            }
            else if (program.period_ontime == "" && program.period_offtime != "")
            {
                this.dtPik_program_PlayPeriod_Start.Value = Convert.ToDateTime("00:00:00");
                this.dtPik_program_PlayPeriod_End.Value = Convert.ToDateTime(program.period_offtime);
            }
            else if (program.period_ontime != "" && program.period_offtime != "")
            {
                this.dtPik_program_PlayPeriod_Start.Value = Convert.ToDateTime(program.period_ontime);
                this.dtPik_program_PlayPeriod_End.Value = Convert.ToDateTime(program.period_offtime);
            }

            // The period checkbox and the enabled state of its pickers follow playperiod_enable,
            // after the times have been filled in.
            if (program.playperiod_enable == false)
            {
                this.chkBox_program_PlayPeriod.Checked = false;
                this.YB_FmMain_Set_PlayPeriod_Enable(false);
            }
            else if (program.playperiod_enable == true)
            {
                this.chkBox_program_PlayPeriod.Checked = true;
                this.YB_FmMain_Set_PlayPeriod_Enable(true);
            }

            // Each weekday checkbox mirrors its week_ flag, from Monday through Sunday.
            if (program.week_monday == true)
            {
                this.chkBox_program_Mon.Checked = true;
            }
            else
            {
                this.chkBox_program_Mon.Checked = false;
            }

            if (program.week_tuesday == true)
            {
                this.chkBox_program_Tues.Checked = true;
            }
            else
            {
                this.chkBox_program_Tues.Checked = false;
            }

            if (program.week_wednesday == true)
            {
                this.chkBox_program_Wed.Checked = true;
            }
            else
            {
                this.chkBox_program_Wed.Checked = false;
            }

            if (program.week_thursday == true)
            {
                this.chkBox_program_Thur.Checked = true;
            }
            else
            {
                this.chkBox_program_Thur.Checked = false;
            }

            if (program.week_friday == true)
            {
                this.chkBox_program_Fri.Checked = true;
            }
            else
            {
                this.chkBox_program_Fri.Checked = false;
            }

            if (program.week_saturday == true)
            {
                this.chkBox_program_Sat.Checked = true;
            }
            else
            {
                this.chkBox_program_Sat.Checked = false;
            }

            if (program.week_sunday == true)
            {
                this.chkBox_program_Sun.Checked = true;
            }
            else
            {
                this.chkBox_program_Sun.Checked = false;
            }

            // The week-setup checkbox and YB_FmMain_Set_ChkBox_Week_Status follow playweek_enable.
            // They run after the seven day boxes are set, so the day choices stay visible even
            // when disabled.
            if (program.playweek_enable == false)
            {
                this.chkBox_program_WeekSetup.Checked = false;
                this.YB_FmMain_Set_ChkBox_Week_Status(false);
            }
            else
            {
                this.chkBox_program_WeekSetup.Checked = true;
                this.YB_FmMain_Set_ChkBox_Week_Status(true);
            }

        }

        /// <summary>
        /// Sets the spinner ranges from the screen first, so coordinates up to the screen size are
        /// accepted when the picture's x, y, width and height are assigned.
        /// </summary>
        private void YB_Init_TabPage_Picture(ValneFen.YBProgram.YBScreen screen, ValneFen.YBProgram.YBPicture picture)
        {
            YB_Init_TabPage_Picture_Control_Min_Max_Value(screen);

            this.txtBox_picture_PictureName.Text = picture.soft_name;

            this.numUpDown_pic_x.Value = Convert.ToDecimal(picture.x);
            this.numUpDown_pic_y.Value = Convert.ToDecimal(picture.y);
            this.numUpDown_pic_width.Value = Convert.ToDecimal(picture.w);
            this.numUpDown_pic_height.Value = Convert.ToDecimal(picture.h);

            // The stretch combo is rebuilt with exactly two items, so a stretchimagestyle of 0
            // selects Stretch and 1 selects Scale. Any other index makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            this.combox_pic_stretchstyle.Items.Clear();
            this.combox_pic_stretchstyle.Items.Add(GobalData.allcatalog.GetString("Stretch"));
            this.combox_pic_stretchstyle.Items.Add(GobalData.allcatalog.GetString("Scale"));
            this.combox_pic_stretchstyle.SelectedIndex = picture.stretchimagestyle;

            // The file list is filled before the unit editor, and that list selects its first
            // entry.
            this.YB_Init_ListBox_Pic(picture);
            
            // transparency runs from 0 to 255 and is shown as a truncated percentage. For example,
            // 128 becomes 50 and 255 becomes 100. Both handlers are detached first so this
            // programmatic update does not run them, then they are reattached.
            this.numeUpDown_pic_alpha.ValueChanged -= new System.EventHandler(this.numeUpDown_pic_alpha_ValueChanged);
            this.trackBar_pic_alpha.Scroll -= new System.EventHandler(this.trackBar_pic_alpha_Scroll);
            this.trackBar_pic_alpha.Value = (int)(((double)picture.transparency / (double)255) * 100);
            this.numeUpDown_pic_alpha.Value = (int)(((double)picture.transparency / (double)255) * 100);
            this.trackBar_pic_alpha.Scroll += new System.EventHandler(this.trackBar_pic_alpha_Scroll);
            this.numeUpDown_pic_alpha.ValueChanged += new System.EventHandler(this.numeUpDown_pic_alpha_ValueChanged);

            // The effect controls show the first picture unit's settings, or the defaults when the
            // picture has no units.
            if(picture.pic_unit != null && picture.pic_unit.Length > 0)
            {
                YB_Init_Pic_YBPicture_Unit(picture.pic_unit[0]);
            }
            else
            {
                YB_Init_Pic_YBPicture_Unit();
            }
        }

        /// <summary>
        /// x and y range from 0 to the screen's soft_width and soft_height. Width and height range
        /// from g_yb_panel_min_val up to the same dimensions. On a 128 by 64 screen, x stays within
        /// 0 to 128. If a new Maximum is below the current Value, the NumericUpDown pulls Value
        /// down to the Maximum.
        /// </summary>
        private void YB_Init_TabPage_Picture_Control_Min_Max_Value(ValneFen.YBProgram.YBScreen screen)
        {
            this.numUpDown_pic_x.Minimum = 0;
            this.numUpDown_pic_x.Maximum = screen.soft_width;

            this.numUpDown_pic_y.Minimum = 0;
            this.numUpDown_pic_y.Maximum = screen.soft_height;

            this.numUpDown_pic_width.Minimum = g_yb_panel_min_val;
            this.numUpDown_pic_width.Maximum = screen.soft_width;

            this.numUpDown_pic_height.Minimum = g_yb_panel_min_val;
            this.numUpDown_pic_height.Maximum = screen.soft_height;
        }

        /// <summary>
        /// Shows one picture unit in the effect controls. The effect combo is refilled, then the
        /// stored effect number is looked up as a translated name, and an unknown number falls back
        /// to the first entry. The speed spinner receives the level found by reverse lookup from
        /// the unit's three speeds. The combo and spinner handlers stay detached while these values
        /// are set.
        /// </summary>
        private void YB_Init_Pic_YBPicture_Unit(ValneFen.YBProgram.YBPicture_Unit unit)
        {
            YB_Init_Pic_comboBox_pic_displayeffects();

            string strEffectName = YB_DisplayEffect_Get_EffectName(unit.display_effects);
            this.comboBox_pic_displayeffects.SelectedIndexChanged -= new System.EventHandler(this.comboBox_pic_displayeffects_SelectedIndexChanged);
            this.numUpDown_pic_displayspeed.ValueChanged -= new System.EventHandler(this.numUpDown_pic_displayspeed_ValueChanged);
            this.numUpDown_pic_Residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_pic_Residencetime_ValueChanged);
            if (strEffectName == "")
            {
                this.comboBox_pic_displayeffects.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pic_displayeffects.SelectedItem = strEffectName;
            }

            // The three stored speeds are mapped back to a single level. If no list entry matches
            // all three, the level is 2.
            this.numUpDown_pic_displayspeed.Value = YB_EffectRunSpeed_Get_SpeedLevel((int)unit.display_speed, (int)unit.clear_speed, (int)unit.pixel_speed);
            // stay_time must lie within the residence-time spinner's range, or setting Value
            // throws.
            this.numUpDown_pic_Residencetime.Value = unit.stay_time;
            this.comboBox_pic_displayeffects.SelectedIndexChanged += new System.EventHandler(this.comboBox_pic_displayeffects_SelectedIndexChanged);
            this.numUpDown_pic_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_pic_displayspeed_ValueChanged);
            this.numUpDown_pic_Residencetime.ValueChanged += new System.EventHandler(this.numUpDown_pic_Residencetime_ValueChanged);

            // Effect numbers 0 and 2 disable the speed spinner. Effect numbers 44 to 47 disable
            // the residence-time spinner. All other effects enable both.
            if(unit.display_effects == 0 || unit.display_effects == 2)
            {
                this.numUpDown_pic_displayspeed.Enabled = false;
            }
            else
            {
                this.numUpDown_pic_displayspeed.Enabled = true;
            }

            if(unit.display_effects >= 44 && unit.display_effects <= 47)
            {
                this.numUpDown_pic_Residencetime.Enabled = false;
            }
            else
            {
                this.numUpDown_pic_Residencetime.Enabled = true;
            }

            // After the controls are filled, the unit's csGuid is passed to
            // YB_FmMain_Set_Pic_Unit_DisplayEffect.
            YB_FmMain_Set_Pic_Unit_DisplayEffect(unit.csGuid);
        }

        /// <summary>
        /// Shows the default unit settings from g_YB_Pic_Unit_Default_Value_Settings when a picture
        /// has no units. Unlike the unit overload, display_speed goes straight into the speed
        /// spinner without a level lookup. This overload also hides chkBox_pic_txf_imgtrans and
        /// does not call YB_FmMain_Set_Pic_Unit_DisplayEffect.
        /// </summary>
        private void YB_Init_Pic_YBPicture_Unit()
        {
            YB_Init_Pic_comboBox_pic_displayeffects();

            string strEffectName = YB_DisplayEffect_Get_EffectName(g_YB_Pic_Unit_Default_Value_Settings.display_effects);
            this.comboBox_pic_displayeffects.SelectedIndexChanged -= new System.EventHandler(this.comboBox_pic_displayeffects_SelectedIndexChanged);
            this.numUpDown_pic_displayspeed.ValueChanged -= new System.EventHandler(this.numUpDown_pic_displayspeed_ValueChanged);
            this.numUpDown_pic_Residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_pic_Residencetime_ValueChanged);
            if (strEffectName == "")
            {
                this.comboBox_pic_displayeffects.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pic_displayeffects.SelectedItem = strEffectName;
            }

            this.numUpDown_pic_displayspeed.Value = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
            this.numUpDown_pic_Residencetime.Value = g_YB_Pic_Unit_Default_Value_Settings.stay_time;
            this.comboBox_pic_displayeffects.SelectedIndexChanged += new System.EventHandler(this.comboBox_pic_displayeffects_SelectedIndexChanged);
            this.numUpDown_pic_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_pic_displayspeed_ValueChanged);
            this.numUpDown_pic_Residencetime.ValueChanged += new System.EventHandler(this.numUpDown_pic_Residencetime_ValueChanged);

            // Uses the same enable rules as for a real unit: effects 0 and 2 disable speed, and
            // effects 44 to 47 disable residence time.
            if (g_YB_Pic_Unit_Default_Value_Settings.display_effects == 0 || g_YB_Pic_Unit_Default_Value_Settings.display_effects == 2)
            {
                this.numUpDown_pic_displayspeed.Enabled = false;
            }
            else
            {
                this.numUpDown_pic_displayspeed.Enabled = true;
            }

            if (g_YB_Pic_Unit_Default_Value_Settings.display_effects >= 44 && g_YB_Pic_Unit_Default_Value_Settings.display_effects <= 47)
            {
                this.numUpDown_pic_Residencetime.Enabled = false;
            }
            else
            {
                this.numUpDown_pic_Residencetime.Enabled = true;
            }

            this.chkBox_pic_txf_imgtrans.Visible = false;
        }

        /// <summary>
        /// Fills the effect combo with every entry of the effect list, translated, in list order.
        /// Callers select index 0 when no name is found, which needs the list to have at least one
        /// entry.
        /// </summary>
        private void YB_Init_Pic_comboBox_pic_displayeffects()
        {
            this.comboBox_pic_displayeffects.Items.Clear();
            if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList != null)
            {
                int nEffectCount = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length;

                for (int i = 0; i < nEffectCount; i++)
                {
                    this.comboBox_pic_displayeffects.Items.Add(GobalData.allcatalog.GetString(g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectName));
                }
            }
        }

        /// <summary>
        /// Fills the same combo with only the effects numbered 0, 2 through 6 and 44 through 47,
        /// keeping list order. The names are translated the same way, so
        /// YB_DisplayEffect_Get_EffectIndex maps them back to their numbers.
        /// </summary>
        private void YB_Init_Pic_comboBox_pic_displayeffects_txt()
        {
            this.comboBox_pic_displayeffects.Items.Clear();
            if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList != null)
            {
                int nEffectCount = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length;

                string strEffectName = "";
                int effectindex = 0;
                for (int i = 0; i < nEffectCount; i++)
                {
                    effectindex = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectIndex;
                    if(effectindex == 0 || (effectindex >= 2 && effectindex <= 6) || (effectindex >= 44 && effectindex <= 47))
                    {
                        strEffectName = GobalData.allcatalog.GetString(g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectName);

                        this.comboBox_pic_displayeffects.Items.Add(strEffectName);
                    }
                }
            }
        }

        /// <summary>
        /// Searches linearly for the first list entry with this EffectIndex and returns its
        /// translated name. An empty string means there is no match or the list is null, and
        /// callers use that to fall back to the first combo entry.
        /// </summary>
        private string YB_DisplayEffect_Get_EffectName(int effectindex)
        {
            string strEffectName = "";
            if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList != null)
            {
                int nEffectCount = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length;

                for (int i = 0; i < nEffectCount; i++)
                {
                    if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectIndex == effectindex)
                    {
                        strEffectName = GobalData.allcatalog.GetString(g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectName);

                        break;
                    }
                }
            }

            return strEffectName;
        }

        /// <summary>
        /// Maps a combo text back to its effect number by comparing translated names. The first
        /// match wins. No match returns 0, which cannot be told apart from effect 0.
        /// </summary>
        private int YB_DisplayEffect_Get_EffectIndex(string effectname)
        {
            int nEffectIndex = 0;
            if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList != null)
            {
                int nEffectCount = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length;

                string strEffectName = "";
                for (int i = 0; i < nEffectCount; i++)
                {
                    strEffectName = GobalData.allcatalog.GetString(g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectName);

                    if (strEffectName == effectname)
                    {
                        nEffectIndex = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectIndex;

                        break;
                    }
                }
            }

            return nEffectIndex;
        }

        /// <summary>
        /// Returns the first speed-list entry whose SpeedLevel equals the argument. If there is
        /// none, or the list is null, a newly constructed YBEffectSpeedInfo is returned instead.
        /// </summary>
        private ValneFen.Settings.YBEffectSpeedInfo YB_EffectRunSpeed_Get_SpeedInfo(int speedlevel)
        {
            ValneFen.Settings.YBEffectSpeedInfo yb_effectspeedinfo = new Settings.YBEffectSpeedInfo();
            if (g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList != null)
            {
                int EffectCount = g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList.Length;

                for (int i = 0; i < EffectCount; i++)
                {
                    if (g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i].SpeedLevel == speedlevel)
                    {
                        return g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i];
                    }
                }
            }

            return yb_effectspeedinfo;
        }

        /// <summary>
        /// Finds the speed level whose display, clear and pixel speeds all equal the arguments. The
        /// first match wins. A single differing value skips that entry, and with no match the
        /// result is 2.
        /// </summary>
        private int YB_EffectRunSpeed_Get_SpeedLevel(int display_speed, int clear_speed, int pixel_speed)
        {
            int nSpeedLevel = 2;
            if (g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList != null)
            {
                int EffectCount = g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList.Length;

                for (int i = 0; i < EffectCount; i++)
                {
                    if (g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i].Display_Speed == display_speed &&
                        g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i].Clear_Speed == clear_speed &&
                        g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i].Pixel_Speed == pixel_speed)
                    {
                        return g_YB_EffectRunSpeedList_Val_Settings.YBEffectRunSpeedList[i].SpeedLevel;
                    }
                }
            }

            return nSpeedLevel;
        }

        /// <summary>
        /// Lists each picture unit by file name and stores the units' csGuid values in the list box
        /// Tag in the same order, so item i corresponds to Tag element i.
        /// </summary>
        private void YB_Init_ListBox_Pic(ValneFen.YBProgram.YBPicture yb_picture)
        {
            string strfile = "";
            string strfilename = "";
            string strCsGuid = "";
            int index = 0;

            this.listBox_pic.Items.Clear();

            if (yb_picture.pic_unit != null)
            {
                int nUnitCount = yb_picture.pic_unit.Length;
                string[] unitlistCsGuid = new string[nUnitCount];

                for (int unitindex = 0; unitindex < nUnitCount; unitindex++)
                {
                    strCsGuid = yb_picture.pic_unit[unitindex].csGuid;
                    strfile = yb_picture.pic_unit[unitindex].file;
                    // With no '\' or '/', LastIndexOfAny gives -1 and Substring(0) keeps the whole
                    // path.
                    index = strfile.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    // Keeps the text after the last separator. For C:\media\a.jpg the last
                    // backslash is at index 8, so Substring(9) gives a.jpg.
                    strfilename = strfile.Substring(index + 1);

                    unitlistCsGuid[unitindex] = strCsGuid;
                    this.listBox_pic.Items.Add(strfilename);
                }

                // The Tag is replaced only when pic_unit is non-null. With a null array the list
                // is emptied but the Tag keeps the previous picture's array.
                this.listBox_pic.Tag = unitlistCsGuid;
                // When units exist, the first one is selected and the list takes focus. An empty
                // unit array leaves nothing selected.
                if (this.listBox_pic.Items.Count > 0)
                {
                    this.listBox_pic.SelectedIndex = 0;
                    this.listBox_pic.Focus();
                }
            }

        }

        /// <summary>
        /// Shows or hides the alpha message group and its text box, and enables or disables the
        /// alpha labels, slider and spinner together from one flag.
        /// </summary>
        private void YB_Init_Picture_Alpha_Control_State(bool b)
        {
            this.groupBox_pic_alpha_msg.Visible = b;
            this.richTextBox_pic_msg.Visible = b;
            this.label_pic_alpha.Enabled = b;
            this.lab_pic_max.Enabled = b;
            this.lab_pic_zero.Enabled = b;
            this.trackBar_pic_alpha.Enabled = b;
            this.numeUpDown_pic_alpha.Enabled = b;
        }

        /// <summary>
        /// Uses the same 0 to 255 to percentage scaling as the tab initializers, for example 64
        /// becomes 25. The handlers are detached so only user changes reach them.
        /// </summary>
        private void YB_Reset_Picture_Alpha_value(int alpha)
        {
            this.trackBar_pic_alpha.Scroll -= new System.EventHandler(this.trackBar_pic_alpha_Scroll);
            this.numeUpDown_pic_alpha.ValueChanged -= new System.EventHandler(this.numeUpDown_pic_alpha_ValueChanged);
            this.trackBar_pic_alpha.Value = (int)(((double)alpha / (double)255) * 100);
            this.numeUpDown_pic_alpha.Value = (int)(((double)alpha / (double)255) * 100);
            this.trackBar_pic_alpha.Scroll += new System.EventHandler(this.trackBar_pic_alpha_Scroll);
            this.numeUpDown_pic_alpha.ValueChanged += new System.EventHandler(this.numeUpDown_pic_alpha_ValueChanged);
        }

        #region 字幕控件数据初始化
        /// <summary>
        /// Fills the marquee tab from a YBPicture in the same way as the picture tab, using the
        /// marquee's own controls. The ranges are applied from the screen before the position and
        /// size are assigned.
        /// </summary>
        private void YB_Init_TabPage_Marquee(ValneFen.YBProgram.YBScreen screen, ValneFen.YBProgram.YBPicture picture)
        {
            YB_Init_TabPage_Picture_Marquee_Min_Max_Value(screen);

            this.txtBox_marquee_name.Text = picture.soft_name;

            this.numUpDown_marquee_x.Value = Convert.ToDecimal(picture.x);
            this.numUpDown_Marquee_y.Value = Convert.ToDecimal(picture.y);
            this.numUpDown_Marquee_Width.Value = Convert.ToDecimal(picture.w);
            this.numUpDown_Marquee_Height.Value = Convert.ToDecimal(picture.h);

            this.numUpDown_marquee_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_alpha_ValueChanged);
            this.trackBar_marquee_alpha.Scroll -= new System.EventHandler(this.trackBar_marquee_alpha_Scroll);
            // The alpha spinner and slider show transparency as a percentage with both handlers
            // detached. For example, a transparency of 255 shows 100.
            this.numUpDown_marquee_alpha.Value = (int)(((double)picture.transparency / (double)255) * 100);
            this.trackBar_marquee_alpha.Value = (int)(((double)picture.transparency / (double)255) * 100);
            this.trackBar_marquee_alpha.Scroll += new System.EventHandler(this.trackBar_marquee_alpha_Scroll);
            this.numUpDown_marquee_alpha.ValueChanged += new System.EventHandler(this.numUpDown_marquee_alpha_ValueChanged);

            this.comboBox_marquee_stretchimagestyle.Items.Clear();
            this.comboBox_marquee_stretchimagestyle.Items.Add(GobalData.allcatalog.GetString("Stretch"));
            this.comboBox_marquee_stretchimagestyle.Items.Add(GobalData.allcatalog.GetString("Scale"));
            // Only two stretch styles are added, so stretchimagestyle must be 0 or 1, or
            // SelectedIndex throws.
            this.comboBox_marquee_stretchimagestyle.SelectedIndex = picture.stretchimagestyle;

            // The marquee file list is filled first. The unit editor then shows the first unit, or
            // the defaults when there are no units.
            YB_Init_ListBox_Marquee(picture);

            if (picture.pic_unit != null && picture.pic_unit.Length > 0)
            {
                YB_Init_Marquee_YBPicture_Unit(picture.pic_unit[0]);
            }
            else
            {
                YB_Init_Marquee_YBPicture_Unit();
            }
        }
        #endregion
    }
}
