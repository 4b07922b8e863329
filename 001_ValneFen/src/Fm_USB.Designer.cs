namespace ValneFen
{
    partial class Fm_USB
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Usb = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioBtn_Import_SD_Play = new System.Windows.Forms.RadioButton();
            this.radioBtn_Udisk_play = new System.Windows.Forms.RadioButton();
            this.chkBox_Import_sd_play = new System.Windows.Forms.CheckBox();
            this.chkBox_USB_Play = new System.Windows.Forms.CheckBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_Usb
            // 
            this.comboBox_Usb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Usb.FormattingEnabled = true;
            this.comboBox_Usb.Location = new System.Drawing.Point(84, 8);
            this.comboBox_Usb.Name = "comboBox_Usb";
            this.comboBox_Usb.Size = new System.Drawing.Size(106, 20);
            this.comboBox_Usb.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Save.Location = new System.Drawing.Point(32, 116);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioBtn_Import_SD_Play);
            this.groupBox2.Controls.Add(this.radioBtn_Udisk_play);
            this.groupBox2.Location = new System.Drawing.Point(3, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 74);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "USB play mode";
            // 
            // radioBtn_Import_SD_Play
            // 
            this.radioBtn_Import_SD_Play.AutoSize = true;
            this.radioBtn_Import_SD_Play.Location = new System.Drawing.Point(10, 48);
            this.radioBtn_Import_SD_Play.Name = "radioBtn_Import_SD_Play";
            this.radioBtn_Import_SD_Play.Size = new System.Drawing.Size(137, 16);
            this.radioBtn_Import_SD_Play.TabIndex = 10;
            this.radioBtn_Import_SD_Play.Text = "Import sd card play";
            this.radioBtn_Import_SD_Play.UseVisualStyleBackColor = true;
            this.radioBtn_Import_SD_Play.CheckedChanged += new System.EventHandler(this.radioBtn_Import_SD_Play_CheckedChanged);
            // 
            // radioBtn_Udisk_play
            // 
            this.radioBtn_Udisk_play.AutoSize = true;
            this.radioBtn_Udisk_play.Checked = true;
            this.radioBtn_Udisk_play.Location = new System.Drawing.Point(10, 21);
            this.radioBtn_Udisk_play.Name = "radioBtn_Udisk_play";
            this.radioBtn_Udisk_play.Size = new System.Drawing.Size(143, 16);
            this.radioBtn_Udisk_play.TabIndex = 9;
            this.radioBtn_Udisk_play.TabStop = true;
            this.radioBtn_Udisk_play.Text = "U disk plug and play";
            this.radioBtn_Udisk_play.UseVisualStyleBackColor = true;
            this.radioBtn_Udisk_play.CheckedChanged += new System.EventHandler(this.radioBtn_Udisk_play_CheckedChanged);
            // 
            // chkBox_Import_sd_play
            // 
            this.chkBox_Import_sd_play.AutoSize = true;
            this.chkBox_Import_sd_play.Location = new System.Drawing.Point(60, 151);
            this.chkBox_Import_sd_play.Name = "chkBox_Import_sd_play";
            this.chkBox_Import_sd_play.Size = new System.Drawing.Size(138, 16);
            this.chkBox_Import_sd_play.TabIndex = 8;
            this.chkBox_Import_sd_play.Text = "Import sd card play";
            this.chkBox_Import_sd_play.UseVisualStyleBackColor = true;
            this.chkBox_Import_sd_play.Visible = false;
            this.chkBox_Import_sd_play.CheckedChanged += new System.EventHandler(this.chkBox_Import_sd_play_CheckedChanged);
            // 
            // chkBox_USB_Play
            // 
            this.chkBox_USB_Play.AutoSize = true;
            this.chkBox_USB_Play.Checked = true;
            this.chkBox_USB_Play.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBox_USB_Play.Location = new System.Drawing.Point(9, 151);
            this.chkBox_USB_Play.Name = "chkBox_USB_Play";
            this.chkBox_USB_Play.Size = new System.Drawing.Size(144, 16);
            this.chkBox_USB_Play.TabIndex = 8;
            this.chkBox_USB_Play.Text = "U disk plug and play";
            this.chkBox_USB_Play.UseVisualStyleBackColor = true;
            this.chkBox_USB_Play.Visible = false;
            this.chkBox_USB_Play.CheckedChanged += new System.EventHandler(this.chkBox_USB_Play_CheckedChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(119, 116);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "Disk drives";
            // 
            // Fm_USB
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(199, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkBox_Import_sd_play);
            this.Controls.Add(this.comboBox_Usb);
            this.Controls.Add(this.chkBox_USB_Play);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_USB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save play files to USB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_USB_FormClosing);
            this.Load += new System.EventHandler(this.Fm_USB_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Usb;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.CheckBox chkBox_USB_Play;
        private System.Windows.Forms.CheckBox chkBox_Import_sd_play;
        private System.Windows.Forms.RadioButton radioBtn_Import_SD_Play;
        private System.Windows.Forms.RadioButton radioBtn_Udisk_play;
        private System.Windows.Forms.Label label1;
    }
}
