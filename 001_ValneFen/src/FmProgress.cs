using System;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 请等待: the please-wait box shown (modeless, owned by the main window) while files are
    /// imported on the UI thread; the caller closes it when the import is done.
    /// </summary>
    public partial class FmProgress : Form
    {
        public FmProgress()
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
        }

        /// <summary>
        /// The import that follows Show() keeps the UI thread busy, so the box paints itself at
        /// once instead of waiting for the message loop.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                this.Refresh();
            }
        }
    }
}
