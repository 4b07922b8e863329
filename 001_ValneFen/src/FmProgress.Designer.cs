using System.Windows.Forms;

namespace ValneFen
{
    public partial class FmProgress
    {
        private System.ComponentModel.IContainer components = null;
        private Label lab_Wait;
        private ProgressBar progressBar_Wait;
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
            this.lab_Wait = new Label();
            this.progressBar_Wait = new ProgressBar();
            this.SuspendLayout();
            // 
            // lab_Wait
            // 
            this.lab_Wait.AutoSize = true;
            this.lab_Wait.Location = new System.Drawing.Point(20, 15);
            this.lab_Wait.Name = "lab_Wait";
            this.lab_Wait.Text = "Please Wait......";
            // 
            // progressBar_Wait
            // 
            this.progressBar_Wait.Location = new System.Drawing.Point(20, 40);
            this.progressBar_Wait.Name = "progressBar_Wait";
            this.progressBar_Wait.Size = new System.Drawing.Size(260, 18);
            this.progressBar_Wait.Style = ProgressBarStyle.Marquee;
            // 
            // FmProgress
            // 
            this.ClientSize = new System.Drawing.Size(300, 75);
            this.ControlBox = false;
            this.Controls.Add(this.lab_Wait);
            this.Controls.Add(this.progressBar_Wait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
