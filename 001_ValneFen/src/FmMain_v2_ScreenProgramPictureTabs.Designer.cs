using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;

using YBLedShowCommCSharp;

using YBLog;

namespace ValneFen
{
    /// <summary>
    /// LED SHOW CONTROL SOFTWARE
    /// </summary>
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region InitializeComponent
        /// <summary>
        /// Lays out the Screen, Group, Program, Picture and Subtitle tabs. Alpha track bars and
        /// spin boxes both span 20 to 100, the spin box maximum being the control default. The
        /// order-play count is entered in hexadecimal, and display speed runs 1 to 16.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            label_Screen_Title.Text = "Screen";
            //
            // lab_screen_UdpPort_Val
            // 
            lab_screen_UdpPort_Val.AutoSize = true;
            lab_screen_UdpPort_Val.Location = new System.Drawing.Point(565, 74);
            lab_screen_UdpPort_Val.Name = "lab_screen_UdpPort_Val";
            lab_screen_UdpPort_Val.Size = new System.Drawing.Size(29, 12);
            lab_screen_UdpPort_Val.TabIndex = 0;
            lab_screen_UdpPort_Val.Text = "5007";
            lab_screen_UdpPort_Val.Visible = false;
            // 
            // lab_screen_TcpPort_Val
            // 
            lab_screen_TcpPort_Val.AutoSize = true;
            lab_screen_TcpPort_Val.Location = new System.Drawing.Point(465, 74);
            lab_screen_TcpPort_Val.Name = "lab_screen_TcpPort_Val";
            lab_screen_TcpPort_Val.Size = new System.Drawing.Size(29, 12);
            lab_screen_TcpPort_Val.TabIndex = 0;
            lab_screen_TcpPort_Val.Text = "5005";
            lab_screen_TcpPort_Val.Visible = false;
            // 
            // lab_screen_IP_Val
            // 
            lab_screen_IP_Val.AutoSize = true;
            lab_screen_IP_Val.Location = new System.Drawing.Point(300, 74);
            lab_screen_IP_Val.Name = "lab_screen_IP_Val";
            lab_screen_IP_Val.Size = new System.Drawing.Size(83, 12);
            lab_screen_IP_Val.TabIndex = 0;
            lab_screen_IP_Val.Text = "192.168.0.199";
            lab_screen_IP_Val.Visible = false;
            // 
            // lab_ScreenSpecifications_Val
            // 
            lab_ScreenSpecifications_Val.AutoSize = true;
            lab_ScreenSpecifications_Val.Location = new System.Drawing.Point(165, 38);
            lab_ScreenSpecifications_Val.Name = "lab_ScreenSpecifications_Val";
            lab_ScreenSpecifications_Val.Size = new System.Drawing.Size(47, 12);
            lab_ScreenSpecifications_Val.TabIndex = 0;
            lab_ScreenSpecifications_Val.Text = "640*480";
            lab_ScreenSpecifications_Val.Visible = false;
            // 
            // lab_screen_ControllerType_Val
            // 
            lab_screen_ControllerType_Val.AutoSize = true;
            lab_screen_ControllerType_Val.Location = new System.Drawing.Point(123, 20);
            lab_screen_ControllerType_Val.Name = "lab_screen_ControllerType_Val";
            lab_screen_ControllerType_Val.Size = new System.Drawing.Size(23, 12);
            lab_screen_ControllerType_Val.TabIndex = 0;
            lab_screen_ControllerType_Val.Text = "YQ2";
            lab_screen_ControllerType_Val.Visible = false;
            //
            // lab_screen_UdpPort
            //
            lab_screen_UdpPort.AutoSize = true;
            lab_screen_UdpPort.Location = new System.Drawing.Point(505, 74);
            lab_screen_UdpPort.Name = "lab_screen_UdpPort";
            lab_screen_UdpPort.Size = new System.Drawing.Size(59, 12);
            lab_screen_UdpPort.TabIndex = 0;
            lab_screen_UdpPort.Text = "Udp Port:";
            lab_screen_UdpPort.Visible = false;
            // 
            // label_screen_TcpPort
            // 
            label_screen_TcpPort.AutoSize = true;
            label_screen_TcpPort.Location = new System.Drawing.Point(405, 74);
            label_screen_TcpPort.Name = "label_screen_TcpPort";
            label_screen_TcpPort.Size = new System.Drawing.Size(59, 12);
            label_screen_TcpPort.TabIndex = 0;
            label_screen_TcpPort.Text = "Tcp Port:";
            label_screen_TcpPort.Visible = false;
            // 
            // lab_screen_IP
            // 
            lab_screen_IP.AutoSize = true;
            lab_screen_IP.Location = new System.Drawing.Point(225, 74);
            lab_screen_IP.Name = "lab_screen_IP";
            lab_screen_IP.Size = new System.Drawing.Size(71, 12);
            lab_screen_IP.TabIndex = 0;
            lab_screen_IP.Text = "IP Address:";
            lab_screen_IP.Visible = false;
            // 
            // lab_ScreenSpecifications
            // 
            lab_ScreenSpecifications.AutoSize = true;
            lab_ScreenSpecifications.Location = new System.Drawing.Point(20, 38);
            lab_ScreenSpecifications.Name = "lab_ScreenSpecifications";
            lab_ScreenSpecifications.Size = new System.Drawing.Size(137, 12);
            lab_ScreenSpecifications.TabIndex = 0;
            lab_ScreenSpecifications.Text = "Screen Specifications:";
            // 
            // lab_screen_storage_space_value
            // 
            lab_screen_storage_space_value.AutoSize = true;
            lab_screen_storage_space_value.Location = new System.Drawing.Point(112, 56);
            lab_screen_storage_space_value.Name = "lab_screen_storage_space_value";
            lab_screen_storage_space_value.Size = new System.Drawing.Size(47, 12);
            lab_screen_storage_space_value.TabIndex = 0;
            lab_screen_storage_space_value.Text = "4Gbytes";
            lab_screen_storage_space_value.Visible = false;
            // 
            // lab_screen_network_communication_value
            // 
            lab_screen_network_communication_value.AutoSize = true;
            lab_screen_network_communication_value.Location = new System.Drawing.Point(160, 74);
            lab_screen_network_communication_value.Name = "lab_screen_network_communication_value";
            lab_screen_network_communication_value.Size = new System.Drawing.Size(59, 12);
            lab_screen_network_communication_value.TabIndex = 0;
            lab_screen_network_communication_value.Text = " Fixed IP";
            lab_screen_network_communication_value.Visible = false;
            // 
            // lab_screen_playing_program_value
            // 
            lab_screen_playing_program_value.AutoSize = true;
            lab_screen_playing_program_value.Location = new System.Drawing.Point(125, 92);
            lab_screen_playing_program_value.Name = "lab_screen_playing_program_value";
            lab_screen_playing_program_value.Size = new System.Drawing.Size(119, 12);
            lab_screen_playing_program_value.TabIndex = 0;
            lab_screen_playing_program_value.Tag = "";
            lab_screen_playing_program_value.Text = "c:\\program\\project\\";
            lab_screen_playing_program_value.Visible = false;
            //
            // lab_screen_playing_program
            //
            lab_screen_playing_program.AutoSize = true;
            lab_screen_playing_program.Location = new System.Drawing.Point(20, 92);
            lab_screen_playing_program.Name = "lab_screen_playing_program";
            lab_screen_playing_program.Size = new System.Drawing.Size(101, 12);
            lab_screen_playing_program.TabIndex = 0;
            lab_screen_playing_program.Text = "Playing Program:";
            // 
            // lab_screen_network_communication
            // 
            lab_screen_network_communication.AutoSize = true;
            lab_screen_network_communication.Location = new System.Drawing.Point(20, 74);
            lab_screen_network_communication.Name = "lab_screen_network_communication";
            lab_screen_network_communication.Size = new System.Drawing.Size(137, 12);
            lab_screen_network_communication.TabIndex = 0;
            lab_screen_network_communication.Text = "Network Communication:";
            // 
            // lab_screen_storage_space
            // 
            lab_screen_storage_space.AutoSize = true;
            lab_screen_storage_space.Location = new System.Drawing.Point(20, 56);
            lab_screen_storage_space.Name = "lab_screen_storage_space";
            lab_screen_storage_space.Size = new System.Drawing.Size(89, 12);
            lab_screen_storage_space.TabIndex = 0;
            lab_screen_storage_space.Text = "Storage Space:";
            // 
            // lab_screen_ControllerType
            // 
            lab_screen_ControllerType.AutoSize = true;
            lab_screen_ControllerType.Location = new System.Drawing.Point(20, 20);
            lab_screen_ControllerType.Name = "lab_screen_ControllerType";
            lab_screen_ControllerType.Size = new System.Drawing.Size(101, 12);
            lab_screen_ControllerType.TabIndex = 0;
            lab_screen_ControllerType.Text = "Controller Type:";

