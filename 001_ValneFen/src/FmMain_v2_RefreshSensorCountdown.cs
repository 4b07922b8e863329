/*
 * Redraws the design-surface controls for humidity, noise, light and countdown panels from preview
 * bitmaps, scaling them by the design zoom factor. Each refresh clamps the panel model's width,
 * and sometimes its height, so that position plus size stays within the matching up-down control's
 * Maximum. The resulting sizes are written back to those up-downs with their ValueChanged handlers
 * detached, so the writes do not re-enter the form's edit handlers. Other members set the scene
 * background image, count and search program tree nodes, and probe the text folder for unused
 * .grd, .txf and .txs file names. The .txf name is used when a toolbar button renders a text
 * picture and adds it to the picture file list.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        #region 刷新湿度传感器面板
        /// <summary>
        /// Renders the panel through YB_Preview_SensorPanel, then fits the given control to it;
        /// nothing changes when the control is null or no image comes back. The model is passed by
        /// ref, so a clamped w or h is written back to the caller's panel. The width is clamped and
        /// synced on every refresh, while firstadd selects the height handling: 1 clamps and syncs
        /// the height box, 0 only resizes the control, and any other value leaves the control
        /// height as it is.
        /// </summary>
        private void YB_FmMain_Refresh_HumidityPanel(ref ValneFen.YBProgram.YBSensorPanel yb_sensorpanel, int firstadd, YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_ctrl_humiditypanel)
        {
            // A new preview helper is created per refresh; the bitmap it returns is owned here and
            // disposed once its scaled copy exists.
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_SensorPanel(
                                                                ref yb_sensorpanel, firstadd);

            if ((yb_ctrl_humiditypanel != null) && (img != null))
            {
                // Clamp rule: x plus w may not exceed the width box Maximum. Example: with Maximum
                // 256, x 200 and w 80 the sum is 280, so w becomes 56, and at a zoom factor of 1.5
                // the control width becomes 84. The comparisons cast to decimal because Maximum is
                // decimal, and the two branches are complementary, so exactly one of them runs.
                if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) <= numUpDown_humidity_w.Maximum)
                {
                    // The cast to int truncates the scaled size, so w 33 at zoom 1.5 gives 49, not
                    // 49.5.
                    yb_ctrl_humiditypanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    // Detaching the handler before setting Value stops this programmatic change
                    // from running numUpDown_humidity_w_ValueChanged. Reattaching it right after
                    // means user edits still reach it. Setting Value above Maximum would throw,
                    // and the clamp keeps the value at or below Maximum for a non-negative x.
                    numUpDown_humidity_w.ValueChanged -= this.numUpDown_humidity_w_ValueChanged;
                    numUpDown_humidity_w.Value = yb_sensorpanel.w;
                    numUpDown_humidity_w.ValueChanged += this.numUpDown_humidity_w_ValueChanged;
                }
                else if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) > numUpDown_humidity_w.Maximum)
                {
                    // Shrinks the model width to the room left after x; because the panel came in
                    // by ref, the caller sees the new width.
                    yb_sensorpanel.w = ((int)(this.numUpDown_humidity_w.Maximum - yb_sensorpanel.x));
                    yb_ctrl_humiditypanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_humidity_w.ValueChanged -= this.numUpDown_humidity_w_ValueChanged;
                    this.numUpDown_humidity_w.Value = yb_sensorpanel.w;
                    numUpDown_humidity_w.ValueChanged += this.numUpDown_humidity_w_ValueChanged;
                }

                // Height is clamped and synced only on this path. It uses the same rule as width,
                // with y and the height box Maximum: Maximum 64, y 40 and h 32 give h 24.
                if (firstadd == 1)
                {
                    if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) <= numUpDown_humidity_h.Maximum)
                    {
                        yb_ctrl_humiditypanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_humidity_h.ValueChanged -= this.numUpDown_humidity_h_ValueChanged;
                        numUpDown_humidity_h.Value = yb_sensorpanel.h;
                        numUpDown_humidity_h.ValueChanged += this.numUpDown_humidity_h_ValueChanged;
                    }
                    else if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) > numUpDown_humidity_h.Maximum)
                    {
                        yb_sensorpanel.h = ((int)(this.numUpDown_humidity_h.Maximum - yb_sensorpanel.y));
                        yb_ctrl_humiditypanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_humidity_h.ValueChanged -= this.numUpDown_humidity_h_ValueChanged;
                        numUpDown_humidity_h.Value = yb_sensorpanel.h;
                        numUpDown_humidity_h.ValueChanged += this.numUpDown_humidity_h_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // Only the control height follows the model here; the height box and the model
                    // are left unchanged even if y plus h exceeds its Maximum.
                    yb_ctrl_humiditypanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);
                }

                // The background bitmap is sized from the rendered preview's own width and height
                // times the zoom, independently of the control size set above.
                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                // new Bitmap(img, size) draws a resized copy, so img can be disposed afterwards
                // while the control keeps the copy.
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));
                yb_ctrl_humiditypanel.BackgroundImage = Newbmp;

                img.Dispose();
                img = null;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_humiditypanel);//设置获得焦点
            }
        }
        #endregion

        #region 刷新噪音传感器面板
        /// <summary>
        /// Variant without a control argument: it looks the design control up by the panel's
        /// csGuid. It then runs the same width and height fitting as the three-argument overload,
        /// except that it has no branch for firstadd 0. With any firstadd other than 1, the control
        /// height is not touched.
        /// </summary>
        private void YB_FmMain_Refresh_NoisePanel(ref ValneFen.YBProgram.YBSensorPanel yb_sensorpanel, int firstadd)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_SensorPanel(
                                                                ref yb_sensorpanel, firstadd);
            // If no control carries this csGuid, the result is null and the whole refresh is
            // skipped, leaving the model's w and h unclamped.
            YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_ctrl_noisepanel =
                     YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel.csGuid);

            if ((yb_ctrl_noisepanel != null) && (img != null))
            {
                // Same clamp as the humidity panel, against the noise width box: x 10, w 300 and
                // Maximum 256 make w 246.
                if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) <= numUpDown_NoisePanel_W.Maximum)
                {
                    yb_ctrl_noisepanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    // Handler detached so this synchronising write does not run
                    // numUpDown_NoisePanel_W_ValueChanged.
                    numUpDown_NoisePanel_W.ValueChanged -= this.numUpDown_NoisePanel_W_ValueChanged;
                    numUpDown_NoisePanel_W.Value = yb_sensorpanel.w;
                    numUpDown_NoisePanel_W.ValueChanged += this.numUpDown_NoisePanel_W_ValueChanged;
                }
                else if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) > numUpDown_NoisePanel_W.Maximum)
                {
                    yb_sensorpanel.w = ((int)(this.numUpDown_NoisePanel_W.Maximum - yb_sensorpanel.x));
                    yb_ctrl_noisepanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_NoisePanel_W.ValueChanged -= this.numUpDown_NoisePanel_W_ValueChanged;
                    this.numUpDown_NoisePanel_W.Value = yb_sensorpanel.w;
                    numUpDown_NoisePanel_W.ValueChanged += this.numUpDown_NoisePanel_W_ValueChanged;
                }

                // Height is clamped and pushed to the control and the height box only when
                // firstadd is 1.
                if (firstadd == 1)
                {
                    if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) <= numUpDown_NoisePanel_H.Maximum)
                    {
                        yb_ctrl_noisepanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_NoisePanel_H.ValueChanged -= this.numUpDown_NoisePanel_H_ValueChanged;
                        numUpDown_NoisePanel_H.Value = yb_sensorpanel.h;
                        numUpDown_NoisePanel_H.ValueChanged += this.numUpDown_NoisePanel_H_ValueChanged;
                    }
                    else if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) > numUpDown_NoisePanel_H.Maximum)
                    {
                        yb_sensorpanel.h = ((int)(this.numUpDown_NoisePanel_H.Maximum - yb_sensorpanel.y));
                        yb_ctrl_noisepanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_NoisePanel_H.ValueChanged -= this.numUpDown_NoisePanel_H_ValueChanged;
                        numUpDown_NoisePanel_H.Value = yb_sensorpanel.h;
                        numUpDown_NoisePanel_H.ValueChanged += this.numUpDown_NoisePanel_H_ValueChanged;
                    }
                }

                // Background scaled from the preview bitmap's own size by the zoom factor.
                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));
                yb_ctrl_noisepanel.BackgroundImage = Newbmp;

                // img is released only after the scaled copy exists and has been assigned; the
                // control keeps Newbmp.
                img.Dispose();
                img = null;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_noisepanel);//设置获得焦点
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but the caller supplies the control, so no csGuid
        /// lookup happens. This one also sets the control height from h when firstadd is 0.
        /// </summary>
        private void YB_FmMain_Refresh_NoisePanel(ref ValneFen.YBProgram.YBSensorPanel yb_sensorpanel, int firstadd, YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_ctrl_noisepanel)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_SensorPanel(
                                                                ref yb_sensorpanel, firstadd);

            if ((yb_ctrl_noisepanel != null) && (img != null))
            {
                if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) <= numUpDown_NoisePanel_W.Maximum)
                {
                    yb_ctrl_noisepanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_NoisePanel_W.ValueChanged -= this.numUpDown_NoisePanel_W_ValueChanged;
                    numUpDown_NoisePanel_W.Value = yb_sensorpanel.w;
                    numUpDown_NoisePanel_W.ValueChanged += this.numUpDown_NoisePanel_W_ValueChanged;
                }
                else if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) > numUpDown_NoisePanel_W.Maximum)
                {
                    // Model width is written back through ref after clamping, so later saves of
                    // the panel use the reduced value.
                    yb_sensorpanel.w = ((int)(this.numUpDown_NoisePanel_W.Maximum - yb_sensorpanel.x));
                    yb_ctrl_noisepanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_NoisePanel_W.ValueChanged -= this.numUpDown_NoisePanel_W_ValueChanged;
                    this.numUpDown_NoisePanel_W.Value = yb_sensorpanel.w;
                    numUpDown_NoisePanel_W.ValueChanged += this.numUpDown_NoisePanel_W_ValueChanged;
                }

                if (firstadd == 1)
                {
                    if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) <= numUpDown_NoisePanel_H.Maximum)
                    {
                        yb_ctrl_noisepanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_NoisePanel_H.ValueChanged -= this.numUpDown_NoisePanel_H_ValueChanged;
                        numUpDown_NoisePanel_H.Value = yb_sensorpanel.h;
                        numUpDown_NoisePanel_H.ValueChanged += this.numUpDown_NoisePanel_H_ValueChanged;
                    }
                    else if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) > numUpDown_NoisePanel_H.Maximum)
                    {
                        yb_sensorpanel.h = ((int)(this.numUpDown_NoisePanel_H.Maximum - yb_sensorpanel.y));
                        yb_ctrl_noisepanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_NoisePanel_H.ValueChanged -= this.numUpDown_NoisePanel_H_ValueChanged;
                        numUpDown_NoisePanel_H.Value = yb_sensorpanel.h;
                        numUpDown_NoisePanel_H.ValueChanged += this.numUpDown_NoisePanel_H_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // With firstadd 0, the height is taken as is, without clamping or updating the
                    // height box.
                    yb_ctrl_noisepanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);
                }

                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));
                yb_ctrl_noisepanel.BackgroundImage = Newbmp;

                img.Dispose();
                img = null;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_noisepanel);//设置获得焦点
            }
        }

        #endregion

        #region 刷新光感传感器面板
        /// <summary>
        /// Light panel counterpart of the two-argument noise refresh. The control is found by
        /// csGuid, and the width is always clamped against numUpDown_LigthPanel_W. The height is
        /// clamped and synced only when firstadd is 1, and it is left unchanged for other values.
        /// </summary>
        private void YB_FmMain_Refresh_LightPanel(ref ValneFen.YBProgram.YBSensorPanel yb_sensorpanel, int firstadd)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_SensorPanel(
                                                                ref yb_sensorpanel, firstadd);
            YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_ctrl_lightpanel =
                     YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(yb_sensorpanel.csGuid);

            // A null control or a null preview leaves both the control and the model untouched.
            if ((yb_ctrl_lightpanel != null)&&(img != null))
            {
                if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) <= numUpDown_LigthPanel_W.Maximum)
                {
                    yb_ctrl_lightpanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_LigthPanel_W.ValueChanged -= this.numUpDown_LigthPanel_W_ValueChanged;
                    numUpDown_LigthPanel_W.Value = yb_sensorpanel.w;
                    numUpDown_LigthPanel_W.ValueChanged += this.numUpDown_LigthPanel_W_ValueChanged;
                }
                else if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) > numUpDown_LigthPanel_W.Maximum)
                {
                    // Example: Maximum 128, x 100 and w 40 give a sum of 140, so w becomes 28.
                    yb_sensorpanel.w = ((int)(this.numUpDown_LigthPanel_W.Maximum - yb_sensorpanel.x));
                    yb_ctrl_lightpanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_LigthPanel_W.ValueChanged -= this.numUpDown_LigthPanel_W_ValueChanged;
                    this.numUpDown_LigthPanel_W.Value = yb_sensorpanel.w;
                    numUpDown_LigthPanel_W.ValueChanged += this.numUpDown_LigthPanel_W_ValueChanged;
                }

                if (firstadd == 1)
                {
                    if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) <= numUpDown_LigthPanel_H.Maximum)
                    {
                        yb_ctrl_lightpanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_LigthPanel_H.ValueChanged -= this.numUpDown_LigthPanel_H_ValueChanged;
                        numUpDown_LigthPanel_H.Value = yb_sensorpanel.h;
                        numUpDown_LigthPanel_H.ValueChanged += this.numUpDown_LigthPanel_H_ValueChanged;
                    }
                    else if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) > numUpDown_LigthPanel_H.Maximum)
                    {
                        // Same rule on the vertical axis, using y and the height box Maximum.
                        yb_sensorpanel.h = ((int)(this.numUpDown_LigthPanel_H.Maximum - yb_sensorpanel.y));
                        yb_ctrl_lightpanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_LigthPanel_H.ValueChanged -= this.numUpDown_LigthPanel_H_ValueChanged;
                        numUpDown_LigthPanel_H.Value = yb_sensorpanel.h;
                        numUpDown_LigthPanel_H.ValueChanged += this.numUpDown_LigthPanel_H_ValueChanged;
                    }
                }

                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));
                yb_ctrl_lightpanel.BackgroundImage = Newbmp;

                img.Dispose();
                img = null;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_lightpanel);//设置获得焦点
            }
        }

        /// <summary>
        /// Caller-supplied-control variant of the light refresh. Like the humidity and
        /// three-argument noise versions, it handles firstadd 0 by copying h into the control
        /// height unclamped.
        /// </summary>
        private void YB_FmMain_Refresh_LightPanel(ref ValneFen.YBProgram.YBSensorPanel yb_sensorpanel, int firstadd, YBUIDesignControl_v2.YBDesignCtrlSensorPanel yb_ctrl_lightpanel)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_SensorPanel(
                                                                ref yb_sensorpanel, firstadd);

            if ((yb_ctrl_lightpanel != null)&&(img != null))
            {
                if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) <= numUpDown_LigthPanel_W.Maximum)
                {
                    yb_ctrl_lightpanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_LigthPanel_W.ValueChanged -= this.numUpDown_LigthPanel_W_ValueChanged;
                    numUpDown_LigthPanel_W.Value = yb_sensorpanel.w;
                    numUpDown_LigthPanel_W.ValueChanged += this.numUpDown_LigthPanel_W_ValueChanged;
                }
                else if (((decimal)(yb_sensorpanel.w + yb_sensorpanel.x)) > numUpDown_LigthPanel_W.Maximum)
                {
                    yb_sensorpanel.w = ((int)(this.numUpDown_LigthPanel_W.Maximum - yb_sensorpanel.x));
                    yb_ctrl_lightpanel.YB_W = (int)(yb_sensorpanel.w * this.g_yb_design_zoom_times);

                    numUpDown_LigthPanel_W.ValueChanged -= this.numUpDown_LigthPanel_W_ValueChanged;
                    this.numUpDown_LigthPanel_W.Value = yb_sensorpanel.w;
                    numUpDown_LigthPanel_W.ValueChanged += this.numUpDown_LigthPanel_W_ValueChanged;
                }

                if (firstadd == 1)
                {
                    if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) <= numUpDown_LigthPanel_H.Maximum)
                    {
                        yb_ctrl_lightpanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_LigthPanel_H.ValueChanged -= this.numUpDown_LigthPanel_H_ValueChanged;
                        numUpDown_LigthPanel_H.Value = yb_sensorpanel.h;
                        numUpDown_LigthPanel_H.ValueChanged += this.numUpDown_LigthPanel_H_ValueChanged;
                    }
                    else if (((decimal)(yb_sensorpanel.h + yb_sensorpanel.y)) > numUpDown_LigthPanel_H.Maximum)
                    {
                        yb_sensorpanel.h = ((int)(this.numUpDown_LigthPanel_H.Maximum - yb_sensorpanel.y));
                        yb_ctrl_lightpanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);

                        numUpDown_LigthPanel_H.ValueChanged -= this.numUpDown_LigthPanel_H_ValueChanged;
                        numUpDown_LigthPanel_H.Value = yb_sensorpanel.h;
                        numUpDown_LigthPanel_H.ValueChanged += this.numUpDown_LigthPanel_H_ValueChanged;
                    }
                }
                else if (firstadd == 0)
                {
                    // Height copied from the model without the Maximum check used for firstadd 1.
                    yb_ctrl_lightpanel.YB_H = (int)(yb_sensorpanel.h * this.g_yb_design_zoom_times);
                }

                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));
                yb_ctrl_lightpanel.BackgroundImage = Newbmp;

                // Disposing the source after building Newbmp frees the preview bitmap; the
                // control's background keeps the resized copy.
                img.Dispose();
                img = null;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_lightpanel);//设置获得焦点
            }
        }
        #endregion


        #region 设置舞台背景图片
        /// <summary>
        /// A null or empty path clears the current design form's background. An existing file is
        /// loaded, redrawn at exactly w by h and stretched over the form. A path that does not
        /// exist leaves the current background unchanged.
        /// </summary>
        private void YB_FmMain_Set_Scene_BackGroundImage(string yb_pic_path, int w, int h)
        {
            if ((yb_pic_path == "") || (yb_pic_path == null))
            {
                this.g_YB_Current_DesignForm.BackgroundImage = null;
                return;
            }

            if (File.Exists(yb_pic_path))
            {
                // new Bitmap(image, w, h) resizes the loaded image to w by h pixels; w and h must
                // be positive or the constructor throws.
                Bitmap img = new Bitmap(Image.FromFile(yb_pic_path), w, h);
                // Stretch layout makes the w by h bitmap fill the form regardless of the form's
                // own size.
                this.g_YB_Current_DesignForm.BackgroundImageLayout = ImageLayout.Stretch;
                this.g_YB_Current_DesignForm.BackgroundImage = img;
            }
        }
        #endregion


        #region 刷新倒计时面板函数
        /// <summary>
        /// Finds the countdown design control by csGuid and forwards to the overload below, passing
        /// firstadd as refresh_style; a null lookup result makes that overload do nothing.
        /// </summary>
        private void YB_FmMain_Refresh_CountDownPanel(ref ValneFen.YBProgram.YBCountDownPanel yb_countdownpanel, int firstadd)
        {
            YBUIDesignControl_v2.YBDesignCountDownPanel yb_ctrl_countdownpanel =
                   YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdownpanel.csGuid);

            YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, yb_ctrl_countdownpanel, firstadd);
        }

        /// <summary>
        /// Renders the countdown preview, clamps the model size to the width and height box maxima,
        /// and resizes the control. It then writes both sizes back to the boxes and sets the scaled
        /// preview as background. Unlike the sensor refreshes, the control height is always set
        /// from h, whatever refresh_style is.
        /// </summary>
        private void YB_FmMain_Refresh_CountDownPanel(ref ValneFen.YBProgram.YBCountDownPanel yb_countdownpanel,
                        YBUIDesignControl_v2.YBDesignCountDownPanel yb_ctrl_countdownpanel, int refresh_style)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            // refresh_style is passed to the preview renderer as well as used for the height clamp
            // below.
            System.Drawing.Bitmap img = yb_preview_style.YB_Preview_CountDownPanel(ref yb_countdownpanel, refresh_style);

            if ((yb_ctrl_countdownpanel != null) && (img != null))
            {
                // The width clamp applies on every refresh, but the height clamp only when
                // refresh_style is 1. Example: with Maximum 128, x 100 and w 64, w becomes 28 and the
                // control width becomes 28 times the zoom factor.
                if ((yb_countdownpanel.w + yb_countdownpanel.x) > (int)this.numUpDown_Countdown_Width.Maximum)
                {
                    yb_countdownpanel.w = (int)(this.numUpDown_Countdown_Width.Maximum - yb_countdownpanel.x);
                }

                yb_ctrl_countdownpanel.YB_W = (int)(yb_countdownpanel.w * this.g_yb_design_zoom_times);

                // Example: Maximum 64, y 50 and h 20 with refresh_style 1 give h 14. With
                // refresh_style 0, h stays 20 and the control height is computed from 20.
                if ((refresh_style == 1) && (yb_countdownpanel.h + yb_countdownpanel.y) > (int)this.numUpDown_Countdown_Height.Maximum)
                {
                    yb_countdownpanel.h = (int)(this.numUpDown_Countdown_Height.Maximum - yb_countdownpanel.y);
                }

                yb_ctrl_countdownpanel.YB_H = (int)(yb_countdownpanel.h * this.g_yb_design_zoom_times);

                // Both handlers are detached before either Value is set, so neither programmatic
                // write runs the width or height ValueChanged handler; both are reattached once
                // the two values are in place.
                numUpDown_Countdown_Width.ValueChanged -= this.numUpDown_Countdown_Width_ValueChanged;
                numUpDown_Countdown_Height.ValueChanged -= this.numUpDown_Countdown_Height_ValueChanged;

                // Values are copied from the model after clamping, so the boxes show the sizes
                // actually applied to the control.
                numUpDown_Countdown_Width.Value = yb_countdownpanel.w;
                numUpDown_Countdown_Height.Value = yb_countdownpanel.h;

                numUpDown_Countdown_Width.ValueChanged += this.numUpDown_Countdown_Width_ValueChanged;
                numUpDown_Countdown_Height.ValueChanged += this.numUpDown_Countdown_Height_ValueChanged;

                int preview_w = (int)(img.Width * this.g_yb_design_zoom_times);
                int preview_h = (int)(img.Height * this.g_yb_design_zoom_times);

                Bitmap Newbmp;
                // The resized copy is built before img is disposed, because the Bitmap(Image,
                // Size) constructor reads the source pixels.
                Newbmp = new Bitmap(img, new Size(preview_w, preview_h));

                img.Dispose();
                img = null;

                yb_ctrl_countdownpanel.BackgroundImage = Newbmp;

                this.g_YB_Design_Move_Control.DesignSetControlFocus(yb_ctrl_countdownpanel);//设置获得焦点    
            }
        }


        #endregion


        /// <summary>
        /// 验证节目树状图每一个节点是否包含关键字
        /// </summary>
        /// <param name="yb_node">节目树节点</param>
        private bool YB_Valid_TreeNode(TreeNode yb_node)
        {
            // Match test for a tree search that visits nodes one by one: a node matches when its
            // Text equals or contains g_str_node_key. Matches are numbered in g_search_node_total.
            // Only the first match whose number exceeds g_search_node_count is selected and
            // returns true, and recording its number makes the next search move past it. Example:
            // with g_search_node_count 2, the first two matches return false and the third is
            // selected, setting the count to 3.
            try
            {
                String str = yb_node.Text;
                if ((str == g_str_node_key) || (str.IndexOf(g_str_node_key) >= 0))
                {

                    g_search_node_total++;
                    if (g_search_node_total > g_search_node_count)
                    {
                        g_YB_Program_TreeView.SelectedNode = yb_node;
                        g_search_node_count = g_search_node_total;
                        return true;
                    }

                    // Records the running match count for a match that was passed over because its
                    // number was not above g_search_node_count.
                    g_search_reset_count = g_search_node_total;
                    return false;
                }
                return false;//继续搜索
            }
            catch (Exception ex)
            {
                // Any exception, such as a null node, is logged and treated as no match.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_Vaild_TreeNode", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Counts the scene node's direct children whose Tag is not a YBAudio, so audio entries are
        /// excluded. A child with a null Tag also counts, and grandchildren are not visited.
        /// Example: three children tagged picture, audio and text give 2.
        /// </summary>
        private int YB_FmMain_Get_Panel_Count(TreeNode yb_scene_node)
        {
            int panel_total_count = 0;
            object obj = null;
            int node_count = yb_scene_node.Nodes.Count;

            for (int i = 0; i < node_count; i++)
            {
                obj = yb_scene_node.Nodes[i].Tag;

                // The empty branch skips audio items; every other tag type, or no tag, falls
                // through to the counter.
                if(obj is ValneFen.YBProgram.YBAudio)
                {
                }
                else
                {
                    panel_total_count++;
                }
            }
            return panel_total_count;
        }

        //查找指定的节点,按照控件名字查找
        private TreeNode YB_FmMain_FindNode(TreeNode tnParent, string strValue)
        {
            // Recursive depth-first search that returns the first node in pre-order whose Text
            // equals or contains strValue, checking the parent before its children. An empty
            // strValue matches tnParent itself, because IndexOf of an empty string returns 0.
            if (tnParent == null) return null;
            if (tnParent.Text == strValue || tnParent.Text.IndexOf(strValue) >= 0) return tnParent;
            TreeNode tnRet = null;
            foreach (TreeNode tn in tnParent.Nodes)
            {
                tnRet = YB_FmMain_FindNode(tn, strValue);
                // Stops at the first child subtree that yields a match, so later siblings are not
                // searched.
                if (tnRet != null) break;
            }
            return tnRet;
        }

        //按节点名搜索
        TreeNode YB_FmMain_FindNode_1(TreeNode tnParent, string strValue)
        {
            // Same pre-order search without recursion, so deep trees do not grow the call stack.
            // It returns null when tnParent does not match and has no children.
            if (tnParent == null)
            {
                return null;
            }
            if (tnParent.Text == strValue || tnParent.Text.IndexOf(strValue) >= 0)
                return tnParent;
            if (tnParent.Nodes.Count == 0) return null;
            TreeNode parentNode = tnParent;
            // treeNode is the node being visited and parentNode is the parent whose children are
            // being walked; the outer loop ends once climbing back up reaches tnParent.
            TreeNode treeNode = tnParent.FirstNode;
            while (treeNode != null && treeNode != tnParent)
            {
                while (treeNode != null)
                {
                    if (treeNode.Text == strValue || treeNode.Text.IndexOf(strValue) >= 0)
                        return treeNode;
                    // A node with children is entered at its first child; leaves advance to the
                    // next sibling until the last child of parentNode is reached.
                    if (treeNode.Nodes.Count > 0)
                    {
                        parentNode = treeNode;
                        treeNode = treeNode.FirstNode;
                    }
                    else
                    {
                        if (treeNode == parentNode.LastNode)
                            break;//如果节点循环到了最后
                        treeNode = treeNode.NextNode;
                    }
                }
                // Climbs while the current node is the last child of its parent. After a finished
                // subtree, the search resumes at the next sibling of the nearest ancestor that has
                // one. Reaching tnParent ends the climb and then the outer loop.
                while (treeNode != tnParent && treeNode == parentNode.LastNode)
                {
                    treeNode = parentNode;
                    parentNode = parentNode.Parent;
                }
                if (treeNode != tnParent)
                    treeNode = treeNode.NextNode;
            }
            return null;
        }

        #region 生成开机文件名
        /// <summary>
        /// Returns an unused .grd file name in g_yb_appsoft_text_path, built from the catalog
        /// string for "grd", an underscore and a number. The number starts at the count of existing
        /// .grd files plus one, or 1 if the folder had to be created, and rises until no file with
        /// that name exists. Example: if _1, _2 and _4 exist, the count of 3 gives a start of 4,
        /// which is taken, so _5 is returned.
        /// </summary>
        private string YB_FmMain_Get_Grid_Name()
        {
            int ybfilegrdcount = 1;

            string ybfilenameex = ".grd";
            string ybpath2 = this.g_yb_appsoft_text_path;
            
            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(ybpath2);

            //如果不存在，那么创建一个
            if (!TheFolder.Exists)
            {
                // A new folder holds no files, so the counter keeps its start of 1.
                TheFolder.Create();
                
            }
            else
            {
                System.IO.FileInfo[] files2 = TheFolder.GetFiles("*" + ybfilenameex);
                ybfilegrdcount = files2.Length + 1;
            }


            bool ybfilegrdfilename = true;
            string ybnewfilenamegrd = null;

            // The name is only probed, not created, so two calls before anything is written to the
            // folder return the same name.
            while (ybfilegrdfilename)
            {
                ybnewfilenamegrd = GobalData.allcatalog.GetString("grd") + "_" + ybfilegrdcount.ToString() + ybfilenameex;
                ybfilegrdfilename = File.Exists(ybpath2 + "\\" + ybnewfilenamegrd);
                // The counter is incremented after the probe, so on exit it is one past the number
                // in the returned name; only the name string is used.
                ybfilegrdcount = ybfilegrdcount + 1;
            }

            //返回新文件名
            return ybnewfilenamegrd;
        }
        #endregion

        #region 生成txf文件名

        /// <summary>
        /// Same probing as the .grd generator, for .txf names with the "txf" catalog prefix; the
        /// caller combines the result with the same folder path.
        /// </summary>
        private string YB_FmMain_Get_txf_Name()
        {
            int ybfiletextfcount = 1;

            string ybfilenameex = ".txf";
            string ybpath2 = this.g_yb_appsoft_text_path;

            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(ybpath2);

            //如果不存在，那么创建一个
            if (!TheFolder.Exists)
            {
                TheFolder.Create();

            }
            else
            {
                System.IO.FileInfo[] files2 = TheFolder.GetFiles("*" + ybfilenameex);
                ybfiletextfcount = files2.Length + 1;
            }


            bool ybfilegrdfilename = true;
            string ybnewfilenametxt = null;

            while (ybfilegrdfilename)
            {
                // Example: if the existing folder holds no .txf files, the probe starts at 1, and
                // if that name is free it is returned.
                ybnewfilenametxt = GobalData.allcatalog.GetString("txf") + "_" + ybfiletextfcount.ToString() + ybfilenameex;
                ybfilegrdfilename = File.Exists(ybpath2 + "\\" + ybnewfilenametxt);
                ybfiletextfcount = ybfiletextfcount + 1;
            }

            //返回新文件名
            return ybnewfilenametxt;
        }

        #endregion

        #region 生成txs文件名

        /// <summary>
        /// Same probing again for .txs names; the counter starts at the number of .txs files plus
        /// one.
        /// </summary>
        private string YB_FmMain_Get_txs_Name()
        {
            int ybfilecount = 1;

            string ybfilenameex = ".txs";
            string ybpath2 = this.g_yb_appsoft_text_path;

            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(ybpath2);

            //如果不存在，那么创建一个
            if (!TheFolder.Exists)
            {
                TheFolder.Create();

            }
            else
            {
                System.IO.FileInfo[] files2 = TheFolder.GetFiles("*" + ybfilenameex);
                ybfilecount = files2.Length + 1;
            }


            bool ybfilegrdfilename = true;
            string ybnewfilename = null;

            // The loop runs at least once because the flag starts true, so a name is always
            // produced.
            while (ybfilegrdfilename)
            {
                ybnewfilename = GobalData.allcatalog.GetString("txs") + "_" + ybfilecount.ToString() + ybfilenameex;
                ybfilegrdfilename = File.Exists(ybpath2 + "\\" + ybnewfilename);
                ybfilecount = ybfilecount + 1;
            }

            //返回新文件名
            return ybnewfilename;
        }


        #endregion

        #region 生成文本图片


        /// <summary>
        /// Reserves a new .txf path and sets g_yb_txt_showstyle to 1. When the selected tree node
        /// holds a YBPicture, YB_Preview_TextPanel renders text to that path at the picture's w and
        /// h, passing g_yb_screen_x, g_yb_screen_y and this form. The path is then added to the
        /// picture file list, and the list's tool buttons and context menu are refreshed whether or
        /// not rendering ran.
        /// </summary>
        private void toolStripBtn_txtf_Click(object sender, EventArgs e)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            //---------------------------------------------------------------------------
            //获取唯一文件名
            string ybnewfilenametxt = this.YB_FmMain_Get_txf_Name();
            string ybnewpath = System.IO.Path.Combine(this.g_yb_appsoft_text_path, ybnewfilenametxt);

            this.g_yb_txt_showstyle = 1;
            TreeNode node = this.g_YB_Program_TreeView.SelectedNode;

            // Without a selection, or with a selection of another type, nothing is rendered to
            // ybnewpath.
            if ((node != null) && (node.Tag is ValneFen.YBProgram.YBPicture))
            {
                ValneFen.YBProgram.YBPicture yb_picture = (ValneFen.YBProgram.YBPicture)node.Tag;
                yb_preview_style.YB_Preview_TextPanel(1, 0, ybnewpath, this.g_yb_screen_x, this.g_yb_screen_y,
                                                        yb_picture.w, yb_picture.h, this);
            }

            // The path is wrapped in a one-element array because the list helper takes a set of
            // files.
            YB_FmMain_ListBox_Pic_Add_File(new string[] { ybnewpath });
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
            YB_Picture_File_ListBox_Set_ContextMenuItem();
        }

        /// <summary>
        /// Does the same as toolStripBtn_txtf_Click. Then, when the selected node's parent holds a
        /// YBScene, it refreshes that scene's picture preview through the scene's csGuid.
        /// </summary>
        private void toolStripBtn_txtf_Click_1(object sender, EventArgs e)
        {
            YBLedPreivewMethod yb_preview_style = new YBLedPreivewMethod();
            //---------------------------------------------------------------------------
            //获取唯一文件名
            string ybnewfilenametxt = this.YB_FmMain_Get_txf_Name();
            string ybnewpath = System.IO.Path.Combine(this.g_yb_appsoft_text_path, ybnewfilenametxt);

            this.g_yb_txt_showstyle = 1;
            TreeNode node = this.g_YB_Program_TreeView.SelectedNode;

            if ((node != null) && (node.Tag is ValneFen.YBProgram.YBPicture))
            {
                ValneFen.YBProgram.YBPicture yb_picture = (ValneFen.YBProgram.YBPicture)node.Tag;
                yb_preview_style.YB_Preview_TextPanel(1, 0, ybnewpath, this.g_yb_screen_x, this.g_yb_screen_y,
                                                        yb_picture.w, yb_picture.h, this);
            }

            YB_FmMain_ListBox_Pic_Add_File(new string[] { ybnewpath });
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
            YB_Picture_File_ListBox_Set_ContextMenuItem();

            // Uses the node captured at the start; a top-level node with no parent, or a parent
            // tagged with anything other than a YBScene, skips the scene refresh.
            if ((node != null) && (node.Parent != null) && (node.Parent.Tag is ValneFen.YBProgram.YBScene))
            {
                ValneFen.YBProgram.YBScene yb_scene = (ValneFen.YBProgram.YBScene)node.Parent.Tag;
                this.YB_FmMain_ScenePic_Refresh(yb_scene.csGuid);
            }
        }

        #endregion
    }
}
