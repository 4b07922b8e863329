using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 重命名: rename a program, scene or area. The callers read YB_Name only after OK.
    /// </summary>
    public partial class FmRename : Form
    {
        /// <summary>
        /// The name given to the constructor, replaced by the typed name when OK is accepted.
        /// </summary>
        public string YB_Name { get; private set; }

        public FmRename(string name)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this.YB_Name = name;
            this.txtbox_Name.Text = name;
        }

        /// <summary>
        /// An empty or blank name is refused: the dialog says so and stays open.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (this.txtbox_Name.Text.Trim().Length == 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Name can not be empty!"));
                this.txtbox_Name.Focus();
                return;
            }
            this.YB_Name = this.txtbox_Name.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
