#pragma warning disable 1591

namespace ValneFen {
    public partial class FmMain_v2 {
                private void InitializeComponentPart9() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            this.comboBox_humidity_sensortype.Size = new System.Drawing.Size(86, 20);
            this.comboBox_humidity_sensortype.TabIndex = 1;
            this.comboBox_humidity_sensortype.SelectedIndexChanged += new System.EventHandler(this.comboBox_humidity_sensortype_SelectedIndexChanged);
            // 
            // label_humidity_value_width
            // 
            this.label_humidity_value_width.AutoSize = true;
            this.label_humidity_value_width.Location = new System.Drawing.Point(506, 14);
            this.label_humidity_value_width.Name = "label_humidity_value_width";
            this.label_humidity_value_width.Size = new System.Drawing.Size(71, 12);
            this.label_humidity_value_width.TabIndex = 0;
            this.label_humidity_value_width.Text = "Value width";
            // 
            // label_humidity_correction_value
            // 
            this.label_humidity_correction_value.AutoSize = true;
            this.label_humidity_correction_value.Location = new System.Drawing.Point(426, 14);
            this.label_humidity_correction_value.Name = "label_humidity_correction_value";
            this.label_humidity_correction_value.Size = new System.Drawing.Size(65, 12);
            this.label_humidity_correction_value.TabIndex = 0;
            this.label_humidity_correction_value.Text = "Correction";
            // 
            // label_humidity_mode
            // 
            this.label_humidity_mode.AutoSize = true;
            this.label_humidity_mode.Location = new System.Drawing.Point(336, 14);
            this.label_humidity_mode.Name = "label_humidity_mode";
            this.label_humidity_mode.Size = new System.Drawing.Size(29, 12);
            this.label_humidity_mode.TabIndex = 0;
            this.label_humidity_mode.Text = "Mode";
            // 
            // label_humidity_humidity_unit
            // 
            this.label_humidity_humidity_unit.AutoSize = true;
            this.label_humidity_humidity_unit.Location = new System.Drawing.Point(216, 14);
            this.label_humidity_humidity_unit.Name = "label_humidity_humidity_unit";
            this.label_humidity_humidity_unit.Size = new System.Drawing.Size(83, 12);
            this.label_humidity_humidity_unit.TabIndex = 0;
            this.label_humidity_humidity_unit.Text = "Humidity unit";
            // 
            // label_humidity_sensortype
            // 
            this.label_humidity_sensortype.AutoSize = true;
            this.label_humidity_sensortype.Location = new System.Drawing.Point(4, 14);
            this.label_humidity_sensortype.Name = "label_humidity_sensortype";
            this.label_humidity_sensortype.Size = new System.Drawing.Size(71, 12);
            this.label_humidity_sensortype.TabIndex = 0;
            this.label_humidity_sensortype.Text = "sensor type";
            // 
            // panel_humidity_left
            // 
            this.panel_humidity_left.Controls.Add(this.groupBox7);
            this.panel_humidity_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_humidity_left.Location = new System.Drawing.Point(0, 0);
            this.panel_humidity_left.Name = "panel_humidity_left";
            this.panel_humidity_left.Size = new System.Drawing.Size(108, 133);
            this.panel_humidity_left.TabIndex = 7;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numUpDown_humidity_h);
            this.groupBox7.Controls.Add(this.numUpDown_humidity_y);
            this.groupBox7.Controls.Add(this.numUpDown_humidity_w);
            this.groupBox7.Controls.Add(this.numUpDown_humidity_x);
            this.groupBox7.Controls.Add(this.label_humidity_h);
            this.groupBox7.Controls.Add(this.tb_humidity_name);
            this.groupBox7.Controls.Add(this.label_humidity_w);
            this.groupBox7.Controls.Add(this.label_humidity_y);
            this.groupBox7.Controls.Add(this.label_humidity_x);
            this.groupBox7.Controls.Add(this.label_humidity_name);
            this.groupBox7.Location = new System.Drawing.Point(0, -6);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox7.Size = new System.Drawing.Size(105, 138);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            // 
            // numUpDown_humidity_h
            // 
            this.numUpDown_humidity_h.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_humidity_h.Name = "numUpDown_humidity_h";
            this.numUpDown_humidity_h.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_humidity_h.TabIndex = 2;
            this.numUpDown_humidity_h.TextChanged += new System.EventHandler(this.numUpDown_humidity_h_TextChanged);
            this.numUpDown_humidity_h.ValueChanged += new System.EventHandler(this.numUpDown_humidity_h_ValueChanged);
            // 
            // numUpDown_humidity_y
            // 
            this.numUpDown_humidity_y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_humidity_y.Name = "numUpDown_humidity_y";
            this.numUpDown_humidity_y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_humidity_y.TabIndex = 2;
            this.numUpDown_humidity_y.TextChanged += new System.EventHandler(this.numUpDown_humidity_y_TextChanged);
            this.numUpDown_humidity_y.ValueChanged += new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);
            // 
            // numUpDown_humidity_w
            // 
            this.numUpDown_humidity_w.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_humidity_w.Name = "numUpDown_humidity_w";
            this.numUpDown_humidity_w.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_humidity_w.TabIndex = 2;
            this.numUpDown_humidity_w.TextChanged += new System.EventHandler(this.numUpDown_humidity_w_TextChanged);
            this.numUpDown_humidity_w.ValueChanged += new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
            // 
            // numUpDown_humidity_x
            // 
            this.numUpDown_humidity_x.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_humidity_x.Name = "numUpDown_humidity_x";
            this.numUpDown_humidity_x.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_humidity_x.TabIndex = 2;
            this.numUpDown_humidity_x.TextChanged += new System.EventHandler(this.numUpDown_humidity_x_TextChanged);
            this.numUpDown_humidity_x.ValueChanged += new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
            // 
            // label_humidity_h
            // 
            this.label_humidity_h.AutoSize = true;
            this.label_humidity_h.Location = new System.Drawing.Point(52, 99);
            this.label_humidity_h.Name = "label_humidity_h";
            this.label_humidity_h.Size = new System.Drawing.Size(41, 12);
            this.label_humidity_h.TabIndex = 0;
            this.label_humidity_h.Text = "Height";
            // 
            // tb_humidity_name
            // 
            this.tb_humidity_name.Location = new System.Drawing.Point(4, 28);
            this.tb_humidity_name.Name = "tb_humidity_name";
            this.tb_humidity_name.Size = new System.Drawing.Size(95, 21);
            this.tb_humidity_name.TabIndex = 1;
            this.tb_humidity_name.TextChanged += new System.EventHandler(this.tb_humidity_name_TextChanged);            
            // 
            // label_humidity_w
            // 
            this.label_humidity_w.AutoSize = true;
            this.label_humidity_w.Location = new System.Drawing.Point(2, 99);
            this.label_humidity_w.Name = "label_humidity_w";
            this.label_humidity_w.Size = new System.Drawing.Size(35, 12);
            this.label_humidity_w.TabIndex = 0;
            this.label_humidity_w.Text = "Width";
            // 
            // label_humidity_y
            // 
            this.label_humidity_y.AutoSize = true;
            this.label_humidity_y.Location = new System.Drawing.Point(52, 55);
            this.label_humidity_y.Name = "label_humidity_y";
            this.label_humidity_y.Size = new System.Drawing.Size(11, 12);
            this.label_humidity_y.TabIndex = 0;
            this.label_humidity_y.Text = "Y";
            // 
            // label_humidity_x
            // 
            this.label_humidity_x.AutoSize = true;
            this.label_humidity_x.Location = new System.Drawing.Point(2, 55);
            this.label_humidity_x.Name = "label_humidity_x";
            this.label_humidity_x.Size = new System.Drawing.Size(11, 12);
            this.label_humidity_x.TabIndex = 0;
            this.label_humidity_x.Text = "X";
            // 
            // label_humidity_name
            // 
            this.label_humidity_name.AutoSize = true;
            this.label_humidity_name.Location = new System.Drawing.Point(2, 12);
            this.label_humidity_name.Name = "label_humidity_name";
            this.label_humidity_name.Size = new System.Drawing.Size(29, 12);
            this.label_humidity_name.TabIndex = 0;
            this.label_humidity_name.Text = "Name";
            // 
            // tabPage_Noise
            // 
            this.tabPage_Noise.Controls.Add(this.comboBox_NoisePanel_boardAddr);
            this.tabPage_Noise.Controls.Add(this.groupBox8);
            this.tabPage_Noise.Controls.Add(this.lbl_NoisePanel_boardAddr);
            this.tabPage_Noise.Controls.Add(this.groupBox9);
            this.tabPage_Noise.Controls.Add(this.groupBox10);
            this.tabPage_Noise.Controls.Add(this.groupBox11);
            this.tabPage_Noise.Controls.Add(this.panel2);
            this.tabPage_Noise.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Noise.Name = "tabPage_Noise";
            this.tabPage_Noise.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Noise.TabIndex = 12;
            this.tabPage_Noise.Text = "Noise";
            this.tabPage_Noise.UseVisualStyleBackColor = true;
            // 
            // comboBox_NoisePanel_boardAddr
            // 
            this.comboBox_NoisePanel_boardAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_boardAddr.FormattingEnabled = true;
            this.comboBox_NoisePanel_boardAddr.Location = new System.Drawing.Point(886, 29);
            this.comboBox_NoisePanel_boardAddr.Name = "comboBox_NoisePanel_boardAddr";
            this.comboBox_NoisePanel_boardAddr.Size = new System.Drawing.Size(80, 20);
            this.comboBox_NoisePanel_boardAddr.TabIndex = 7;
            this.comboBox_NoisePanel_boardAddr.Visible = false;
            this.comboBox_NoisePanel_boardAddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_boardAddr_SelectedIndexChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.numUpDown_NoisePanel_Alpha_value);
            this.groupBox8.Controls.Add(this.lbl_NoisePanel_window_alpha);
            this.groupBox8.Controls.Add(this.lbl_NoisePanel_alpha_max);
            this.groupBox8.Controls.Add(this.lbl_NoisePanel_alpha_min);
            this.groupBox8.Controls.Add(this.trackBar_NoisePanel_Alpha);
            this.groupBox8.Location = new System.Drawing.Point(794, -6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(86, 138);
            this.groupBox8.TabIndex = 18;
            this.groupBox8.TabStop = false;
            // 
            // numUpDown_NoisePanel_Alpha_value
            // 
            this.numUpDown_NoisePanel_Alpha_value.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_NoisePanel_Alpha_value.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_Alpha_value.Name = "numUpDown_NoisePanel_Alpha_value";
            this.numUpDown_NoisePanel_Alpha_value.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_NoisePanel_Alpha_value.TabIndex = 4;
            this.numUpDown_NoisePanel_Alpha_value.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_Alpha_value.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_Alpha_value_TextChanged);
            this.numUpDown_NoisePanel_Alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Alpha_value_ValueChanged);
            // 
            // lbl_NoisePanel_window_alpha
            // 
            this.lbl_NoisePanel_window_alpha.AutoSize = true;
            this.lbl_NoisePanel_window_alpha.Location = new System.Drawing.Point(3, 12);
            this.lbl_NoisePanel_window_alpha.Name = "lbl_NoisePanel_window_alpha";
            this.lbl_NoisePanel_window_alpha.Size = new System.Drawing.Size(77, 12);
            this.lbl_NoisePanel_window_alpha.TabIndex = 3;
            this.lbl_NoisePanel_window_alpha.Text = "Window Alpha";
            // 
            // lbl_NoisePanel_alpha_max
            // 
            this.lbl_NoisePanel_alpha_max.AutoSize = true;
            this.lbl_NoisePanel_alpha_max.Location = new System.Drawing.Point(20, 31);
            this.lbl_NoisePanel_alpha_max.Name = "lbl_NoisePanel_alpha_max";
            this.lbl_NoisePanel_alpha_max.Size = new System.Drawing.Size(23, 12);
            this.lbl_NoisePanel_alpha_max.TabIndex = 1;
            this.lbl_NoisePanel_alpha_max.Text = "100";
            // 
            // lbl_NoisePanel_alpha_min
            // 
            this.lbl_NoisePanel_alpha_min.AutoSize = true;
            this.lbl_NoisePanel_alpha_min.Location = new System.Drawing.Point(25, 116);
            this.lbl_NoisePanel_alpha_min.Name = "lbl_NoisePanel_alpha_min";
            this.lbl_NoisePanel_alpha_min.Size = new System.Drawing.Size(17, 12);
            this.lbl_NoisePanel_alpha_min.TabIndex = 1;
            this.lbl_NoisePanel_alpha_min.Text = "20";
            // 
            // trackBar_NoisePanel_Alpha
            // 
            this.trackBar_NoisePanel_Alpha.AutoSize = false;
            this.trackBar_NoisePanel_Alpha.Location = new System.Drawing.Point(3, 25);
            this.trackBar_NoisePanel_Alpha.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_NoisePanel_Alpha.Maximum = 100;
            this.trackBar_NoisePanel_Alpha.Minimum = 20;
            this.trackBar_NoisePanel_Alpha.Name = "trackBar_NoisePanel_Alpha";
            this.trackBar_NoisePanel_Alpha.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_NoisePanel_Alpha.Size = new System.Drawing.Size(21, 110);
            this.trackBar_NoisePanel_Alpha.TabIndex = 0;
            this.trackBar_NoisePanel_Alpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_NoisePanel_Alpha.Value = 20;
            this.trackBar_NoisePanel_Alpha.Scroll += new System.EventHandler(this.trackBar_NoisePanel_Alpha_Scroll);
            // 
            // lbl_NoisePanel_boardAddr
            // 
            this.lbl_NoisePanel_boardAddr.AutoSize = true;
            this.lbl_NoisePanel_boardAddr.Location = new System.Drawing.Point(886, 14);
            this.lbl_NoisePanel_boardAddr.Name = "lbl_NoisePanel_boardAddr";
            this.lbl_NoisePanel_boardAddr.Size = new System.Drawing.Size(83, 12);
            this.lbl_NoisePanel_boardAddr.TabIndex = 5;
            this.lbl_NoisePanel_boardAddr.Text = "board address";
            this.lbl_NoisePanel_boardAddr.Visible = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.colorComboBox_NoisePanel_NormalColor);
            this.groupBox9.Controls.Add(this.numUpDown_NoisePanel_Limit_value);
            this.groupBox9.Controls.Add(this.colorComboBox_NoisePanel_alarm_color);
            this.groupBox9.Controls.Add(this.comboBox_NoisePanel_Condition);
            this.groupBox9.Controls.Add(this.lbl_NoisePanel_alarm_color);
            this.groupBox9.Controls.Add(this.lbl_NoisePanel_Limit_value);
            this.groupBox9.Controls.Add(this.lbl_NoisePanel_condition);
            this.groupBox9.Controls.Add(this.lbl_NoisePanel_NormalColor);
            this.groupBox9.Location = new System.Drawing.Point(498, 73);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(290, 59);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.TabStop = false;
            // 
            // colorComboBox_NoisePanel_NormalColor
            // 
            this.colorComboBox_NoisePanel_NormalColor.Extended = true;
            this.colorComboBox_NoisePanel_NormalColor.Location = new System.Drawing.Point(4, 29);
            this.colorComboBox_NoisePanel_NormalColor.Name = "colorComboBox_NoisePanel_NormalColor";
            this.colorComboBox_NoisePanel_NormalColor.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_NoisePanel_NormalColor.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_NoisePanel_NormalColor.TabIndex = 6;
            this.colorComboBox_NoisePanel_NormalColor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_NormalColor_ColorChanged);
            // 
            // numUpDown_NoisePanel_Limit_value
            // 
            this.numUpDown_NoisePanel_Limit_value.Location = new System.Drawing.Point(130, 29);
            this.numUpDown_NoisePanel_Limit_value.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUpDown_NoisePanel_Limit_value.Name = "numUpDown_NoisePanel_Limit_value";
            this.numUpDown_NoisePanel_Limit_value.Size = new System.Drawing.Size(88, 21);
            this.numUpDown_NoisePanel_Limit_value.TabIndex = 2;
            this.numUpDown_NoisePanel_Limit_value.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_Limit_value_TextChanged);
            this.numUpDown_NoisePanel_Limit_value.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Limit_value_ValueChanged);
            // 
            // colorComboBox_NoisePanel_alarm_color
            // 
            this.colorComboBox_NoisePanel_alarm_color.Extended = true;
            this.colorComboBox_NoisePanel_alarm_color.Location = new System.Drawing.Point(228, 29);
            this.colorComboBox_NoisePanel_alarm_color.Name = "colorComboBox_NoisePanel_alarm_color";
            this.colorComboBox_NoisePanel_alarm_color.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_NoisePanel_alarm_color.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_NoisePanel_alarm_color.TabIndex = 6;
            this.colorComboBox_NoisePanel_alarm_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_NoisePanel_alarm_color_ColorChanged);
            // 
            // comboBox_NoisePanel_Condition
            // 
            this.comboBox_NoisePanel_Condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_Condition.FormattingEnabled = true;
            this.comboBox_NoisePanel_Condition.Location = new System.Drawing.Point(47, 29);
            this.comboBox_NoisePanel_Condition.Name = "comboBox_NoisePanel_Condition";
            this.comboBox_NoisePanel_Condition.Size = new System.Drawing.Size(74, 20);
            this.comboBox_NoisePanel_Condition.TabIndex = 1;
            this.comboBox_NoisePanel_Condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_Condition_SelectedIndexChanged);            
            // 
            // lbl_NoisePanel_alarm_color
            // 
            this.lbl_NoisePanel_alarm_color.AutoSize = true;
            this.lbl_NoisePanel_alarm_color.Location = new System.Drawing.Point(228, 14);
            this.lbl_NoisePanel_alarm_color.Name = "lbl_NoisePanel_alarm_color";
            this.lbl_NoisePanel_alarm_color.Size = new System.Drawing.Size(59, 12);
            this.lbl_NoisePanel_alarm_color.TabIndex = 0;
            this.lbl_NoisePanel_alarm_color.Text = "Threshold";
            // 
            // lbl_NoisePanel_Limit_value
            // 
            this.lbl_NoisePanel_Limit_value.AutoSize = true;
            this.lbl_NoisePanel_Limit_value.Location = new System.Drawing.Point(130, 14);
            this.lbl_NoisePanel_Limit_value.Name = "lbl_NoisePanel_Limit_value";
            this.lbl_NoisePanel_Limit_value.Size = new System.Drawing.Size(71, 12);
            this.lbl_NoisePanel_Limit_value.TabIndex = 0;
            this.lbl_NoisePanel_Limit_value.Text = "Limit value";
            // 
            // lbl_NoisePanel_condition
            // 
            this.lbl_NoisePanel_condition.AutoSize = true;
            this.lbl_NoisePanel_condition.Location = new System.Drawing.Point(47, 14);
            this.lbl_NoisePanel_condition.Name = "lbl_NoisePanel_condition";
            this.lbl_NoisePanel_condition.Size = new System.Drawing.Size(65, 12);
            this.lbl_NoisePanel_condition.TabIndex = 0;
            this.lbl_NoisePanel_condition.Text = "Conditions";
            // 
            // lbl_NoisePanel_NormalColor
            // 
            this.lbl_NoisePanel_NormalColor.AutoSize = true;
            this.lbl_NoisePanel_NormalColor.Location = new System.Drawing.Point(4, 14);
            this.lbl_NoisePanel_NormalColor.Name = "lbl_NoisePanel_NormalColor";
            this.lbl_NoisePanel_NormalColor.Size = new System.Drawing.Size(41, 12);
            this.lbl_NoisePanel_NormalColor.TabIndex = 0;
            this.lbl_NoisePanel_NormalColor.Text = "Normal";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tb_NoisePanel_Custom_Text);
            this.groupBox10.Controls.Add(this.checkBox_NoisePanel_Custom_Text);
            this.groupBox10.Controls.Add(this.btn_NoisePanel_Underline);
            this.groupBox10.Controls.Add(this.btn_NoisePanel_Italic);
            this.groupBox10.Controls.Add(this.btn_NoisePanel_FontBold);
            this.groupBox10.Controls.Add(this.numUpDown_NoisePanel_FontSize);
            this.groupBox10.Controls.Add(this.comboBox_NoisePanel_Font);
            this.groupBox10.Controls.Add(this.lbl_NoisePanel_Font);
            this.groupBox10.Location = new System.Drawing.Point(110, 73);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox10.Size = new System.Drawing.Size(385, 59);
            this.groupBox10.TabIndex = 16;
            this.groupBox10.TabStop = false;
            // 
            // tb_NoisePanel_Custom_Text
            // 
            this.tb_NoisePanel_Custom_Text.Location = new System.Drawing.Point(4, 30);
            this.tb_NoisePanel_Custom_Text.Name = "tb_NoisePanel_Custom_Text";
            this.tb_NoisePanel_Custom_Text.Size = new System.Drawing.Size(140, 21);
            this.tb_NoisePanel_Custom_Text.TabIndex = 5;
            this.tb_NoisePanel_Custom_Text.TextChanged += new System.EventHandler(this.tb_NoisePanel_Custom_Text_TextChanged);
            // 
            // checkBox_NoisePanel_Custom_Text
            // 
            this.checkBox_NoisePanel_Custom_Text.AutoSize = true;
            this.checkBox_NoisePanel_Custom_Text.Location = new System.Drawing.Point(4, 12);
            this.checkBox_NoisePanel_Custom_Text.Name = "checkBox_NoisePanel_Custom_Text";
            this.checkBox_NoisePanel_Custom_Text.Size = new System.Drawing.Size(90, 16);
            this.checkBox_NoisePanel_Custom_Text.TabIndex = 4;
            this.checkBox_NoisePanel_Custom_Text.Text = "Custom Text";
            this.checkBox_NoisePanel_Custom_Text.UseVisualStyleBackColor = true;
            this.checkBox_NoisePanel_Custom_Text.CheckedChanged += new System.EventHandler(this.checkBox_NoisePanel_Custom_Text_CheckedChanged);
            // 
            // btn_NoisePanel_Underline
            // 
            this.btn_NoisePanel_Underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_NoisePanel_Underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NoisePanel_Underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_NoisePanel_Underline.Image")));
            this.btn_NoisePanel_Underline.Location = new System.Drawing.Point(359, 28);
            this.btn_NoisePanel_Underline.Name = "btn_NoisePanel_Underline";
            this.btn_NoisePanel_Underline.Size = new System.Drawing.Size(21, 21);
            this.btn_NoisePanel_Underline.TabIndex = 3;
            this.btn_NoisePanel_Underline.UseVisualStyleBackColor = true;
            this.btn_NoisePanel_Underline.Click+= new System.EventHandler(this.btn_NoisePanel_Underline_Click);
            // 
            // btn_NoisePanel_Italic
            // 
            this.btn_NoisePanel_Italic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_NoisePanel_Italic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NoisePanel_Italic.Image = ((System.Drawing.Image)(resources.GetObject("btn_NoisePanel_Italic.Image")));
            this.btn_NoisePanel_Italic.Location = new System.Drawing.Point(337, 28);
            this.btn_NoisePanel_Italic.Name = "btn_NoisePanel_Italic";
            this.btn_NoisePanel_Italic.Size = new System.Drawing.Size(21, 21);
            this.btn_NoisePanel_Italic.TabIndex = 3;
            this.btn_NoisePanel_Italic.UseVisualStyleBackColor = true;
            this.btn_NoisePanel_Italic.Click += new System.EventHandler(this.btn_NoisePanel_Italic_Click);
            // 
            // btn_NoisePanel_FontBold
            // 
            this.btn_NoisePanel_FontBold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_NoisePanel_FontBold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NoisePanel_FontBold.Image = ((System.Drawing.Image)(resources.GetObject("btn_NoisePanel_FontBold.Image")));
            this.btn_NoisePanel_FontBold.Location = new System.Drawing.Point(315, 28);
            this.btn_NoisePanel_FontBold.Name = "btn_NoisePanel_FontBold";
            this.btn_NoisePanel_FontBold.Size = new System.Drawing.Size(21, 21);
            this.btn_NoisePanel_FontBold.TabIndex = 3;
            this.btn_NoisePanel_FontBold.UseVisualStyleBackColor = true;
            this.btn_NoisePanel_FontBold.Click += new System.EventHandler(this.btn_NoisePanel_FontBold_Click);
            // 
            // numUpDown_NoisePanel_FontSize
            // 
            this.numUpDown_NoisePanel_FontSize.Location = new System.Drawing.Point(264, 29);
            this.numUpDown_NoisePanel_FontSize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_FontSize.Name = "numUpDown_NoisePanel_FontSize";
            this.numUpDown_NoisePanel_FontSize.Size = new System.Drawing.Size(49, 21);
            this.numUpDown_NoisePanel_FontSize.TabIndex = 2;
            this.numUpDown_NoisePanel_FontSize.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_FontSize.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_FontSize_TextChanged);
            this.numUpDown_NoisePanel_FontSize.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_FontSize_ValueChanged);
            // 
            // comboBox_NoisePanel_Font
            // 
            this.comboBox_NoisePanel_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_Font.FormattingEnabled = true;
            this.comboBox_NoisePanel_Font.Location = new System.Drawing.Point(154, 29);
            this.comboBox_NoisePanel_Font.Name = "comboBox_NoisePanel_Font";
            this.comboBox_NoisePanel_Font.Size = new System.Drawing.Size(100, 20);
            this.comboBox_NoisePanel_Font.TabIndex = 1;
            this.comboBox_NoisePanel_Font.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_Font_SelectedIndexChanged);            
            // 
            // lbl_NoisePanel_Font
            // 
            this.lbl_NoisePanel_Font.AutoSize = true;
            this.lbl_NoisePanel_Font.Location = new System.Drawing.Point(154, 14);
            this.lbl_NoisePanel_Font.Name = "lbl_NoisePanel_Font";
            this.lbl_NoisePanel_Font.Size = new System.Drawing.Size(29, 12);
            this.lbl_NoisePanel_Font.TabIndex = 0;
            this.lbl_NoisePanel_Font.Text = "Font";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.comboBox_NoisePanel_sensorAddr);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_sensorAddr);
            this.groupBox11.Controls.Add(this.numUpDown_NoisePanel_UnitScale);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_Unit_Scale);
            this.groupBox11.Controls.Add(this.numUpDown_NoisePanel_Value_Width);
            this.groupBox11.Controls.Add(this.numUpDown_NoisePanel_correction_value);
            this.groupBox11.Controls.Add(this.comboBox_NoisePanel_Mode);
            this.groupBox11.Controls.Add(this.comboBox_NoisePanel_NoiseUnit);
            this.groupBox11.Controls.Add(this.comboBox_NoisePanel_sensorType);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_Value_Width);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_correction_value);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_Mode);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_NoiseUnit);
            this.groupBox11.Controls.Add(this.lbl_NoisePanel_sensorType);
            this.groupBox11.Location = new System.Drawing.Point(110, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(678, 61);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            // 
            // comboBox_NoisePanel_sensorAddr
            // 
            this.comboBox_NoisePanel_sensorAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_sensorAddr.FormattingEnabled = true;
            this.comboBox_NoisePanel_sensorAddr.Location = new System.Drawing.Point(100, 31);
            this.comboBox_NoisePanel_sensorAddr.Name = "comboBox_NoisePanel_sensorAddr";
            this.comboBox_NoisePanel_sensorAddr.Size = new System.Drawing.Size(106, 20);
            this.comboBox_NoisePanel_sensorAddr.TabIndex = 8;
            this.comboBox_NoisePanel_sensorAddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_sensorAddr_SelectedIndexChanged);
            // 
            // lbl_NoisePanel_sensorAddr
            // 
            this.lbl_NoisePanel_sensorAddr.AutoSize = true;
            this.lbl_NoisePanel_sensorAddr.Location = new System.Drawing.Point(100, 14);
            this.lbl_NoisePanel_sensorAddr.Name = "lbl_NoisePanel_sensorAddr";
            this.lbl_NoisePanel_sensorAddr.Size = new System.Drawing.Size(89, 12);
            this.lbl_NoisePanel_sensorAddr.TabIndex = 6;
            this.lbl_NoisePanel_sensorAddr.Text = "sensor address";
            // 
            // numUpDown_NoisePanel_UnitScale
            // 
            this.numUpDown_NoisePanel_UnitScale.Location = new System.Drawing.Point(581, 31);
            this.numUpDown_NoisePanel_UnitScale.Name = "numUpDown_NoisePanel_UnitScale";
            this.numUpDown_NoisePanel_UnitScale.Size = new System.Drawing.Size(84, 21);
            this.numUpDown_NoisePanel_UnitScale.TabIndex = 4;
            this.numUpDown_NoisePanel_UnitScale.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_UnitScale_TextChanged);
            this.numUpDown_NoisePanel_UnitScale.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_UnitScale_ValueChanged);
            // 
            // lbl_NoisePanel_Unit_Scale
            // 
            this.lbl_NoisePanel_Unit_Scale.AutoSize = true;
            this.lbl_NoisePanel_Unit_Scale.Location = new System.Drawing.Point(581, 14);
            this.lbl_NoisePanel_Unit_Scale.Name = "lbl_NoisePanel_Unit_Scale";
            this.lbl_NoisePanel_Unit_Scale.Size = new System.Drawing.Size(83, 12);
            this.lbl_NoisePanel_Unit_Scale.TabIndex = 3;
            this.lbl_NoisePanel_Unit_Scale.Text = "unit scale(%)";
            // 
            // numUpDown_NoisePanel_Value_Width
            // 
            this.numUpDown_NoisePanel_Value_Width.Location = new System.Drawing.Point(506, 31);
            this.numUpDown_NoisePanel_Value_Width.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_Value_Width.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_Value_Width.Name = "numUpDown_NoisePanel_Value_Width";
            this.numUpDown_NoisePanel_Value_Width.Size = new System.Drawing.Size(65, 21);
            this.numUpDown_NoisePanel_Value_Width.TabIndex = 2;
            this.numUpDown_NoisePanel_Value_Width.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_Value_Width.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_Value_Width_TextChanged);
            this.numUpDown_NoisePanel_Value_Width.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Value_Width_ValueChanged);
            // 
            // numUpDown_NoisePanel_correction_value
            // 
            this.numUpDown_NoisePanel_correction_value.DecimalPlaces = 1;
            this.numUpDown_NoisePanel_correction_value.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUpDown_NoisePanel_correction_value.Location = new System.Drawing.Point(426, 31);
            this.numUpDown_NoisePanel_correction_value.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDown_NoisePanel_correction_value.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numUpDown_NoisePanel_correction_value.Name = "numUpDown_NoisePanel_correction_value";
            this.numUpDown_NoisePanel_correction_value.Size = new System.Drawing.Size(69, 21);
            this.numUpDown_NoisePanel_correction_value.TabIndex = 2;
            this.numUpDown_NoisePanel_correction_value.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_correction_value_TextChanged);
            this.numUpDown_NoisePanel_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_correction_value_ValueChanged);
            // 
            // comboBox_NoisePanel_Mode
            // 
            this.comboBox_NoisePanel_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_Mode.FormattingEnabled = true;
            this.comboBox_NoisePanel_Mode.Location = new System.Drawing.Point(336, 31);
            this.comboBox_NoisePanel_Mode.Name = "comboBox_NoisePanel_Mode";
            this.comboBox_NoisePanel_Mode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_NoisePanel_Mode.TabIndex = 1;
            this.comboBox_NoisePanel_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_Mode_SelectedIndexChanged);            
            // 
            // comboBox_NoisePanel_NoiseUnit
            // 
            this.comboBox_NoisePanel_NoiseUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_NoiseUnit.FormattingEnabled = true;
            this.comboBox_NoisePanel_NoiseUnit.Location = new System.Drawing.Point(216, 31);
            this.comboBox_NoisePanel_NoiseUnit.Name = "comboBox_NoisePanel_NoiseUnit";
            this.comboBox_NoisePanel_NoiseUnit.Size = new System.Drawing.Size(110, 20);
            this.comboBox_NoisePanel_NoiseUnit.TabIndex = 1;
            this.comboBox_NoisePanel_NoiseUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_NoiseUnit_SelectedIndexChanged);            
            // 
            // comboBox_NoisePanel_sensorType
            // 
            this.comboBox_NoisePanel_sensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoisePanel_sensorType.FormattingEnabled = true;
            this.comboBox_NoisePanel_sensorType.Location = new System.Drawing.Point(4, 31);
            this.comboBox_NoisePanel_sensorType.Name = "comboBox_NoisePanel_sensorType";
            this.comboBox_NoisePanel_sensorType.Size = new System.Drawing.Size(86, 20);
            this.comboBox_NoisePanel_sensorType.TabIndex = 1;
            this.comboBox_NoisePanel_sensorType.SelectedIndexChanged += new System.EventHandler(this.comboBox_NoisePanel_sensorType_SelectedIndexChanged);            
            // 
            // lbl_NoisePanel_Value_Width
            // 
            this.lbl_NoisePanel_Value_Width.AutoSize = true;
            this.lbl_NoisePanel_Value_Width.Location = new System.Drawing.Point(506, 14);
            this.lbl_NoisePanel_Value_Width.Name = "lbl_NoisePanel_Value_Width";
            this.lbl_NoisePanel_Value_Width.Size = new System.Drawing.Size(71, 12);
            this.lbl_NoisePanel_Value_Width.TabIndex = 0;
            this.lbl_NoisePanel_Value_Width.Text = "Value width";
            // 
            // lbl_NoisePanel_correction_value
            // 
            this.lbl_NoisePanel_correction_value.AutoSize = true;
            this.lbl_NoisePanel_correction_value.Location = new System.Drawing.Point(426, 14);
            this.lbl_NoisePanel_correction_value.Name = "lbl_NoisePanel_correction_value";
            this.lbl_NoisePanel_correction_value.Size = new System.Drawing.Size(65, 12);
            this.lbl_NoisePanel_correction_value.TabIndex = 0;
            this.lbl_NoisePanel_correction_value.Text = "Correction";
            // 
            // lbl_NoisePanel_Mode
            // 
            this.lbl_NoisePanel_Mode.AutoSize = true;
            this.lbl_NoisePanel_Mode.Location = new System.Drawing.Point(336, 14);
            this.lbl_NoisePanel_Mode.Name = "lbl_NoisePanel_Mode";
            this.lbl_NoisePanel_Mode.Size = new System.Drawing.Size(29, 12);
            this.lbl_NoisePanel_Mode.TabIndex = 0;
            this.lbl_NoisePanel_Mode.Text = "Mode";
            // 
            // lbl_NoisePanel_NoiseUnit
            // 
            this.lbl_NoisePanel_NoiseUnit.AutoSize = true;
            this.lbl_NoisePanel_NoiseUnit.Location = new System.Drawing.Point(216, 14);
            this.lbl_NoisePanel_NoiseUnit.Name = "lbl_NoisePanel_NoiseUnit";
            this.lbl_NoisePanel_NoiseUnit.Size = new System.Drawing.Size(65, 12);
            this.lbl_NoisePanel_NoiseUnit.TabIndex = 0;
            this.lbl_NoisePanel_NoiseUnit.Text = "Noise unit";
            // 
            // lbl_NoisePanel_sensorType
            // 
            this.lbl_NoisePanel_sensorType.AutoSize = true;
            this.lbl_NoisePanel_sensorType.Location = new System.Drawing.Point(4, 14);
            this.lbl_NoisePanel_sensorType.Name = "lbl_NoisePanel_sensorType";
            this.lbl_NoisePanel_sensorType.Size = new System.Drawing.Size(71, 12);
            this.lbl_NoisePanel_sensorType.TabIndex = 0;
            this.lbl_NoisePanel_sensorType.Text = "sensor type";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox12);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(108, 133);
            this.panel2.TabIndex = 14;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.numUpDown_NoisePanel_H);
            this.groupBox12.Controls.Add(this.numUpDown_NoisePanel_Y);
            this.groupBox12.Controls.Add(this.numUpDown_NoisePanel_W);
            this.groupBox12.Controls.Add(this.numUpDown_NoisePanel_X);
            this.groupBox12.Controls.Add(this.lbl_NoisePanel_H);
            this.groupBox12.Controls.Add(this.tb_NoisePanel_Name);
            this.groupBox12.Controls.Add(this.lbl_NoisePanel_W);
            this.groupBox12.Controls.Add(this.lbl_NoisePanel_Y);
            this.groupBox12.Controls.Add(this.lbl_NoisePanel_X);
            this.groupBox12.Controls.Add(this.lbl_NoisePanel_Name);
            this.groupBox12.Location = new System.Drawing.Point(0, -6);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox12.Size = new System.Drawing.Size(105, 138);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            // 
            // numUpDown_NoisePanel_H
            // 
            this.numUpDown_NoisePanel_H.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_NoisePanel_H.Name = "numUpDown_NoisePanel_H";
            this.numUpDown_NoisePanel_H.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_NoisePanel_H.TabIndex = 2;
            this.numUpDown_NoisePanel_H.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_H_TextChanged);
            this.numUpDown_NoisePanel_H.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);
            // 
            // numUpDown_NoisePanel_Y
            // 
            this.numUpDown_NoisePanel_Y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_NoisePanel_Y.Name = "numUpDown_NoisePanel_Y";
            this.numUpDown_NoisePanel_Y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_NoisePanel_Y.TabIndex = 2;
            this.numUpDown_NoisePanel_Y.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_Y_TextChanged);
            this.numUpDown_NoisePanel_Y.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Y_ValueChanged);
            // 
            // numUpDown_NoisePanel_W
            // 
            this.numUpDown_NoisePanel_W.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_NoisePanel_W.Name = "numUpDown_NoisePanel_W";
            this.numUpDown_NoisePanel_W.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_NoisePanel_W.TabIndex = 2;
            this.numUpDown_NoisePanel_W.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_W_TextChanged);
            this.numUpDown_NoisePanel_W.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
            // 
            // numUpDown_NoisePanel_X
            // 
            this.numUpDown_NoisePanel_X.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_NoisePanel_X.Name = "numUpDown_NoisePanel_X";
            this.numUpDown_NoisePanel_X.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_NoisePanel_X.TabIndex = 2;
            this.numUpDown_NoisePanel_X.TextChanged += new System.EventHandler(this.numUpDown_NoisePanel_X_TextChanged);
            this.numUpDown_NoisePanel_X.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_X_ValueChanged);
            // 
            // lbl_NoisePanel_H
            // 
            this.lbl_NoisePanel_H.AutoSize = true;
            this.lbl_NoisePanel_H.Location = new System.Drawing.Point(52, 99);
            this.lbl_NoisePanel_H.Name = "lbl_NoisePanel_H";
            this.lbl_NoisePanel_H.Size = new System.Drawing.Size(41, 12);
            this.lbl_NoisePanel_H.TabIndex = 0;
            this.lbl_NoisePanel_H.Text = "Height";
            // 
            // tb_NoisePanel_Name
            // 
            this.tb_NoisePanel_Name.Location = new System.Drawing.Point(4, 28);
            this.tb_NoisePanel_Name.Name = "tb_NoisePanel_Name";
            this.tb_NoisePanel_Name.Size = new System.Drawing.Size(95, 21);
            this.tb_NoisePanel_Name.TabIndex = 1;
            this.tb_NoisePanel_Name.TextChanged += new System.EventHandler(this.tb_NoisePanel_Name_TextChanged);
            // 
            // lbl_NoisePanel_W
            // 
            this.lbl_NoisePanel_W.AutoSize = true;
            this.lbl_NoisePanel_W.Location = new System.Drawing.Point(2, 99);
            this.lbl_NoisePanel_W.Name = "lbl_NoisePanel_W";
            this.lbl_NoisePanel_W.Size = new System.Drawing.Size(35, 12);
            this.lbl_NoisePanel_W.TabIndex = 0;
            this.lbl_NoisePanel_W.Text = "Width";
            // 
            // lbl_NoisePanel_Y
            // 
            this.lbl_NoisePanel_Y.AutoSize = true;
            this.lbl_NoisePanel_Y.Location = new System.Drawing.Point(52, 55);
            this.lbl_NoisePanel_Y.Name = "lbl_NoisePanel_Y";
            this.lbl_NoisePanel_Y.Size = new System.Drawing.Size(11, 12);
            this.lbl_NoisePanel_Y.TabIndex = 0;
            this.lbl_NoisePanel_Y.Text = "Y";
            // 
            // lbl_NoisePanel_X
            // 
            this.lbl_NoisePanel_X.AutoSize = true;
            this.lbl_NoisePanel_X.Location = new System.Drawing.Point(2, 55);
            this.lbl_NoisePanel_X.Name = "lbl_NoisePanel_X";
            this.lbl_NoisePanel_X.Size = new System.Drawing.Size(11, 12);
            this.lbl_NoisePanel_X.TabIndex = 0;
            this.lbl_NoisePanel_X.Text = "X";
            // 
            // lbl_NoisePanel_Name
            // 
            this.lbl_NoisePanel_Name.AutoSize = true;
            this.lbl_NoisePanel_Name.Location = new System.Drawing.Point(2, 12);
            this.lbl_NoisePanel_Name.Name = "lbl_NoisePanel_Name";
            this.lbl_NoisePanel_Name.Size = new System.Drawing.Size(29, 12);
            this.lbl_NoisePanel_Name.TabIndex = 0;
            this.lbl_NoisePanel_Name.Text = "Name";
            // 
            // tabPage_Light
            // 
            this.tabPage_Light.Controls.Add(this.groupBox13);
            this.tabPage_Light.Controls.Add(this.groupBox14);
            this.tabPage_Light.Controls.Add(this.groupBox15);
            this.tabPage_Light.Controls.Add(this.groupBox16);
            this.tabPage_Light.Controls.Add(this.panel3);
            this.tabPage_Light.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Light.Name = "tabPage_Light";
            this.tabPage_Light.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Light.TabIndex = 13;
            this.tabPage_Light.Text = "Light";
            this.tabPage_Light.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.numUpDown_LightPanel_Alpha_value);
            this.groupBox13.Controls.Add(this.lbl_LightPanel_window_alpha);
            this.groupBox13.Controls.Add(this.lbl_LightPanel_alpha_max);
            this.groupBox13.Controls.Add(this.lbl_LightPanel_alpha_min);
            this.groupBox13.Controls.Add(this.trackBar_LightPanel_Alpha);
            this.groupBox13.Location = new System.Drawing.Point(850, -6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(86, 138);
            this.groupBox13.TabIndex = 18;
            this.groupBox13.TabStop = false;
            // 
            // numUpDown_LightPanel_Alpha_value
            // 
            this.numUpDown_LightPanel_Alpha_value.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_LightPanel_Alpha_value.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpDown_LightPanel_Alpha_value.Name = "numUpDown_LightPanel_Alpha_value";
            this.numUpDown_LightPanel_Alpha_value.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_LightPanel_Alpha_value.TabIndex = 4;
            this.numUpDown_LightPanel_Alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_LightPanel_Alpha_value_ValueChanged);
            // 
            // lbl_LightPanel_window_alpha
            // 
            this.lbl_LightPanel_window_alpha.AutoSize = true;
            this.lbl_LightPanel_window_alpha.Location = new System.Drawing.Point(3, 12);
            this.lbl_LightPanel_window_alpha.Name = "lbl_LightPanel_window_alpha";
            this.lbl_LightPanel_window_alpha.Size = new System.Drawing.Size(77, 12);
            this.lbl_LightPanel_window_alpha.TabIndex = 3;
            this.lbl_LightPanel_window_alpha.Text = "Window Alpha";
            // 
            // lbl_LightPanel_alpha_max
            // 
            this.lbl_LightPanel_alpha_max.AutoSize = true;
            this.lbl_LightPanel_alpha_max.Location = new System.Drawing.Point(20, 31);
            this.lbl_LightPanel_alpha_max.Name = "lbl_LightPanel_alpha_max";
            this.lbl_LightPanel_alpha_max.Size = new System.Drawing.Size(23, 12);
            this.lbl_LightPanel_alpha_max.TabIndex = 1;
            this.lbl_LightPanel_alpha_max.Text = "255";
            // 
            // lbl_LightPanel_alpha_min
            // 
            this.lbl_LightPanel_alpha_min.AutoSize = true;
            this.lbl_LightPanel_alpha_min.Location = new System.Drawing.Point(25, 116);
            this.lbl_LightPanel_alpha_min.Name = "lbl_LightPanel_alpha_min";
            this.lbl_LightPanel_alpha_min.Size = new System.Drawing.Size(11, 12);
            this.lbl_LightPanel_alpha_min.TabIndex = 1;
            this.lbl_LightPanel_alpha_min.Text = "0";
            // 
            // trackBar_LightPanel_Alpha
            // 
            this.trackBar_LightPanel_Alpha.AutoSize = false;
            this.trackBar_LightPanel_Alpha.Location = new System.Drawing.Point(3, 25);
            this.trackBar_LightPanel_Alpha.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_LightPanel_Alpha.Maximum = 255;
            this.trackBar_LightPanel_Alpha.Name = "trackBar_LightPanel_Alpha";
            this.trackBar_LightPanel_Alpha.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_LightPanel_Alpha.Size = new System.Drawing.Size(21, 110);
            this.trackBar_LightPanel_Alpha.TabIndex = 0;
            this.trackBar_LightPanel_Alpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_LightPanel_Alpha.Scroll += new System.EventHandler(this.trackBar_LightPanel_Alpha_Scroll);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.colorComboBox_LightPanel_normal_color);
            this.groupBox14.Controls.Add(this.numUpDown_LightPanel_Limit_value);
            this.groupBox14.Controls.Add(this.colorComboBox_LightPanel_alarm_color);
            this.groupBox14.Controls.Add(this.comboBox_LightPanel_condition);
            this.groupBox14.Controls.Add(this.lbl_LightPanel_alarm_color);
            this.groupBox14.Controls.Add(this.lbl_LightPanel_Limit_value);
            this.groupBox14.Controls.Add(this.lbl_LightPanel_condition);
            this.groupBox14.Controls.Add(this.lbl_LightPanel_normal_color);
            this.groupBox14.Location = new System.Drawing.Point(402, 50);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(262, 53);
            this.groupBox14.TabIndex = 17;
            this.groupBox14.TabStop = false;
            // 
            // colorComboBox_LightPanel_normal_color
            // 
            this.colorComboBox_LightPanel_normal_color.Extended = true;
            this.colorComboBox_LightPanel_normal_color.Location = new System.Drawing.Point(4, 26);
            this.colorComboBox_LightPanel_normal_color.Name = "colorComboBox_LightPanel_normal_color";
            this.colorComboBox_LightPanel_normal_color.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_LightPanel_normal_color.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_LightPanel_normal_color.TabIndex = 6;
            this.colorComboBox_LightPanel_normal_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_normal_color_ColorChanged);
            // 
            // numUpDown_LightPanel_Limit_value
            // 
            this.numUpDown_LightPanel_Limit_value.Location = new System.Drawing.Point(117, 26);
            this.numUpDown_LightPanel_Limit_value.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUpDown_LightPanel_Limit_value.Name = "numUpDown_LightPanel_Limit_value";
            this.numUpDown_LightPanel_Limit_value.Size = new System.Drawing.Size(74, 21);
            this.numUpDown_LightPanel_Limit_value.TabIndex = 2;
            this.numUpDown_LightPanel_Limit_value.ValueChanged += new System.EventHandler(this.numUpDown_LightPanel_Limit_value_ValueChanged);
            // 
            // colorComboBox_LightPanel_alarm_color
            // 
            this.colorComboBox_LightPanel_alarm_color.Extended = true;
            this.colorComboBox_LightPanel_alarm_color.Location = new System.Drawing.Point(200, 26);
            this.colorComboBox_LightPanel_alarm_color.Name = "colorComboBox_LightPanel_alarm_color";
            this.colorComboBox_LightPanel_alarm_color.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_LightPanel_alarm_color.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_LightPanel_alarm_color.TabIndex = 6;
            this.colorComboBox_LightPanel_alarm_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_LightPanel_alarm_color_ColorChanged);
            // 
            // comboBox_LightPanel_condition
            // 
            this.comboBox_LightPanel_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LightPanel_condition.FormattingEnabled = true;
            this.comboBox_LightPanel_condition.Location = new System.Drawing.Point(47, 26);
            this.comboBox_LightPanel_condition.Name = "comboBox_LightPanel_condition";
            this.comboBox_LightPanel_condition.Size = new System.Drawing.Size(66, 20);
            this.comboBox_LightPanel_condition.TabIndex = 1;
            this.comboBox_LightPanel_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_LightPanel_condition_SelectedIndexChanged);
            // 
            // lbl_LightPanel_alarm_color
            // 
            this.lbl_LightPanel_alarm_color.AutoSize = true;
            this.lbl_LightPanel_alarm_color.Location = new System.Drawing.Point(200, 11);
            this.lbl_LightPanel_alarm_color.Name = "lbl_LightPanel_alarm_color";
            this.lbl_LightPanel_alarm_color.Size = new System.Drawing.Size(59, 12);
            this.lbl_LightPanel_alarm_color.TabIndex = 0;
            this.lbl_LightPanel_alarm_color.Text = "Threshold";
            // 
            // lbl_LightPanel_Limit_value
            // 
            this.lbl_LightPanel_Limit_value.AutoSize = true;
            this.lbl_LightPanel_Limit_value.Location = new System.Drawing.Point(116, 11);
            this.lbl_LightPanel_Limit_value.Name = "lbl_LightPanel_Limit_value";
            this.lbl_LightPanel_Limit_value.Size = new System.Drawing.Size(71, 12);
            this.lbl_LightPanel_Limit_value.TabIndex = 0;
            this.lbl_LightPanel_Limit_value.Text = "Limit value";
            // 
            // lbl_LightPanel_condition
            // 
            this.lbl_LightPanel_condition.AutoSize = true;
            this.lbl_LightPanel_condition.Location = new System.Drawing.Point(47, 11);
            this.lbl_LightPanel_condition.Name = "lbl_LightPanel_condition";
            this.lbl_LightPanel_condition.Size = new System.Drawing.Size(65, 12);
            this.lbl_LightPanel_condition.TabIndex = 0;
            this.lbl_LightPanel_condition.Text = "Conditions";
            // 
            // lbl_LightPanel_normal_color
            // 
            this.lbl_LightPanel_normal_color.AutoSize = true;
            this.lbl_LightPanel_normal_color.Location = new System.Drawing.Point(4, 11);
            this.lbl_LightPanel_normal_color.Name = "lbl_LightPanel_normal_color";
            this.lbl_LightPanel_normal_color.Size = new System.Drawing.Size(41, 12);
            this.lbl_LightPanel_normal_color.TabIndex = 0;
            this.lbl_LightPanel_normal_color.Text = "Normal";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.tb_LigthPanel_Custom_Text);
            this.groupBox15.Controls.Add(this.checkBox_LigthPanel_Custom_text);
            this.groupBox15.Controls.Add(this.btn_LigthPanel_Underline);
            this.groupBox15.Controls.Add(this.btn_LigthPanel_Italic);
            this.groupBox15.Controls.Add(this.btn_LightPanel_Bold);
            this.groupBox15.Controls.Add(this.numUpDown_LightPanel_FontSize);
            this.groupBox15.Controls.Add(this.comboBox_LigthPanel_Font);
            this.groupBox15.Controls.Add(this.lbl_LigthPanel_Font);
            this.groupBox15.Location = new System.Drawing.Point(110, 50);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox15.Size = new System.Drawing.Size(290, 53);
            this.groupBox15.TabIndex = 16;
            this.groupBox15.TabStop = false;
            // 
            // tb_LigthPanel_Custom_Text
            // 
            this.tb_LigthPanel_Custom_Text.Location = new System.Drawing.Point(4, 27);
            this.tb_LigthPanel_Custom_Text.Name = "tb_LigthPanel_Custom_Text";
            this.tb_LigthPanel_Custom_Text.Size = new System.Drawing.Size(85, 21);
            this.tb_LigthPanel_Custom_Text.TabIndex = 5;
            this.tb_LigthPanel_Custom_Text.TextChanged += new System.EventHandler(this.tb_LigthPanel_Custom_Text_TextChanged);
            // 
            // checkBox_LigthPanel_Custom_text
            // 
            this.checkBox_LigthPanel_Custom_text.AutoSize = true;
            this.checkBox_LigthPanel_Custom_text.Location = new System.Drawing.Point(4, 9);
            this.checkBox_LigthPanel_Custom_text.Name = "checkBox_LigthPanel_Custom_text";
            this.checkBox_LigthPanel_Custom_text.Size = new System.Drawing.Size(90, 16);
            this.checkBox_LigthPanel_Custom_text.TabIndex = 4;
            this.checkBox_LigthPanel_Custom_text.Text = "Custom Text";
            this.checkBox_LigthPanel_Custom_text.UseVisualStyleBackColor = true;
            this.checkBox_LigthPanel_Custom_text.CheckedChanged += new System.EventHandler(this.checkBox_LigthPanel_Custom_text_CheckedChanged);
            // 
            // btn_LigthPanel_Underline
            // 
            this.btn_LigthPanel_Underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_LigthPanel_Underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LigthPanel_Underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_LigthPanel_Underline.Image")));
            this.btn_LigthPanel_Underline.Location = new System.Drawing.Point(264, 25);
            this.btn_LigthPanel_Underline.Name = "btn_LigthPanel_Underline";
            this.btn_LigthPanel_Underline.Size = new System.Drawing.Size(21, 21);
            this.btn_LigthPanel_Underline.TabIndex = 3;
            this.btn_LigthPanel_Underline.UseVisualStyleBackColor = true;
            this.btn_LigthPanel_Underline.Click += new System.EventHandler(this.btn_LigthPanel_Underline_Click);
            // 
            // btn_LigthPanel_Italic
            // 
            this.btn_LigthPanel_Italic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_LigthPanel_Italic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LigthPanel_Italic.Image = ((System.Drawing.Image)(resources.GetObject("btn_LigthPanel_Italic.Image")));
            this.btn_LigthPanel_Italic.Location = new System.Drawing.Point(242, 25);
            this.btn_LigthPanel_Italic.Name = "btn_LigthPanel_Italic";
            this.btn_LigthPanel_Italic.Size = new System.Drawing.Size(21, 21);
            this.btn_LigthPanel_Italic.TabIndex = 3;
            this.btn_LigthPanel_Italic.UseVisualStyleBackColor = true;
            this.btn_LigthPanel_Italic.Click += new System.EventHandler(this.btn_LigthPanel_Italic_Click);
            // 
            // btn_LightPanel_Bold
            // 
            this.btn_LightPanel_Bold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_LightPanel_Bold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LightPanel_Bold.Image = ((System.Drawing.Image)(resources.GetObject("btn_LightPanel_Bold.Image")));
            this.btn_LightPanel_Bold.Location = new System.Drawing.Point(220, 25);
            this.btn_LightPanel_Bold.Name = "btn_LightPanel_Bold";
            this.btn_LightPanel_Bold.Size = new System.Drawing.Size(21, 21);
            this.btn_LightPanel_Bold.TabIndex = 3;
            this.btn_LightPanel_Bold.UseVisualStyleBackColor = true;
            this.btn_LightPanel_Bold.Click += new System.EventHandler(this.btn_LightPanel_Bold_Click);
            // 
            // numUpDown_LightPanel_FontSize
            // 
            this.numUpDown_LightPanel_FontSize.Location = new System.Drawing.Point(179, 26);
            this.numUpDown_LightPanel_FontSize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_LightPanel_FontSize.Name = "numUpDown_LightPanel_FontSize";
            this.numUpDown_LightPanel_FontSize.Size = new System.Drawing.Size(39, 21);
            this.numUpDown_LightPanel_FontSize.TabIndex = 2;
            this.numUpDown_LightPanel_FontSize.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDown_LightPanel_FontSize.ValueChanged += new System.EventHandler(this.numUpDown_LightPanel_FontSize_ValueChanged);
            // 
            // comboBox_LigthPanel_Font
            // 
            this.comboBox_LigthPanel_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LigthPanel_Font.FormattingEnabled = true;
            this.comboBox_LigthPanel_Font.Location = new System.Drawing.Point(96, 26);
            this.comboBox_LigthPanel_Font.Name = "comboBox_LigthPanel_Font";
            this.comboBox_LigthPanel_Font.Size = new System.Drawing.Size(80, 20);
            this.comboBox_LigthPanel_Font.TabIndex = 1;
            this.comboBox_LigthPanel_Font.SelectedIndexChanged += new System.EventHandler(this.comboBox_LigthPanel_Font_SelectedIndexChanged);            
            // 
            // lbl_LigthPanel_Font
            // 
            this.lbl_LigthPanel_Font.AutoSize = true;
            this.lbl_LigthPanel_Font.Location = new System.Drawing.Point(94, 11);
            this.lbl_LigthPanel_Font.Name = "lbl_LigthPanel_Font";
            this.lbl_LigthPanel_Font.Size = new System.Drawing.Size(29, 12);
            this.lbl_LigthPanel_Font.TabIndex = 0;
            this.lbl_LigthPanel_Font.Text = "Font";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.comboBox_LightPanel_boardAddr);
            this.groupBox16.Controls.Add(this.comboBox_LigthPanel_sensorAddr);
            this.groupBox16.Controls.Add(this.lbl_LightPanel_boardAddr);
            this.groupBox16.Controls.Add(this.lbl_LightPanel_sensorAddr);
            this.groupBox16.Controls.Add(this.numUpDown_LigthPanel_unit_scale);
            this.groupBox16.Controls.Add(this.lbl_LightPanel_unit_scale);
            this.groupBox16.Controls.Add(this.numUpDown_LigthPanel_value_width);
            this.groupBox16.Controls.Add(this.numUpDown_LigthPanel_correction_value);
            this.groupBox16.Controls.Add(this.comboBox_LightPanel_Mode);
            this.groupBox16.Controls.Add(this.comboBox_LigthPanel_LigthUnit);
            this.groupBox16.Controls.Add(this.comboBox_LightPanel_sensorType);
            this.groupBox16.Controls.Add(this.lbl_LigthPanel_value_width);
            this.groupBox16.Controls.Add(this.lbl_LigthPanel_correction_value);
            this.groupBox16.Controls.Add(this.lbl_LigthPanel_Mode);
            this.groupBox16.Controls.Add(this.lbl_LigthPanel_ligthUnit);
            this.groupBox16.Controls.Add(this.lbl_LigthPanel_sensorType);
            this.groupBox16.Location = new System.Drawing.Point(110, -6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(737, 55);
            this.groupBox16.TabIndex = 15;
            this.groupBox16.TabStop = false;
            // 
            // comboBox_LightPanel_boardAddr
            // 
            this.comboBox_LightPanel_boardAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LightPanel_boardAddr.FormattingEnabled = true;
            this.comboBox_LightPanel_boardAddr.Location = new System.Drawing.Point(4, 28);
            this.comboBox_LightPanel_boardAddr.Name = "comboBox_LightPanel_boardAddr";
            this.comboBox_LightPanel_boardAddr.Size = new System.Drawing.Size(80, 20);
            this.comboBox_LightPanel_boardAddr.TabIndex = 7;
            this.comboBox_LightPanel_boardAddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_LightPanel_boardAddr_SelectedIndexChanged);
            // 
            // comboBox_LigthPanel_sensorAddr
            // 
            this.comboBox_LigthPanel_sensorAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LigthPanel_sensorAddr.FormattingEnabled = true;
            this.comboBox_LigthPanel_sensorAddr.Location = new System.Drawing.Point(94, 28);
            this.comboBox_LigthPanel_sensorAddr.Name = "comboBox_LigthPanel_sensorAddr";
            this.comboBox_LigthPanel_sensorAddr.Size = new System.Drawing.Size(86, 20);
            this.comboBox_LigthPanel_sensorAddr.TabIndex = 8;
            this.comboBox_LigthPanel_sensorAddr.SelectedIndexChanged += new System.EventHandler(this.comboBox_LigthPanel_sensorAddr_SelectedIndexChanged);
            // 
            // lbl_LightPanel_boardAddr
            // 
            this.lbl_LightPanel_boardAddr.AutoSize = true;
            this.lbl_LightPanel_boardAddr.Location = new System.Drawing.Point(4, 11);
            this.lbl_LightPanel_boardAddr.Name = "lbl_LightPanel_boardAddr";
            this.lbl_LightPanel_boardAddr.Size = new System.Drawing.Size(83, 12);
            this.lbl_LightPanel_boardAddr.TabIndex = 5;
            this.lbl_LightPanel_boardAddr.Text = "board address";
            // 
            // lbl_LightPanel_sensorAddr
            // 
            this.lbl_LightPanel_sensorAddr.AutoSize = true;
            this.lbl_LightPanel_sensorAddr.Location = new System.Drawing.Point(94, 11);
            this.lbl_LightPanel_sensorAddr.Name = "lbl_LightPanel_sensorAddr";
            this.lbl_LightPanel_sensorAddr.Size = new System.Drawing.Size(89, 12);
            this.lbl_LightPanel_sensorAddr.TabIndex = 6;
            this.lbl_LightPanel_sensorAddr.Text = "sensor address";
            // 
            // numUpDown_LigthPanel_unit_scale
            // 
            this.numUpDown_LigthPanel_unit_scale.Location = new System.Drawing.Point(665, 28);
            this.numUpDown_LigthPanel_unit_scale.Name = "numUpDown_LigthPanel_unit_scale";
            this.numUpDown_LigthPanel_unit_scale.Size = new System.Drawing.Size(65, 21);
            this.numUpDown_LigthPanel_unit_scale.TabIndex = 4;
            this.numUpDown_LigthPanel_unit_scale.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_unit_scale_ValueChanged);
            // 
            // lbl_LightPanel_unit_scale
            // 
            this.lbl_LightPanel_unit_scale.AutoSize = true;
            this.lbl_LightPanel_unit_scale.Location = new System.Drawing.Point(665, 11);
            this.lbl_LightPanel_unit_scale.Name = "lbl_LightPanel_unit_scale";
            this.lbl_LightPanel_unit_scale.Size = new System.Drawing.Size(65, 12);
            this.lbl_LightPanel_unit_scale.TabIndex = 3;
            this.lbl_LightPanel_unit_scale.Text = "unit scale";
            // 
            // numUpDown_LigthPanel_value_width
            // 
            this.numUpDown_LigthPanel_value_width.Location = new System.Drawing.Point(590, 28);
            this.numUpDown_LigthPanel_value_width.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDown_LigthPanel_value_width.Name = "numUpDown_LigthPanel_value_width";
            this.numUpDown_LigthPanel_value_width.Size = new System.Drawing.Size(65, 21);
            this.numUpDown_LigthPanel_value_width.TabIndex = 2;
            this.numUpDown_LigthPanel_value_width.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_value_width_ValueChanged);
            // 
            // numUpDown_LigthPanel_correction_value
            // 
            this.numUpDown_LigthPanel_correction_value.DecimalPlaces = 1;
            this.numUpDown_LigthPanel_correction_value.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUpDown_LigthPanel_correction_value.Location = new System.Drawing.Point(480, 28);
        }
    }
}

#pragma warning restore 1591
