// Stand-in for the maker's YBUIDesignControl_v2 library: the thumbnail viewers of the scene
// preview tab (YBImageView namespace). ImageViewer shows one picture file scaled down with a
// caption; ImageNameViewer puts a name under an ImageViewer and reports clicks on it;
// ThumbnailFlowLayoutPanel lays the thumbnails out.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace YBUIDesignControl_v2.YBImageView
{
    public delegate void ThumbnailImageEventHandler(object sender, EventArgs e);

    public delegate void ThumbnailControllerEventHandler(object sender, ThumbnailControllerEventArgs e);

    public class ThumbnailControllerEventArgs : EventArgs
    {
        public ThumbnailControllerEventArgs(string imageFilename)
        {
            ImageFilename = imageFilename;
        }

        public string ImageFilename { get; private set; }
    }

    /// <summary>
    /// 缩略图生成过程的事件
    /// </summary>
    public class ThumbnailController
    {
        public event ThumbnailControllerEventHandler OnStart;
        public event ThumbnailControllerEventHandler OnAdd;
        public event ThumbnailControllerEventHandler OnEnd;
    }

    public class ThumbnailFlowLayoutPanel : FlowLayoutPanel
    {
        public ThumbnailFlowLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>
    /// 图片预览控件
    /// </summary>
    public class ImageViewer : UserControl
    {
        private Image g_yb_image;
        private string g_yb_lable_name;
        private Color g_yb_lable_fontcolor = Color.Black;
        private bool g_yb_active;
        private bool g_yb_thumbnail;
        private Size g_yb_load_size;

        public ImageViewer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public string Lable_Name
        {
            get { return g_yb_lable_name; }
            set { g_yb_lable_name = value; Invalidate(); }
        }

        public Color Lable_FontColor
        {
            get { return g_yb_lable_fontcolor; }
            set { g_yb_lable_fontcolor = value; Invalidate(); }
        }

        /// <summary>
        /// 选中状态: drawn as a frame
        /// </summary>
        public bool IsActive
        {
            get { return g_yb_active; }
            set { g_yb_active = value; Invalidate(); }
        }

        /// <summary>
        /// 缩略图: the picture is scaled to fit the control, otherwise drawn at its size
        /// </summary>
        public bool IsThumbnail
        {
            get { return g_yb_thumbnail; }
            set { g_yb_thumbnail = value; Invalidate(); }
        }

        /// <summary>
        /// 读入图片文件, 按比例缩小到 width x height 以内 (the file is not kept open)
        /// </summary>
        public void LoadImage(string imageFile, int width, int height)
        {
            g_yb_load_size = new Size(width, height);
            using (Image source = Image.FromStream(new MemoryStream(File.ReadAllBytes(imageFile))))
            {
                double scale = Math.Min(1.0, Math.Min((double)width / source.Width, (double)height / source.Height));
                Bitmap thumb = new Bitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
                if (g_yb_image != null)
                {
                    g_yb_image.Dispose();
                }
                g_yb_image = thumb;
            }
            Invalidate();
        }

        internal void YB_ReLoad(string imageFile)
        {
            LoadImage(imageFile, g_yb_load_size.Width, g_yb_load_size.Height);
        }

        public void ImageSizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (g_yb_image != null)
            {
                Rectangle r = new Rectangle(Point.Empty, g_yb_image.Size);
                if (g_yb_thumbnail)
                {
                    double scale = Math.Min((double)ClientSize.Width / r.Width, (double)ClientSize.Height / r.Height);
                    r.Size = new Size((int)(r.Width * scale), (int)(r.Height * scale));
                    r.Location = new Point((ClientSize.Width - r.Width) / 2, (ClientSize.Height - r.Height) / 2);
                }
                e.Graphics.DrawImage(g_yb_image, r);
            }
            if (!string.IsNullOrEmpty(g_yb_lable_name))
            {
                TextRenderer.DrawText(e.Graphics, g_yb_lable_name, Font, new Point(2, 2), g_yb_lable_fontcolor);
            }
            if (g_yb_active)
            {
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                {
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                }
            }
        }
    }

    /// <summary>
    /// 带名称的图片预览控件
    /// </summary>
    public class ImageNameViewer : UserControl
    {
        public delegate void MouseClickedImageViewerHandler(object sender);

        /// <summary>
        /// 点击了图片或名称; sender is this ImageNameViewer
        /// </summary>
        public event MouseClickedImageViewerHandler MouseClickedImageViewer;

        private readonly Label g_yb_name_label = new Label();
        private ImageViewer g_yb_image_viewer;

        public ImageNameViewer()
        {
            g_yb_name_label.Dock = DockStyle.Bottom;
            g_yb_name_label.TextAlign = ContentAlignment.MiddleCenter;
            g_yb_name_label.MouseClick += YB_MouseClick;
            Controls.Add(g_yb_name_label);
        }

        public ImageViewer YB_ImageViewer
        {
            get { return g_yb_image_viewer; }
            set
            {
                if (g_yb_image_viewer != null)
                {
                    g_yb_image_viewer.MouseClick -= YB_MouseClick;
                    Controls.Remove(g_yb_image_viewer);
                }
                g_yb_image_viewer = value;
                g_yb_image_viewer.MouseClick += YB_MouseClick;
                Controls.Add(g_yb_image_viewer);
                g_yb_image_viewer.BringToFront();
                Size = new Size(g_yb_image_viewer.Width, g_yb_image_viewer.Height + g_yb_name_label.Height);
            }
        }

        public string YB_Name
        {
            get { return g_yb_name_label.Text; }
            set { g_yb_name_label.Text = value; }
        }

        public bool YB_ImageViewer_Active
        {
            get { return g_yb_image_viewer.IsActive; }
            set { g_yb_image_viewer.IsActive = value; }
        }

        /// <summary>
        /// 重新读入图片文件, 大小同上次
        /// </summary>
        public void ReLoad_ImgageFile(string imageFile)
        {
            g_yb_image_viewer.YB_ReLoad(imageFile);
        }

        private void YB_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseClickedImageViewer != null)
            {
                MouseClickedImageViewer(this);
            }
        }
    }
}
