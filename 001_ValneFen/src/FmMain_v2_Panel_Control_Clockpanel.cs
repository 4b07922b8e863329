/*
 * Copies one clock panel's stored settings, plus the screen size that bounds it, into the clock
 * page's editing controls, and switches related controls on or off to match. Almost every loader
 * first detaches the change handlers of the controls it writes, assigns values, then reattaches
 * them, so the programmatic assignments never run those handlers. YB_Init_ClockPanel_UnitType
 * decides which stored color and font fields feed the shared font controls and whether the
 * dial-only controls are usable. YB_Init_Clock_Time_CountDown_FontName_ComboBox caches the system
 * font list in g_yb_sys_font and fills eight font combo boxes from it, so a font's position is the
 * same in all of them and in the cache. It must run before any font index is selected or looked
 * up.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using ValneFen.YBProgram;
namespace ValneFen
{
    public partial class FmMain_v2: Form,IMessageFilter
    {
        /// <summary>
        /// YB_Init_ClockPanel_X_Y_W_H_Name
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_X_Y_W_H_Name(YBScreen screen, YBClockPanel clockpanel)
        {
            // Name and geometry loader; handlers are detached here because the range setup below
            // can itself move a Value, and each assignment that follows would otherwise raise
            // ValueChanged or TextChanged.
            txtBox_ClockPanel_Name.TextChanged -= new EventHandler(txtBox_ClockPanel_Name_TextChanged);
            numUpDown_ClockPanel_X.ValueChanged -= new EventHandler(numUpDown_ClockPanel_X_ValueChanged);
            numUpDown_ClockPanel_Y.ValueChanged -= new EventHandler(numUpDown_ClockPanel_Y_ValueChanged);
            numUpDown_ClockPanel_Width.ValueChanged -= new EventHandler(numUpDown_ClockPanel_Width_ValueChanged);
            numUpDown_ClockPanel_Height.ValueChanged -= new EventHandler(numUpDown_ClockPanel_Height_ValueChanged);

            // Limits go in before the values because NumericUpDown.Value throws
            // ArgumentOutOfRangeException outside Minimum..Maximum; with soft_width 128, an x of
            // 200 would throw at the next assignments instead of loading.
            YB_Init_TabPage_ClockPanel_Control_Min_Max_Value(screen);
            txtBox_ClockPanel_Name.Text = clockpanel.soft_name;
            // The integer fields convert implicitly to decimal; each must already lie inside the
            // range set just above.
            numUpDown_ClockPanel_X.Value = clockpanel.x;
            numUpDown_ClockPanel_Y.Value = clockpanel.y;
            numUpDown_ClockPanel_Width.Value = clockpanel.w;
            numUpDown_ClockPanel_Height.Value = clockpanel.h;

            // Handlers come back only after every field is written, so later user edits are seen
            // but the loading itself is not.
            txtBox_ClockPanel_Name.TextChanged += new EventHandler(txtBox_ClockPanel_Name_TextChanged);
            numUpDown_ClockPanel_X.ValueChanged += new EventHandler(numUpDown_ClockPanel_X_ValueChanged);
            numUpDown_ClockPanel_Y.ValueChanged += new EventHandler(numUpDown_ClockPanel_Y_ValueChanged);
            numUpDown_ClockPanel_Width.ValueChanged += new EventHandler(numUpDown_ClockPanel_Width_ValueChanged);
            numUpDown_ClockPanel_Height.ValueChanged += new EventHandler(numUpDown_ClockPanel_Height_ValueChanged);
        }
        /// <summary>
        /// Derives the position and size limits from the screen the panel sits on; it touches no
        /// handlers, so callers detach them first.
        /// </summary>
        private void YB_Init_TabPage_ClockPanel_Control_Min_Max_Value(YBScreen screen)
        {

            // Position ranges start at 0 and end at the screen dimension inclusive, so on a
            // 128-wide screen X accepts 0 to 128.
            numUpDown_ClockPanel_X.Minimum = 0;
            numUpDown_ClockPanel_X.Maximum = screen.soft_width;
            numUpDown_ClockPanel_Y.Minimum = 0;
            numUpDown_ClockPanel_Y.Maximum = screen.soft_height;
            // Size minimums use the shared g_yb_panel_min_val rather than 0, while the maximums
            // are the full screen width and height.
            numUpDown_ClockPanel_Width.Minimum = g_yb_panel_min_val;
            numUpDown_ClockPanel_Width.Maximum = screen.soft_width;
            numUpDown_ClockPanel_Height.Minimum = g_yb_panel_min_val;
            numUpDown_ClockPanel_Height.Maximum = screen.soft_height;

        }
        /// <summary>
        /// YB_Init_ClockPanel_CustomText
        /// </summary>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_CustomText(YBClockPanel clockpanel)
        {
            chkBox_clock_custom_text.CheckedChanged -= new EventHandler(chkBox_clock_custom_text_CheckedChanged);
            txtBox_Clockpanel_customtext.TextChanged -= new EventHandler(txtBox_Clockpanel_customtext_TextChanged);

            // The enable flag is kept as a string and the text as a hex string; both are converted
            // for display through YBLedFormPubMethod.
            chkBox_clock_custom_text.Checked = YBLedFormPubMethod.YB_Convert_String_To_Bool(clockpanel.custext_enable);
            txtBox_Clockpanel_customtext.Text = YBLedFormPubMethod.YB_Convert_HexString_To_Text(clockpanel.custext_context);
            // The text box's Enabled state mirrors the checkbox here directly, since
            // CheckedChanged is detached and cannot do it during loading.
            if(chkBox_clock_custom_text.Checked==true)
            {
                txtBox_Clockpanel_customtext.Enabled = true;
            }
            else
            {
                txtBox_Clockpanel_customtext.Enabled = false;
            }

            chkBox_clock_custom_text.CheckedChanged += new EventHandler(chkBox_clock_custom_text_CheckedChanged);
            txtBox_Clockpanel_customtext.TextChanged += new EventHandler(txtBox_Clockpanel_customtext_TextChanged);

        }
        /// <summary>
        /// YB_Init_ClockPanel_Timediff
        /// </summary>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_Timediff(YBClockPanel clockpanel)
        {
            comboBox_Clockpanel_timediff.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_timediff_SelectedIndexChanged);
            numUpDown_Clockpanel_timediff_hour.ValueChanged -= new EventHandler(numUpDown_Clockpanel_timediff_hour_ValueChanged);
            numUpDown_Clockpanel_timediff_minute.ValueChanged -= new EventHandler(numUpDown_Clockpanel_timediff_minute_ValueChanged);

            // Only "0" selects index 0; "1" and every other value, including null or an empty
            // string, select index 1.
            if (clockpanel.timediff_flag == "0")
            {
                comboBox_Clockpanel_timediff.SelectedIndex = 0;
            }
            else if (clockpanel.timediff_flag == "1")
            {
                comboBox_Clockpanel_timediff.SelectedIndex = 1;
            }
            else
            {
                comboBox_Clockpanel_timediff.SelectedIndex = 1;
            }
            // No range is set in this method, so the hour and minute controls' existing Minimum
            // and Maximum must already admit the stored values or the assignment throws.
            numUpDown_Clockpanel_timediff_hour.Value = clockpanel.timediff_hour;
            numUpDown_Clockpanel_timediff_minute.Value = clockpanel.timediff_min;

            comboBox_Clockpanel_timediff.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_timediff_SelectedIndexChanged);
            numUpDown_Clockpanel_timediff_hour.ValueChanged += new EventHandler(numUpDown_Clockpanel_timediff_hour_ValueChanged);
            numUpDown_Clockpanel_timediff_minute.ValueChanged += new EventHandler(numUpDown_Clockpanel_timediff_minute_ValueChanged);


        }
        /// <summary>
        /// YB_Init_ClockPanel_ClockStyle
        /// </summary>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_ClockStyle(YBClockPanel clockpanel)
        {
            comboBox_Clockpanel_clockstyle.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_clockstyle_SelectedIndexChanged);

            // clockstyle is used as a raw index and must be -1 or a valid position in the combo
            // box's item list.
            comboBox_Clockpanel_clockstyle.SelectedIndex = clockpanel.clockstyle;

            comboBox_Clockpanel_clockstyle.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_clockstyle_SelectedIndexChanged);
        }
        /// <summary>
        /// YB_Init_ClockPanel_369_Hour_Minute_Attribute
        /// </summary>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_369_Hour_Minute_Attribute(YBClockPanel clockpanel)
        {
            comboBox_Clockpanel_369_attri.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_369_attri_SelectedIndexChanged);
            numUpDown_Clockpanel_369_attri.ValueChanged -= new EventHandler(numUpDown_Clockpanel_369_attri_ValueChanged);
            colorComboBox_Clockpanel_369_attri.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_369_attri_ColorChanged);

            comboBox_Clockpanel_hour_attri.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_hour_attri_SelectedIndexChanged);
            numUpDown_Clockpanel_hour_attri.ValueChanged -= new EventHandler(numUpDown_Clockpanel_hour_attri_ValueChanged);
            colorComboBox_Clockpanel_hour_color.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_hour_color_ColorChanged);

            comboBox_Clockpanel_minute.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_minute_SelectedIndexChanged);
            numUpDown_Clockpanel_minute_attri.ValueChanged -= new EventHandler(numUpDown_Clockpanel_minute_attri_ValueChanged);
            colorComboBox_Clockpanel_minute_color.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_minute_color_ColorChanged);

            // The shape lists are rebuilt and filled with defaults before the panel's own values
            // overwrite them; the lists must exist before any SelectedIndex is set.
            YB_Init_ClockPanel_369_Hour_Minute_ComboBox();

            // Indices follow the Add order in YB_Init_ClockPanel_369_Hour_Minute_ComboBox: 0 to 4
            // for the 3-6-9 and hour marks, 0 to 2 for the minute marks.
            comboBox_Clockpanel_369_attri.SelectedIndex = clockpanel.rightangle_shape;
            comboBox_Clockpanel_hour_attri.SelectedIndex = clockpanel.integral_shape;
            comboBox_Clockpanel_minute.SelectedIndex = clockpanel.minute_shape;

            // A shape above 2 is the fourth or fifth list entry (Figure, Roman), which disables
            // the width editor; rightangle_shape 4 disables it, 1 leaves it enabled. The minute
            // list has only three entries, so it needs no such check.
            if (clockpanel.rightangle_shape > 2)
            {
                numUpDown_Clockpanel_369_attri.Enabled = false;
            }
            else
            {
                numUpDown_Clockpanel_369_attri.Enabled = true;
            }

            if (clockpanel.integral_shape > 2)
            {
                numUpDown_Clockpanel_hour_attri.Enabled = false;
            }
            else
            {
                numUpDown_Clockpanel_hour_attri.Enabled = true;
            }

            // Widths are assigned whether or not the editor is enabled, because Enabled does not
            // block a programmatic Value change.
            numUpDown_Clockpanel_369_attri.Value = clockpanel.rightangle_width;
            numUpDown_Clockpanel_hour_attri.Value = clockpanel.integral_width;
            numUpDown_Clockpanel_minute_attri.Value = clockpanel.minute_width;
            // Colors are stored as hex strings and decoded into Color values for the color combo
            // boxes.
            colorComboBox_Clockpanel_369_attri.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.rightangle_color);
            colorComboBox_Clockpanel_hour_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.integral_color);
            colorComboBox_Clockpanel_minute_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.minute_color);

            comboBox_Clockpanel_369_attri.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_369_attri_SelectedIndexChanged);
            numUpDown_Clockpanel_369_attri.ValueChanged += new EventHandler(numUpDown_Clockpanel_369_attri_ValueChanged);
            colorComboBox_Clockpanel_369_attri.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_369_attri_ColorChanged);

            comboBox_Clockpanel_hour_attri.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_hour_attri_SelectedIndexChanged);
            numUpDown_Clockpanel_hour_attri.ValueChanged += new EventHandler(numUpDown_Clockpanel_hour_attri_ValueChanged);
            colorComboBox_Clockpanel_hour_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_hour_color_ColorChanged);

            comboBox_Clockpanel_minute.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_minute_SelectedIndexChanged);
            numUpDown_Clockpanel_minute_attri.ValueChanged += new EventHandler(numUpDown_Clockpanel_minute_attri_ValueChanged);
            colorComboBox_Clockpanel_minute_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_minute_color_ColorChanged);
        }
        /// <summary>
        /// YB_Init_ClockPanel_369_Hour_Minute_ComboBox
        /// </summary>
        private void YB_Init_ClockPanel_369_Hour_Minute_ComboBox()
        {
            // Clearing Items also resets SelectedIndex to -1, so each list is rebuilt in full and
            // a selection is set again; the labels come from GobalData.allcatalog.GetString.
            comboBox_Clockpanel_369_attri.Items.Clear();
            comboBox_Clockpanel_369_attri.Items.Add(GobalData.allcatalog.GetString("Linear"));
            comboBox_Clockpanel_369_attri.Items.Add(GobalData.allcatalog.GetString("Round"));
            comboBox_Clockpanel_369_attri.Items.Add(GobalData.allcatalog.GetString("Square"));
            comboBox_Clockpanel_369_attri.Items.Add(GobalData.allcatalog.GetString("Figure"));
            comboBox_Clockpanel_369_attri.Items.Add(GobalData.allcatalog.GetString("Roman"));
            // No handlers are detached inside this method, so a caller that needs silent loading
            // must detach them first, as YB_Init_ClockPanel_369_Hour_Minute_Attribute does.
            comboBox_Clockpanel_369_attri.SelectedIndex = g_YB_ClockPanel_Default_Value_Settings.rightangle_shape;

            comboBox_Clockpanel_hour_attri.Items.Clear();
            comboBox_Clockpanel_hour_attri.Items.Add(GobalData.allcatalog.GetString("Linear"));
            comboBox_Clockpanel_hour_attri.Items.Add(GobalData.allcatalog.GetString("Round"));
            comboBox_Clockpanel_hour_attri.Items.Add(GobalData.allcatalog.GetString("Square"));
            comboBox_Clockpanel_hour_attri.Items.Add(GobalData.allcatalog.GetString("Figure"));
            comboBox_Clockpanel_hour_attri.Items.Add(GobalData.allcatalog.GetString("Roman"));
            comboBox_Clockpanel_hour_attri.SelectedIndex = g_YB_ClockPanel_Default_Value_Settings.integral_shape;

            comboBox_Clockpanel_minute.Items.Clear();
            comboBox_Clockpanel_minute.Items.Add(GobalData.allcatalog.GetString("Linear"));
            comboBox_Clockpanel_minute.Items.Add(GobalData.allcatalog.GetString("Round"));
            comboBox_Clockpanel_minute.Items.Add(GobalData.allcatalog.GetString("Square"));
            // The minute list stops at Square, so a default minute_shape above 2 would throw here.
            comboBox_Clockpanel_minute.SelectedIndex = g_YB_ClockPanel_Default_Value_Settings.minute_shape;

            // The (int) casts pass only the whole-number part of each default width to the
            // controls.
            numUpDown_Clockpanel_369_attri.Value = (int)g_YB_ClockPanel_Default_Value_Settings.rightangle_width;
            numUpDown_Clockpanel_hour_attri.Value = (int)g_YB_ClockPanel_Default_Value_Settings.integral_width;
            numUpDown_Clockpanel_minute_attri.Value = (int)g_YB_ClockPanel_Default_Value_Settings.minute_width;
            colorComboBox_Clockpanel_369_attri.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(g_YB_ClockPanel_Default_Value_Settings.rightangle_color);
            colorComboBox_Clockpanel_hour_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(g_YB_ClockPanel_Default_Value_Settings.integral_color);
            colorComboBox_Clockpanel_minute_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(g_YB_ClockPanel_Default_Value_Settings.minute_color);
        }
        /// <summary>
        /// YB_Init_ClockPanel_Hour_Minute_Second_Hand
        /// </summary>
        /// <param name="clockpanel"></param>
        private void YB_Init_ClockPanel_Hour_Minute_Second_Hand(YBClockPanel clockpanel)
        {
            // Hand colors load from hex strings with their ColorChanged handlers detached.
            colorComboBox_Clockpanel_hour_hand_color.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_hour_hand_color_ColorChanged);
            colorComboBox_Clockpanel_minute_hand.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_minute_hand_ColorChanged);
            colorComboBox_Clockpanel_Second_hand.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_Second_hand_ColorChanged);

            colorComboBox_Clockpanel_hour_hand_color.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.hourhand_color);
            colorComboBox_Clockpanel_minute_hand.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.minhand_color);
            colorComboBox_Clockpanel_Second_hand.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.secondhand_color);

            colorComboBox_Clockpanel_hour_hand_color.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_hour_hand_color_ColorChanged);
            colorComboBox_Clockpanel_minute_hand.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_minute_hand_ColorChanged);
            colorComboBox_Clockpanel_Second_hand.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_Second_hand_ColorChanged);
        }
        /// <summary>
        /// Unit type decides which stored color is shown in the shared font color box, whether that
        /// box and the alignment buttons are usable, and whether the dial-only controls are usable.
        /// </summary>
        private void YB_Init_ClockPanel_UnitType(YBClockPanel clockpanel)
        {
            comboBox_Clockpanel_UnitType.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_UnitType_SelectedIndexChanged);
            comboBox_Clockpanel_fontname.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_fontname_SelectedIndexChanged);
            numUpDown_Clockpanel_fontsize.ValueChanged -= new EventHandler(numUpDown_Clockpanel_fontsize_ValueChanged);
            colorComboBox_Clockpanel_FontColor.ColorChanged -= new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_FontColor_ColorChanged);

            // Rebuilds the four-entry list and selects unittype; values outside -1..3 throw here,
            // before any branch below runs.
            YB_Init_ClockPanel_UnitType_ComboBox(clockpanel.unittype);
            
            // 0 shows custext_fontcolor, 1 ymd_color, 2 week_color; 3 (Dial) disables the color
            // box and buttons and leaves the box's previous color in place.
            if (clockpanel.unittype == 0)
            {
                colorComboBox_Clockpanel_FontColor.Enabled = true;
                btn_Clockpanel_up.Enabled = true;
                btn_Clockpanel_down.Enabled = true;
                btn_Clockpanel_left.Enabled = true;
                btn_Clockpanel_right.Enabled = true;
                btn_Clockpanel_center.Enabled = true;
                colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.custext_fontcolor);
            }
            else if (clockpanel.unittype == 1)
            {
                colorComboBox_Clockpanel_FontColor.Enabled = true;
                btn_Clockpanel_up.Enabled = true;
                btn_Clockpanel_down.Enabled = true;
                btn_Clockpanel_left.Enabled = true;
                btn_Clockpanel_right.Enabled = true;
                btn_Clockpanel_center.Enabled = true;
                colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.ymd_color);
            }
            else if (clockpanel.unittype == 2)
            {
                colorComboBox_Clockpanel_FontColor.Enabled = true;
                btn_Clockpanel_up.Enabled = true;
                btn_Clockpanel_down.Enabled = true;
                btn_Clockpanel_left.Enabled = true;
                btn_Clockpanel_right.Enabled = true;
                btn_Clockpanel_center.Enabled = true;
                colorComboBox_Clockpanel_FontColor.SelectedColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(clockpanel.week_color);
            }
            else if (clockpanel.unittype == 3)
            {
                colorComboBox_Clockpanel_FontColor.Enabled = false;
                btn_Clockpanel_up.Enabled = false;
                btn_Clockpanel_down.Enabled = false;
                btn_Clockpanel_left.Enabled = false;
                btn_Clockpanel_right.Enabled = false;
                btn_Clockpanel_center.Enabled = false;
            }

            // Only unittype 3 enables the dial controls; any other value, including -1, disables
            // them.
            if (clockpanel.unittype == 3)
            {
                YB_Init_ClockPanel_Set_369_Hour_Minute_Hand_Enable(true);
            }
            else
            {
                YB_Init_ClockPanel_Set_369_Hour_Minute_Hand_Enable(false);
            }

            // Font loading comes after the unit type is known because it chooses between the text
            // font fields and the dial font fields by unittype.
            YB_Init_ClockPanel_FontName_ComboBox(clockpanel);

            comboBox_Clockpanel_UnitType.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_UnitType_SelectedIndexChanged);
            comboBox_Clockpanel_fontname.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_fontname_SelectedIndexChanged);
            numUpDown_Clockpanel_fontsize.ValueChanged += new EventHandler(numUpDown_Clockpanel_fontsize_ValueChanged);
            colorComboBox_Clockpanel_FontColor.ColorChanged += new YBUIDesignControl_v2.YBColorComBox.ColorChangedHandler(colorComboBox_Clockpanel_FontColor_ColorChanged);
        }
        private void YB_Init_ClockPanel_UnitType_ComboBox(int selectedindex)
        {
            // The Add order fixes what unittype means: 0 Custom Text, 1 YYYY/MM/DD, 2 Week, 3
            // Dial.
            comboBox_Clockpanel_UnitType.Items.Clear();
            comboBox_Clockpanel_UnitType.Items.Add(GobalData.allcatalog.GetString("Custom Text"));
            comboBox_Clockpanel_UnitType.Items.Add(GobalData.allcatalog.GetString("YYYY/MM/DD"));
            comboBox_Clockpanel_UnitType.Items.Add(GobalData.allcatalog.GetString("Week"));
            comboBox_Clockpanel_UnitType.Items.Add(GobalData.allcatalog.GetString("Dial"));
            comboBox_Clockpanel_UnitType.SelectedIndex = selectedindex;
        }
        /// <summary>
        /// Passing true also re-enables the two width editors, so the shape-based disabling in
        /// YB_Init_ClockPanel_369_Hour_Minute_Attribute holds only if that method runs after this
        /// one.
        /// </summary>
        private void YB_Init_ClockPanel_Set_369_Hour_Minute_Hand_Enable(bool enable)
        {
            lab_3_6_9_attribute.Enabled = enable;
            comboBox_Clockpanel_369_attri.Enabled = enable;
            numUpDown_Clockpanel_369_attri.Enabled = enable;
            colorComboBox_Clockpanel_369_attri.Enabled = enable;

            lab_clock_hour_point.Enabled = enable;
            comboBox_Clockpanel_hour_attri.Enabled = enable;
            numUpDown_Clockpanel_hour_attri.Enabled = enable;
            colorComboBox_Clockpanel_hour_color.Enabled = enable;

            lab_minute_point.Enabled = enable;
            comboBox_Clockpanel_minute.Enabled = enable;
            numUpDown_Clockpanel_minute_attri.Enabled = enable;
            colorComboBox_Clockpanel_minute_color.Enabled = enable;

            lab_clockpanel_hour_hand.Enabled = enable;
            lab_Clockpanel_minute_hand.Enabled = enable;
            lab_Clockpanel_Second_hand.Enabled = enable;
            colorComboBox_Clockpanel_hour_hand_color.Enabled = enable;
            colorComboBox_Clockpanel_minute_hand.Enabled = enable;
            colorComboBox_Clockpanel_Second_hand.Enabled = enable;

        }
        /// <summary>
        /// Loads the system font names once into eight font combo boxes and into g_yb_sys_font,
        /// with each box's SelectedIndexChanged detached while its items are cleared and refilled.
        /// </summary>
        private void YB_Init_Clock_Time_CountDown_FontName_ComboBox()
        {
            
            string[] fonts = YBLedFormPubMethod.YB_Get_System_FontName();
            // The cache keeps the same order as the items, so index i in any of these boxes names
            // g_yb_sys_font[i]; YB_Get_SysFont_Index relies on this.
            g_yb_sys_font = fonts;
            comboBox_Clockpanel_fontname.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_fontname_SelectedIndexChanged);
            comboBox_time_fontname.SelectedIndexChanged -= new EventHandler(comboBox_time_fontname_SelectedIndexChanged);
            comboBox_countdown_fontname.SelectedIndexChanged -= new EventHandler(comboBox_countdown_fontname_SelectedIndexChanged);
            comboBox_Luar_FontName.SelectedIndexChanged -= new EventHandler(comboBox_Luar_FontName_SelectedIndexChanged);
            comboBox_temperature_font.SelectedIndexChanged -= new EventHandler(comboBox_temperature_font_SelectedIndexChanged);
            comboBox_humidity_font.SelectedIndexChanged -= new EventHandler(comboBox_humidity_font_SelectedIndexChanged);
            comboBox_NoisePanel_Font.SelectedIndexChanged -= new EventHandler(comboBox_NoisePanel_Font_SelectedIndexChanged);
            comboBox_LigthPanel_Font.SelectedIndexChanged -= new EventHandler(comboBox_LigthPanel_Font_SelectedIndexChanged);

            comboBox_Clockpanel_fontname.Items.Clear();
            comboBox_time_fontname.Items.Clear();
            comboBox_countdown_fontname.Items.Clear();
            comboBox_Luar_FontName.Items.Clear();
            comboBox_temperature_font.Items.Clear();
            comboBox_humidity_font.Items.Clear();
            comboBox_NoisePanel_Font.Items.Clear();
            comboBox_LigthPanel_Font.Items.Clear();
            // A null font list leaves all eight boxes empty and the cache null; setting any
            // nonnegative font index afterwards then throws.
            if (fonts != null)
            {
                for (int i = 0; i < fonts.Length; i++)
                {
                    comboBox_Clockpanel_fontname.Items.Add(fonts[i]);
                    comboBox_time_fontname.Items.Add(fonts[i]);
                    comboBox_countdown_fontname.Items.Add(fonts[i]);
                    comboBox_Luar_FontName.Items.Add(fonts[i]);
                    comboBox_temperature_font.Items.Add(fonts[i]);
                    comboBox_humidity_font.Items.Add(fonts[i]);
                    comboBox_NoisePanel_Font.Items.Add(fonts[i]);
                    comboBox_LigthPanel_Font.Items.Add(fonts[i]);
                }
            }
            comboBox_Clockpanel_fontname.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_fontname_SelectedIndexChanged);
            comboBox_time_fontname.SelectedIndexChanged += new EventHandler(comboBox_time_fontname_SelectedIndexChanged);
            comboBox_countdown_fontname.SelectedIndexChanged += new EventHandler(comboBox_countdown_fontname_SelectedIndexChanged);
            comboBox_Luar_FontName.SelectedIndexChanged += new EventHandler(comboBox_Luar_FontName_SelectedIndexChanged);
            comboBox_temperature_font.SelectedIndexChanged += new EventHandler(comboBox_temperature_font_SelectedIndexChanged);
            comboBox_humidity_font.SelectedIndexChanged += new EventHandler(comboBox_humidity_font_SelectedIndexChanged);
            comboBox_NoisePanel_Font.SelectedIndexChanged += new EventHandler(comboBox_NoisePanel_Font_SelectedIndexChanged);
            comboBox_LigthPanel_Font.SelectedIndexChanged += new EventHandler(comboBox_LigthPanel_Font_SelectedIndexChanged);
        }
        /// <summary>
        /// Finds a font's position by exact, case-sensitive string comparison. With cache
        /// {"A","B"}, "B" gives 1 and "C" gives 0, so an unknown font falls back to the first one.
        /// An empty cache also gives 0; only a null cache gives -1.
        /// </summary>
        private int YB_Get_SysFont_Index(string fontname)
        {
            int count = -1;

            if (g_yb_sys_font != null)
            {
                for (int i = 0; i < g_yb_sys_font.Length; i++)
                {
                    if (g_yb_sys_font[i] == fontname)
                    {
                        count = i;
                        return count; // 提前返回
                    }
                }
                count = 0; // 未找到时设为 0
            }

            return count;
        }
        /// <summary>
        /// Unit types 0 to 2 share text_font_name_index and text_font_size, while the dial (3) uses
        /// font_name_index and font_size.
        /// </summary>
        private void YB_Init_ClockPanel_FontName_ComboBox(YBClockPanel clockpanel)
        {
            // An out-of-range index or size is logged, not propagated. If SelectedIndex throws,
            // the font size is never assigned and keeps its previous value.
            try
            {
                if (clockpanel.unittype == 0)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.text_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = clockpanel.text_font_size;
                }
                else if (clockpanel.unittype == 1)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.text_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = clockpanel.text_font_size;
                }
                else if (clockpanel.unittype == 2)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.text_font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = clockpanel.text_font_size;
                }
                else if (clockpanel.unittype == 3)
                {
                    comboBox_Clockpanel_fontname.SelectedIndex = clockpanel.font_name_index;
                    numUpDown_Clockpanel_fontsize.Value = clockpanel.font_size;
                }
            }
            catch (Exception exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_Init_ClockPanel_FontName_ComboBox", exp.Message);
            }
        }
        /// <summary>
        /// Loads date-format and week-format choices with their handlers detached, then mirrors
        /// each enable flag onto its checkbox and combo box.
        /// </summary>
        private void YB_Init_ClockPanel_YMD_Week(YBClockPanel clockpanel)
        {
            comboBox_Clockpanel_YMD_Format.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_YMD_Format_SelectedIndexChanged);
            comboBox_Clockpanel_week.SelectedIndexChanged -= new EventHandler(comboBox_Clockpanel_week_SelectedIndexChanged);
            chkBox_clock_YMD.CheckedChanged -= new EventHandler(chkBox_clock_YMD_CheckedChanged);
            chkBox_clock_week.CheckedChanged -= new EventHandler(chkBox_clock_week_CheckedChanged);
            comboBox_Clockpanel_YMD_Format.Items.Clear();
            comboBox_Clockpanel_week.Items.Clear();
            // A null format array leaves that combo box empty and its selection unset, so
            // ymd_format_index is used only when the list exists and must fall inside it.
            if (g_yb_timepanel_ymd_format != null)
            {

                for (int i = 0; i < g_yb_timepanel_ymd_format.Length; i++)
                {
                    comboBox_Clockpanel_YMD_Format.Items.Add(g_yb_timepanel_ymd_format[i]);
                }
                comboBox_Clockpanel_YMD_Format.SelectedIndex = clockpanel.ymd_format_index;
            }

            if (g_yb_timepanel_week_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_week_format.Length; i++)
                {
                    comboBox_Clockpanel_week.Items.Add(g_yb_timepanel_week_format[i]);
                }
                comboBox_Clockpanel_week.SelectedIndex = clockpanel.week_format_index;
            }

            // Only the exact string "1" counts as enabled; anything else, including null, unchecks
            // the box and disables its format list.
            if (clockpanel.ymd_enable == "1")
            {
                comboBox_Clockpanel_YMD_Format.Enabled = true;
                chkBox_clock_YMD.Checked = true;
            }
            else
            {
                comboBox_Clockpanel_YMD_Format.Enabled = false;
                chkBox_clock_YMD.Checked = false;
            }
            if (clockpanel.week_enable == "1")
            {
                comboBox_Clockpanel_week.Enabled = true;
                chkBox_clock_week.Checked = true;
            }
            else
            {
                comboBox_Clockpanel_week.Enabled = false;
                chkBox_clock_week.Checked = false;
            }


            comboBox_Clockpanel_YMD_Format.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_YMD_Format_SelectedIndexChanged);
            comboBox_Clockpanel_week.SelectedIndexChanged += new EventHandler(comboBox_Clockpanel_week_SelectedIndexChanged);
            chkBox_clock_YMD.CheckedChanged += new EventHandler(chkBox_clock_YMD_CheckedChanged);
            chkBox_clock_week.CheckedChanged += new EventHandler(chkBox_clock_week_CheckedChanged);

        }
        /// <summary>
        /// Switches the transparency label, slider and number box together; it detaches no handlers
        /// because it writes only Enabled.
        /// </summary>
        private void YB_Init_ClockPanel_Alpha_Control_State(bool b)
        {
            label_clock_alpha.Enabled = b;
            label_clock_max.Enabled = b;
            label_clock_zero.Enabled = b;
            trackBar_clock_alpha.Enabled = b;
            numUpDown_clock_alpha.Enabled = b;
        }
    }
}
