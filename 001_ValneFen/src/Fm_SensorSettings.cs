using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using ValneFen.Settings;

namespace ValneFen
{
    /// <summary>
    /// 传感器配置: which sensor zones (temperature, humidity, noise) the editor offers. The caller
    /// sets Config; OK writes the ticks into it and tells through SensorStateChanged whether any
    /// of them changed.
    /// </summary>
    public partial class Fm_SensorSettings : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private YBAppSoftConfigSettings _config;

        private bool _sensor_state_changed = false;

        public YBAppSoftConfigSettings Config
        {
            get
            {
                return this._config;
            }
            set
            {
                this._config = value;
                this.chkBox_temperature.Checked = value.Sensor_Temperature;
                this.chkBox_humidity.Checked = value.Sensor_Humidity;
                this.chkBox_noise.Checked = value.Sensor_Noise;
            }
        }

        /// <summary>
        /// True after OK when at least one tick differs from Config as it was given.
        /// </summary>
        public bool SensorStateChanged
        {
            get
            {
                return this._sensor_state_changed;
            }
        }

        public Fm_SensorSettings()
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this._sensor_state_changed = this._config.Sensor_Temperature != this.chkBox_temperature.Checked
                || this._config.Sensor_Humidity != this.chkBox_humidity.Checked
                || this._config.Sensor_Noise != this.chkBox_noise.Checked;
            this._config.Sensor_Temperature = this.chkBox_temperature.Checked;
            this._config.Sensor_Humidity = this.chkBox_humidity.Checked;
            this._config.Sensor_Noise = this.chkBox_noise.Checked;
        }
    }
}
