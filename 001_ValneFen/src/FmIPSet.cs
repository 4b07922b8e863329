/*
 * Loads the FTP server defaults from GobalData into the dialog's text boxes and number boxes, then
 * hands the edited values to the caller through read-only YB_ properties. The OK click sets
 * DialogResult only after GobalData.IsIP accepts the address, and Cancel closes the dialog through
 * the designer's DialogResult.
 */
using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// 本地FTP默认值设置: shows the FTP/TCP defaults GobalData holds; the caller takes the edited
    /// values from the YB_ properties after OK. OK keeps the dialog open on an invalid IP address.
    /// </summary>
    public partial class FmIPSet : Form
    {
        /// <summary>
        /// Given to Localizer.Localize in the constructor; each dialog instance has its own store.
        /// </summary>
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        public string YB_IP
        {
            // Trimmed, so spaces around the typed address reach neither the IsIP check nor the
            // caller.
            get { return this.txtBox_ip.Text.Trim(); }
        }

        public int YB_TCP_Port
        {
            // The designer sets Maximum to 65535 and NumericUpDown's default Minimum is 0, so the
            // cast always yields a port in 0..65535.
            get { return (int)this.numUpDown_tcp_port.Value; }
        }

        public int YB_FTP_Port
        {
            get { return (int)this.numUpDown_ftp_port.Value; }
        }

        public string YB_UserName
        {
            get { return this.txtBox_username.Text.Trim(); }
        }

        public string YB_PassWord
        {
            // Not trimmed, unlike the user name, so leading or trailing spaces stay part of the
            // password.
            get { return this.txtBox_password.Text; }
        }

        public FmIPSet()
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            YBAppSoftFTPSettings ftp_settings = GobalData.gdata_YB_FTP_Default_Value_Settings;
            this.txtBox_ip.Text = ftp_settings.FTP_svrIp;
            // Assigning a Value outside Minimum..Maximum makes NumericUpDown throw
            // ArgumentOutOfRangeException, so the stored ports must lie in 0..65535.
            this.numUpDown_tcp_port.Value = ftp_settings.TCP_port;
            this.numUpDown_ftp_port.Value = ftp_settings.FTP_port;
            this.txtBox_username.Text = ftp_settings.FTP_user;
            this.txtBox_password.Text = ftp_settings.FTP_pwd;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // IsIP also receives the text box; on failure DialogResult stays unset and the dialog
            // stays open.
            if (GobalData.IsIP(this.YB_IP, this.txtBox_ip))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
