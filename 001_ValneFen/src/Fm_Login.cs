using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    /// <summary>
    /// 用户登录: shown by Startup when CertificationUser is set. It closes with OK only for a user
    /// and password found in the user file (written by Fm_SuperUser); Cancel or closing the window
    /// returns Cancel, on which Startup ends the program. No user file or no user means no login.
    /// </summary>
    public partial class Fm_Login : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        /// <summary>
        /// settings\usrinfo.ini
        /// </summary>
        private string _userinfo_file_path;

        public Fm_Login(string userinfo_file_path)
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this._userinfo_file_path = userinfo_file_path;
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            string name = this.txtBox_username.Text.Trim();
            if (name == "" || this.txtBox_password.Text == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Username or Password is null!"));
                return;
            }
            Dictionary<string, string> users = Fm_SuperUser.YB_Read_UserInfo_File(this._userinfo_file_path);
            string pwd_md5;
            if (!users.TryGetValue(name, out pwd_md5)
                || pwd_md5 != YBLedFormPubMethod.YB_Get_Md5_Pwd_String(this.txtBox_password.Text, -1, 0))
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Username or Password is error,please check you user info!"));
                this.txtBox_password.Text = "";
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