            //
            //tabPage_Group
            //
            tabPage_Group.Controls.Add(this.listBox_group);
            tabPage_Group.Controls.Add(this.lab_group);
            tabPage_Group.Location = new System.Drawing.Point(4, 5);
            tabPage_Group.Margin = new Padding(0);
            tabPage_Group.Name = "tabPage_Group";
            tabPage_Group.Size = new System.Drawing.Size(929, 133);
            tabPage_Group.TabIndex = 2;
            tabPage_Group.Text = "Group";
            tabPage_Group.UseVisualStyleBackColor = true;
            // 
            // listBox_group
            // 
            listBox_group.FormattingEnabled = true;
            listBox_group.ItemHeight = 12;
            listBox_group.Location = new System.Drawing.Point(26, 19);
            listBox_group.Name = "listBox_group";
            listBox_group.Size = new System.Drawing.Size(150, 112);
            listBox_group.TabIndex = 4;
            // 
            // lab_group
            // 
            lab_group.AutoSize = true;
            lab_group.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lab_group.ForeColor = System.Drawing.Color.Black;
            lab_group.Location = new System.Drawing.Point(4, 4);
            lab_group.Name = "lab_group";
            lab_group.Size = new System.Drawing.Size(35, 12);
            lab_group.TabIndex = 3;
            lab_group.Text = "Group";

