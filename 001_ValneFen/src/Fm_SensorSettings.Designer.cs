using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_SensorSettings : Form
    {
        private IContainer components;

        private CheckBox chkBox_temperature;

        private CheckBox chkBox_humidity;

        private CheckBox chkBox_noise;

        private Button btn_ok;

        private Button btn_cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkBox_temperature = new CheckBox();
            this.chkBox_humidity = new CheckBox();
            this.chkBox_noise = new CheckBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            base.SuspendLayout();
            this.chkBox_temperature.AutoSize = true;
            this.chkBox_temperature.Location = new Point(20, 15);
            this.chkBox_temperature.Name = "chkBox_temperature";
            this.chkBox_temperature.TabIndex = 0;
            this.chkBox_temperature.Text = "Temperature";
            this.chkBox_temperature.UseVisualStyleBackColor = true;
            this.chkBox_humidity.AutoSize = true;
            this.chkBox_humidity.Location = new Point(20, 40);
            this.chkBox_humidity.Name = "chkBox_humidity";
            this.chkBox_humidity.TabIndex = 1;
            this.chkBox_humidity.Text = "Humidity";
            this.chkBox_humidity.UseVisualStyleBackColor = true;
            this.chkBox_noise.AutoSize = true;
            this.chkBox_noise.Location = new Point(20, 65);
            this.chkBox_noise.Name = "chkBox_noise";
            this.chkBox_noise.TabIndex = 2;
            this.chkBox_noise.Text = "Noise";
            this.chkBox_noise.UseVisualStyleBackColor = true;
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(32, 98);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(113, 98);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btn_ok;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.ClientSize = new Size(220, 133);
            base.Controls.Add(this.chkBox_temperature);
            base.Controls.Add(this.chkBox_humidity);
            base.Controls.Add(this.chkBox_noise);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.btn_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_SensorSettings";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sensors configuration";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
