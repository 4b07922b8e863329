using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 密码对话框: the gate before screen settings, firmware, IP, MAC, server and VAN configuration.
    /// The typed password is matched against GobalData.USER_PASSWORD_GUEST and USER_PASSWORD_ADMIN.
    /// </summary>
    public partial class Fm_Password : Form
    {
        #region 变量
        /// <summary>
        /// Level of the password entered: 0 for the guest password, 1 for the admin password.
        /// Fm_ScreenParams takes 1 as its advanced mode (controller configuration buttons shown).
        /// Stays -1, which no caller accepts, until a password matches.
        /// </summary>
        public int m_nCloseResult = -1;
        /// <summary>
        /// True only when the dialog was closed by a matching password; every other way out
        /// (Cancel, the close box) leaves it false and the caller opens nothing.
        /// </summary>
        public bool m_bModalClose = false;
        #endregion 变量

        public Fm_Password()
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
        }

        /// <summary>
        /// A wrong password is reported and the dialog stays open with the text selected.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            string pwd = this.txtbox_Password.Text;
            if (pwd == GobalData.USER_PASSWORD_ADMIN)
            {
                m_nCloseResult = 1;
            }
            else if (pwd == GobalData.USER_PASSWORD_GUEST)
            {
                m_nCloseResult = 0;
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("The password error, please re-enter!"));
                this.txtbox_Password.SelectAll();
                this.txtbox_Password.Focus();
                return;
            }
            m_bModalClose = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
