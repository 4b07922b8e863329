using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneFen
{
    /// <summary>
    /// 群组调节亮度: ticks screens of the project file, takes the brightness in
    /// Fm_BrightnessSingle and sends it to every ticked screen through Fm_GroupStatus.
    /// </summary>
    public partial class Fm_Setup_Bright : Form
    {
        /// <summary>
        /// Screens ticked when Setup was clicked; the brightness goes to all of them.
        /// </summary>
        private YBProgram.YBScreen[] _screens;

        /// <param name="soft_xml_file">the project's soft_program.xml, whose screens are listed</param>
        /// <param name="nMode">1 from the only caller (group send); the dialog has no other mode</param>
        public Fm_Setup_Bright(string soft_xml_file, int nMode)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            YB_Load_Screen_List(this.listView_Screen, soft_xml_file);
        }

        /// <summary>
        /// One row a screen of the project file (name, controller, size, IP), the YBScreen in Tag.
        /// </summary>
        internal static void YB_Load_Screen_List(ListView listView, string soft_xml_file)
        {
            TreeNode[] groups = new YBProgram.YBProgramXmlTools().YB_Get_Group_Screen_By_GroupInfo_Soft_XML(soft_xml_file, false);
            if (groups == null)
            {
                return;
            }
            foreach (TreeNode group in groups)
            {
                foreach (TreeNode node in group.Nodes)
                {
                    YBProgram.YBScreen screen = (YBProgram.YBScreen)node.Tag;
                    ListViewItem item = new ListViewItem(new string[] { screen.soft_name, screen.device_name, screen.soft_width + "x" + screen.soft_height, screen.ip });
                    item.Tag = screen;
                    listView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The ticked screens, or null (after saying so) when none is ticked.
        /// </summary>
        internal static YBProgram.YBScreen[] YB_Get_Checked_Screens(ListView listView)
        {
            List<YBProgram.YBScreen> screens = new List<YBProgram.YBScreen>();
            foreach (ListViewItem item in listView.CheckedItems)
            {
                screens.Add((YBProgram.YBScreen)item.Tag);
            }
            if (screens.Count == 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return null;
            }
            return screens.ToArray();
        }

        /// <summary>
        /// The brightness dialog starts from the first ticked screen's settings.
        /// </summary>
        private void btn_Setup_Click(object sender, EventArgs e)
        {
            _screens = YB_Get_Checked_Screens(this.listView_Screen);
            if (_screens == null)
            {
                return;
            }
            Fm_BrightnessSingle fm_brightness = new Fm_BrightnessSingle(_screens[0]);
            fm_brightness.Icon = this.Icon;
            fm_brightness.LedCardAdjustBrightnessChanged += new Fm_BrightnessSingle.LedCardAdjustBrightnessChangedHandler(fm_Brightness_LedCardAdjustBrightnessChanged);
            fm_brightness.ShowDialog();
        }

        private void fm_Brightness_LedCardAdjustBrightnessChanged(YBProgram.YBScreen screen, int light_mode, byte[] light_val)
        {
            Fm_GroupStatus statusForm = new Fm_GroupStatus(_screens, LedCommThreadType.Brightness);
            statusForm.Light_Mode = light_mode;
            statusForm.Light_Value = light_val;
            statusForm.Icon = this.Icon;
            statusForm.ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
