/*
 * A dialog that creates or edits one bulletin and hands it back to the caller as a
 * YB_Bulletin_Info. The constructor's operate value picks the mode that Load applies after it
 * fills the font, effect and speed lists: 1 selects defaults, 2 copies the existing YB_Bull_Info
 * into the controls, so that property must be set before the form is shown. On Enter the controls
 * are checked, converted into a new YB_Bulletin_Info and stored in YB_Bull_Info; if a check fails,
 * the dialog stays open.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using YBLedShowCommCSharp;

namespace ValneFen
{
    public partial class Fm_AddBulletin : Form
    {
        /// <summary>
        /// Serves both ways: edit mode reads it to fill the controls, and btn_Enter_Click replaces
        /// it only after all checks pass.
        /// </summary>
        YB_Bulletin_Info _bulletinInfo;

        public YB_Bulletin_Info YB_Bull_Info
        {
            get { return _bulletinInfo; }
            set { _bulletinInfo = value; }
        }

        private string _bulletinPath = "";

        public string YB_Bull_Path
        {
            get { return _bulletinPath; }
            set { _bulletinPath = value; }
        }

        /// <summary>
        /// 1 means a new bulletin and 2 means edit; any other value leaves the combo boxes with no
        /// selection.
        /// </summary>
        int _operate;

        /// <summary>
        /// Passed to the localizer together with the form so it can keep the control properties it
        /// translates.
        /// </summary>
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        public Fm_AddBulletin(int operate)
        {
            InitializeComponent();
            // Runs after InitializeComponent because the localizer walks controls that must
            // already exist.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store); 
            _operate = operate;
        }

        private void Fm_AddBulletin_Load(object sender, EventArgs e)
        {
            // Font names are added in table order, so index 0 is the first entry of the default
            // font table.
            ValneFen.Settings.YBFontInfo[] myFont = GobalData.gdata_YB_FontTable_Default_Settings.FontTable;

            for (int i = 0; i < myFont.Length; i++)
            {
                comboBox_fontname.Items.Add(myFont[i].FontName);
            }

            //显示效果列表
            string[] strEffect = new string[] {GobalData.allcatalog.GetString("None"),
                GobalData.allcatalog.GetString("Push Left"),
                GobalData.allcatalog.GetString("Push Right") };
            // The order None, Push Left, Push Right is relied on by both index-to-code mappings
            // below (0→0, 1→5, 2→6).
            for (int i = 0; i < strEffect.Length; i++)
            {
                combox_display_effects.Items.Add(strEffect[i]);
            }

            //显示速度列表，1 -> 64
            for (int i = 1; i < 65; i++)
            {
                // The items are the ints 1 to 64, so an item's index is its speed minus one.
                combox_display_speed.Items.Add(i);
            }

            if (this._operate == 1)
            {
                comboBox_fontname.SelectedIndex = 0;
                combox_display_effects.SelectedIndex = 0;
                // Index 4 holds the item 5, which is the default speed.
                combox_display_speed.SelectedIndex = 4;
            }
            else if (this._operate == 2)
            {                
                // Runs after the lists are filled, so the SelectedItem and SelectedIndex
                // assignments in it can find their items.
                SetBulletin_Edit_Value();               
            }
        }

        private void btn_Enter_Click(object sender, EventArgs e)
        {          
            //获取参数值
            string bulletinname = txtBox_BulletinName.Text.Trim();
            // The name is trimmed first, so a name of only spaces is rejected too.
            if (bulletinname == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Bulletin name is NULL!"));
                // btn_Enter carries DialogResult.OK, so without resetting it to None the form
                // would close even though the input was rejected.
                this.DialogResult = DialogResult.None;
                return;
            }

            // The position and size spinners allow 0 to 9999 and play time up to 999999, so these
            // casts stay within int.
            int x = (int)numUpDown_x.Value;
            int y = (int)numUpDown_y.Value;
            int w = (int)numUpDown_w.Value;
            int h = (int)numUpDown_h.Value;
            int playtime = (int)numUpDown_playtime.Value;
            int fontSize = (int)numUpDown_FontSize.Value;
            // Needs a selected font; modes 1 and 2 both select one whenever the list is not empty.
            string fontname = comboBox_fontname.SelectedItem.ToString();
            Color fontColor = pictureBox_FontColor.BackColor;
            Color bgColor = pictureBox_BgColor.BackColor;

            bool bCoverFlag = false;
            if (chkBox_ConverFlag.Checked)
                bCoverFlag = true;
            else
                bCoverFlag = false;

            bool bPowerDownProtection = false;
            if (chkBox_PowerDownProtection.Checked)
                bPowerDownProtection = true;
            else
                bPowerDownProtection = false;


            DateTime startdateTime = dateTimePicker_StartDate.Value;
            // Dates become "yyyy-MM-dd" and the picker times become "HH:mm:ss", for example
            // 16:17:00; only the time part of each time picker is kept.
            string startdate = startdateTime.ToString("yyyy-MM-dd");

            DateTime stopdateTime = dateTimePicker_stopdate.Value;
            string stopdate = stopdateTime.ToString("yyyy-MM-dd");

            DateTime ontime1Time = dateTimePicker_ontime1.Value;
            string ontime1 = ontime1Time.ToString("HH:mm:ss");

            DateTime offtime1Time = dateTimePicker_offtime1.Value;
            string offtime1 = offtime1Time.ToString("HH:mm:ss");

            DateTime ontime2Time = dateTimePicker_ontime2.Value;
            string ontime2 = ontime2Time.ToString("HH:mm:ss");

            DateTime offtime2Time = dateTimePicker_offtime2.Value;
            string offtime2 = offtime2Time.ToString("HH:mm:ss");

            DateTime ontime3Time = dateTimePicker_ontime3.Value;
            string ontime3 = ontime3Time.ToString("HH:mm:ss");

            DateTime offtime3Time = dateTimePicker_offtime3.Value;
            string offtime3 = offtime3Time.ToString("HH:mm:ss");

            //0 : 无特技, 5 : 左推移, 6 : 右推移
            int displayEffects = 0;
            // Turns the list index into the effect code, so picking Push Right stores 6.
            if (combox_display_effects.SelectedIndex == 0)
                displayEffects = 0;
            else if (combox_display_effects.SelectedIndex == 1)
                displayEffects = 5;
            else if (combox_display_effects.SelectedIndex == 2)
                displayEffects = 6;

            string context = richTextBox_Context.Text.Trim();

            if (context == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Bulletin content is NULL!"));
                this.DialogResult = DialogResult.None;
                return;
            }
            //添加长度限制
            if (context.Length > 255)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Bulletin context max length is 255!"));
                this.DialogResult = DialogResult.None;
                return;
            }

            YB_Bulletin_Info bulletinInfo = new YB_Bulletin_Info();
            bulletinInfo.bulletinname = bulletinname;
            bulletinInfo.x = x;
            bulletinInfo.y = y;
            bulletinInfo.w = w;
            bulletinInfo.h = h;
            bulletinInfo.fontname = fontname;
            bulletinInfo.fontsize = fontSize;
            bulletinInfo.fontcolor = fontColor;
            bulletinInfo.bgcolor = bgColor;
            bulletinInfo.coverflag = bCoverFlag;
            bulletinInfo.powerdownprotection = bPowerDownProtection;
            bulletinInfo.playtime = playtime;
            bulletinInfo.startdate = startdate;
            bulletinInfo.stopdate = stopdate;
            bulletinInfo.ontime1 = ontime1;
            bulletinInfo.offtime1 = offtime1;
            bulletinInfo.ontime2 = ontime2;
            bulletinInfo.offtime2 = offtime2;
            bulletinInfo.ontime3 = ontime3;
            bulletinInfo.offtime3 = offtime3;
            bulletinInfo.display_effects = displayEffects;
            // For example, index 4 gives speed 5.
            bulletinInfo.display_speed = combox_display_speed.SelectedIndex + 1;
            bulletinInfo.clear_effects = 0; //退出效果
            // The clear effect is fixed at 0 and the clear speed copies the display speed.
            bulletinInfo.clear_speed = bulletinInfo.display_speed;
            bulletinInfo.context = context;

            // Reached only when every check passed; the button's DialogResult.OK then closes the
            // dialog.
            _bulletinInfo = bulletinInfo;            
        }

        /// <summary>
        /// Reverses btn_Enter_Click's mappings to load _bulletinInfo into the controls.
        /// </summary>
        private void SetBulletin_Edit_Value()        
        {
            txtBox_BulletinName.Text = _bulletinInfo.bulletinname;
            // NumericUpDown throws if a value lies outside its range; the font size spinner keeps
            // the default range of 0 to 100.
            numUpDown_x.Value = (decimal)_bulletinInfo.x;
            numUpDown_y.Value = (decimal)_bulletinInfo.y;
            numUpDown_w.Value = (decimal)_bulletinInfo.w;
            numUpDown_h.Value = (decimal)_bulletinInfo.h;
            numUpDown_playtime.Value = (decimal)_bulletinInfo.playtime;
            numUpDown_FontSize.Value = (decimal)_bulletinInfo.fontsize;
            // Matches a list entry equal to the stored name; a font not in the table leaves no
            // selection, and the next line falls back to the first font.
            comboBox_fontname.SelectedItem = _bulletinInfo.fontname;
            if (comboBox_fontname.SelectedIndex < 0 && comboBox_fontname.Items.Count > 0)
                comboBox_fontname.SelectedIndex = 0;

            pictureBox_FontColor.BackColor = _bulletinInfo.fontcolor;
            pictureBox_BgColor.BackColor = _bulletinInfo.bgcolor;

            if (_bulletinInfo.coverflag)
                chkBox_ConverFlag.Checked = true;
            else
                chkBox_ConverFlag.Checked = false;

            if (_bulletinInfo.powerdownprotection)
                chkBox_PowerDownProtection.Checked = true;
            else
                chkBox_PowerDownProtection.Checked = false;

            //对时间赋值
            dateTimePicker_StartDate.Value = Convert.ToDateTime(_bulletinInfo.startdate);
            // Convert.ToDateTime parses with the current culture; the time strings have no date,
            // so they get today's date, which the time pickers do not show.
            dateTimePicker_stopdate.Value = Convert.ToDateTime(_bulletinInfo.stopdate);
            dateTimePicker_ontime1.Value = Convert.ToDateTime(_bulletinInfo.ontime1);
            dateTimePicker_offtime1.Value = Convert.ToDateTime(_bulletinInfo.offtime1);
            dateTimePicker_ontime2.Value = Convert.ToDateTime(_bulletinInfo.ontime2);
            dateTimePicker_offtime2.Value = Convert.ToDateTime(_bulletinInfo.offtime2);
            dateTimePicker_ontime3.Value = Convert.ToDateTime(_bulletinInfo.ontime3);
            dateTimePicker_offtime3.Value = Convert.ToDateTime(_bulletinInfo.offtime3);          

            // Maps codes 5 and 6 back to their list entries; any other code shows None.
            if (_bulletinInfo.display_effects == 5)
                combox_display_effects.SelectedIndex = 1;
            else if (_bulletinInfo.display_effects == 6)
                combox_display_effects.SelectedIndex = 2;
            else
                combox_display_effects.SelectedIndex = 0;

            // A speed outside 1 to 64 falls back to index 4, that is speed 5.
            if (_bulletinInfo.display_speed >= 1 && _bulletinInfo.display_speed <= combox_display_speed.Items.Count)
                combox_display_speed.SelectedIndex = _bulletinInfo.display_speed - 1;
            else
                combox_display_speed.SelectedIndex = 4;

            // The stored content is a hex string and is decoded to text for editing.
            richTextBox_Context.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(_bulletinInfo.context);
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // btn_Close also carries DialogResult.Cancel, so the caller sees Cancel.
            this.Close();
        }

        // 改变字体颜色
        private void pictureBox_FontColor_Click(object sender, EventArgs e)
        {
            // The dialog opens with its own default color, not the current swatch; cancelling
            // keeps the old color.
            ColorDialog myColorDialog = new ColorDialog();
            if (myColorDialog.ShowDialog() == DialogResult.OK)
            {
                pictureBox_FontColor.BackColor = myColorDialog.Color;
            }            
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        //改变背景颜色
        private void pictureBox_BgColor_Click(object sender, EventArgs e)
        {
            // Works like the font color picker but sets the background swatch that Enter reads as
            // bgcolor.
            ColorDialog myColorDialog = new ColorDialog();
            if (myColorDialog.ShowDialog() == DialogResult.OK)
            {
                pictureBox_BgColor.BackColor = myColorDialog.Color;
            }  
        }
    }
}
