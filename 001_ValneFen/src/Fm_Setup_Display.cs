using System;
using System.Windows.Forms;
using System.Xml;

namespace ValneFen
{
    /// <summary>
    /// 群组定时开关屏: ticks screens of the project file, takes the on/off windows in
    /// Fm_DisplaySingle, stores them on every ticked screen in the project file, writes the
    /// schedule file and sends it to every ticked screen through Fm_GroupStatus.
    /// </summary>
    public partial class Fm_Setup_Display : Form
    {
        private string _soft_xml_file;
        private string _schedules_path;
        /// <summary>
        /// Screens ticked when Setup was clicked; the schedule goes to all of them.
        /// </summary>
        private YBProgram.YBScreen[] _screens;

        /// <param name="soft_xml_file">the project's soft_program.xml, whose screens are listed and updated</param>
        /// <param name="programlist_path">the project's program list folder (not needed here)</param>
        /// <param name="scan_path">the project's scan folder (not needed here)</param>
        /// <param name="nMode">1 from the only caller (group send); the dialog has no other mode</param>
        /// <param name="schedules_path">folder that receives screen_switch.sch and is uploaded</param>
        public Fm_Setup_Display(string soft_xml_file, string programlist_path, string scan_path, int nMode, string schedules_path)
        {
            InitializeComponent();
            // Must follow InitializeComponent, as it localizes the controls that call creates.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            this._soft_xml_file = soft_xml_file;
            this._schedules_path = schedules_path;
            Fm_Setup_Bright.YB_Load_Screen_List(this.listView_Screen, soft_xml_file);
        }

        /// <summary>
        /// The schedule dialog starts from the first ticked screen's windows.
        /// </summary>
        private void btn_Setup_Click(object sender, EventArgs e)
        {
            _screens = Fm_Setup_Bright.YB_Get_Checked_Screens(this.listView_Screen);
            if (_screens == null)
            {
                return;
            }
            Fm_DisplaySingle fm_display = new Fm_DisplaySingle(_screens[0]);
            fm_display.Icon = this.Icon;
            fm_display.LedCardDisplaySwitchChanged += new Fm_DisplaySingle.LedCardDisplaySwitchChangedHandler(fm_display_LedCardDisplaySwitchChanged);
            fm_display.ShowDialog();
        }

        /// <summary>
        /// screen holds the windows just chosen; they are written to every ticked screen's element
        /// of the project file, which the main window reloads after this dialog.
        /// </summary>
        private void fm_display_LedCardDisplaySwitchChanged(YBProgram.YBScreen screen, string[,] display_switch_val)
        {
            XmlDocument doc = null;
            YBProgram.YBScreenXmlTools.Open_Group_Screen_XML(ref doc, _soft_xml_file);
            foreach (YBProgram.YBScreen ybscreen in _screens)
            {
                XmlElement elem = YBProgram.YBScreenXmlTools.Get_XmlElement_Screen(doc, ybscreen);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_soft_Screen_Display_Enable, screen.display_enable.ToString());
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1, screen.display_starttime_1);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1, screen.display_endtime_1);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2, screen.display_starttime_2);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2, screen.display_endtime_2);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3, screen.display_starttime_3);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3, screen.display_endtime_3);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4, screen.display_starttime_4);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4, screen.display_endtime_4);
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1, screen.display_enable_time_1.ToString());
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2, screen.display_enable_time_2.ToString());
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3, screen.display_enable_time_3.ToString());
                elem.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4, screen.display_enable_time_4.ToString());
            }
            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(doc, _soft_xml_file);

            // Same file name and upload as the single-screen send in the main window.
            YBLedFormPubMethod.YB_Writer_Screen_Switch_SchTask(_schedules_path + "\\screen_switch.sch", display_switch_val);
            Fm_GroupStatus statusForm = new Fm_GroupStatus(_screens, LedCommThreadType.ScreenSwitch);
            statusForm.ScreenSwitch_Schedule_Path = _schedules_path;
            statusForm.Icon = this.Icon;
            statusForm.ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
