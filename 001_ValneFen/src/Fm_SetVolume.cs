using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 音量设置: the volume window beside the toolbar. It hands the chosen volume to the main
    /// window through LedCardSetVolumeChanged, which stores it on the screen and sends it.
    /// </summary>
    public partial class Fm_SetVolume : Form
    {
        #region 定义属性事件
        public delegate void LedCardSetVolumeChgangedHandler(YBProgram.YBScreen screen, int volume);
        public event LedCardSetVolumeChgangedHandler LedCardSetVolumeChanged;
        #endregion

        /// <summary>
        /// Screen whose volume is shown on opening; it is handed back with the event.
        /// </summary>
        YBProgram.YBScreen _screen;

        public Fm_SetVolume(YBProgram.YBScreen screen)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this._screen = screen;
            this.trackBar_Volume.Value = screen.volume;
        }

        private void trackBar_Volume_ValueChanged(object sender, EventArgs e)
        {
            this.lab_Value.Text = this.trackBar_Volume.Value.ToString();
        }

        private void btn_Setup_Click(object sender, EventArgs e)
        {
            if (LedCardSetVolumeChanged != null)
            {
                LedCardSetVolumeChanged(_screen, this.trackBar_Volume.Value);
            }
        }
    }
}
