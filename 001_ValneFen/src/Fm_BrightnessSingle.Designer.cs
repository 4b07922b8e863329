using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_BrightnessSingle
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButton_manual;
        private RadioButton radioButton_timing;
        private RadioButton radioButton_auto;
        private NumericUpDown num_light_manual;
        private GroupBox groupBox_timing;
        /// <summary>
        /// The four time points of timing brightness: tick, start time, level.
        /// </summary>
        private CheckBox[] chkBox_time = new CheckBox[4];
        private DateTimePicker[] dateTimePicker_time = new DateTimePicker[4];
        private NumericUpDown[] num_light = new NumericUpDown[4];
        private Button btn_Setup;
        private Button btn_Close;
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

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
            this.radioButton_manual = new RadioButton();
            this.radioButton_timing = new RadioButton();
            this.radioButton_auto = new RadioButton();
            this.num_light_manual = new NumericUpDown();
            this.groupBox_timing = new GroupBox();
            this.btn_Setup = new Button();
            this.btn_Close = new Button();
            this.groupBox_timing.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_manual
            // 
            this.radioButton_manual.AutoSize = true;
            this.radioButton_manual.Location = new System.Drawing.Point(15, 15);
            this.radioButton_manual.Name = "radioButton_manual";
            this.radioButton_manual.Text = "manual brightness";
            // 
            // num_light_manual
            // 
            this.num_light_manual.Location = new System.Drawing.Point(200, 13);
            this.num_light_manual.Name = "num_light_manual";
            this.num_light_manual.Size = new System.Drawing.Size(60, 21);
            // 
            // radioButton_timing
            // 
            this.radioButton_timing.AutoSize = true;
            this.radioButton_timing.Location = new System.Drawing.Point(15, 45);
            this.radioButton_timing.Name = "radioButton_timing";
            this.radioButton_timing.Text = "timing brightness";
            // 
            // groupBox_timing
            // 
            this.groupBox_timing.Location = new System.Drawing.Point(15, 70);
            this.groupBox_timing.Name = "groupBox_timing";
            this.groupBox_timing.Size = new System.Drawing.Size(260, 135);
            this.groupBox_timing.Text = "Timing Setup";
            for (int i = 0; i < 4; i++)
            {
                this.chkBox_time[i] = new CheckBox();
                this.chkBox_time[i].AutoSize = true;
                this.chkBox_time[i].Location = new System.Drawing.Point(15, 25 + 27 * i);
                this.chkBox_time[i].Name = "chkBox_time_" + (i + 1);
                this.chkBox_time[i].Text = "";
                this.dateTimePicker_time[i] = new DateTimePicker();
                this.dateTimePicker_time[i].CustomFormat = "HH:mm";
                this.dateTimePicker_time[i].Format = DateTimePickerFormat.Custom;
                this.dateTimePicker_time[i].Location = new System.Drawing.Point(40, 22 + 27 * i);
                this.dateTimePicker_time[i].Name = "dateTimePicker_time_" + (i + 1);
                this.dateTimePicker_time[i].ShowUpDown = true;
                this.dateTimePicker_time[i].Size = new System.Drawing.Size(80, 21);
                this.num_light[i] = new NumericUpDown();
                this.num_light[i].Location = new System.Drawing.Point(140, 22 + 27 * i);
                this.num_light[i].Name = "num_light_" + (i + 1);
                this.num_light[i].Size = new System.Drawing.Size(60, 21);
                this.groupBox_timing.Controls.Add(this.chkBox_time[i]);
                this.groupBox_timing.Controls.Add(this.dateTimePicker_time[i]);
                this.groupBox_timing.Controls.Add(this.num_light[i]);
            }
            // 
            // radioButton_auto
            // 
            this.radioButton_auto.AutoSize = true;
            this.radioButton_auto.Location = new System.Drawing.Point(15, 215);
            this.radioButton_auto.Name = "radioButton_auto";
            this.radioButton_auto.Text = "automatic brightness(external sensor needed)";
            // 
            // btn_Setup
            // 
            this.btn_Setup.Location = new System.Drawing.Point(105, 250);
            this.btn_Setup.Name = "btn_Setup";
            this.btn_Setup.Size = new System.Drawing.Size(80, 25);
            this.btn_Setup.Text = "Setup";
            this.btn_Setup.Click += new System.EventHandler(this.btn_Setup_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(195, 250);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Fm_BrightnessSingle
            // 
            this.ClientSize = new System.Drawing.Size(290, 290);
            this.Controls.Add(this.radioButton_manual);
            this.Controls.Add(this.num_light_manual);
            this.Controls.Add(this.radioButton_timing);
            this.Controls.Add(this.groupBox_timing);
            this.Controls.Add(this.radioButton_auto);
            this.Controls.Add(this.btn_Setup);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_BrightnessSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Screen--Brightness";
            this.groupBox_timing.ResumeLayout(false);
            this.groupBox_timing.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
