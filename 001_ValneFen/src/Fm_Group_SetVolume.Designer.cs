using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_Group_SetVolume
    {
        private System.ComponentModel.IContainer components = null;
        private Label lab_Volume;
        private TrackBar trackBar_Volume;
        private Label lab_Value;
        private Button btn_OK;
        private Button btn_Cancel;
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
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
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
            this.trackBar_Volume.Value = 50;
            this.trackBar_Volume.ValueChanged += new System.EventHandler(this.trackBar_Volume_ValueChanged);
            // 
            // lab_Value
            // 
            this.lab_Value.AutoSize = true;
            this.lab_Value.Location = new System.Drawing.Point(245, 18);
            this.lab_Value.Name = "lab_Value";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(110, 60);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = "OK";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(200, 60);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.Text = "Cancel";
            // 
            // Fm_Group_SetVolume
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(290, 95);
            this.Controls.Add(this.lab_Volume);
            this.Controls.Add(this.trackBar_Volume);
            this.Controls.Add(this.lab_Value);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Group_SetVolume";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Group Volume";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
