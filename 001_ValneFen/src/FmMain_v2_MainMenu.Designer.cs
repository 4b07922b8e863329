using System;
using System.Collections.Generic;
using System.IO;

using System.Net.Sockets;
using System.Drawing.Imaging;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using FtpClient;
using YQLedNetServerLib;

using XPTable.Events;
using XPTable.Models;

using GNU.Gettext.WinForms;


using YBUIDesignControl_v2;

using System.Windows.Forms.VisualStyles;


namespace ValneFen
{
    /// <summary>
    /// Description of FmMain.
    /// 与用户交互的主窗体
    /// </summary>
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        // 光亮面板
        private YBUIDesignControl_v2.Panels.LightPanel lightPanel;
        private YBUIDesignControl_v2.Panels.LightPanel lightPanel_PaintArea;

        #region 初始化UI视图等
        /// <summary>
        /// 光亮面板2
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            this.numUpDown_NoisePanel_H = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_NoisePanel_Y = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_NoisePanel_W = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_NoisePanel_X = new System.Windows.Forms.NumericUpDown();
            this.lbl_NoisePanel_H = new System.Windows.Forms.Label();
            this.tb_NoisePanel_Name = new System.Windows.Forms.TextBox();
            this.lbl_NoisePanel_W = new System.Windows.Forms.Label();
            this.lbl_NoisePanel_Y = new System.Windows.Forms.Label();
            this.lbl_NoisePanel_X = new System.Windows.Forms.Label();
            this.lbl_NoisePanel_Name = new System.Windows.Forms.Label();

