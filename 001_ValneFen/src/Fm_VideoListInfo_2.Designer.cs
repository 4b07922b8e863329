namespace ValneFen
{
	partial class Fm_VideoListInfo_2
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_VideoListInfo_2));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox_VideoList = new System.Windows.Forms.GroupBox();
			this.table_VideoList = new XPTable.Models.Table();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.panel_convert = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label_video_addr = new System.Windows.Forms.Label();
			this.radioButton_high_level = new System.Windows.Forms.RadioButton();
			this.radioButton_middle_level = new System.Windows.Forms.RadioButton();
			this.radioButton_low_level = new System.Windows.Forms.RadioButton();
			this.progressBar_convert = new System.Windows.Forms.ProgressBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbx_scalemode = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tb_height = new System.Windows.Forms.TextBox();
			this.tb_width = new System.Windows.Forms.TextBox();
			this.cbx_videoformat = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cbx_samplingrate_audio = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cbx_soundchannel = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbx_bit_audio = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cbx_audiocode = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cbx_ratio = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbx_frame = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbx_video_bit = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbx_videocode = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbx_size = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tb_video_filepath = new System.Windows.Forms.TextBox();
			this.tb_video_covert_filepath = new System.Windows.Forms.TextBox();
			this.btn_start_convert = new System.Windows.Forms.Button();
			this.panel_body = new System.Windows.Forms.Panel();
			this.timer_Video_Convert = new System.Windows.Forms.Timer(this.components);
			this.groupBox_VideoList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.table_VideoList)).BeginInit();
			this.panel_convert.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel_body.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			// The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
			for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "16.bmp");
			this.imageList1.Images.SetKeyName(1, "8.bmp");
			this.imageList1.Images.SetKeyName(2, "checked.bmp");
			this.imageList1.Images.SetKeyName(3, "unchecked.bmp");
			// 
			// groupBox_VideoList
			// 
			this.groupBox_VideoList.Controls.Add(this.table_VideoList);
			this.groupBox_VideoList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_VideoList.Location = new System.Drawing.Point(0, 0);
			this.groupBox_VideoList.Name = "groupBox_VideoList";
			this.groupBox_VideoList.Size = new System.Drawing.Size(514, 258);
			this.groupBox_VideoList.TabIndex = 0;
			this.groupBox_VideoList.TabStop = false;
			this.groupBox_VideoList.Text = "VideoList";
			// 
			// table_VideoList
			// 
			this.table_VideoList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.table_VideoList.Location = new System.Drawing.Point(3, 17);
			this.table_VideoList.Name = "table_VideoList";
			this.table_VideoList.Size = new System.Drawing.Size(508, 238);
			this.table_VideoList.TabIndex = 0;
			this.table_VideoList.Text = "table1";
			this.table_VideoList.CellClick += new XPTable.Events.CellMouseEventHandler(this.table_VideoList_CellClick);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 17);
			this.label1.Margin = new System.Windows.Forms.Padding(3);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(1);
			this.label1.Size = new System.Drawing.Size(188, 146);
			this.label1.TabIndex = 1;
			this.label1.Text = "Video source pixel is too high, please add after transcoding; If you insist on adding, there will be a long time to send programs, please confirm whether addor not?";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(220, 141);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(88, 23);
			this.btn_Cancel.TabIndex = 0;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Add.Location = new System.Drawing.Point(6, 141);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(88, 23);
			this.btn_Add.TabIndex = 0;
			this.btn_Add.Text = "Add";
			this.btn_Add.UseVisualStyleBackColor = true;
			this.btn_Add.Visible = false;
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// panel_convert
			// 
			this.panel_convert.Controls.Add(this.groupBox3);
			this.panel_convert.Controls.Add(this.groupBox2);
			this.panel_convert.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_convert.Location = new System.Drawing.Point(0, 258);
			this.panel_convert.Name = "panel_convert";
			this.panel_convert.Size = new System.Drawing.Size(514, 175);
			this.panel_convert.TabIndex = 5;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(194, 166);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Notice";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.btn_Cancel);
			this.groupBox2.Controls.Add(this.label_video_addr);
			this.groupBox2.Controls.Add(this.btn_Add);
			this.groupBox2.Controls.Add(this.radioButton_high_level);
			this.groupBox2.Controls.Add(this.radioButton_middle_level);
			this.groupBox2.Controls.Add(this.radioButton_low_level);
			this.groupBox2.Controls.Add(this.progressBar_convert);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.tb_video_filepath);
			this.groupBox2.Controls.Add(this.tb_video_covert_filepath);
			this.groupBox2.Controls.Add(this.btn_start_convert);
			this.groupBox2.Location = new System.Drawing.Point(198, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(312, 166);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Simple Video Convert";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "Save Addr";
			// 
			// label_video_addr
			// 
			this.label_video_addr.AutoSize = true;
			this.label_video_addr.Location = new System.Drawing.Point(6, 15);
			this.label_video_addr.Name = "label_video_addr";
			this.label_video_addr.Size = new System.Drawing.Size(65, 12);
			this.label_video_addr.TabIndex = 17;
			this.label_video_addr.Text = "Video Addr";
			// 
			// radioButton_high_level
			// 
			this.radioButton_high_level.AutoSize = true;
			this.radioButton_high_level.Location = new System.Drawing.Point(219, 95);
			this.radioButton_high_level.Name = "radioButton_high_level";
			this.radioButton_high_level.Size = new System.Drawing.Size(95, 16);
			this.radioButton_high_level.TabIndex = 16;
			this.radioButton_high_level.Text = "High Quality";
			this.radioButton_high_level.UseVisualStyleBackColor = true;
			this.radioButton_high_level.CheckedChanged += new System.EventHandler(this.radioButton_high_level_CheckedChanged);
			// 
			// radioButton_middle_level
			// 
			this.radioButton_middle_level.AutoSize = true;
			this.radioButton_middle_level.Checked = true;
			this.radioButton_middle_level.Location = new System.Drawing.Point(112, 95);
			this.radioButton_middle_level.Name = "radioButton_middle_level";
			this.radioButton_middle_level.Size = new System.Drawing.Size(107, 16);
			this.radioButton_middle_level.TabIndex = 15;
			this.radioButton_middle_level.TabStop = true;
			this.radioButton_middle_level.Text = "Middle Quality";
			this.radioButton_middle_level.UseVisualStyleBackColor = true;
			this.radioButton_middle_level.CheckedChanged += new System.EventHandler(this.radioButton_middle_level_CheckedChanged);
			// 
			// radioButton_low_level
			// 
			this.radioButton_low_level.AutoSize = true;
			this.radioButton_low_level.Location = new System.Drawing.Point(5, 95);
			this.radioButton_low_level.Name = "radioButton_low_level";
			this.radioButton_low_level.Size = new System.Drawing.Size(107, 16);
			this.radioButton_low_level.TabIndex = 14;
			this.radioButton_low_level.Text = "Common Quality";
			this.radioButton_low_level.UseVisualStyleBackColor = true;
			this.radioButton_low_level.CheckedChanged += new System.EventHandler(this.radioButton_low_level_CheckedChanged);
			// 
			// progressBar_convert
			// 
			this.progressBar_convert.Location = new System.Drawing.Point(6, 117);
			this.progressBar_convert.Name = "progressBar_convert";
			this.progressBar_convert.Size = new System.Drawing.Size(300, 20);
			this.progressBar_convert.TabIndex = 10;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbx_scalemode);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.tb_height);
			this.groupBox1.Controls.Add(this.tb_width);
			this.groupBox1.Controls.Add(this.cbx_videoformat);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.cbx_samplingrate_audio);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.cbx_soundchannel);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.cbx_bit_audio);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.cbx_audiocode);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.cbx_ratio);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cbx_frame);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.cbx_video_bit);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cbx_videocode);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cbx_size);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(8, 219);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(447, 30);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Settings";
			this.groupBox1.Visible = false;
			// 
			// cbx_scalemode
			// 
			this.cbx_scalemode.FormattingEnabled = true;
			this.cbx_scalemode.Items.AddRange(new object[] {
			"Stretch",
			"expand"});
			this.cbx_scalemode.Location = new System.Drawing.Point(79, 43);
			this.cbx_scalemode.Name = "cbx_scalemode";
			this.cbx_scalemode.Size = new System.Drawing.Size(93, 20);
			this.cbx_scalemode.TabIndex = 28;
			this.cbx_scalemode.Text = "Stretch";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(6, 47);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 27;
			this.label20.Text = "ZoomMode";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(248, 48);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(41, 12);
			this.label19.TabIndex = 26;
			this.label19.Text = "Height";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(248, 22);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 12);
			this.label18.TabIndex = 25;
			this.label18.Text = "Width";
			// 
			// tb_height
			// 
			this.tb_height.Location = new System.Drawing.Point(325, 43);
			this.tb_height.Name = "tb_height";
			this.tb_height.Size = new System.Drawing.Size(93, 21);
			this.tb_height.TabIndex = 24;
			this.tb_height.Text = "480";
			// 
			// tb_width
			// 
			this.tb_width.Location = new System.Drawing.Point(325, 17);
			this.tb_width.Name = "tb_width";
			this.tb_width.Size = new System.Drawing.Size(93, 21);
			this.tb_width.TabIndex = 23;
			this.tb_width.Text = "640";
			// 
			// cbx_videoformat
			// 
			this.cbx_videoformat.FormattingEnabled = true;
			this.cbx_videoformat.Items.AddRange(new object[] {
			"AVI",
			"MPEG",
			"MP4",
			"MOV",
			"MKV",
			"FLV",
			"WMV",
			"WEBM",
			"3GP"});
			this.cbx_videoformat.Location = new System.Drawing.Point(79, 174);
			this.cbx_videoformat.Name = "cbx_videoformat";
			this.cbx_videoformat.Size = new System.Drawing.Size(93, 20);
			this.cbx_videoformat.TabIndex = 22;
			this.cbx_videoformat.Text = "MP4";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 178);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(71, 12);
			this.label17.TabIndex = 21;
			this.label17.Text = "VideoFormat";
			// 
			// cbx_samplingrate_audio
			// 
			this.cbx_samplingrate_audio.FormattingEnabled = true;
			this.cbx_samplingrate_audio.Items.AddRange(new object[] {
			"8000",
			"11025",
			"16000",
			"22050",
			"32000",
			"44100",
			"48000",
			"Same as source"});
			this.cbx_samplingrate_audio.Location = new System.Drawing.Point(325, 148);
			this.cbx_samplingrate_audio.Name = "cbx_samplingrate_audio";
			this.cbx_samplingrate_audio.Size = new System.Drawing.Size(93, 20);
			this.cbx_samplingrate_audio.TabIndex = 20;
			this.cbx_samplingrate_audio.Text = "44100";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(248, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 19;
			this.label13.Text = "SampleRate";
			// 
			// cbx_soundchannel
			// 
			this.cbx_soundchannel.FormattingEnabled = true;
			this.cbx_soundchannel.Items.AddRange(new object[] {
			"1",
			"2",
			"5.1",
			"Same as source"});
			this.cbx_soundchannel.Location = new System.Drawing.Point(325, 122);
			this.cbx_soundchannel.Name = "cbx_soundchannel";
			this.cbx_soundchannel.Size = new System.Drawing.Size(93, 20);
			this.cbx_soundchannel.TabIndex = 18;
			this.cbx_soundchannel.Text = "2";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(248, 126);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 12);
			this.label14.TabIndex = 17;
			this.label14.Text = "SoundChannel";
			// 
			// cbx_bit_audio
			// 
			this.cbx_bit_audio.FormattingEnabled = true;
			this.cbx_bit_audio.Items.AddRange(new object[] {
			"12",
			"32",
			"48",
			"64",
			"80",
			"96",
			"112",
			"128",
			"160",
			"192",
			"224",
			"256",
			"320",
			"620"});
			this.cbx_bit_audio.Location = new System.Drawing.Point(325, 96);
			this.cbx_bit_audio.Name = "cbx_bit_audio";
			this.cbx_bit_audio.Size = new System.Drawing.Size(93, 20);
			this.cbx_bit_audio.TabIndex = 16;
			this.cbx_bit_audio.Text = "128";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(248, 100);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 15;
			this.label15.Text = "AudioBit";
			// 
			// cbx_audiocode
			// 
			this.cbx_audiocode.FormattingEnabled = true;
			this.cbx_audiocode.Items.AddRange(new object[] {
			"Direct Stream Copy",
			"Mp3",
			"AAC",
			"Ogg Vorbis",
			"WAV",
			"AC3",
			"Mp2",
			"Wmav2",
			"Speex",
			"Opus",
			"None"});
			this.cbx_audiocode.Location = new System.Drawing.Point(325, 70);
			this.cbx_audiocode.Name = "cbx_audiocode";
			this.cbx_audiocode.Size = new System.Drawing.Size(93, 20);
			this.cbx_audiocode.TabIndex = 14;
			this.cbx_audiocode.Text = "AAC";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(248, 74);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(71, 12);
			this.label16.TabIndex = 13;
			this.label16.Text = "AudioEncode";
			// 
			// cbx_ratio
			// 
			this.cbx_ratio.FormattingEnabled = true;
			this.cbx_ratio.Items.AddRange(new object[] {
			"Keep",
			"4/3",
			"16/9",
			"1.85",
			"2.35",
			"1.3333",
			"1.7777"});
			this.cbx_ratio.Location = new System.Drawing.Point(79, 148);
			this.cbx_ratio.Name = "cbx_ratio";
			this.cbx_ratio.Size = new System.Drawing.Size(93, 20);
			this.cbx_ratio.TabIndex = 12;
			this.cbx_ratio.Text = "Keep";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 152);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(77, 12);
			this.label12.TabIndex = 11;
			this.label12.Text = "DisplayRatio";
			// 
			// cbx_frame
			// 
			this.cbx_frame.FormattingEnabled = true;
			this.cbx_frame.Items.AddRange(new object[] {
			"Same as source",
			"8",
			"10",
			"12",
			"15",
			"20",
			"23.976",
			"25",
			"29.97",
			"30",
			"50",
			"59.94",
			"60"});
			this.cbx_frame.Location = new System.Drawing.Point(79, 122);
			this.cbx_frame.Name = "cbx_frame";
			this.cbx_frame.Size = new System.Drawing.Size(93, 20);
			this.cbx_frame.TabIndex = 10;
			this.cbx_frame.Text = "23.976";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 126);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 9;
			this.label11.Text = "VideoFrame";
			// 
			// cbx_video_bit
			// 
			this.cbx_video_bit.FormattingEnabled = true;
			this.cbx_video_bit.Items.AddRange(new object[] {
			"1024",
			"1200",
			"1400",
			"1500",
			"1600",
			"1800",
			"2000",
			"2200",
			"2500",
			"2800",
			"3000",
			"3500",
			"3800",
			"4000",
			"4500",
			"4800",
			"5000",
			"5500",
			"6000",
			"6500",
			"7000",
			"8000",
			"9000",
			"10000",
			"11000",
			"12000",
			"13000",
			"15000",
			"16000",
			"18000",
			"20000",
			"22000",
			"25000",
			"28000",
			"30000"});
			this.cbx_video_bit.Location = new System.Drawing.Point(79, 96);
			this.cbx_video_bit.Name = "cbx_video_bit";
			this.cbx_video_bit.Size = new System.Drawing.Size(93, 20);
			this.cbx_video_bit.TabIndex = 8;
			this.cbx_video_bit.Text = "1800";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 100);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 7;
			this.label10.Text = "VideoBit";
			// 
			// cbx_videocode
			// 
			this.cbx_videocode.FormattingEnabled = true;
			this.cbx_videocode.Items.AddRange(new object[] {
			"Mpeg 1",
			"Mpeg 2",
			"Xvid",
			"Mpeg 4",
			"H264",
			"FLV",
			"WMV",
			"VP8",
			"Huffyuv",
			"ProRes",
			"Direct Copy",
			"None"});
			this.cbx_videocode.Location = new System.Drawing.Point(79, 70);
			this.cbx_videocode.Name = "cbx_videocode";
			this.cbx_videocode.Size = new System.Drawing.Size(93, 20);
			this.cbx_videocode.TabIndex = 6;
			this.cbx_videocode.Text = "Mpeg 4";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 74);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 12);
			this.label9.TabIndex = 5;
			this.label9.Text = "VideoEncode";
			// 
			// cbx_size
			// 
			this.cbx_size.DisplayMember = "1";
			this.cbx_size.FormattingEnabled = true;
			this.cbx_size.Items.AddRange(new object[] {
			"Original",
			"160x112",
			"176x144",
			"220x176",
			"320x240",
			"352x240",
			"352x288",
			"368x208",
			"480x272",
			"480x320",
			"480x360",
			"480x480",
			"480x576",
			"512x384",
			"640x480",
			"720x480",
			"720x576",
			"854x480 ",
			"960x720",
			"960x540",
			"1080x720",
			"1280x720",
			"1440x1080",
			"1920x1080"});
			this.cbx_size.Location = new System.Drawing.Point(79, 17);
			this.cbx_size.Name = "cbx_size";
			this.cbx_size.Size = new System.Drawing.Size(93, 20);
			this.cbx_size.TabIndex = 4;
			this.cbx_size.Text = "640x480";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "SizeList";
			// 
			// tb_video_filepath
			// 
			this.tb_video_filepath.Location = new System.Drawing.Point(6, 30);
			this.tb_video_filepath.Name = "tb_video_filepath";
			this.tb_video_filepath.ReadOnly = true;
			this.tb_video_filepath.Size = new System.Drawing.Size(300, 21);
			this.tb_video_filepath.TabIndex = 11;
			// 
			// tb_video_covert_filepath
			// 
			this.tb_video_covert_filepath.Location = new System.Drawing.Point(6, 68);
			this.tb_video_covert_filepath.Name = "tb_video_covert_filepath";
			this.tb_video_covert_filepath.ReadOnly = true;
			this.tb_video_covert_filepath.Size = new System.Drawing.Size(300, 21);
			this.tb_video_covert_filepath.TabIndex = 12;
			// 
			// btn_start_convert
			// 
			this.btn_start_convert.Location = new System.Drawing.Point(112, 141);
			this.btn_start_convert.Name = "btn_start_convert";
			this.btn_start_convert.Size = new System.Drawing.Size(88, 22);
			this.btn_start_convert.TabIndex = 13;
			this.btn_start_convert.Text = "StartConvert";
			this.btn_start_convert.UseVisualStyleBackColor = true;
			this.btn_start_convert.Click += new System.EventHandler(this.btn_start_convert_Click);
			// 
			// panel_body
			// 
			this.panel_body.Controls.Add(this.groupBox_VideoList);
			this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_body.Location = new System.Drawing.Point(0, 0);
			this.panel_body.Name = "panel_body";
			this.panel_body.Size = new System.Drawing.Size(514, 258);
			this.panel_body.TabIndex = 6;
			// 
			// timer_Video_Convert
			// 
			this.timer_Video_Convert.Interval = 500;
			this.timer_Video_Convert.Tick += new System.EventHandler(this.timer_Video_Convert_Tick);
			// 
			// Fm_VideoListInfo_2
			// 
			this.AcceptButton = this.btn_Add;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(514, 433);
			this.Controls.Add(this.panel_body);
			this.Controls.Add(this.panel_convert);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Fm_VideoListInfo_2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VideoList";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_VideoListInfo_FormClosing);
			this.Load += new System.EventHandler(this.Fm_VideoListInfo_Load);
			this.groupBox_VideoList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.table_VideoList)).EndInit();
			this.panel_convert.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel_body.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox_VideoList;
		private XPTable.Models.Table table_VideoList;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel_convert;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_video_addr;
		private System.Windows.Forms.RadioButton radioButton_high_level;
		private System.Windows.Forms.RadioButton radioButton_middle_level;
		private System.Windows.Forms.RadioButton radioButton_low_level;
		private System.Windows.Forms.ProgressBar progressBar_convert;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbx_scalemode;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tb_height;
		private System.Windows.Forms.TextBox tb_width;
		private System.Windows.Forms.ComboBox cbx_videoformat;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cbx_samplingrate_audio;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cbx_soundchannel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbx_bit_audio;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cbx_audiocode;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cbx_ratio;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cbx_frame;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbx_video_bit;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cbx_videocode;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbx_size;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tb_video_filepath;
		private System.Windows.Forms.TextBox tb_video_covert_filepath;
		private System.Windows.Forms.Button btn_start_convert;
		private System.Windows.Forms.Panel panel_body;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Timer timer_Video_Convert;
	}
}
