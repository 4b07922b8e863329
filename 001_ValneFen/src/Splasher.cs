using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    /// <summary>
    /// 启动画面: SysProc.InitProc opens it, sets Status before each settings step and closes it.
    /// The window lives on the thread that loads the settings, so each Status repaints it at once.
    /// </summary>
    public partial class Splasher : Form
    {
        private static Splasher _splasher;

        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private Splasher()
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
        }

        /// <summary>
        /// 显示启动画面
        /// </summary>
        public static new void Show()
        {
            _splasher = new Splasher();
            ((Form)_splasher).Show();
            Application.DoEvents();
        }

        /// <summary>
        /// 当前加载步骤的提示文字 (already translated by the caller)
        /// </summary>
        public static string Status
        {
            get
            {
                return _splasher.lab_status.Text;
            }
            set
            {
                _splasher.lab_status.Text = value;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 关闭启动画面
        /// </summary>
        public static new void Close()
        {
            ((Form)_splasher).Close();
            _splasher = null;
        }
    }
}
