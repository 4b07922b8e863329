using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 群组音量调节: picks the volume for a group send; the caller reads Volume after OK and
    /// then asks for the screens.
    /// </summary>
    public partial class Fm_Group_SetVolume : Form
    {
        /// <summary>
        /// The volume chosen, 0 to 100.
        /// </summary>
        public int Volume
        {
            get { return this.trackBar_Volume.Value; }
        }

        public Fm_Group_SetVolume()
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this.lab_Value.Text = this.trackBar_Volume.Value.ToString();
        }

        private void trackBar_Volume_ValueChanged(object sender, EventArgs e)
        {
            this.lab_Value.Text = this.trackBar_Volume.Value.ToString();
        }
    }
}
