using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
namespace ValneFen
{
		public partial class Fm_DisplaySingle : global::System.Windows.Forms.Form
		{
						
						private IContainer components;
			private global::System.Windows.Forms.Panel panel_tabpage_display;
			
			private global::System.Windows.Forms.Label label5;
			private global::System.Windows.Forms.GroupBox groupBox1;
			private global::System.Windows.Forms.RadioButton radioButton_cancel;
			private global::System.Windows.Forms.RadioButton radioButton_setup;
			private GNU.Gettext.WinForms.ObjectPropertiesStore store=new GNU.Gettext.WinForms.ObjectPropertiesStore();
				
			private global::System.Windows.Forms.GroupBox groupBox4;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_4_end;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_4_start;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_3_end;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_3_start;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_2_end;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_2_start;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_1_end;
			private global::System.Windows.Forms.DateTimePicker dateTimePicker_time_1_start;
			private global::System.Windows.Forms.Label lab_TurnOff_4;
			private global::System.Windows.Forms.Label lab_TurnOff_3;
			private global::System.Windows.Forms.Label lab_TurnOff_2;
			private global::System.Windows.Forms.Label lab_TurnOff_1;
			private global::System.Windows.Forms.CheckBox chkBox_time_4;
			private global::System.Windows.Forms.CheckBox chkBox_time_3;
			private global::System.Windows.Forms.CheckBox chkBox_time_2;
			private global::System.Windows.Forms.CheckBox chkBox_time_1;
			private global::System.Windows.Forms.ImageList imageList1;
			private global::System.Windows.Forms.Button btn_light_timing_close;
			private global::System.Windows.Forms.Button btn_light_timing_setup;
			private global::System.Windows.Forms.PictureBox pictureBox1;
		

			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null) {
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			private void InitializeComponent()
			{
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_DisplaySingle));
                this.panel_tabpage_display = new System.Windows.Forms.Panel();
                this.pictureBox1 = new System.Windows.Forms.PictureBox();
                this.label5 = new System.Windows.Forms.Label();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.radioButton_cancel = new System.Windows.Forms.RadioButton();
                this.radioButton_setup = new System.Windows.Forms.RadioButton();
                this.groupBox4 = new System.Windows.Forms.GroupBox();
                this.dateTimePicker_time_4_end = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_4_start = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_3_end = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_3_start = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_2_end = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_2_start = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_1_end = new System.Windows.Forms.DateTimePicker();
                this.dateTimePicker_time_1_start = new System.Windows.Forms.DateTimePicker();
                this.lab_TurnOff_4 = new System.Windows.Forms.Label();
                this.lab_TurnOff_3 = new System.Windows.Forms.Label();
                this.lab_TurnOff_2 = new System.Windows.Forms.Label();
                this.lab_TurnOff_1 = new System.Windows.Forms.Label();
                this.chkBox_time_4 = new System.Windows.Forms.CheckBox();
                this.chkBox_time_3 = new System.Windows.Forms.CheckBox();
                this.chkBox_time_2 = new System.Windows.Forms.CheckBox();
                this.chkBox_time_1 = new System.Windows.Forms.CheckBox();
                this.imageList1 = new System.Windows.Forms.ImageList(this.components);
                this.btn_light_timing_close = new System.Windows.Forms.Button();
                this.btn_light_timing_setup = new System.Windows.Forms.Button();
                this.panel_tabpage_display.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
                this.groupBox1.SuspendLayout();
                this.groupBox4.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel_tabpage_display
                // 
                this.panel_tabpage_display.Controls.Add(this.pictureBox1);
                this.panel_tabpage_display.Controls.Add(this.label5);
                this.panel_tabpage_display.Controls.Add(this.groupBox1);
                this.panel_tabpage_display.Controls.Add(this.groupBox4);
                this.panel_tabpage_display.Location = new System.Drawing.Point(2, 4);
                this.panel_tabpage_display.Name = "panel_tabpage_display";
                this.panel_tabpage_display.Size = new System.Drawing.Size(375, 292);
                this.panel_tabpage_display.TabIndex = 5;
                // 
                // pictureBox1
                // 
                this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                this.pictureBox1.Location = new System.Drawing.Point(226, 53);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new System.Drawing.Size(32, 32);
                this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.pictureBox1.TabIndex = 10;
                this.pictureBox1.TabStop = false;
                // 
                // label5
                // 
                this.label5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                this.label5.Location = new System.Drawing.Point(226, 89);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(140, 31);
                this.label5.TabIndex = 9;
                this.label5.Text = "Each two time group can not be nested.";
                this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.radioButton_cancel);
                this.groupBox1.Controls.Add(this.radioButton_setup);
                this.groupBox1.Location = new System.Drawing.Point(2, -1);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(365, 42);
                this.groupBox1.TabIndex = 6;
                this.groupBox1.TabStop = false;
                // 
                // radioButton_cancel
                // 
                this.radioButton_cancel.AutoSize = true;
                this.radioButton_cancel.Checked = true;
                this.radioButton_cancel.Location = new System.Drawing.Point(250, 16);
                this.radioButton_cancel.Name = "radioButton_cancel";
                this.radioButton_cancel.Size = new System.Drawing.Size(59, 16);
                this.radioButton_cancel.TabIndex = 1;
                this.radioButton_cancel.TabStop = true;
                this.radioButton_cancel.Text = "Cancel";
                this.radioButton_cancel.UseVisualStyleBackColor = true;
                this.radioButton_cancel.CheckedChanged += new System.EventHandler(this.radioButton_cancel_CheckedChanged);
                // 
                // radioButton_setup
                // 
                this.radioButton_setup.AutoSize = true;
                this.radioButton_setup.Location = new System.Drawing.Point(21, 16);
                this.radioButton_setup.Name = "radioButton_setup";
                this.radioButton_setup.Size = new System.Drawing.Size(53, 16);
                this.radioButton_setup.TabIndex = 0;
                this.radioButton_setup.Text = "setup";
                this.radioButton_setup.UseVisualStyleBackColor = true;
                this.radioButton_setup.CheckedChanged += new System.EventHandler(this.radioButton_setup_CheckedChanged);
                // 
                // groupBox4
                // 
                this.groupBox4.Controls.Add(this.dateTimePicker_time_4_end);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_4_start);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_3_end);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_3_start);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_2_end);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_2_start);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_1_end);
                this.groupBox4.Controls.Add(this.dateTimePicker_time_1_start);
                this.groupBox4.Controls.Add(this.lab_TurnOff_4);
                this.groupBox4.Controls.Add(this.lab_TurnOff_3);
                this.groupBox4.Controls.Add(this.lab_TurnOff_2);
                this.groupBox4.Controls.Add(this.lab_TurnOff_1);
                this.groupBox4.Controls.Add(this.chkBox_time_4);
                this.groupBox4.Controls.Add(this.chkBox_time_3);
                this.groupBox4.Controls.Add(this.chkBox_time_2);
                this.groupBox4.Controls.Add(this.chkBox_time_1);
                this.groupBox4.Location = new System.Drawing.Point(2, 47);
                this.groupBox4.Name = "groupBox4";
                this.groupBox4.Size = new System.Drawing.Size(219, 234);
                this.groupBox4.TabIndex = 5;
                this.groupBox4.TabStop = false;
                this.groupBox4.Text = "Timing Setup";
                // 
                // dateTimePicker_time_4_end
                // 
                this.dateTimePicker_time_4_end.CustomFormat = "HH:MM";
                this.dateTimePicker_time_4_end.Enabled = false;
                this.dateTimePicker_time_4_end.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_4_end.Location = new System.Drawing.Point(143, 203);
                this.dateTimePicker_time_4_end.Name = "dateTimePicker_time_4_end";
                this.dateTimePicker_time_4_end.ShowUpDown = true;
                this.dateTimePicker_time_4_end.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_4_end.TabIndex = 15;
                this.dateTimePicker_time_4_end.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_4_end_Validating);
                // 
                // dateTimePicker_time_4_start
                // 
                this.dateTimePicker_time_4_start.CustomFormat = "HH:MM";
                this.dateTimePicker_time_4_start.Enabled = false;
                this.dateTimePicker_time_4_start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_4_start.Location = new System.Drawing.Point(41, 203);
                this.dateTimePicker_time_4_start.Name = "dateTimePicker_time_4_start";
                this.dateTimePicker_time_4_start.ShowUpDown = true;
                this.dateTimePicker_time_4_start.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_4_start.TabIndex = 14;
                this.dateTimePicker_time_4_start.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_4_start_Validating);
                // 
                // dateTimePicker_time_3_end
                // 
                this.dateTimePicker_time_3_end.CustomFormat = "HH:MM";
                this.dateTimePicker_time_3_end.Enabled = false;
                this.dateTimePicker_time_3_end.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_3_end.Location = new System.Drawing.Point(143, 151);
                this.dateTimePicker_time_3_end.Name = "dateTimePicker_time_3_end";
                this.dateTimePicker_time_3_end.ShowUpDown = true;
                this.dateTimePicker_time_3_end.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_3_end.TabIndex = 13;
                this.dateTimePicker_time_3_end.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_3_end_Validating);
                // 
                // dateTimePicker_time_3_start
                // 
                this.dateTimePicker_time_3_start.CustomFormat = "HH:MM";
                this.dateTimePicker_time_3_start.Enabled = false;
                this.dateTimePicker_time_3_start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_3_start.Location = new System.Drawing.Point(41, 151);
                this.dateTimePicker_time_3_start.Name = "dateTimePicker_time_3_start";
                this.dateTimePicker_time_3_start.ShowUpDown = true;
                this.dateTimePicker_time_3_start.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_3_start.TabIndex = 12;
                this.dateTimePicker_time_3_start.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_3_start_Validating);
                // 
                // dateTimePicker_time_2_end
                // 
                this.dateTimePicker_time_2_end.CustomFormat = "HH:MM";
                this.dateTimePicker_time_2_end.Enabled = false;
                this.dateTimePicker_time_2_end.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_2_end.Location = new System.Drawing.Point(143, 101);
                this.dateTimePicker_time_2_end.Name = "dateTimePicker_time_2_end";
                this.dateTimePicker_time_2_end.ShowUpDown = true;
                this.dateTimePicker_time_2_end.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_2_end.TabIndex = 11;
                this.dateTimePicker_time_2_end.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_2_end_Validating);
                // 
                // dateTimePicker_time_2_start
                // 
                this.dateTimePicker_time_2_start.CustomFormat = "HH:MM";
                this.dateTimePicker_time_2_start.Enabled = false;
                this.dateTimePicker_time_2_start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_2_start.Location = new System.Drawing.Point(41, 101);
                this.dateTimePicker_time_2_start.Name = "dateTimePicker_time_2_start";
                this.dateTimePicker_time_2_start.ShowUpDown = true;
                this.dateTimePicker_time_2_start.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_2_start.TabIndex = 10;
                this.dateTimePicker_time_2_start.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_2_start_Validating);
                // 
                // dateTimePicker_time_1_end
                // 
                this.dateTimePicker_time_1_end.CustomFormat = "HH:MM";
                this.dateTimePicker_time_1_end.Enabled = false;
                this.dateTimePicker_time_1_end.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_1_end.Location = new System.Drawing.Point(143, 52);
                this.dateTimePicker_time_1_end.Name = "dateTimePicker_time_1_end";
                this.dateTimePicker_time_1_end.ShowUpDown = true;
                this.dateTimePicker_time_1_end.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_1_end.TabIndex = 9;
                this.dateTimePicker_time_1_end.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_1_end_Validating);
                // 
                // dateTimePicker_time_1_start
                // 
                this.dateTimePicker_time_1_start.AllowDrop = true;
                this.dateTimePicker_time_1_start.Checked = false;
                this.dateTimePicker_time_1_start.CustomFormat = "HH:MM";
                this.dateTimePicker_time_1_start.Enabled = false;
                this.dateTimePicker_time_1_start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePicker_time_1_start.Location = new System.Drawing.Point(41, 52);
                this.dateTimePicker_time_1_start.Name = "dateTimePicker_time_1_start";
                this.dateTimePicker_time_1_start.ShowUpDown = true;
                this.dateTimePicker_time_1_start.Size = new System.Drawing.Size(70, 21);
                this.dateTimePicker_time_1_start.TabIndex = 8;
                this.dateTimePicker_time_1_start.Value = new System.DateTime(2013, 10, 16, 8, 55, 0, 0);
                this.dateTimePicker_time_1_start.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker_time_1_start_Validating);
                // 
                // lab_TurnOff_4
                // 
                this.lab_TurnOff_4.Location = new System.Drawing.Point(141, 175);
                this.lab_TurnOff_4.Name = "lab_TurnOff_4";
                this.lab_TurnOff_4.Size = new System.Drawing.Size(61, 26);
                this.lab_TurnOff_4.TabIndex = 7;
                this.lab_TurnOff_4.Text = "turn off";
                this.lab_TurnOff_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lab_TurnOff_3
                // 
                this.lab_TurnOff_3.Location = new System.Drawing.Point(141, 125);
                this.lab_TurnOff_3.Name = "lab_TurnOff_3";
                this.lab_TurnOff_3.Size = new System.Drawing.Size(61, 26);
                this.lab_TurnOff_3.TabIndex = 6;
                this.lab_TurnOff_3.Text = "turn off";
                this.lab_TurnOff_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lab_TurnOff_2
                // 
                this.lab_TurnOff_2.Location = new System.Drawing.Point(141, 73);
                this.lab_TurnOff_2.Name = "lab_TurnOff_2";
                this.lab_TurnOff_2.Size = new System.Drawing.Size(61, 26);
                this.lab_TurnOff_2.TabIndex = 5;
                this.lab_TurnOff_2.Text = "turn off";
                this.lab_TurnOff_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lab_TurnOff_1
                // 
                this.lab_TurnOff_1.Location = new System.Drawing.Point(141, 25);
                this.lab_TurnOff_1.Name = "lab_TurnOff_1";
                this.lab_TurnOff_1.Size = new System.Drawing.Size(61, 26);
                this.lab_TurnOff_1.TabIndex = 4;
                this.lab_TurnOff_1.Text = "turn off";
                this.lab_TurnOff_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // chkBox_time_4
                // 
                this.chkBox_time_4.AutoSize = true;
                this.chkBox_time_4.Checked = true;
                this.chkBox_time_4.CheckState = System.Windows.Forms.CheckState.Checked;
                this.chkBox_time_4.Location = new System.Drawing.Point(21, 181);
                this.chkBox_time_4.Name = "chkBox_time_4";
                this.chkBox_time_4.Size = new System.Drawing.Size(66, 16);
                this.chkBox_time_4.TabIndex = 3;
                this.chkBox_time_4.Text = "turn on";
                this.chkBox_time_4.UseVisualStyleBackColor = true;
                this.chkBox_time_4.CheckedChanged += new System.EventHandler(this.chkBox_time_4_CheckedChanged);
                // 
                // chkBox_time_3
                // 
                this.chkBox_time_3.AutoSize = true;
                this.chkBox_time_3.Checked = true;
                this.chkBox_time_3.CheckState = System.Windows.Forms.CheckState.Checked;
                this.chkBox_time_3.Location = new System.Drawing.Point(21, 131);
                this.chkBox_time_3.Name = "chkBox_time_3";
                this.chkBox_time_3.Size = new System.Drawing.Size(66, 16);
                this.chkBox_time_3.TabIndex = 2;
                this.chkBox_time_3.Text = "turn on";
                this.chkBox_time_3.UseVisualStyleBackColor = true;
                this.chkBox_time_3.CheckedChanged += new System.EventHandler(this.chkBox_time_3_CheckedChanged);
                // 
                // chkBox_time_2
                // 
                this.chkBox_time_2.AutoSize = true;
                this.chkBox_time_2.Checked = true;
                this.chkBox_time_2.CheckState = System.Windows.Forms.CheckState.Checked;
                this.chkBox_time_2.Location = new System.Drawing.Point(21, 79);
                this.chkBox_time_2.Name = "chkBox_time_2";
                this.chkBox_time_2.Size = new System.Drawing.Size(66, 16);
                this.chkBox_time_2.TabIndex = 1;
                this.chkBox_time_2.Text = "turn on";
                this.chkBox_time_2.UseVisualStyleBackColor = true;
                this.chkBox_time_2.CheckedChanged += new System.EventHandler(this.chkBox_time_2_CheckedChanged);
                // 
                // chkBox_time_1
                // 
                this.chkBox_time_1.AutoSize = true;
                this.chkBox_time_1.Checked = true;
                this.chkBox_time_1.CheckState = System.Windows.Forms.CheckState.Checked;
                this.chkBox_time_1.Location = new System.Drawing.Point(21, 31);
                this.chkBox_time_1.Name = "chkBox_time_1";
                this.chkBox_time_1.Size = new System.Drawing.Size(66, 16);
                this.chkBox_time_1.TabIndex = 0;
                this.chkBox_time_1.Text = "turn on";
                this.chkBox_time_1.UseVisualStyleBackColor = true;
                this.chkBox_time_1.CheckedChanged += new System.EventHandler(this.chkBox_time_1_CheckedChanged);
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
                // btn_light_timing_close
                // 
                this.btn_light_timing_close.Location = new System.Drawing.Point(289, 302);
                this.btn_light_timing_close.Name = "btn_light_timing_close";
                this.btn_light_timing_close.Size = new System.Drawing.Size(80, 25);
                this.btn_light_timing_close.TabIndex = 114;
                this.btn_light_timing_close.Text = "Close";
                this.btn_light_timing_close.UseVisualStyleBackColor = true;
                this.btn_light_timing_close.Click += new System.EventHandler(this.btn_light_timing_close_Click);
                // 
                // btn_light_timing_setup
                // 
                this.btn_light_timing_setup.Location = new System.Drawing.Point(179, 302);
                this.btn_light_timing_setup.Name = "btn_light_timing_setup";
                this.btn_light_timing_setup.Size = new System.Drawing.Size(80, 25);
                this.btn_light_timing_setup.TabIndex = 115;
                this.btn_light_timing_setup.Text = "Setup";
                this.btn_light_timing_setup.UseVisualStyleBackColor = true;
                this.btn_light_timing_setup.Click += new System.EventHandler(this.btn_light_timing_setup_Click);
                // 
                // Fm_DisplaySingle
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(380, 337);
                this.Controls.Add(this.btn_light_timing_close);
                this.Controls.Add(this.btn_light_timing_setup);
                this.Controls.Add(this.panel_tabpage_display);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Fm_DisplaySingle";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Time for switch";
                this.Load += new System.EventHandler(this.Fm_DisplaySingle_Load);
                this.panel_tabpage_display.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.groupBox4.ResumeLayout(false);
                this.groupBox4.PerformLayout();
                this.ResumeLayout(false);

            }
		}
	
}
