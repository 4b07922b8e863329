using System.Windows.Forms;

namespace ValneFen
{
    public partial class Fm_Logo
    {
        private System.ComponentModel.IContainer components = null;
        private Label lab_LogoFile;
        private TextBox txtbox_LogoFile;
        private Button btn_SelectFile;
        private Label lab_LogoSize;
        private NumericUpDown num_LogoW;
        private NumericUpDown num_LogoH;
        private CheckBox chkBox_SetLocation;
        private Label lab_LogoLocation;
        private NumericUpDown num_LogoX;
        private NumericUpDown num_LogoY;
        private Button btn_Settings;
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

        private NumericUpDown YB_New_Num(string name, int x, int y)
        {
            NumericUpDown num = new NumericUpDown();
            num.Location = new System.Drawing.Point(x, y);
            num.Maximum = 65535;
            num.Name = name;
            num.Size = new System.Drawing.Size(70, 21);
            return num;
        }

        private void InitializeComponent()
        {
            this.lab_LogoFile = new Label();
            this.txtbox_LogoFile = new TextBox();
            this.btn_SelectFile = new Button();
            this.lab_LogoSize = new Label();
            this.num_LogoW = YB_New_Num("num_LogoW", 110, 55);
            this.num_LogoH = YB_New_Num("num_LogoH", 190, 55);
            this.chkBox_SetLocation = new CheckBox();
            this.lab_LogoLocation = new Label();
            this.num_LogoX = YB_New_Num("num_LogoX", 110, 115);
            this.num_LogoY = YB_New_Num("num_LogoY", 190, 115);
            this.btn_Settings = new Button();
            this.btn_Close = new Button();
            this.SuspendLayout();
            // 
            // lab_LogoFile
            // 
            this.lab_LogoFile.AutoSize = true;
            this.lab_LogoFile.Location = new System.Drawing.Point(15, 22);
            this.lab_LogoFile.Name = "lab_LogoFile";
            this.lab_LogoFile.Text = "Logo File";
            // 
            // txtbox_LogoFile
            // 
            this.txtbox_LogoFile.Location = new System.Drawing.Point(110, 19);
            this.txtbox_LogoFile.Name = "txtbox_LogoFile";
            this.txtbox_LogoFile.ReadOnly = true;
            this.txtbox_LogoFile.Size = new System.Drawing.Size(150, 21);
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.Location = new System.Drawing.Point(265, 17);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.Size = new System.Drawing.Size(75, 25);
            this.btn_SelectFile.Text = "Select File";
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // lab_LogoSize
            // 
            this.lab_LogoSize.AutoSize = true;
            this.lab_LogoSize.Location = new System.Drawing.Point(15, 58);
            this.lab_LogoSize.Name = "lab_LogoSize";
            this.lab_LogoSize.Text = "Logo Size";
            // 
            // chkBox_SetLocation
            // 
            this.chkBox_SetLocation.AutoSize = true;
            this.chkBox_SetLocation.Location = new System.Drawing.Point(15, 90);
            this.chkBox_SetLocation.Name = "chkBox_SetLocation";
            this.chkBox_SetLocation.Text = "Set Logo Location";
            // 
            // lab_LogoLocation
            // 
            this.lab_LogoLocation.AutoSize = true;
            this.lab_LogoLocation.Location = new System.Drawing.Point(15, 118);
            this.lab_LogoLocation.Name = "lab_LogoLocation";
            this.lab_LogoLocation.Text = "Logo Location";
            // 
            // btn_Settings
            // 
            this.btn_Settings.Location = new System.Drawing.Point(175, 155);
            this.btn_Settings.Name = "btn_Settings";
            this.btn_Settings.Size = new System.Drawing.Size(80, 25);
            this.btn_Settings.Text = "Settings";
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(260, 155);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Fm_Logo
            // 
            this.ClientSize = new System.Drawing.Size(355, 195);
            this.Controls.Add(this.lab_LogoFile);
            this.Controls.Add(this.txtbox_LogoFile);
            this.Controls.Add(this.btn_SelectFile);
            this.Controls.Add(this.lab_LogoSize);
            this.Controls.Add(this.num_LogoW);
            this.Controls.Add(this.num_LogoH);
            this.Controls.Add(this.chkBox_SetLocation);
            this.Controls.Add(this.lab_LogoLocation);
            this.Controls.Add(this.num_LogoX);
            this.Controls.Add(this.num_LogoY);
            this.Controls.Add(this.btn_Settings);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Logo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Logo Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
