namespace ValneFen
{
    partial class FmMain_v2
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            int[] alphaMin = null;
            alphaMin = new int[4];
            alphaMin[0] = 20;
            int[] numericUpDown1 = null;
            numericUpDown1 = new int[4];
            numericUpDown1[0] = 20;
            int[] min = null;
            min = new int[4];
            min[0] = 4;
            int[] numericUpDown2 = null;
            numericUpDown2 = new int[4];
            numericUpDown2[0] = 4;
            // 
            // lab_clockpanel_x
            // 
            this.lab_clockpanel_x.Location = new System.Drawing.Point(2, 55);
            this.lab_clockpanel_x.Name = "lab_clockpanel_x";
            this.lab_clockpanel_x.Size = new System.Drawing.Size(11, 12);
            this.lab_clockpanel_x.TabIndex = 0;
            this.lab_clockpanel_x.Text = "X";
            // 
            // lab_clock_panelname
            // 
            this.lab_clock_panelname.AutoSize = true;
            this.lab_clock_panelname.Location = new System.Drawing.Point(2, 12);
            this.lab_clock_panelname.Name = "lab_clock_panelname";
            this.lab_clock_panelname.Size = new System.Drawing.Size(29, 12);
            this.lab_clock_panelname.TabIndex = 0;
            this.lab_clock_panelname.Text = "Name";
            // 
            // panel_dial_top
            // 
            this.panel_dial_top.Controls.Add(this.lab_Dial);
            this.panel_dial_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_dial_top.Location = new System.Drawing.Point(0, 0);
            this.panel_dial_top.Name = "panel_dial_top";
            this.panel_dial_top.Size = new System.Drawing.Size(929, 0);
            this.panel_dial_top.TabIndex = 5;
            // 
            // lab_Dial
            // 
            this.lab_Dial.AutoSize = true;
            this.lab_Dial.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Dial.ForeColor = System.Drawing.Color.Blue;
            this.lab_Dial.Location = new System.Drawing.Point(4, 4);
            this.lab_Dial.Name = "lab_Dial";
            this.lab_Dial.Size = new System.Drawing.Size(33, 12);
            this.lab_Dial.TabIndex = 2;
            this.lab_Dial.Text = "Dial";
            // 
            // tabPage_Timer
            // 
            this.tabPage_Timer.Controls.Add(this.groupBox_timer_trans);
            this.tabPage_Timer.Controls.Add(this.groupBox4);
            this.tabPage_Timer.Controls.Add(this.groupBox2);
            this.tabPage_Timer.Controls.Add(this.groupBox_countdown_attri);
            this.tabPage_Timer.Controls.Add(this.numUpDown_CountDown_Transparency);
            this.tabPage_Timer.Controls.Add(this.panel_countdownpanel_left);
            this.tabPage_Timer.Controls.Add(this.lab_CountDown_BgColor);
            this.tabPage_Timer.Controls.Add(this.panel_timer_top);
            this.tabPage_Timer.Controls.Add(this.lab_countdown_transparency);
            this.tabPage_Timer.Controls.Add(this.colorComboBox_CountDown_BgColor);
            this.tabPage_Timer.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Timer.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Timer.Name = "tabPage_Timer";
            this.tabPage_Timer.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Timer.TabIndex = 8;
            this.tabPage_Timer.Text = "Timer";
            this.tabPage_Timer.UseVisualStyleBackColor = true;
            // 
            // groupBox_timer_trans
            // 
            this.groupBox_timer_trans.Controls.Add(this.numUpDown_countdown_alpha);
            this.groupBox_timer_trans.Controls.Add(this.label_countdown_alpha);
            this.groupBox_timer_trans.Controls.Add(this.label_countdown_max);
            this.groupBox_timer_trans.Controls.Add(this.label_countdown_zero);
            this.groupBox_timer_trans.Controls.Add(this.trackBar_countdown_alpha);
            this.groupBox_timer_trans.Location = new System.Drawing.Point(622, -6);
            this.groupBox_timer_trans.Name = "groupBox_timer_trans";
            this.groupBox_timer_trans.Size = new System.Drawing.Size(86, 138);
            this.groupBox_timer_trans.TabIndex = 11;
            this.groupBox_timer_trans.TabStop = false;
            // 
            // numUpDown_countdown_alpha
            // 
            this.numUpDown_countdown_alpha.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_countdown_alpha.Minimum = new decimal(alphaMin);
            this.numUpDown_countdown_alpha.Name = "numUpDown_countdown_alpha";
            this.numUpDown_countdown_alpha.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_countdown_alpha.TabIndex = 4;
            this.numUpDown_countdown_alpha.Value = new decimal(numericUpDown1);
            this.numUpDown_countdown_alpha.TextChanged += new System.EventHandler(this.numUpDown_countdown_alpha_TextChanged);
            this.numUpDown_countdown_alpha.ValueChanged += new System.EventHandler(this.numUpDown_countdown_alpha_ValueChanged);
            // 
            // label_countdown_alpha
            // 
            this.label_countdown_alpha.AutoSize = true;
            this.label_countdown_alpha.Location = new System.Drawing.Point(3, 12);
            this.label_countdown_alpha.Name = "label_countdown_alpha";
            this.label_countdown_alpha.Size = new System.Drawing.Size(77, 12);
            this.label_countdown_alpha.TabIndex = 3;
            this.label_countdown_alpha.Text = "Window Alpha";
            // 
            // label_countdown_max
            // 
            this.label_countdown_max.AutoSize = true;
            this.label_countdown_max.Location = new System.Drawing.Point(20, 31);
            this.label_countdown_max.Name = "label_countdown_max";
            this.label_countdown_max.Size = new System.Drawing.Size(23, 12);
            this.label_countdown_max.TabIndex = 1;
            this.label_countdown_max.Text = "100";
            // 
            // label_countdown_zero
            // 
            this.label_countdown_zero.AutoSize = true;
            this.label_countdown_zero.Location = new System.Drawing.Point(25, 116);
            this.label_countdown_zero.Name = "label_countdown_zero";
            this.label_countdown_zero.Size = new System.Drawing.Size(17, 12);
            this.label_countdown_zero.TabIndex = 1;
            this.label_countdown_zero.Text = "20";
            // 
            // trackBar_countdown_alpha
            // 
            this.trackBar_countdown_alpha.AutoSize = false;
            this.trackBar_countdown_alpha.Location = new System.Drawing.Point(3, 25);
            this.trackBar_countdown_alpha.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_countdown_alpha.Maximum = 100;
            this.trackBar_countdown_alpha.Minimum = 20;
            this.trackBar_countdown_alpha.Name = "trackBar_countdown_alpha";
            this.trackBar_countdown_alpha.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_countdown_alpha.Size = new System.Drawing.Size(21, 110);
            this.trackBar_countdown_alpha.TabIndex = 0;
            this.trackBar_countdown_alpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_countdown_alpha.Value = 20;
            this.trackBar_countdown_alpha.Scroll += new System.EventHandler(this.trackBar_countdown_alpha_Scroll);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkBox_countdown_display_unit);
            this.groupBox4.Controls.Add(this.chkBox_countdown_add);
            this.groupBox4.Location = new System.Drawing.Point(418, -6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 30);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            // 
            // chkBox_countdown_display_unit
            // 
            this.chkBox_countdown_display_unit.AutoSize = true;
            this.chkBox_countdown_display_unit.Location = new System.Drawing.Point(102, 12);
            this.chkBox_countdown_display_unit.Name = "chkBox_countdown_display_unit";
            this.chkBox_countdown_display_unit.Size = new System.Drawing.Size(96, 16);
            this.chkBox_countdown_display_unit.TabIndex = 0;
            this.chkBox_countdown_display_unit.Text = "Display Unit";
            this.chkBox_countdown_display_unit.UseVisualStyleBackColor = true;
            this.chkBox_countdown_display_unit.CheckedChanged += new System.EventHandler(this.chkBox_countdown_display_unit_CheckedChanged);
            // 
            // chkBox_countdown_add
            // 
            this.chkBox_countdown_add.AutoSize = true;
            this.chkBox_countdown_add.Location = new System.Drawing.Point(6, 12);
            this.chkBox_countdown_add.Name = "chkBox_countdown_add";
            this.chkBox_countdown_add.Size = new System.Drawing.Size(96, 16);
            this.chkBox_countdown_add.TabIndex = 0;
            this.chkBox_countdown_add.Text = "Accumulation";
            this.chkBox_countdown_add.UseVisualStyleBackColor = true;
            this.chkBox_countdown_add.CheckedChanged += new System.EventHandler(this.chkBox_countdown_add_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBox_CountDown_Second_Unit);
            this.groupBox2.Controls.Add(this.chkBox_CountDown_Minute_Unit);
            this.groupBox2.Controls.Add(this.chkBox_CountDown_Day_Unit);
            this.groupBox2.Controls.Add(this.chkBox_CountDown_Hour_Unit);
            this.groupBox2.Controls.Add(this.txtBox_CountDown_Second_Unit);
            this.groupBox2.Controls.Add(this.txtBox_CountDown_Minute_Unit);
            this.groupBox2.Controls.Add(this.txtBox_CountDown_Hour_Unit);
            this.groupBox2.Controls.Add(this.txtBox_CountDown_Day_Unit);
            this.groupBox2.Controls.Add(this.numUpDown_CountDown_Second_Unit);
            this.groupBox2.Controls.Add(this.numUpDown_CountDown_Minute_Unit);
            this.groupBox2.Controls.Add(this.numUpDown_CountDown_Hour_Unit);
            this.groupBox2.Controls.Add(this.numUpDown_CountDown_Day_Unit);
            this.groupBox2.Location = new System.Drawing.Point(418, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 110);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // chkBox_CountDown_Second_Unit
            // 
            this.chkBox_CountDown_Second_Unit.AutoSize = true;
            this.chkBox_CountDown_Second_Unit.Location = new System.Drawing.Point(4, 88);
            this.chkBox_CountDown_Second_Unit.Name = "chkBox_CountDown_Second_Unit";
            this.chkBox_CountDown_Second_Unit.Size = new System.Drawing.Size(15, 14);
            this.chkBox_CountDown_Second_Unit.TabIndex = 0;
            this.chkBox_CountDown_Second_Unit.UseVisualStyleBackColor = true;
            this.chkBox_CountDown_Second_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Second_Unit_CheckedChanged);
            // 
            // chkBox_CountDown_Minute_Unit
            // 
            this.chkBox_CountDown_Minute_Unit.AutoSize = true;
            this.chkBox_CountDown_Minute_Unit.Location = new System.Drawing.Point(4, 64);
            this.chkBox_CountDown_Minute_Unit.Name = "chkBox_CountDown_Minute_Unit";
            this.chkBox_CountDown_Minute_Unit.Size = new System.Drawing.Size(15, 14);
            this.chkBox_CountDown_Minute_Unit.TabIndex = 0;
            this.chkBox_CountDown_Minute_Unit.UseVisualStyleBackColor = true;
            this.chkBox_CountDown_Minute_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Minute_Unit_CheckedChanged);
            // 
            // chkBox_CountDown_Day_Unit
            // 
            this.chkBox_CountDown_Day_Unit.AutoSize = true;
            this.chkBox_CountDown_Day_Unit.Location = new System.Drawing.Point(4, 17);
            this.chkBox_CountDown_Day_Unit.Name = "chkBox_CountDown_Day_Unit";
            this.chkBox_CountDown_Day_Unit.Size = new System.Drawing.Size(15, 14);
            this.chkBox_CountDown_Day_Unit.TabIndex = 0;
            this.chkBox_CountDown_Day_Unit.UseVisualStyleBackColor = true;
            this.chkBox_CountDown_Day_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Day_Unit_CheckedChanged);
            // 
            // chkBox_CountDown_Hour_Unit
            // 
            this.chkBox_CountDown_Hour_Unit.AutoSize = true;
            this.chkBox_CountDown_Hour_Unit.Location = new System.Drawing.Point(4, 41);
            this.chkBox_CountDown_Hour_Unit.Name = "chkBox_CountDown_Hour_Unit";
            this.chkBox_CountDown_Hour_Unit.Size = new System.Drawing.Size(15, 14);
            this.chkBox_CountDown_Hour_Unit.TabIndex = 0;
            this.chkBox_CountDown_Hour_Unit.UseVisualStyleBackColor = true;
            this.chkBox_CountDown_Hour_Unit.CheckedChanged += new System.EventHandler(this.chkBox_CountDown_Hour_Unit_CheckedChanged);
            // 
            // txtBox_CountDown_Second_Unit
            // 
            this.txtBox_CountDown_Second_Unit.Location = new System.Drawing.Point(26, 84);
            this.txtBox_CountDown_Second_Unit.Name = "txtBox_CountDown_Second_Unit";
            this.txtBox_CountDown_Second_Unit.Size = new System.Drawing.Size(160, 21);
            this.txtBox_CountDown_Second_Unit.TabIndex = 1;
            this.txtBox_CountDown_Second_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Second_Unit_TextChanged);
            // 
            // txtBox_CountDown_Minute_Unit
            // 
            this.txtBox_CountDown_Minute_Unit.Location = new System.Drawing.Point(26, 60);
            this.txtBox_CountDown_Minute_Unit.Name = "txtBox_CountDown_Minute_Unit";
            this.txtBox_CountDown_Minute_Unit.Size = new System.Drawing.Size(160, 21);
            this.txtBox_CountDown_Minute_Unit.TabIndex = 1;
            this.txtBox_CountDown_Minute_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Minute_Unit_TextChanged);
            // 
            // txtBox_CountDown_Hour_Unit
            // 
            this.txtBox_CountDown_Hour_Unit.Location = new System.Drawing.Point(26, 36);
            this.txtBox_CountDown_Hour_Unit.Name = "txtBox_CountDown_Hour_Unit";
            this.txtBox_CountDown_Hour_Unit.Size = new System.Drawing.Size(160, 21);
            this.txtBox_CountDown_Hour_Unit.TabIndex = 1;
            this.txtBox_CountDown_Hour_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Hour_Unit_TextChanged);
            // 
            // txtBox_CountDown_Day_Unit
            // 
            this.txtBox_CountDown_Day_Unit.Location = new System.Drawing.Point(26, 12);
            this.txtBox_CountDown_Day_Unit.Name = "txtBox_CountDown_Day_Unit";
            this.txtBox_CountDown_Day_Unit.Size = new System.Drawing.Size(160, 21);
            this.txtBox_CountDown_Day_Unit.TabIndex = 1;
            this.txtBox_CountDown_Day_Unit.TextChanged += new System.EventHandler(this.txtBox_CountDown_Day_Unit_TextChanged);
            // 
            // numUpDown_CountDown_Second_Unit
            // 
            this.numUpDown_CountDown_Second_Unit.Location = new System.Drawing.Point(156, 84);
            this.numUpDown_CountDown_Second_Unit.Name = "numUpDown_CountDown_Second_Unit";
            this.numUpDown_CountDown_Second_Unit.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_CountDown_Second_Unit.TabIndex = 2;
            this.numUpDown_CountDown_Second_Unit.Visible = false;
            this.numUpDown_CountDown_Second_Unit.TextChanged += new System.EventHandler(this.numUpDown_CountDown_Second_Unit_TextChanged);
            this.numUpDown_CountDown_Second_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Second_Unit_ValueChanged);
            // 
            // numUpDown_CountDown_Minute_Unit
            // 
            this.numUpDown_CountDown_Minute_Unit.Location = new System.Drawing.Point(156, 60);
            this.numUpDown_CountDown_Minute_Unit.Name = "numUpDown_CountDown_Minute_Unit";
            this.numUpDown_CountDown_Minute_Unit.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_CountDown_Minute_Unit.TabIndex = 2;
            this.numUpDown_CountDown_Minute_Unit.Visible = false;
            this.numUpDown_CountDown_Minute_Unit.TextChanged += new System.EventHandler(this.numUpDown_CountDown_Minute_Unit_TextChanged);
            this.numUpDown_CountDown_Minute_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Minute_Unit_ValueChanged);
            // 
            // numUpDown_CountDown_Hour_Unit
            // 
            this.numUpDown_CountDown_Hour_Unit.Location = new System.Drawing.Point(156, 36);
            this.numUpDown_CountDown_Hour_Unit.Name = "numUpDown_CountDown_Hour_Unit";
            this.numUpDown_CountDown_Hour_Unit.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_CountDown_Hour_Unit.TabIndex = 2;
            this.numUpDown_CountDown_Hour_Unit.Visible = false;
            this.numUpDown_CountDown_Hour_Unit.TextChanged += new System.EventHandler(this.numUpDown_CountDown_Hour_Unit_TextChanged);
            this.numUpDown_CountDown_Hour_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Hour_Unit_ValueChanged);
            // 
            // numUpDown_CountDown_Day_Unit
            // 
            this.numUpDown_CountDown_Day_Unit.Location = new System.Drawing.Point(156, 12);
            this.numUpDown_CountDown_Day_Unit.Name = "numUpDown_CountDown_Day_Unit";
            this.numUpDown_CountDown_Day_Unit.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_CountDown_Day_Unit.TabIndex = 2;
            this.numUpDown_CountDown_Day_Unit.Visible = false;
            this.numUpDown_CountDown_Day_Unit.TextChanged += new System.EventHandler(this.numUpDown_CountDown_Day_Unit_TextChanged);
            this.numUpDown_CountDown_Day_Unit.ValueChanged += new System.EventHandler(this.numUpDown_CountDown_Day_Unit_ValueChanged);
            // 
            // groupBox_countdown_attri
            // 
            this.groupBox_countdown_attri.Controls.Add(this.radioBtn_CountDown_MultiLine);
            this.groupBox_countdown_attri.Controls.Add(this.groupBox_CountDown_Font);
            this.groupBox_countdown_attri.Controls.Add(this.radioBtn_CountDown_SingleLine);
            this.groupBox_countdown_attri.Location = new System.Drawing.Point(108, -6);
            this.groupBox_countdown_attri.Name = "groupBox_countdown_attri";
            this.groupBox_countdown_attri.Size = new System.Drawing.Size(307, 138);
            this.groupBox_countdown_attri.TabIndex = 8;
            this.groupBox_countdown_attri.TabStop = false;
            // 
            // radioBtn_CountDown_MultiLine
            // 
            this.radioBtn_CountDown_MultiLine.AutoSize = true;
            this.radioBtn_CountDown_MultiLine.Location = new System.Drawing.Point(140, 16);
            this.radioBtn_CountDown_MultiLine.Name = "radioBtn_CountDown_MultiLine";
            this.radioBtn_CountDown_MultiLine.Size = new System.Drawing.Size(83, 16);
            this.radioBtn_CountDown_MultiLine.TabIndex = 0;
            this.radioBtn_CountDown_MultiLine.TabStop = true;
            this.radioBtn_CountDown_MultiLine.Text = "Multi-line";
            this.radioBtn_CountDown_MultiLine.UseVisualStyleBackColor = true;
            this.radioBtn_CountDown_MultiLine.CheckedChanged += new System.EventHandler(this.radioBtn_CountDown_MultiLine_CheckedChanged);
            // 
            // groupBox_CountDown_Font
            // 
            this.groupBox_CountDown_Font.Controls.Add(this.dateTimePicker_countdown_target_time);
            this.groupBox_CountDown_Font.Controls.Add(this.dateTimePicker_countdown_target_date);
            this.groupBox_CountDown_Font.Controls.Add(this.colorComboBox_countdown_custom_fontcolor);
            this.groupBox_CountDown_Font.Controls.Add(this.colorComboBox_countdown_fontcolor);
            this.groupBox_CountDown_Font.Controls.Add(this.txtBox_countdown_custom_text);
            this.groupBox_CountDown_Font.Controls.Add(this.chkBox_countdown_custom_text);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_align_right);
            this.groupBox_CountDown_Font.Controls.Add(this.lab_countdown_targettime);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_underline);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_align_center);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_italic);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_align_left);
            this.groupBox_CountDown_Font.Controls.Add(this.btn_countdown_bold);
            this.groupBox_CountDown_Font.Controls.Add(this.numUpDown_countdown_fontsize);
            this.groupBox_CountDown_Font.Controls.Add(this.comboBox_countdown_fontname);
            this.groupBox_CountDown_Font.Controls.Add(this.lab_countdown_font);
            this.groupBox_CountDown_Font.Location = new System.Drawing.Point(4, 31);
            this.groupBox_CountDown_Font.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_CountDown_Font.Name = "groupBox_CountDown_Font";
            this.groupBox_CountDown_Font.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_CountDown_Font.Size = new System.Drawing.Size(299, 100);
            this.groupBox_CountDown_Font.TabIndex = 1;
            this.groupBox_CountDown_Font.TabStop = false;
            // 
            // dateTimePicker_countdown_target_time
            // 
            this.dateTimePicker_countdown_target_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_countdown_target_time.Location = new System.Drawing.Point(224, 70);
            this.dateTimePicker_countdown_target_time.Name = "dateTimePicker_countdown_target_time";
            this.dateTimePicker_countdown_target_time.ShowUpDown = true;
            this.dateTimePicker_countdown_target_time.Size = new System.Drawing.Size(70, 21);
            this.dateTimePicker_countdown_target_time.TabIndex = 7;
            this.dateTimePicker_countdown_target_time.ValueChanged += new System.EventHandler(this.dateTimePicker_countdown_target_time_ValueChanged);
            // 
            // dateTimePicker_countdown_target_date
            // 
            this.dateTimePicker_countdown_target_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_countdown_target_date.Location = new System.Drawing.Point(141, 70);
            this.dateTimePicker_countdown_target_date.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_countdown_target_date.Name = "dateTimePicker_countdown_target_date";
            this.dateTimePicker_countdown_target_date.ShowUpDown = true;
            this.dateTimePicker_countdown_target_date.Size = new System.Drawing.Size(80, 21);
            this.dateTimePicker_countdown_target_date.TabIndex = 7;
            this.dateTimePicker_countdown_target_date.Value = new System.DateTime(2014, 4, 11, 9, 10, 0, 0);
            this.dateTimePicker_countdown_target_date.ValueChanged += new System.EventHandler(this.dateTimePicker_countdown_target_date_ValueChanged);
            // 
            // colorComboBox_countdown_custom_fontcolor
            // 
            this.colorComboBox_countdown_custom_fontcolor.Extended = true;
            this.colorComboBox_countdown_custom_fontcolor.Location = new System.Drawing.Point(106, 70);
            this.colorComboBox_countdown_custom_fontcolor.Name = "colorComboBox_countdown_custom_fontcolor";
            this.colorComboBox_countdown_custom_fontcolor.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_countdown_custom_fontcolor.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_countdown_custom_fontcolor.TabIndex = 6;
            this.colorComboBox_countdown_custom_fontcolor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_custom_fontcolor_ColorChanged);
            // 
            // colorComboBox_countdown_fontcolor
            // 
            this.colorComboBox_countdown_fontcolor.Extended = true;
            this.colorComboBox_countdown_fontcolor.Location = new System.Drawing.Point(262, 28);
            this.colorComboBox_countdown_fontcolor.Name = "colorComboBox_countdown_fontcolor";
            this.colorComboBox_countdown_fontcolor.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_countdown_fontcolor.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_countdown_fontcolor.TabIndex = 6;
            this.colorComboBox_countdown_fontcolor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_countdown_fontcolor_ColorChanged);
            // 
            // txtBox_countdown_custom_text
            // 
            this.txtBox_countdown_custom_text.Location = new System.Drawing.Point(4, 70);
            this.txtBox_countdown_custom_text.Name = "txtBox_countdown_custom_text";
            this.txtBox_countdown_custom_text.Size = new System.Drawing.Size(100, 21);
            this.txtBox_countdown_custom_text.TabIndex = 5;
            this.txtBox_countdown_custom_text.TextChanged += new System.EventHandler(this.txtBox_countdown_custom_text_TextChanged);
            // 
            // chkBox_countdown_custom_text
            // 
            this.chkBox_countdown_custom_text.AutoSize = true;
            this.chkBox_countdown_custom_text.Location = new System.Drawing.Point(4, 52);
            this.chkBox_countdown_custom_text.Name = "chkBox_countdown_custom_text";
            this.chkBox_countdown_custom_text.Size = new System.Drawing.Size(90, 16);
            this.chkBox_countdown_custom_text.TabIndex = 4;
            this.chkBox_countdown_custom_text.Text = "Custom Text";
            this.chkBox_countdown_custom_text.UseVisualStyleBackColor = true;
            this.chkBox_countdown_custom_text.CheckedChanged += new System.EventHandler(this.chkBox_countdown_custom_text_CheckedChanged);
            // 
            // btn_countdown_align_right
            // 
            this.btn_countdown_align_right.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_align_right.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_align_right.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_align_right.Image")));
            this.btn_countdown_align_right.Location = new System.Drawing.Point(238, 28);
            this.btn_countdown_align_right.Name = "btn_countdown_align_right";
            this.btn_countdown_align_right.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_align_right.TabIndex = 3;
            this.btn_countdown_align_right.UseVisualStyleBackColor = true;
            this.btn_countdown_align_right.Click += new System.EventHandler(this.btn_countdown_align_right_Click);
            // 
            // lab_countdown_targettime
            // 
            this.lab_countdown_targettime.AutoSize = true;
            this.lab_countdown_targettime.Location = new System.Drawing.Point(139, 55);
            this.lab_countdown_targettime.Name = "lab_countdown_targettime";
            this.lab_countdown_targettime.Size = new System.Drawing.Size(71, 12);
            this.lab_countdown_targettime.TabIndex = 3;
            this.lab_countdown_targettime.Text = "Target Time";
            // 
            // btn_countdown_underline
            // 
            this.btn_countdown_underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_underline.Image")));
            this.btn_countdown_underline.Location = new System.Drawing.Point(172, 28);
            this.btn_countdown_underline.Name = "btn_countdown_underline";
            this.btn_countdown_underline.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_underline.TabIndex = 3;
            this.btn_countdown_underline.UseVisualStyleBackColor = true;
            this.btn_countdown_underline.Click += new System.EventHandler(this.btn_countdown_underline_Click);
            // 
            // btn_countdown_align_center
            // 
            this.btn_countdown_align_center.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_align_center.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_align_center.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_align_center.Image")));
            this.btn_countdown_align_center.Location = new System.Drawing.Point(216, 28);
            this.btn_countdown_align_center.Name = "btn_countdown_align_center";
            this.btn_countdown_align_center.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_align_center.TabIndex = 3;
            this.btn_countdown_align_center.UseVisualStyleBackColor = true;
            this.btn_countdown_align_center.Click += new System.EventHandler(this.btn_countdown_align_center_Click);
            // 
            // btn_countdown_italic
            // 
            this.btn_countdown_italic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_italic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_italic.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_italic.Image")));
            this.btn_countdown_italic.Location = new System.Drawing.Point(150, 28);
            this.btn_countdown_italic.Name = "btn_countdown_italic";
            this.btn_countdown_italic.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_italic.TabIndex = 3;
            this.btn_countdown_italic.UseVisualStyleBackColor = true;
            this.btn_countdown_italic.Click += new System.EventHandler(this.btn_countdown_italic_Click);
            // 
            // btn_countdown_align_left
            // 
            this.btn_countdown_align_left.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_align_left.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_align_left.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_align_left.Image")));
            this.btn_countdown_align_left.Location = new System.Drawing.Point(194, 28);
            this.btn_countdown_align_left.Name = "btn_countdown_align_left";
            this.btn_countdown_align_left.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_align_left.TabIndex = 3;
            this.btn_countdown_align_left.UseVisualStyleBackColor = true;
            this.btn_countdown_align_left.Click += new System.EventHandler(this.btn_countdown_align_left_Click);
            // 
            // btn_countdown_bold
            // 
            this.btn_countdown_bold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_countdown_bold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_countdown_bold.Image = ((System.Drawing.Image)(resources.GetObject("btn_countdown_bold.Image")));
            this.btn_countdown_bold.Location = new System.Drawing.Point(128, 28);
            this.btn_countdown_bold.Name = "btn_countdown_bold";
            this.btn_countdown_bold.Size = new System.Drawing.Size(21, 21);
            this.btn_countdown_bold.TabIndex = 3;
            this.btn_countdown_bold.UseVisualStyleBackColor = true;
            this.btn_countdown_bold.Click += new System.EventHandler(this.btn_countdown_bold_Click);
            // 
            // numUpDown_countdown_fontsize
            // 
            this.numUpDown_countdown_fontsize.Location = new System.Drawing.Point(87, 28);
            this.numUpDown_countdown_fontsize.Minimum = new decimal(min);
            this.numUpDown_countdown_fontsize.Name = "numUpDown_countdown_fontsize";
            this.numUpDown_countdown_fontsize.Size = new System.Drawing.Size(39, 21);
            this.numUpDown_countdown_fontsize.TabIndex = 2;
            this.numUpDown_countdown_fontsize.Value = new decimal(numericUpDown2);
            this.numUpDown_countdown_fontsize.TextChanged += new System.EventHandler(this.numUpDown_countdown_fontsize_TextChanged);
            this.numUpDown_countdown_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_countdown_fontsize_ValueChanged);
            // 
            // comboBox_countdown_fontname
            // 
            this.comboBox_countdown_fontname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_countdown_fontname.FormattingEnabled = true;
            this.comboBox_countdown_fontname.Location = new System.Drawing.Point(4, 28);
            this.comboBox_countdown_fontname.Name = "comboBox_countdown_fontname";
            this.comboBox_countdown_fontname.Size = new System.Drawing.Size(80, 20);
            this.comboBox_countdown_fontname.TabIndex = 1;
            this.comboBox_countdown_fontname.SelectedIndexChanged += new System.EventHandler(this.comboBox_countdown_fontname_SelectedIndexChanged);
            // 
            // lab_countdown_font
            // 
            this.lab_countdown_font.AutoSize = true;
            this.lab_countdown_font.Location = new System.Drawing.Point(2, 13);
            this.lab_countdown_font.Name = "lab_countdown_font";
            this.lab_countdown_font.Size = new System.Drawing.Size(29, 12);
            this.lab_countdown_font.TabIndex = 0;
            this.lab_countdown_font.Text = "Font";
            // 
            // radioBtn_CountDown_SingleLine
            // 
            this.radioBtn_CountDown_SingleLine.AutoSize = true;
            this.radioBtn_CountDown_SingleLine.Location = new System.Drawing.Point(16, 16);
            this.radioBtn_CountDown_SingleLine.Name = "radioBtn_CountDown_SingleLine";
            this.radioBtn_CountDown_SingleLine.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_CountDown_SingleLine.TabIndex = 0;
            this.radioBtn_CountDown_SingleLine.TabStop = true;
            this.radioBtn_CountDown_SingleLine.Text = "Single";
            this.radioBtn_CountDown_SingleLine.UseVisualStyleBackColor = true;
            this.radioBtn_CountDown_SingleLine.CheckedChanged += new System.EventHandler(this.radioBtn_CountDown_SingleLine_CheckedChanged);
            // 
            // numUpDown_CountDown_Transparency
            // 
            this.numUpDown_CountDown_Transparency.Location = new System.Drawing.Point(821, 26);
            this.numUpDown_CountDown_Transparency.Name = "numUpDown_CountDown_Transparency";
            this.numUpDown_CountDown_Transparency.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_CountDown_Transparency.TabIndex = 8;
            this.numUpDown_CountDown_Transparency.Visible = false;
            // 
            // panel_countdownpanel_left
            // 
            this.panel_countdownpanel_left.Controls.Add(this.groupBox_timer);
            this.panel_countdownpanel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_countdownpanel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_countdownpanel_left.Name = "panel_countdownpanel_left";
            this.panel_countdownpanel_left.Size = new System.Drawing.Size(108, 133);
            this.panel_countdownpanel_left.TabIndex = 6;
            // 
            // groupBox_timer
            // 
            this.groupBox_timer.Controls.Add(this.numUpDown_Countdown_Height);
            this.groupBox_timer.Controls.Add(this.numUpDown_Countdown_Y);
            this.groupBox_timer.Controls.Add(this.numUpDown_Countdown_Width);
            this.groupBox_timer.Controls.Add(this.numUpDown_Countdown_X);
            this.groupBox_timer.Controls.Add(this.lab_countdown_height);
            this.groupBox_timer.Controls.Add(this.txtBox_CountDownpanel_Name);
            this.groupBox_timer.Controls.Add(this.lab_countdown_width);
            this.groupBox_timer.Controls.Add(this.lab_countdown_y);
            this.groupBox_timer.Controls.Add(this.lab_countdown_x);
            this.groupBox_timer.Controls.Add(this.lab_timer_panelname);
            this.groupBox_timer.Location = new System.Drawing.Point(0, -6);
            this.groupBox_timer.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_timer.Name = "groupBox_timer";
            this.groupBox_timer.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_timer.Size = new System.Drawing.Size(105, 138);
            this.groupBox_timer.TabIndex = 2;
            this.groupBox_timer.TabStop = false;
            // 
            // numUpDown_Countdown_Height
            // 
            this.numUpDown_Countdown_Height.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_Countdown_Height.Name = "numUpDown_Countdown_Height";
            this.numUpDown_Countdown_Height.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Countdown_Height.TabIndex = 2;
            this.numUpDown_Countdown_Height.TextChanged += new System.EventHandler(this.numUpDown_Countdown_Height_TextChanged);
            this.numUpDown_Countdown_Height.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Height_ValueChanged);
            // 
            // numUpDown_Countdown_Y
            // 
            this.numUpDown_Countdown_Y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_Countdown_Y.Name = "numUpDown_Countdown_Y";
            this.numUpDown_Countdown_Y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Countdown_Y.TabIndex = 2;
            this.numUpDown_Countdown_Y.TextChanged += new System.EventHandler(this.numUpDown_Countdown_Y_TextChanged);
            this.numUpDown_Countdown_Y.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Y_ValueChanged);
            // 
            // numUpDown_Countdown_Width
            // 
            this.numUpDown_Countdown_Width.Enabled = false;
            this.numUpDown_Countdown_Width.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_Countdown_Width.Name = "numUpDown_Countdown_Width";
            this.numUpDown_Countdown_Width.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Countdown_Width.TabIndex = 2;
            this.numUpDown_Countdown_Width.TextChanged += new System.EventHandler(this.numUpDown_Countdown_Width_TextChanged);
            this.numUpDown_Countdown_Width.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_Width_ValueChanged);
            // 
            // numUpDown_Countdown_X
            // 
            this.numUpDown_Countdown_X.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_Countdown_X.Name = "numUpDown_Countdown_X";
            this.numUpDown_Countdown_X.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Countdown_X.TabIndex = 2;
            this.numUpDown_Countdown_X.TextChanged += new System.EventHandler(this.numUpDown_Countdown_X_TextChanged);
            this.numUpDown_Countdown_X.ValueChanged += new System.EventHandler(this.numUpDown_Countdown_X_ValueChanged);
            // 
            // lab_countdown_height
            // 
            this.lab_countdown_height.AutoSize = true;
            this.lab_countdown_height.Location = new System.Drawing.Point(52, 99);
            this.lab_countdown_height.Name = "lab_countdown_height";
            this.lab_countdown_height.Size = new System.Drawing.Size(41, 12);
            this.lab_countdown_height.TabIndex = 0;
            this.lab_countdown_height.Text = "Height";
            // 
            // txtBox_CountDownpanel_Name
            // 
            this.txtBox_CountDownpanel_Name.Location = new System.Drawing.Point(4, 28);
            this.txtBox_CountDownpanel_Name.Name = "txtBox_CountDownpanel_Name";
            this.txtBox_CountDownpanel_Name.Size = new System.Drawing.Size(95, 21);
            this.txtBox_CountDownpanel_Name.TabIndex = 1;
            this.txtBox_CountDownpanel_Name.TextChanged += new System.EventHandler(this.txtBox_CountDownpanel_Name_TextChanged);
            // 
            // lab_countdown_width
            // 
            this.lab_countdown_width.AutoSize = true;
            this.lab_countdown_width.Location = new System.Drawing.Point(2, 99);
            this.lab_countdown_width.Name = "lab_countdown_width";
            this.lab_countdown_width.Size = new System.Drawing.Size(35, 12);
            this.lab_countdown_width.TabIndex = 0;
            this.lab_countdown_width.Text = "Width";
            // 
            // lab_countdown_y
            // 
            this.lab_countdown_y.AutoSize = true;
            this.lab_countdown_y.Location = new System.Drawing.Point(52, 55);
            this.lab_countdown_y.Name = "lab_countdown_y";
            this.lab_countdown_y.Size = new System.Drawing.Size(11, 12);
            this.lab_countdown_y.TabIndex = 0;
            this.lab_countdown_y.Text = "Y";
            // 
            // lab_countdown_x
            // 
            this.lab_countdown_x.AutoSize = true;
            this.lab_countdown_x.Location = new System.Drawing.Point(2, 55);
            this.lab_countdown_x.Name = "lab_countdown_x";
            this.lab_countdown_x.Size = new System.Drawing.Size(11, 12);
            this.lab_countdown_x.TabIndex = 0;
            this.lab_countdown_x.Text = "X";
            // 
            // lab_timer_panelname
            // 
            this.lab_timer_panelname.AutoSize = true;
            this.lab_timer_panelname.Location = new System.Drawing.Point(2, 12);
            this.lab_timer_panelname.Name = "lab_timer_panelname";
            this.lab_timer_panelname.Size = new System.Drawing.Size(29, 12);
            this.lab_timer_panelname.TabIndex = 0;
            this.lab_timer_panelname.Text = "Name";
            // 
            // lab_CountDown_BgColor
            // 
            this.lab_CountDown_BgColor.AutoSize = true;
            this.lab_CountDown_BgColor.Location = new System.Drawing.Point(819, 50);
            this.lab_CountDown_BgColor.Name = "lab_CountDown_BgColor";
            this.lab_CountDown_BgColor.Size = new System.Drawing.Size(101, 12);
            this.lab_CountDown_BgColor.TabIndex = 6;
            this.lab_CountDown_BgColor.Text = "Background Color";
            this.lab_CountDown_BgColor.Visible = false;
            // 
            // panel_timer_top
            // 
            this.panel_timer_top.Controls.Add(this.lab_Timer);
            this.panel_timer_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_timer_top.Location = new System.Drawing.Point(0, 0);
            this.panel_timer_top.Name = "panel_timer_top";
            this.panel_timer_top.Size = new System.Drawing.Size(929, 0);
            this.panel_timer_top.TabIndex = 5;
            // 
            // lab_Timer
            // 
            this.lab_Timer.AutoSize = true;
            this.lab_Timer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Timer.ForeColor = System.Drawing.Color.Blue;
            this.lab_Timer.Location = new System.Drawing.Point(4, 4);
            this.lab_Timer.Name = "lab_Timer";
            this.lab_Timer.Size = new System.Drawing.Size(40, 12);
            this.lab_Timer.TabIndex = 2;
            this.lab_Timer.Text = "Timer";
            // 
            // lab_countdown_transparency
            // 
            this.lab_countdown_transparency.AutoSize = true;
            this.lab_countdown_transparency.Location = new System.Drawing.Point(819, 8);
            this.lab_countdown_transparency.Name = "lab_countdown_transparency";
            this.lab_countdown_transparency.Size = new System.Drawing.Size(77, 12);
            this.lab_countdown_transparency.TabIndex = 7;
            this.lab_countdown_transparency.Text = "Transparency";
            this.lab_countdown_transparency.Visible = false;
            // 
            // colorComboBox_CountDown_BgColor
            // 
            this.colorComboBox_CountDown_BgColor.Extended = true;
            this.colorComboBox_CountDown_BgColor.Location = new System.Drawing.Point(821, 66);
            this.colorComboBox_CountDown_BgColor.Name = "colorComboBox_CountDown_BgColor";
            this.colorComboBox_CountDown_BgColor.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox_CountDown_BgColor.Size = new System.Drawing.Size(32, 21);
            this.colorComboBox_CountDown_BgColor.TabIndex = 9;
            this.colorComboBox_CountDown_BgColor.Visible = false;
            // 
            // tabPage_Lunar
            // 
            this.tabPage_Lunar.Controls.Add(this.groupBox5);
            this.tabPage_Lunar.Controls.Add(this.groupBox_Luar_Luar);
            this.tabPage_Lunar.Controls.Add(this.groupBox1);
            this.tabPage_Lunar.Controls.Add(this.panel_lunar_left);
            this.tabPage_Lunar.Controls.Add(this.panel_lunar_top);
            this.tabPage_Lunar.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Lunar.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Lunar.Name = "tabPage_Lunar";
            this.tabPage_Lunar.Size = new System.Drawing.Size(929, 133);
            this.tabPage_Lunar.TabIndex = 9;
            this.tabPage_Lunar.Text = "Lunar";
            this.tabPage_Lunar.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numUpDown_lunar_alpha);
            this.groupBox5.Controls.Add(this.label_luar_alpha);
            this.groupBox5.Controls.Add(this.label_luar_max);
            this.groupBox5.Controls.Add(this.label_luar_zero);
            this.groupBox5.Controls.Add(this.trackBar_luar_alpha);
            this.groupBox5.Location = new System.Drawing.Point(545, -6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(86, 138);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            // 
            // numUpDown_lunar_alpha
            // 
            this.numUpDown_lunar_alpha.Location = new System.Drawing.Point(36, 70);
            this.numUpDown_lunar_alpha.Minimum = new decimal(numericUpDown1);
            this.numUpDown_lunar_alpha.Name = "numUpDown_lunar_alpha";
            this.numUpDown_lunar_alpha.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_lunar_alpha.TabIndex = 4;
            this.numUpDown_lunar_alpha.Value = new decimal(alphaMin);
            this.numUpDown_lunar_alpha.TextChanged += new System.EventHandler(this.numUpDown_lunar_alpha_TextChanged);
            this.numUpDown_lunar_alpha.ValueChanged += new System.EventHandler(this.numUpDown_lunar_alpha_ValueChanged);
            // 
            // label_luar_alpha
            // 
            this.label_luar_alpha.AutoSize = true;
            this.label_luar_alpha.Location = new System.Drawing.Point(3, 12);
            this.label_luar_alpha.Name = "label_luar_alpha";
            this.label_luar_alpha.Size = new System.Drawing.Size(77, 12);
            this.label_luar_alpha.TabIndex = 3;
            this.label_luar_alpha.Text = "Window Alpha";
            // 
            // label_luar_max
            // 
            this.label_luar_max.AutoSize = true;
            this.label_luar_max.Location = new System.Drawing.Point(20, 31);
            this.label_luar_max.Name = "label_luar_max";
            this.label_luar_max.Size = new System.Drawing.Size(23, 12);
            this.label_luar_max.TabIndex = 1;
            this.label_luar_max.Text = "100";
            // 
            // label_luar_zero
            // 
            this.label_luar_zero.AutoSize = true;
            this.label_luar_zero.Location = new System.Drawing.Point(25, 116);
            this.label_luar_zero.Name = "label_luar_zero";
            this.label_luar_zero.Size = new System.Drawing.Size(17, 12);
            this.label_luar_zero.TabIndex = 1;
            this.label_luar_zero.Text = "20";
            // 
            // trackBar_luar_alpha
            // 
            this.trackBar_luar_alpha.AutoSize = false;
            this.trackBar_luar_alpha.Location = new System.Drawing.Point(3, 25);
            this.trackBar_luar_alpha.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_luar_alpha.Maximum = 100;
            this.trackBar_luar_alpha.Minimum = 20;
            this.trackBar_luar_alpha.Name = "trackBar_luar_alpha";
            this.trackBar_luar_alpha.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_luar_alpha.Size = new System.Drawing.Size(21, 110);
            this.trackBar_luar_alpha.TabIndex = 0;
            this.trackBar_luar_alpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_luar_alpha.Value = 20;
            this.trackBar_luar_alpha.Scroll += new System.EventHandler(this.trackBar_luar_alpha_Scroll);
            // 
            // groupBox_Luar_Luar
            // 
            this.groupBox_Luar_Luar.Controls.Add(this.colorBox_Luar_Solar);
            this.groupBox_Luar_Luar.Controls.Add(this.colorBox_Luar_LunarCalendar);
            this.groupBox_Luar_Luar.Controls.Add(this.colorBox_Luar_Heavenly);
            this.groupBox_Luar_Luar.Controls.Add(this.chkBox_Luar_Solar);
            this.groupBox_Luar_Luar.Controls.Add(this.chkBox_Luar_LunarCalendar);
            this.groupBox_Luar_Luar.Controls.Add(this.chkBox_Luar_Heavenly);
            this.groupBox_Luar_Luar.Location = new System.Drawing.Point(384, -6);
            this.groupBox_Luar_Luar.Name = "groupBox_Luar_Luar";
            this.groupBox_Luar_Luar.Size = new System.Drawing.Size(157, 96);
            this.groupBox_Luar_Luar.TabIndex = 10;
            this.groupBox_Luar_Luar.TabStop = false;
            // 
            // colorBox_Luar_Solar
            // 
            this.colorBox_Luar_Solar.Extended = true;
            this.colorBox_Luar_Solar.Location = new System.Drawing.Point(122, 67);
            this.colorBox_Luar_Solar.Name = "colorBox_Luar_Solar";
            this.colorBox_Luar_Solar.SelectedColor = System.Drawing.Color.Black;
            this.colorBox_Luar_Solar.Size = new System.Drawing.Size(32, 21);
            this.colorBox_Luar_Solar.TabIndex = 6;
            this.colorBox_Luar_Solar.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Solar_ColorChanged);
            // 
            // colorBox_Luar_LunarCalendar
            // 
            this.colorBox_Luar_LunarCalendar.Extended = true;
            this.colorBox_Luar_LunarCalendar.Location = new System.Drawing.Point(122, 41);
            this.colorBox_Luar_LunarCalendar.Name = "colorBox_Luar_LunarCalendar";
            this.colorBox_Luar_LunarCalendar.SelectedColor = System.Drawing.Color.Black;
            this.colorBox_Luar_LunarCalendar.Size = new System.Drawing.Size(32, 21);
            this.colorBox_Luar_LunarCalendar.TabIndex = 6;
            this.colorBox_Luar_LunarCalendar.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_LunarCalendar_ColorChanged);
            // 
            // colorBox_Luar_Heavenly
            // 
            this.colorBox_Luar_Heavenly.Extended = true;
            this.colorBox_Luar_Heavenly.Location = new System.Drawing.Point(122, 14);
            this.colorBox_Luar_Heavenly.Name = "colorBox_Luar_Heavenly";
            this.colorBox_Luar_Heavenly.SelectedColor = System.Drawing.Color.Black;
            this.colorBox_Luar_Heavenly.Size = new System.Drawing.Size(32, 21);
            this.colorBox_Luar_Heavenly.TabIndex = 6;
            this.colorBox_Luar_Heavenly.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_Heavenly_ColorChanged);
            // 
            // chkBox_Luar_Solar
            // 
            this.chkBox_Luar_Solar.AutoSize = true;
            this.chkBox_Luar_Solar.Location = new System.Drawing.Point(4, 70);
            this.chkBox_Luar_Solar.Name = "chkBox_Luar_Solar";
            this.chkBox_Luar_Solar.Size = new System.Drawing.Size(90, 16);
            this.chkBox_Luar_Solar.TabIndex = 0;
            this.chkBox_Luar_Solar.Text = "Solar Terms";
            this.chkBox_Luar_Solar.UseVisualStyleBackColor = true;
            this.chkBox_Luar_Solar.CheckedChanged += new System.EventHandler(this.chkBox_Luar_Solar_CheckedChanged);
            // 
            // chkBox_Luar_LunarCalendar
            // 
            this.chkBox_Luar_LunarCalendar.AutoSize = true;
            this.chkBox_Luar_LunarCalendar.Location = new System.Drawing.Point(4, 44);
            this.chkBox_Luar_LunarCalendar.Name = "chkBox_Luar_LunarCalendar";
            this.chkBox_Luar_LunarCalendar.Size = new System.Drawing.Size(108, 16);
            this.chkBox_Luar_LunarCalendar.TabIndex = 0;
            this.chkBox_Luar_LunarCalendar.Text = "Lunar Calendar";
            this.chkBox_Luar_LunarCalendar.UseVisualStyleBackColor = true;
            this.chkBox_Luar_LunarCalendar.CheckedChanged += new System.EventHandler(this.chkBox_Luar_LunarCalendar_CheckedChanged);
            // 
            // chkBox_Luar_Heavenly
            // 
            this.chkBox_Luar_Heavenly.AutoSize = true;
            this.chkBox_Luar_Heavenly.Location = new System.Drawing.Point(4, 17);
            this.chkBox_Luar_Heavenly.Name = "chkBox_Luar_Heavenly";
            this.chkBox_Luar_Heavenly.Size = new System.Drawing.Size(108, 16);
            this.chkBox_Luar_Heavenly.TabIndex = 0;
            this.chkBox_Luar_Heavenly.Text = "Heavenly Stems";
            this.chkBox_Luar_Heavenly.UseVisualStyleBackColor = true;
            this.chkBox_Luar_Heavenly.CheckedChanged += new System.EventHandler(this.chkBox_Luar_Heavenly_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtn_Luar_Multiline);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.rdoButn_Luar_Single);
            this.groupBox1.Location = new System.Drawing.Point(108, -6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 138);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // rdoBtn_Luar_Multiline
            // 
            this.rdoBtn_Luar_Multiline.AutoSize = true;
            this.rdoBtn_Luar_Multiline.Location = new System.Drawing.Point(140, 16);
            this.rdoBtn_Luar_Multiline.Name = "rdoBtn_Luar_Multiline";
            this.rdoBtn_Luar_Multiline.Size = new System.Drawing.Size(83, 16);
            this.rdoBtn_Luar_Multiline.TabIndex = 0;
            this.rdoBtn_Luar_Multiline.TabStop = true;
            this.rdoBtn_Luar_Multiline.Text = "Multi-line";
            this.rdoBtn_Luar_Multiline.UseVisualStyleBackColor = true;
            this.rdoBtn_Luar_Multiline.CheckedChanged += new System.EventHandler(this.rdoBtn_Luar_Multiline_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.colorBox_Luar_CustomText);
            this.groupBox3.Controls.Add(this.txtBox_Luar_CustomText);
            this.groupBox3.Controls.Add(this.chkBox_Luar_CustomText);
            this.groupBox3.Controls.Add(this.btn_Luar_AlignRight);
            this.groupBox3.Controls.Add(this.btn_Luar_Underline);
            this.groupBox3.Controls.Add(this.btn_Luar_AlignCenter);
            this.groupBox3.Controls.Add(this.btn_Luar_Italic);
            this.groupBox3.Controls.Add(this.btn_Luar_AlignLeft);
            this.groupBox3.Controls.Add(this.btn_Luar_Bold);
            this.groupBox3.Controls.Add(this.numUpDown_Luar_FontSize);
            this.groupBox3.Controls.Add(this.comboBox_Luar_FontName);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(4, 31);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(265, 100);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // colorBox_Luar_CustomText
            // 
            this.colorBox_Luar_CustomText.Extended = true;
            this.colorBox_Luar_CustomText.Location = new System.Drawing.Point(227, 70);
            this.colorBox_Luar_CustomText.Name = "colorBox_Luar_CustomText";
            this.colorBox_Luar_CustomText.SelectedColor = System.Drawing.Color.Black;
            this.colorBox_Luar_CustomText.Size = new System.Drawing.Size(32, 21);
            this.colorBox_Luar_CustomText.TabIndex = 6;
            this.colorBox_Luar_CustomText.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorBox_Luar_CustomText_ColorChanged);
            // 
            // txtBox_Luar_CustomText
            // 
            this.txtBox_Luar_CustomText.Location = new System.Drawing.Point(4, 70);
            this.txtBox_Luar_CustomText.Name = "txtBox_Luar_CustomText";
            this.txtBox_Luar_CustomText.Size = new System.Drawing.Size(211, 21);
            this.txtBox_Luar_CustomText.TabIndex = 5;
            this.txtBox_Luar_CustomText.TextChanged += new System.EventHandler(this.txtBox_Luar_CustomText_TextChanged);
            // 
            // chkBox_Luar_CustomText
            // 
            this.chkBox_Luar_CustomText.AutoSize = true;
            this.chkBox_Luar_CustomText.Location = new System.Drawing.Point(4, 52);
            this.chkBox_Luar_CustomText.Name = "chkBox_Luar_CustomText";
            this.chkBox_Luar_CustomText.Size = new System.Drawing.Size(90, 16);
            this.chkBox_Luar_CustomText.TabIndex = 4;
            this.chkBox_Luar_CustomText.Text = "Custom Text";
            this.chkBox_Luar_CustomText.UseVisualStyleBackColor = true;
            this.chkBox_Luar_CustomText.CheckedChanged += new System.EventHandler(this.chkBox_Luar_CustomText_CheckedChanged);
            // 
            // btn_Luar_AlignRight
            // 
            this.btn_Luar_AlignRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_AlignRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_AlignRight.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_AlignRight.Image")));
            this.btn_Luar_AlignRight.Location = new System.Drawing.Point(238, 28);
            this.btn_Luar_AlignRight.Name = "btn_Luar_AlignRight";
            this.btn_Luar_AlignRight.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_AlignRight.TabIndex = 3;
            this.btn_Luar_AlignRight.UseVisualStyleBackColor = true;
            this.btn_Luar_AlignRight.Click += new System.EventHandler(this.btn_Luar_AlignRight_Click);
            // 
            // btn_Luar_Underline
            // 
            this.btn_Luar_Underline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_Underline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_Underline.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_Underline.Image")));
            this.btn_Luar_Underline.Location = new System.Drawing.Point(172, 28);
            this.btn_Luar_Underline.Name = "btn_Luar_Underline";
            this.btn_Luar_Underline.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_Underline.TabIndex = 3;
            this.btn_Luar_Underline.UseVisualStyleBackColor = true;
            this.btn_Luar_Underline.Click += new System.EventHandler(this.btn_Luar_Underline_Click);
            // 
            // btn_Luar_AlignCenter
            // 
            this.btn_Luar_AlignCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_AlignCenter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_AlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_AlignCenter.Image")));
            this.btn_Luar_AlignCenter.Location = new System.Drawing.Point(216, 28);
            this.btn_Luar_AlignCenter.Name = "btn_Luar_AlignCenter";
            this.btn_Luar_AlignCenter.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_AlignCenter.TabIndex = 3;
            this.btn_Luar_AlignCenter.UseVisualStyleBackColor = true;
            this.btn_Luar_AlignCenter.Click += new System.EventHandler(this.btn_Luar_AlignCenter_Click);
            // 
            // btn_Luar_Italic
            // 
            this.btn_Luar_Italic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_Italic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_Italic.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_Italic.Image")));
            this.btn_Luar_Italic.Location = new System.Drawing.Point(150, 28);
            this.btn_Luar_Italic.Name = "btn_Luar_Italic";
            this.btn_Luar_Italic.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_Italic.TabIndex = 3;
            this.btn_Luar_Italic.UseVisualStyleBackColor = true;
            this.btn_Luar_Italic.Click += new System.EventHandler(this.btn_Luar_Italic_Click);
            // 
            // btn_Luar_AlignLeft
            // 
            this.btn_Luar_AlignLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_AlignLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_AlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_AlignLeft.Image")));
            this.btn_Luar_AlignLeft.Location = new System.Drawing.Point(194, 28);
            this.btn_Luar_AlignLeft.Name = "btn_Luar_AlignLeft";
            this.btn_Luar_AlignLeft.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_AlignLeft.TabIndex = 3;
            this.btn_Luar_AlignLeft.UseVisualStyleBackColor = true;
            this.btn_Luar_AlignLeft.Click += new System.EventHandler(this.btn_Luar_AlignLeft_Click);
            // 
            // btn_Luar_Bold
            // 
            this.btn_Luar_Bold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Luar_Bold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Luar_Bold.Image = ((System.Drawing.Image)(resources.GetObject("btn_Luar_Bold.Image")));
            this.btn_Luar_Bold.Location = new System.Drawing.Point(128, 28);
            this.btn_Luar_Bold.Name = "btn_Luar_Bold";
            this.btn_Luar_Bold.Size = new System.Drawing.Size(21, 21);
            this.btn_Luar_Bold.TabIndex = 3;
            this.btn_Luar_Bold.UseVisualStyleBackColor = true;
            this.btn_Luar_Bold.Click += new System.EventHandler(this.btn_Luar_Bold_Click);
            // 
            // numUpDown_Luar_FontSize
            // 
            this.numUpDown_Luar_FontSize.Location = new System.Drawing.Point(87, 28);
            this.numUpDown_Luar_FontSize.Minimum = new decimal(numericUpDown2);
            this.numUpDown_Luar_FontSize.Name = "numUpDown_Luar_FontSize";
            this.numUpDown_Luar_FontSize.Size = new System.Drawing.Size(39, 21);
            this.numUpDown_Luar_FontSize.TabIndex = 2;
            this.numUpDown_Luar_FontSize.Value = new decimal(numericUpDown2);
            this.numUpDown_Luar_FontSize.TextChanged += new System.EventHandler(this.numUpDown_Luar_FontSize_TextChanged);
            this.numUpDown_Luar_FontSize.ValueChanged += new System.EventHandler(this.numUpDown_Luar_FontSize_ValueChanged);
            // 
            // comboBox_Luar_FontName
            // 
            this.comboBox_Luar_FontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Luar_FontName.FormattingEnabled = true;
            this.comboBox_Luar_FontName.Location = new System.Drawing.Point(4, 28);
            this.comboBox_Luar_FontName.Name = "comboBox_Luar_FontName";
            this.comboBox_Luar_FontName.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Luar_FontName.TabIndex = 1;
            this.comboBox_Luar_FontName.SelectedIndexChanged += new System.EventHandler(this.comboBox_Luar_FontName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Font";
            // 
            // rdoButn_Luar_Single
            // 
            this.rdoButn_Luar_Single.AutoSize = true;
            this.rdoButn_Luar_Single.Location = new System.Drawing.Point(16, 16);
            this.rdoButn_Luar_Single.Name = "rdoButn_Luar_Single";
            this.rdoButn_Luar_Single.Size = new System.Drawing.Size(59, 16);
            this.rdoButn_Luar_Single.TabIndex = 0;
            this.rdoButn_Luar_Single.TabStop = true;
            this.rdoButn_Luar_Single.Text = "Single";
            this.rdoButn_Luar_Single.UseVisualStyleBackColor = true;
            this.rdoButn_Luar_Single.CheckedChanged += new System.EventHandler(this.rdoButn_Luar_Single_CheckedChanged);
            // 
            // panel_lunar_left
            // 
            this.panel_lunar_left.Controls.Add(this.groupBox_lunar);
            this.panel_lunar_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_lunar_left.Location = new System.Drawing.Point(0, 0);
            this.panel_lunar_left.Name = "panel_lunar_left";
            this.panel_lunar_left.Size = new System.Drawing.Size(108, 133);
            this.panel_lunar_left.TabIndex = 6;
            // 
            // groupBox_lunar
            // 
            this.groupBox_lunar.Controls.Add(this.numUpDown_Lunar_Height);
            this.groupBox_lunar.Controls.Add(this.numUpDown_Lunar_Y);
            this.groupBox_lunar.Controls.Add(this.numUpDown_Lunar_Width);
            this.groupBox_lunar.Controls.Add(this.numUpDown_Lunar_X);
            this.groupBox_lunar.Controls.Add(this.lab_lunar_height);
            this.groupBox_lunar.Controls.Add(this.txtBox_Lunar_Name);
            this.groupBox_lunar.Controls.Add(this.lab_lunar_width);
            this.groupBox_lunar.Controls.Add(this.lab_lunar_y);
            this.groupBox_lunar.Controls.Add(this.lab_lunar_x);
            this.groupBox_lunar.Controls.Add(this.lab_lunar_panelname);
            this.groupBox_lunar.Location = new System.Drawing.Point(0, -6);
            this.groupBox_lunar.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_lunar.Name = "groupBox_lunar";
            this.groupBox_lunar.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_lunar.Size = new System.Drawing.Size(105, 138);
            this.groupBox_lunar.TabIndex = 2;
            this.groupBox_lunar.TabStop = false;
            // 
            // numUpDown_Lunar_Height
            // 
            this.numUpDown_Lunar_Height.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_Lunar_Height.Name = "numUpDown_Lunar_Height";
            this.numUpDown_Lunar_Height.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Lunar_Height.TabIndex = 2;
            this.numUpDown_Lunar_Height.TextChanged += new System.EventHandler(this.numUpDown_Lunar_Height_TextChanged);
            this.numUpDown_Lunar_Height.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Height_ValueChanged);
            // 
            // numUpDown_Lunar_Y
            // 
            this.numUpDown_Lunar_Y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_Lunar_Y.Name = "numUpDown_Lunar_Y";
            this.numUpDown_Lunar_Y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Lunar_Y.TabIndex = 2;
            this.numUpDown_Lunar_Y.TextChanged += new System.EventHandler(this.numUpDown_Lunar_Y_TextChanged);
            this.numUpDown_Lunar_Y.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Y_ValueChanged);
            // 
            // numUpDown_Lunar_Width
            // 
            this.numUpDown_Lunar_Width.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_Lunar_Width.Name = "numUpDown_Lunar_Width";
            this.numUpDown_Lunar_Width.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_Lunar_Width.TabIndex = 2;
            this.numUpDown_Lunar_Width.TextChanged += new System.EventHandler(this.numUpDown_Lunar_Width_TextChanged);
            this.numUpDown_Lunar_Width.ValueChanged += new System.EventHandler(this.numUpDown_Lunar_Width_ValueChanged);
            // 
            // numUpDown_Lunar_X
            // 
            this.numUpDown_Lunar_X.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_Lunar_X.Name = "numUpDown_Lunar_X";
            this.numUpDown_Lunar_X.Size = new System.Drawing.Size(45, 21);
        }
        #endregion
    }
}
