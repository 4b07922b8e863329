/*
 * A dialog for simple video conversion that ties a three-level quality choice to a bitrate and to
 * the output file name. The low, middle and high radio buttons are read and written through the
 * bitrate property as 1500, 2000 and 3000. Checking a button also rewrites the quality suffix on
 * the destination path. Because setting the bitrate checks a button, which fires that button's
 * handler, the destination path should be assigned before the bitrate for its suffix to match.
 */
using GNU.Gettext.WinForms;
using System;
using System.Windows.Forms;
using System.IO;
namespace ValneFen
{
	public partial class Fm_VideoConvSettings : Form
	{
		private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

		public bool YB_All_Same_Settings
		{
			get
			{
				return this.checkBox_all_same_settings.Checked;
			}
		}

        /// <summary>
        /// There is no backing field; the value lives entirely in the radio buttons' checked state.
        /// </summary>
        public int YB_Video_Bitrate
        {
            get
            {
               return  YB_Get_Video_Convert_Bitrate();
            }
            set
            {
                YB_Set_Video_Bitrate(value);
            }
        }

		public string YB_Scr_FileName
		{
			get
			{
				return this.tb_video_filepath.Text.Trim();
			}
			set
			{
				this.tb_video_filepath.Text = value;
			}
		}

		public string YB_Desc_FileName
		{
			get
			{
				return this.tb_video_covert_filepath.Text.Trim();
			}
			set
			{
				this.tb_video_covert_filepath.Text = value;
			}
		}

		public Fm_VideoConvSettings()
		{
			this.InitializeComponent();
			// This runs after InitializeComponent so that the controls whose text gets translated
			// already exist.
			Localizer.Localize(this, GobalData.allcatalog, this.store);
		}

		private void Fm_VideoConvSettings_Load(object sender, EventArgs e)
		{
		}

		private void btn_Add_Click(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// The checks run in order and the last checked button wins. With no button checked the
        /// result falls back to 2000.
        /// </summary>
        private int YB_Get_Video_Convert_Bitrate()
        {
            int b = 2000;
            if (this.radioButton_low_level.Checked)
            {
                b = 1500;
            }
            if (this.radioButton_middle_level.Checked)
            {
                b = 2000;
            }
            if (this.radioButton_high_level.Checked)
            {
                b = 3000;
            }
            return b;
        }

        /// <summary>
        /// Any value other than 1500 or 3000 selects the middle level. For example, writing 1800
        /// and reading it back returns 2000. Each assignment of true raises CheckedChanged, so the
        /// destination suffix is rewritten as a side effect.
        /// </summary>
        private void YB_Set_Video_Bitrate(int val)
        {
            if (val == 1500)
            {
                this.radioButton_low_level.Checked = true;
                this.radioButton_middle_level.Checked = false;
                this.radioButton_high_level.Checked = false;
            }
            else
                if (val == 2000)
                {
                    this.radioButton_low_level.Checked = false;
                    this.radioButton_middle_level.Checked = true;
                    this.radioButton_high_level.Checked = false;
                }
                else
                    if (val == 3000)
                    {
                        this.radioButton_low_level.Checked = false;
                        this.radioButton_middle_level.Checked = false;
                        this.radioButton_high_level.Checked = true;
                    }
                    else
                    {
                        this.radioButton_low_level.Checked = false;
                        this.radioButton_middle_level.Checked = true;
                        this.radioButton_high_level.Checked = false;
                    }
        }


		private void radioButton_low_level_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton_low_level.Checked)
			{
				string text = this.tb_video_covert_filepath.Text.Trim();
				// An empty destination is left alone, so a bare suffix never becomes the whole
				// path.
				if (text != "")
				{
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
					// Any existing suffix is stripped first, so switching levels replaces the
					// suffix instead of stacking them. For example, "clip_Convert_M" becomes
					// "clip", and the path ends as "clip_Convert_L" plus the original extension.
					string newValue = fileNameWithoutExtension.Replace("_Convert_L", "").Replace("_Convert_M", "").Replace("_Convert_H", "");
                    string text2 = Path.GetDirectoryName(text) + "\\" + newValue + "_Convert_L" + Path.GetExtension(text);
					this.tb_video_covert_filepath.Text = text2;
				}
			}
		}

		/// <summary>
		/// Same rewrite as the low-level handler, applying the "_Convert_M" suffix.
		/// </summary>
		private void radioButton_middle_level_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton_middle_level.Checked)
			{
				string text = this.tb_video_covert_filepath.Text.Trim();
				if (text != "")
				{
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
					string newValue = fileNameWithoutExtension.Replace("_Convert_L", "").Replace("_Convert_M", "").Replace("_Convert_H", "");
                    string text2 = Path.GetDirectoryName(text) + "\\" + newValue + "_Convert_M" + Path.GetExtension(text);
					this.tb_video_covert_filepath.Text = text2;
				}
			}
		}

		/// <summary>
		/// Same rewrite as the low-level handler, applying the "_Convert_H" suffix.
		/// </summary>
		private void radioButton_high_level_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton_high_level.Checked)
			{
				string text = this.tb_video_covert_filepath.Text.Trim();
				if (text != "")
				{
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
					string newValue = fileNameWithoutExtension.Replace("_Convert_L", "").Replace("_Convert_M", "").Replace("_Convert_H", "");
                    string text2 = Path.GetDirectoryName(text) + "\\" + newValue + "_Convert_H" + Path.GetExtension(text);
					this.tb_video_covert_filepath.Text = text2;
				}
			}
		}
	}
}
