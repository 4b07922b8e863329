using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
	public partial class Fm_PlayDisk : Form
	{
		private IContainer components;

		private ComboBox comboBox_Usb;

		private GroupBox groupBox2;

		private Button btn_Cancel;

		private Button btn_Enter;

		private RadioButton radioBtn_Send_To_USB;

		private RadioButton radioBtn_Send_To_SD;

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.comboBox_Usb = new ComboBox();
			this.groupBox2 = new GroupBox();
			this.btn_Cancel = new Button();
			this.btn_Enter = new Button();
			this.radioBtn_Send_To_SD = new RadioButton();
			this.radioBtn_Send_To_USB = new RadioButton();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.comboBox_Usb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Usb.FormattingEnabled = true;
			this.comboBox_Usb.Location = new Point(98, 118);
			this.comboBox_Usb.Name = "comboBox_Usb";
			this.comboBox_Usb.Size = new Size(110, 20);
			this.comboBox_Usb.TabIndex = 0;
			this.comboBox_Usb.Visible = false;
			this.groupBox2.Controls.Add(this.radioBtn_Send_To_USB);
			this.groupBox2.Controls.Add(this.radioBtn_Send_To_SD);
			this.groupBox2.Location = new Point(4, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(184, 66);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "The current storage medium";
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(114, 77);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(75, 23);
			this.btn_Cancel.TabIndex = 8;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
			this.btn_Enter.DialogResult = DialogResult.OK;
			this.btn_Enter.Location = new Point(27, 77);
			this.btn_Enter.Name = "btn_Enter";
			this.btn_Enter.Size = new Size(75, 23);
			this.btn_Enter.TabIndex = 9;
			this.btn_Enter.Text = "Send";
			this.btn_Enter.UseVisualStyleBackColor = true;
			this.btn_Enter.Click += new EventHandler(this.btn_Enter_Click);
			this.radioBtn_Send_To_SD.AutoSize = true;
			this.radioBtn_Send_To_SD.Checked = true;
			this.radioBtn_Send_To_SD.Location = new Point(10, 20);
			this.radioBtn_Send_To_SD.Name = "radioBtn_Send_To_SD";
			this.radioBtn_Send_To_SD.Size = new Size(35, 16);
			this.radioBtn_Send_To_SD.TabIndex = 0;
			this.radioBtn_Send_To_SD.TabStop = true;
			this.radioBtn_Send_To_SD.Text = "SD";
			this.radioBtn_Send_To_SD.UseVisualStyleBackColor = true;
			this.radioBtn_Send_To_USB.AutoSize = true;
			this.radioBtn_Send_To_USB.Location = new Point(10, 45);
			this.radioBtn_Send_To_USB.Name = "radioBtn_Send_To_USB";
			this.radioBtn_Send_To_USB.Size = new Size(41, 16);
			this.radioBtn_Send_To_USB.TabIndex = 0;
			this.radioBtn_Send_To_USB.Text = "USB";
			this.radioBtn_Send_To_USB.UseVisualStyleBackColor = true;
			base.AcceptButton = this.btn_Enter;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btn_Cancel;
			base.ClientSize = new Size(196, 104);
			base.Controls.Add(this.comboBox_Usb);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.btn_Cancel);
			base.Controls.Add(this.btn_Enter);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Fm_PlayDisk";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Please select a storage";
			base.Load += new EventHandler(this.Fm_PlayDisk_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
