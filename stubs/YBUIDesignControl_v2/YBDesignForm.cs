// Stand-in for the maker's YBUIDesignControl_v2 library: the design canvas of one screen
// (YBDesignForm), the scrolling panel that holds it (YBDesignPanel) and the picture area kinds
// (CtrlType).
using System.Drawing;
using System.Windows.Forms;

namespace YBUIDesignControl_v2
{
    /// <summary>
    /// 图文区类型: the values YBDesignCtrlPicture.YB_Type takes (1 picture, 2 text background).
    /// </summary>
    public enum CtrlType
    {
        eCtrlPicture = 1,
        eCtrlPictureBackground = 2
    }

    /// <summary>
    /// 设计面板容器: the scrolling panel the canvas sits in.
    /// </summary>
    public class YBDesignPanel : Panel
    {
    }

    /// <summary>
    /// 设计面板: the canvas of one screen. Paints its background image only while
    /// YB_BackgroudImage_Visible is set, and a grid over it while YB_Grid_Visible is set.
    /// </summary>
    public class YBDesignForm : UserControl
    {
        private const int GRID_STEP = 10;
        private bool g_yb_backimage_visible = true;
        private bool g_yb_grid_visible;
        private Color g_yb_grid_color = Color.Gray;

        public YBDesignForm()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// 背景图片显示隐藏
        /// </summary>
        public bool YB_BackgroudImage_Visible
        {
            get { return g_yb_backimage_visible; }
            set { g_yb_backimage_visible = value; Invalidate(); }
        }

        /// <summary>
        /// 网格显示隐藏
        /// </summary>
        public bool YB_Grid_Visible
        {
            get { return g_yb_grid_visible; }
            set { g_yb_grid_visible = value; Invalidate(); }
        }

        /// <summary>
        /// 网格颜色
        /// </summary>
        public Color YB_Grid_Color
        {
            get { return g_yb_grid_color; }
            set { g_yb_grid_color = value; Invalidate(); }
        }

        /// <summary>
        /// 自动适应: the canvas fills the panel it sits in.
        /// </summary>
        public bool YB_AutoSize
        {
            get { return Dock == DockStyle.Fill; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (g_yb_backimage_visible)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                e.Graphics.Clear(BackColor);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (g_yb_grid_visible)
            {
                using (Pen pen = new Pen(g_yb_grid_color))
                {
                    for (int x = GRID_STEP; x < Width; x += GRID_STEP)
                    {
                        e.Graphics.DrawLine(pen, x, 0, x, Height);
                    }
                    for (int y = GRID_STEP; y < Height; y += GRID_STEP)
                    {
                        e.Graphics.DrawLine(pen, 0, y, Width, y);
                    }
                }
            }
        }
    }
}
