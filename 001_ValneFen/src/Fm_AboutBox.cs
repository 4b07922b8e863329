using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 关于: the program's name and version, read from the assembly.
    /// </summary>
    public partial class Fm_AboutBox : Form
    {
        public Fm_AboutBox()
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this.lab_ProductName.Text = Application.ProductName;
            this.lab_Version.Text = GobalData.allcatalog.GetString("Version") + " " + Application.ProductVersion;
        }
    }
}
