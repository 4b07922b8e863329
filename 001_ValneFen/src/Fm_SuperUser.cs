/*
 * Keeps the login users in a dictionary and a list box that mirror each other. The constructor
 * fills both from the user file. Add and Delete change only that in-memory copy, and OK is the
 * only place that writes anything to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// 用户管理: adds and deletes the users of the login (Fm_Login) and turns the login at start
    /// (CertificationUser) on or off. OK writes the user file and the config file; Cancel keeps both.
    /// </summary>
    public partial class Fm_SuperUser : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private YBAppSoftConfigSettings _config;

        private string _config_xml_path;

        private string _userinfo_file_path;

        /// <summary>
        /// 用户名 → 密码的md5 (YB_Get_Md5_Pwd_String)
        /// </summary>
        private Dictionary<string, string> _users;

        public Fm_SuperUser(YBAppSoftConfigSettings config, string config_xml_path, string userinfo_file_path)
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this._config = config;
            this._config_xml_path = config_xml_path;
            this._userinfo_file_path = userinfo_file_path;
            this._users = YB_Read_UserInfo_File(userinfo_file_path);
            foreach (string name in this._users.Keys)
            {
                this.listBox_users.Items.Add(name);
            }
            // The box starts from the current setting, so pressing OK without touching it leaves
            // CertificationUser as it was.
            this.chkBox_certification.Checked = config.CertificationUser;
        }

        #region usrinfo.ini
        /// <summary>
        /// The user file holds one user a line, "name=md5 of the password"; the hash is
        /// YB_Get_Md5_Pwd_String(password, -1, 0). Lines without '=' are skipped. No file gives no user.
        /// </summary>
        public static Dictionary<string, string> YB_Read_UserInfo_File(string userinfo_file_path)
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            if (!File.Exists(userinfo_file_path))
            {
                return users;
            }
            foreach (string line in File.ReadAllLines(userinfo_file_path))
            {
                // The split is at the last '=', so everything before it is the name. A line such
                // as "a=b=HASH" reads as user "a=b".
                int index = line.LastIndexOf('=');
                // An index of 0 means the line starts with '=' and has no name, so that line is
                // skipped like one without '='.
                if (index > 0)
                {
                    // Assigning through the indexer instead of Add means a repeated name does not
                    // throw; its last line in the file wins.
                    users[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            return users;
        }

        private static void YB_Write_UserInfo_File(string userinfo_file_path, Dictionary<string, string> users)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> user in users)
            {
                lines.Add(user.Key + "=" + user.Value);
            }
            // WriteAllLines replaces the whole file, so users deleted in the dialog are gone from
            // disk once OK is pressed.
            File.WriteAllLines(userinfo_file_path, lines.ToArray());
        }
        #endregion

        private void btn_add_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed, not the passwords. The checks run in order and only the
            // first failure is reported.
            string name = this.txtBox_username.Text.Trim();
            string msg = null;
            if (name == "")
            {
                msg = "Username can't be null!";
            }
            else if (this.txtBox_password.Text == "")
            {
                msg = "Password can't be null";
            }
            else if (this.txtBox_password.Text != this.txtBox_repassword.Text)
            {
                msg = "The password is not the same!";
            }
            else if (this._users.ContainsKey(name))
            {
                msg = "Username is existed!";
            }
            if (msg != null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString(msg));
                return;
            }
            // Only the hash is kept, and the text boxes are cleared next, so the plain password
            // does not stay in the dialog.
            this._users.Add(name, YBLedFormPubMethod.YB_Get_Md5_Pwd_String(this.txtBox_password.Text, -1, 0));
            this.listBox_users.Items.Add(name);
            this.txtBox_username.Text = "";
            this.txtBox_password.Text = "";
            this.txtBox_repassword.Text = "";
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (this.listBox_users.SelectedItem == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select an username!"));
                return;
            }
            // The list box items are the same strings as the dictionary keys. The dictionary entry
            // must be removed first, because removing the list item clears SelectedItem.
            this._users.Remove((string)this.listBox_users.SelectedItem);
            this.listBox_users.Items.Remove(this.listBox_users.SelectedItem);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the form after this handler runs.
            YB_Write_UserInfo_File(this._userinfo_file_path, this._users);
            this._config.CertificationUser = this.chkBox_certification.Checked;
            new YBAppSoftXmlDateLayer().YB_AppSoft_Writer_Xml_Doc(this._config, this._config_xml_path);
        }
    }
}
