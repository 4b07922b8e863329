/*
 * Fills the time-format combo boxes and redraws the design-surface controls for time, lunar,
 * temperature and humidity panels. Each refresh method asks a new YBLedPreivewMethod to render a
 * preview bitmap from the panel model, then uses the matching design control (looked up by csGuid
 * or passed in). It limits the model's width so that x plus width does not exceed the matching
 * NumericUpDown maximum, and on first add it does the same for height. The result is written to
 * the model, to the control's zoomed size and to the spin box. Finally the bitmap is rescaled by
 * g_yb_design_zoom_times, set as the control's background, and the control is focused. The index
 * helpers map a saved format string back to its position in the same arrays that fill the combos.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

using YBLedShowCommCSharp;

using Microsoft.Win32;

using YBUIDesignControl_v2;
using YBObjectPreview;

using YQLedNetServerLib;


namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the shared year/month/day, hour/minute/second and week format arrays into the
        /// time-panel combos, which get the first entry as their default text, and into the message
        /// combos, which are filled with no default. The whole body sits in a try with an empty
        /// catch, so an exception (for example a null array reaching a Length test or an unguarded
        /// foreach) silently ends the method and leaves the remaining combos in whatever state they
        /// had reached.
        /// </summary>
        void YB_FmMain_Init_TimePanel_Comb()
        {
            try
            {
                // Clearing first means a repeated call replaces the items instead of appending
                // duplicates.
                timepanel_year_fmmt_style.Items.Clear();
                if (g_yb_timepanel_ymd_format != null)
                {
                    foreach (string fmmt in g_yb_timepanel_ymd_format)
                        timepanel_year_fmmt_style.Items.Add(fmmt);
                }
                // Shows the first format as the current choice; an empty array leaves the text
                // unchanged.
                if(g_yb_timepanel_ymd_format.Length > 0)
                    timepanel_year_fmmt_style.Text = g_yb_timepanel_ymd_format[0];






                // Same fill-and-default pattern for the hour/minute/second formats.
                timepanel_time_fmmt_style.Items.Clear();
                if (g_yb_timepanel_hms_format != null)
                {
                    foreach (string fmmt in g_yb_timepanel_hms_format)
                        timepanel_time_fmmt_style.Items.Add(fmmt);
                }

                if (g_yb_timepanel_hms_format.Length > 0)
                    timepanel_time_fmmt_style.Text = g_yb_timepanel_hms_format[0];


                // Same fill-and-default pattern for the week formats.
                timepanel_week_fmmt_style.Items.Clear();
                if (g_yb_timepanel_week_format != null)
                {
                    foreach (string fmmt in g_yb_timepanel_week_format)
                        timepanel_week_fmmt_style.Items.Add(fmmt);
                }
                if (g_yb_timepanel_week_format.Length > 0)
                    timepanel_week_fmmt_style.Text = g_yb_timepanel_week_format[0];



                // The message combos list the same three arrays in the same order, so an index
                // from the lookup helpers below is valid in either set of combos.
                message_fmmt_year_showstyle_cb.Items.Clear();
                foreach (string fmmt in g_yb_timepanel_ymd_format)
                    message_fmmt_year_showstyle_cb.Items.Add(fmmt);


                message_fmmt_time_showstyle_cb.Items.Clear();
                foreach (string fmmt in g_yb_timepanel_hms_format)
                    message_fmmt_time_showstyle_cb.Items.Add(fmmt);


                message_fmmt_week_showstyle_cb.Items.Clear();
                foreach (string fmmt in g_yb_timepanel_week_format)
                    message_fmmt_week_showstyle_cb.Items.Add(fmmt);



            }
            catch
            {

            }
            



        }

        /// <summary>
        /// 根据传入的时间组件返回刷新后的时间组件面板
        /// </summary>
        /// <param name="yb_timepanel">传入进来的参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        YBProgram.YBTimePanel_Unit[] YB_FmMain_Refresh_TimePanel(YBProgram.YBTimePanel yb_timepanel, int firstadd, out Size panelsize)
        {
            // Starts as null so that callers get whatever the preview call hands back through its
            // out parameter, even when no control is updated.
            YBProgram.YBTimePanel_Unit[] timepanel_units = null;
            panelsize = new Size(0, 0);

            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            // Renders the panel and reports its natural size through panelsize and its sub-units
            // through timepanel_units; firstadd is passed through to the preview method unchanged.
            Bitmap showbmp = ledprevew.YB_Preview_TimePanel(yb_timepanel, firstadd, out timepanel_units, out panelsize);

            // If no design control has this csGuid, or rendering gave no bitmap, the UI is left
            // untouched and only the units are returned.
            YBDesignCtrlTimePanel yb_tmpctrl = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(yb_timepanel.csGuid);
            if (yb_tmpctrl!=null && showbmp!=null)
            {
                // Keeps the panel's right edge within the width spin box's Maximum. Example:
                // Maximum 256, x 200, rendered width 80 gives 280, which is over the limit, so the
                // else branch cuts the width to 256 - 200 = 56.
                if ((decimal)(panelsize.Width + yb_timepanel.x) <= numUpDown_Timepanel_Width.Maximum)
                {
                    // The control is sized in screen pixels, so model pixels are multiplied by the
                    // zoom factor; width 56 at zoom 2.0 becomes 112.
                    yb_tmpctrl.YB_W = (int)(panelsize.Width * g_yb_design_zoom_times);
                    yb_timepanel.w = panelsize.Width;

                    // The handler is detached so that setting Value in code does not run
                    // numUpDown_Timepanel_Width_ValueChanged, and is attached again right after.
                    // Value must lie between the spin box's Minimum and Maximum or the setter
                    // throws.
                    numUpDown_Timepanel_Width.ValueChanged -= numUpDown_Timepanel_Width_ValueChanged;
                    numUpDown_Timepanel_Width.Value = panelsize.Width;
                    numUpDown_Timepanel_Width.ValueChanged += numUpDown_Timepanel_Width_ValueChanged;
                }
                else if ((decimal)(panelsize.Width + yb_timepanel.x) > numUpDown_Timepanel_Width.Maximum)
                {
                    // The clamped width is also written back through panelsize, so the caller sees
                    // the reduced size.
                    panelsize.Width = (int)numUpDown_Timepanel_Width.Maximum - yb_timepanel.x;
                    yb_tmpctrl.YB_W = (int)(panelsize.Width * g_yb_design_zoom_times);
                    yb_timepanel.w = panelsize.Width;

                    numUpDown_Timepanel_Width.ValueChanged -= numUpDown_Timepanel_Width_ValueChanged;
                    numUpDown_Timepanel_Width.Value = panelsize.Width;
                    numUpDown_Timepanel_Width.ValueChanged += numUpDown_Timepanel_Width_ValueChanged;
                }




                // Height is fitted only when the panel is first added; on later refreshes this
                // overload leaves the control's height and the model's h as they were.
                if (firstadd == 1)
                {
                    // Same bound test as for width, against the panel's top offset y and the
                    // height spin box's Maximum.
                    if ((decimal)(panelsize.Height + yb_timepanel.y) <= numUpDown_Timepanel_Height.Maximum)
                    {
                        yb_tmpctrl.YB_H = (int)(panelsize.Height * g_yb_design_zoom_times);
                        yb_timepanel.h = panelsize.Height;

                        numUpDown_Timepanel_Height.ValueChanged -= numUpDown_Timepanel_Height_ValueChanged;
                        numUpDown_Timepanel_Height.Value = panelsize.Height;
                        numUpDown_Timepanel_Height.ValueChanged += numUpDown_Timepanel_Height_ValueChanged;
                    }
                    else if ((decimal)(panelsize.Height + yb_timepanel.y) > numUpDown_Timepanel_Height.Maximum)
                    {
                        // Cuts the height so that y + h equals the Maximum; for example Maximum
                        // 128 and y 100 gives h 28.
                        panelsize.Height = (int)numUpDown_Timepanel_Height.Maximum - yb_timepanel.y;
                        yb_tmpctrl.YB_H = (int)(panelsize.Height * g_yb_design_zoom_times);
                        yb_timepanel.h = panelsize.Height;

                        numUpDown_Timepanel_Height.ValueChanged -= numUpDown_Timepanel_Height_ValueChanged;
                        numUpDown_Timepanel_Height.Value = panelsize.Height;
                        numUpDown_Timepanel_Height.ValueChanged += numUpDown_Timepanel_Height_ValueChanged;
                    }
                }

                // The background is scaled from the rendered bitmap's own size, not from the
                // possibly clamped panelsize, so the image and the control's size are computed
                // separately.
                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                // Bitmap(Image, Size) draws a resampled copy at the new size, which does not
                // depend on showbmp once built, so the source can be disposed on the next lines.
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                yb_tmpctrl.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                // Gives the refreshed control the design-surface focus, so it becomes the selected
                // item.
                g_YB_Design_Move_Control.DesignSetControlFocus(yb_tmpctrl);
            }

            return timepanel_units;
        }

        /// <summary>
        /// 根据传入的时间组件返回刷新后的时间组件面板
        /// </summary>
        /// <param name="yb_timepanel">传入进来的参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        YBProgram.YBTimePanel_Unit[] YB_FmMain_Refresh_TimePanel(YBProgram.YBTimePanel yb_timepanel, int firstadd, YBDesignCtrlTimePanel yb_ctrl_timepanel, out System.Drawing.Size panelsize)
        {
            // Same flow as the overload above, but the caller supplies the design control, so
            // there is no csGuid lookup.
            YBProgram.YBTimePanel_Unit[] timepanel_units = null;
            panelsize = new Size(0, 0);

            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            // Rendering is repeated on every call; the out values replace the null and zero
            // defaults set just above.
            Bitmap showbmp = ledprevew.YB_Preview_TimePanel(yb_timepanel, firstadd, out timepanel_units, out panelsize);
            
            // A null control or null bitmap skips all UI updates; the units from the preview are
            // still returned.
            if (yb_ctrl_timepanel != null && showbmp != null)
            {
                // Width fitting is identical to the first overload; see the worked example there.
                if ((decimal)(panelsize.Width + yb_timepanel.x) <= numUpDown_Timepanel_Width.Maximum)
                {
                    yb_ctrl_timepanel.YB_W = (int)(panelsize.Width * g_yb_design_zoom_times);
                    yb_timepanel.w = panelsize.Width;

                    numUpDown_Timepanel_Width.ValueChanged -= numUpDown_Timepanel_Width_ValueChanged;
                    numUpDown_Timepanel_Width.Value = panelsize.Width;
                    numUpDown_Timepanel_Width.ValueChanged += numUpDown_Timepanel_Width_ValueChanged;
                }
                else if ((decimal)(panelsize.Width + yb_timepanel.x) > numUpDown_Timepanel_Width.Maximum)
                {
                    // Clamped width goes to panelsize, the model's w and the spin box, keeping all
                    // three equal.
                    panelsize.Width = (int)numUpDown_Timepanel_Width.Maximum - yb_timepanel.x;
                    yb_ctrl_timepanel.YB_W = (int)(panelsize.Width * g_yb_design_zoom_times);
                    yb_timepanel.w = panelsize.Width;

                    numUpDown_Timepanel_Width.ValueChanged -= numUpDown_Timepanel_Width_ValueChanged;
                    numUpDown_Timepanel_Width.Value = panelsize.Width;
                    numUpDown_Timepanel_Width.ValueChanged += numUpDown_Timepanel_Width_ValueChanged;
                }




                // firstadd 1 fits the height to the rendered size; firstadd 0 only rescales the
                // existing height; any other value leaves the height untouched.
                if (firstadd == 1)
                {
                    if ((decimal)(panelsize.Height + yb_timepanel.y) <= numUpDown_Timepanel_Height.Maximum)
                    {
                        yb_ctrl_timepanel.YB_H = (int)(panelsize.Height * g_yb_design_zoom_times);
                        yb_timepanel.h = panelsize.Height;

                        numUpDown_Timepanel_Height.ValueChanged -= numUpDown_Timepanel_Height_ValueChanged;
                        numUpDown_Timepanel_Height.Value = panelsize.Height;
                        numUpDown_Timepanel_Height.ValueChanged += numUpDown_Timepanel_Height_ValueChanged;
                    }
                    else if ((decimal)(panelsize.Height + yb_timepanel.y) > numUpDown_Timepanel_Height.Maximum)
                    {
                        panelsize.Height = (int)numUpDown_Timepanel_Height.Maximum - yb_timepanel.y;
                        yb_ctrl_timepanel.YB_H = (int)(panelsize.Height * g_yb_design_zoom_times);
                        yb_timepanel.h = panelsize.Height;

                        numUpDown_Timepanel_Height.ValueChanged -= numUpDown_Timepanel_Height_ValueChanged;
                        numUpDown_Timepanel_Height.Value = panelsize.Height;
                        numUpDown_Timepanel_Height.ValueChanged += numUpDown_Timepanel_Height_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // On later refreshes the saved model height is kept and only converted to
                    // screen pixels, so a zoom change is reflected. For example h 32 at zoom 1.5
                    // gives 48.
                    yb_ctrl_timepanel.YB_H = (int)(yb_timepanel.h * g_yb_design_zoom_times);
                }

                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                // Resampled copy at zoomed size; the original is disposed after the assignment.
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                yb_ctrl_timepanel.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_timepanel);
            }

            return timepanel_units;
        }

        /// <summary>
        /// Returns the position of an exact, case-sensitive match in the year/month/day formats.
        /// When the array is null or nothing matches, it returns 0, the same as a match on the
        /// first entry, so callers cannot tell the two cases apart. With several equal entries the
        /// first one wins because of the break.
        /// </summary>
        int YB_FmMain_Get_TimePanel_YMD_Format_Index(string yb_ymd_format)
        {
            int index = 0;

            if (g_yb_timepanel_ymd_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_ymd_format.Length; i++)
                {
                    if (g_yb_timepanel_ymd_format[i] == yb_ymd_format)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Same lookup over the hour/minute/second formats, with 0 as the fallback for null or no
        /// match.
        /// </summary>
        int YB_FmMain_Get_TimePanel_HMS_Format_Index(string yb_hms_format)
        {
            int index = 0;

            if (g_yb_timepanel_hms_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_hms_format.Length; i++)
                {
                    if (g_yb_timepanel_hms_format[i] == yb_hms_format)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Same lookup over the week formats, with 0 as the fallback for null or no match.
        /// </summary>
        int YB_FmMain_Get_TimePanel_Week_Format_Index(string yb_week_format)
        {
            int index = 0;

            if (g_yb_timepanel_week_format != null)
            {
                for (int i = 0; i < g_yb_timepanel_week_format.Length; i++)
                {
                    if (g_yb_timepanel_week_format[i] == yb_week_format)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// 根据传入的农历组件返回刷新后的时间组件面板
        /// </summary>
        /// <param name="yb_luarpanel">传入进来的农历参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        void YB_FmMain_Refresh_LuarPanel(ref YBProgram.YBLuarPanel yb_luarpanel, int firstadd)
        {
            // Unlike the time panel, the lunar preview takes the panel by ref and returns no size,
            // so the code below reads width and height straight from the panel's w and h after
            // rendering.
            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            // Passed by ref, so the preview call and the clamps below work on the caller's
            // variable and not on a local copy.
            Bitmap showbmp = ledprevew.YB_Preview_LuarPanel(ref yb_luarpanel, firstadd);

            // The control is found by the panel's csGuid; if it is missing or there is no bitmap,
            // nothing else happens.
            YBDesignCtrlLuarPanel yb_tmpctrl = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(yb_luarpanel.csGuid);
            if (yb_tmpctrl != null &&showbmp != null)
            {
                // Keeps x + w within the lunar width spin box's Maximum. Example: Maximum 192, x
                // 150, w 60 gives 210, which is over, so w becomes 42.
                if ((decimal)(yb_luarpanel.w + yb_luarpanel.x) <= numUpDown_Lunar_Width.Maximum)
                {
                    yb_tmpctrl.YB_W = (int)(yb_luarpanel.w * g_yb_design_zoom_times);

                    // Handler detached so the programmatic Value set does not run
                    // numUpDown_Lunar_Width_ValueChanged.
                    numUpDown_Lunar_Width.ValueChanged -= numUpDown_Lunar_Width_ValueChanged;
                    numUpDown_Lunar_Width.Value = yb_luarpanel.w;
                    numUpDown_Lunar_Width.ValueChanged += numUpDown_Lunar_Width_ValueChanged;
                }
                else if((decimal)(yb_luarpanel.w + yb_luarpanel.x) > numUpDown_Lunar_Width.Maximum)
                {
                    // The clamp is written into the panel itself, which by ref reaches the caller.
                    yb_luarpanel.w = (int)numUpDown_Lunar_Width.Maximum - yb_luarpanel.x;
                    yb_tmpctrl.YB_W = (int)(yb_luarpanel.w * g_yb_design_zoom_times);

                    numUpDown_Lunar_Width.ValueChanged -= numUpDown_Lunar_Width_ValueChanged;
                    numUpDown_Lunar_Width.Value = yb_luarpanel.w;
                    numUpDown_Lunar_Width.ValueChanged += numUpDown_Lunar_Width_ValueChanged;
                }



                // As with the time panel, height is fitted only on first add.
                if (firstadd == 1)
                {
                    if ((decimal)(yb_luarpanel.h + yb_luarpanel.y) <= numUpDown_Lunar_Height.Maximum)
                    {
                        yb_tmpctrl.YB_H = (int)(yb_luarpanel.h * g_yb_design_zoom_times);

                        numUpDown_Lunar_Height.ValueChanged -= numUpDown_Lunar_Height_ValueChanged;
                        numUpDown_Lunar_Height.Value = yb_luarpanel.h;
                        numUpDown_Lunar_Height.ValueChanged += numUpDown_Lunar_Height_ValueChanged;
                    }
                    else if ((decimal)(yb_luarpanel.h + yb_luarpanel.y) > numUpDown_Lunar_Height.Maximum)
                    {
                        // Cuts h so that y + h equals the height Maximum.
                        yb_luarpanel.h = (int)numUpDown_Lunar_Height.Maximum - yb_luarpanel.y;
                        yb_tmpctrl.YB_H = (int)(yb_luarpanel.h * g_yb_design_zoom_times);

                        numUpDown_Lunar_Height.ValueChanged -= numUpDown_Lunar_Height_ValueChanged;
                        numUpDown_Lunar_Height.Value = yb_luarpanel.h;
                        numUpDown_Lunar_Height.ValueChanged += numUpDown_Lunar_Height_ValueChanged;
                    }
                }

                // The background size comes from the bitmap, while the control size comes from w
                // and h above.
                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                // The zoomed copy becomes the background; the unscaled source is disposed right
                // after.
                yb_tmpctrl.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_tmpctrl);
            }
        }

        /// <summary>
        /// 根据传入的农历组件返回刷新后的时间组件面板
        /// </summary>
        /// <param name="yb_luarpanel">传入进来的农历参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        void YB_FmMain_Refresh_LuarPanel(ref YBProgram.YBLuarPanel yb_luarpanel, int firstadd, YBDesignCtrlLuarPanel yb_ctrl_luarpanel)
        {
            // Overload for a caller that already holds the lunar design control; it adds an
            // explicit firstadd == 0 branch.
            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            Bitmap showbmp = ledprevew.YB_Preview_LuarPanel(ref yb_luarpanel, firstadd);

            // Both the control and the rendered bitmap must be non-null for any UI change.
            if (yb_ctrl_luarpanel != null && showbmp != null)
            {
                if ((decimal)(yb_luarpanel.w + yb_luarpanel.x) <= numUpDown_Lunar_Width.Maximum)
                {
                    yb_ctrl_luarpanel.YB_W = (int)(yb_luarpanel.w * g_yb_design_zoom_times);

                    numUpDown_Lunar_Width.ValueChanged -= numUpDown_Lunar_Width_ValueChanged;
                    numUpDown_Lunar_Width.Value = yb_luarpanel.w;
                    numUpDown_Lunar_Width.ValueChanged += numUpDown_Lunar_Width_ValueChanged;
                }
                else if ((decimal)(yb_luarpanel.w + yb_luarpanel.x) > numUpDown_Lunar_Width.Maximum)
                {
                    // Width clamp written to the panel, then mirrored to the control and the spin
                    // box.
                    yb_luarpanel.w = (int)numUpDown_Lunar_Width.Maximum - yb_luarpanel.x;
                    yb_ctrl_luarpanel.YB_W = (int)(yb_luarpanel.w * g_yb_design_zoom_times);

                    numUpDown_Lunar_Width.ValueChanged -= numUpDown_Lunar_Width_ValueChanged;
                    numUpDown_Lunar_Width.Value = yb_luarpanel.w;
                    numUpDown_Lunar_Width.ValueChanged += numUpDown_Lunar_Width_ValueChanged;
                }



                // firstadd 1 fits height to the Maximum, 0 rescales the stored height, and other
                // values leave it alone.
                if (firstadd == 1)
                {
                    if ((decimal)(yb_luarpanel.h + yb_luarpanel.y) <= numUpDown_Lunar_Height.Maximum)
                    {
                        yb_ctrl_luarpanel.YB_H = (int)(yb_luarpanel.h * g_yb_design_zoom_times);

                        numUpDown_Lunar_Height.ValueChanged -= numUpDown_Lunar_Height_ValueChanged;
                        numUpDown_Lunar_Height.Value = yb_luarpanel.h;
                        numUpDown_Lunar_Height.ValueChanged += numUpDown_Lunar_Height_ValueChanged;
                    }
                    else if ((decimal)(yb_luarpanel.h + yb_luarpanel.y) > numUpDown_Lunar_Height.Maximum)
                    {
                        // Height clamp, as in the width case: y + h is brought down to the spin
                        // box Maximum.
                        yb_luarpanel.h = (int)numUpDown_Lunar_Height.Maximum - yb_luarpanel.y;
                        yb_ctrl_luarpanel.YB_H = (int)(yb_luarpanel.h * g_yb_design_zoom_times);

                        numUpDown_Lunar_Height.ValueChanged -= numUpDown_Lunar_Height_ValueChanged;
                        numUpDown_Lunar_Height.Value = yb_luarpanel.h;
                        numUpDown_Lunar_Height.ValueChanged += numUpDown_Lunar_Height_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // Converts the existing model height to screen pixels so that the control
                    // follows the current zoom.
                    yb_ctrl_luarpanel.YB_H = (int)(yb_luarpanel.h * g_yb_design_zoom_times);
                }

                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                // Resampled, independent copy at zoomed size; safe to dispose showbmp afterwards.
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                yb_ctrl_luarpanel.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_luarpanel);
            }
        }

        /// <summary>
        /// 根据传入的温度组件返回刷新后的温度组件面板
        /// </summary>
        /// <param name="yb_sensorpanel">传入进来的参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        void YB_FmMain_Refresh_TemperaturePanel(ref YBProgram.YBSensorPanel yb_sensorpanel, int firstadd)
        {
            // The temperature panel uses the sensor-panel preview and the temperature spin boxes;
            // otherwise the steps mirror the lunar refresh.
            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            // The panel is passed by ref, so changes by the preview and by the clamps below reach
            // the caller's variable.
            Bitmap showbmp = ledprevew.YB_Preview_SensorPanel(ref yb_sensorpanel, firstadd);

            // Looks up the sensor design control by csGuid; no match or no bitmap means no UI
            // change.
            YBDesignCtrlSensorPanel yb_tmpctrl = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel.csGuid);
            if (yb_tmpctrl != null && showbmp != null)
            {
                // Keeps x + w within numUpDown_temperature_w's Maximum, cutting w if needed. For
                // example Maximum 100, x 70, w 40 gives w 30.
                if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) <= numUpDown_temperature_w.Maximum)
                {
                    yb_tmpctrl.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    // Detaching avoids running numUpDown_temperature_w_ValueChanged for this
                    // code-driven change.
                    numUpDown_temperature_w.ValueChanged -= numUpDown_temperature_w_ValueChanged;
                    numUpDown_temperature_w.Value = yb_sensorpanel.w;
                    numUpDown_temperature_w.ValueChanged += numUpDown_temperature_w_ValueChanged;
                }
                else if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) > numUpDown_temperature_w.Maximum)
                {
                    yb_sensorpanel.w = (int)numUpDown_temperature_w.Maximum - yb_sensorpanel.x;
                    yb_tmpctrl.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    numUpDown_temperature_w.ValueChanged -= numUpDown_temperature_w_ValueChanged;
                    numUpDown_temperature_w.Value = yb_sensorpanel.w;
                    numUpDown_temperature_w.ValueChanged += numUpDown_temperature_w_ValueChanged;
                }



                // Height is fitted only when firstadd is 1.
                if (firstadd == 1)
                {
                    if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) <= numUpDown_temperature_h.Maximum)
                    {
                        yb_tmpctrl.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_temperature_h.ValueChanged -= numUpDown_temperature_h_ValueChanged;
                        numUpDown_temperature_h.Value = yb_sensorpanel.h;
                        numUpDown_temperature_h.ValueChanged += numUpDown_temperature_h_ValueChanged;
                    }
                    else if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) > numUpDown_temperature_h.Maximum)
                    {
                        // Cuts h so that y + h equals the temperature height Maximum.
                        yb_sensorpanel.h = (int)numUpDown_temperature_h.Maximum - yb_sensorpanel.y;
                        yb_tmpctrl.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_temperature_h.ValueChanged -= numUpDown_temperature_h_ValueChanged;
                        numUpDown_temperature_h.Value = yb_sensorpanel.h;
                        numUpDown_temperature_h.ValueChanged += numUpDown_temperature_h_ValueChanged;
                    }
                }

                // Zoomed background size is taken from the rendered bitmap.
                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                // Assigns the zoomed copy, then releases the unscaled preview.
                yb_tmpctrl.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_tmpctrl);
            }
        }

        /// <summary>
        /// 根据传入的温度组件返回刷新后的温度组件面板
        /// </summary>
        /// <param name="yb_sensorpanel">传入进来的参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        void YB_FmMain_Refresh_TemperaturePanel(ref YBProgram.YBSensorPanel yb_sensorpanel, int firstadd, YBDesignCtrlSensorPanel yb_ctrl_sensorpanel)
        {
            // Temperature overload with the design control passed in, adding the firstadd == 0
            // height rescale.
            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            Bitmap showbmp = ledprevew.YB_Preview_SensorPanel(ref yb_sensorpanel, firstadd);

            // No control or no rendered bitmap leaves the UI unchanged.
            if (yb_ctrl_sensorpanel != null && showbmp != null)
            {
                if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) <= numUpDown_temperature_w.Maximum)
                {
                    yb_ctrl_sensorpanel.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    numUpDown_temperature_w.ValueChanged -= numUpDown_temperature_w_ValueChanged;
                    numUpDown_temperature_w.Value = yb_sensorpanel.w;
                    numUpDown_temperature_w.ValueChanged += numUpDown_temperature_w_ValueChanged;
                }
                else if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) > numUpDown_temperature_w.Maximum)
                {
                    // Width clamp: w becomes Maximum - x and is mirrored to the control and the
                    // spin box.
                    yb_sensorpanel.w = (int)numUpDown_temperature_w.Maximum - yb_sensorpanel.x;
                    yb_ctrl_sensorpanel.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    numUpDown_temperature_w.ValueChanged -= numUpDown_temperature_w_ValueChanged;
                    numUpDown_temperature_w.Value = yb_sensorpanel.w;
                    numUpDown_temperature_w.ValueChanged += numUpDown_temperature_w_ValueChanged;
                }



                // firstadd 1 fits height, 0 rescales the stored height, and other values leave it
                // untouched.
                if (firstadd == 1)
                {
                    if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) <= numUpDown_temperature_h.Maximum)
                    {
                        yb_ctrl_sensorpanel.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_temperature_h.ValueChanged -= numUpDown_temperature_h_ValueChanged;
                        numUpDown_temperature_h.Value = yb_sensorpanel.h;
                        numUpDown_temperature_h.ValueChanged += numUpDown_temperature_h_ValueChanged;
                    }
                    else if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) > numUpDown_temperature_h.Maximum)
                    {
                        // Height clamp to the temperature height Maximum minus y.
                        yb_sensorpanel.h = (int)numUpDown_temperature_h.Maximum - yb_sensorpanel.y;
                        yb_ctrl_sensorpanel.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_temperature_h.ValueChanged -= numUpDown_temperature_h_ValueChanged;
                        numUpDown_temperature_h.Value = yb_sensorpanel.h;
                        numUpDown_temperature_h.ValueChanged += numUpDown_temperature_h_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // Keeps the control's height in step with the model and the current zoom.
                    yb_ctrl_sensorpanel.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);
                }

                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                // Resampled copy; the source bitmap is disposed after assignment.
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                yb_ctrl_sensorpanel.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_sensorpanel);
            }
        }


        /// <summary>
        /// 根据传入的湿度组件返回刷新后的湿度组件面板
        /// </summary>
        /// <param name="yb_sensorpanel">传入进来的参数</param>
        /// <param name="firstadd">首次添加时间的时候, 将根据面板的大小设定控件的大小; 其他情况下, 在修改时间参数内容的时候, 直接重新绘制显示控件中的图片</param>
        void YB_FmMain_Refresh_HumidityPanel(ref YBProgram.YBSensorPanel yb_sensorpanel, int firstadd)
        {
            // Humidity uses the same sensor-panel preview as temperature but fits against the
            // humidity spin boxes and detaches their handlers. Only the csGuid lookup form appears
            // here, with no firstadd == 0 branch.
            YBLedPreivewMethod ledprevew = new YBLedPreivewMethod();
            Bitmap showbmp = ledprevew.YB_Preview_SensorPanel(ref yb_sensorpanel, firstadd);

            // Sensor control looked up by csGuid; a missing control or bitmap skips the update.
            YBDesignCtrlSensorPanel yb_tmpctrl = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel.csGuid);
            if (yb_tmpctrl != null && showbmp != null)
            {
                // Keeps x + w within numUpDown_humidity_w's Maximum; for example Maximum 64, x 40,
                // w 30 gives w 24.
                if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) <= numUpDown_humidity_w.Maximum)
                {
                    yb_tmpctrl.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    // Handler detached so setting Value does not run
                    // numUpDown_humidity_w_ValueChanged.
                    numUpDown_humidity_w.ValueChanged -= numUpDown_humidity_w_ValueChanged;
                    numUpDown_humidity_w.Value = yb_sensorpanel.w;
                    numUpDown_humidity_w.ValueChanged += numUpDown_humidity_w_ValueChanged;
                }
                else if ((decimal)(yb_sensorpanel.w + yb_sensorpanel.x) > numUpDown_humidity_w.Maximum)
                {
                    yb_sensorpanel.w = (int)numUpDown_humidity_w.Maximum - yb_sensorpanel.x;
                    yb_tmpctrl.YB_W = (int)(yb_sensorpanel.w * g_yb_design_zoom_times);

                    numUpDown_humidity_w.ValueChanged -= numUpDown_humidity_w_ValueChanged;
                    numUpDown_humidity_w.Value = yb_sensorpanel.w;
                    numUpDown_humidity_w.ValueChanged += numUpDown_humidity_w_ValueChanged;
                }



                // Height is fitted only on first add; otherwise the control's height is left as it
                // was.
                if (firstadd == 1)
                {
                    if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) <= numUpDown_humidity_h.Maximum)
                    {
                        yb_tmpctrl.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_humidity_h.ValueChanged -= numUpDown_humidity_h_ValueChanged;
                        numUpDown_humidity_h.Value = yb_sensorpanel.h;
                        numUpDown_humidity_h.ValueChanged += numUpDown_humidity_h_ValueChanged;
                    }
                    else if ((decimal)(yb_sensorpanel.h + yb_sensorpanel.y) > numUpDown_humidity_h.Maximum)
                    {
                        // Cuts h so that y + h equals the humidity height Maximum.
                        yb_sensorpanel.h = (int)numUpDown_humidity_h.Maximum - yb_sensorpanel.y;
                        yb_tmpctrl.YB_H = (int)(yb_sensorpanel.h * g_yb_design_zoom_times);

                        numUpDown_humidity_h.ValueChanged -= numUpDown_humidity_h_ValueChanged;
                        numUpDown_humidity_h.Value = yb_sensorpanel.h;
                        numUpDown_humidity_h.ValueChanged += numUpDown_humidity_h_ValueChanged;
                    }
                }

                // The zoomed size comes from the rendered bitmap, not from the clamped w and h.
                int ctrl_w = (int)(showbmp.Width * g_yb_design_zoom_times);
                int ctrl_h = (int)(showbmp.Height * g_yb_design_zoom_times);
                Bitmap dstbmp = new Bitmap(showbmp, new Size(ctrl_w, ctrl_h));

                // Assigns the zoomed copy, disposes the unscaled preview, then focuses the
                // control.
                yb_tmpctrl.BackgroundImage = dstbmp;
                showbmp.Dispose();
                showbmp = null;

                g_YB_Design_Move_Control.DesignSetControlFocus(yb_tmpctrl);
            }
        }
    }
}
