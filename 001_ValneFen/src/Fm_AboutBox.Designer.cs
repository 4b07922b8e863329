using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_AboutBox
    {
        private System.ComponentModel.IContainer components = null;
        private Label lab_ProductName;
        private Label lab_Version;
        private Button btn_OK;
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
            this.lab_ProductName = new Label();
            this.lab_Version = new Label();
            this.btn_OK = new Button();
            this.SuspendLayout();
            // 
            // lab_ProductName
            // 
            this.lab_ProductName.AutoSize = true;
            this.lab_ProductName.Location = new System.Drawing.Point(20, 20);
            this.lab_ProductName.Name = "lab_ProductName";
            // 
            // lab_Version
            // 
            this.lab_Version.AutoSize = true;
            this.lab_Version.Location = new System.Drawing.Point(20, 45);
            this.lab_Version.Name = "lab_Version";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(180, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = "OK";
            // 
            // Fm_AboutBox
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(280, 120);
            this.Controls.Add(this.lab_ProductName);
            this.Controls.Add(this.lab_Version);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
