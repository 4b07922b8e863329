using System;
using System.IO;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// Logo设置: the boot logo of one screen. Settings encodes the chosen picture into logo.bon
    /// in the screen's export share folder, where YB_Comm_Set_Logo looks for it, and hands the
    /// send to the main window through LedCardSetLogoChanged.
    /// </summary>
    public partial class Fm_Logo : Form
    {
        #region 定义属性事件
        public delegate void LedCardSetLogoChangedHandler(YBProgram.YBScreenSendInfo sendinfo);
        public event LedCardSetLogoChangedHandler LedCardSetLogoChanged;
        #endregion

        YBProgram.YBScreenSendInfo _screen_info;

        public Fm_Logo(YBProgram.YBScreenSendInfo screen_info)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this._screen_info = screen_info;
            this.num_LogoW.Value = screen_info.yb_screen.soft_width;
            this.num_LogoH.Value = screen_info.yb_screen.soft_height;
        }

        /// <summary>
        /// Called by the main window once the send thread is done: Settings can be used again.
        /// </summary>
        public void SetButton_Settings_Enable()
        {
            this.btn_Settings.Enabled = true;
        }

        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtbox_LogoFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// With no picture chosen it says so and sends nothing. Settings stays disabled until the
        /// main window calls SetButton_Settings_Enable.
        /// </summary>
        private void btn_Settings_Click(object sender, EventArgs e)
        {
            if (this.txtbox_LogoFile.Text.Trim() == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a logo file!"));
                return;
            }
            // The same folder the main window's SetLogo send uploads: temp\sdproject\<csGuid>\onbonbx\share.
            string share_path = Application.StartupPath + "\\temp\\sdproject\\" + _screen_info.yb_screen.csGuid + "\\onbonbx\\share";
            Directory.CreateDirectory(share_path);
            // An older logo.bon must not be sent if this encoding fails.
            File.Delete(share_path + "\\logo.bon");

            YB_Logo_Info logo_info = new YB_Logo_Info();
            logo_info.picpath = this.txtbox_LogoFile.Text;
            logo_info.logopath = share_path + "\\logo.bon";
            logo_info.PositionMode = this.chkBox_SetLocation.Checked ? 1 : 0;
            logo_info.LogoX = (int)this.num_LogoX.Value;
            logo_info.LogoY = (int)this.num_LogoY.Value;
            logo_info.LogoW = (int)this.num_LogoW.Value;
            logo_info.LogoH = (int)this.num_LogoH.Value;
            new YBLedPreivewMethod().YB_Preview_Get_LogoFile(logo_info);

            this.btn_Settings.Enabled = false;
            if (LedCardSetLogoChanged != null)
            {
                LedCardSetLogoChanged(_screen_info);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
