/*
 * Lets the user pick the storage medium a program goes to, as the string "sd" or "usb1". The list
 * given to the constructor decides at Load which radio buttons are enabled. Send then checks the
 * choice against that list and stores it for DiskName. When nothing usable is chosen, it sets
 * DialogResult to None, which keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace ValneFen
{
	public partial class Fm_PlayDisk : Form
	{
		private string _diskname = "sd";

		private string[] _disklist;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		/// <summary>
		/// Setting this also checks the matching radio button; values other than "sd" and "usb1"
		/// leave the buttons as they are.
		/// </summary>
		public string DiskName
		{
			get
			{
				return this._diskname;
			}
			set
			{
				this._diskname = value;
				this.YB_Set_RadioBtn_CheckState(this._diskname);
			}
		}

		public Fm_PlayDisk(string[] disklist)
		{
			this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
			this._disklist = disklist;
		}

		private void YB_Set_RadioBtn_CheckState(string diskname)
		{
			bool flag = diskname != "";
			if (flag)
			{
				bool flag2 = diskname == "sd";
				if (flag2)
				{
					this.radioBtn_Send_To_SD.Checked = true;
					this.radioBtn_Send_To_USB.Checked = false;
				}
				else
				{
					bool flag3 = diskname == "usb1";
					if (flag3)
					{
						this.radioBtn_Send_To_SD.Checked = false;
						this.radioBtn_Send_To_USB.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Both buttons start disabled, and only names found in the list enable one; a null list
		/// leaves both disabled.
		/// </summary>
		private void Fm_PlayDisk_Load(object sender, EventArgs e)
		{
			this.radioBtn_Send_To_SD.Enabled = false;
			this.radioBtn_Send_To_USB.Enabled = false;
			bool flag = this._disklist != null;
			if (flag)
			{
				for (int i = 0; i < this._disklist.Length; i++)
				{
					bool flag2 = this._disklist[i] == "sd";
					if (flag2)
					{
						this.radioBtn_Send_To_SD.Enabled = true;
					}
					else
					{
						bool flag3 = this._disklist[i] == "usb1";
						if (flag3)
						{
							this.radioBtn_Send_To_USB.Enabled = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// A checked button counts only if it is enabled; e.g. if SD is checked by default but the
		/// list holds only "usb1", the name stays empty and "Please select a storage" is shown.
		/// </summary>
		private void btn_Enter_Click(object sender, EventArgs e)
		{
			this._diskname = "";
			bool flag = !this.radioBtn_Send_To_SD.Enabled && !this.radioBtn_Send_To_USB.Enabled;
			if (flag)
			{
				MessageBox.Show(GobalData.allcatalog.GetString("Don't have any available storage medium!"));
				base.DialogResult = DialogResult.None;
			}
			else
			{
				bool flag2 = this.radioBtn_Send_To_SD.Enabled && this.radioBtn_Send_To_SD.Checked;
				if (flag2)
				{
					this._diskname = "sd";
				}
				bool flag3 = this.radioBtn_Send_To_USB.Enabled && this.radioBtn_Send_To_USB.Checked;
				if (flag3)
				{
					this._diskname = "usb1";
				}
				bool flag4 = this._diskname == "";
				if (flag4)
				{
					MessageBox.Show(GobalData.allcatalog.GetString("Please select a storage"));
					base.DialogResult = DialogResult.None;
				}
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
		}
	}
}
