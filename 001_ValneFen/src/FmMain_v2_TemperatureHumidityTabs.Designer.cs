using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace ValneFen
{
	public partial class FmMain_v2 : System.Windows.Forms.Form	,IMessageFilter
	{
        /// <summary>
        /// Correction spins from -5.0 to 5.0 in 0.1 steps; thresholds reach -100.
        /// </summary>
        void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            // 
            // numUpDown_Lunar_X
            // 
            this.numUpDown_Lunar_X.TabIndex = 2;
            this.numUpDown_Lunar_X.TextChanged += new System.EventHandler(this.numUpDown_Lunar_X_TextChanged);
            this.numUpDown_Lunar_X.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_X_ValueChanged);
            // 
            // lab_lunar_height
            // 
            this.lab_lunar_height.AutoSize = true;
            this.lab_lunar_height.Location = new System.Drawing.Point(52, 99);
            this.lab_lunar_height.Name = "lab_lunar_height";
            this.lab_lunar_height.Size = new System.Drawing.Size(41, 12);
            this.lab_lunar_height.TabIndex = 0;
            this.lab_lunar_height.Text = "Height";
            // 
            // txtBox_Lunar_Name
            // 
            this.txtBox_Lunar_Name.Location = new System.Drawing.Point(4, 28);
            this.txtBox_Lunar_Name.Name = "txtBox_Lunar_Name";
            this.txtBox_Lunar_Name.Size = new System.Drawing.Size(95, 21);
            this.txtBox_Lunar_Name.TabIndex = 1;
            this.txtBox_Lunar_Name.TextChanged += new System.EventHandler(this.txtBox_Lunar_Name_TextChanged);
            // 
            // lab_lunar_width
            // 
            this.lab_lunar_width.AutoSize = true;
            this.lab_lunar_width.Location = new System.Drawing.Point(2, 99);
            this.lab_lunar_width.Name = "lab_lunar_width";
            this.lab_lunar_width.Size = new System.Drawing.Size(35, 12);
            this.lab_lunar_width.TabIndex = 0;
            this.lab_lunar_width.Text = "Width";
            // 
            // lab_lunar_y
            // 
            this.lab_lunar_y.AutoSize = true;
            this.lab_lunar_y.Location = new System.Drawing.Point(52, 55);
            this.lab_lunar_y.Name = "lab_lunar_y";
            this.lab_lunar_y.Size = new System.Drawing.Size(11, 12);
            this.lab_lunar_y.TabIndex = 0;
            this.lab_lunar_y.Text = "Y";
            // 
            // lab_lunar_x
            // 
            this.lab_lunar_x.AutoSize = true;
            this.lab_lunar_x.Location = new System.Drawing.Point(2, 55);
            this.lab_lunar_x.Name = "lab_lunar_x";
            this.lab_lunar_x.Size = new System.Drawing.Size(11, 12);
            this.lab_lunar_x.TabIndex = 0;
            this.lab_lunar_x.Text = "X";
            // 
            // lab_lunar_panelname
            // 
            this.lab_lunar_panelname.AutoSize = true;
            this.lab_lunar_panelname.Location = new System.Drawing.Point(2, 12);
            this.lab_lunar_panelname.Name = "lab_lunar_panelname";
            this.lab_lunar_panelname.Size = new System.Drawing.Size(29, 12);
            this.lab_lunar_panelname.TabIndex = 0;
            this.lab_lunar_panelname.Text = "Name";
            // 
            // panel_lunar_top
            // 
            this.panel_lunar_top.Controls.Add(this.lab_Lunar);
            this.panel_lunar_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_lunar_top.Location = new System.Drawing.Point(0, 0);
            this.panel_lunar_top.Name = "panel_lunar_top";
            this.panel_lunar_top.Size = new System.Drawing.Size(929, 0);
            this.panel_lunar_top.TabIndex = 5;
            // 
            // lab_Lunar
            // 
            this.lab_Lunar.AutoSize = true;
            this.lab_Lunar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Lunar.ForeColor = System.Drawing.Color.Blue;
            this.lab_Lunar.Location = new System.Drawing.Point(4, 4);
            this.lab_Lunar.Name = "lab_Lunar";
            this.lab_Lunar.Size = new System.Drawing.Size(40, 12);
            this.lab_Lunar.TabIndex = 2;
            this.lab_Lunar.Text = "Lunar";
            // 
            // tabPage_Temperature
            // 
            this.tabPage_Temperature.Controls.Add(this.gbox_temperature_alpha);
            this.tabPage_Temperature.Controls.Add(this.gbox_Threshold_setting);
            this.tabPage_Temperature.Controls.Add(this.gbox_temperature_Custom_Text);
            this.tabPage_Temperature.Controls.Add(this.gbox_temperature_sensor);
            this.tabPage_Temperature.Controls.Add(this.panel1);
            this.tabPage_Temperature.Controls.Add(this.comboBox_temperature_boardaddr);
            this.tabPage_Temperature.Controls.Add(this.lbl_board_addr);
            this.tabPage_Temperature.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Temperature.Name = "tabPage_Temperature";
            this.tabPage_Temperature.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Temperature.TabIndex = 10;
            this.tabPage_Temperature.Text = "Temperature";
            this.tabPage_Temperature.UseVisualStyleBackColor = true;
            // 
            // gbox_temperature_alpha
            // 
            this.gbox_temperature_alpha.Controls.Add(this.numUpDown_temperature_alpha_value);
            this.gbox_temperature_alpha.Controls.Add(this.label_temperature_window_alpha);
            this.gbox_temperature_alpha.Controls.Add(this.label_temperature_alpha_max);
            this.gbox_temperature_alpha.Controls.Add(this.label_temperature_alpha_min);
            this.gbox_temperature_alpha.Controls.Add(this.trackBar_temperature_alpha);
            this.gbox_temperature_alpha.Location = new System.Drawing.Point(794, -6);
            this.gbox_temperature_alpha.Name = "gbox_temperature_alpha";
            this.gbox_temperature_alpha.Size = new System.Drawing.Size(86, 138);
            this.gbox_temperature_alpha.TabIndex = 12;
            this.gbox_temperature_alpha.TabStop = false;
            // 
            // numUpDown_temperature_alpha_value
            // 
            this.numUpDown_temperature_alpha_value.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_temperature_alpha_value.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_temperature_alpha_value.Name = "numUpDown_temperature_alpha_value";
            this.numUpDown_temperature_alpha_value.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_temperature_alpha_value.TabIndex = 4;
            this.numUpDown_temperature_alpha_value.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_temperature_alpha_value.TextChanged += new System.EventHandler(this.numUpDown_temperature_alpha_value_TextChanged);
            this.numUpDown_temperature_alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_temperature_alpha_value_ValueChanged);
            // 
            // label_temperature_window_alpha
            // 
            this.label_temperature_window_alpha.AutoSize = true;
            this.label_temperature_window_alpha.Location = new System.Drawing.Point(3, 12);
            this.label_temperature_window_alpha.Name = "label_temperature_window_alpha";
            this.label_temperature_window_alpha.Size = new System.Drawing.Size(77, 12);
            this.label_temperature_window_alpha.TabIndex = 3;
            this.label_temperature_window_alpha.Text = "Window Alpha";
            // 
            // label_temperature_alpha_max
            // 
            this.label_temperature_alpha_max.AutoSize = true;
            this.label_temperature_alpha_max.Location = new System.Drawing.Point(20, 31);
            this.label_temperature_alpha_max.Name = "label_temperature_alpha_max";
            this.label_temperature_alpha_max.Size = new System.Drawing.Size(23, 12);
            this.label_temperature_alpha_max.TabIndex = 1;
            this.label_temperature_alpha_max.Text = "100";
            // 
            // label_temperature_alpha_min
            // 
            this.label_temperature_alpha_min.AutoSize = true;
            this.label_temperature_alpha_min.Location = new System.Drawing.Point(25, 116);
            this.label_temperature_alpha_min.Name = "label_temperature_alpha_min";
            this.label_temperature_alpha_min.Size = new System.Drawing.Size(17, 12);
            this.label_temperature_alpha_min.TabIndex = 1;
            this.label_temperature_alpha_min.Text = "20";
            // 
            // trackBar_temperature_alpha
            // 
            this.trackBar_temperature_alpha.AutoSize = false;
            this.trackBar_temperature_alpha.Location = new System.Drawing.Point(3, 25);
            this.trackBar_temperature_alpha.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_temperature_alpha.Maximum = 100;
            this.trackBar_temperature_alpha.Minimum = 20;
            this.trackBar_temperature_alpha.Name = "trackBar_temperature_alpha";
            this.trackBar_temperature_alpha.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_temperature_alpha.Size = new System.Drawing.Size(21, 110);
            this.trackBar_temperature_alpha.TabIndex = 0;
            this.trackBar_temperature_alpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_temperature_alpha.Value = 20;
            this.trackBar_temperature_alpha.Scroll += new System.EventHandler(this.trackBar_temperature_alpha_Scroll);
            // 
            // gbox_Threshold_setting
            // 
            this.gbox_Threshold_setting.Controls.Add(this.colorComboBox_temperature_normal);
            this.gbox_Threshold_setting.Controls.Add(this.numUpDown_temperature_threshold);
            this.gbox_Threshold_setting.Controls.Add(this.colorComboBox_temperature_alarm);
            this.gbox_Threshold_setting.Controls.Add(this.comboBox_temperature_condition);
            this.gbox_Threshold_setting.Controls.Add(this.label_temperature_alarm);
            this.gbox_Threshold_setting.Controls.Add(this.label_temperature_threshold);
            this.gbox_Threshold_setting.Controls.Add(this.label_temperature_conditions);
            this.gbox_Threshold_setting.Controls.Add(this.label_temperature_normal);
            this.gbox_Threshold_setting.Location = new System.Drawing.Point(498, 73);
            this.gbox_Threshold_setting.Name = "gbox_Threshold_setting";
            this.gbox_Threshold_setting.Size = new System.Drawing.Size(290, 59);
            this.gbox_Threshold_setting.TabIndex = 10;
            this.gbox_Threshold_setting.TabStop = false;
            // 
            // colorComboBox_temperature_normal
            // 
            this.colorComboBox_temperature_normal.Extended = true;
            this.colorComboBox_temperature_normal.Location = new System.Drawing.Point(4, 29);
            this.colorComboBox_temperature_normal.Name = "colorComboBox_temperature_normal";
            this.colorComboBox_temperature_normal.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_temperature_normal.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_temperature_normal.TabIndex = 6;
            // 
            // numUpDown_temperature_threshold
            // 
            this.numUpDown_temperature_threshold.Location = new System.Drawing.Point(130, 29);
            this.numUpDown_temperature_threshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUpDown_temperature_threshold.Name = "numUpDown_temperature_threshold";
            this.numUpDown_temperature_threshold.Size = new System.Drawing.Size(88, 21);
            this.numUpDown_temperature_threshold.TabIndex = 2;
            this.numUpDown_temperature_threshold.TextChanged += new System.EventHandler(this.numUpDown_temperature_threshold_TextChanged);
            this.numUpDown_temperature_threshold.ValueChanged += new System.EventHandler(this.numUpDown_temperature_threshold_ValueChanged);
            // 
            // colorComboBox_temperature_alarm
            // 
            this.colorComboBox_temperature_alarm.Extended = true;
            this.colorComboBox_temperature_alarm.Location = new System.Drawing.Point(228, 29);
            this.colorComboBox_temperature_alarm.Name = "colorComboBox_temperature_alarm";
            this.colorComboBox_temperature_alarm.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_temperature_alarm.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_temperature_alarm.TabIndex = 6;
            // 
            // comboBox_temperature_condition
            // 
            this.comboBox_temperature_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_condition.FormattingEnabled = true;
            this.comboBox_temperature_condition.Location = new System.Drawing.Point(47, 29);
            this.comboBox_temperature_condition.Name = "comboBox_temperature_condition";
            this.comboBox_temperature_condition.Size = new System.Drawing.Size(74, 20);
            this.comboBox_temperature_condition.TabIndex = 1;
            // 
            // label_temperature_alarm
            // 
            this.label_temperature_alarm.AutoSize = true;
            this.label_temperature_alarm.Location = new System.Drawing.Point(228, 14);
            this.label_temperature_alarm.Name = "label_temperature_alarm";
            this.label_temperature_alarm.Size = new System.Drawing.Size(59, 12);
            this.label_temperature_alarm.TabIndex = 0;
            this.label_temperature_alarm.Text = "Threshold";
            // 
            // label_temperature_threshold
            // 
            this.label_temperature_threshold.AutoSize = true;
            this.label_temperature_threshold.Location = new System.Drawing.Point(130, 14);
            this.label_temperature_threshold.Name = "label_temperature_threshold";
            this.label_temperature_threshold.Size = new System.Drawing.Size(71, 12);
            this.label_temperature_threshold.TabIndex = 0;
            this.label_temperature_threshold.Text = "Limit value";
            // 
            // label_temperature_conditions
            // 
            this.label_temperature_conditions.AutoSize = true;
            this.label_temperature_conditions.Location = new System.Drawing.Point(47, 14);
            this.label_temperature_conditions.Name = "label_temperature_conditions";
            this.label_temperature_conditions.Size = new System.Drawing.Size(65, 12);
            this.label_temperature_conditions.TabIndex = 0;
            this.label_temperature_conditions.Text = "Conditions";
            // 
            // label_temperature_normal
            // 
            this.label_temperature_normal.AutoSize = true;
            this.label_temperature_normal.Location = new System.Drawing.Point(4, 14);
            this.label_temperature_normal.Name = "label_temperature_normal";
            this.label_temperature_normal.Size = new System.Drawing.Size(41, 12);
            this.label_temperature_normal.TabIndex = 0;
            this.label_temperature_normal.Text = "Normal";
            // 
            // gbox_temperature_Custom_Text
            // 
            this.gbox_temperature_Custom_Text.Controls.Add(this.tb_tmperature_custom_text);
            this.gbox_temperature_Custom_Text.Controls.Add(this.chkBox_temperature_custom_text);
            this.gbox_temperature_Custom_Text.Controls.Add(this.btn_temperature_underline);
            this.gbox_temperature_Custom_Text.Controls.Add(this.btn_temperature_itailc);
            this.gbox_temperature_Custom_Text.Controls.Add(this.btn_temperature_bold);
            this.gbox_temperature_Custom_Text.Controls.Add(this.numUpDown_temperature_fontsize);
            this.gbox_temperature_Custom_Text.Controls.Add(this.comboBox_temperature_font);
            this.gbox_temperature_Custom_Text.Controls.Add(this.label_temperature_font);
            this.gbox_temperature_Custom_Text.Location = new System.Drawing.Point(110, 73);
            this.gbox_temperature_Custom_Text.Margin = new System.Windows.Forms.Padding(0);
            this.gbox_temperature_Custom_Text.Name = "gbox_temperature_Custom_Text";
            this.gbox_temperature_Custom_Text.Padding = new System.Windows.Forms.Padding(0);
            this.gbox_temperature_Custom_Text.Size = new System.Drawing.Size(385, 59);
            this.gbox_temperature_Custom_Text.TabIndex = 9;
            this.gbox_temperature_Custom_Text.TabStop = false;
            // 
            // tb_tmperature_custom_text
            // 
            this.tb_tmperature_custom_text.Location = new System.Drawing.Point(4, 30);
            this.tb_tmperature_custom_text.Name = "tb_tmperature_custom_text";
            this.tb_tmperature_custom_text.Size = new System.Drawing.Size(140, 21);
            this.tb_tmperature_custom_text.TabIndex = 5;
            this.tb_tmperature_custom_text.TextChanged += new System.EventHandler(this.tb_tmperature_custom_text_TextChanged);
            // 
            // chkBox_temperature_custom_text
            // 
            this.chkBox_temperature_custom_text.Location = new System.Drawing.Point(4, 12);
            this.chkBox_temperature_custom_text.Name = "chkBox_temperature_custom_text";
            this.chkBox_temperature_custom_text.Size = new System.Drawing.Size(90, 16);
            this.chkBox_temperature_custom_text.TabIndex = 4;
            this.chkBox_temperature_custom_text.Text = "Custom Text";
            this.chkBox_temperature_custom_text.UseVisualStyleBackColor = true;
            this.chkBox_temperature_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_temperature_custom_text_CheckedChanged);
            // 
            // btn_temperature_underline
            // 
            this.btn_temperature_underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_temperature_underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_temperature_underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_temperature_underline.Image")));
            this.btn_temperature_underline.Location = new System.Drawing.Point(359, 28);
            this.btn_temperature_underline.Name = "btn_temperature_underline";
            this.btn_temperature_underline.Size = new System.Drawing.Size(21, 21);
            this.btn_temperature_underline.TabIndex = 3;
            this.btn_temperature_underline.UseVisualStyleBackColor = true;
            this.btn_temperature_underline.Click += new System.EventHandler(this.btn_temperature_underline_Click);
            // 
            // btn_temperature_itailc
            // 
            this.btn_temperature_itailc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_temperature_itailc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_temperature_itailc.Image = ((System.Drawing.Image)(resources.GetObject("btn_temperature_itailc.Image")));
            this.btn_temperature_itailc.Location = new System.Drawing.Point(337, 28);
            this.btn_temperature_itailc.Name = "btn_temperature_itailc";
            this.btn_temperature_itailc.Size = new System.Drawing.Size(21, 21);
            this.btn_temperature_itailc.TabIndex = 3;
            this.btn_temperature_itailc.UseVisualStyleBackColor = true;
            this.btn_temperature_itailc.Click += new System.EventHandler(this.btn_temperature_itailc_Click);
            // 
            // btn_temperature_bold
            // 
            this.btn_temperature_bold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_temperature_bold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_temperature_bold.Image = ((System.Drawing.Image)(resources.GetObject("btn_temperature_bold.Image")));
            this.btn_temperature_bold.Location = new System.Drawing.Point(315, 28);
            this.btn_temperature_bold.Name = "btn_temperature_bold";
            this.btn_temperature_bold.Size = new System.Drawing.Size(21, 21);
            this.btn_temperature_bold.TabIndex = 3;
            this.btn_temperature_bold.UseVisualStyleBackColor = true;
            this.btn_temperature_bold.Click += new System.EventHandler(this.btn_temperature_bold_Click);
            // 
            // numUpDown_temperature_fontsize
            // 
            this.numUpDown_temperature_fontsize.Location = new System.Drawing.Point(264, 29);
            this.numUpDown_temperature_fontsize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_temperature_fontsize.Name = "numUpDown_temperature_fontsize";
            this.numUpDown_temperature_fontsize.Size = new System.Drawing.Size(49, 21);
            this.numUpDown_temperature_fontsize.TabIndex = 2;
            this.numUpDown_temperature_fontsize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numUpDown_temperature_fontsize.TextChanged += new System.EventHandler(this.numUpDown_temperature_fontsize_TextChanged);
            this.numUpDown_temperature_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_temperature_fontsize_ValueChanged);
            // 
            // comboBox_temperature_font
            // 
            this.comboBox_temperature_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_font.FormattingEnabled = true;
            this.comboBox_temperature_font.Location = new System.Drawing.Point(154, 29);
            this.comboBox_temperature_font.Name = "comboBox_temperature_font";
            this.comboBox_temperature_font.Size = new System.Drawing.Size(100, 20);
            this.comboBox_temperature_font.TabIndex = 1;
            this.comboBox_temperature_font.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_font_SelectedIndexChanged);
            // 
            // label_temperature_font
            // 
            this.label_temperature_font.AutoSize = true;
            this.label_temperature_font.Location = new System.Drawing.Point(154, 14);
            this.label_temperature_font.Name = "label_temperature_font";
            this.label_temperature_font.Size = new System.Drawing.Size(29, 12);
            this.label_temperature_font.TabIndex = 0;
            this.label_temperature_font.Text = "Font";
            // 
            // gbox_temperature_sensor
            // 
            this.gbox_temperature_sensor.Controls.Add(this.numUpDown_temperature_unit_scale);
            this.gbox_temperature_sensor.Controls.Add(this.numUpDown_temperature_value_width);
            this.gbox_temperature_sensor.Controls.Add(this.numUpDown_temperature_correction_value);
            this.gbox_temperature_sensor.Controls.Add(this.comboBox_temperature_mode);
            this.gbox_temperature_sensor.Controls.Add(this.comboBox_temperature_temperature_unit);
            this.gbox_temperature_sensor.Controls.Add(this.comboBox_Temperature_addr);
            this.gbox_temperature_sensor.Controls.Add(this.comboBox_temperature_sensortype);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_unit_scale);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_value_width);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_correction_value);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_mode);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_temperature_unit);
            this.gbox_temperature_sensor.Controls.Add(this.lbl_sensor_addr);
            this.gbox_temperature_sensor.Controls.Add(this.label_temperature_sensor_type);
            this.gbox_temperature_sensor.Location = new System.Drawing.Point(110, 6);
            this.gbox_temperature_sensor.Name = "gbox_temperature_sensor";
            this.gbox_temperature_sensor.Size = new System.Drawing.Size(678, 61);
            this.gbox_temperature_sensor.TabIndex = 8;
            this.gbox_temperature_sensor.TabStop = false;
            // 
            // numUpDown_temperature_unit_scale
            // 
            this.numUpDown_temperature_unit_scale.Location = new System.Drawing.Point(581, 31);
            this.numUpDown_temperature_unit_scale.Name = "numUpDown_temperature_unit_scale";
            this.numUpDown_temperature_unit_scale.Size = new System.Drawing.Size(84, 21);
            this.numUpDown_temperature_unit_scale.TabIndex = 2;
            this.numUpDown_temperature_unit_scale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpDown_temperature_unit_scale.TextChanged += new System.EventHandler(this.numUpDown_temperature_unit_scale_TextChanged);
            this.numUpDown_temperature_unit_scale.ValueChanged += new System.EventHandler(this.numUpDown_temperature_unit_scale_ValueChanged);
            // 
            // numUpDown_temperature_value_width
            // 
            this.numUpDown_temperature_value_width.Location = new System.Drawing.Point(506, 31);
            this.numUpDown_temperature_value_width.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDown_temperature_value_width.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_temperature_value_width.Name = "numUpDown_temperature_value_width";
            this.numUpDown_temperature_value_width.Size = new System.Drawing.Size(65, 21);
            this.numUpDown_temperature_value_width.TabIndex = 2;
            this.numUpDown_temperature_value_width.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_temperature_value_width.TextChanged += new System.EventHandler(this.numUpDown_temperature_value_width_TextChanged);
            this.numUpDown_temperature_value_width.ValueChanged += new System.EventHandler(this.numUpDown_temperature_value_width_ValueChanged);
            // 
            // numUpDown_temperature_correction_value
            // 
            this.numUpDown_temperature_correction_value.DecimalPlaces = 1;
            this.numUpDown_temperature_correction_value.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUpDown_temperature_correction_value.Location = new System.Drawing.Point(426, 31);
            this.numUpDown_temperature_correction_value.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDown_temperature_correction_value.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numUpDown_temperature_correction_value.Name = "numUpDown_temperature_correction_value";
            this.numUpDown_temperature_correction_value.Size = new System.Drawing.Size(69, 21);
            this.numUpDown_temperature_correction_value.TabIndex = 2;
            this.numUpDown_temperature_correction_value.TextChanged += new System.EventHandler(this.numUpDown_temperature_correction_value_TextChanged);
            this.numUpDown_temperature_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_temperature_correction_value_ValueChanged);
            // 
            // comboBox_temperature_mode
            // 
            this.comboBox_temperature_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_mode.FormattingEnabled = true;
            this.comboBox_temperature_mode.Location = new System.Drawing.Point(336, 31);
            this.comboBox_temperature_mode.Name = "comboBox_temperature_mode";
            this.comboBox_temperature_mode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_temperature_mode.TabIndex = 1;
            this.comboBox_temperature_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_mode_SelectedIndexChanged);
            // 
            // comboBox_temperature_temperature_unit
            // 
            this.comboBox_temperature_temperature_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_temperature_unit.FormattingEnabled = true;
            this.comboBox_temperature_temperature_unit.Location = new System.Drawing.Point(216, 31);
            this.comboBox_temperature_temperature_unit.Name = "comboBox_temperature_temperature_unit";
            this.comboBox_temperature_temperature_unit.Size = new System.Drawing.Size(110, 20);
            this.comboBox_temperature_temperature_unit.TabIndex = 1;
            this.comboBox_temperature_temperature_unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_temperature_unit_SelectedIndexChanged);
            // 
            // comboBox_Temperature_addr
            // 
            this.comboBox_Temperature_addr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Temperature_addr.FormattingEnabled = true;
            this.comboBox_Temperature_addr.Location = new System.Drawing.Point(100, 31);
            this.comboBox_Temperature_addr.Name = "comboBox_Temperature_addr";
            this.comboBox_Temperature_addr.Size = new System.Drawing.Size(106, 20);
            this.comboBox_Temperature_addr.TabIndex = 1;
            this.comboBox_Temperature_addr.SelectedIndexChanged += new System.EventHandler(this.comboBox_Temperature_addr_SelectedIndexChanged);
            // 
            // comboBox_temperature_sensortype
            // 
            this.comboBox_temperature_sensortype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_sensortype.FormattingEnabled = true;
            this.comboBox_temperature_sensortype.Location = new System.Drawing.Point(4, 31);
            this.comboBox_temperature_sensortype.Name = "comboBox_temperature_sensortype";
            this.comboBox_temperature_sensortype.Size = new System.Drawing.Size(86, 20);
            this.comboBox_temperature_sensortype.TabIndex = 1;
            this.comboBox_temperature_sensortype.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_sensortype_SelectedIndexChanged);
            // 
            // label_temperature_unit_scale
            // 
            this.label_temperature_unit_scale.AutoSize = true;
            this.label_temperature_unit_scale.Location = new System.Drawing.Point(581, 14);
            this.label_temperature_unit_scale.Name = "label_temperature_unit_scale";
            this.label_temperature_unit_scale.Size = new System.Drawing.Size(83, 12);
            this.label_temperature_unit_scale.TabIndex = 0;
            this.label_temperature_unit_scale.Text = "unit scale(%)";
            // 
            // label_temperature_value_width
            // 
            this.label_temperature_value_width.AutoSize = true;
            this.label_temperature_value_width.Location = new System.Drawing.Point(506, 14);
            this.label_temperature_value_width.Name = "label_temperature_value_width";
            this.label_temperature_value_width.Size = new System.Drawing.Size(71, 12);
            this.label_temperature_value_width.TabIndex = 0;
            this.label_temperature_value_width.Text = "Value width";
            // 
            // label_temperature_correction_value
            // 
            this.label_temperature_correction_value.AutoSize = true;
            this.label_temperature_correction_value.Location = new System.Drawing.Point(426, 14);
            this.label_temperature_correction_value.Name = "label_temperature_correction_value";
            this.label_temperature_correction_value.Size = new System.Drawing.Size(65, 12);
            this.label_temperature_correction_value.TabIndex = 0;
            this.label_temperature_correction_value.Text = "Correction";
            // 
            // label_temperature_mode
            // 
            this.label_temperature_mode.AutoSize = true;
            this.label_temperature_mode.Location = new System.Drawing.Point(336, 14);
            this.label_temperature_mode.Name = "label_temperature_mode";
            this.label_temperature_mode.Size = new System.Drawing.Size(29, 12);
            this.label_temperature_mode.TabIndex = 0;
            this.label_temperature_mode.Text = "Mode";
            // 
            // label_temperature_temperature_unit
            // 
            this.label_temperature_temperature_unit.AutoSize = true;
            this.label_temperature_temperature_unit.Location = new System.Drawing.Point(216, 14);
            this.label_temperature_temperature_unit.Name = "label_temperature_temperature_unit";
            this.label_temperature_temperature_unit.Size = new System.Drawing.Size(101, 12);
            this.label_temperature_temperature_unit.TabIndex = 0;
            this.label_temperature_temperature_unit.Text = "Temperature unit";
            // 
            // lbl_sensor_addr
            // 
            this.lbl_sensor_addr.AutoSize = true;
            this.lbl_sensor_addr.Location = new System.Drawing.Point(100, 14);
            this.lbl_sensor_addr.Name = "lbl_sensor_addr";
            this.lbl_sensor_addr.Size = new System.Drawing.Size(89, 12);
            this.lbl_sensor_addr.TabIndex = 0;
            this.lbl_sensor_addr.Text = "sensor address";
            // 
            // label_temperature_sensor_type
            // 
            this.label_temperature_sensor_type.AutoSize = true;
            this.label_temperature_sensor_type.Location = new System.Drawing.Point(4, 14);
            this.label_temperature_sensor_type.Name = "label_temperature_sensor_type";
            this.label_temperature_sensor_type.Size = new System.Drawing.Size(71, 12);
            this.label_temperature_sensor_type.TabIndex = 0;
            this.label_temperature_sensor_type.Text = "sensor type";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 133);
            this.panel1.TabIndex = 7;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numUpDown_temperature_h);
            this.groupBox6.Controls.Add(this.numUpDown_temperature_y);
            this.groupBox6.Controls.Add(this.numUpDown_temperature_w);
            this.groupBox6.Controls.Add(this.numUpDown_temperature_x);
            this.groupBox6.Controls.Add(this.label_temperature_h);
            this.groupBox6.Controls.Add(this.tb_temperature_name);
            this.groupBox6.Controls.Add(this.label_temperature_w);
            this.groupBox6.Controls.Add(this.label_temperature_y);
            this.groupBox6.Controls.Add(this.label_temperature_x);
            this.groupBox6.Controls.Add(this.label_temperature_name);
            this.groupBox6.Location = new System.Drawing.Point(0, -6);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox6.Size = new System.Drawing.Size(105, 138);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            // 
            // numUpDown_temperature_h
            // 
            this.numUpDown_temperature_h.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_temperature_h.Name = "numUpDown_temperature_h";
            this.numUpDown_temperature_h.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_temperature_h.TabIndex = 2;
            this.numUpDown_temperature_h.TextChanged += new System.EventHandler(this.numUpDown_temperature_h_TextChanged);
            this.numUpDown_temperature_h.ValueChanged += new System.EventHandler(this.numUpDown_temperature_h_ValueChanged);
            // 
            // numUpDown_temperature_y
            // 
            this.numUpDown_temperature_y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_temperature_y.Name = "numUpDown_temperature_y";
            this.numUpDown_temperature_y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_temperature_y.TabIndex = 2;
            this.numUpDown_temperature_y.TextChanged += new System.EventHandler(this.numUpDown_temperature_y_TextChanged);
            this.numUpDown_temperature_y.ValueChanged += new System.EventHandler(this.numUpDown_temperature_y_ValueChanged);
            // 
            // numUpDown_temperature_w
            // 
            this.numUpDown_temperature_w.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_temperature_w.Name = "numUpDown_temperature_w";
            this.numUpDown_temperature_w.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_temperature_w.TabIndex = 2;
            this.numUpDown_temperature_w.TextChanged += new System.EventHandler(this.numUpDown_temperature_w_TextChanged);
            this.numUpDown_temperature_w.ValueChanged += new System.EventHandler(this.numUpDown_temperature_w_ValueChanged);
            // 
            // numUpDown_temperature_x
            // 
            this.numUpDown_temperature_x.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_temperature_x.Name = "numUpDown_temperature_x";
            this.numUpDown_temperature_x.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_temperature_x.TabIndex = 2;
            this.numUpDown_temperature_x.TextChanged += new System.EventHandler(this.numUpDown_temperature_x_TextChanged);
            this.numUpDown_temperature_x.ValueChanged += new System.EventHandler(this.numUpDown_temperature_x_ValueChanged);
            // 
            // label_temperature_h
            // 
            this.label_temperature_h.AutoSize = true;
            this.label_temperature_h.Location = new System.Drawing.Point(52, 99);
            this.label_temperature_h.Name = "label_temperature_h";
            this.label_temperature_h.Size = new System.Drawing.Size(41, 12);
            this.label_temperature_h.TabIndex = 0;
            this.label_temperature_h.Text = "Height";
            // 
            // tb_temperature_name
            // 
            this.tb_temperature_name.Location = new System.Drawing.Point(4, 28);
            this.tb_temperature_name.Name = "tb_temperature_name";
            this.tb_temperature_name.Size = new System.Drawing.Size(95, 21);
            this.tb_temperature_name.TabIndex = 1;
            this.tb_temperature_name.TextChanged += new System.EventHandler(this.tb_temperature_name_TextChanged);
            // 
            // label_temperature_w
            // 
            this.label_temperature_w.AutoSize = true;
            this.label_temperature_w.Location = new System.Drawing.Point(2, 99);
            this.label_temperature_w.Name = "label_temperature_w";
            this.label_temperature_w.Size = new System.Drawing.Size(35, 12);
            this.label_temperature_w.TabIndex = 0;
            this.label_temperature_w.Text = "Width";
            // 
            // label_temperature_y
            // 
            this.label_temperature_y.AutoSize = true;
            this.label_temperature_y.Location = new System.Drawing.Point(52, 55);
            this.label_temperature_y.Name = "label_temperature_y";
            this.label_temperature_y.Size = new System.Drawing.Size(11, 12);
            this.label_temperature_y.TabIndex = 0;
            this.label_temperature_y.Text = "Y";
            // 
            // label_temperature_x
            // 
            this.label_temperature_x.AutoSize = true;
            this.label_temperature_x.Location = new System.Drawing.Point(2, 55);
            this.label_temperature_x.Name = "label_temperature_x";
            this.label_temperature_x.Size = new System.Drawing.Size(11, 12);
            this.label_temperature_x.TabIndex = 0;
            this.label_temperature_x.Text = "X";
            // 
            // label_temperature_name
            // 
            this.label_temperature_name.AutoSize = true;
            this.label_temperature_name.Location = new System.Drawing.Point(2, 12);
            this.label_temperature_name.Name = "label_temperature_name";
            this.label_temperature_name.Size = new System.Drawing.Size(29, 12);
            this.label_temperature_name.TabIndex = 0;
            this.label_temperature_name.Text = "Name";
            // 
            // comboBox_temperature_boardaddr
            // 
            this.comboBox_temperature_boardaddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temperature_boardaddr.FormattingEnabled = true;
            this.comboBox_temperature_boardaddr.Location = new System.Drawing.Point(886, 29);
            this.comboBox_temperature_boardaddr.Name = "comboBox_temperature_boardaddr";
            this.comboBox_temperature_boardaddr.Size = new System.Drawing.Size(80, 20);
            this.comboBox_temperature_boardaddr.TabIndex = 1;
            this.comboBox_temperature_boardaddr.Visible = false;
            this.comboBox_temperature_boardaddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_temperature_boardaddr_SelectedIndexChanged);
            // 
            // lbl_board_addr
            // 
            this.lbl_board_addr.AutoSize = true;
            this.lbl_board_addr.Location = new System.Drawing.Point(886, 14);
            this.lbl_board_addr.Name = "lbl_board_addr";
            this.lbl_board_addr.Size = new System.Drawing.Size(83, 12);
            this.lbl_board_addr.TabIndex = 0;
            this.lbl_board_addr.Text = "board address";
            this.lbl_board_addr.Visible = false;
            // 
            // tabPage_Humidity
            // 
            this.tabPage_Humidity.Controls.Add(this.comboBox_humidity_boardaddr);
            this.tabPage_Humidity.Controls.Add(this.gbox_humidity_alpha);
            this.tabPage_Humidity.Controls.Add(this.lbl_humidity_boardaddr);
            this.tabPage_Humidity.Controls.Add(this.gbox_humidity_threshold);
            this.tabPage_Humidity.Controls.Add(this.gbox_humidity_custom_text);
            this.tabPage_Humidity.Controls.Add(this.gbox_humidity_sensor);
            this.tabPage_Humidity.Controls.Add(this.panel_humidity_left);
            this.tabPage_Humidity.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Humidity.Name = "tabPage_Humidity";
            this.tabPage_Humidity.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Humidity.TabIndex = 11;
            this.tabPage_Humidity.Text = "Humidity";
            this.tabPage_Humidity.UseVisualStyleBackColor = true;
            // 
            // comboBox_humidity_boardaddr
            // 
            this.comboBox_humidity_boardaddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_boardaddr.FormattingEnabled = true;
            this.comboBox_humidity_boardaddr.Location = new System.Drawing.Point(886, 29);
            this.comboBox_humidity_boardaddr.Name = "comboBox_humidity_boardaddr";
            this.comboBox_humidity_boardaddr.Size = new System.Drawing.Size(80, 20);
            this.comboBox_humidity_boardaddr.TabIndex = 7;
            this.comboBox_humidity_boardaddr.Visible = false;
            this.comboBox_humidity_boardaddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_boardaddr_SelectedIndexChanged);
            // 
            // gbox_humidity_alpha
            // 
            this.gbox_humidity_alpha.Controls.Add(this.numUpDown_humidity_alpha_value);
            this.gbox_humidity_alpha.Controls.Add(this.label_humidity_window_alpha);
            this.gbox_humidity_alpha.Controls.Add(this.label_humidity_alpha_max);
            this.gbox_humidity_alpha.Controls.Add(this.label_humidity_alpha_min);
            this.gbox_humidity_alpha.Controls.Add(this.trackBar_humidity);
            this.gbox_humidity_alpha.Location = new System.Drawing.Point(794, -6);
            this.gbox_humidity_alpha.Name = "gbox_humidity_alpha";
            this.gbox_humidity_alpha.Size = new System.Drawing.Size(86, 138);
            this.gbox_humidity_alpha.TabIndex = 13;
            this.gbox_humidity_alpha.TabStop = false;
            // 
            // numUpDown_humidity_alpha_value
            // 
            this.numUpDown_humidity_alpha_value.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_humidity_alpha_value.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_humidity_alpha_value.Name = "numUpDown_humidity_alpha_value";
            this.numUpDown_humidity_alpha_value.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_humidity_alpha_value.TabIndex = 4;
            this.numUpDown_humidity_alpha_value.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_humidity_alpha_value.TextChanged += new System.EventHandler(this.numUpDown_humidity_alpha_value_TextChanged);
            this.numUpDown_humidity_alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_humidity_alpha_value_ValueChanged);
            // 
            // label_humidity_window_alpha
            // 
            this.label_humidity_window_alpha.AutoSize = true;
            this.label_humidity_window_alpha.Location = new System.Drawing.Point(3, 12);
            this.label_humidity_window_alpha.Name = "label_humidity_window_alpha";
            this.label_humidity_window_alpha.Size = new System.Drawing.Size(77, 12);
            this.label_humidity_window_alpha.TabIndex = 3;
            this.label_humidity_window_alpha.Text = "Window Alpha";
            // 
            // label_humidity_alpha_max
            // 
            this.label_humidity_alpha_max.AutoSize = true;
            this.label_humidity_alpha_max.Location = new System.Drawing.Point(20, 31);
            this.label_humidity_alpha_max.Name = "label_humidity_alpha_max";
            this.label_humidity_alpha_max.Size = new System.Drawing.Size(23, 12);
            this.label_humidity_alpha_max.TabIndex = 1;
            this.label_humidity_alpha_max.Text = "100";
            // 
            // label_humidity_alpha_min
            // 
            this.label_humidity_alpha_min.AutoSize = true;
            this.label_humidity_alpha_min.Location = new System.Drawing.Point(25, 116);
            this.label_humidity_alpha_min.Name = "label_humidity_alpha_min";
            this.label_humidity_alpha_min.Size = new System.Drawing.Size(17, 12);
            this.label_humidity_alpha_min.TabIndex = 1;
            this.label_humidity_alpha_min.Text = "20";
            // 
            // trackBar_humidity
            // 
            this.trackBar_humidity.AutoSize = false;
            this.trackBar_humidity.Location = new System.Drawing.Point(3, 25);
            this.trackBar_humidity.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_humidity.Maximum = 100;
            this.trackBar_humidity.Minimum = 20;
            this.trackBar_humidity.Name = "trackBar_humidity";
            this.trackBar_humidity.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_humidity.Size = new System.Drawing.Size(21, 110);
            this.trackBar_humidity.TabIndex = 0;
            this.trackBar_humidity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_humidity.Value = 20;
            this.trackBar_humidity.Scroll += new System.EventHandler(this.trackBar_humidity_Scroll);
            // 
            // lbl_humidity_boardaddr
            // 
            this.lbl_humidity_boardaddr.AutoSize = true;
            this.lbl_humidity_boardaddr.Location = new System.Drawing.Point(884, 14);
            this.lbl_humidity_boardaddr.Name = "lbl_humidity_boardaddr";
            this.lbl_humidity_boardaddr.Size = new System.Drawing.Size(83, 12);
            this.lbl_humidity_boardaddr.TabIndex = 5;
            this.lbl_humidity_boardaddr.Text = "board address";
            this.lbl_humidity_boardaddr.Visible = false;
            // 
            // gbox_humidity_threshold
            // 
            this.gbox_humidity_threshold.Controls.Add(this.colorComboBox_humidity_normal);
            this.gbox_humidity_threshold.Controls.Add(this.numUpDown_humidity_threshold);
            this.gbox_humidity_threshold.Controls.Add(this.colorComboBox_humidity_alarm);
            this.gbox_humidity_threshold.Controls.Add(this.comboBox_humidity_condition);
            this.gbox_humidity_threshold.Controls.Add(this.label_humidity_alarm);
            this.gbox_humidity_threshold.Controls.Add(this.label_humidity_threshold);
            this.gbox_humidity_threshold.Controls.Add(this.label_humidity_condition);
            this.gbox_humidity_threshold.Controls.Add(this.label_humidity_normal);
            this.gbox_humidity_threshold.Location = new System.Drawing.Point(498, 73);
            this.gbox_humidity_threshold.Name = "gbox_humidity_threshold";
            this.gbox_humidity_threshold.Size = new System.Drawing.Size(290, 59);
            this.gbox_humidity_threshold.TabIndex = 12;
            this.gbox_humidity_threshold.TabStop = false;
            // 
            // colorComboBox_humidity_normal
            // 
            this.colorComboBox_humidity_normal.Extended = true;
            this.colorComboBox_humidity_normal.Location = new System.Drawing.Point(4, 29);
            this.colorComboBox_humidity_normal.Name = "colorComboBox_humidity_normal";
            this.colorComboBox_humidity_normal.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_humidity_normal.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_humidity_normal.TabIndex = 6;
            this.colorComboBox_humidity_normal.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_normal_ColorChanged);
            // 
            // numUpDown_humidity_threshold
            // 
            this.numUpDown_humidity_threshold.Location = new System.Drawing.Point(130, 29);
            this.numUpDown_humidity_threshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUpDown_humidity_threshold.Name = "numUpDown_humidity_threshold";
            this.numUpDown_humidity_threshold.Size = new System.Drawing.Size(88, 21);
            this.numUpDown_humidity_threshold.TabIndex = 2;
            this.numUpDown_humidity_threshold.TextChanged += new System.EventHandler(this.numUpDown_humidity_threshold_TextChanged);
            this.numUpDown_humidity_threshold.ValueChanged += new System.EventHandler(this.numUpDown_humidity_threshold_ValueChanged);
            // 
            // colorComboBox_humidity_alarm
            // 
            this.colorComboBox_humidity_alarm.Extended = true;
            this.colorComboBox_humidity_alarm.Location = new System.Drawing.Point(228, 29);
            this.colorComboBox_humidity_alarm.Name = "colorComboBox_humidity_alarm";
            this.colorComboBox_humidity_alarm.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_humidity_alarm.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_humidity_alarm.TabIndex = 6;
            this.colorComboBox_humidity_alarm.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_humidity_alarm_ColorChanged);
            // 
            // comboBox_humidity_condition
            // 
            this.comboBox_humidity_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_condition.FormattingEnabled = true;
            this.comboBox_humidity_condition.Location = new System.Drawing.Point(47, 29);
            this.comboBox_humidity_condition.Name = "comboBox_humidity_condition";
            this.comboBox_humidity_condition.Size = new System.Drawing.Size(74, 20);
            this.comboBox_humidity_condition.TabIndex = 1;
            this.comboBox_humidity_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_condition_SelectedIndexChanged);
            // 
            // label_humidity_alarm
            // 
            this.label_humidity_alarm.AutoSize = true;
            this.label_humidity_alarm.Location = new System.Drawing.Point(228, 14);
            this.label_humidity_alarm.Name = "label_humidity_alarm";
            this.label_humidity_alarm.Size = new System.Drawing.Size(59, 12);
            this.label_humidity_alarm.TabIndex = 0;
            this.label_humidity_alarm.Text = "Threshold";
            // 
            // label_humidity_threshold
            // 
            this.label_humidity_threshold.AutoSize = true;
            this.label_humidity_threshold.Location = new System.Drawing.Point(130, 14);
            this.label_humidity_threshold.Name = "label_humidity_threshold";
            this.label_humidity_threshold.Size = new System.Drawing.Size(71, 12);
            this.label_humidity_threshold.TabIndex = 0;
            this.label_humidity_threshold.Text = "Limit value";
            // 
            // label_humidity_condition
            // 
            this.label_humidity_condition.AutoSize = true;
            this.label_humidity_condition.Location = new System.Drawing.Point(47, 14);
            this.label_humidity_condition.Name = "label_humidity_condition";
            this.label_humidity_condition.Size = new System.Drawing.Size(65, 12);
            this.label_humidity_condition.TabIndex = 0;
            this.label_humidity_condition.Text = "Conditions";
            // 
            // label_humidity_normal
            // 
            this.label_humidity_normal.AutoSize = true;
            this.label_humidity_normal.Location = new System.Drawing.Point(4, 14);
            this.label_humidity_normal.Name = "label_humidity_normal";
            this.label_humidity_normal.Size = new System.Drawing.Size(41, 12);
            this.label_humidity_normal.TabIndex = 0;
            this.label_humidity_normal.Text = "Normal";
            // 
            // gbox_humidity_custom_text
            // 
            this.gbox_humidity_custom_text.Controls.Add(this.tb_humidity_custom_text);
            this.gbox_humidity_custom_text.Controls.Add(this.chkBox_humidity_custom_text);
            this.gbox_humidity_custom_text.Controls.Add(this.btn_humidity_underline);
            this.gbox_humidity_custom_text.Controls.Add(this.btn_humidity_itailic);
            this.gbox_humidity_custom_text.Controls.Add(this.btn_humidity_bold);
            this.gbox_humidity_custom_text.Controls.Add(this.numUpDown_humidity_fontsize);
            this.gbox_humidity_custom_text.Controls.Add(this.comboBox_humidity_font);
            this.gbox_humidity_custom_text.Controls.Add(this.label_humidity_font);
            this.gbox_humidity_custom_text.Location = new System.Drawing.Point(110, 73);
            this.gbox_humidity_custom_text.Margin = new System.Windows.Forms.Padding(0);
            this.gbox_humidity_custom_text.Name = "gbox_humidity_custom_text";
            this.gbox_humidity_custom_text.Padding = new System.Windows.Forms.Padding(0);
            this.gbox_humidity_custom_text.Size = new System.Drawing.Size(385, 59);
            this.gbox_humidity_custom_text.TabIndex = 11;
            this.gbox_humidity_custom_text.TabStop = false;
            // 
            // tb_humidity_custom_text
            // 
            this.tb_humidity_custom_text.Location = new System.Drawing.Point(4, 30);
            this.tb_humidity_custom_text.Name = "tb_humidity_custom_text";
            this.tb_humidity_custom_text.Size = new System.Drawing.Size(140, 21);
            this.tb_humidity_custom_text.TabIndex = 5;
            this.tb_humidity_custom_text.TextChanged += new System.EventHandler(this.tb_humidity_custom_text_TextChanged);
            // 
            // chkBox_humidity_custom_text
            // 
            this.chkBox_humidity_custom_text.AutoSize = true;
            this.chkBox_humidity_custom_text.Location = new System.Drawing.Point(4, 12);
            this.chkBox_humidity_custom_text.Name = "chkBox_humidity_custom_text";
            this.chkBox_humidity_custom_text.Size = new System.Drawing.Size(90, 16);
            this.chkBox_humidity_custom_text.TabIndex = 4;
            this.chkBox_humidity_custom_text.Text = "Custom Text";
            this.chkBox_humidity_custom_text.UseVisualStyleBackColor = true;
            this.chkBox_humidity_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_humidity_custom_text_CheckedChanged);
            // 
            // btn_humidity_underline
            // 
            this.btn_humidity_underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_humidity_underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_humidity_underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_humidity_underline.Image")));
            this.btn_humidity_underline.Location = new System.Drawing.Point(359, 28);
            this.btn_humidity_underline.Name = "btn_humidity_underline";
            this.btn_humidity_underline.Size = new System.Drawing.Size(21, 21);
            this.btn_humidity_underline.TabIndex = 3;
            this.btn_humidity_underline.UseVisualStyleBackColor = true;
            this.btn_humidity_underline.Click += new System.EventHandler(this.btn_humidity_underline_Click);
            // 
            // btn_humidity_itailic
            // 
            this.btn_humidity_itailic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_humidity_itailic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_humidity_itailic.Image = ((System.Drawing.Image)(resources.GetObject("btn_humidity_itailic.Image")));
            this.btn_humidity_itailic.Location = new System.Drawing.Point(337, 28);
            this.btn_humidity_itailic.Name = "btn_humidity_itailic";
            this.btn_humidity_itailic.Size = new System.Drawing.Size(21, 21);
            this.btn_humidity_itailic.TabIndex = 3;
            this.btn_humidity_itailic.UseVisualStyleBackColor = true;
            this.btn_humidity_itailic.Click += new System.EventHandler(this.btn_humidity_itailic_Click);
            // 
            // btn_humidity_bold
            // 
            this.btn_humidity_bold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_humidity_bold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_humidity_bold.Image = ((System.Drawing.Image)(resources.GetObject("btn_humidity_bold.Image")));
            this.btn_humidity_bold.Location = new System.Drawing.Point(315, 28);
            this.btn_humidity_bold.Name = "btn_humidity_bold";
            this.btn_humidity_bold.Size = new System.Drawing.Size(21, 21);
            this.btn_humidity_bold.TabIndex = 3;
            this.btn_humidity_bold.UseVisualStyleBackColor = true;
            this.btn_humidity_bold.Click += new System.EventHandler(this.btn_humidity_bold_Click);
            // 
            // numUpDown_humidity_fontsize
            // 
            this.numUpDown_humidity_fontsize.Location = new System.Drawing.Point(264, 29);
            this.numUpDown_humidity_fontsize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_humidity_fontsize.Name = "numUpDown_humidity_fontsize";
            this.numUpDown_humidity_fontsize.Size = new System.Drawing.Size(49, 21);
            this.numUpDown_humidity_fontsize.TabIndex = 2;
            this.numUpDown_humidity_fontsize.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_humidity_fontsize.TextChanged += new System.EventHandler(this.numUpDown_humidity_fontsize_TextChanged);
            this.numUpDown_humidity_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_humidity_fontsize_ValueChanged);
            // 
            // comboBox_humidity_font
            // 
            this.comboBox_humidity_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_font.FormattingEnabled = true;
            this.comboBox_humidity_font.Location = new System.Drawing.Point(154, 29);
            this.comboBox_humidity_font.Name = "comboBox_humidity_font";
            this.comboBox_humidity_font.Size = new System.Drawing.Size(100, 20);
            this.comboBox_humidity_font.TabIndex = 1;
            this.comboBox_humidity_font.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_font_SelectedIndexChanged);
            // 
            // label_humidity_font
            // 
            this.label_humidity_font.AutoSize = true;
            this.label_humidity_font.Location = new System.Drawing.Point(154, 14);
            this.label_humidity_font.Name = "label_humidity_font";
            this.label_humidity_font.Size = new System.Drawing.Size(29, 12);
            this.label_humidity_font.TabIndex = 0;
            this.label_humidity_font.Text = "Font";
            // 
            // gbox_humidity_sensor
            // 
            this.gbox_humidity_sensor.Controls.Add(this.comboBox_humidity_sensoraddr);
            this.gbox_humidity_sensor.Controls.Add(this.lbl_humidity_sensoraddr);
            this.gbox_humidity_sensor.Controls.Add(this.numUpDown_humidity_unit_scale);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_unit_scale);
            this.gbox_humidity_sensor.Controls.Add(this.numUpDown_humidity_value_width);
            this.gbox_humidity_sensor.Controls.Add(this.numUpDown_humidity_correction_value);
            this.gbox_humidity_sensor.Controls.Add(this.comboBox_humidity_mode);
            this.gbox_humidity_sensor.Controls.Add(this.comboBox_humidity_humidity_unit);
            this.gbox_humidity_sensor.Controls.Add(this.comboBox_humidity_sensortype);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_value_width);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_correction_value);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_mode);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_humidity_unit);
            this.gbox_humidity_sensor.Controls.Add(this.label_humidity_sensortype);
            this.gbox_humidity_sensor.Location = new System.Drawing.Point(110, 6);
            this.gbox_humidity_sensor.Name = "gbox_humidity_sensor";
            this.gbox_humidity_sensor.Size = new System.Drawing.Size(678, 61);
            this.gbox_humidity_sensor.TabIndex = 9;
            this.gbox_humidity_sensor.TabStop = false;
            // 
            // comboBox_humidity_sensoraddr
            // 
            this.comboBox_humidity_sensoraddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_sensoraddr.FormattingEnabled = true;
            this.comboBox_humidity_sensoraddr.Location = new System.Drawing.Point(100, 31);
            this.comboBox_humidity_sensoraddr.Name = "comboBox_humidity_sensoraddr";
            this.comboBox_humidity_sensoraddr.Size = new System.Drawing.Size(106, 20);
            this.comboBox_humidity_sensoraddr.TabIndex = 8;
            this.comboBox_humidity_sensoraddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_sensoraddr_SelectedIndexChanged);
            // 
            // lbl_humidity_sensoraddr
            // 
            this.lbl_humidity_sensoraddr.AutoSize = true;
            this.lbl_humidity_sensoraddr.Location = new System.Drawing.Point(100, 14);
            this.lbl_humidity_sensoraddr.Name = "lbl_humidity_sensoraddr";
            this.lbl_humidity_sensoraddr.Size = new System.Drawing.Size(89, 12);
            this.lbl_humidity_sensoraddr.TabIndex = 6;
            this.lbl_humidity_sensoraddr.Text = "sensor address";
            // 
            // numUpDown_humidity_unit_scale
            // 
            this.numUpDown_humidity_unit_scale.Location = new System.Drawing.Point(581, 31);
            this.numUpDown_humidity_unit_scale.Name = "numUpDown_humidity_unit_scale";
            this.numUpDown_humidity_unit_scale.Size = new System.Drawing.Size(84, 21);
            this.numUpDown_humidity_unit_scale.TabIndex = 4;
            this.numUpDown_humidity_unit_scale.TextChanged += new System.EventHandler(this.numUpDown_humidity_unit_scale_TextChanged);
            this.numUpDown_humidity_unit_scale.ValueChanged += new System.EventHandler(this.numUpDown_humidity_unit_scale_ValueChanged);
            // 
            // label_humidity_unit_scale
            // 
            this.label_humidity_unit_scale.AutoSize = true;
            this.label_humidity_unit_scale.Location = new System.Drawing.Point(581, 14);
            this.label_humidity_unit_scale.Name = "label_humidity_unit_scale";
            this.label_humidity_unit_scale.Size = new System.Drawing.Size(83, 12);
            this.label_humidity_unit_scale.TabIndex = 3;
            this.label_humidity_unit_scale.Text = "unit scale(%)";
            // 
            // numUpDown_humidity_value_width
            // 
            this.numUpDown_humidity_value_width.Location = new System.Drawing.Point(506, 31);
            this.numUpDown_humidity_value_width.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDown_humidity_value_width.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_humidity_value_width.Name = "numUpDown_humidity_value_width";
            this.numUpDown_humidity_value_width.Size = new System.Drawing.Size(65, 21);
            this.numUpDown_humidity_value_width.TabIndex = 2;
            this.numUpDown_humidity_value_width.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_humidity_value_width.TextChanged += new System.EventHandler(this.numUpDown_humidity_value_width_TextChanged);
            this.numUpDown_humidity_value_width.ValueChanged += new System.EventHandler(this.numUpDown_humidity_value_width_ValueChanged);
            // 
            // numUpDown_humidity_correction_value
            // 
            this.numUpDown_humidity_correction_value.DecimalPlaces = 1;
            this.numUpDown_humidity_correction_value.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUpDown_humidity_correction_value.Location = new System.Drawing.Point(426, 31);
            this.numUpDown_humidity_correction_value.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDown_humidity_correction_value.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numUpDown_humidity_correction_value.Name = "numUpDown_humidity_correction_value";
            this.numUpDown_humidity_correction_value.Size = new System.Drawing.Size(69, 21);
            this.numUpDown_humidity_correction_value.TabIndex = 2;
            this.numUpDown_humidity_correction_value.TextChanged += new System.EventHandler(this.numUpDown_humidity_correction_value_TextChanged);
            this.numUpDown_humidity_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_humidity_correction_value_ValueChanged);
            // 
            // comboBox_humidity_mode
            // 
            this.comboBox_humidity_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_mode.FormattingEnabled = true;
            this.comboBox_humidity_mode.Location = new System.Drawing.Point(336, 31);
            this.comboBox_humidity_mode.Name = "comboBox_humidity_mode";
            this.comboBox_humidity_mode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_humidity_mode.TabIndex = 1;
            this.comboBox_humidity_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_mode_SelectedIndexChanged);
            // 
            // comboBox_humidity_humidity_unit
            // 
            this.comboBox_humidity_humidity_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_humidity_unit.FormattingEnabled = true;
            this.comboBox_humidity_humidity_unit.Location = new System.Drawing.Point(216, 31);
            this.comboBox_humidity_humidity_unit.Name = "comboBox_humidity_humidity_unit";
            this.comboBox_humidity_humidity_unit.Size = new System.Drawing.Size(110, 20);
            this.comboBox_humidity_humidity_unit.TabIndex = 1;
            this.comboBox_humidity_humidity_unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_humidity_unit_SelectedIndexChanged);
            // 
            // comboBox_humidity_sensortype
            // 
            this.comboBox_humidity_sensortype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_humidity_sensortype.FormattingEnabled = true;
            this.comboBox_humidity_sensortype.Location = new System.Drawing.Point(4, 31);
            this.comboBox_humidity_sensortype.Name = "comboBox_humidity_sensortype";
        }
    }
}
