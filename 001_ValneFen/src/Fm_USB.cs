/*
 * Shows the fixed and removable drive roots for the user to pick one, and sets a play mode, then
 * hands both back to the caller through USBPath and USBPlay once Save closes the dialog with OK.
 * The drive list is filled on load and again whenever Windows reports a device arrival. The
 * play-mode radio buttons read the shared config's UDisk_Mode on load and write it back, along
 * with _usbplay, on each change. Two hidden check boxes keep each other opposite, so one of them
 * is always checked.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using GNU.Gettext.WinForms;
namespace ValneFen
{
    public partial class Fm_USB : Form
    {
        /// <summary>
        /// Windows message sent when devices are added or removed; the WParam value below picks out
        /// arrivals.
        /// </summary>
        const int WM_DEVICECHANGE = 0x0219;
        const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// Each drive that is not ready is polled this many times, 500 ms apart, so it can block
        /// the UI thread for up to 5 seconds.
        /// </summary>
        const int MAX_READY_RETRIES = 10;

        protected override void WndProc(ref Message m)
        {
            // Exceptions from the rescan are swallowed so that base.WndProc still runs for every
            // message.
            try
            {
                if (m.Msg == WM_DEVICECHANGE)
                {
                    if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL)
                    {//有设备插入
                        // Clearing and refilling the list resets SelectedIndex to -1, so the user
                        // must pick a drive again before Save.
                        YB_Get_Divers();
                    }
                }
            }
            catch
            {
            }
            base.WndProc(ref m);
        }

        public Fm_USB()
        {
            InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog,store);
        }
        ObjectPropertiesStore store = new ObjectPropertiesStore();

        /// <summary>
        /// Starts true to match the designer's default of U disk play being checked.
        /// </summary>
        bool _usbplay = true;
        string _usbPath;
        public string USBPath
        {
            get { return _usbPath; }
        }
        public bool USBPlay
        {
            get { return _usbplay;  }
        }
        private void Fm_USB_Load(object sender, EventArgs e)
        {
            YB_Get_Divers();
            if (comboBox_Usb.Items.Count > 0)
            {
                comboBox_Usb.SelectedIndex = 0;
            }
            // Setting Checked here fires the radio handlers, which write the same mode back to the
            // config; any value other than 1 or 2 leaves the designer default in place.
            if (GobalData.gdata_YB_AppSoft_Config_Settings.UDisk_Mode == 1)
            {
                radioBtn_Udisk_play.Checked = true;
                radioBtn_Import_SD_Play.Checked = false;
            }
            else if (GobalData.gdata_YB_AppSoft_Config_Settings.UDisk_Mode==2)
            {
                radioBtn_Udisk_play.Checked = false;
                radioBtn_Import_SD_Play.Checked = true;
            }
        }
        private void YB_Get_Divers()
        {
            comboBox_Usb.Items.Clear();
            DriveInfo[] dvInfos = DriveInfo.GetDrives();
            foreach (DriveInfo dri in dvInfos)
            {
                //获取磁盘类型
                if (dri.DriveType == DriveType.Fixed || dri.DriveType == DriveType.Removable)
                {
                    int retries = 0;
                    // Polls instead of skipping at once, which gives a newly inserted drive time
                    // to mount.
                    while (!dri.IsReady && retries < MAX_READY_RETRIES)
                    {
                        Thread.Sleep(500);
                        retries++;
                    }
                    if (!dri.IsReady)
                    {
                        continue;
                    }
                    // The root ends with its separator ("E:\", "/"), as the package path adds none;
                    // under Mono a mount point's name has none ("/media/usb").
                    comboBox_Usb.Items.Add(dri.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                }
            } 
        }

      
        private void Fm_USB_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            int index = comboBox_Usb.SelectedIndex;
            if (index > -1)
            {
                // USBPath stays null unless a drive was selected at the moment Save was clicked.
                _usbPath = comboBox_Usb.SelectedItem.ToString();
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please insert USB device!"));
                // Save's DialogResult is OK, so the form would close; setting None keeps it open.
                DialogResult = DialogResult.None;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
        }

        private void chkBox_USB_Play_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_USB_Play.Checked)
            {
                // The partner's handler is detached while its Checked is set, so it cannot run and
                // flip this box back.
                chkBox_Import_sd_play.CheckedChanged -= chkBox_Import_sd_play_CheckedChanged;
                _usbplay = true;
                chkBox_Import_sd_play.Checked = false;
                chkBox_Import_sd_play.CheckedChanged += chkBox_Import_sd_play_CheckedChanged;
            }
            else
            {
                chkBox_Import_sd_play.CheckedChanged -= chkBox_Import_sd_play_CheckedChanged;
                _usbplay = false;
                chkBox_Import_sd_play.Checked = true;
                chkBox_Import_sd_play.CheckedChanged += chkBox_Import_sd_play_CheckedChanged;
            }
            
        }

        private void chkBox_Import_sd_play_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_Import_sd_play.Checked)
            {
                // Detaching stops the other box's handler from re-entering and undoing this
                // change.
                chkBox_USB_Play.CheckedChanged -= chkBox_USB_Play_CheckedChanged;

                _usbplay = false;
                chkBox_USB_Play.Checked = false;
                chkBox_USB_Play.CheckedChanged += chkBox_USB_Play_CheckedChanged;
            }
            else
            {
                chkBox_USB_Play.CheckedChanged -= chkBox_USB_Play_CheckedChanged;
                _usbplay = true;
                chkBox_USB_Play.Checked = true;
                chkBox_USB_Play.CheckedChanged += chkBox_USB_Play_CheckedChanged;
            }
           
        }

        private void radioBtn_Udisk_play_CheckedChanged(object sender, EventArgs e)
        {
            _usbplay = true;
            // The mode is written into the shared config as soon as it changes, without waiting
            // for Save, so Cancel does not undo it.
            GobalData.gdata_YB_AppSoft_Config_Settings.UDisk_Mode = 1;//U盘插入播放
        }

        private void radioBtn_Import_SD_Play_CheckedChanged(object sender, EventArgs e)
        {
            _usbplay = false;
            GobalData.gdata_YB_AppSoft_Config_Settings.UDisk_Mode = 2;//导入SD卡播放
        }

        
    }
}
