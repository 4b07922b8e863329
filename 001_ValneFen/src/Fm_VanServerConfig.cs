using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    /// <summary>
    /// VAN服务器配置: the server address and port new screens are given (Server_IP, Server_Port of
    /// GobalData's config). OK saves them to the config file; an invalid address keeps the dialog open.
    /// </summary>
    public partial class Fm_VanServerConfig : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        public Fm_VanServerConfig()
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this.txtBox_ip.Text = GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP;
            this.numUpDown_port.Value = GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string ip = this.txtBox_ip.Text.Trim();
            if (!GobalData.IsIP(ip, this.txtBox_ip))
            {
                return;
            }
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP = ip;
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port = (int)this.numUpDown_port.Value;
            GobalData.YB_FmMain_Save_Config_Settings_Xml_Doc();
            this.DialogResult = DialogResult.OK;
        }
    }
}
