using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_Ftp_Settings : Form
    {
        private IContainer components;

        private Label lab_ip;


        private Label lab_port;

        private Label lab_username;

        private Label lab_password;

        private TextBox txtBox_ip;


        private NumericUpDown numUpDown_port;

        private TextBox txtBox_username;

        private TextBox txtBox_password;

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
            this.lab_ip = new Label();
            this.lab_port = new Label();
            this.lab_username = new Label();
            this.lab_password = new Label();
            this.txtBox_ip = new TextBox();
            this.numUpDown_port = new NumericUpDown();
            this.txtBox_username = new TextBox();
            this.txtBox_password = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((ISupportInitialize)this.numUpDown_port).BeginInit();
            base.SuspendLayout();
            this.lab_ip.Location = new Point(12, 15);
            this.lab_ip.Name = "lab_ip";
            this.lab_ip.Size = new Size(130, 20);
            this.lab_ip.Text = "FTP server IP address";
            this.lab_port.Location = new Point(12, 45);
            this.lab_port.Name = "lab_port";
            this.lab_port.Size = new Size(130, 20);
            this.lab_port.Text = "FTP server port";
            this.lab_username.Location = new Point(12, 75);
            this.lab_username.Name = "lab_username";
            this.lab_username.Size = new Size(130, 20);
            this.lab_username.Text = "UserName";
            this.lab_password.Location = new Point(12, 105);
            this.lab_password.Name = "lab_password";
            this.lab_password.Size = new Size(130, 20);
            this.lab_password.Text = "Password";
            this.txtBox_ip.Location = new Point(148, 12);
            this.txtBox_ip.Name = "txtBox_ip";
            this.txtBox_ip.Size = new Size(130, 21);
            this.txtBox_ip.TabIndex = 0;
            this.numUpDown_port.Location = new Point(148, 42);
            this.numUpDown_port.Maximum = 65535;
            this.numUpDown_port.Name = "numUpDown_port";
            this.numUpDown_port.Size = new Size(130, 21);
            this.numUpDown_port.TabIndex = 1;
            this.txtBox_username.Location = new Point(148, 72);
            this.txtBox_username.Name = "txtBox_username";
            this.txtBox_username.Size = new Size(130, 21);
            this.txtBox_username.TabIndex = 2;
            this.txtBox_password.Location = new Point(148, 102);
            this.txtBox_password.Name = "txtBox_password";
            this.txtBox_password.PasswordChar = '*';
            this.txtBox_password.Size = new Size(130, 21);
            this.txtBox_password.TabIndex = 3;
            this.btn_ok.Location = new Point(122, 137);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(203, 137);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btn_ok;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.ClientSize = new Size(292, 172);
            base.Controls.Add(this.lab_ip);
            base.Controls.Add(this.lab_port);
            base.Controls.Add(this.lab_username);
            base.Controls.Add(this.lab_password);
            base.Controls.Add(this.txtBox_ip);
            base.Controls.Add(this.numUpDown_port);
            base.Controls.Add(this.txtBox_username);
            base.Controls.Add(this.txtBox_password);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.btn_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_Ftp_Settings";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FTP Setup";
            ((ISupportInitialize)this.numUpDown_port).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
