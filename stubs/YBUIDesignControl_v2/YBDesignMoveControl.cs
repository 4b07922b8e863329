// Stand-in for the maker's YBUIDesignControl_v2 library: the move/resize helper of a design
// canvas. A control handed to DesignMoveControl is dragged with the left mouse button; the
// focused control gets a frame of eight grip labels on the canvas that resize it. Moving and
// resizing go through the control's own Location and Size, so its LocationChanged and
// SizeChanged events fire while `dragging` is set.
using System.Drawing;
using System.Windows.Forms;

namespace YBUIDesignControl_v2
{
    public class YBDesignMoveControl
    {
        public delegate void YB_Lable_MouseUp_EventHandler();

        /// <summary>
        /// 拖动控制点(标签)松开鼠标时触发: a resize through a grip has ended.
        /// </summary>
        public event YB_Lable_MouseUp_EventHandler YB_Lable_MouseUp_Handler;

        /// <summary>
        /// 改变大小时控件的最小宽高
        /// </summary>
        public int MIN_SIZE = 8;

        private const int GRIP_SIZE = 6;
        // 每个控制点的方向: -1 左/上边, 0 不动, 1 右/下边
        private static readonly int[,] GRIP_DIRS = { { -1, -1 }, { 0, -1 }, { 1, -1 }, { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 }, { -1, 0 } };

        private readonly YBDesignForm g_yb_design_form;
        private readonly Label[] g_yb_grips = new Label[8];
        private Control g_yb_focus_ctrl;
        private Point g_yb_mouse_start;

        public YBDesignMoveControl(YBDesignForm yb_design_form)
        {
            g_yb_design_form = yb_design_form;
            for (int i = 0; i < g_yb_grips.Length; i++)
            {
                Label grip = new Label();
                grip.Size = new Size(GRIP_SIZE, GRIP_SIZE);
                grip.BackColor = Color.White;
                grip.BorderStyle = BorderStyle.FixedSingle;
                grip.Tag = i;
                grip.Visible = false;
                grip.Cursor = (GRIP_DIRS[i, 0] == 0) ? Cursors.SizeNS : (GRIP_DIRS[i, 1] == 0) ? Cursors.SizeWE
                    : (GRIP_DIRS[i, 0] == GRIP_DIRS[i, 1]) ? Cursors.SizeNWSE : Cursors.SizeNESW;
                grip.MouseDown += YB_Grip_MouseDown;
                grip.MouseMove += YB_Grip_MouseMove;
                grip.MouseUp += YB_Grip_MouseUp;
                g_yb_grips[i] = grip;
            }
        }

        /// <summary>
        /// 正在用鼠标移动或改变大小
        /// </summary>
        public bool dragging { get; private set; }

        #region 移动
        /// <summary>
        /// 使控件可以用鼠标拖动
        /// </summary>
        public void DesignMoveControl(Control yb_ctrl)
        {
            yb_ctrl.MouseDown += YB_Ctrl_MouseDown;
            yb_ctrl.MouseMove += YB_Ctrl_MouseMove;
            yb_ctrl.MouseUp += YB_Ctrl_MouseUp;
            yb_ctrl.LocationChanged += YB_Ctrl_BoundsChanged;
            yb_ctrl.SizeChanged += YB_Ctrl_BoundsChanged;
        }

        private void YB_Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Control yb_ctrl = (Control)sender;
            yb_ctrl.Focus();
            DesignSetControlFocus(yb_ctrl);
            yb_ctrl.Capture = true;
            g_yb_mouse_start = e.Location;
            dragging = true;
        }

        private void YB_Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            Control yb_ctrl = (Control)sender;
            if (dragging && yb_ctrl == g_yb_focus_ctrl)
            {
                yb_ctrl.Location = new Point(yb_ctrl.Left + e.X - g_yb_mouse_start.X, yb_ctrl.Top + e.Y - g_yb_mouse_start.Y);
            }
        }

        private void YB_Ctrl_MouseUp(object sender, MouseEventArgs e)
        {
            ((Control)sender).Capture = false;
            dragging = false;
        }

        private void YB_Ctrl_BoundsChanged(object sender, System.EventArgs e)
        {
            if (sender == g_yb_focus_ctrl)
            {
                YB_Place_Grips();
            }
        }
        #endregion

        #region 焦点框
        /// <summary>
        /// 在控件四周显示控制点
        /// </summary>
        public void DesignSetControlFocus(Control yb_ctrl)
        {
            g_yb_focus_ctrl = yb_ctrl;
            foreach (Label grip in g_yb_grips)
            {
                if (grip.Parent != g_yb_design_form)
                {
                    g_yb_design_form.Controls.Add(grip);
                }
                grip.Visible = true;
                grip.BringToFront();
            }
            YB_Place_Grips();
        }

        /// <summary>
        /// 隐藏控制点
        /// </summary>
        public void DesignSetControlUnFocus()
        {
            g_yb_focus_ctrl = null;
            foreach (Label grip in g_yb_grips)
            {
                grip.Visible = false;
            }
        }

        private void YB_Place_Grips()
        {
            Rectangle r = g_yb_focus_ctrl.Bounds;
            for (int i = 0; i < g_yb_grips.Length; i++)
            {
                int x = r.Left + (GRIP_DIRS[i, 0] + 1) * r.Width / 2 - GRIP_SIZE / 2;
                int y = r.Top + (GRIP_DIRS[i, 1] + 1) * r.Height / 2 - GRIP_SIZE / 2;
                g_yb_grips[i].Location = new Point(x, y);
            }
        }
        #endregion

        #region 改变大小
        private void YB_Grip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && g_yb_focus_ctrl != null)
            {
                g_yb_mouse_start = e.Location;
                dragging = true;
            }
        }

        private void YB_Grip_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging || g_yb_focus_ctrl == null)
            {
                return;
            }
            int i = (int)((Label)sender).Tag;
            Rectangle r = g_yb_focus_ctrl.Bounds;
            int dx = e.X - g_yb_mouse_start.X;
            int dy = e.Y - g_yb_mouse_start.Y;
            if (GRIP_DIRS[i, 0] < 0)
            {
                dx = System.Math.Min(dx, r.Width - MIN_SIZE);
                r.X += dx;
                r.Width -= dx;
            }
            else if (GRIP_DIRS[i, 0] > 0)
            {
                r.Width = System.Math.Max(MIN_SIZE, r.Width + dx);
            }
            if (GRIP_DIRS[i, 1] < 0)
            {
                dy = System.Math.Min(dy, r.Height - MIN_SIZE);
                r.Y += dy;
                r.Height -= dy;
            }
            else if (GRIP_DIRS[i, 1] > 0)
            {
                r.Height = System.Math.Max(MIN_SIZE, r.Height + dy);
            }
            g_yb_focus_ctrl.Bounds = r;
            YB_Place_Grips();
        }

        private void YB_Grip_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging)
            {
                return;
            }
            dragging = false;
            if (YB_Lable_MouseUp_Handler != null)
            {
                YB_Lable_MouseUp_Handler();
            }
        }
        #endregion
    }
}
