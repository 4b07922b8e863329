namespace ValneFen
{
    partial class Fm_AddBulletin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_AddBulletin));
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDown_x = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numUpDown_y = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numUpDown_w = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBox_BulletinName = new System.Windows.Forms.TextBox();
            this.dateTimePicker_stopdate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_offtime3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_offtime2 = new System.Windows.Forms.DateTimePicker();
            this.chkBox_ConverFlag = new System.Windows.Forms.CheckBox();
            this.chkBox_PowerDownProtection = new System.Windows.Forms.CheckBox();
            this.dateTimePicker_offtime1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_ontime3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_ontime2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_ontime1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_StartDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_offtime1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox_BgColor = new System.Windows.Forms.PictureBox();
            this.pictureBox_FontColor = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_fontname = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_FontColor = new System.Windows.Forms.Label();
            this.label_fontname = new System.Windows.Forms.Label();
            this.numUpDown_h = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_FontSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numUpDown_playtime = new System.Windows.Forms.NumericUpDown();
            this.richTextBox_Context = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Enter = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.label_display_effects = new System.Windows.Forms.Label();
            this.label_display_speed = new System.Windows.Forms.Label();
            this.combox_display_effects = new System.Windows.Forms.ComboBox();
            this.combox_display_speed = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_w)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BgColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_FontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_playtime)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            // 
            // numUpDown_x
            // 
            this.numUpDown_x.Location = new System.Drawing.Point(23, 48);
            this.numUpDown_x.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUpDown_x.Name = "numUpDown_x";
            this.numUpDown_x.Size = new System.Drawing.Size(50, 21);
            this.numUpDown_x.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(79, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Y";
            // 
            // numUpDown_y
            // 
            this.numUpDown_y.Location = new System.Drawing.Point(96, 48);
            this.numUpDown_y.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUpDown_y.Name = "numUpDown_y";
            this.numUpDown_y.Size = new System.Drawing.Size(50, 21);
            this.numUpDown_y.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Width";
            // 
            // numUpDown_w
            // 
            this.numUpDown_w.Location = new System.Drawing.Point(200, 48);
            this.numUpDown_w.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUpDown_w.Name = "numUpDown_w";
            this.numUpDown_w.Size = new System.Drawing.Size(50, 21);
            this.numUpDown_w.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.combox_display_speed);
            this.groupBox1.Controls.Add(this.combox_display_effects);
            this.groupBox1.Controls.Add(this.txtBox_BulletinName);
            this.groupBox1.Controls.Add(this.dateTimePicker_stopdate);
            this.groupBox1.Controls.Add(this.dateTimePicker_offtime3);
            this.groupBox1.Controls.Add(this.dateTimePicker_offtime2);
            this.groupBox1.Controls.Add(this.dateTimePicker_offtime1);
            this.groupBox1.Controls.Add(this.dateTimePicker_ontime3);
            this.groupBox1.Controls.Add(this.dateTimePicker_ontime2);
            this.groupBox1.Controls.Add(this.dateTimePicker_ontime1);
            this.groupBox1.Controls.Add(this.dateTimePicker_StartDate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label_display_speed);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label_display_effects);
            this.groupBox1.Controls.Add(this.label_offtime1);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.pictureBox_BgColor);
            this.groupBox1.Controls.Add(this.pictureBox_FontColor);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox_fontname);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label_FontColor);
            this.groupBox1.Controls.Add(this.label_fontname);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numUpDown_h);
            this.groupBox1.Controls.Add(this.numUpDown_FontSize);
            this.groupBox1.Controls.Add(this.numUpDown_w);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numUpDown_y);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numUpDown_playtime);
            this.groupBox1.Controls.Add(this.numUpDown_x);
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 271);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bulletin Params";
            // 
            // txtBox_BulletinName
            // 
            this.txtBox_BulletinName.Location = new System.Drawing.Point(44, 17);
            this.txtBox_BulletinName.Name = "txtBox_BulletinName";
            this.txtBox_BulletinName.Size = new System.Drawing.Size(132, 21);
            this.txtBox_BulletinName.TabIndex = 10;
            // 
            // dateTimePicker_stopdate
            // 
            this.dateTimePicker_stopdate.Location = new System.Drawing.Point(259, 128);
            this.dateTimePicker_stopdate.Name = "dateTimePicker_stopdate";
            this.dateTimePicker_stopdate.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_stopdate.TabIndex = 9;
            // 
            // dateTimePicker_offtime3
            // 
            this.dateTimePicker_offtime3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_offtime3.Location = new System.Drawing.Point(259, 211);
            this.dateTimePicker_offtime3.Name = "dateTimePicker_offtime3";
            this.dateTimePicker_offtime3.ShowUpDown = true;
            this.dateTimePicker_offtime3.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_offtime3.TabIndex = 9;
            this.dateTimePicker_offtime3.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // dateTimePicker_offtime2
            // 
            this.dateTimePicker_offtime2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_offtime2.Location = new System.Drawing.Point(259, 184);
            this.dateTimePicker_offtime2.Name = "dateTimePicker_offtime2";
            this.dateTimePicker_offtime2.ShowUpDown = true;
            this.dateTimePicker_offtime2.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_offtime2.TabIndex = 9;
            this.dateTimePicker_offtime2.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // chkBox_ConverFlag
            // 
            this.chkBox_ConverFlag.AutoSize = true;
            this.chkBox_ConverFlag.Location = new System.Drawing.Point(6, 439);
            this.chkBox_ConverFlag.Name = "chkBox_ConverFlag";
            this.chkBox_ConverFlag.Size = new System.Drawing.Size(72, 16);
            this.chkBox_ConverFlag.TabIndex = 7;
            this.chkBox_ConverFlag.Text = "Cover";
            this.chkBox_ConverFlag.UseVisualStyleBackColor = true;
            this.chkBox_ConverFlag.Visible = false;
            // 
            // chkBox_PowerDownProtection
            // 
            this.chkBox_PowerDownProtection.AutoSize = true;
            this.chkBox_PowerDownProtection.Location = new System.Drawing.Point(69, 439);
            this.chkBox_PowerDownProtection.Name = "chkBox_PowerDownProtection";
            this.chkBox_PowerDownProtection.Size = new System.Drawing.Size(138, 16);
            this.chkBox_PowerDownProtection.TabIndex = 8;
            this.chkBox_PowerDownProtection.Text = "PowerDownProtection";
            this.chkBox_PowerDownProtection.UseVisualStyleBackColor = true;
            this.chkBox_PowerDownProtection.Visible = false;
            // 
            // dateTimePicker_offtime1
            // 
            this.dateTimePicker_offtime1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_offtime1.Location = new System.Drawing.Point(259, 157);
            this.dateTimePicker_offtime1.Name = "dateTimePicker_offtime1";
            this.dateTimePicker_offtime1.ShowUpDown = true;
            this.dateTimePicker_offtime1.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_offtime1.TabIndex = 9;
            this.dateTimePicker_offtime1.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // dateTimePicker_ontime3
            // 
            this.dateTimePicker_ontime3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_ontime3.Location = new System.Drawing.Point(76, 211);
            this.dateTimePicker_ontime3.Name = "dateTimePicker_ontime3";
            this.dateTimePicker_ontime3.ShowUpDown = true;
            this.dateTimePicker_ontime3.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_ontime3.TabIndex = 9;
            this.dateTimePicker_ontime3.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // dateTimePicker_ontime2
            // 
            this.dateTimePicker_ontime2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_ontime2.Location = new System.Drawing.Point(76, 184);
            this.dateTimePicker_ontime2.Name = "dateTimePicker_ontime2";
            this.dateTimePicker_ontime2.ShowUpDown = true;
            this.dateTimePicker_ontime2.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_ontime2.TabIndex = 9;
            this.dateTimePicker_ontime2.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // dateTimePicker_ontime1
            // 
            this.dateTimePicker_ontime1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_ontime1.Location = new System.Drawing.Point(76, 157);
            this.dateTimePicker_ontime1.Name = "dateTimePicker_ontime1";
            this.dateTimePicker_ontime1.ShowUpDown = true;
            this.dateTimePicker_ontime1.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_ontime1.TabIndex = 9;
            this.dateTimePicker_ontime1.Value = new System.DateTime(2013, 9, 12, 16, 17, 0, 0);
            // 
            // dateTimePicker_StartDate
            // 
            this.dateTimePicker_StartDate.Location = new System.Drawing.Point(76, 128);
            this.dateTimePicker_StartDate.Name = "dateTimePicker_StartDate";
            this.dateTimePicker_StartDate.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker_StartDate.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(200, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "EndDate";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 217);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "OffTime3";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(200, 190);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "OffTime2";
            // 
            // label_offtime1
            // 
            this.label_offtime1.AutoSize = true;
            this.label_offtime1.Location = new System.Drawing.Point(200, 163);
            this.label_offtime1.Name = "label_offtime1";
            this.label_offtime1.Size = new System.Drawing.Size(53, 12);
            this.label_offtime1.TabIndex = 6;
            this.label_offtime1.Text = "OffTime1";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 217);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "OnTime3";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 190);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "OnTime2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "OnTime1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 132);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "StartDate";
            // 
            // pictureBox_BgColor
            // 
            this.pictureBox_BgColor.BackColor = System.Drawing.Color.Red;
            this.pictureBox_BgColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_BgColor.Location = new System.Drawing.Point(271, 105);
            this.pictureBox_BgColor.Name = "pictureBox_BgColor";
            this.pictureBox_BgColor.Size = new System.Drawing.Size(100, 18);
            this.pictureBox_BgColor.TabIndex = 5;
            this.pictureBox_BgColor.TabStop = false;
            this.pictureBox_BgColor.Click += new System.EventHandler(this.pictureBox_BgColor_Click);
            // 
            // pictureBox_FontColor
            // 
            this.pictureBox_FontColor.BackColor = System.Drawing.Color.Red;
            this.pictureBox_FontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_FontColor.Location = new System.Drawing.Point(76, 105);
            this.pictureBox_FontColor.Name = "pictureBox_FontColor";
            this.pictureBox_FontColor.Size = new System.Drawing.Size(100, 18);
            this.pictureBox_FontColor.TabIndex = 5;
            this.pictureBox_FontColor.TabStop = false;
            this.pictureBox_FontColor.Click += new System.EventHandler(this.pictureBox_FontColor_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "FontSize";
            // 
            // comboBox_fontname
            // 
            this.comboBox_fontname.FormattingEnabled = true;
            this.comboBox_fontname.Location = new System.Drawing.Point(76, 79);
            this.comboBox_fontname.Name = "comboBox_fontname";
            this.comboBox_fontname.Size = new System.Drawing.Size(100, 20);
            this.comboBox_fontname.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "bgColor";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(330, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Second";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "Name";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(194, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "PlayTime";
            // 
            // label_FontColor
            // 
            this.label_FontColor.AutoSize = true;
            this.label_FontColor.Location = new System.Drawing.Point(9, 109);
            this.label_FontColor.Name = "label_FontColor";
            this.label_FontColor.Size = new System.Drawing.Size(59, 12);
            this.label_FontColor.TabIndex = 0;
            this.label_FontColor.Text = "FontColor";
            // 
            // label_fontname
            // 
            this.label_fontname.AutoSize = true;
            this.label_fontname.Location = new System.Drawing.Point(9, 82);
            this.label_fontname.Name = "label_fontname";
            this.label_fontname.Size = new System.Drawing.Size(53, 12);
            this.label_fontname.TabIndex = 0;
            this.label_fontname.Text = "FontName";
            // 
            // numUpDown_h
            // 
            this.numUpDown_h.Location = new System.Drawing.Point(321, 48);
            this.numUpDown_h.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUpDown_h.Name = "numUpDown_h";
            this.numUpDown_h.Size = new System.Drawing.Size(50, 21);
            this.numUpDown_h.TabIndex = 2;
            // 
            // numUpDown_FontSize
            // 
            this.numUpDown_FontSize.Location = new System.Drawing.Point(271, 77);
            this.numUpDown_FontSize.Name = "numUpDown_FontSize";
            this.numUpDown_FontSize.Size = new System.Drawing.Size(100, 21);
            this.numUpDown_FontSize.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Height";
            // 
            // numUpDown_playtime
            // 
            this.numUpDown_playtime.Location = new System.Drawing.Point(259, 17);
            this.numUpDown_playtime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numUpDown_playtime.Name = "numUpDown_playtime";
            this.numUpDown_playtime.Size = new System.Drawing.Size(60, 21);
            this.numUpDown_playtime.TabIndex = 2;
            // 
            // richTextBox_Context
            // 
            this.richTextBox_Context.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Context.Location = new System.Drawing.Point(3, 17);
            this.richTextBox_Context.Name = "richTextBox_Context";
            this.richTextBox_Context.Size = new System.Drawing.Size(372, 134);
            this.richTextBox_Context.TabIndex = 10;
            this.richTextBox_Context.Text = "";
            this.richTextBox_Context.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBox_Context);
            this.groupBox2.Location = new System.Drawing.Point(3, 272);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(378, 154);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bulletin Context";
            // 
            // btn_Enter
            // 
            this.btn_Enter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Enter.Location = new System.Drawing.Point(211, 432);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new System.Drawing.Size(75, 23);
            this.btn_Enter.TabIndex = 12;
            this.btn_Enter.Text = "Enter";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new System.EventHandler(this.btn_Enter_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(299, 431);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 12;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // label_display_effects
            // 
            this.label_display_effects.AutoSize = true;
            this.label_display_effects.Location = new System.Drawing.Point(9, 244);
            this.label_display_effects.Name = "label_display_effects";
            this.label_display_effects.Size = new System.Drawing.Size(95, 12);
            this.label_display_effects.TabIndex = 6;
            this.label_display_effects.Text = "display effects";
            // 
            // label_display_speed
            // 
            this.label_display_speed.AutoSize = true;
            this.label_display_speed.Location = new System.Drawing.Point(194, 244);
            this.label_display_speed.Name = "label_display_speed";
            this.label_display_speed.Size = new System.Drawing.Size(83, 12);
            this.label_display_speed.TabIndex = 6;
            this.label_display_speed.Text = "display speed";
            // 
            // combox_display_effects
            // 
            this.combox_display_effects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_display_effects.FormattingEnabled = true;
            this.combox_display_effects.Location = new System.Drawing.Point(111, 244);
            this.combox_display_effects.Name = "combox_display_effects";
            this.combox_display_effects.Size = new System.Drawing.Size(76, 20);
            this.combox_display_effects.TabIndex = 11;
            // 
            // combox_display_speed
            // 
            this.combox_display_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_display_speed.FormattingEnabled = true;
            this.combox_display_speed.Location = new System.Drawing.Point(296, 243);
            this.combox_display_speed.Name = "combox_display_speed";
            this.combox_display_speed.Size = new System.Drawing.Size(76, 20);
            this.combox_display_speed.TabIndex = 11;
            // 
            // Fm_AddBulletin
            // 
            this.AcceptButton = this.btn_Enter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(385, 458);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Enter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkBox_ConverFlag);
            this.Controls.Add(this.chkBox_PowerDownProtection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_AddBulletin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bulletin";
            this.Load += new System.EventHandler(this.Fm_AddBulletin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_w)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BgColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_FontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_playtime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUpDown_x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numUpDown_y;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numUpDown_w;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_stopdate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_offtime1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_ontime1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_StartDate;
        private System.Windows.Forms.CheckBox chkBox_PowerDownProtection;
        private System.Windows.Forms.CheckBox chkBox_ConverFlag;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_offtime1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox_BgColor;
        private System.Windows.Forms.PictureBox pictureBox_FontColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_fontname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_FontColor;
        private System.Windows.Forms.Label label_fontname;
        private System.Windows.Forms.NumericUpDown numUpDown_h;
        private System.Windows.Forms.NumericUpDown numUpDown_FontSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker_offtime3;
        private System.Windows.Forms.DateTimePicker dateTimePicker_offtime2;
        private System.Windows.Forms.DateTimePicker dateTimePicker_ontime3;
        private System.Windows.Forms.DateTimePicker dateTimePicker_ontime2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numUpDown_playtime;
        private System.Windows.Forms.RichTextBox richTextBox_Context;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Enter;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TextBox txtBox_BulletinName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_display_speed;
        private System.Windows.Forms.Label label_display_effects;
        private System.Windows.Forms.ComboBox combox_display_speed;
        private System.Windows.Forms.ComboBox combox_display_effects;
    }
}
