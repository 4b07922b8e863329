/*
 * Sets up the design surface shown in panel_middle_middle. One shared design form and one shared
 * move/resize helper are reused across calls; on later calls the form's child controls are cleared
 * instead of a new form being built. Settings come from the given screen when there is one, and
 * otherwise from the application's design-form parameters. With fit-to-window on, the fit routine
 * picks a rounded zoom factor from the ratio of panel size to screen size, then sizes and places
 * the form; the zoom is written back to the screen and shown as a percentage in the status bar.
 * The helper's minimum size follows the zoom through ZoomTimesChanged, and a second routine works
 * out the same zoom without touching the form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices; // 添加系统调用用
using YBUIDesignControl_v2;
using ValneFen.Settings;
namespace ValneFen
{
    public partial class FmMain_v2
    {
        /// <summary>
        /// Prepares the shared design form for yb_screen. When yb_screen is null, a fresh screen
        /// object is made and the application's saved design-form parameters are used. If those
        /// parameters are also null, the form is only created or cleared and left otherwise
        /// unconfigured.
        /// </summary>
        private void YB_FmMain_Init_DesignForm(ValneFen.YBProgram.YBScreen yb_screen)
        {
            #region 设计面板初始化
            // The form is created once and then reused; clearing its Controls drops the widgets of
            // the previous screen while keeping the same instance that the move helper was built
            // around.
            if (g_YB_Current_DesignForm == null)
            {
                g_YB_Current_DesignForm = new YBDesignForm();
            }
            else
            {
                g_YB_Current_DesignForm.Controls.Clear();
            }
            #region 新方法 以test_program3 为模具
            #region 屏幕背景 使用修改应用软件的配置而不是文件的配置
            if (yb_screen != null)
            {
                // soft_fix_to_window chooses between zoom-to-fit and the stored absolute position
                // and size.
                bool autosize = yb_screen.soft_fix_to_window;

                //背景色 背景图片
                g_YB_Current_DesignForm.BackColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_screen.soft_backcolor);
                string backgroundImage_filePath = yb_screen.soft_backmage_path;
                g_YB_Current_DesignForm.YB_BackgroudImage_Visible = yb_screen.soft_backimage_visable;
            

                //屏幕触发事件
                g_YB_Current_DesignForm.MouseDown -= new MouseEventHandler(g_YB_Current_DesignForm_MouseDown);
                // Each handler is removed before it is added, so calling this method again for
                // another screen still leaves exactly one subscription per event. Removing a
                // handler that was never added does nothing.
                g_YB_Current_DesignForm.MouseDown += new MouseEventHandler(g_YB_Current_DesignForm_MouseDown);
                g_YB_Current_DesignForm.MouseUp -= new MouseEventHandler(g_YB_Current_DesignForm_MouseUp);
                g_YB_Current_DesignForm.MouseUp += new MouseEventHandler(g_YB_Current_DesignForm_MouseUp);
                g_YB_Current_DesignForm.KeyDown -= new KeyEventHandler(FmMain_v2_KeyDown);
                g_YB_Current_DesignForm.KeyDown += new KeyEventHandler(FmMain_v2_KeyDown);
                #region
                //这一段从 YB_FmMain_Init_DesignForm_1()拿过来的
                //屏幕尺寸 始终自动适应整个合成播放区域 不能通过鼠标改变控件的大小来改变尺寸,
                //控件的大小是通过改变放大倍数依据文件(寸或者厘米或者像素)大小自动计算出来的
                if (autosize)
                {
                    g_YB_Current_DesignForm.Dock = DockStyle.None;
                    // Sets the form's Left, Top, Width and Height as a side effect and returns the
                    // chosen zoom, which is stored on the screen so later code can read it.
                    yb_screen.soft_zoom_times = YB_FmMain_DesignForm_Fix_To_Window(yb_screen);
                    // The origin is saved only after the fit routine has moved the form, so it
                    // records the fitted position.
                    g_yb_designform_left = g_YB_Current_DesignForm.Left;
                    g_yb_designform_top = g_YB_Current_DesignForm.Top;
                    // Adding the form again is avoided when it is already a child of the panel.
                    if (!panel_middle_middle.Contains(g_YB_Current_DesignForm))
                    {
                        panel_middle_middle.Controls.Add(g_YB_Current_DesignForm);
                    }
                    // Truncates to a whole percent for the status bar; for example, a zoom of 3
                    // shows "300%".
                    int per=(int)(yb_screen.soft_zoom_times * 100);
                    toolStatus_zoompercet.Text = per.ToString() + "%";
                    
                }
                else
                {
                    //设计中实际大小
                    g_YB_Current_DesignForm.Dock = DockStyle.None;
                    // The stored soft_* values are applied directly as pixel bounds, with no zoom
                    // applied.
                    g_YB_Current_DesignForm.Left = yb_screen.soft_Left;
                    g_YB_Current_DesignForm.Top = yb_screen.soft_top;
                    g_YB_Current_DesignForm.Width = yb_screen.soft_width;
                    g_YB_Current_DesignForm.Height = yb_screen.soft_height;
                    g_yb_designform_left = g_YB_Current_DesignForm.Left;
                    g_yb_designform_top = g_YB_Current_DesignForm.Top;
                }
                // Centring runs after both branches, so it works on the final size.
                YB_FmMain_DesignForm_Set_Center(g_YB_Current_DesignForm);
                #endregion
            }
            else
            {
                // A blank screen object is needed because the fit routine below reads its
                // soft_width and soft_height, and the chosen zoom is stored on it.
                yb_screen = new YBProgram.YBScreen();
            #endregion
                if (g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param != null)
                {
                    bool autosize = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize;
                    //背景色 背景图片
                    g_YB_Current_DesignForm.BackColor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor);
                    string backgroundImage_filePath = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroundImage;
                    // Writes a fixed display style back into the shared application settings
                    // object, not onto the form.
                    g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_DisplayStyle = 1;
                    g_YB_Current_DesignForm.YB_BackgroudImage_Visible = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible;

                    //屏幕触发事件
                    g_YB_Current_DesignForm.MouseDown -= new MouseEventHandler(g_YB_Current_DesignForm_MouseDown);
                    g_YB_Current_DesignForm.MouseDown += new MouseEventHandler(g_YB_Current_DesignForm_MouseDown);
                    g_YB_Current_DesignForm.MouseUp -= new MouseEventHandler(g_YB_Current_DesignForm_MouseUp);
                    g_YB_Current_DesignForm.MouseUp += new MouseEventHandler(g_YB_Current_DesignForm_MouseUp);
                    g_YB_Current_DesignForm.KeyDown -= new KeyEventHandler(FmMain_v2_KeyDown);
                    g_YB_Current_DesignForm.KeyDown += new KeyEventHandler(FmMain_v2_KeyDown);
                    #region
                    //这一段从 YB_FmMain_Init_DesignForm_1()拿过来的
                    //屏幕尺寸 始终自动适应整个合成播放区域 不能通过鼠标改变控件的大小来改变尺寸,
                    //控件的大小是通过改变放大倍数依据文件(寸或者厘米或者像素)大小自动计算出来的
                    if (autosize)
                    {
                        // Unlike the screen branch, this path leaves Dock unchanged before
                        // fitting.
                        yb_screen.soft_zoom_times = YB_FmMain_DesignForm_Fix_To_Window(yb_screen);
                        g_yb_designform_left = g_YB_Current_DesignForm.Left;
                        g_yb_designform_top = g_YB_Current_DesignForm.Top;
                        if (!panel_middle_middle.Contains(g_YB_Current_DesignForm))
                        {
                            panel_middle_middle.Controls.Add(g_YB_Current_DesignForm);
                        }
                        int per = (int)(yb_screen.soft_zoom_times * 100);
                        toolStatus_zoompercet.Text = per.ToString() + "%";

                    }
                    else
                    {
                        //设计中实际大小
                        g_YB_Current_DesignForm.Dock = DockStyle.None;
                        g_YB_Current_DesignForm.Left = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
                        g_YB_Current_DesignForm.Top = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;
                        g_YB_Current_DesignForm.Width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                        g_YB_Current_DesignForm.Height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                        g_yb_designform_left = g_YB_Current_DesignForm.Left;
                        g_yb_designform_top = g_YB_Current_DesignForm.Top;
                    }
                    YB_FmMain_DesignForm_Set_Center(g_YB_Current_DesignForm);
                
                    #endregion
                }
            }
            #endregion
            #region 移动和改变大小控制类
            // The move helper is bound to the form instance that exists now. Because the form is
            // reused and never replaced, the helper stays valid. The same guard keeps the label
            // and zoom handlers from being subscribed more than once.
            if (g_YB_Design_Move_Control == null)
            {
                g_YB_Design_Move_Control = new YBDesignMoveControl(g_YB_Current_DesignForm);

                g_YB_Design_Move_Control.YB_Lable_MouseUp_Handler += new YBDesignMoveControl.YB_Lable_MouseUp_EventHandler(g_YB_Design_Move_Control_YB_Lable_MouseUp_Handler);
                this.ZoomTimesChanged += FmMain_Curr_DesignForm_ZoomTimesChanged;
            }
            #endregion
            #endregion
        }
        //设计模板菜单项控件进入事件
        void g_YB_Current_DesignForm_Enter(object sender, EventArgs e)
        {
            // Handles focus entering a design-template menu item. The parent panel's scroll offset
            // is captured before focus handling can change it.
            Control control_parent=((Control)sender).Parent;
            if (control_parent is Panel)
            {
                Point p = (control_parent as Panel).AutoScrollPosition;
                AutoScrollPositionDelegate dlgt = new AutoScrollPositionDelegate(SetAutoScrollPosition);
                object[] param = new object[] { control_parent as Panel, p };
                // BeginInvoke posts the call to the UI message queue, so SetAutoScrollPosition
                // runs after the current Enter processing ends and gets the offset captured here.
                this.BeginInvoke(dlgt, param);
            }
        }
        /// <summary>
        /// Scales the move helper's minimum size with the zoom so that it stays 8 at 1:1 or
        /// smaller. For example, a zoom of 2.5 gives (int)20.0 = 20, a zoom of 1 or 0.5 gives 8,
        /// and 1.1 gives (int)8.8 = 8.
        /// </summary>
        private void FmMain_Curr_DesignForm_ZoomTimesChanged(double yb_zoomtimes)
        {
            if (yb_zoomtimes > 1)
            {
                int move_size = (int)(yb_zoomtimes * 8);
                g_YB_Design_Move_Control.MIN_SIZE = move_size;
            }
            else
            {
                g_YB_Design_Move_Control.MIN_SIZE = 8;
            }
        }
        /// <summary>
        /// Sets up the design form only from the application parameters, docking it to fill the
        /// parent when AutoSize is set. Colour names are parsed with Color.FromName instead of hex
        /// strings.
        /// </summary>
        private void YB_FmMain_Init_DesignForm_1()
        {
            #region 设计面板初始化
            #region 老方法 使用test_program3 为模具
            if (g_YB_Current_DesignForm == null)
            {
                g_YB_Current_DesignForm = new YBDesignForm();
            }
            else
            {
                g_YB_Current_DesignForm.Controls.Clear();
            }

            if (g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param != null)
            {
                bool autosize = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize;
                if (autosize)
                {
                    // DockStyle.Fill makes the parent decide the size, so the stored bounds are
                    // not applied.
                    g_YB_Current_DesignForm.Dock = DockStyle.Fill;
                    
                }
                else
                {
                    g_YB_Current_DesignForm.Dock = DockStyle.None;
                    g_YB_Current_DesignForm.Left = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
                    g_YB_Current_DesignForm.Top = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;
                    g_YB_Current_DesignForm.Width = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                    g_YB_Current_DesignForm.Height = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                 
                }

                //背景色 背景图片
                g_YB_Current_DesignForm.BackColor = Color.FromName(g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor);
                string backgroundImage_filePath = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroundImage;
                g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_DisplayStyle = 1;
                g_YB_Current_DesignForm.YB_BackgroudImage_Visible = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible;
                //设计面板最基本的属性
                #region 设计面板 属性


                //设计面板上面的网格颜色
                g_YB_Current_DesignForm.YB_Grid_Color = Color.FromName(g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Color);

                //设计面板上面的网格 显示隐藏
                g_YB_Current_DesignForm.YB_Grid_Visible = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Visable;
                #endregion
            }
            else
            {
                #region 设计面板默认值
                // Fallback bounds and colour used when no saved parameters exist.
                g_YB_Current_DesignForm.Name = "YBDesignForm";
                g_YB_Current_DesignForm.Top = 120;
                g_YB_Current_DesignForm.Left = 80;
                g_YB_Current_DesignForm.Width = 800;
                g_YB_Current_DesignForm.Height = 200;
                g_YB_Current_DesignForm.BackColor = Color.Black;
                #endregion
            }
            g_yb_designform_left = g_YB_Current_DesignForm.Left;
            g_yb_designform_top = g_YB_Current_DesignForm.Top;
            // Unlike the newer initialiser, these handlers are added without being removed first.
            g_YB_Current_DesignForm.MouseDown += new MouseEventHandler(g_YB_Current_DesignForm_MouseDown);
            g_YB_Current_DesignForm.MouseUp += new MouseEventHandler(g_YB_Current_DesignForm_MouseUp);
            YB_FmMain_DesignForm_Set_Center(g_YB_Current_DesignForm);
            #region 移动和改变大小控制类
            if (g_YB_Design_Move_Control == null)
            {
                g_YB_Design_Move_Control = new YBDesignMoveControl(g_YB_Current_DesignForm);

                g_YB_Design_Move_Control.YB_Lable_MouseUp_Handler += new YBDesignMoveControl.YB_Lable_MouseUp_EventHandler(g_YB_Design_Move_Control_YB_Lable_MouseUp_Handler);
            }
            #endregion
            #endregion
            #endregion
        }


        //按照父控件大小以比例放大或者缩小设计面板
        private double YB_FmMain_DesignForm_Fix_To_Window(YBProgram.YBScreen yb_screen)
        {
            double zoomtimes = 1.0;
            int screen_max_width = panel_middle_middle.Width;
            int screen_max_height = panel_middle_middle.Height;

            int screen_width = yb_screen.soft_width;
            int screen_height = yb_screen.soft_height;

            // The zoom for each axis is the ratio of panel size to screen size. A screen size of 0
            // gives Infinity, which the chain below clamps to 8.
            double zoom_times_x = (double)screen_max_width / (double)screen_width;
            double zoom_times_y = (double)screen_max_height / (double)screen_height;
            // Rounds each ratio to a coarse step: below 0.3 it becomes 0.3, from 0.3 up to 1 it is
            // truncated to one decimal, from 1 to 8 it is truncated to a whole number, and above 8
            // it becomes 8.
            if (zoom_times_x < 0.3)
            {
                zoom_times_x = 0.3;
            }
            else if (zoom_times_x >= 0.3 && zoom_times_x < 1.0)
            {
                #region 一位小数
                // Truncates to one decimal through the invariant string form, for example 0.476
                // gives "0.476", the slice up to the dot plus two characters gives "0.4", and that
                // parses to 0.4. Values in this range are not written in exponent form, so a dot
                // is present.
                string zoom_times_temp = zoom_times_x.ToString(CultureInfo.InvariantCulture);
                int index_of_dot = zoom_times_temp.IndexOf('.');
                zoom_times_x = Convert.ToDouble(zoom_times_temp.Substring(0, index_of_dot + 2), CultureInfo.InvariantCulture);
                #endregion
            }
            else if (zoom_times_x >= 1 && zoom_times_x <= 8)
            {
                zoom_times_x = (int)(zoom_times_x);
            }
            else if (zoom_times_x > 8)
            {
                zoom_times_x = 8;
            }

            if (zoom_times_y < 0.3)
            {
                zoom_times_y = 0.3;
            }
            else if (zoom_times_y < 1.0 && zoom_times_y >= 0.3)
            {
                #region 一位小数
                string zoom_times_temp = zoom_times_y.ToString(CultureInfo.InvariantCulture);
                int index_of_dot = zoom_times_temp.IndexOf('.');
                zoom_times_y = Convert.ToDouble(zoom_times_temp.Substring(0, index_of_dot + 2), CultureInfo.InvariantCulture);
                #endregion
            }
            else if (zoom_times_y >= 1 && zoom_times_y <= 8)
            {
                zoom_times_y = (int)(zoom_times_y);
            }
            else if (zoom_times_y > 8)
            {
                zoom_times_y = 8;
            }

            // Tests the width-based zoom against both panel dimensions. Because of truncation and
            // the 0.3 floor, a candidate may still overflow, and then it is skipped.
            int width_x = (int)(screen_width * zoom_times_x);
            int height_x = (int)(screen_height * zoom_times_x);
            if (width_x <= screen_max_width && height_x <= screen_max_height)
            {
                int width_delta = screen_max_width - width_x;
                int height_delta = screen_max_height - height_x;
                // Centres along the axis with more spare room and pins the other edge to 0.
                // Example: with a 1000x600 panel and a 256x128 screen, x gives 3.906 and becomes
                // 3, so the form is 768x384; the deltas are 232 and 216, so Left=116 and Top=0.
                if (width_delta < height_delta)
                {
                    g_YB_Current_DesignForm.Left = 0;
                    g_YB_Current_DesignForm.Top = height_delta / 2;
                }
                else
                {
                    g_YB_Current_DesignForm.Left = width_delta / 2;
                    g_YB_Current_DesignForm.Top = 0;
                }
                g_YB_Current_DesignForm.Width = width_x;
                g_YB_Current_DesignForm.Height = height_x;
                zoomtimes = zoom_times_x;
            }
            // The height-based candidate is checked second, so when both fit, its bounds and zoom
            // win. In the example, y gives 4.6875 and becomes 4, so the width is 1024, which
            // exceeds 1000, and zoom 3 stays.
            int width_y = (int)(screen_width * zoom_times_y);
            int height_y = (int)(screen_height * zoom_times_y);
            if (width_y <= screen_max_width && height_y <= screen_max_height)
            {
                int width_delta = screen_max_width - width_y;
                int height_delta = screen_max_height - height_y;
                // This branch sets only one edge to 0. The other coordinate keeps whatever the x
                // branch, or earlier code, left there.
                if (width_delta < height_delta)
                {
                    g_YB_Current_DesignForm.Left = 0;
                }
                else
                {
                    g_YB_Current_DesignForm.Top = 0;
                }
                g_YB_Current_DesignForm.Width = width_y;
                g_YB_Current_DesignForm.Height = height_y;
                zoomtimes = zoom_times_y;
            }
            return zoomtimes;
        }
        //按照父控件大小以比例放大或者缩小设计面板
        private double YB_Get_DesignForm_Fix_To_Window_ZoomTimes(YBProgram.YBScreen yb_screen)
        {
            double zoomtimes = 1.0;
            int screen_max_width = panel_middle_middle.Width;
            int screen_max_height = panel_middle_middle.Height;

            int screen_width = yb_screen.soft_width;
            int screen_height = yb_screen.soft_height;

            double zoom_times_x = (double)screen_max_width / (double)screen_width;
            double zoom_times_y = (double)screen_max_height / (double)screen_height;
            if (zoom_times_x < 0.3)
            {
                zoom_times_x = 0.3;
            }
            else if (zoom_times_x >= 0.3 && zoom_times_x < 1.0)
            {
                #region 一位小数
                string zoom_times_temp = zoom_times_x.ToString(CultureInfo.InvariantCulture);
                int index_of_dot = zoom_times_temp.IndexOf('.');
                zoom_times_x = Convert.ToDouble(zoom_times_temp.Substring(0, index_of_dot + 2), CultureInfo.InvariantCulture);
                #endregion
            }
            else if (zoom_times_x >= 1 && zoom_times_x <= 8)
            {
                zoom_times_x = (int)(zoom_times_x);
            }
            else if (zoom_times_x > 8)
            {
                zoom_times_x = 8;
            }

            if (zoom_times_y < 0.3)
            {
                zoom_times_y = 0.3;
            }
            else if (zoom_times_y < 1.0 && zoom_times_y >= 0.3)
            {
                #region 一位小数
                string zoom_times_temp = zoom_times_y.ToString(CultureInfo.InvariantCulture);
                int index_of_dot = zoom_times_temp.IndexOf('.');
                zoom_times_y = Convert.ToDouble(zoom_times_temp.Substring(0, index_of_dot + 2), CultureInfo.InvariantCulture);
                #endregion
            }
            else if (zoom_times_y >= 1 && zoom_times_y <= 8)
            {
                zoom_times_y = (int)(zoom_times_y);
            }
            else if (zoom_times_y > 8)
            {
                zoom_times_y = 8;
            }
            //判断是否 X轴为宽度时画面是否合适
            int width_x = (int)(screen_width * zoom_times_x);
            int height_x = (int)(screen_height * zoom_times_x);
            // When both candidates fit, the later y check overrides this one, which matches the
            // choice made by the routine that applies the bounds.
            if (width_x <= screen_max_width && height_x <= screen_max_height)
            {
                zoomtimes = zoom_times_x;
            }
            //判断是否 Y轴为宽度时画面是否合适
            int width_y = (int)(screen_width * zoom_times_y);
            int height_y = (int)(screen_height * zoom_times_y);
            if (width_y <= screen_max_width && height_y <= screen_max_height)
            {
                zoomtimes = zoom_times_y;
            }
            // For the 1000x600 panel and 256x128 screen, this returns 3, the same zoom the fitting
            // routine applies.
            return zoomtimes;
        }
    }
}
