using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// FTP设置: server address, port, user and password of an FTP tool window. A new dialog holds
    /// the stored FTP defaults of GobalData; the caller may set the values before showing it and
    /// reads them back after OK. OK keeps the dialog open while the address is empty.
    /// </summary>
    public partial class Fm_Ftp_Settings : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        public string Ftp_SvrIp
        {
            get { return this.txtBox_ip.Text.Trim(); }
            set { this.txtBox_ip.Text = value; }
        }

        public int Ftp_Port
        {
            get { return (int)this.numUpDown_port.Value; }
            set { this.numUpDown_port.Value = value; }
        }

        public string Ftp_UserName
        {
            get { return this.txtBox_username.Text.Trim(); }
            set { this.txtBox_username.Text = value; }
        }

        public string Ftp_Password
        {
            get { return this.txtBox_password.Text; }
            set { this.txtBox_password.Text = value; }
        }

        public Fm_Ftp_Settings()
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            YBAppSoftFTPSettings ftp_settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
            this.Ftp_SvrIp = ftp_settings.FTP_svrIp;
            this.Ftp_Port = ftp_settings.FTP_port;
            this.Ftp_UserName = ftp_settings.FTP_user;
            this.Ftp_Password = ftp_settings.FTP_pwd;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.Ftp_SvrIp == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("IP can't be null!"));
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