            this.tabPage_Light = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.numUpDown_LightPanel_Alpha_value = new System.Windows.Forms.NumericUpDown();
            this.lbl_LightPanel_window_alpha = new System.Windows.Forms.Label();
            this.lbl_LightPanel_alpha_max = new System.Windows.Forms.Label();
            this.lbl_LightPanel_alpha_min = new System.Windows.Forms.Label();
            this.trackBar_LightPanel_Alpha = new System.Windows.Forms.TrackBar();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.colorComboBox_LightPanel_normal_color = new YBUIDesignControl_v2.YBColorComBox.ColorComboBox();
            this.numUpDown_LightPanel_Limit_value = new System.Windows.Forms.NumericUpDown();
            this.colorComboBox_LightPanel_alarm_color = new YBUIDesignControl_v2.YBColorComBox.ColorComboBox();
            this.comboBox_LightPanel_condition = new System.Windows.Forms.ComboBox();
            this.lbl_LightPanel_alarm_color = new System.Windows.Forms.Label();
            this.lbl_LightPanel_Limit_value = new System.Windows.Forms.Label();
            this.lbl_LightPanel_condition = new System.Windows.Forms.Label();
            this.lbl_LightPanel_normal_color = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.tb_LigthPanel_Custom_Text = new System.Windows.Forms.TextBox();
            this.checkBox_LigthPanel_Custom_text = new System.Windows.Forms.CheckBox();
            this.btn_LigthPanel_Underline = new System.Windows.Forms.Button();
            this.btn_LigthPanel_Italic = new System.Windows.Forms.Button();
            this.btn_LightPanel_Bold = new System.Windows.Forms.Button();
            this.numUpDown_LightPanel_FontSize = new System.Windows.Forms.NumericUpDown();
            this.comboBox_LigthPanel_Font = new System.Windows.Forms.ComboBox();
            this.lbl_LigthPanel_Font = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.comboBox_LightPanel_boardAddr = new System.Windows.Forms.ComboBox();
            this.comboBox_LigthPanel_sensorAddr = new System.Windows.Forms.ComboBox();
            this.lbl_LightPanel_boardAddr = new System.Windows.Forms.Label();
            this.lbl_LightPanel_sensorAddr = new System.Windows.Forms.Label();
            this.numUpDown_LigthPanel_unit_scale = new System.Windows.Forms.NumericUpDown();
            this.lbl_LightPanel_unit_scale = new System.Windows.Forms.Label();
            this.numUpDown_LigthPanel_value_width = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_LigthPanel_correction_value = new System.Windows.Forms.NumericUpDown();
            this.comboBox_LightPanel_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_LigthPanel_LigthUnit = new System.Windows.Forms.ComboBox();
            this.comboBox_LightPanel_sensorType = new System.Windows.Forms.ComboBox();
            this.lbl_LigthPanel_value_width = new System.Windows.Forms.Label();
            this.lbl_LigthPanel_correction_value = new System.Windows.Forms.Label();
            this.lbl_LigthPanel_Mode = new System.Windows.Forms.Label();
            this.lbl_LigthPanel_ligthUnit = new System.Windows.Forms.Label();
            this.lbl_LigthPanel_sensorType = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.numUpDown_LigthPanel_H = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_LigthPanel_Y = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_LigthPanel_W = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_LightPanel_X = new System.Windows.Forms.NumericUpDown();
            this.lbl_LigthPanel_H = new System.Windows.Forms.Label();
            this.tb_LightPanel_Name = new System.Windows.Forms.TextBox();
            this.lbl_LigthPanel_W = new System.Windows.Forms.Label();
            this.lbl_LightPanel_Y = new System.Windows.Forms.Label();
            this.lbl_LightPanel_X = new System.Windows.Forms.Label();
            this.lbl_LightPanel_Name = new System.Windows.Forms.Label();
            this.MainPanel_right = new System.Windows.Forms.Panel();
            this.panel_attri_middle = new System.Windows.Forms.Panel();
            this.Label_Attribute = new System.Windows.Forms.Label();
            this.panel_attri_bottom = new System.Windows.Forms.Panel();
            this.panel_attri_bottom_filelist = new System.Windows.Forms.Panel();
            this.panel_attri_runstyle = new System.Windows.Forms.Panel();
            this.panel_attri_bottom_top = new System.Windows.Forms.Panel();
            this.toolStrip_attri_tool_filelist = new System.Windows.Forms.ToolStrip();
            this.toolStripBtn_attri_open = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_txtf = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_txs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_attri_up = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_attri_down = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_attri_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Set_attri_same = new System.Windows.Forms.ToolStripButton();
            this.MainPanel_Left = new System.Windows.Forms.Panel();
            this.panel_Left_Body = new System.Windows.Forms.Panel();
            this.panel_Left_Bottom = new System.Windows.Forms.Panel();
            this.txtBox_node_key = new System.Windows.Forms.TextBox();
            this.toolStrip_treenode = new System.Windows.Forms.ToolStrip();
            this.toolStripBtn_node_search = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.imageList_ClockStyle = new System.Windows.Forms.ImageList(this.components);
            this.MainMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Main_Panel_middle.SuspendLayout();
            this.panel_middle.SuspendLayout();
            this.toolStrip_shortcut_menu.SuspendLayout();
            this.panel_resource.SuspendLayout();
            this.tabControl_ScreenProgram.SuspendLayout();
            this.tabPage_Screen.SuspendLayout();
            this.tabPage_Group.SuspendLayout();
            this.tabPage_Program.SuspendLayout();
            this.groupBox_WeekSetup.SuspendLayout();
            this.groupBox_PlayPeriod.SuspendLayout();
            this.groupBox_PlayMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_program_PlayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_program_OderPlay)).BeginInit();
            this.groupBox_PlayAging.SuspendLayout();
            this.tabPage_Picture.SuspendLayout();
            this.groupBox_pic_alpha_msg.SuspendLayout();
            this.groupBox_pic_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeUpDown_pic_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pic_alpha)).BeginInit();
            this.groupBox_pic_attri.SuspendLayout();
            this.toolStrip_pic_toolbtn.SuspendLayout();
            this.groupBox_pic_display_effects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_Residencetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_displayspeed)).BeginInit();
            this.panel_pic_right.SuspendLayout();
            this.panel_pic_left.SuspendLayout();
            this.groupBox_pic_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_Transparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_x)).BeginInit();
            this.panel_pic_top.SuspendLayout();
            this.tabPage_Marquee.SuspendLayout();
            this.groupBox_marquee_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_marquee_alpha)).BeginInit();
            this.groupBox_marquee_attri.SuspendLayout();
            this.toolStrip_marquee.SuspendLayout();
            this.groupBox_Marquee_displayeffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_residencetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_displayspeed)).BeginInit();
            this.panel_marquee_left.SuspendLayout();
            this.groupBox_Marquee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Transparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_x)).BeginInit();
            this.panel_marquee_top.SuspendLayout();
            this.tabPage_Video.SuspendLayout();
            this.groupBox_video_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_video_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_video_alpha)).BeginInit();
            this.groupBox_video_attr.SuspendLayout();
            this.toolStrip_video.SuspendLayout();
            this.groupBox_Video_DisplayEffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_unit_playtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_unit_Volume)).BeginInit();
            this.panel_video_left.SuspendLayout();
            this.groupBox_video_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_X)).BeginInit();
            this.panel_video_top.SuspendLayout();
            this.tabPage_Time.SuspendLayout();
            this.groupBox_time_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_time_alpha)).BeginInit();
            this.groupBox_time_body.SuspendLayout();
            this.groupBox_time_date_format.SuspendLayout();
            this.groupBox_Time_Font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_timediff_minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_timediff_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_fontsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Time_Transparency)).BeginInit();
            this.panel_time_left.SuspendLayout();
            this.groupBox_Timepanel_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_TimePanel_X)).BeginInit();
            this.panel_time_top.SuspendLayout();
            this.tabPage_Dial.SuspendLayout();
            this.groupBox_clock_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_clock_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_clock_alpha)).BeginInit();
            this.groupBox_clock_clockinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_fontsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_timediff_minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_timediff_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_hour_attri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_minute_attri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_369_attri)).BeginInit();
            this.panel_dial_left.SuspendLayout();
            this.groupBox_dial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_X)).BeginInit();
            this.panel_dial_top.SuspendLayout();
            this.tabPage_Timer.SuspendLayout();
            this.groupBox_timer_trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_countdown_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_countdown_alpha)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Second_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Minute_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Hour_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Day_Unit)).BeginInit();
            this.groupBox_countdown_attri.SuspendLayout();
            this.groupBox_CountDown_Font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_countdown_fontsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Transparency)).BeginInit();
            this.panel_countdownpanel_left.SuspendLayout();
            this.groupBox_timer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_X)).BeginInit();
            this.panel_timer_top.SuspendLayout();
            this.tabPage_Lunar.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_lunar_alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_luar_alpha)).BeginInit();
            this.groupBox_Luar_Luar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Luar_FontSize)).BeginInit();
            this.panel_lunar_left.SuspendLayout();
            this.groupBox_lunar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_X)).BeginInit();
            this.panel_lunar_top.SuspendLayout();
            this.tabPage_Temperature.SuspendLayout();
            this.gbox_temperature_alpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_alpha_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_temperature_alpha)).BeginInit();
            this.gbox_Threshold_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_threshold)).BeginInit();
            this.gbox_temperature_Custom_Text.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_fontsize)).BeginInit();
            this.gbox_temperature_sensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_unit_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_value_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_correction_value)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_w)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_x)).BeginInit();
            this.tabPage_Humidity.SuspendLayout();
            this.gbox_humidity_alpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_alpha_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_humidity)).BeginInit();
            this.gbox_humidity_threshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_threshold)).BeginInit();
            this.gbox_humidity_custom_text.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_fontsize)).BeginInit();
            this.gbox_humidity_sensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_unit_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_value_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_correction_value)).BeginInit();
            this.panel_humidity_left.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_w)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_x)).BeginInit();
            this.tabPage_Noise.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Alpha_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_NoisePanel_Alpha)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Limit_value)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_FontSize)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_UnitScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Value_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_correction_value)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_W)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_X)).BeginInit();
            this.tabPage_Light.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_Alpha_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_LightPanel_Alpha)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_Limit_value)).BeginInit();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_FontSize)).BeginInit();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_unit_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_value_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_correction_value)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_W)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_X)).BeginInit();
            this.MainPanel_right.SuspendLayout();
            this.panel_attri_bottom.SuspendLayout();
            this.panel_attri_bottom_top.SuspendLayout();
            this.toolStrip_attri_tool_filelist.SuspendLayout();
            this.MainPanel_Left.SuspendLayout();
            this.panel_Left_Bottom.SuspendLayout();
            this.toolStrip_treenode.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_lockico
            // 
            this.imageList_lockico.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_lockico.ImageStream")));
            this.imageList_lockico.TransparentColor = System.Drawing.Color.Magenta;
            // FmMain_v2.resx carries no ImageStream (Mono cannot write one): 23 blank tree icons stand in.
            for (int i = 0; i < 23; i++) this.imageList_lockico.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList_lockico.Images.SetKeyName(0, "1.bmp");
            this.imageList_lockico.Images.SetKeyName(1, "1.bmp");
            this.imageList_lockico.Images.SetKeyName(2, "61.png");
            this.imageList_lockico.Images.SetKeyName(3, "wizard16.bmp");
            this.imageList_lockico.Images.SetKeyName(4, "lock_16.png");
            this.imageList_lockico.Images.SetKeyName(5, "unlock_16.png");
            this.imageList_lockico.Images.SetKeyName(6, "unchecked_16.bmp");
            this.imageList_lockico.Images.SetKeyName(7, "checked_16.bmp");
            this.imageList_lockico.Images.SetKeyName(8, "7.bmp");
            this.imageList_lockico.Images.SetKeyName(9, "12.bmp");
            this.imageList_lockico.Images.SetKeyName(10, "15.bmp");
            this.imageList_lockico.Images.SetKeyName(11, "10.bmp");
            this.imageList_lockico.Images.SetKeyName(12, "14.bmp");
            this.imageList_lockico.Images.SetKeyName(13, "13.bmp");
            this.imageList_lockico.Images.SetKeyName(14, "6.bmp");
            this.imageList_lockico.Images.SetKeyName(15, "Lunar.bmp");
            this.imageList_lockico.Images.SetKeyName(16, "Font.bmp");
            this.imageList_lockico.Images.SetKeyName(17, "offline.bmp");
            this.imageList_lockico.Images.SetKeyName(18, "temperature.bmp");
            this.imageList_lockico.Images.SetKeyName(19, "humidity.bmp");
            this.imageList_lockico.Images.SetKeyName(20, "noise.bmp");
            this.imageList_lockico.Images.SetKeyName(21, "light.png");
            this.imageList_lockico.Images.SetKeyName(22, "shareprogram.bmp");
            // 
            // imageList_large_ico
            // 
            this.imageList_large_ico.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_large_ico.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList_large_ico.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_small_ico
            // 
            this.imageList_small_ico.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_small_ico.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_small_ico.TransparentColor = System.Drawing.Color.Transparent;
            //
            // MainMenu
            //
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.editEToolStripMenuItem,
            this.designDToolStripMenuItem,
            this.viewVToolStripMenuItem,
            this.setupSToolStripMenuItem,
            this.commonCommandToolStripMenuItem,
            this.advancedConfigurationToolStripMenuItem,
            this.groupComToolStripMenuItem,
            this.toolsTToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1326, 25);
            this.MainMenu.TabIndex = 14;
            this.MainMenu.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openProgramFileToolStripMenuItem,
            this.openToolStripMenuItem,
            this.programFileSaveAsToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.createToolStripMenuItem,
            this.toolStripSeparator3,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator4,
            this.importingScreenParameterToolStripMenuItem,
            this.exportingScreenParameterToolStripMenuItem,
            this.toolStripMenuItem1,
            this.quitToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newToolStripMenuItem.Text = "New Program file";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openProgramFileToolStripMenuItem
            // 
            this.openProgramFileToolStripMenuItem.Name = "openProgramFileToolStripMenuItem";
            this.openProgramFileToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.openProgramFileToolStripMenuItem.Text = "Open Program file";
            this.openProgramFileToolStripMenuItem.Visible = false;
            this.openProgramFileToolStripMenuItem.Click += new System.EventHandler(this.openProgramFileToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.openToolStripMenuItem.Text = "Open project file";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // programFileSaveAsToolStripMenuItem
            // 
            this.programFileSaveAsToolStripMenuItem.Name = "programFileSaveAsToolStripMenuItem";
            this.programFileSaveAsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.programFileSaveAsToolStripMenuItem.Text = "Project file Save As";
            this.programFileSaveAsToolStripMenuItem.Click += new System.EventHandler(this.programFileSaveAsToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.saveToolStripMenuItem.Text = "Save project file";
            this.saveToolStripMenuItem.Visible = false;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.saveAsToolStripMenuItem.Text = "Save as";
            this.saveAsToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.createToolStripMenuItem.Text = "Create...";
            this.createToolStripMenuItem.Visible = false;
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.importToolStripMenuItem.Text = "Import project file";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.exportToolStripMenuItem.Text = "Export project file";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(220, 6);
            // 
            // importingScreenParameterToolStripMenuItem
            // 
            this.importingScreenParameterToolStripMenuItem.Name = "importingScreenParameterToolStripMenuItem";
            this.importingScreenParameterToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.importingScreenParameterToolStripMenuItem.Text = "Import screen parameter";
            this.importingScreenParameterToolStripMenuItem.Click += new System.EventHandler(this.importingScreenParameterToolStripMenuItem_Click);
            // 
            // exportingScreenParameterToolStripMenuItem
            // 
            this.exportingScreenParameterToolStripMenuItem.Name = "exportingScreenParameterToolStripMenuItem";
            this.exportingScreenParameterToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.exportingScreenParameterToolStripMenuItem.Text = "Export screen parameter";
            this.exportingScreenParameterToolStripMenuItem.Click += new System.EventHandler(this.exportingScreenParameterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // editEToolStripMenuItem
            // 
            this.editEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator5,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator6,
            this.selectAllToolStripMenuItem,
            this.unselectAllToolStripMenuItem,
            this.toolStripSeparator7,
            this.lockToolStripMenuItem,
            this.unlockToolStripMenuItem,
            this.toolStripSeparator22,
            this.addProgramToolStripMenuItem,
            this.addScenesToolStripMenuItem,
            this.toolStripSeparator21,
            this.addTextAreaToolStripMenuItem,
            this.addMarqueeAreaToolStripMenuItem,
            this.addVideoAreaToolStripMenuItem,
            this.addDialAreaToolStripMenuItem,
            this.addTimeAreaToolStripMenuItem,
            this.addTimerToolStripMenuItem,
            this.addLunarToolStripMenuItem,
            this.addTemperatureZoneToolStripMenuItem,
            this.addHumidityZoneToolStripMenuItem,
            this.AddNoisetoolStripMenuItem,
            this.addLightZoneToolStripMenuItem,
            this.toolStripSeparator23,
            this.deleteAreaToolStripMenuItem});
            this.editEToolStripMenuItem.Name = "editEToolStripMenuItem";
            this.editEToolStripMenuItem.Size = new System.Drawing.Size(57, 21);
            this.editEToolStripMenuItem.Text = "Edit(&E)";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Visible = false;
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Visible = false;
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(209, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Visible = false;
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(209, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Visible = false;
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // unselectAllToolStripMenuItem
            // 
            this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
            this.unselectAllToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.unselectAllToolStripMenuItem.Text = "Unselect All";
            this.unselectAllToolStripMenuItem.Visible = false;
            this.unselectAllToolStripMenuItem.Click += new System.EventHandler(this.unselectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(209, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // lockToolStripMenuItem
            // 
            this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
            this.lockToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.lockToolStripMenuItem.Text = "Lock";
            this.lockToolStripMenuItem.Visible = false;
            this.lockToolStripMenuItem.Click += new System.EventHandler(this.lockToolStripMenuItem_Click);
            // 
            // unlockToolStripMenuItem
            // 
            this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
            this.unlockToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.unlockToolStripMenuItem.Text = "Unlock";
            this.unlockToolStripMenuItem.Visible = false;
            this.unlockToolStripMenuItem.Click += new System.EventHandler(this.unlockToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(209, 6);
            // 
            // addProgramToolStripMenuItem
            // 
            this.addProgramToolStripMenuItem.Name = "addProgramToolStripMenuItem";
            this.addProgramToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addProgramToolStripMenuItem.Text = "Add Program";
            this.addProgramToolStripMenuItem.Click += new System.EventHandler(this.addProgramToolStripMenuItem_Click);
            // 
            // addScenesToolStripMenuItem
            // 
            this.addScenesToolStripMenuItem.Name = "addScenesToolStripMenuItem";
            this.addScenesToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addScenesToolStripMenuItem.Text = "Add Scenes";
            this.addScenesToolStripMenuItem.Visible = false;
            this.addScenesToolStripMenuItem.Click += new System.EventHandler(this.addScenesToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(209, 6);
            // 
            // addTextAreaToolStripMenuItem
            // 
            this.addTextAreaToolStripMenuItem.Name = "addTextAreaToolStripMenuItem";
            this.addTextAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addTextAreaToolStripMenuItem.Text = "Add Picture Zone";
            this.addTextAreaToolStripMenuItem.Click += new System.EventHandler(this.addTextAreaToolStripMenuItem_Click);
            // 
            // addMarqueeAreaToolStripMenuItem
            // 
            this.addMarqueeAreaToolStripMenuItem.Name = "addMarqueeAreaToolStripMenuItem";
            this.addMarqueeAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addMarqueeAreaToolStripMenuItem.Text = "Add Marquee Zone";
            this.addMarqueeAreaToolStripMenuItem.Click += new System.EventHandler(this.addMarqueeAreaToolStripMenuItem_Click);
            // 
            // addVideoAreaToolStripMenuItem
            // 
            this.addVideoAreaToolStripMenuItem.Name = "addVideoAreaToolStripMenuItem";
            this.addVideoAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addVideoAreaToolStripMenuItem.Text = "Add Video Zone";
            this.addVideoAreaToolStripMenuItem.Click += new System.EventHandler(this.addVideoAreaToolStripMenuItem_Click);
            // 
            // addDialAreaToolStripMenuItem
            // 
            this.addDialAreaToolStripMenuItem.Name = "addDialAreaToolStripMenuItem";
            this.addDialAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addDialAreaToolStripMenuItem.Text = "Add Dial Zone";
            this.addDialAreaToolStripMenuItem.Click += new System.EventHandler(this.addDialAreaToolStripMenuItem_Click);
            // 
            // addTimeAreaToolStripMenuItem
            // 
            this.addTimeAreaToolStripMenuItem.Name = "addTimeAreaToolStripMenuItem";
            this.addTimeAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addTimeAreaToolStripMenuItem.Text = "Add Datetime Zone";
            this.addTimeAreaToolStripMenuItem.Click += new System.EventHandler(this.addTimeAreaToolStripMenuItem_Click);
            // 
            // addTimerToolStripMenuItem
            // 
            this.addTimerToolStripMenuItem.Name = "addTimerToolStripMenuItem";
            this.addTimerToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addTimerToolStripMenuItem.Text = "Add Timer Zone";
            this.addTimerToolStripMenuItem.Click += new System.EventHandler(this.addTimerToolStripMenuItem_Click);
            // 
            // addLunarToolStripMenuItem
            // 
            this.addLunarToolStripMenuItem.Name = "addLunarToolStripMenuItem";
            this.addLunarToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addLunarToolStripMenuItem.Text = "Add Luar Zone";
            this.addLunarToolStripMenuItem.Click += new System.EventHandler(this.addLunarToolStripMenuItem_Click);
            // 
            // addTemperatureZoneToolStripMenuItem
            // 
            this.addTemperatureZoneToolStripMenuItem.Name = "addTemperatureZoneToolStripMenuItem";
            this.addTemperatureZoneToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addTemperatureZoneToolStripMenuItem.Text = "Add Temperature Zone";
            this.addTemperatureZoneToolStripMenuItem.Click += new System.EventHandler(this.addTemperatureZoneToolStripMenuItem_Click);
            // 
            // addHumidityZoneToolStripMenuItem
            // 
            this.addHumidityZoneToolStripMenuItem.Name = "addHumidityZoneToolStripMenuItem";
            this.addHumidityZoneToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addHumidityZoneToolStripMenuItem.Text = "Add Humidity Zone";
            this.addHumidityZoneToolStripMenuItem.Click += new System.EventHandler(this.addHumidityZoneToolStripMenuItem_Click);
            // 
            // AddNoisetoolStripMenuItem
            // 
            this.AddNoisetoolStripMenuItem.Name = "AddNoisetoolStripMenuItem";
            this.AddNoisetoolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.AddNoisetoolStripMenuItem.Text = "Add Noise Zone";
            this.AddNoisetoolStripMenuItem.Click += new System.EventHandler(this.AddNoisetoolStripMenuItem_Click);
            // 
            // addLightZoneToolStripMenuItem
            // 
            this.addLightZoneToolStripMenuItem.Name = "addLightZoneToolStripMenuItem";
            this.addLightZoneToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.addLightZoneToolStripMenuItem.Text = "Add Light Zone";
            this.addLightZoneToolStripMenuItem.Visible = false;
            this.addLightZoneToolStripMenuItem.Click += new System.EventHandler(this.addLightZoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(209, 6);
            this.toolStripSeparator23.Visible = false;
            // 
            // deleteAreaToolStripMenuItem
            // 
            this.deleteAreaToolStripMenuItem.Name = "deleteAreaToolStripMenuItem";
            this.deleteAreaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.deleteAreaToolStripMenuItem.Text = "Delete Area";
            this.deleteAreaToolStripMenuItem.Visible = false;
            this.deleteAreaToolStripMenuItem.Click += new System.EventHandler(this.deleteAreaToolStripMenuItem_Click);
            // 
            // designDToolStripMenuItem
            // 
            this.designDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.gradationToolStripMenuItem,
            this.aligmentToolStripMenuItem,
            this.sizeToolStripMenuItem,
            this.previewToolStripMenuItem});
            this.designDToolStripMenuItem.Name = "designDToolStripMenuItem";
            this.designDToolStripMenuItem.Size = new System.Drawing.Size(77, 21);
            this.designDToolStripMenuItem.Text = "Design(&D)";
            this.designDToolStripMenuItem.Visible = false;
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.sceneToolStripMenuItem,
            this.pictureAreaToolStripMenuItem,
            this.textAreaToolStripMenuItem,
            this.videoAreaToolStripMenuItem,
            this.marqueeAreaToolStripMenuItem,
            this.timeAreaToolStripMenuItem,
            this.dialAreaToolStripMenuItem,
            this.timerToolStripMenuItem});
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.addToolStripMenuItem.Text = "Add";
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.programToolStripMenuItem.Text = "Program";
            this.programToolStripMenuItem.Click += new System.EventHandler(this.programToolStripMenuItem_Click);
            // 
            // sceneToolStripMenuItem
            // 
            this.sceneToolStripMenuItem.Name = "sceneToolStripMenuItem";
            this.sceneToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.sceneToolStripMenuItem.Text = "Scenes";
            this.sceneToolStripMenuItem.Click += new System.EventHandler(this.sceneToolStripMenuItem_Click);
            // 
            // pictureAreaToolStripMenuItem
            // 
            this.pictureAreaToolStripMenuItem.Name = "pictureAreaToolStripMenuItem";
            this.pictureAreaToolStripMenuItem.Size = new System.Drawing.Size(157, 6);
            // 
            // textAreaToolStripMenuItem
            // 
            this.textAreaToolStripMenuItem.Name = "textAreaToolStripMenuItem";
            this.textAreaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.textAreaToolStripMenuItem.Text = "Text Area";
            this.textAreaToolStripMenuItem.Click += new System.EventHandler(this.textAreaToolStripMenuItem_Click);
            // 
            // videoAreaToolStripMenuItem
            // 
            this.videoAreaToolStripMenuItem.Name = "videoAreaToolStripMenuItem";
            this.videoAreaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.videoAreaToolStripMenuItem.Text = "Video Area";
            this.videoAreaToolStripMenuItem.Click += new System.EventHandler(this.videoAreaToolStripMenuItem_Click);
            // 
            // marqueeAreaToolStripMenuItem
            // 
            this.marqueeAreaToolStripMenuItem.Name = "marqueeAreaToolStripMenuItem";
            this.marqueeAreaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.marqueeAreaToolStripMenuItem.Text = "Marquee Area";
            this.marqueeAreaToolStripMenuItem.Click += new System.EventHandler(this.marqueeAreaToolStripMenuItem_Click);
            // 
            // timeAreaToolStripMenuItem
            // 
            this.timeAreaToolStripMenuItem.Name = "timeAreaToolStripMenuItem";
            this.timeAreaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.timeAreaToolStripMenuItem.Text = "Time Area";
            this.timeAreaToolStripMenuItem.Click += new System.EventHandler(this.timeAreaToolStripMenuItem_Click);
            // 
            // dialAreaToolStripMenuItem
            // 
            this.dialAreaToolStripMenuItem.Name = "dialAreaToolStripMenuItem";
            this.dialAreaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.dialAreaToolStripMenuItem.Text = "Dial Area";
            this.dialAreaToolStripMenuItem.Click += new System.EventHandler(this.dialAreaToolStripMenuItem_Click);
            // 
            // timerToolStripMenuItem
            // 
            this.timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            this.timerToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.timerToolStripMenuItem.Text = "Timer";
            this.timerToolStripMenuItem.Click += new System.EventHandler(this.timerToolStripMenuItem_Click);
            // 
            // gradationToolStripMenuItem
            // 
            this.gradationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bringToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem,
            this.bringOneLayerToolStripMenuItem,
            this.downOneLayerToolStripMenuItem});
            this.gradationToolStripMenuItem.Name = "gradationToolStripMenuItem";
            this.gradationToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.gradationToolStripMenuItem.Text = "Gradation";
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            this.bringToFrontToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.bringToFrontToolStripMenuItem.Text = "Top Layer";
            this.bringToFrontToolStripMenuItem.Click += new System.EventHandler(this.bringToFrontToolStripMenuItem_Click);
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.sendToBackToolStripMenuItem.Text = "Bottom Layer";
            this.sendToBackToolStripMenuItem.Click += new System.EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // bringOneLayerToolStripMenuItem
            // 
            this.bringOneLayerToolStripMenuItem.Name = "bringOneLayerToolStripMenuItem";
            this.bringOneLayerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.bringOneLayerToolStripMenuItem.Text = "Upper Layer";
            this.bringOneLayerToolStripMenuItem.Click += new System.EventHandler(this.bringOneLayerToolStripMenuItem_Click);
            // 
            // downOneLayerToolStripMenuItem
            // 
            this.downOneLayerToolStripMenuItem.Name = "downOneLayerToolStripMenuItem";
            this.downOneLayerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.downOneLayerToolStripMenuItem.Text = "Lower Layer";
            this.downOneLayerToolStripMenuItem.Click += new System.EventHandler(this.downOneLayerToolStripMenuItem_Click);
            // 
            // aligmentToolStripMenuItem
            // 
            this.aligmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignTopToolStripMenuItem,
            this.alignMiddleToolStripMenuItem,
            this.alignBottomToolStripMenuItem,
            this.alignLeftToolStripMenuItem,
            this.alignCenterToolStripMenuItem,
            this.alignRightToolStripMenuItem});
            this.aligmentToolStripMenuItem.Enabled = false;
            this.aligmentToolStripMenuItem.Name = "aligmentToolStripMenuItem";
            this.aligmentToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.aligmentToolStripMenuItem.Text = "Aligment";
            // 
            // alignTopToolStripMenuItem
            // 
            this.alignTopToolStripMenuItem.Name = "alignTopToolStripMenuItem";
            this.alignTopToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignTopToolStripMenuItem.Text = "Align Top";
            this.alignTopToolStripMenuItem.Click += new System.EventHandler(this.alignTopToolStripMenuItem_Click);
            // 
            // alignMiddleToolStripMenuItem
            // 
            this.alignMiddleToolStripMenuItem.Name = "alignMiddleToolStripMenuItem";
            this.alignMiddleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignMiddleToolStripMenuItem.Text = "Align Middle";
            this.alignMiddleToolStripMenuItem.Click += new System.EventHandler(this.alignMiddleToolStripMenuItem_Click);
            // 
            // alignBottomToolStripMenuItem
            // 
            this.alignBottomToolStripMenuItem.Name = "alignBottomToolStripMenuItem";
            this.alignBottomToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignBottomToolStripMenuItem.Text = "Align Bottom";
            this.alignBottomToolStripMenuItem.Click += new System.EventHandler(this.alignBottomToolStripMenuItem_Click);
            // 
            // alignLeftToolStripMenuItem
            // 
            this.alignLeftToolStripMenuItem.Name = "alignLeftToolStripMenuItem";
            this.alignLeftToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignLeftToolStripMenuItem.Text = "Align Left";
            this.alignLeftToolStripMenuItem.Click += new System.EventHandler(this.alignLeftToolStripMenuItem_Click);
            // 
            // alignCenterToolStripMenuItem
            // 
            this.alignCenterToolStripMenuItem.Name = "alignCenterToolStripMenuItem";
            this.alignCenterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignCenterToolStripMenuItem.Text = "Align Center";
            this.alignCenterToolStripMenuItem.Click += new System.EventHandler(this.alignCenterToolStripMenuItem_Click);
            // 
            // alignRightToolStripMenuItem
            // 
            this.alignRightToolStripMenuItem.Name = "alignRightToolStripMenuItem";
            this.alignRightToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alignRightToolStripMenuItem.Text = "Align Right";
            this.alignRightToolStripMenuItem.Click += new System.EventHandler(this.alignRightToolStripMenuItem_Click);
            // 
            // sizeToolStripMenuItem
            // 
            this.sizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullScreenToolStripMenuItem});
            this.sizeToolStripMenuItem.Enabled = false;
            this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
            this.sizeToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.sizeToolStripMenuItem.Text = "Size";
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.fullScreenToolStripMenuItem.Text = "Full Screen";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.Enabled = false;
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.previewToolStripMenuItem.Text = "Preview";
            // 
            // viewVToolStripMenuItem
            // 
            this.viewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programAreaToolStripMenuItem,
            this.resourceAreaToolStripMenuItem,
            this.propertyAreaToolStripMenuItem});
            this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
            this.viewVToolStripMenuItem.Size = new System.Drawing.Size(63, 21);
            this.viewVToolStripMenuItem.Text = "View(&V)";
            this.viewVToolStripMenuItem.Visible = false;
            // 
            // programAreaToolStripMenuItem
            // 
            this.programAreaToolStripMenuItem.Checked = true;
            this.programAreaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.programAreaToolStripMenuItem.Name = "programAreaToolStripMenuItem";
            this.programAreaToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.programAreaToolStripMenuItem.Text = "Program Area";
            this.programAreaToolStripMenuItem.Click += new System.EventHandler(this.programAreaToolStripMenuItem_Click);
            // 
            // resourceAreaToolStripMenuItem
            // 
            this.resourceAreaToolStripMenuItem.Checked = true;
            this.resourceAreaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.resourceAreaToolStripMenuItem.Name = "resourceAreaToolStripMenuItem";
            this.resourceAreaToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.resourceAreaToolStripMenuItem.Text = "Resource Area";
            this.resourceAreaToolStripMenuItem.Click += new System.EventHandler(this.resourceAreaToolStripMenuItem_Click);
            // 
            // propertyAreaToolStripMenuItem
            // 
            this.propertyAreaToolStripMenuItem.Checked = true;
            this.propertyAreaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.propertyAreaToolStripMenuItem.Name = "propertyAreaToolStripMenuItem";
            this.propertyAreaToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.propertyAreaToolStripMenuItem.Text = "Property Area";
            this.propertyAreaToolStripMenuItem.Click += new System.EventHandler(this.propteryAreaToolStripMenuItem_Click);
            // 
            // setupSToolStripMenuItem
            // 
            this.setupSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.deviceCommandToolStripMenuItem,
            this.setScreenParamtersToolStripMenuItem,
            this.resetScreenParametersToolStripMenuItem,
            this.displayParameterConfigurationToolStripMenuItem,
            this.toolStripSeparator14,
            this.firmwareMaintenanceToolStripMenuItem,
            this.toolStripSeparator15,
            this.tlSpMItem_NetServerConfig,
            this.vANSvrConfigurationToolStripMenuItem,
            this.toolStripSeparator29,
            this.controllerIPConfigurationToolStripMenuItem,
            this.mACAddressConfigurationToolStripMenuItem,
            this.toolStripSeparator16,
            this.checkTheScreenStateToolStripMenuItem,
            this.toolStripSeparator17,
            this.bulletinManageToolStripMenuItem1,
            this.toolStripSeparator13,
            this.userManagerToolStripMenuItem});
            this.setupSToolStripMenuItem.Name = "setupSToolStripMenuItem";
            this.setupSToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.setupSToolStripMenuItem.Text = "Setup(&S)";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localSettingsToolStripMenuItem,
            this.updateAppToolStripMenuItem,
            this.bulletinManageToolStripMenuItem,
            this.userManageToolStripMenuItem,
            this.groupManageToolStripMenuItem,
            this.brightnessToolStripMenuItem,
            this.timingToolStripMenuItem,
            this.screenSwitchToolStripMenuItem,
            this.fontLibsInstallToolStripMenuItem,
            this.logoSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Visible = false;
            // 
            // localSettingsToolStripMenuItem
            // 
            this.localSettingsToolStripMenuItem.Name = "localSettingsToolStripMenuItem";
            this.localSettingsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.localSettingsToolStripMenuItem.Text = "Local Settings";
            this.localSettingsToolStripMenuItem.Visible = false;
            this.localSettingsToolStripMenuItem.Click += new System.EventHandler(this.localSettingsToolStripMenuItem_Click);
            // 
            // updateAppToolStripMenuItem
            // 
            this.updateAppToolStripMenuItem.Name = "updateAppToolStripMenuItem";
            this.updateAppToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.updateAppToolStripMenuItem.Text = "Update App";
            this.updateAppToolStripMenuItem.Visible = false;
            this.updateAppToolStripMenuItem.Click += new System.EventHandler(this.updateAppToolStripMenuItem_Click);
            // 
            // bulletinManageToolStripMenuItem
            // 
            this.bulletinManageToolStripMenuItem.Name = "bulletinManageToolStripMenuItem";
            this.bulletinManageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.bulletinManageToolStripMenuItem.Text = "Bulletin Manage";
            this.bulletinManageToolStripMenuItem.Click += new System.EventHandler(this.bulletinManageToolStripMenuItem_Click);
            // 
            // userManageToolStripMenuItem
            // 
            this.userManageToolStripMenuItem.Name = "userManageToolStripMenuItem";
            this.userManageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.userManageToolStripMenuItem.Text = "User Manage";
            this.userManageToolStripMenuItem.Click += new System.EventHandler(this.userManageToolStripMenuItem_Click);
            // 
            // groupManageToolStripMenuItem
            // 
            this.groupManageToolStripMenuItem.Name = "groupManageToolStripMenuItem";
            this.groupManageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.groupManageToolStripMenuItem.Text = "Group Manage";
            this.groupManageToolStripMenuItem.Click += new System.EventHandler(this.groupManageToolStripMenuItem_Click);
            // 
            // brightnessToolStripMenuItem
            // 
            this.brightnessToolStripMenuItem.Name = "brightnessToolStripMenuItem";
            this.brightnessToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.brightnessToolStripMenuItem.Text = "Brightness";
            this.brightnessToolStripMenuItem.Click += new System.EventHandler(this.brightnessToolStripMenuItem_Click);
            // 
            // timingToolStripMenuItem
            // 
            this.timingToolStripMenuItem.Name = "timingToolStripMenuItem";
            this.timingToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.timingToolStripMenuItem.Text = "Timing";
            this.timingToolStripMenuItem.Click += new System.EventHandler(this.timingToolStripMenuItem_Click);
            // 
            // screenSwitchToolStripMenuItem
            // 
            this.screenSwitchToolStripMenuItem.Name = "screenSwitchToolStripMenuItem";
            this.screenSwitchToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.screenSwitchToolStripMenuItem.Text = "Screen_Switch";
            this.screenSwitchToolStripMenuItem.Click += new System.EventHandler(this.screenSwitchToolStripMenuItem_Click);
            // 
            // fontLibsInstallToolStripMenuItem
            // 
            this.fontLibsInstallToolStripMenuItem.Name = "fontLibsInstallToolStripMenuItem";
            this.fontLibsInstallToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.fontLibsInstallToolStripMenuItem.Text = "Font_Install";
            this.fontLibsInstallToolStripMenuItem.Click += new System.EventHandler(this.fontLibsInstallToolStripMenuItem_Click);
            // 
            // logoSettingsToolStripMenuItem
            // 
            this.logoSettingsToolStripMenuItem.Name = "logoSettingsToolStripMenuItem";
            this.logoSettingsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.logoSettingsToolStripMenuItem.Text = "Logo Settings";
            this.logoSettingsToolStripMenuItem.Click += new System.EventHandler(this.logoSettingsToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.deviceToolStripMenuItem.Text = "Display Screen";
            this.deviceToolStripMenuItem.Visible = false;
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // deviceCommandToolStripMenuItem
            // 
            this.deviceCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToolStripMenuItem,
            this.commandToolStripMenuItem});
            this.deviceCommandToolStripMenuItem.Name = "deviceCommandToolStripMenuItem";
            this.deviceCommandToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.deviceCommandToolStripMenuItem.Text = "Device Command";
            this.deviceCommandToolStripMenuItem.Visible = false;
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            this.sendToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.sendToolStripMenuItem.Text = "Send";
            // 
            // commandToolStripMenuItem
            // 
            this.commandToolStripMenuItem.Name = "commandToolStripMenuItem";
            this.commandToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.commandToolStripMenuItem.Text = "Command";
            this.commandToolStripMenuItem.Click += new System.EventHandler(this.commandToolStripMenuItem_Click);
            // 
            // setScreenParamtersToolStripMenuItem
            // 
            this.setScreenParamtersToolStripMenuItem.Name = "setScreenParamtersToolStripMenuItem";
            this.setScreenParamtersToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.setScreenParamtersToolStripMenuItem.Text = "Set Screen Parameters";
            this.setScreenParamtersToolStripMenuItem.Click += new System.EventHandler(this.setScreenParamtersToolStripMenuItem_Click);
            // 
            // resetScreenParametersToolStripMenuItem
            // 
            this.resetScreenParametersToolStripMenuItem.Name = "resetScreenParametersToolStripMenuItem";
            this.resetScreenParametersToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.resetScreenParametersToolStripMenuItem.Text = "Reset Screen Parameters";
            this.resetScreenParametersToolStripMenuItem.Click += new System.EventHandler(this.resetScreenParametersToolStripMenuItem_Click);
            // 
            // displayParameterConfigurationToolStripMenuItem
            // 
            this.displayParameterConfigurationToolStripMenuItem.Name = "displayParameterConfigurationToolStripMenuItem";
            this.displayParameterConfigurationToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.displayParameterConfigurationToolStripMenuItem.Text = "Display parameter configuration";
            this.displayParameterConfigurationToolStripMenuItem.Click += new System.EventHandler(this.displayParameterConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(261, 6);
            // 
            // firmwareMaintenanceToolStripMenuItem
            // 
            this.firmwareMaintenanceToolStripMenuItem.Name = "firmwareMaintenanceToolStripMenuItem";
            this.firmwareMaintenanceToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.firmwareMaintenanceToolStripMenuItem.Text = "Firmware Maintenance";
            this.firmwareMaintenanceToolStripMenuItem.Click += new System.EventHandler(this.firmwareMaintenanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(261, 6);
            // 
            // tlSpMItem_NetServerConfig
            // 
            this.tlSpMItem_NetServerConfig.Name = "tlSpMItem_NetServerConfig";
            this.tlSpMItem_NetServerConfig.Size = new System.Drawing.Size(264, 22);
            this.tlSpMItem_NetServerConfig.Text = "Server configuration";
            this.tlSpMItem_NetServerConfig.Click += new System.EventHandler(this.tlSpMItem_NetServerConfig_Click);
            // 
            // vANSvrConfigurationToolStripMenuItem
            // 
            this.vANSvrConfigurationToolStripMenuItem.Name = "vANSvrConfigurationToolStripMenuItem";
            this.vANSvrConfigurationToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.vANSvrConfigurationToolStripMenuItem.Text = "VAN Server configuration";
            this.vANSvrConfigurationToolStripMenuItem.Visible = false;
            this.vANSvrConfigurationToolStripMenuItem.Click += new System.EventHandler(this.vANSvrConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(261, 6);
            // 
            // controllerIPConfigurationToolStripMenuItem
            // 
            this.controllerIPConfigurationToolStripMenuItem.Name = "controllerIPConfigurationToolStripMenuItem";
            this.controllerIPConfigurationToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.controllerIPConfigurationToolStripMenuItem.Text = "Controller IP configuration";
            this.controllerIPConfigurationToolStripMenuItem.Click += new System.EventHandler(this.controllerIPConfigurationToolStripMenuItem_Click);
            // 
            // mACAddressConfigurationToolStripMenuItem
            // 
            this.mACAddressConfigurationToolStripMenuItem.Name = "mACAddressConfigurationToolStripMenuItem";
            this.mACAddressConfigurationToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.mACAddressConfigurationToolStripMenuItem.Text = "MAC address configuration";
            this.mACAddressConfigurationToolStripMenuItem.Click += new System.EventHandler(this.mACAddressConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(261, 6);
            // 
            // checkTheScreenStateToolStripMenuItem
            // 
            this.checkTheScreenStateToolStripMenuItem.Enabled = false;
            this.checkTheScreenStateToolStripMenuItem.Name = "checkTheScreenStateToolStripMenuItem";
            this.checkTheScreenStateToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.checkTheScreenStateToolStripMenuItem.Text = "Check the screen state";
        }
        #endregion
    }
}
