using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_SetVolume
    {
        private System.ComponentModel.IContainer components = null;
        private Label lab_Volume;
        private TrackBar trackBar_Volume;
        private Label lab_Value;
        private Button btn_Setup;
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lab_Volume = new Label();
            this.trackBar_Volume = new TrackBar();
            this.lab_Value = new Label();
            this.btn_Setup = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volume)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_Volume
            // 
            this.lab_Volume.AutoSize = true;
            this.lab_Volume.Location = new System.Drawing.Point(10, 18);
            this.lab_Volume.Name = "lab_Volume";
            this.lab_Volume.Text = "Volume";
            // 
            // trackBar_Volume
            // 
            this.trackBar_Volume.Location = new System.Drawing.Point(60, 10);
            this.trackBar_Volume.Maximum = 100;
            this.trackBar_Volume.Name = "trackBar_Volume";
            this.trackBar_Volume.Size = new System.Drawing.Size(180, 45);
            this.trackBar_Volume.TickFrequency = 10;
            this.trackBar_Volume.ValueChanged += new System.EventHandler(this.trackBar_Volume_ValueChanged);
            // 
            // lab_Value
            // 
            this.lab_Value.AutoSize = true;
            this.lab_Value.Location = new System.Drawing.Point(245, 18);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Text = "0";
            // 
            // btn_Setup
            // 
            this.btn_Setup.Location = new System.Drawing.Point(200, 55);
            this.btn_Setup.Name = "btn_Setup";
            this.btn_Setup.Size = new System.Drawing.Size(75, 25);
            this.btn_Setup.Text = "Setup";
            this.btn_Setup.Click += new System.EventHandler(this.btn_Setup_Click);
            // 
            // Fm_SetVolume
            // 
            this.ClientSize = new System.Drawing.Size(285, 90);
            this.Controls.Add(this.lab_Volume);
            this.Controls.Add(this.trackBar_Volume);
            this.Controls.Add(this.lab_Value);
            this.Controls.Add(this.btn_Setup);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Fm_SetVolume";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Volume Set";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
