using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_Setup_Display
    {
        private System.ComponentModel.IContainer components = null;
        private ListView listView_Screen;
        private Button btn_Setup;
        private Button btn_Close;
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
            this.listView_Screen = Fm_Setup_Bright.YB_New_Screen_ListView();
            this.btn_Setup = new Button();
            this.btn_Close = new Button();
            this.SuspendLayout();
            // 
            // btn_Setup
            // 
            this.btn_Setup.Location = new System.Drawing.Point(270, 240);
            this.btn_Setup.Name = "btn_Setup";
            this.btn_Setup.Size = new System.Drawing.Size(80, 25);
            this.btn_Setup.Text = "Setup";
            this.btn_Setup.Click += new System.EventHandler(this.btn_Setup_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(360, 240);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Fm_Setup_Display
            // 
            this.ClientSize = new System.Drawing.Size(450, 275);
            this.Controls.Add(this.listView_Screen);
            this.Controls.Add(this.btn_Setup);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Setup_Display";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Screen Information List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