            // 
            // tabPage_Program
            // 
            tabPage_Program.BackColor = SystemColors.Control;
            tabPage_Program.Controls.Add(this.txtBox_program_ProgramName);
            tabPage_Program.Controls.Add(this.groupBox_WeekSetup);
            tabPage_Program.Controls.Add(this.groupBox_PlayPeriod);
            tabPage_Program.Controls.Add(this.groupBox_PlayMode);
            tabPage_Program.Controls.Add(this.groupBox_PlayAging);
            tabPage_Program.Controls.Add(this.lab_ProgramName);
            tabPage_Program.Controls.Add(this.label_Program_Title);
            tabPage_Program.Location = new System.Drawing.Point(4, 5);
            tabPage_Program.Margin = new Padding(0);
            tabPage_Program.Name = "tabPage_Program";
            tabPage_Program.Size = new System.Drawing.Size(929, 133);
            tabPage_Program.TabIndex = 1;
            tabPage_Program.Text = "Program";
            tabPage_Program.UseVisualStyleBackColor = true;
            // 
            // txtBox_program_ProgramName
            // 
            txtBox_program_ProgramName.Location = new System.Drawing.Point(90, 6);
            txtBox_program_ProgramName.Name = "txtBox_program_ProgramName";
            txtBox_program_ProgramName.Size = new System.Drawing.Size(100, 21);
            txtBox_program_ProgramName.TabIndex = 2;
            txtBox_program_ProgramName.TextChanged += new System.EventHandler(this.txtBox_program_ProgramName_TextChanged);
            // 
            // groupBox_WeekSetup
            // 
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Thur);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Sat);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Tues);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Sun);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Wed);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Fri);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_Mon);
            groupBox_WeekSetup.Controls.Add(this.chkBox_program_WeekSetup);
            groupBox_WeekSetup.Location = new System.Drawing.Point(358, 68);
            groupBox_WeekSetup.Margin = new Padding(0);
            groupBox_WeekSetup.Name = "groupBox_WeekSetup";
            groupBox_WeekSetup.Size = new System.Drawing.Size(347, 60);
            groupBox_WeekSetup.TabIndex = 5;
            groupBox_WeekSetup.TabStop = false;
            groupBox_WeekSetup.Text = "Play Aging";
            // 
            // chkBox_program_Thur
            // 
            chkBox_program_Thur.AutoSize = true;
            chkBox_program_Thur.Location = new System.Drawing.Point(228, 17);
            chkBox_program_Thur.Name = "chkBox_program_Thur";
            chkBox_program_Thur.Size = new System.Drawing.Size(54, 16);
            chkBox_program_Thur.TabIndex = 7;
            chkBox_program_Thur.Text = "Thur.";
            chkBox_program_Thur.UseVisualStyleBackColor = true;
            chkBox_program_Thur.CheckedChanged += new System.EventHandler(this.chkBox_program_Thur_CheckedChanged);
            // 
            // chkBox_program_Sat
            // 
            chkBox_program_Sat.AutoSize = true;
            chkBox_program_Sat.Location = new System.Drawing.Point(84, 39);
            chkBox_program_Sat.Name = "chkBox_program_Sat";
            chkBox_program_Sat.Size = new System.Drawing.Size(48, 16);
            chkBox_program_Sat.TabIndex = 7;
            chkBox_program_Sat.Text = "Sat.";
            chkBox_program_Sat.UseVisualStyleBackColor = true;
            chkBox_program_Sat.CheckedChanged += new System.EventHandler(this.chkBox_program_Sat_CheckedChanged);
            // 
            // chkBox_program_Tues
            // 
            chkBox_program_Tues.AutoSize = true;
            chkBox_program_Tues.Location = new System.Drawing.Point(84, 17);
            chkBox_program_Tues.Name = "chkBox_program_Tues";
            chkBox_program_Tues.Size = new System.Drawing.Size(54, 16);
            chkBox_program_Tues.TabIndex = 7;
            chkBox_program_Tues.Text = "Tues.";
            chkBox_program_Tues.UseVisualStyleBackColor = true;
            chkBox_program_Tues.CheckedChanged += new System.EventHandler(this.chkBox_program_Tues_CheckedChanged);
            // 
            // chkBox_program_Sun
            // 
            chkBox_program_Sun.AutoSize = true;
            chkBox_program_Sun.Location = new System.Drawing.Point(156, 39);
            chkBox_program_Sun.Name = "chkBox_program_Sun";
            chkBox_program_Sun.Size = new System.Drawing.Size(48, 16);
            chkBox_program_Sun.TabIndex = 7;
            chkBox_program_Sun.Text = "Sun.";
            chkBox_program_Sun.UseVisualStyleBackColor = true;
            chkBox_program_Sun.CheckedChanged += new System.EventHandler(this.chkBox_program_Sun_CheckedChanged);
            // 
            // chkBox_program_Wed
            // 
            chkBox_program_Wed.AutoSize = true;
            chkBox_program_Wed.Location = new System.Drawing.Point(156, 17);
            chkBox_program_Wed.Name = "chkBox_program_Wed";
            chkBox_program_Wed.Size = new System.Drawing.Size(48, 16);
            chkBox_program_Wed.TabIndex = 7;
            chkBox_program_Wed.Text = "Wed.";
            chkBox_program_Wed.UseVisualStyleBackColor = true;
            chkBox_program_Wed.CheckedChanged += new System.EventHandler(this.chkBox_program_Wed_CheckedChanged);
            // 
            // chkBox_program_Fri
            // 
            chkBox_program_Fri.AutoSize = true;
            chkBox_program_Fri.Location = new System.Drawing.Point(12, 39);
            chkBox_program_Fri.Name = "chkBox_program_Fri";
            chkBox_program_Fri.Size = new System.Drawing.Size(48, 16);
            chkBox_program_Fri.TabIndex = 7;
            chkBox_program_Fri.Text = "Fri.";
            chkBox_program_Fri.UseVisualStyleBackColor = true;
            chkBox_program_Fri.CheckedChanged += new System.EventHandler(this.chkBox_program_Fri_CheckedChanged);
            // 
            // chkBox_program_Mon
            // 
            chkBox_program_Mon.AutoSize = true;
            chkBox_program_Mon.Location = new System.Drawing.Point(12, 17);
            chkBox_program_Mon.Name = "chkBox_program_Mon";
            chkBox_program_Mon.Size = new System.Drawing.Size(48, 16);
            chkBox_program_Mon.TabIndex = 7;
            chkBox_program_Mon.Text = "Mon.";
            chkBox_program_Mon.UseVisualStyleBackColor = true;
            chkBox_program_Mon.CheckedChanged += new System.EventHandler(this.chkBox_program_Mon_CheckedChanged);
            // 
            // chkBox_program_WeekSetup
            // 
            chkBox_program_WeekSetup.AutoSize = true;
            chkBox_program_WeekSetup.Location = new System.Drawing.Point(6, 0);
            chkBox_program_WeekSetup.Name = "chkBox_program_WeekSetup";
            chkBox_program_WeekSetup.Size = new System.Drawing.Size(84, 16);
            chkBox_program_WeekSetup.TabIndex = 6;
            chkBox_program_WeekSetup.Text = "Week Setup";
            chkBox_program_WeekSetup.UseVisualStyleBackColor = true;
            chkBox_program_WeekSetup.CheckedChanged += new System.EventHandler(this.chkBox_program_WeekSetup_CheckedChanged);
            // 
            // groupBox_PlayPeriod
            // 
            groupBox_PlayPeriod.Controls.Add(this.dtPik_program_PlayPeriod_End);
            groupBox_PlayPeriod.Controls.Add(this.dtPik_program_PlayPeriod_Start);
            groupBox_PlayPeriod.Controls.Add(this.chkBox_program_PlayPeriod);
            groupBox_PlayPeriod.Controls.Add(this.lab_program_playperiod_end);
            groupBox_PlayPeriod.Controls.Add(this.lab_program_playperiod_start);
            groupBox_PlayPeriod.Location = new System.Drawing.Point(358, 25);
            groupBox_PlayPeriod.Margin = new Padding(0);
            groupBox_PlayPeriod.Name = "groupBox_PlayPeriod";
            groupBox_PlayPeriod.Size = new System.Drawing.Size(347, 41);
            groupBox_PlayPeriod.TabIndex = 5;
            groupBox_PlayPeriod.TabStop = false;
            groupBox_PlayPeriod.Text = "Play Aging";
            // 
            // dtPik_program_PlayPeriod_End
            // 
            dtPik_program_PlayPeriod_End.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtPik_program_PlayPeriod_End.Location = new System.Drawing.Point(227, 16);
            dtPik_program_PlayPeriod_End.Name = "dtPik_program_PlayPeriod_End";
            dtPik_program_PlayPeriod_End.ShowUpDown = true;
            dtPik_program_PlayPeriod_End.Size = new System.Drawing.Size(110, 21);
            dtPik_program_PlayPeriod_End.TabIndex = 7;
            dtPik_program_PlayPeriod_End.Value = new System.DateTime(2014, 3, 27, 0, 0, 0, 0);
            dtPik_program_PlayPeriod_End.ValueChanged += new System.EventHandler(this.dtPik_program_PlayPeriod_End_ValueChanged);
            // 
            // dtPik_program_PlayPeriod_Start
            // 
            dtPik_program_PlayPeriod_Start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtPik_program_PlayPeriod_Start.Location = new System.Drawing.Point(55, 16);
            dtPik_program_PlayPeriod_Start.Name = "dtPik_program_PlayPeriod_Start";
            dtPik_program_PlayPeriod_Start.ShowUpDown = true;
            dtPik_program_PlayPeriod_Start.Size = new System.Drawing.Size(110, 21);
            dtPik_program_PlayPeriod_Start.TabIndex = 7;
            dtPik_program_PlayPeriod_Start.Value = new System.DateTime(2014, 3, 27, 0, 0, 0, 0);
            dtPik_program_PlayPeriod_Start.ValueChanged += new System.EventHandler(this.dtPik_program_PlayPeriod_Start_ValueChanged);
            // 
            // chkBox_program_PlayPeriod
            // 
            chkBox_program_PlayPeriod.AutoSize = true;
            chkBox_program_PlayPeriod.Location = new System.Drawing.Point(6, 0);
            chkBox_program_PlayPeriod.Name = "chkBox_program_PlayPeriod";
            chkBox_program_PlayPeriod.Size = new System.Drawing.Size(90, 16);
            chkBox_program_PlayPeriod.TabIndex = 6;
            chkBox_program_PlayPeriod.Text = "Play Period";
            chkBox_program_PlayPeriod.UseVisualStyleBackColor = true;
            chkBox_program_PlayPeriod.CheckedChanged += new System.EventHandler(this.chkBox_program_PlayPeriod_CheckedChanged);
            // 
            // lab_program_playperiod_end
            // 
            lab_program_playperiod_end.AutoSize = true;
            lab_program_playperiod_end.Location = new System.Drawing.Point(192, 20);
            lab_program_playperiod_end.Name = "lab_program_playperiod_end";
            lab_program_playperiod_end.Size = new System.Drawing.Size(23, 12);
            lab_program_playperiod_end.TabIndex = 1;
            lab_program_playperiod_end.Text = "End";
            // 
            // lab_program_playperiod_start
            // 
            lab_program_playperiod_start.AutoSize = true;
            lab_program_playperiod_start.Location = new System.Drawing.Point(10, 20);
            lab_program_playperiod_start.Name = "lab_program_playperiod_start";
            lab_program_playperiod_start.Size = new System.Drawing.Size(35, 12);
            lab_program_playperiod_start.TabIndex = 1;
            lab_program_playperiod_start.Text = "Start";
            // 
            // groupBox_PlayMode
            // 
            groupBox_PlayMode.Controls.Add(this.radioBtn_program_OrderPlay);
            groupBox_PlayMode.Controls.Add(this.lab_program_times);
            groupBox_PlayMode.Controls.Add(this.lab_program_second);
            groupBox_PlayMode.Controls.Add(this.radioBtn_program_PlayTime);
            groupBox_PlayMode.Controls.Add(this.numUpDown_program_PlayTime);
            groupBox_PlayMode.Controls.Add(this.numUpDown_program_OderPlay);
            groupBox_PlayMode.Location = new System.Drawing.Point(6, 25);
            groupBox_PlayMode.Margin = new Padding(0);
            groupBox_PlayMode.Name = "groupBox_PlayMode";
            groupBox_PlayMode.Size = new System.Drawing.Size(350, 50);
            groupBox_PlayMode.TabIndex = 5;
            groupBox_PlayMode.TabStop = false;
            // 
            // radioBtn_program_OrderPlay
            // 
            radioBtn_program_OrderPlay.AutoSize = true;
            radioBtn_program_OrderPlay.Location = new System.Drawing.Point(5, 20);
            radioBtn_program_OrderPlay.Name = "radioBtn_program_OrderPlay";
            radioBtn_program_OrderPlay.Size = new System.Drawing.Size(83, 16);
            radioBtn_program_OrderPlay.TabIndex = 3;
            radioBtn_program_OrderPlay.TabStop = true;
            radioBtn_program_OrderPlay.Text = "Order Play";
            radioBtn_program_OrderPlay.UseVisualStyleBackColor = true;
            radioBtn_program_OrderPlay.CheckedChanged += new System.EventHandler(this.radioBtn_program_OrderPlay_CheckedChanged);
            // 
            // lab_program_times
            // 
            lab_program_times.AutoSize = true;
            lab_program_times.Location = new System.Drawing.Point(137, 22);
            lab_program_times.Name = "lab_program_times";
            lab_program_times.Size = new System.Drawing.Size(35, 12);
            lab_program_times.TabIndex = 1;
            lab_program_times.Text = "times";
            // 
            // lab_program_second
            // 
            lab_program_second.AutoSize = true;
            lab_program_second.Location = new System.Drawing.Point(305, 22);
            lab_program_second.Name = "lab_program_second";
            lab_program_second.Size = new System.Drawing.Size(41, 12);
            lab_program_second.TabIndex = 1;
            lab_program_second.Text = "second";
            // 
            // radioBtn_program_PlayTime
            // 
            radioBtn_program_PlayTime.AutoSize = true;
            radioBtn_program_PlayTime.Location = new System.Drawing.Point(176, 20);
            radioBtn_program_PlayTime.Name = "radioBtn_program_PlayTime";
            radioBtn_program_PlayTime.Size = new System.Drawing.Size(77, 16);
            radioBtn_program_PlayTime.TabIndex = 3;
            radioBtn_program_PlayTime.TabStop = true;
            radioBtn_program_PlayTime.Text = "Play Time";
            radioBtn_program_PlayTime.UseVisualStyleBackColor = true;
            radioBtn_program_PlayTime.CheckedChanged += new System.EventHandler(this.radioBtn_program_PlayTime_CheckedChanged);
            // 
            // numUpDown_program_PlayTime
            // 
            numUpDown_program_PlayTime.Location = new System.Drawing.Point(255, 18);
            numUpDown_program_PlayTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            numUpDown_program_PlayTime.Name = "numUpDown_program_PlayTime";
            numUpDown_program_PlayTime.Size = new System.Drawing.Size(45, 21);
            numUpDown_program_PlayTime.TabIndex = 4;
            numUpDown_program_PlayTime.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            numUpDown_program_PlayTime.TextChanged += new System.EventHandler(this.numUpDown_program_PlayTime_TextChanged);
            numUpDown_program_PlayTime.ValueChanged += new System.EventHandler(this.numUpDown_program_PlayTime_ValueChanged);
            // 
            // numUpDown_program_OderPlay
            // 
            numUpDown_program_OderPlay.Hexadecimal = true;
            numUpDown_program_OderPlay.Location = new System.Drawing.Point(88, 18);
            numUpDown_program_OderPlay.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            numUpDown_program_OderPlay.Name = "numUpDown_program_OderPlay";
            numUpDown_program_OderPlay.Size = new System.Drawing.Size(45, 21);
            numUpDown_program_OderPlay.TabIndex = 4;
            numUpDown_program_OderPlay.TextChanged += new System.EventHandler(this.numUpDown_program_OderPlay_TextChanged);
            numUpDown_program_OderPlay.ValueChanged += new System.EventHandler(this.numUpDown_program_OderPlay_ValueChanged);
            // 
            // groupBox_PlayAging
            // 
            groupBox_PlayAging.Controls.Add(this.dtPik_program_PlayAging_End);
            groupBox_PlayAging.Controls.Add(this.dtPik_program_PlayAging_Start);
            groupBox_PlayAging.Controls.Add(this.chkBox_program_PlayAging);
            groupBox_PlayAging.Controls.Add(this.lab_program_PlayAging_End);
            groupBox_PlayAging.Controls.Add(this.lab_program_PlayAging_Start);
            groupBox_PlayAging.Location = new System.Drawing.Point(6, 78);
            groupBox_PlayAging.Margin = new Padding(0);
            groupBox_PlayAging.Name = "groupBox_PlayAging";
            groupBox_PlayAging.Size = new System.Drawing.Size(350, 50);
            groupBox_PlayAging.TabIndex = 5;
            groupBox_PlayAging.TabStop = false;
            groupBox_PlayAging.Text = "Play Aging";
            // 
            // dtPik_program_PlayAging_End
            // 
            dtPik_program_PlayAging_End.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtPik_program_PlayAging_End.Location = new System.Drawing.Point(227, 18);
            dtPik_program_PlayAging_End.Name = "dtPik_program_PlayAging_End";
            dtPik_program_PlayAging_End.ShowUpDown = true;
            dtPik_program_PlayAging_End.Size = new System.Drawing.Size(110, 21);
            dtPik_program_PlayAging_End.TabIndex = 7;
            dtPik_program_PlayAging_End.Value = new System.DateTime(2014, 3, 27, 0, 0, 0, 0);
            dtPik_program_PlayAging_End.ValueChanged += new System.EventHandler(this.dtPik_program_PlayAging_End_ValueChanged);
            // 
            // dtPik_program_PlayAging_Start
            // 
            dtPik_program_PlayAging_Start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtPik_program_PlayAging_Start.Location = new System.Drawing.Point(55, 18);
            dtPik_program_PlayAging_Start.Name = "dtPik_program_PlayAging_Start";
            dtPik_program_PlayAging_Start.ShowUpDown = true;
            dtPik_program_PlayAging_Start.Size = new System.Drawing.Size(110, 21);
            dtPik_program_PlayAging_Start.TabIndex = 7;
            dtPik_program_PlayAging_Start.Value = new System.DateTime(2014, 3, 27, 0, 0, 0, 0);
            dtPik_program_PlayAging_Start.ValueChanged += new System.EventHandler(this.dtPik_program_PlayAging_Start_ValueChanged);
            // 
            // chkBox_program_PlayAging
            // 
            chkBox_program_PlayAging.AutoSize = true;
            chkBox_program_PlayAging.Location = new System.Drawing.Point(6, 0);
            chkBox_program_PlayAging.Name = "chkBox_program_PlayAging";
            chkBox_program_PlayAging.Size = new System.Drawing.Size(84, 16);
            chkBox_program_PlayAging.TabIndex = 6;
            chkBox_program_PlayAging.Text = "Play Aging";
            chkBox_program_PlayAging.UseVisualStyleBackColor = true;
            chkBox_program_PlayAging.CheckedChanged += new System.EventHandler(this.chkBox_program_PlayAging_CheckedChanged);
            // 
            // lab_program_PlayAging_End
            // 
            lab_program_PlayAging_End.AutoSize = true;
            lab_program_PlayAging_End.Location = new System.Drawing.Point(192, 22);
            lab_program_PlayAging_End.Name = "lab_program_PlayAging_End";
            lab_program_PlayAging_End.Size = new System.Drawing.Size(23, 12);
            lab_program_PlayAging_End.TabIndex = 1;
            lab_program_PlayAging_End.Text = "End";
            // 
            // lab_program_PlayAging_Start
            // 
            lab_program_PlayAging_Start.AutoSize = true;
            lab_program_PlayAging_Start.Location = new System.Drawing.Point(10, 22);
            lab_program_PlayAging_Start.Name = "lab_program_PlayAging_Start";
            lab_program_PlayAging_Start.Size = new System.Drawing.Size(35, 12);
            lab_program_PlayAging_Start.TabIndex = 1;
            lab_program_PlayAging_Start.Text = "Start";
            // 
            // lab_ProgramName
            // 
            lab_ProgramName.AutoSize = true;
            lab_ProgramName.Location = new System.Drawing.Point(8, 10);
            lab_ProgramName.Name = "lab_ProgramName";
            lab_ProgramName.Size = new System.Drawing.Size(77, 12);
            lab_ProgramName.TabIndex = 1;
            lab_ProgramName.Text = "Program Name";
            // 
            // label_Program_Title
            // 
            label_Program_Title.AutoSize = true;
            label_Program_Title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_Program_Title.ForeColor = System.Drawing.Color.Blue;
            label_Program_Title.Location = new System.Drawing.Point(760, 1);
            label_Program_Title.Name = "label_Program_Title";
            label_Program_Title.Size = new System.Drawing.Size(54, 12);
            label_Program_Title.TabIndex = 0;
            label_Program_Title.Text = "Program";
            label_Program_Title.Visible = false;
            // 
            // tabPage_Picture
            // 
            tabPage_Picture.Controls.Add(this.groupBox_pic_alpha_msg);
            tabPage_Picture.Controls.Add(this.groupBox_pic_trans);
            tabPage_Picture.Controls.Add(this.groupBox_pic_attri);
            tabPage_Picture.Controls.Add(this.groupBox_pic_display_effects);
            tabPage_Picture.Controls.Add(this.panel_pic_right);
            tabPage_Picture.Controls.Add(this.panel_pic_left);
            tabPage_Picture.Controls.Add(this.panel_pic_top);
            tabPage_Picture.Location = new System.Drawing.Point(4, 5);
            tabPage_Picture.Margin = new Padding(0);
            tabPage_Picture.Name = "tabPage_Picture";
            tabPage_Picture.Size = new System.Drawing.Size(929, 133);
            tabPage_Picture.TabIndex = 3;
            tabPage_Picture.Text = "Picture";
            tabPage_Picture.UseVisualStyleBackColor = true;

            //
            //groupBox_pic_alpha_msg
            //
            groupBox_pic_alpha_msg.Controls.Add(this.richTextBox_pic_msg);
            groupBox_pic_alpha_msg.Location = new System.Drawing.Point(746, -6);
            groupBox_pic_alpha_msg.Name = "groupBox_pic_alpha_msg";
            groupBox_pic_alpha_msg.Size = new System.Drawing.Size(100, 138);
            groupBox_pic_alpha_msg.TabIndex = 11;
            groupBox_pic_alpha_msg.TabStop = false;
            //
            // richTextBox_pic_msg
            //
            this.richTextBox_pic_msg.BackColor = SystemColors.Control;
            this.richTextBox_pic_msg.BorderStyle = BorderStyle.None;
            this.richTextBox_pic_msg.Dock = DockStyle.Fill;
            this.richTextBox_pic_msg.Location = new System.Drawing.Point(3, 17);
            this.richTextBox_pic_msg.Name = "richTextBox_pic_msg";
            this.richTextBox_pic_msg.ReadOnly = true;
            this.richTextBox_pic_msg.Size = new System.Drawing.Size(94, 118);
            this.richTextBox_pic_msg.TabIndex = 0;
            this.richTextBox_pic_msg.Text = "Graphic area overlap, text and table support only part of a display effects.";
            // 
            // groupBox_pic_trans
            // 
            groupBox_pic_trans.Controls.Add(this.numeUpDown_pic_alpha);
            groupBox_pic_trans.Controls.Add(this.label_pic_alpha);
            groupBox_pic_trans.Controls.Add(this.lab_pic_max);
            groupBox_pic_trans.Controls.Add(this.lab_pic_zero);
            groupBox_pic_trans.Controls.Add(this.trackBar_pic_alpha);
            groupBox_pic_trans.Location = new System.Drawing.Point(658, -6);
            groupBox_pic_trans.Name = "groupBox_pic_trans";
            groupBox_pic_trans.Size = new System.Drawing.Size(86, 138);
            groupBox_pic_trans.TabIndex = 10;
            groupBox_pic_trans.TabStop = false;
            // 
            // numeUpDown_pic_alpha
            // 
            numeUpDown_pic_alpha.Location = new System.Drawing.Point(36, 70);
            numeUpDown_pic_alpha.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numeUpDown_pic_alpha.Name = "numeUpDown_pic_alpha";
            numeUpDown_pic_alpha.Size = new System.Drawing.Size(45, 21);
            numeUpDown_pic_alpha.TabIndex = 3;
            numeUpDown_pic_alpha.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numeUpDown_pic_alpha.TextChanged += new System.EventHandler(this.numeUpDown_pic_alpha_TextChanged);
            numeUpDown_pic_alpha.ValueChanged += new System.EventHandler(this.numeUpDown_pic_alpha_ValueChanged);
            // 
            // label_pic_alpha
            // 
            label_pic_alpha.AutoSize = true;
            label_pic_alpha.Location = new System.Drawing.Point(3, 12);
            label_pic_alpha.Name = "label_pic_alpha";
            label_pic_alpha.Size = new System.Drawing.Size(77, 12);
            label_pic_alpha.TabIndex = 2;
            label_pic_alpha.Text = "Window Alpha";
            // 
            // lab_pic_max
            // 
            lab_pic_max.AutoSize = true;
            lab_pic_max.Location = new System.Drawing.Point(20, 31);
            lab_pic_max.Name = "lab_pic_max";
            lab_pic_max.Size = new System.Drawing.Size(23, 12);
            lab_pic_max.TabIndex = 1;
            lab_pic_max.Text = "100";
            // 
            // lab_pic_zero
            // 
            lab_pic_zero.AutoSize = true;
            lab_pic_zero.Location = new System.Drawing.Point(25, 116);
            lab_pic_zero.Name = "lab_pic_zero";
            lab_pic_zero.Size = new System.Drawing.Size(17, 12);
            lab_pic_zero.TabIndex = 1;
            lab_pic_zero.Text = "20";
            // 
            // trackBar_pic_alpha
            // 
            trackBar_pic_alpha.AutoSize = false;
            trackBar_pic_alpha.Location = new System.Drawing.Point(3, 25);
            trackBar_pic_alpha.Margin = new Padding(0);
            trackBar_pic_alpha.Maximum = 100;
            trackBar_pic_alpha.Minimum = 20;
            trackBar_pic_alpha.Name = "trackBar_pic_alpha";
            trackBar_pic_alpha.Orientation = Orientation.Vertical;
            trackBar_pic_alpha.Size = new System.Drawing.Size(21, 110);
            trackBar_pic_alpha.TabIndex = 0;
            trackBar_pic_alpha.TickStyle = TickStyle.None;
            trackBar_pic_alpha.Value = 20;
            trackBar_pic_alpha.Scroll += new System.EventHandler(this.trackBar_pic_alpha_Scroll);
            // 
            // groupBox_pic_attri
            // 
            groupBox_pic_attri.Controls.Add(this.toolStrip_pic_toolbtn);
            groupBox_pic_attri.Controls.Add(this.listBox_pic);
            groupBox_pic_attri.Location = new System.Drawing.Point(108, -6);
            groupBox_pic_attri.Margin = new Padding(0);
            groupBox_pic_attri.Name = "groupBox_pic_attri";
            groupBox_pic_attri.Padding = new Padding(0);
            groupBox_pic_attri.Size = new System.Drawing.Size(355, 138);
            groupBox_pic_attri.TabIndex = 9;
            groupBox_pic_attri.TabStop = false;
            // 
            // toolStrip_pic_toolbtn
            // 
            this.toolStrip_pic_toolbtn.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_pic_toolbtn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_pic_toolbtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStpBtn_pic_open,
            this.toolStpBtn_pic_txs,
            this.toolStpBtn_pic_txf,
            this.toolStpBtn_pic_table,
            this.toolStripSeparator25,
            this.toolStpBtn_pic_up,
            this.toolStpBtn_pic_down,
            this.toolStpBtn_pic_delete,
            this.toolStpBtn_pic_settings});
            this.toolStrip_pic_toolbtn.Location = new System.Drawing.Point(2, 8);
            this.toolStrip_pic_toolbtn.Name = "toolStrip_pic_toolbtn";
            this.toolStrip_pic_toolbtn.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_pic_toolbtn.Size = new System.Drawing.Size(170, 25);
            this.toolStrip_pic_toolbtn.TabIndex = 8;
            this.toolStrip_pic_toolbtn.Text = "toolStrip1";
            // 
            // toolStpBtn_pic_open
            // 
            this.toolStpBtn_pic_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_open.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_open.Image")));
            this.toolStpBtn_pic_open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_open.Name = "toolStpBtn_pic_open";
            this.toolStpBtn_pic_open.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_open.Text = "Open";
            this.toolStpBtn_pic_open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStpBtn_pic_open.Click += new System.EventHandler(this.toolStpBtn_pic_open_Click);
            // 
            // toolStpBtn_pic_txs
            // 
            this.toolStpBtn_pic_txs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_txs.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_txs.Image")));
            this.toolStpBtn_pic_txs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_txs.Name = "toolStpBtn_pic_txs";
            this.toolStpBtn_pic_txs.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_txs.Text = "Text";
            this.toolStpBtn_pic_txs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStpBtn_pic_txs.Click += new System.EventHandler(this.toolStpBtn_pic_txs_Click);
            // 
            // toolStpBtn_pic_txf
            // 
            this.toolStpBtn_pic_txf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_txf.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_txf.Image")));
            this.toolStpBtn_pic_txf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_txf.Name = "toolStpBtn_pic_txf";
            this.toolStpBtn_pic_txf.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_txf.Text = "Subtitle";
            this.toolStpBtn_pic_txf.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStpBtn_pic_txf.Visible = false;
            this.toolStpBtn_pic_txf.Click += new System.EventHandler(this.toolStpBtn_pic_txf_Click);
            // 
            // toolStpBtn_pic_table
            // 
            this.toolStpBtn_pic_table.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_table.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_table.Image")));
            this.toolStpBtn_pic_table.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_table.Name = "toolStpBtn_pic_table";
            this.toolStpBtn_pic_table.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_table.Text = "Grid";
            this.toolStpBtn_pic_table.Click += new System.EventHandler(this.toolStpBtn_pic_table_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStpBtn_pic_up
            // 
            this.toolStpBtn_pic_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_up.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_up.Image")));
            this.toolStpBtn_pic_up.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_up.Name = "toolStpBtn_pic_up";
            this.toolStpBtn_pic_up.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_up.Text = "Up";
            this.toolStpBtn_pic_up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStpBtn_pic_up.Click += new System.EventHandler(this.toolStpBtn_pic_up_Click);
            // 
            // toolStpBtn_pic_down
            // 
            this.toolStpBtn_pic_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_down.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_down.Image")));
            this.toolStpBtn_pic_down.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_down.Name = "toolStpBtn_pic_down";
            this.toolStpBtn_pic_down.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_down.Text = "Down";
            this.toolStpBtn_pic_down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStpBtn_pic_down.Click += new System.EventHandler(this.toolStpBtn_pic_down_Click);
            // 
            // toolStpBtn_pic_delete
            // 
            this.toolStpBtn_pic_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_delete.Image")));
            this.toolStpBtn_pic_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_delete.Name = "toolStpBtn_pic_delete";
            this.toolStpBtn_pic_delete.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_delete.Text = "Delete";
            this.toolStpBtn_pic_delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStpBtn_pic_delete.Click += new System.EventHandler(this.toolStpBtn_pic_delete_Click);
            // 
            // toolStpBtn_pic_settings
            // 
            this.toolStpBtn_pic_settings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStpBtn_pic_settings.Image = ((System.Drawing.Image)(resources.GetObject("toolStpBtn_pic_settings.Image")));
            this.toolStpBtn_pic_settings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStpBtn_pic_settings.Name = "toolStpBtn_pic_settings";
            this.toolStpBtn_pic_settings.Size = new System.Drawing.Size(23, 22);
            this.toolStpBtn_pic_settings.Text = "Settings";
            this.toolStpBtn_pic_settings.Click += new System.EventHandler(this.toolStpBtn_pic_settings_Click);
            // 
            // listBox_pic
            // 
            listBox_pic.FormattingEnabled = true;
            listBox_pic.ItemHeight = 12;
            listBox_pic.Location = new System.Drawing.Point(2, 33);
            listBox_pic.Name = "listBox_pic";
            listBox_pic.Size = new System.Drawing.Size(350, 100);
            listBox_pic.TabIndex = 7;
            listBox_pic.Click += new System.EventHandler(this.listBox_pic_Click);
            listBox_pic.SelectedIndexChanged += new System.EventHandler(this.listBox_pic_SelectedIndexChanged);
            listBox_pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_pic_MouseDown);
            // 
            // groupBox_pic_display_effects
            // 
            groupBox_pic_display_effects.Controls.Add(this.chkBox_pic_txf_imgtrans);
            groupBox_pic_display_effects.Controls.Add(this.comboBox_pic_displayeffects);
            groupBox_pic_display_effects.Controls.Add(this.numUpDown_pic_Residencetime);
            groupBox_pic_display_effects.Controls.Add(this.numUpDown_pic_displayspeed);
            groupBox_pic_display_effects.Controls.Add(this.lab_Residencetime);
            groupBox_pic_display_effects.Controls.Add(this.lab_display_speed);
            groupBox_pic_display_effects.Controls.Add(this.lab_displayeffects);
            groupBox_pic_display_effects.Location = new System.Drawing.Point(463, -6);
            groupBox_pic_display_effects.Margin = new Padding(0);
            groupBox_pic_display_effects.Name = "groupBox_pic_display_effects";
            groupBox_pic_display_effects.Padding = new Padding(0);
            groupBox_pic_display_effects.Size = new System.Drawing.Size(192, 138);
            groupBox_pic_display_effects.TabIndex = 2;
            groupBox_pic_display_effects.TabStop = false;
            // 
            // chkBox_pic_txf_imgtrans
            // 
            chkBox_pic_txf_imgtrans.AutoSize = true;
            chkBox_pic_txf_imgtrans.Location = new System.Drawing.Point(100, 10);
            chkBox_pic_txf_imgtrans.Name = "chkBox_pic_txf_imgtrans";
            chkBox_pic_txf_imgtrans.Size = new System.Drawing.Size(90, 16);
            chkBox_pic_txf_imgtrans.TabIndex = 4;
            chkBox_pic_txf_imgtrans.Text = "transparent";
            chkBox_pic_txf_imgtrans.UseVisualStyleBackColor = true;
            chkBox_pic_txf_imgtrans.Visible = false;
            chkBox_pic_txf_imgtrans.CheckedChanged += new System.EventHandler(this.chkBox_pic_txf_imgtrans_CheckedChanged);
            // 
            // comboBox_pic_displayeffects
            // 
            comboBox_pic_displayeffects.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_pic_displayeffects.FormattingEnabled = true;
            comboBox_pic_displayeffects.Location = new System.Drawing.Point(4, 28);
            comboBox_pic_displayeffects.Name = "comboBox_pic_displayeffects";
            comboBox_pic_displayeffects.Size = new System.Drawing.Size(180, 20);
            comboBox_pic_displayeffects.TabIndex = 3;
            comboBox_pic_displayeffects.SelectedIndexChanged += new System.EventHandler(this.comboBox_pic_displayeffects_SelectedIndexChanged);
            // 
            // numUpDown_pic_Residencetime
            // 
            numUpDown_pic_Residencetime.Location = new System.Drawing.Point(4, 114);
            numUpDown_pic_Residencetime.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            numUpDown_pic_Residencetime.Name = "numUpDown_pic_Residencetime";
            numUpDown_pic_Residencetime.Size = new System.Drawing.Size(180, 21);
            numUpDown_pic_Residencetime.TabIndex = 2;
            numUpDown_pic_Residencetime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numUpDown_pic_Residencetime.TextChanged += new System.EventHandler(this.numUpDown_pic_Residencetime_TextChanged);
            numUpDown_pic_Residencetime.ValueChanged += new System.EventHandler(this.numUpDown_pic_Residencetime_ValueChanged);
            // 
            // numUpDown_pic_displayspeed
            // 
            numUpDown_pic_displayspeed.Location = new System.Drawing.Point(4, 70);
            numUpDown_pic_displayspeed.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            numUpDown_pic_displayspeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numUpDown_pic_displayspeed.Name = "numUpDown_pic_displayspeed";
            numUpDown_pic_displayspeed.Size = new System.Drawing.Size(180, 21);
            numUpDown_pic_displayspeed.TabIndex = 2;
            numUpDown_pic_displayspeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numUpDown_pic_displayspeed.TextChanged += new System.EventHandler(this.numUpDown_pic_displayspeed_TextChanged);
            numUpDown_pic_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_pic_displayspeed_ValueChanged);
            // 
            // lab_Residencetime
            // 
            lab_Residencetime.AutoSize = true;
            lab_Residencetime.Location = new System.Drawing.Point(2, 99);
            lab_Residencetime.Name = "lab_Residencetime";
            lab_Residencetime.Size = new System.Drawing.Size(107, 12);
            lab_Residencetime.TabIndex = 0;
            lab_Residencetime.Text = "Residence time(s)";
            // 
            // lab_display_speed
            // 
            lab_display_speed.AutoSize = true;
            lab_display_speed.Location = new System.Drawing.Point(2, 55);
            lab_display_speed.Name = "lab_display_speed";
            lab_display_speed.Size = new System.Drawing.Size(83, 12);
            lab_display_speed.TabIndex = 0;
            lab_display_speed.Text = "display speed";
            // 
            // lab_displayeffects
            // 
            lab_displayeffects.AutoSize = true;
            lab_displayeffects.Location = new System.Drawing.Point(2, 12);
            lab_displayeffects.Name = "lab_displayeffects";
            lab_displayeffects.Size = new System.Drawing.Size(95, 12);
            lab_displayeffects.TabIndex = 0;
            lab_displayeffects.Text = "display effects";
            //
            // panel_pic_right
            //
            panel_pic_right.Controls.Add(this.comboBox_pic_unit_StretchImageStyle);
            panel_pic_right.Controls.Add(this.lab_pic_unit_StretchImageStyle);
            panel_pic_right.Location = new System.Drawing.Point(726, 16);
            panel_pic_right.Margin = new Padding(0);
            panel_pic_right.Name = "panel_pic_right";
            panel_pic_right.Size = new System.Drawing.Size(39, 56);
            panel_pic_right.TabIndex = 5;
            panel_pic_right.Visible = false;
            //
            //comboBox_unit_StretchImageStyle
            //
            comboBox_pic_unit_StretchImageStyle.FormattingEnabled = true;
            comboBox_pic_unit_StretchImageStyle.Location = new System.Drawing.Point(5, 28);
            comboBox_pic_unit_StretchImageStyle.Name = "comboBox_pic_unit_StretchImageStyle";
            comboBox_pic_unit_StretchImageStyle.Size = new System.Drawing.Size(100, 20);
            comboBox_pic_unit_StretchImageStyle.TabIndex = 4;
            //
            //lab_unit_StretchImageStyle
            //
            lab_pic_unit_StretchImageStyle.AutoSize = true;
            lab_pic_unit_StretchImageStyle.Location = new System.Drawing.Point(3, 12);
            lab_pic_unit_StretchImageStyle.Name = "lab_pic_unit_StretchImageStyle";
            lab_pic_unit_StretchImageStyle.Size = new System.Drawing.Size(83, 12);
            lab_pic_unit_StretchImageStyle.TabIndex = 0;
            lab_pic_unit_StretchImageStyle.Text = "Screen effect";
            // 
            // panel_pic_left
            // 
            panel_pic_left.Controls.Add(this.groupBox_pic_location);
            panel_pic_left.Dock = DockStyle.Left;
            panel_pic_left.Location = new System.Drawing.Point(0, 0);
            panel_pic_left.Name = "panel_pic_left";
            panel_pic_left.Size = new System.Drawing.Size(108, 133);
            panel_pic_left.TabIndex = 4;
            //
            // groupBox_pic_location
            //
            groupBox_pic_location.Controls.Add(this.combox_pic_stretchstyle);
            groupBox_pic_location.Controls.Add(this.numUpDown_pic_height);
            groupBox_pic_location.Controls.Add(this.numUpDown_pic_y);
            groupBox_pic_location.Controls.Add(this.numUpDown_pic_width);
            groupBox_pic_location.Controls.Add(this.numUpDown_pic_Transparency);
            groupBox_pic_location.Controls.Add(this.numUpDown_pic_x);
            groupBox_pic_location.Controls.Add(this.lab_pic_StretchImageStyle);
            groupBox_pic_location.Controls.Add(this.lab_pic_height);
            groupBox_pic_location.Controls.Add(this.txtBox_picture_PictureName);
            groupBox_pic_location.Controls.Add(this.lab_Width);
            groupBox_pic_location.Controls.Add(this.lab_pic_y);
            groupBox_pic_location.Controls.Add(this.lab_pic_Transparency);
            groupBox_pic_location.Controls.Add(this.lab_pic_x);
            groupBox_pic_location.Controls.Add(this.lab_PicturePanel_Name);
            groupBox_pic_location.Location = new System.Drawing.Point(0, -6);
            groupBox_pic_location.Margin = new Padding(0);
            groupBox_pic_location.Name = "groupBox_pic_location";
            groupBox_pic_location.Padding = new Padding(0);
            groupBox_pic_location.Size = new System.Drawing.Size(105, 138);
            groupBox_pic_location.TabIndex = 2;
            groupBox_pic_location.TabStop = false;
            // 
            // combox_pic_stretchstyle
            // 
            combox_pic_stretchstyle.FormattingEnabled = true;
            combox_pic_stretchstyle.Location = new System.Drawing.Point(111, 74);
            combox_pic_stretchstyle.Name = "combox_pic_stretchstyle";
            combox_pic_stretchstyle.Size = new System.Drawing.Size(75, 20);
            combox_pic_stretchstyle.TabIndex = 3;
            combox_pic_stretchstyle.Visible = false;
            combox_pic_stretchstyle.SelectedIndexChanged += new System.EventHandler(this.combox_pic_stretchstyle_SelectedIndexChanged);
            // 
            // numUpDown_pic_height
            // 
            numUpDown_pic_height.Location = new System.Drawing.Point(54, 114);
            numUpDown_pic_height.Name = "numUpDown_pic_height";
            numUpDown_pic_height.Size = new System.Drawing.Size(45, 21);
            numUpDown_pic_height.TabIndex = 2;
            numUpDown_pic_height.TextChanged += new System.EventHandler(this.numUpDown_pic_height_TextChanged);
            numUpDown_pic_height.ValueChanged += new System.EventHandler(this.numUpDown_pic_height_ValueChanged);
            // 
            // numUpDown_pic_y
            // 
            numUpDown_pic_y.Location = new System.Drawing.Point(54, 70);
            numUpDown_pic_y.Name = "numUpDown_pic_y";
            numUpDown_pic_y.Size = new System.Drawing.Size(45, 21);
            numUpDown_pic_y.TabIndex = 2;
            numUpDown_pic_y.TextChanged += new System.EventHandler(this.numUpDown_pic_y_TextChanged);
            numUpDown_pic_y.ValueChanged += new System.EventHandler(this.numUpDown_pic_y_ValueChanged);
            // 
            // numUpDown_pic_width
            // 
            numUpDown_pic_width.Location = new System.Drawing.Point(4, 114);
            numUpDown_pic_width.Name = "numUpDown_pic_width";
            numUpDown_pic_width.Size = new System.Drawing.Size(45, 21);
            numUpDown_pic_width.TabIndex = 2;
            numUpDown_pic_width.TextChanged += new System.EventHandler(this.numUpDown_pic_width_TextChanged);
            numUpDown_pic_width.ValueChanged += new System.EventHandler(this.numUpDown_pic_width_ValueChanged);
            // 
            // numUpDown_pic_Transparency
            // 
            numUpDown_pic_Transparency.Location = new System.Drawing.Point(111, 33);
            numUpDown_pic_Transparency.Name = "numUpDown_pic_Transparency";
            numUpDown_pic_Transparency.Size = new System.Drawing.Size(75, 21);
            numUpDown_pic_Transparency.TabIndex = 2;
            numUpDown_pic_Transparency.Visible = false;
            numUpDown_pic_Transparency.TextChanged += new System.EventHandler(this.numUpDown_pic_Transparency_TextChanged);
            numUpDown_pic_Transparency.ValueChanged += new System.EventHandler(this.numUpDown_pic_Transparency_ValueChanged);
            // 
            // numUpDown_pic_x
            // 
            numUpDown_pic_x.Location = new System.Drawing.Point(4, 70);
            numUpDown_pic_x.Name = "numUpDown_pic_x";
            numUpDown_pic_x.Size = new System.Drawing.Size(45, 21);
            numUpDown_pic_x.TabIndex = 2;
            numUpDown_pic_x.TextChanged += new System.EventHandler(this.numUpDown_pic_x_TextChanged);
            numUpDown_pic_x.ValueChanged += new System.EventHandler(this.numUpDown_pic_x_ValueChanged);
            // 
            // lab_pic_StretchImageStyle
            // 
            lab_pic_StretchImageStyle.AutoSize = true;
            lab_pic_StretchImageStyle.Location = new System.Drawing.Point(106, 53);
            lab_pic_StretchImageStyle.Name = "lab_pic_StretchImageStyle";
            lab_pic_StretchImageStyle.Size = new System.Drawing.Size(83, 12);
            lab_pic_StretchImageStyle.TabIndex = 0;
            lab_pic_StretchImageStyle.Text = "Screen effect";
            lab_pic_StretchImageStyle.Visible = false;
            // 
            // lab_pic_height
            // 
            lab_pic_height.AutoSize = true;
            lab_pic_height.Location = new System.Drawing.Point(52, 99);
            lab_pic_height.Name = "lab_pic_height";
            lab_pic_height.Size = new System.Drawing.Size(41, 12);
            lab_pic_height.TabIndex = 0;
            lab_pic_height.Text = "Height";
            // 
            // txtBox_picture_PictureName
            // 
            txtBox_picture_PictureName.Location = new System.Drawing.Point(4, 28);
            txtBox_picture_PictureName.Name = "txtBox_picture_PictureName";
            txtBox_picture_PictureName.Size = new System.Drawing.Size(95, 21);
            txtBox_picture_PictureName.TabIndex = 1;
            txtBox_picture_PictureName.TextChanged += new System.EventHandler(this.txtBox_picture_PictureName_TextChanged);
            // 
            // lab_Width
            // 
            lab_Width.AutoSize = true;
            lab_Width.Location = new System.Drawing.Point(2, 99);
            lab_Width.Name = "lab_Width";
            lab_Width.Size = new System.Drawing.Size(35, 12);
            lab_Width.TabIndex = 0;
            lab_Width.Text = "Width";
            // 
            // lab_pic_y
            // 
            lab_pic_y.AutoSize = true;
            lab_pic_y.Location = new System.Drawing.Point(52, 55);
            lab_pic_y.Name = "lab_pic_y";
            lab_pic_y.Size = new System.Drawing.Size(11, 12);
            lab_pic_y.TabIndex = 0;
            lab_pic_y.Text = "Y";
            // 
            // lab_pic_Transparency
            // 
            lab_pic_Transparency.AutoSize = true;
            lab_pic_Transparency.Location = new System.Drawing.Point(106, 11);
            lab_pic_Transparency.Name = "lab_pic_Transparency";
            lab_pic_Transparency.Size = new System.Drawing.Size(77, 12);
            lab_pic_Transparency.TabIndex = 0;
            lab_pic_Transparency.Text = "Transparency";
            lab_pic_Transparency.Visible = false;
            // 
            // lab_pic_x
            // 
            lab_pic_x.AutoSize = true;
            lab_pic_x.Location = new System.Drawing.Point(2, 55);
            lab_pic_x.Name = "lab_pic_x";
            lab_pic_x.Size = new System.Drawing.Size(11, 12);
            lab_pic_x.TabIndex = 0;
            lab_pic_x.Text = "X";
            // 
            // lab_PicturePanel_Name
            // 
            lab_PicturePanel_Name.AutoSize = true;
            lab_PicturePanel_Name.Location = new System.Drawing.Point(2, 12);
            lab_PicturePanel_Name.Name = "lab_PicturePanel_Name";
            lab_PicturePanel_Name.Size = new System.Drawing.Size(29, 12);
            lab_PicturePanel_Name.TabIndex = 0;
            lab_PicturePanel_Name.Text = "Name";
            // 
            // panel_pic_top
            // 
            panel_pic_top.Controls.Add(this.label3);
            panel_pic_top.Dock = DockStyle.Top;
            panel_pic_top.Location = new System.Drawing.Point(0, 0);
            panel_pic_top.Name = "panel_pic_top";
            panel_pic_top.Size = new System.Drawing.Size(929, 0);
            panel_pic_top.TabIndex = 3;

            // label3
            //
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label3.ForeColor = System.Drawing.Color.Blue;
            label3.Location = new System.Drawing.Point(4, 4);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(54, 12);
            label3.TabIndex = 1;
            label3.Text = "Picture";

            //
            //tabPage_Marquee
            //
            tabPage_Marquee.Controls.Add(this.groupBox_marquee_trans);
            tabPage_Marquee.Controls.Add(this.groupBox_marquee_attri);
            tabPage_Marquee.Controls.Add(this.groupBox_Marquee_displayeffects);
            tabPage_Marquee.Controls.Add(this.panel_marquee_left);
            tabPage_Marquee.Controls.Add(this.panel_marquee_top);
            tabPage_Marquee.Location = new System.Drawing.Point(4, 5);
            tabPage_Marquee.Margin = new Padding(0);
            tabPage_Marquee.Name = "tabPage_Marquee";
            tabPage_Marquee.Size = new System.Drawing.Size(929, 133);
            tabPage_Marquee.TabIndex = 5;
            tabPage_Marquee.Text = "Subtitle";
            tabPage_Marquee.UseVisualStyleBackColor = true;

            //
            //groupBox_Marquee_trans
            //
            groupBox_marquee_trans.Controls.Add(this.numUpDown_marquee_alpha);
            groupBox_marquee_trans.Controls.Add(this.label_marquee_alpha);
            groupBox_marquee_trans.Controls.Add(this.label_marquee_max);
            groupBox_marquee_trans.Controls.Add(this.label_marquee_zero);
            groupBox_marquee_trans.Controls.Add(this.trackBar_marquee_alpha);
            groupBox_marquee_trans.Location = new System.Drawing.Point(632, -6);
            groupBox_marquee_trans.Name = "groupBox_marquee_trans";
            groupBox_marquee_trans.Size = new System.Drawing.Size(86, 138);
            groupBox_marquee_trans.TabIndex = 11;
            groupBox_marquee_trans.TabStop = false;
            //
            // numUpDown_marquee_alpha
            //
            numUpDown_marquee_alpha.Location = new System.Drawing.Point(36, 70);
            numUpDown_marquee_alpha.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numUpDown_marquee_alpha.Name = "numUpDown_marquee_alpha";
            numUpDown_marquee_alpha.Size = new System.Drawing.Size(45, 21);
            numUpDown_marquee_alpha.TabIndex = 4;
            numUpDown_marquee_alpha.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numUpDown_marquee_alpha.TextChanged += new System.EventHandler(this.numUpDown_marquee_alpha_TextChanged);
            numUpDown_marquee_alpha.ValueChanged += new System.EventHandler(this.numUpDown_marquee_alpha_ValueChanged);
            //
            // label_marquee_alpha
            //
            label_marquee_alpha.AutoSize = true;
            label_marquee_alpha.Location = new System.Drawing.Point(3, 12);
            label_marquee_alpha.Name = "label_marquee_alpha";
            label_marquee_alpha.Size = new System.Drawing.Size(77, 12);
            label_marquee_alpha.TabIndex = 3;
            label_marquee_alpha.Text = "Window Alpha";
            //
            // label_marquee_max
            //
            label_marquee_max.AutoSize = true;
            label_marquee_max.Location = new System.Drawing.Point(20, 31);
            label_marquee_max.Name = "label_marquee_max";
            label_marquee_max.Size = new System.Drawing.Size(23, 12);
            label_marquee_max.TabIndex = 1;
            label_marquee_max.Text = "100";
            //
            // label_marquee_zero
            //
            label_marquee_zero.AutoSize = true;
            label_marquee_zero.Location = new System.Drawing.Point(25, 116);
            label_marquee_zero.Name = "label_marquee_zero";
            label_marquee_zero.Size = new System.Drawing.Size(17, 12);
            label_marquee_zero.TabIndex = 1;
            label_marquee_zero.Text = "20";
            //
            // trackBar_marquee_alpha
            //
            trackBar_marquee_alpha.AutoSize = false;
            trackBar_marquee_alpha.Location = new System.Drawing.Point(3, 25);
            trackBar_marquee_alpha.Margin = new Padding(0);
            trackBar_marquee_alpha.Maximum = 100;
            trackBar_marquee_alpha.Minimum = 20;
            trackBar_marquee_alpha.Name = "trackBar_marquee_alpha";
            trackBar_marquee_alpha.Orientation = Orientation.Vertical;
            trackBar_marquee_alpha.Size = new System.Drawing.Size(21, 110);
            trackBar_marquee_alpha.TabIndex = 0;
            trackBar_marquee_alpha.TickStyle = TickStyle.None;
            trackBar_marquee_alpha.Value = 20;
            trackBar_marquee_alpha.Scroll += new System.EventHandler(this.trackBar_marquee_alpha_Scroll);

            // 
            // groupBox_marquee_attri
            // 
            groupBox_marquee_attri.Controls.Add(this.toolStrip_marquee);
            groupBox_marquee_attri.Controls.Add(this.listBox_Marquee);
            groupBox_marquee_attri.Location = new System.Drawing.Point(108, -6);
            groupBox_marquee_attri.Margin = new Padding(0);
            groupBox_marquee_attri.Name = "groupBox_marquee_attri";
            groupBox_marquee_attri.Padding = new Padding(0);
            groupBox_marquee_attri.Size = new System.Drawing.Size(355, 138);
            groupBox_marquee_attri.TabIndex = 9;
            groupBox_marquee_attri.TabStop = false;
            // 
            // toolStrip_marquee
            // 
            this.toolStrip_marquee.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_marquee.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_marquee.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStpBtn_marquee_open,
            this.toolStpBtn_marquee_txs,
            this.toolStpBtn_marquee_txf,
            this.toolStpBtn_marquee_table,
            this.toolStripSeparator26,
            this.toolStpBtn_marquee_up,
            this.toolStpBtn_marquee_down,
            this.toolStpBtn_marquee_delete,
            this.toolStpBtn_marquee_settings});
            this.toolStrip_marquee.Location = new System.Drawing.Point(2, 8);
        }
        #endregion
    }
}
