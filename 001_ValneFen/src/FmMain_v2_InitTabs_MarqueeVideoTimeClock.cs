/*
 * Loads the main form's settings tabs for marquee, video, time/date/week and clock panels from
 * program-model objects: a screen plus a picture, video, time panel or clock panel. Loading
 * follows a common pattern: coordinate controls get their ranges from the screen's soft width and
 * height, then the model's values are copied into the controls, in most places with the controls'
 * change handlers detached during the copy and reattached afterwards. Unit lists show only each
 * unit's file name and keep the units' GUIDs, in the same order, in the list's Tag. Unit fields
 * are filled from the first unit or, with no units, from shared default settings objects.
 * Transparency stored as 0–255 is shown as a truncated 0–100 percentage, and clock tick widths can
 * be chosen automatically from the panel size.
 */
using System;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using ValneFen;
namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {

        #region 画面设置
        #region 字幕画面设置
        /// <summary>
        /// 根据节目参数初始化字幕界面边框的坐标范围
        /// </summary>
        private void YB_Init_TabPage_Picture_Marquee_Min_Max_Value(ValneFen.YBProgram.YBScreen screen)
        {
            // X and Y may run from 0 up to the full soft width and height, so a position equal to
            // the screen edge is accepted. Nothing here ties X plus width to the screen size.
            // These limits must be in place before any Value is assigned, because a NumericUpDown
            // throws ArgumentOutOfRangeException for a Value outside Minimum..Maximum.
            this.numUpDown_marquee_x.Minimum = 0;
            this.numUpDown_marquee_x.Maximum = screen.soft_width;
            this.numUpDown_Marquee_y.Minimum = 0;
            this.numUpDown_Marquee_y.Maximum = screen.soft_height;
            // Width and height share the lower bound g_yb_panel_min_val and may grow to the whole
            // screen.
            this.numUpDown_Marquee_Width.Minimum = g_yb_panel_min_val;
            this.numUpDown_Marquee_Width.Maximum = screen.soft_width;
            this.numUpDown_Marquee_Height.Minimum = g_yb_panel_min_val;
            this.numUpDown_Marquee_Height.Maximum = screen.soft_height;
        }
        /// <summary>
        /// 初始化字幕画面节目单元的列表区域
        /// </summary>
        /// <param name="yb_picture"></param>
        private void YB_Init_ListBox_Marquee(ValneFen.YBProgram.YBPicture yb_picture)
        {
            string Text = "";         //显示文字
            string filename = "";     //文本文件名
            string CsGuid = "";       //单元的GUID
            int index = 0;

            /*初始化单项框*/
            this.listBox_Marquee.Items.Clear();
            // When pic_unit is null the list stays empty, no item is selected, and Tag keeps
            // whatever it held before.
            if (yb_picture.pic_unit != null)
            {
                int unit_count = yb_picture.pic_unit.Length;
                // CsGuids is filled in step with the list items, so list index i and CsGuids[i]
                // always refer to the same unit.
                string[] CsGuids = new string[unit_count];
                for (int i = 0; i < unit_count; i++)
                {
                    CsGuid = yb_picture.pic_unit[i].csGuid;
                    filename = yb_picture.pic_unit[i].file;

                    // When the path has no '\' or '/', LastIndexOfAny returns -1, so Substring(0)
                    // keeps the whole name. A null file name would throw here.
                    index = filename.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    // Only the part after the last separator is shown. For example, "dir\clip.txt"
                    // gives index 3 and Substring(4), which is "clip.txt".
                    Text = filename.Substring(index + 1);

                    CsGuids[i] = CsGuid;
                    this.listBox_Marquee.Items.Add(Text);
                }

                // The GUID array is kept in Tag so that code reading the selected index can find
                // the unit it belongs to.
                this.listBox_Marquee.Tag = CsGuids;
                if (this.listBox_Marquee.Items.Count > 0)
                {
                    // Selecting the first entry is done only when at least one unit exists,
                    // because SelectedIndex 0 on an empty list throws. Unlike the other setters in
                    // this file, no SelectedIndexChanged handler is detached first.
                    this.listBox_Marquee.SelectedIndex = 0;
                    this.listBox_Marquee.Focus();
                }
            }
        }
        /// <summary>
        /// 初始化字幕格式的参数
        /// </summary>
        /// <param name="unit"></param>
        private void YB_Init_Marquee_YBPicture_Unit(ValneFen.YBProgram.YBPicture_Unit unit)
        {
            // The three change handlers are detached so that the values assigned below do not
            // raise them. They are reattached once all values are in place. Removing a handler
            // with a new delegate works because delegates compare equal when they share the same
            // target and method.
            this.comboBox_marquee_displayeffects.SelectedIndexChanged -= new System.EventHandler(this.comboBox_marquee_displayeffects_SelectedIndexChanged);
            this.numUpDown_marquee_displayspeed.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
            this.numUpDown_marquee_residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);

            /*初始化显示特技*/
            YB_Init_Marquee_comboBox_marquee_displayeffects();
            // The combo is rebuilt first so that the name can be matched against its freshly added
            // items. An empty name falls back to the first entry of the filtered effect list.
            string temp = YB_DisplayEffect_Get_EffectName(unit.display_effects);
            if (temp == "")
            {
                this.comboBox_marquee_displayeffects.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_marquee_displayeffects.SelectedItem = temp;
            }
            // The shown speed level is derived from all three stored speeds, so display, clear and
            // pixel speed together decide the single value.
            this.numUpDown_marquee_displayspeed.Value = YB_EffectRunSpeed_Get_SpeedLevel(unit.display_speed, unit.clear_speed, unit.pixel_speed);
            this.numUpDown_marquee_residencetime.Value = unit.stay_time;

            // The handlers are reattached before Enabled is toggled. Changing Enabled does not
            // raise ValueChanged.
            this.comboBox_marquee_displayeffects.SelectedIndexChanged += new System.EventHandler(this.comboBox_marquee_displayeffects_SelectedIndexChanged);
            this.numUpDown_marquee_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
            this.numUpDown_marquee_residencetime.ValueChanged += new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);

            /*特殊的移动方式显示速度不能调*/
            if (unit.display_effects == 0 || unit.display_effects == 2)
            {
                // For effect codes 0 and 2 the speed control is greyed out. For every other code
                // it is re-enabled, so the state left by a previous unit never carries over.
                this.numUpDown_marquee_displayspeed.Enabled = false;
            }
            else
            {
                this.numUpDown_marquee_displayspeed.Enabled = true;
            }

            /*播放画面时，显示时间不能修改*/
            if (unit.display_effects >= 44 && unit.display_effects <= 47)
            {
                // The range check is inclusive, so codes 44, 45, 46 and 47 all lock the residence
                // time.
                this.numUpDown_marquee_residencetime.Enabled = false;
            }
            else
            {
                this.numUpDown_marquee_residencetime.Enabled = true;
            }
        }
        /// <summary>
        /// This overload fills the same controls when there is no unit to read. It uses the fixed
        /// effect code 46 and shared defaults, and it follows the same detach, assign, reattach
        /// order.
        /// </summary>
        private void YB_Init_Marquee_YBPicture_Unit()
        {
            this.comboBox_marquee_displayeffects.SelectedIndexChanged -= new System.EventHandler(this.comboBox_marquee_displayeffects_SelectedIndexChanged);
            this.numUpDown_marquee_displayspeed.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
            this.numUpDown_marquee_residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);

            /*初始化显示特技*/
            YB_Init_Marquee_comboBox_marquee_displayeffects();
            string temp = YB_DisplayEffect_Get_EffectName(46); //向左移动方式
            if (temp == "")
            {
                this.comboBox_marquee_displayeffects.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_marquee_displayeffects.SelectedItem = temp;
            }
            // The default speed is assigned as is, with no conversion through the speed-level
            // lookup that the unit overload uses.
            this.numUpDown_marquee_displayspeed.Value = g_YB_Pic_Unit_Default_Value_Settings.display_speed;
            // The residence time starts at 0, which requires the control's Minimum to be 0 or
            // lower.
            this.numUpDown_marquee_residencetime.Value = 0;

            this.comboBox_marquee_displayeffects.SelectedIndexChanged += new System.EventHandler(this.comboBox_marquee_displayeffects_SelectedIndexChanged);
            this.numUpDown_marquee_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
            this.numUpDown_marquee_residencetime.ValueChanged += new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);

            /*播放画面时，显示时间不能修改*/
            if (g_YB_Pic_Unit_Default_Value_Settings.display_effects >= 44 && g_YB_Pic_Unit_Default_Value_Settings.display_effects <= 47)
            {
                // The lock test here reads the defaults' display_effects, not the 46 used for the
                // combo above. The speed control's Enabled state is left untouched, so it keeps
                // whatever the previous call set.
                this.numUpDown_marquee_residencetime.Enabled = false;
            }
            else
            {
                this.numUpDown_marquee_residencetime.Enabled = true;
            }
        }
        /// <summary>
        /// 初始化字幕的显示特技列表
        /// </summary>
        private void YB_Init_Marquee_comboBox_marquee_displayeffects()
        {
            // The list is cleared and rebuilt on every call. Its order follows
            // YBDisplayEffectList, and only effects that pass the filter below are added.
            this.comboBox_marquee_displayeffects.Items.Clear();
            if (g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList != null)
            {
                int effect_index = 0;
                string TmpStr = "";
                for (int i = 0; i < g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length; i++)
                {
                    effect_index = g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectIndex;
                    // Only codes 0, 2 through 6, and 44 through 47 are offered for marquees. For
                    // example, 1 and 7 are skipped, while 3 and 45 are added.
                    if (effect_index == 0 || (effect_index >= 2 && effect_index <= 6) || (effect_index >= 44 && effect_index <= 47))
                    {
                        // Effect names are passed through the shared catalog, so the combo holds
                        // the translated text rather than the raw name.
                        TmpStr = GobalData.allcatalog.GetString(g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList[i].EffectName);
                        this.comboBox_marquee_displayeffects.Items.Add(TmpStr);
                    }
                }
            }
        }
        /// <summary>
        /// 初始化Alpha控件状态
        /// </summary>
        private void YB_Init_Marquee_Alpha_Control_State(bool b)
        {
            // The label, both scale labels, the track bar and the numeric box are switched
            // together so the alpha group is never half enabled.
            this.label_marquee_alpha.Enabled = b;
            this.label_marquee_max.Enabled = b;
            this.label_marquee_zero.Enabled = b;
            this.trackBar_marquee_alpha.Enabled = b;
            this.numUpDown_marquee_alpha.Enabled = b;
        }
        private void YB_Reset_Marquee_Alpha_value(int alpha)
        {
            this.trackBar_marquee_alpha.Scroll -= new System.EventHandler(this.trackBar_marquee_alpha_Scroll);
            this.numUpDown_marquee_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_alpha_ValueChanged);

            // Alpha in 0..255 becomes a truncated percentage. For example, 128 gives 50.19 and so
            // 50, 127 gives 49.8 and so 49, and 255 gives 100. The result must lie within both
            // controls' ranges.
            this.trackBar_marquee_alpha.Value = (int)(alpha * 100.0 / 255.0);
            this.numUpDown_marquee_alpha.Value = (int)(alpha * 100.0 / 255.0);

            this.trackBar_marquee_alpha.Scroll += new System.EventHandler(this.trackBar_marquee_alpha_Scroll);
            this.numUpDown_marquee_alpha.ValueChanged += new System.EventHandler(this.numUpDown_marquee_alpha_ValueChanged);
        }
        #endregion
        #region 视频设置
        /// <summary>
        /// The video tab is filled in this order: coordinate ranges, name and geometry, alpha, the
        /// unit list, then the fields of the first unit or the defaults.
        /// </summary>
        private void YB_Init_TabPage_Video(ValneFen.YBProgram.YBScreen screen, ValneFen.YBProgram.YBVideo video)
        {
            // Ranges come first so that the geometry values below fall inside them. The geometry
            // is assigned without detaching any ValueChanged handlers.
            YB_Init_TabPage_Video_Control_Min_Max_Value(screen);

            this.txtBox_Video_PanelName.Text = video.soft_name;
            this.numUpDown_Video_X.Value = video.x;
            this.numUpDown_Video_Y.Value = video.y;
            this.numUpDown_Video_Width.Value = video.w;
            this.numUpDown_Video_Height.Value = video.h;

            this.numUpDown_video_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_video_alpha_ValueChanged);
            this.trackBar_video_alpha.Scroll -= new System.EventHandler(this.trackBar_video_alpha_Scroll);

            // The transparency is converted the same way as the marquee alpha, with its two
            // handlers detached while both controls are set.
            this.numUpDown_video_alpha.Value = (int)(video.transparency * 100.0 / 255.0);
            this.trackBar_video_alpha.Value = (int)(video.transparency * 100.0 / 255.0);

            this.trackBar_video_alpha.Scroll += new System.EventHandler(this.trackBar_video_alpha_Scroll);
            this.numUpDown_video_alpha.ValueChanged += new System.EventHandler(this.numUpDown_video_alpha_ValueChanged);

            YB_Init_listBox_Video(video);
            // A null or empty unit array selects the parameterless overload, which reads the
            // shared video defaults instead.
            if (video.video_unit != null && video.video_unit.Length > 0)
            {
                YB_Init_Video_YBVideo_Unit(video.video_unit[0]);
            }
            else
            {
                YB_Init_Video_YBVideo_Unit();
            }
        }
        /// <summary>
        /// 初始化视频界面边框的坐标范围
        /// </summary>
        private void YB_Init_TabPage_Video_Control_Min_Max_Value(ValneFen.YBProgram.YBScreen screen)
        {
            // These are the same bounds as the marquee panel: positions from 0 to the screen size,
            // sizes from g_yb_panel_min_val to the screen size.
            this.numUpDown_Video_X.Minimum = 0;
            this.numUpDown_Video_X.Maximum = screen.soft_width;
            this.numUpDown_Video_Y.Minimum = 0;
            this.numUpDown_Video_Y.Maximum = screen.soft_height;
            this.numUpDown_Video_Width.Minimum = g_yb_panel_min_val;
            this.numUpDown_Video_Width.Maximum = screen.soft_width;
            this.numUpDown_Video_Height.Minimum = g_yb_panel_min_val;
            this.numUpDown_Video_Height.Maximum = screen.soft_height;
        }
        /// <summary>
        /// 初始化视频节目单元的列表区域
        /// </summary>
        private void YB_Init_listBox_Video(ValneFen.YBProgram.YBVideo yb_video)
        {
            string Text = "";         //显示文字
            string filename = "";     //文本文件名
            string CsGuid = "";       //单元的GUID
            int index = 0;

            /*初始化单项框*/
            this.listBox_Video.Items.Clear();
            if (yb_video.video_unit != null)
            {
                int unit_count = yb_video.video_unit.Length;
                string[] CsGuids = new string[unit_count];
                // The loop bound reads the array length directly, so it is the same count as
                // unit_count.
                for (int i = 0; i < yb_video.video_unit.Length; i++)
                {
                    CsGuid = yb_video.video_unit[i].csGuid;
                    filename = yb_video.video_unit[i].file;

                    index = filename.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                    // Only the file name is displayed, using the same separator search as the
                    // marquee list.
                    Text = filename.Substring(index + 1);

                    CsGuids[i] = CsGuid;
                    this.listBox_Video.Items.Add(Text);
                }

                // The GUID array is stored in Tag in list order. When video_unit is null, Tag
                // keeps its previous contents.
                this.listBox_Video.Tag = CsGuids;
                if (this.listBox_Video.Items.Count > 0)
                {
                    this.listBox_Video.SelectedIndex = 0;
                    this.listBox_Video.Focus();
                }
            }
        }
        /// <summary>
        /// 初始化视频格式的参数
        /// </summary>
        /// <param name="unit"></param>
        private void YB_Init_Video_YBVideo_Unit(ValneFen.YBProgram.YBVideo_Unit unit)
        {
            // The two-entry combo is rebuilt before SelectedIndex is set, so scale_mode must be 0
            // or 1. Any other value throws ArgumentOutOfRangeException. Volume and play time must
            // also fit their controls' ranges.
            YB_Init_Video_comboBox_Video_ScaleMode();
            this.comboBox_Video_ScaleMode.SelectedIndex = unit.scale_mode;
            this.numUpDown_Video_unit_Volume.Value = unit.volume;
            this.numUpDown_Video_unit_playtime.Value = unit.play_time;
        }
        private void YB_Init_Video_YBVideo_Unit()
        {
            YB_Init_Video_comboBox_Video_ScaleMode();
            // The same three fields are filled from g_YB_Video_Unit_Value_Settings when no unit
            // exists.
            this.comboBox_Video_ScaleMode.SelectedIndex = g_YB_Video_Unit_Value_Settings.scale_mode;
            this.numUpDown_Video_unit_Volume.Value = g_YB_Video_Unit_Value_Settings.volume;
            this.numUpDown_Video_unit_playtime.Value = g_YB_Video_Unit_Value_Settings.play_time;
        }
        /// <summary>
        /// 初始化视频的缩放模式
        /// </summary>
        private void YB_Init_Video_comboBox_Video_ScaleMode()
        {
            // Item order is significant because scale_mode is used as a position in this list: 0
            // selects the first entry and 1 the second.
            this.comboBox_Video_ScaleMode.Items.Clear();
            this.comboBox_Video_ScaleMode.Items.Add(GobalData.allcatalog.GetString("Original Ratio"));
            this.comboBox_Video_ScaleMode.Items.Add(GobalData.allcatalog.GetString("Window Ratio"));
        }
        #endregion
        #region 时间日期星期设置
        /// <summary>
        /// The handlers are detached before the ranges are set. Changing Minimum or Maximum can
        /// clamp a control's Value, and that raises ValueChanged.
        /// </summary>
        private void YB_Init_TabPage_TimePanel(ValneFen.YBProgram.YBScreen screen, ValneFen.YBProgram.YBTimePanel timepanel)
        {
            this.txtBox_Time_PanelName.TextChanged -= new System.EventHandler(this.txtBox_Time_PanelName_TextChanged);
            this.radioBtn_time_multiline.CheckedChanged -= new System.EventHandler(this.radioBtn_time_multiline_CheckedChanged);
            this.radioBtn_time_Single.CheckedChanged -= new System.EventHandler(this.radioBtn_time_Single_CheckedChanged);
            this.numUpDown_TimePanel_X.ValueChanged -= new System.EventHandler(this.numUpDown_TimePanel_X_ValueChanged);
            this.numUpDown_Timepanel_Y.ValueChanged -= new System.EventHandler(this.numUpDown_Timepanel_Y_ValueChanged);
            this.numUpDown_Timepanel_Width.ValueChanged -= new System.EventHandler(this.numUpDown_Timepanel_Width_ValueChanged);
            this.numUpDown_Timepanel_Height.ValueChanged -= new System.EventHandler(this.numUpDown_Timepanel_Height_ValueChanged);

            // The ranges must be set before the geometry values so that those values are accepted.
            YB_Init_TabPage_TimePanel_Control_Min_Max_Value(screen);
            this.txtBox_Time_PanelName.Text = timepanel.soft_name;
            this.numUpDown_TimePanel_X.Value = timepanel.x;
            this.numUpDown_Timepanel_Y.Value = timepanel.y;
            this.numUpDown_Timepanel_Width.Value = timepanel.w;
            this.numUpDown_Timepanel_Height.Value = timepanel.h;

            // "0" selects single line and "1" selects multiline. Any other string checks neither
            // radio button, so the previous state stays.
            if (timepanel.text_multiline == "0")
            {
                this.radioBtn_time_Single.Checked = true;
            }
            else if (timepanel.text_multiline == "1")
            {
                this.radioBtn_time_multiline.Checked = true;
            }

            // Reattaching happens only after all geometry and line-mode values are set.
            this.radioBtn_time_multiline.CheckedChanged += new System.EventHandler(this.radioBtn_time_multiline_CheckedChanged);
            this.radioBtn_time_Single.CheckedChanged += new System.EventHandler(this.radioBtn_time_Single_CheckedChanged);
            this.txtBox_Time_PanelName.TextChanged += new System.EventHandler(this.txtBox_Time_PanelName_TextChanged);
            this.numUpDown_TimePanel_X.ValueChanged += new System.EventHandler(this.numUpDown_TimePanel_X_ValueChanged);
            this.numUpDown_Timepanel_Y.ValueChanged += new System.EventHandler(this.numUpDown_Timepanel_Y_ValueChanged);
            this.numUpDown_Timepanel_Width.ValueChanged += new System.EventHandler(this.numUpDown_Timepanel_Width_ValueChanged);
            this.numUpDown_Timepanel_Height.ValueChanged += new System.EventHandler(this.numUpDown_Timepanel_Height_ValueChanged);

            // Each helper detaches and reattaches the handlers for its own controls, so the order
            // between them does not matter to those controls.
            YB_Init_Timepanel_Font(timepanel);
            YB_Init_Timepanel_CustomerText(timepanel);
            YB_Init_Timepanel_TimeDifference(timepanel);
            YB_Init_Timepanel_YMD_HMS_Week(timepanel);

            this.numUpDown_time_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);
            this.trackBar_time_alpha.Scroll -= new System.EventHandler(this.trackBar_time_alpha_Scroll);

            // The stored transparency (0..255) is shown as a truncated percentage. For example,
            // 200 becomes 78.4, shown as 78.
            this.numUpDown_time_alpha.Value = (int)(timepanel.transparency * 100.0 / 255.0);
            this.trackBar_time_alpha.Value = (int)(timepanel.transparency * 100.0 / 255.0);

            this.trackBar_time_alpha.Scroll += new System.EventHandler(this.trackBar_time_alpha_Scroll);
            this.numUpDown_time_alpha.ValueChanged += new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);
        }
        /// <summary>
        /// 初始化时间 日期 星期界面边框的坐标范围
        /// </summary>
        private void YB_Init_TabPage_TimePanel_Control_Min_Max_Value(ValneFen.YBProgram.YBScreen screen)
        {
            // These are the same bounds as the other panel types, taken from the screen's soft
            // size.
            this.numUpDown_TimePanel_X.Minimum = 0;
            this.numUpDown_TimePanel_X.Maximum = screen.soft_width;
            this.numUpDown_Timepanel_Y.Minimum = 0;
            this.numUpDown_Timepanel_Y.Maximum = screen.soft_height;
            this.numUpDown_Timepanel_Width.Minimum = g_yb_panel_min_val;
            this.numUpDown_Timepanel_Width.Maximum = screen.soft_width;
            this.numUpDown_Timepanel_Height.Minimum = g_yb_panel_min_val;
            this.numUpDown_Timepanel_Height.Maximum = screen.soft_height;
        }
        /// <summary>
        /// 初始化时间字体的参数
        /// </summary>
        /// <param name="timepanel"></param>
        private void YB_Init_Timepanel_Font(ValneFen.YBProgram.YBTimePanel timepanel)
        {
            this.comboBox_time_fontname.SelectedIndexChanged -= new System.EventHandler(this.comboBox_time_fontname_SelectedIndexChanged);
            this.numUpDown_time_fontsize.ValueChanged -= new System.EventHandler(this.numUpDown_time_fontsize_ValueChanged);

            // The font combo is not filled here, so font_name_index must point into items that are
            // already present. -1 clears the selection, and anything else out of range throws.
            this.comboBox_time_fontname.SelectedIndex = timepanel.font_name_index;
            // The font size is converted to decimal because NumericUpDown.Value is a decimal. It
            // must lie within the control's range.
            this.numUpDown_time_fontsize.Value = (decimal)timepanel.font_size;

            this.comboBox_time_fontname.SelectedIndexChanged += new System.EventHandler(this.comboBox_time_fontname_SelectedIndexChanged);
            this.numUpDown_time_fontsize.ValueChanged += new System.EventHandler(this.numUpDown_time_fontsize_ValueChanged);
        }
        /// <summary>
        /// 初始化时间自定义内容和颜色
        /// </summary>
        /// <param name="timepanel"></param>
        private void YB_Init_Timepanel_CustomerText(ValneFen.YBProgram.YBTimePanel timepanel)
        {
            this.txtBox_Time_Custom_Text.TextChanged -= new System.EventHandler(this.txtBox_Time_Custom_Text_TextChanged);
            this.colorComboBox_Time_CustomerText_FontColor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Time_CustomerText_FontColor_ColorChanged);
            this.chkBox_time_customtext.CheckedChanged -= new System.EventHandler(this.chkBox_time_customtext_CheckedChanged);

            // The text and the colour are stored as hex strings and decoded before display.
            this.txtBox_Time_Custom_Text.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(timepanel.custext_context);
            this.colorComboBox_Time_CustomerText_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(timepanel.custext_color);
            // Only the exact string "1" enables custom text. Null, "0" or any other value disables
            // the text box and the colour box and clears the check box.
            if (timepanel.custext_enable == "1")
            {
                this.txtBox_Time_Custom_Text.Enabled = true;    //cust_time_content
                this.colorComboBox_Time_CustomerText_FontColor.Enabled = true;  //cust_time_color
                this.chkBox_time_customtext.Checked = true;       //cust_enable
            }
            else
            {
                this.txtBox_Time_Custom_Text.Enabled = false;
                this.colorComboBox_Time_CustomerText_FontColor.Enabled = false;
                this.chkBox_time_customtext.Checked = false;
            }


            this.txtBox_Time_Custom_Text.TextChanged += new System.EventHandler(this.txtBox_Time_Custom_Text_TextChanged);
            this.colorComboBox_Time_CustomerText_FontColor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Time_CustomerText_FontColor_ColorChanged);
            this.chkBox_time_customtext.CheckedChanged += new System.EventHandler(this.chkBox_time_customtext_CheckedChanged);
        }
        /// <summary>
        /// 初始化时间时差的标志
        /// </summary>
        /// <param name="timepanel"></param>
        private void YB_Init_Timepanel_TimeDifference(ValneFen.YBProgram.YBTimePanel timepanel)
        {
            this.comboBox_time_timediff.SelectedIndexChanged -= new System.EventHandler(this.comboBox_time_timediff_SelectedIndexChanged);
            this.numUpDown_time_timediff_hour.ValueChanged -= new System.EventHandler(this.numUpDown_time_timediff_hour_ValueChanged);
            this.numUpDown_time_timediff_minute.ValueChanged -= new System.EventHandler(this.numUpDown_time_timediff_minute_ValueChanged);

            // "0" maps to entry 0. "1" and every other value, including null, map to entry 1, so
            // the combo must already hold at least two items.
            if (timepanel.timediff_flag == "0")
            {
                this.comboBox_time_timediff.SelectedIndex = 0;
            }
            else if (timepanel.timediff_flag == "1")
            {
                this.comboBox_time_timediff.SelectedIndex = 1;
            }
            else
            {
                this.comboBox_time_timediff.SelectedIndex = 1;
            }
            // The hour and minute offsets are copied directly and must fit the controls' ranges.
            this.numUpDown_time_timediff_hour.Value = timepanel.timediff_hour;
            this.numUpDown_time_timediff_minute.Value = timepanel.timediff_min;

            this.comboBox_time_timediff.SelectedIndexChanged += new System.EventHandler(this.comboBox_time_timediff_SelectedIndexChanged);
            this.numUpDown_time_timediff_hour.ValueChanged += new System.EventHandler(this.numUpDown_time_timediff_hour_ValueChanged);
            this.numUpDown_time_timediff_minute.ValueChanged += new System.EventHandler(this.numUpDown_time_timediff_minute_ValueChanged);
        }
        /// <summary>
        /// 初始化年月日时分秒星期
        /// </summary>
        /// <param name="timepanel"></param>
        private void YB_Init_Timepanel_YMD_HMS_Week(ValneFen.YBProgram.YBTimePanel timepanel)
        {
            // All three format lists are emptied and rebuilt from the global format arrays on
            // every load.
            this.comboBox_Time_Date.Items.Clear();
            this.comboBox_time_time.Items.Clear();
            this.comboBox_time_week.Items.Clear();

            this.comboBox_Time_Date.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Time_Date_SelectedIndexChanged);
            this.comboBox_time_time.SelectedIndexChanged -= new System.EventHandler(this.comboBox_time_time_SelectedIndexChanged);
            this.comboBox_time_week.SelectedIndexChanged -= new System.EventHandler(this.comboBox_time_week_SelectedIndexChanged);
            this.colorComboBox_Time_Date.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Time_Date_ColorChanged);
            this.colorComboBox_time_time.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_time_time_ColorChanged);
            this.colorComboBox_time_week.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_time_week_ColorChanged);
            this.chkBox_time_date.CheckedChanged -= new System.EventHandler(this.chkBox_time_date_CheckedChanged);
            this.chkBox_time_week.CheckedChanged -= new System.EventHandler(this.chkBox_time_week_CheckedChanged);
            this.chkBox_time_time.CheckedChanged -= new System.EventHandler(this.chkBox_time_time_CheckedChanged);

            /*初始化日期格式*/
            if (g_yb_timepanel_ymd_format != null)
            {
                // Items are added in array order, so each format's position in the array is its
                // stored index.
                for (int i = 0; i < g_yb_timepanel_ymd_format.Length; i++)
                {
                    this.comboBox_Time_Date.Items.Add(g_yb_timepanel_ymd_format[i]);
                }
                // date_format_index must be a valid position in g_yb_timepanel_ymd_format. The
                // same applies to the time and week indexes below. When an array is null, its
                // combo stays empty and no index is set.
                this.comboBox_Time_Date.SelectedIndex = timepanel.date_format_index;
            }

            /*初始化时间格式*/
            if (g_yb_timepanel_hms_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_hms_format.Length; i++)
                {
                    this.comboBox_time_time.Items.Add(g_yb_timepanel_hms_format[i]);
                }
                this.comboBox_time_time.SelectedIndex = timepanel.time_format_index;
            }

            /*初始化星期格式*/
            if (g_yb_timepanel_week_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_week_format.Length; i++)
                {
                    this.comboBox_time_week.Items.Add(g_yb_timepanel_week_format[i]);
                }
                this.comboBox_time_week.SelectedIndex = timepanel.week_format_index;
            }

            // The three colours are decoded from hex strings whether or not their part is enabled,
            // so they are ready when the part is switched on.
            this.colorComboBox_Time_Date.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(timepanel.date_color);
            this.colorComboBox_time_time.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(timepanel.time_color);
            this.colorComboBox_time_week.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(timepanel.week_color);

            // Each part is enabled only by the exact string "1". Otherwise its format combo,
            // colour box and check box are all turned off. Time and week follow the same rule.
            if (timepanel.date_enable == "1")  //显示日期
            {
                this.comboBox_Time_Date.Enabled = true;
                this.colorComboBox_Time_Date.Enabled = true;
                this.chkBox_time_date.Checked = true;
            }
            else
            {
                this.comboBox_Time_Date.Enabled = false;
                this.colorComboBox_Time_Date.Enabled = false;
                this.chkBox_time_date.Checked = false;
            }

            if (timepanel.time_enable == "1")  //显示时间
            {
                this.comboBox_time_time.Enabled = true;
                this.colorComboBox_time_time.Enabled = true;
                this.chkBox_time_time.Checked = true;
            }
            else
            {
                this.comboBox_time_time.Enabled = false;
                this.colorComboBox_time_time.Enabled = false;
                this.chkBox_time_time.Checked = false;
            }

            if (timepanel.week_enable == "1")  //显示星期
            {
                this.comboBox_time_week.Enabled = true;
                this.colorComboBox_time_week.Enabled = true;
                this.chkBox_time_week.Checked = true;
            }
            else
            {
                this.comboBox_time_week.Enabled = false;
                this.colorComboBox_time_week.Enabled = false;
                this.chkBox_time_week.Checked = false;
            }

            this.comboBox_Time_Date.SelectedIndexChanged += new System.EventHandler(this.comboBox_Time_Date_SelectedIndexChanged);
            this.comboBox_time_time.SelectedIndexChanged += new System.EventHandler(this.comboBox_time_time_SelectedIndexChanged);
            this.comboBox_time_week.SelectedIndexChanged += new System.EventHandler(this.comboBox_time_week_SelectedIndexChanged);
            this.colorComboBox_Time_Date.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_Time_Date_ColorChanged);
            this.colorComboBox_time_time.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_time_time_ColorChanged);
            this.colorComboBox_time_week.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(this.colorComboBox_time_week_ColorChanged);
            this.chkBox_time_date.CheckedChanged += new System.EventHandler(this.chkBox_time_date_CheckedChanged);
            this.chkBox_time_week.CheckedChanged += new System.EventHandler(this.chkBox_time_week_CheckedChanged);
            this.chkBox_time_time.CheckedChanged += new System.EventHandler(this.chkBox_time_time_CheckedChanged);
        }
        /// <summary>
        /// 初始化时间Alpha控件状态
        /// </summary>
        private void YB_Init_TimePanel_Alpha_Control_State(bool b)
        {
            // The five time-alpha controls are switched together, as in the marquee alpha group.
            this.label_time_alpha.Enabled = b;
            this.label_time_max.Enabled = b;
            this.label_time_zero.Enabled = b;
            this.trackBar_time_alpha.Enabled = b;
            this.numUpDown_time_alpha.Enabled = b;
        }
        private void YB_Reset_TimePanel_Alpha_value(int alpha)
        {
            this.trackBar_time_alpha.Scroll -= new System.EventHandler(this.trackBar_time_alpha_Scroll);
            this.numUpDown_time_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);

            // The alpha conversion matches the marquee version: for example, 64 gives 25.09, shown
            // as 25.
            this.trackBar_time_alpha.Value = (int)(alpha * 100.0 / 255.0);
            this.numUpDown_time_alpha.Value = (int)(alpha * 100.0 / 255.0);

            this.trackBar_time_alpha.Scroll += new System.EventHandler(this.trackBar_time_alpha_Scroll);
            this.numUpDown_time_alpha.ValueChanged += new System.EventHandler(this.numUpDown_time_alpha_ValueChanged);
        }
        #endregion
        #region 动画设置
        /// <summary>
        /// Picks default tick and hand widths from the panel size, writes them into clockpanel, and
        /// shows the three tick widths in their controls with the handlers detached. Nothing
        /// happens when clockpanel is null.
        /// </summary>
        private void YB_ClockPanel_Auto_Set_Hour_Minute_Second_Hand_Attribute(ref ValneFen.YBProgram.YBClockPanel clockpanel)
        {
            if (clockpanel != null)
            {
                // A tier applies only when both w and h lie in the same band. A panel of 100 by 50
                // matches no band, and neither does one larger than 512, so its widths are left
                // unchanged.
                if (clockpanel.w <= 64 && clockpanel.h <= 64)
                {
                    clockpanel.hourhand_width = 2;
                    clockpanel.minhand_width = 1;
                    clockpanel.secondhand_width = 1;
                    clockpanel.rightangle_width = 1;
                    clockpanel.integral_width = 1;
                    clockpanel.minute_width = 1;
                }
                else if (clockpanel.w > 64 && clockpanel.h > 64 && clockpanel.w <= 128 && clockpanel.h <= 128)
                {
                    // The second band covers sizes above 64 up to 128 on both sides. For example,
                    // 100 by 120 gives hour hand 3, minute hand 2, second hand 1, and tick widths
                    // 2, 2 and 1.
                    clockpanel.hourhand_width = 3;
                    clockpanel.minhand_width = 2;
                    clockpanel.secondhand_width = 1;
                    clockpanel.rightangle_width = 2;
                    clockpanel.integral_width = 2;
                    clockpanel.minute_width = 1;
                }
                else if (clockpanel.w > 128 && clockpanel.h > 128 && clockpanel.w <= 192 && clockpanel.h <= 192)
                {
                    clockpanel.hourhand_width = 4;
                    clockpanel.minhand_width = 3;
                    clockpanel.secondhand_width = 2;
                    clockpanel.rightangle_width = 2;
                    clockpanel.integral_width = 2;
                    clockpanel.minute_width = 1;
                }
                else if (clockpanel.w > 192 && clockpanel.h > 192 && clockpanel.w <= 256 && clockpanel.h <= 256)
                {
                    clockpanel.hourhand_width = 5;
                    clockpanel.minhand_width = 3;
                    clockpanel.secondhand_width = 2;
                    clockpanel.rightangle_width = 2;
                    clockpanel.integral_width = 2;
                    clockpanel.minute_width = 1;
                }
                else if (clockpanel.w > 256 && clockpanel.h > 256 && clockpanel.w <= 384 && clockpanel.h <= 384)
                {
                    // For 256 to 384 the ticks thicken to 3, 3 and 2. The next band keeps the same
                    // hands but uses tick widths of 4.
                    clockpanel.hourhand_width = 6;
                    clockpanel.minhand_width = 4;
                    clockpanel.secondhand_width = 2;
                    clockpanel.rightangle_width = 3;
                    clockpanel.integral_width = 3;
                    clockpanel.minute_width = 2;
                }
                else if (clockpanel.w > 384 && clockpanel.h > 384 && clockpanel.w <= 512 && clockpanel.h <= 512)
                {
                    clockpanel.hourhand_width = 6;
                    clockpanel.minhand_width = 4;
                    clockpanel.secondhand_width = 2;
                    clockpanel.rightangle_width = 4;
                    clockpanel.integral_width = 4;
                    clockpanel.minute_width = 2;
                }
                // Only the three tick widths are pushed to controls here. The new hand widths are
                // stored only in clockpanel.
                this.numUpDown_Clockpanel_369_attri.ValueChanged -= new System.EventHandler(this.numUpDown_Clockpanel_369_attri_ValueChanged);
                this.numUpDown_Clockpanel_hour_attri.ValueChanged -= new System.EventHandler(this.numUpDown_Clockpanel_hour_attri_ValueChanged);
                this.numUpDown_Clockpanel_minute_attri.ValueChanged -= new System.EventHandler(this.numUpDown_Clockpanel_minute_attri_ValueChanged);
                // rightangle_width feeds the 369 control, integral_width the hour control, and
                // minute_width the minute control.
                this.numUpDown_Clockpanel_369_attri.Value = clockpanel.rightangle_width;
                this.numUpDown_Clockpanel_hour_attri.Value = clockpanel.integral_width;
                this.numUpDown_Clockpanel_minute_attri.Value = clockpanel.minute_width;
                this.numUpDown_Clockpanel_369_attri.ValueChanged += new System.EventHandler(this.numUpDown_Clockpanel_369_attri_ValueChanged);
                this.numUpDown_Clockpanel_hour_attri.ValueChanged += new System.EventHandler(this.numUpDown_Clockpanel_hour_attri_ValueChanged);
                this.numUpDown_Clockpanel_minute_attri.ValueChanged += new System.EventHandler(this.numUpDown_Clockpanel_minute_attri_ValueChanged);
            }
        }
        /// <summary>
        /// The clock tab is filled by the helpers in this order, and transparency is set last.
        /// </summary>
        private void YB_Init_TabPage_ClockPanel(ValneFen.YBProgram.YBScreen screen, ValneFen.YBProgram.YBClockPanel clockpanel)
        {
            YB_Init_ClockPanel_X_Y_W_H_Name(screen, clockpanel);
            YB_Init_ClockPanel_CustomText(clockpanel);
            YB_Init_ClockPanel_Timediff(clockpanel);
            YB_Init_ClockPanel_ClockStyle(clockpanel);
            YB_Init_ClockPanel_369_Hour_Minute_Attribute(clockpanel);
            YB_Init_ClockPanel_Hour_Minute_Second_Hand(clockpanel);
            YB_Init_ClockPanel_UnitType(clockpanel);
            YB_Init_ClockPanel_YMD_Week(clockpanel);

            this.numUpDown_clock_alpha.ValueChanged -= new System.EventHandler(this.numUpDown_clock_alpha_ValueChanged);
            this.trackBar_clock_alpha.Scroll -= new System.EventHandler(this.trackBar_clock_alpha_Scroll);

            // The stored transparency (0..255) becomes a truncated percentage, for example 255
            // gives 100. Both controls are set while their handlers are detached.
            this.numUpDown_clock_alpha.Value = (int)(clockpanel.transparency * 100.0 / 255.0);
            this.trackBar_clock_alpha.Value = (int)(clockpanel.transparency * 100.0 / 255.0);

            this.trackBar_clock_alpha.Scroll += new System.EventHandler(this.trackBar_clock_alpha_Scroll);
            this.numUpDown_clock_alpha.ValueChanged += new System.EventHandler(this.numUpDown_clock_alpha_ValueChanged);
        }
        #endregion
        #endregion

    }
}
