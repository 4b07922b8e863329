using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_Login : Form
    {
        private IContainer components;

        private Label lab_username;

        private Label lab_password;

        private TextBox txtBox_username;

        private TextBox txtBox_password;

        private Button btn_login;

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
            this.lab_username = new Label();
            this.lab_password = new Label();
            this.txtBox_username = new TextBox();
            this.txtBox_password = new TextBox();
            this.btn_login = new Button();
            this.btn_cancel = new Button();
            base.SuspendLayout();
            this.lab_username.Location = new Point(12, 18);
            this.lab_username.Name = "lab_username";
            this.lab_username.Size = new Size(80, 20);
            this.lab_username.Text = "UserName";
            this.lab_password.Location = new Point(12, 48);
            this.lab_password.Name = "lab_password";
            this.lab_password.Size = new Size(80, 20);
            this.lab_password.Text = "Password";
            this.txtBox_username.Location = new Point(98, 15);
            this.txtBox_username.Name = "txtBox_username";
            this.txtBox_username.Size = new Size(150, 21);
            this.txtBox_username.TabIndex = 0;
            this.txtBox_password.Location = new Point(98, 45);
            this.txtBox_password.Name = "txtBox_password";
            this.txtBox_password.PasswordChar = '*';
            this.txtBox_password.Size = new Size(150, 21);
            this.txtBox_password.TabIndex = 1;
            this.btn_login.Location = new Point(92, 80);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new Size(75, 23);
            this.btn_login.TabIndex = 2;
            this.btn_login.Text = "Login";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new EventHandler(this.btn_login_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(173, 80);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btn_login;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.ClientSize = new Size(264, 115);
            base.Controls.Add(this.lab_username);
            base.Controls.Add(this.lab_password);
            base.Controls.Add(this.txtBox_username);
            base.Controls.Add(this.txtBox_password);
            base.Controls.Add(this.btn_login);
            base.Controls.Add(this.btn_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_Login";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User Login";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
