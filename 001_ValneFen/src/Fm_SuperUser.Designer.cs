using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_SuperUser : Form
    {
        private IContainer components;

        private ListBox listBox_users;

        private Label lab_username;

        private Label lab_password;

        private Label lab_repassword;

        private TextBox txtBox_username;

        private TextBox txtBox_password;

        private TextBox txtBox_repassword;

        private Button btn_add;

        private Button btn_delete;

        private CheckBox chkBox_certification;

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
            this.listBox_users = new ListBox();
            this.lab_username = new Label();
            this.lab_password = new Label();
            this.lab_repassword = new Label();
            this.txtBox_username = new TextBox();
            this.txtBox_password = new TextBox();
            this.txtBox_repassword = new TextBox();
            this.btn_add = new Button();
            this.btn_delete = new Button();
            this.chkBox_certification = new CheckBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            base.SuspendLayout();
            this.listBox_users.Location = new Point(12, 12);
            this.listBox_users.Name = "listBox_users";
            this.listBox_users.Size = new Size(150, 148);
            this.listBox_users.TabIndex = 0;
            this.lab_username.Location = new Point(175, 15);
            this.lab_username.Name = "lab_username";
            this.lab_username.Size = new Size(80, 20);
            this.lab_username.Text = "UserName";
            this.lab_password.Location = new Point(175, 45);
            this.lab_password.Name = "lab_password";
            this.lab_password.Size = new Size(80, 20);
            this.lab_password.Text = "Password";
            this.lab_repassword.Location = new Point(175, 75);
            this.lab_repassword.Name = "lab_repassword";
            this.lab_repassword.Size = new Size(80, 20);
            this.lab_repassword.Text = "RePassword";
            this.txtBox_username.Location = new Point(260, 12);
            this.txtBox_username.Name = "txtBox_username";
            this.txtBox_username.Size = new Size(130, 21);
            this.txtBox_username.TabIndex = 1;
            this.txtBox_password.Location = new Point(260, 42);
            this.txtBox_password.Name = "txtBox_password";
            this.txtBox_password.PasswordChar = '*';
            this.txtBox_password.Size = new Size(130, 21);
            this.txtBox_password.TabIndex = 2;
            this.txtBox_repassword.Location = new Point(260, 72);
            this.txtBox_repassword.Name = "txtBox_repassword";
            this.txtBox_repassword.PasswordChar = '*';
            this.txtBox_repassword.Size = new Size(130, 21);
            this.txtBox_repassword.TabIndex = 3;
            this.btn_add.Location = new Point(175, 105);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new Size(100, 23);
            this.btn_add.TabIndex = 4;
            this.btn_add.Text = "Add User";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            this.btn_delete.Location = new Point(290, 105);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new Size(100, 23);
            this.btn_delete.TabIndex = 5;
            this.btn_delete.Text = "Delete User";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            this.chkBox_certification.AutoSize = true;
            this.chkBox_certification.Location = new Point(175, 140);
            this.chkBox_certification.Name = "chkBox_certification";
            this.chkBox_certification.TabIndex = 6;
            this.chkBox_certification.Text = "Certification user";
            this.chkBox_certification.UseVisualStyleBackColor = true;
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(234, 172);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(315, 172);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.ClientSize = new Size(404, 207);
            base.Controls.Add(this.listBox_users);
            base.Controls.Add(this.lab_username);
            base.Controls.Add(this.lab_password);
            base.Controls.Add(this.lab_repassword);
            base.Controls.Add(this.txtBox_username);
            base.Controls.Add(this.txtBox_password);
            base.Controls.Add(this.txtBox_repassword);
            base.Controls.Add(this.btn_add);
            base.Controls.Add(this.btn_delete);
            base.Controls.Add(this.chkBox_certification);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.btn_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Fm_SuperUser";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "User Management";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
