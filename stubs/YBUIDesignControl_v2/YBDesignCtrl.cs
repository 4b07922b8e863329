// Stand-in for the maker's YBUIDesignControl_v2 library: the area controls placed on the design
// canvas (picture, video, time, clock, font, countdown, lunar and sensor areas). Each one shows
// its BackgroundImage stretched over the area, a frame and, when Lable_Visable is set, its name.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YBUIDesignControl_v2
{
    /// <summary>
    /// 设计区域控件的公共部分: position and size in canvas pixels (YB_X/YB_Y/YB_W/YB_H are the
    /// control's own Left/Top/Width/Height), layer, guid and the name label.
    /// </summary>
    public class YBDesignCtrlPanel : UserControl
    {
        private string g_yb_lable_name;
        private bool g_yb_lable_visable = true;

        public YBDesignCtrlPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region 位置 大小
        public int YB_X
        {
            get { return Left; }
            set { Left = value; }
        }

        public int YB_Y
        {
            get { return Top; }
            set { Top = value; }
        }

        public int YB_W
        {
            get { return Width; }
            set { Width = value; }
        }

        public int YB_H
        {
            get { return Height; }
            set { Height = value; }
        }
        #endregion

        /// <summary>
        /// 层次
        /// </summary>
        public int YB_Z_Index { get; set; }

        public string YB_CsGuid { get; set; }

        #region 名称标签
        public string Lable_Name
        {
            get { return g_yb_lable_name; }
            set { g_yb_lable_name = value; Invalidate(); }
        }

        public bool Lable_Visable
        {
            get { return g_yb_lable_visable; }
            set { g_yb_lable_visable = value; Invalidate(); }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.Gray))
            {
                pen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            if (g_yb_lable_visable && !string.IsNullOrEmpty(g_yb_lable_name))
            {
                TextRenderer.DrawText(e.Graphics, g_yb_lable_name, Font, new Point(2, 2), ForeColor);
            }
        }
    }

    /// <summary>
    /// 图文区 (YB_Type: see CtrlType)
    /// </summary>
    public class YBDesignCtrlPicture : YBDesignCtrlPanel
    {
        public TreeNode YB_Picture_Node { get; set; }

        public int YB_Type { get; set; }

        /// <summary>
        /// 透明度 0-255
        /// </summary>
        public int YB_Image_Alapa { get; set; }
    }

    /// <summary>
    /// 视频区
    /// </summary>
    public class YBDesignCtrlVideo : YBDesignCtrlPanel
    {
        public TreeNode YB_Video_Node { get; set; }
    }

    /// <summary>
    /// 时间区
    /// </summary>
    public class YBDesignCtrlTimePanel : YBDesignCtrlPanel
    {
        public TreeNode YB_TimePanel_Node { get; set; }
    }

    /// <summary>
    /// 表盘区
    /// </summary>
    public class YBDesignCtrlClockPanel : YBDesignCtrlPanel
    {
        public TreeNode YB_ClockPanel_Node { get; set; }
    }

    /// <summary>
    /// 字幕区
    /// </summary>
    public class YBDesignCtrlFontPanel : YBDesignCtrlPanel
    {
        public TreeNode YB_FontPanel_Node { get; set; }
    }

    /// <summary>
    /// 计时区
    /// </summary>
    public class YBDesignCountDownPanel : YBDesignCtrlPanel
    {
        public TreeNode YB_CountDownPanel_Node { get; set; }
    }

    /// <summary>
    /// 农历区
    /// </summary>
    public class YBDesignCtrlLuarPanel : YBDesignCtrlPanel
    {
        public TreeNode YB_LuarPanel_Node { get; set; }
    }

    /// <summary>
    /// 传感器区 (温度、湿度、亮度、噪音)
    /// </summary>
    public class YBDesignCtrlSensorPanel : YBDesignCtrlPanel
    {
        public TreeNode YB_SensorPanel_Node { get; set; }
    }
}
