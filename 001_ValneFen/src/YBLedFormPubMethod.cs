/*
 * Static helpers for a Windows Forms editor of LED-screen programs. They render previews of the
 * design surface and resize pictures, convert settings values to and from "0x"-prefixed hex
 * strings, and write and read the INI-style task and bulletin files. They also check per-device
 * limits on how many panels a scene or program may hold, and build a binary glyph file for sensor
 * panels. The hex helpers work in pairs: each To_HexString output is read back by its HexString_To
 * partner, which drops the first two characters and parses the rest as base 16. Every panel-limit
 * check reads the device table in GobalData.gdata_YB_AppSoft_Device_Setings, and
 * YB_FontDictonary_FileName is a static font-file cache filled from the registry on first use.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using YBLedShowCommCSharp;
using ValneFen.UIDesignAttri;
using YBUIDesignControl_v2;
using ValneFen.Settings;
using System.Drawing;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using YBObjectPreview;

namespace ValneFen
{
    /// <summary>
    /// Every public helper here is static and is called on the class name. The only instance
    /// methods, ImportPorgram and ExportProgram, are private, so no outside code reaches them
    /// through an instance either.
    /// </summary>
    class YBLedFormPubMethod
    {
        /// <summary>
        /// Area icons in the main form's imageList_lockico (13.bmp, Font.bmp).
        /// </summary>
        public enum YBScenePanelImageIndex
        {
            /// <summary>
            /// Each value is an index into the main form's image list, so reordering that list
            /// means changing these numbers to keep the area icons right.
            /// </summary>
            CountDownPanel = 13,
            FontPanel = 16
        }

        public const int ROP_SrcCopy = 13369376;	//复制掩码
        /// <summary>
        /// 字库库文件关系对象
        /// </summary>
        public static SortedDictionary<string, string> YB_FontDictonary_FileName;

        #region Windows API 函数声明
        /// <summary>
        /// GDI block copy between two device contexts: dwRop selects the raster operation, and the
        /// call returns false when GDI reports a failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        private extern static bool BitBlt(IntPtr hdcDest,	//目标设备
             int nXDest,	//目标 X 坐标
             int nYDest,	//目标 Y 坐标
             int nWidth,	//目标宽度
             int nHeight,	//目标高度
             IntPtr hdcSrc,	//源设备
             int nXSrc,		//源 X 坐标
             int nYSrc,		//源 Y 坐标
             int dwRop		//光栅的处理数值
            );

        #endregion

        #region 特殊控件函数
        /// <summary>
        /// 调试信息输出
        /// </summary>
        /// <param name="message">输出信息</param>
        public static void YB_Trac_Debug(string message)
        {
        }

        /// <summary>
        /// 显示界面提示信息框
        /// </summary>
        /// <param name="yb_message">显示信息</param>
        public static void YB_Message_Show(string yb_message, MessageBoxIcon yb_messagebox_ico)
        {
            // The caption key defaults to Notice, which also covers Question, None and any icon
            // not tested below.
            string message_title = "Notice";
            // In Windows Forms, Asterisk and Information share one enum value, as do Exclamation
            // and Warning, and Error, Hand and Stop, so each test also catches the aliases.
            if (yb_messagebox_ico == MessageBoxIcon.Asterisk)
            {
                message_title = "Notice";
            }
            else if (yb_messagebox_ico == MessageBoxIcon.Error)
            {
                message_title = "Error";
            }
            else if (yb_messagebox_ico == MessageBoxIcon.Exclamation || yb_messagebox_ico == MessageBoxIcon.Warning)
            {
                message_title = "Alarm";
            }
            // The English key is not shown directly: it goes through
            // GobalData.allcatalog.GetString and the returned text becomes the caption, while the
            // message is shown unchanged. Only an OK button is offered, and the call blocks until
            // it is pressed.
            MessageBox.Show(yb_message, GobalData.allcatalog.GetString(message_title), MessageBoxButtons.OK, yb_messagebox_ico);
        }

        /// <summary>
        /// 显示是否提示信息框
        /// </summary>
        /// <param name="yb_message">显示信息</param>
        public static DialogResult YB_Message_Notice_Show_YesNoCancel(string yb_caption, string yb_message)
        {
            // Unlike YB_Message_Show, the caption is shown as given with no catalog lookup. The
            // caller branches on the returned DialogResult, which is Yes, No or Cancel.
            return MessageBox.Show(yb_message, yb_caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 显示是否提示信息框
        /// </summary>
        /// <param name="yb_message">显示信息</param>
        public static DialogResult YB_Message_Notice_Show_YesNo(string yb_caption, string yb_message)
        {
            // A Windows Forms YesNo box cannot be dismissed with Escape or the close button, so
            // the result here is always Yes or No.
            return MessageBox.Show(yb_message, yb_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 显示是否提示信息框
        /// </summary>
        /// <param name="yb_message">显示信息</param>
        public static DialogResult YB_Message_Notice_Show_OKCancel(string yb_caption, string yb_message)
        {
            // Pressing Escape or closing the box returns Cancel, the same as the Cancel button.
            return MessageBox.Show(yb_message, yb_caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 获取动态节目界面上的最大Z顺序值
        /// </summary>
        /// <param name="yb_parent_control">父容器控件</param>
        /// <returns>返回最大顺序值</returns>
        public static int YB_FmMain_DesignForm_Get_Z_Index(Control yb_parent_control)
        {
            // Counts the child controls of the eight design types tested below and returns that
            // count. With three pictures, one clock and a label on the surface the result is 4;
            // labels and all other control types are ignored.
            int zorder_max = 0;
            foreach (Control tempctrl in yb_parent_control.Controls)
            {
                if (tempctrl is YBDesignCtrlPicture || tempctrl is YBDesignCtrlVideo || tempctrl is YBDesignCtrlClockPanel
                    || tempctrl is YBDesignCtrlTimePanel || tempctrl is YBDesignCountDownPanel || tempctrl is YBDesignCtrlFontPanel
                    || tempctrl is YBDesignCtrlLuarPanel || tempctrl is YBDesignCtrlSensorPanel)
                {
                    zorder_max += 1;
                }
            }
            return zorder_max;
        }
        /// <summary>
        /// 生成场景模型预览界面
        /// </summary>
        /// <param name="designform"></param>
        /// <returns></returns>
        public static Bitmap YB_Draw_ScenePic(Control designform)
        {
            // The canvas has the design form's size and starts black, so any area no panel covers
            // stays black in the preview.
            Bitmap yb_bmp = new Bitmap(designform.Width, designform.Height);
            System.Drawing.Graphics yb_graphics;
            yb_graphics = System.Drawing.Graphics.FromImage(yb_bmp);
            yb_graphics.Clear(Color.Black);
            Control panelctrl;
            int panel_count = designform.Controls.Count;
            // Windows Forms keeps index 0 at the front of the z-order, so walking from the last
            // child to the first paints back to front and the topmost panel ends up drawn over the
            // ones beneath it.
            for (int i = panel_count - 1; i >= 0; i--)
            {
                panelctrl = designform.Controls[i];
                // Only six design types are drawn. Luar and sensor panels, which
                // YB_FmMain_DesignForm_Get_Z_Index does count, do not appear in this preview.
                if (panelctrl is YBDesignCtrlPicture || panelctrl is YBDesignCtrlVideo
                    || panelctrl is YBDesignCtrlClockPanel || panelctrl is YBDesignCtrlTimePanel
                    || panelctrl is YBDesignCountDownPanel || panelctrl is YBDesignCtrlFontPanel)
                {
                    // A panel with no background image is skipped, leaving the black canvas or
                    // earlier panels visible where it sits.
                    if (panelctrl.BackgroundImage != null)
                    {
                        // The background is stretched to the panel's current size and placed at
                        // the panel's Left and Top. Those are relative to the design form, so they
                        // line up with the canvas origin.
                        Bitmap yb_ctrl_bmp = new Bitmap(panelctrl.BackgroundImage, panelctrl.Width, panelctrl.Height);
                        yb_graphics.DrawImage(yb_ctrl_bmp, panelctrl.Left, panelctrl.Top);
                    }
                }
            }
            // The Graphics object is released before returning; the bitmap goes to the caller, who
            // must dispose it.
            yb_graphics.Dispose();
            yb_graphics = null;
            return yb_bmp;
        }
        /// <summary>
        /// 裁剪控件图层
        /// </summary>
        /// <param name="yb_image"></param>
        /// <param name="yb_img_size"></param>
        /// <returns></returns>
        public static Bitmap YB_Design_PubMehtod_Cut_Image(Image yb_image, Size yb_img_size)
        {
            // new Bitmap(image, size) scales the whole image into the new size rather than cutting
            // out a region, so a 200x100 image asked for 100x100 comes back squeezed horizontally.
            // The source image is left untouched and stays owned by the caller.
            Bitmap yb_cut_bmp = new Bitmap(yb_image, yb_img_size);
            return yb_cut_bmp;
        }
        /// <summary>
        /// 根据原图片的比例改变图片的大小
        /// </summary>
        /// <param name="imagefile">图片文件</param>
        /// <param name="panelsize">控件大小</param>
        /// <param name="strecthimagestyle">拉伸类型</param>
        /// <returns></returns>
        public static Bitmap YB_Convert_Picture(string imagefile, Size panelsize, int strecthimagestyle)
        {
            // Stays null when strecthimagestyle is neither 0 nor 1, so such a call returns null
            // after the file has been loaded and released.
            Bitmap bitmap = null;
            // Image.FromFile keeps the file locked until the image is disposed at the end of the
            // method. A missing or unreadable file throws to the caller.
            Image image = Image.FromFile(imagefile);
            if (strecthimagestyle == 0)
            {
                // Style 0 stretches the picture to the panel size and ignores its aspect ratio.
                bitmap = new Bitmap(image, panelsize);
            }
            else if (strecthimagestyle == 1)
            {
                //针对图片不拉伸,只对图片进行等比例的缩放
                if (image.Width <= panelsize.Width && image.Height <= panelsize.Height)
                {
                    // A picture that already fits is not enlarged but centred by halving the spare
                    // room: a 100x50 image on a 400x400 panel is drawn at (150, 175), and the rest
                    // of the new bitmap stays transparent.
                    int wc = (panelsize.Width - image.Width) / 2;
                    int hc = (panelsize.Height - image.Height) / 2;
                    bitmap = new Bitmap(panelsize.Width, panelsize.Height);
                    Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                    g.DrawImage(image, wc, hc);
                    g.Dispose();
                    g = null;
                }
                else
                {
                    // Otherwise the smaller of the two ratios is used so the whole picture fits.
                    // For 800x600 into 400x400 the ratios are 0.5 and 0.667, so 0.5 wins and the
                    // picture shrinks to 400x300. This branch also runs when only one side is too
                    // large.
                    double image_panel_width_scale = (double)panelsize.Width / (double)image.Width;
                    double image_panel_height_scale = (double)panelsize.Height / (double)image.Height;
                    double cutmap_scale = image_panel_width_scale > image_panel_height_scale ? image_panel_height_scale : image_panel_width_scale;
                    // Casting to int truncates, so a scaled side can come out one pixel short of
                    // the panel.
                    int cutmap_width = (int)(image.Width * cutmap_scale);
                    int cutmap_height = (int)(image.Height * cutmap_scale);
                    Bitmap cut_tempbitmap = new Bitmap(image, cutmap_width, cutmap_height);
                    bitmap = new Bitmap(panelsize.Width, panelsize.Height);
                    Graphics graph = System.Drawing.Graphics.FromImage(bitmap);
                    // A scaled picture that fills the panel exactly is drawn at the origin with no
                    // centring.
                    if (cutmap_width == panelsize.Width && cutmap_height == panelsize.Height)
                    {
                        graph.DrawImage(cut_tempbitmap, 0, 0);
                    }
                    else
                    {
                        // When the width ratio is the smaller one, the picture spans the full
                        // width and is centred vertically. In the 400x300 example, yloca is (400 -
                        // 300) / 2 = 50.
                        if (image_panel_width_scale < image_panel_height_scale)
                        {
                            int yloca = (int)((panelsize.Height - cutmap_height) / 2);
                            graph.DrawImage(cut_tempbitmap, 0, yloca);
                        }
                        else if (image_panel_width_scale > image_panel_height_scale)
                        {
                            // When the height ratio is smaller, the picture spans the full height
                            // and is centred horizontally instead.
                            int xloca = (int)((panelsize.Width - cutmap_width) / 2);
                            graph.DrawImage(cut_tempbitmap, xloca, 0);
                        }
                    }
                    graph.Dispose();
                    graph = null;
                    // The intermediate scaled copy is needed only for drawing and is released
                    // here. The returned bitmap is the caller's to dispose.
                    cut_tempbitmap.Dispose();
                }
            }
            // Disposing the source image also ends the file lock that FromFile took.
            image.Dispose();
            return bitmap;
        }
        /// <summary>
        /// 图片透明消除
        /// </summary>
        /// <param name="yb_bmp"></param>
        /// <param name="yb_alapa"></param>
        /// <returns></returns>
        public static Bitmap YB_Design_PubMethod_Create_Alapa_Bitmap(Bitmap yb_bmp, int yb_alapa)
        {
            // The input bitmap is only read; a new bitmap of the same size receives the result, so
            // the caller keeps ownership of both.
            Bitmap newBmp = yb_bmp;
            Bitmap bmp = new Bitmap(newBmp.Width, newBmp.Height);
            for (int i = 0; i < newBmp.Width; i++)
            {
                for (int j = 0; j < newBmp.Height; j++)
                {
                    // Each pixel keeps its red, green and blue values but takes yb_alapa as alpha,
                    // replacing any transparency it had. With yb_alapa 128, a pixel (255, 10, 20,
                    // 30) becomes (128, 10, 20, 30). A value outside 0..255 makes Color.FromArgb
                    // throw. This makes one GetPixel and one SetPixel call per pixel, so time
                    // grows with the pixel count.
                    bmp.SetPixel(i, j, Color.FromArgb(yb_alapa, newBmp.GetPixel(i, j)));
                }
            }
            return bmp;
        }
        #region 系统图标处理函数
        /// <summary>
        /// 从原图文件中获取16位ICO格式图标
        /// </summary>
        /// <param name="yb_input_file">原图片文件（ico文件）</param>
        /// <param name="yb_output_file">输出文件</param>
        public static void YB_PubMehtod_Get_16_Bit_ICO(string yb_input_file, string yb_output_file)
        {
            // The source is loaded only to be resized. The number in the method name is the edge
            // length of the square it is scaled to, whatever the source's aspect ratio.
            Image img = Image.FromFile(yb_input_file);
            Bitmap bmp = new Bitmap(img, new Size(16, 16));
            // Saved through an Icon: a Bitmap made in memory saves as PNG whatever the file name.
            using (Icon icon = Icon.FromHandle(bmp.GetHicon()))
            using (FileStream fs = File.Create(yb_output_file))
            {
                // File.Create above overwrites an existing output file. The icon is built from an
                // HICON taken from the resized bitmap.
                icon.Save(fs);
            }
            // Both the resized bitmap and the source image are released here, which also ends the
            // lock Image.FromFile held on the input file.
            bmp.Dispose();
            bmp = null;
            img.Dispose();
            img = null;
        }

        /// <summary>
        /// 从原图文件中获取32位ICO格式图标
        /// </summary>
        /// <param name="yb_input_file">原图片文件（ico文件）</param>
        /// <param name="yb_output_file">输出文件</param>
        public static void YB_PubMehtod_Get_32_Bit_ICO(string yb_input_file, string yb_output_file)
        {
            // Same steps as the 16-pixel version, but the source is scaled to 32x32.
            Image img = Image.FromFile(yb_input_file);
            Bitmap bmp = new Bitmap(img, new Size(32, 32));
            // Saved through an Icon: a Bitmap made in memory saves as PNG whatever the file name.
            using (Icon icon = Icon.FromHandle(bmp.GetHicon()))
            using (FileStream fs = File.Create(yb_output_file))
            {
                icon.Save(fs);
            }
            bmp.Dispose();
            bmp = null;
            img.Dispose();
            img = null;
        }
        #endregion
        #endregion

        #region 控制module文件下载、版本升级、复制文件等
        /// <summary>
        /// 解压缩导出的节目压缩文件
        /// </summary>
        /// <param name="strZip">zip文件名（包含路径）</param>
        private bool ImportPorgram(string strZip)
        {
            //解决缓存目录
            string _tempFile = Application.StartupPath + "\\temp\\import";
            // The folder name is the zip's file name up to its first dot, so D:\shows\news.v2.zip
            // gives temp\import\news. A file name with no dot makes IndexOf return -1, and
            // Substring then throws.
            string _tempPath = strZip.Substring(strZip.LastIndexOf("\\") + 1);
            _tempPath = _tempPath.Substring(0, _tempPath.IndexOf("."));
            _tempFile = _tempFile + "\\" + _tempPath;
            // A folder left by an earlier import of the same name is deleted with all its
            // contents, so the import starts from an empty folder.
            if (System.IO.Directory.Exists(_tempFile))
            {
                DirectoryInfo dir = new DirectoryInfo(_tempFile);
                dir.Delete(true);
            }
            System.IO.Directory.CreateDirectory(_tempFile);
            // Returns true once the folder exists; any failure surfaces as an exception, not as
            // false.
            return true;
        }

        /// <summary>
        /// 导出节目
        /// </summary>
        /// <param name="filename">导出节目压缩文件名（包含路径）</param>
        private void ExportProgram(string filename)
        {
            string _dir_ProgramPath = "";
            string _file_name = "";
            string[] files = new string[0];
            // Staging folder under the application's startup directory; whatever it held before is
            // deleted first.
            string _targetDir = Application.StartupPath + "\\temp\\export\\onbonplayfile";
            if (System.IO.Directory.Exists(_targetDir))
            {
                DirectoryInfo dir = new DirectoryInfo(_targetDir);
                dir.Delete(true);
            }
            System.IO.Directory.CreateDirectory(_targetDir);
            for (int i = 0; i < files.Length; i++)
            {
                _dir_ProgramPath = files[i];
                _file_name = _dir_ProgramPath.Substring(_dir_ProgramPath.LastIndexOf('\\') + 1);
                _dir_ProgramPath = _targetDir + "\\" + _file_name;
                if (!System.IO.File.Exists(_dir_ProgramPath))
                {
                    System.IO.File.Copy(files[i], _dir_ProgramPath);
                }
            }
            _dir_ProgramPath = _targetDir + "\\" + "playlist.xml";
            DirectoryInfo directory = new DirectoryInfo(_targetDir);
            directory.Delete(true);
        }

        /// <summary>
        /// 创建播放文件目录
        /// </summary>
        /// <param name="yb_path"></param>
        public static void YB_Create_Onbonbx_Folder(string yb_path)
        {
            //获取或创建目录节点
            DirectoryInfo newD = new DirectoryInfo(yb_path);
            // DirectoryInfo.CreateSubdirectory succeeds when the folder already exists, so this
            // can run again on the same path without error. All the subfolders below are created
            // under that one child folder.
            DirectoryInfo newChild = newD.CreateSubdirectory("onbonbx");
            newChild.CreateSubdirectory("share");
            newChild.CreateSubdirectory("programs");
            newChild.CreateSubdirectory("lists");
            newChild.CreateSubdirectory("fonts");
            newChild.CreateSubdirectory("log");
            newChild.CreateSubdirectory("configs");
            newChild.CreateSubdirectory("batchs");
            newChild.CreateSubdirectory("schedules");
            newChild.CreateSubdirectory("bulletins");
            newChild.CreateSubdirectory("tables");
        }

        /// <summary>
        /// 获取唯一的Guid值
        /// </summary>
        /// <returns></returns>
        public static string YB_Create_New_Guid()
        {
            // Format N gives 32 lowercase hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }
        #endregion

        #region 数据转换函数
        /// <summary>
        /// 将颜色值转换为16进制字符串格式
        /// </summary>
        /// <param name="yb_color">颜色值</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Color_To_HexString(Color yb_color)
        {
            // ToArgb packs alpha into the top byte, and ToString("X") writes a negative int as its
            // two's-complement hex, so Color.Red becomes 0xFFFF0000 and opaque black becomes
            // 0xFF000000. No padding is added, so a colour with zero alpha can come out with fewer
            // than eight digits.
            string color_hexstring = ("0x" + yb_color.ToArgb().ToString("X"));
            return color_hexstring;
        }

        /// <summary>
        /// 16进制字符串格式的颜色转换为颜色值
        /// </summary>
        /// <param name="yb_color_hexstring">转换前的16进制字符串颜色格式</param>
        /// <returns>返回转换后的颜色值</returns>
        public static Color YB_Convert_HexString_To_Color(string yb_color_hexstring)
        {
            // Null or a string shorter than two characters falls back to black. Anything longer is
            // assumed to start with a two-character prefix such as 0x, which is dropped without
            // being checked.
            if (yb_color_hexstring == null || yb_color_hexstring.Length < 2)
            {
                return Color.Black;
            }
            yb_color_hexstring = yb_color_hexstring.Substring(2);
            // Base-16 Convert.ToInt32 accepts up to eight digits and reads values from 80000000
            // upward as negative, so FFFF0000 gives -65536 and FromArgb turns that back into
            // opaque red. Text that is not hex throws FormatException.
            int color_val = Convert.ToInt32(yb_color_hexstring, 16);
            return System.Drawing.Color.FromArgb(color_val);
        }

        /// <summary>
        /// 16进制字符串格式的颜色转换为自定义colors
        /// </summary>
        /// <param name="yb_customerscolor_hexstring"></param>
        /// <returns></returns>
        public static CustomerColors YB_Convert_HexString_To_CustomerColors(string yb_customerscolor_hexstring)
        {
            // Same prefix handling as the Color version, but the digits go through
            // Convert.ToUInt32 and are cast straight to CustomerColors. A number with no named
            // enum member still comes back as that number.
            if (yb_customerscolor_hexstring == null || yb_customerscolor_hexstring.Length < 2)
            {
                return CustomerColors.Black;
            }
            yb_customerscolor_hexstring = yb_customerscolor_hexstring.Substring(2);
            uint color_val = Convert.ToUInt32(yb_customerscolor_hexstring, 16);
            return (CustomerColors)color_val ;
        }
        /// <summary>
        /// 字幕的速度值，转换为16进制数值
        /// </summary>
        /// <param name="yb_custext_enable">字幕速度</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Custext_Enable_To_HexString(int yb_custext_enable)
        {
            // Puts 0x0 before the uppercase hex digits, so 5 becomes 0x05, 12 becomes 0x0C and 255
            // becomes 0x0FF. The extra zero does no harm, because the reader parses every digit
            // after the first two characters.
            string custext_enable_hexstring = ("0x0" + yb_custext_enable.ToString("X"));
            return custext_enable_hexstring;
        }

        /// <summary>
        /// 16进制字符串格式自定义字幕转换为字符速度
        /// </summary>
        /// <param name="yb_custext_enable_hexstring">转换前的16进制字符串字幕速度格式</param>
        /// <returns>返回转换后的字幕速度</returns>
        public static int YB_Convert_HexString_To_Custext_Enable(string yb_custext_enable_hexstring)
        {
            // Shared rule for this and the other HexString_To readers that follow. Null or fewer
            // than two characters gives 0; otherwise the first two characters are dropped and the
            // rest is parsed as base 16, so 0x0C gives 12. Text that is not hex after the prefix
            // throws.
            if (yb_custext_enable_hexstring == null || yb_custext_enable_hexstring.Length < 2)
            {
                return 0;
            }
            yb_custext_enable_hexstring = yb_custext_enable_hexstring.Substring(2);
            return Convert.ToInt32(yb_custext_enable_hexstring, 16);
        }

        /// <summary>
        /// 字体样式（是否粗体字）转换为十六进制数据
        /// </summary>
        /// <param name="yb_font_bold">字体样式（是否粗体字）</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Font_Bold_To_HexString(int yb_font_bold)
        {
            // The bold flag is written the same way as the speed value, so 1 becomes 0x01, and
            // YB_Convert_HexString_To_Font_Bold reads it back.
            string font_bold_hexstring = ("0x0" + yb_font_bold.ToString("X"));
            return font_bold_hexstring;
        }

        /// <summary>
        /// 16进制字符串格式字体样式（是否粗体字）转换为字体样式
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串字体样式（是否粗体字）格式</param>
        /// <returns>返回转换后的字体样式（是否粗体字）</returns>
        public static int YB_Convert_HexString_To_Font_Bold(string yb_font_bold_hexstring)
        {
            // A missing or too-short value reads as 0, the same as an explicit 0x00.
            if (yb_font_bold_hexstring == null || yb_font_bold_hexstring.Length < 2)
            {
                return 0;
            }
            yb_font_bold_hexstring = yb_font_bold_hexstring.Substring(2);
            return Convert.ToInt32(yb_font_bold_hexstring, 16);
        }

        /// <summary>
        /// 字体样式（是否斜体字）转换为字体样式
        /// </summary>
        /// <param name="yb_font_bold">字体样式（是否斜体字）</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Font_Italic_To_HexString(int yb_font_italic)
        {
            // The italic flag is formatted like the bold flag: 0 becomes 0x00 and 1 becomes 0x01.
            string font_italic_hexstring = ("0x0" + yb_font_italic.ToString("X"));
            return font_italic_hexstring;
        }

        /// <summary>
        /// 16进制字符串格式字体样式（是否斜体字）转换为字体样式
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串字体样式（是否斜体字）格式</param>
        /// <returns>返回转换后的字体样式（是否斜体字）</returns>
        public static int YB_Convert_HexString_To_Font_Italic(string yb_font_italic_hexstring)
        {
            if (yb_font_italic_hexstring == null || yb_font_italic_hexstring.Length < 2)
            {
                return 0;
            }
            yb_font_italic_hexstring = yb_font_italic_hexstring.Substring(2);
            return Convert.ToInt32(yb_font_italic_hexstring, 16);
        }

        /// <summary>
        /// 字体样式（是否下划线）转换为字体样式
        /// </summary>
        /// <param name="yb_font_bold">字体样式（是否下划线）</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Font_Underline_To_HexString(int yb_font_underline)
        {
            // Uses lowercase x, so 10 becomes 0x0a where the bold writer would give 0x0A. The
            // readers parse either case, so both styles can appear in one file.
            string font_underline_hexstring = ("0x0" + yb_font_underline.ToString("x"));
            return font_underline_hexstring;
        }

        /// <summary>
        /// 16进制字符串格式字体样式（是否下划线）转换为字体样式
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串字体样式（是否下划线）格式</param>
        /// <returns>返回转换后的字体样式（是否下划线）</returns>
        public static int YB_Convert_HexString_To_Font_Underline(string yb_font_underline_hexstring)
        {
            if (yb_font_underline_hexstring == null || yb_font_underline_hexstring.Length < 2)
            {
                return 0;
            }
            yb_font_underline_hexstring = yb_font_underline_hexstring.Substring(2);
            return Convert.ToInt32(yb_font_underline_hexstring, 16);
        }

        /// <summary>
        /// 显示UGT的时差转换为16进制数据
        /// </summary>
        /// <param name="yb_font_bold">显示UGT的时差</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Time_Diff_To_HexString(int yb_time_diff)
        {
            // A negative offset is written as two's complement after the 0x0 prefix, so -8 becomes
            // 0x0fffffff8.
            string hexstring = ("0x0" + yb_time_diff.ToString("x"));
            return hexstring;
        }

        /// <summary>
        /// 16进制字符串格式显示UGT的时差转换为时差值
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串时差格式</param>
        /// <returns>返回转换后的时差值</returns>
        public static int YB_Convert_HexString_To_Time_Diff(string yb_time_diff_hexstring)
        {
            // A null or too-short value reads as an offset of zero.
            if (yb_time_diff_hexstring == null || yb_time_diff_hexstring.Length < 2)
            {
                return 0;
            }
            yb_time_diff_hexstring = yb_time_diff_hexstring.Substring(2);
            return Convert.ToInt32(yb_time_diff_hexstring, 16);
        }

        /// <summary>
        /// 倒计时时差播放方式转换为16进制数据
        /// </summary>
        /// <param name="yb_font_bold">倒计时时差播放方式</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_PlayMode_To_HexString(int yb_playmode)
        {
            // The play mode is formatted the same way, so mode 2 is written as 0x02.
            string hexstring = ("0x0" + yb_playmode.ToString("x"));
            return hexstring;
        }

        /// <summary>
        /// 16进制字符串格式显示UGT的时差转换为时差值
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串倒计时时差播放方式</param>
        /// <returns>返回转换后的倒计时时差播放方式</returns>
        public static int YB_Convert_HexString_To_PlayMode(string yb_playmode_hexstring)
        {
            // A missing value reads as mode 0.
            if (yb_playmode_hexstring == null || yb_playmode_hexstring.Length < 2)
            {
                return 0;
            }
            yb_playmode_hexstring = yb_playmode_hexstring.Substring(2);
            return Convert.ToInt32(yb_playmode_hexstring, 16);
        }

        /// <summary>
        /// 32位整数数值转换为16进制数据
        /// </summary>
        /// <param name="yb_font_bold">16进制数据32位</param>
        /// <returns>返回转换后的16进制字符串</returns>
        public static string YB_Convert_Int32_To_HexString(int yb_int32_val)
        {
            // Pads to an even number of digits rather than always adding a zero. 255 gives ff and
            // becomes 0xff, 256 gives 100 and becomes 0x0100, and -1 gives ffffffff and becomes
            // 0xffffffff.
            string _hexstring = yb_int32_val.ToString("x");
            if (_hexstring.Length % 2 != 0)
            {
                return "0x0" + _hexstring;
            }
            return "0x" + _hexstring;
        }

        /// <summary>
        /// 16进制字符串格式显示转字符串转换为32位整数数值
        /// </summary>
        /// <param name="yb_font_bold_hexstring">转换前的16进制字符串</param>
        /// <returns>返回转换后的时差值</returns>
        public static int YB_Convert_HexString_To_Int32(string yb_hexstring)
        {
            // Reads back any of the 0x-prefixed forms above. 0xffffffff parses to -1, because
            // base-16 Convert.ToInt32 reads eight digits from 80000000 up as negative.
            if (yb_hexstring == null || yb_hexstring.Length < 2)
            {
                return 0;
            }
            yb_hexstring = yb_hexstring.Substring(2);
            return Convert.ToInt32(yb_hexstring, 16);
        }

        /// <summary>
        /// 布尔类型数据转换为32位整数数值
        /// </summary>
        /// <param name="yb_result">布尔类型数据</param>
        /// <returns>返回转换后的32位整数</returns>
        public static int YB_Convert_Bool_To_Int32(bool yb_result)
        {
            // true maps to 1 and false to 0, matching YB_Convert_Int32_To_Bool.
            if (yb_result)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 32位整数数值转换为布尔类型数据
        /// </summary>
        /// <param name="yb_result">布尔类型数据</param>
        /// <returns>返回转换后的32位整数</returns>
        public static bool YB_Convert_Int32_To_Bool(int yb_val)
        {
            // Only exactly 1 is true; 2, -1 and every other value read as false.
            if (yb_val == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 文本转换为16进制字符串
        /// </summary>
        /// <param name="yb_text"></param>
        /// <returns></returns>
        public static string YB_Convert_Text_To_HexString(string yb_text)
        {
            // Each character becomes four hex digits, high byte first, and characters are joined
            // with commas. For example, AB gives 0041,0042 and 中 gives 4e2d. An empty string gives
            // an empty result, and a null string throws on Length.
            string _hexstring = "";
            string _tempstring = "";
            string temp1 = "";
            byte[] buff;
            int i = -1; ;
            for (int k = 0; k < yb_text.Length; k++)
            {
                // GetBytes on a char always returns the two bytes of the UTF-16 unit, low byte
                // first on x86, so i is 1 and walking j down from it writes the high byte first.
                buff = BitConverter.GetBytes(yb_text[k]);
                i = buff.Length - 1;
                for (int j = i; j >= 0; j--)
                {
                    // Format x drops leading zeros, so a byte 0 comes out as 0 and is padded back
                    // to 00, keeping four digits per character.
                    _tempstring = buff[j].ToString("x");
                    if (_tempstring.Length < 2)
                    {
                        _tempstring = "0" + _tempstring;
                    }
                    temp1 += _tempstring;
                }
                _hexstring += temp1 + ",";
                temp1 = "";
            }
            // Only the comma left after the last character is trimmed. A surrogate pair comes out
            // as two comma-separated groups, one for each UTF-16 unit.
            return _hexstring.TrimEnd(',');
        }

        /// <summary>
        /// 16进制字符串转换为文本
        /// </summary>
        /// <param name="yb_hexstring"></param>
        /// <returns></returns>
        public static string YB_Convert_HexString_To_Text(string yb_hexstring)
        {
            // Reverses YB_Convert_Text_To_HexString: each comma-separated group is one UTF-16
            // unit, so 0041,0042 decodes to AB.
            if (yb_hexstring == null || yb_hexstring == "")
            {
                return "";
            }
            string[] charstr;
            // A string without commas becomes a single group, which Split would also give; this
            // test only avoids the Split call.
            if (yb_hexstring.IndexOf(',') < 0)
            {
                charstr = new string[] { yb_hexstring };
            }
            else
            {
                charstr = yb_hexstring.Split(',');
            }
            int charlength = charstr.Length;
            byte[] temp = new byte[2];
            // Two output bytes per group, laid out low byte then high byte, the order
            // Encoding.Unicode expects.
            byte[] temp1 = new byte[charlength * 2];
            for (int i = 0; i < charlength; i++)
            {
                // A four-digit group splits into a high byte and a low byte: 4e2d gives
                // temp[1]=0x4e and temp[0]=0x2d. A two-digit group is a unit below 0x100, with a
                // zero high byte. A group of any other length is not parsed, and the bytes left in
                // temp by the previous group (zeros for the first) are copied in its place.
                if (charstr[i].Length == 4)
                {
                    temp[1] = Convert.ToByte(charstr[i].Substring(0, 2), 16);
                    temp[0] = Convert.ToByte(charstr[i].Substring(2, 2), 16);
                }
                else if (charstr[i].Length == 2)
                {
                    temp[1] = 0;
                    temp[0] = Convert.ToByte(charstr[i], 16);
                }
                temp1[i * 2] = temp[0];
                temp1[(i * 2 + 1)] = temp[1];
            }
            // Encoding.Unicode is UTF-16 little-endian, which matches the low-byte-first order
            // filled in above.
            string charLabel = System.Text.Encoding.Unicode.GetString(temp1);
            return charLabel;
        }

        /// <summary>
        /// 根据控件的字体名称获取获取字体索引值
        /// </summary>
        /// <param name="yb_fonttable"></param>
        /// <param name="yb_font_name"></param>
        /// <returns></returns>
        public static int YB_Convert_FontName_To_FontIndex(YBAppSoftFontSettings yb_fonttable, string yb_font_name)
        {
            // Falls back to 0, so an unknown name, a null table or an empty name all return the
            // index of the first table entry. The result alone does not tell a miss from a match
            // on entry 0.
            int yb_foont_index = 0;
            if (yb_fonttable != null)
            {
                if (yb_fonttable.FontTable != null)
                {
                    if (yb_font_name != "")
                    {
                        for (int i = 0; i < yb_fonttable.FontTable.Length; i++)
                        {
                            string yb_font_name_temp = yb_fonttable.FontTable[i].FontName.ToUpper();
                            // Names are compared without regard to case by upper-casing both
                            // sides, and the first match wins.
                            if (yb_font_name_temp == yb_font_name.ToUpper())
                            {
                                yb_foont_index = i;
                                break;
                            }
                        }
                    }
                }
            }
            return yb_foont_index;
        }
        /// <summary>
        /// 16进制字体名称
        /// </summary>
        /// <param name="yb_fonttable"></param>
        /// <param name="yb_font_index"></param>
        /// <returns></returns>
        public static string YB_Convert_FontIndex_To_FontName(YBAppSoftFontSettings yb_fonttable, int yb_font_index)
        {
            // Default returned whenever the table is missing or the index is past its end.
            string yb_font_name = "simsum.ttc";
            if (yb_fonttable != null)
            {
                if (yb_fonttable.FontTable != null)
                {
                    // Only the upper bound is checked, so callers must pass an index of zero or
                    // more.
                    if (yb_fonttable.FontTable.Length > yb_font_index)
                    {
                        yb_font_name = yb_fonttable.FontTable[yb_font_index].FontName;
                    }
                }
            }
            return yb_font_name;
        }

        public static string YB_Get_FontDesc_To_FontName(YBAppSoftFontSettings yb_fonttable, string fontname)
        {
            // Default description returned when no entry matches.
            string yb_font_desc = "宋体";
            if (yb_fonttable != null)
            {
                if (yb_fonttable.FontTable != null)
                {
                    if (fontname != "")
                    {
                        for (int i = 0; i < yb_fonttable.FontTable.Length; i++)
                        {
                            // Unlike the name-to-index lookup, this comparison is case-sensitive,
                            // so a name that differs only in case gets the default description.
                            if (fontname == yb_fonttable.FontTable[i].FontName)
                            {
                                yb_font_desc = yb_fonttable.FontTable[i].FontDesc;
                                break;
                            }
                        }
                    }
                }
            }
            return yb_font_desc;
        }
        /// <summary>
        /// 获取储存空间大小转换为带KB,MB,GB单位的字符串
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string YB_Get_Storage_Capacity_Unit(double size)
        {
            // Each step divides by 1024 only while the value is strictly greater than 1024. So
            // exactly 1024 stays 1024.00Byte, 1536 becomes 1.50KB, 3221225472 becomes 3.00GB, and
            // anything larger still stays in GB, such as 2048.00GB for two binary terabytes. The
            // two decimals use the current culture's separator.
            string _size = "";
            if (size > 1024)
            {
                size /= 1024;
                if (size > 1024)
                {
                    size /= 1024;
                    if (size > 1024)
                    {
                        size /= 1024;
                        _size = size.ToString("0.00") + "GB";
                    }
                    else
                    {
                        _size = size.ToString("0.00") + "MB";
                    }
                }
                else
                {
                    _size = size.ToString("0.00") + "KB";
                }
            }
            else
            {
                _size = size.ToString("0.00") + "Byte";
            }
            return _size;
        }

        /// <summary>
        /// sd卡获取的字节流转为字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string YB_Convert_SDCard_ByteArray_To_String(byte[] data)
        {
            string _returnstr = "";
            // Encoding.ASCII turns every byte above 0x7F into a question mark.
            _returnstr = System.Text.Encoding.ASCII.GetString(data);
            if (_returnstr != "")
            {
                // The text is cut after the first null character, and that null is kept as the
                // last character, so bytes 41 42 00 00 give A, B and a trailing null. With no null
                // at all, IndexOf returns -1 and the result is empty.
                int index = _returnstr.IndexOf('\0');
                _returnstr = _returnstr.Substring(0, (index + 1));
            }
            return _returnstr;
        }

        /// <summary>
        /// 时钟组件宽度转换
        /// </summary>
        /// <param name="strLen"></param>
        /// <returns></returns>
        public static int YB_ClockPanel_Convert_Len_String_To_Int(string strLen)
        {
            int len = 0;
            // The text is parsed with the current culture, multiplied by ten and truncated, so 1.5
            // gives 15 and 1.25 gives 12. Text that is not a number throws FormatException.
            len = (int)(Convert.ToDouble(strLen) * 10);
            return len;
        }
        /// <summary>
        /// 获取文件的md5hasn值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string YB_Get_MD5Hash_From_File(string fileName)
        {
            try
            {
                // The file is opened with FileMode.Open, so it must already exist; the result is
                // its MD5 digest as lowercase hex.
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Format x2 keeps leading zeros, so the 16-byte digest always gives 32
                    // characters.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or locked file, is rethrown as a plain Exception
                // that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 根据计算出的md5码和长度要求截取字符
        /// </summary>
        /// <param name="context"></param>
        /// <param name="index"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string YB_Get_Md5_Pwd_String(string context, int index, int length)
        {
            string _returnstr = "";
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The text is hashed as UTF-16 little-endian bytes, so its digest differs from an
            // ASCII or UTF-8 hash of the same text.
            Byte[] clearBytes = Encoding.Unicode.GetBytes(context);
            Byte[] hashedBytes = md5.ComputeHash(clearBytes);
            for (int i = 0; i < hashedBytes.Length; i++)
            {
                // Format x drops leading zeros, so a byte 0x0a adds only a. The joined string is
                // therefore between 16 and 32 characters long, depending on the digest.
                _returnstr += hashedBytes[i].ToString("x");
            }
            // An index of -1 or a length of 0 asks for the whole string.
            if (index == -1 || length == 0)
            {
                return _returnstr;
            }
            // A window that fits inside the string is returned; one that would run past the end
            // returns the whole string instead. On a 30-character string, index 10 with length 8
            // gives characters 10 to 17, while index 25 with length 8 gives all 30.
            if ((index + length) <= _returnstr.Length)
            {
                return _returnstr.Substring(index, length);
            }
            return _returnstr;

        }
        #endregion
        #region 辅助写入传送块
        #region 写入字幕传输快
        /// <summary>
        /// 写字幕传输块文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="bulletinInfo"></param>
        /// <returns></returns>
        public static bool YB_Writer_Bulletin(string file, YB_Bulletin_Info bulletinInfo)
        {
            bool result = false;
            // The file is created or truncated before the try, so a failure to open it reaches the
            // caller as an exception rather than a false result.
            FileStream fileStream = new FileStream(file, System.IO.FileMode.Create, FileAccess.ReadWrite);
            TextWriter tw = new StreamWriter(fileStream);
            try
            {
                // The tick count is cast to int for the seed, and the id falls between 0 and
                // 99999998; it is not checked against earlier files.
                Random random = new Random((int)(DateTime.Now.Ticks));
                int id = random.Next(0, 99999999);

                // The layout is INI-style: bracketed section names, key=value lines and a blank
                // line between sections. YB_Reader_Bulletin reads it back by key alone and ignores
                // the section headers.
                tw.WriteLine("[version]");
                tw.WriteLine("version=v1.0");
                tw.WriteLine();

                tw.WriteLine("[type]");
                tw.WriteLine("type=bulletin");
                tw.WriteLine();

                tw.WriteLine("[id]");
                tw.WriteLine("id=" + id.ToString());
                tw.WriteLine();

                tw.WriteLine("[bulletin]");
                tw.WriteLine("name=" + bulletinInfo.bulletinname);
                tw.WriteLine("x=" + bulletinInfo.x.ToString());
                tw.WriteLine("y=" + bulletinInfo.y.ToString());
                tw.WriteLine("width=" + bulletinInfo.w.ToString());
                tw.WriteLine("height=" + bulletinInfo.h.ToString());
                // Colours go through YB_Convert_Color_To_HexString, so an opaque white background
                // is written as 0xFFFFFFFF.
                tw.WriteLine("bg_color=" + YB_Convert_Color_To_HexString(bulletinInfo.bgcolor));
                tw.WriteLine("play_time=" + bulletinInfo.playtime.ToString());
                tw.WriteLine("start_date=" + bulletinInfo.startdate);
                tw.WriteLine("stop_date=" + bulletinInfo.stopdate);
                tw.WriteLine("on_time1=" + bulletinInfo.ontime1);
                tw.WriteLine("off_time1=" + bulletinInfo.offtime1);
                tw.WriteLine("on_time2=" + bulletinInfo.ontime2);
                tw.WriteLine("off_time2=" + bulletinInfo.offtime2);
                tw.WriteLine("on_time3=" + bulletinInfo.ontime3);
                tw.WriteLine("off_time3=" + bulletinInfo.offtime3);
                tw.WriteLine("font_name=" + bulletinInfo.fontname);
                tw.WriteLine("font_size=" + bulletinInfo.fontsize.ToString());
                tw.WriteLine("font_color=" + YB_Convert_Color_To_HexString(bulletinInfo.fontcolor));
                // The text is written as the comma-separated four-digit hex groups from
                // YB_Convert_Text_To_HexString. Line breaks and equals signs in the message
                // therefore cannot split or cut the key=value line.
                tw.WriteLine("content=" + YB_Convert_Text_To_HexString(bulletinInfo.context));
                // YB_Reader_Bulletin has no branch for these four effect and speed keys, so they
                // are not restored on reading.
                tw.WriteLine("display_effects=" + bulletinInfo.display_effects.ToString());
                tw.WriteLine("display_speed=" + bulletinInfo.display_speed.ToString());
                tw.WriteLine("clear_effects=" + bulletinInfo.clear_effects.ToString());
                tw.WriteLine("clear_speed=" + bulletinInfo.clear_speed.ToString());

                // Both the writer and the stream are flushed before result is set, so true means
                // the text has reached the file stream.
                tw.Flush();
                fileStream.Flush();
                result = true;
            }
            catch (System.Exception exp)
            {
                // Any exception while writing yields false; the partly written file stays on disk.
                result = false;
            }
            finally
            {
                // The writer and then the underlying stream are closed whether or not writing
                // failed.
                tw.Close();
                tw.Dispose();
                fileStream.Close();
                fileStream.Dispose();
            }
            return result;
        }
        #endregion

        #region 读取字幕传输快
        /// <summary>
        /// 读取字幕传输块文件
        /// </summary>
        /// <param name="bulletinfile"></param>
        /// <returns></returns>
        public static YB_Bulletin_Info YB_Reader_Bulletin(string bulletinfile)
        {
            // A missing file returns a default-constructed object rather than null, so the result
            // alone does not tell a missing file from an empty one.
            YB_Bulletin_Info _returnResult = new YB_Bulletin_Info();
            if (!File.Exists(bulletinfile))
            {
                return _returnResult;
            }
            string readerString = "";
            string[] readerVal = new string[0];
            TextReader reader = new StreamReader(bulletinfile);
            while ((readerString = reader.ReadLine()) != null)
            {
                // Only lines with an equals sign after position 0 are parsed, which skips section
                // headers, blank lines and any line starting with =.
                if (readerString.IndexOf('=') > 0)
                {
                    // Split cuts at every =, and only the first two pieces are used, so a value
                    // that itself contains = is cut short at that sign.
                    readerVal = readerString.Split('=');
                    if (readerVal[0] == "name")
                    {
                        _returnResult.bulletinname = readerVal[1];
                    }
                    else if (readerVal[0] == "x")
                    {
                        // Numeric fields go through Convert.ToInt32, so a non-numeric value throws
                        // out of this method.
                        _returnResult.x = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "y")
                    {
                        _returnResult.y = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "width")
                    {
                        _returnResult.w = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "height")
                    {
                        _returnResult.h = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "bg_color")
                    {
                        _returnResult.bgcolor = YB_Convert_HexString_To_Color(readerVal[1]);
                    }
                    else if (readerVal[0] == "play_time")
                    {
                        _returnResult.playtime = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "start_date")
                    {
                        _returnResult.startdate = readerVal[1];
                    }
                    else if (readerVal[0] == "stop_date")
                    {
                        _returnResult.stopdate = readerVal[1];
                    }
                    else if (readerVal[0] == "on_time1")
                    {
                        _returnResult.ontime1 = readerVal[1];
                    }
                    else if (readerVal[0] == "off_time1")
                    {
                        _returnResult.offtime1 = readerVal[1];
                    }
                    else if (readerVal[0] == "on_time2")
                    {
                        _returnResult.ontime2 = readerVal[1];
                    }
                    else if (readerVal[0] == "off_time2")
                    {
                        _returnResult.offtime2 = readerVal[1];
                    }
                    else if (readerVal[0] == "on_time3")
                    {
                        _returnResult.ontime3 = readerVal[1];
                    }
                    else if (readerVal[0] == "off_time3")
                    {
                        _returnResult.offtime3 = readerVal[1];
                    }
                    else if (readerVal[0] == "font_name")
                    {
                        _returnResult.fontname = readerVal[1];
                    }
                    else if (readerVal[0] == "font_size")
                    {
                        _returnResult.fontsize = Convert.ToInt32(readerVal[1]);
                    }
                    else if (readerVal[0] == "font_color")
                    {
                        _returnResult.fontcolor = YB_Convert_HexString_To_Color(readerVal[1]);
                    }
                    else if (readerVal[0] == "content")
                    {
                        // The content is kept exactly as stored, as the hex groups written by
                        // YB_Writer_Bulletin; YB_Convert_HexString_To_Text turns it back into
                        // text.
                        _returnResult.context = readerVal[1];
                    }
                    else if (readerVal[0] == "move_flg")
                    {
                        // YB_Writer_Bulletin does not write move_flg. When it is present, 0 clears
                        // coverflag and any other value sets it; when it is absent, coverflag
                        // keeps its default.
                        if (readerVal[1] == "0")
                        {
                            _returnResult.coverflag = false;
                        }
                        else
                        {
                            _returnResult.coverflag = true;
                        }
                    }
                }
            }
            // Keys not listed above are skipped, and when a key appears twice the later line wins.
            reader.Close();
            return _returnResult;
        }
        #endregion

        #region 视频转换后输出的文件名称
        /// <summary>
        /// 视频转换后输出的文件名称
        /// </summary>
        /// <param name="videoextenindex"></param>
        /// <param name="videobitrate"></param>
        /// <param name="srcfile"></param>
        /// <returns></returns>
        public static string YB_VideoConvert_FileName(int videoextenindex, int videobitrate, string srcfile)
        {
            // Despite its name, this variable holds the file extension chosen by the index below.
            string _dir_ProgramPath = "";
            string _tempConvertVideoFileName = "";
            string _tempVideoLevel;
            int i = videoextenindex;
            #region  获取视频格式
            // Index 0 to 8 picks the container extension; any other index leaves it empty, so the
            // name comes out with no extension.
            switch (i)
            {
                case 0:
                    _dir_ProgramPath = ".avi";
                    break;
                case 1:
                    _dir_ProgramPath = ".mpeg";
                    break;
                case 2:
                    _dir_ProgramPath = ".mp4";
                    break;
                case 3:
                    _dir_ProgramPath = ".mov";
                    break;
                case 4:
                    _dir_ProgramPath = ".mkv";
                    break;
                case 5:
                    _dir_ProgramPath = ".flv";
                    break;
                case 6:
                    _dir_ProgramPath = ".wmv";
                    break;
                case 7:
                    _dir_ProgramPath = ".webm";
                    break;
                case 8:
                    _dir_ProgramPath = ".3gp";
                    break;
                default:
                    break;
            }
            #endregion
            _tempVideoLevel = "L";
            #region 获取视频转换箱视频级别
            // The level letter depends on exact bitrate values: 1500 gives L, 2000 gives M, 3000
            // gives H, and anything else, such as 2500, gives O.
            if (videobitrate == 1500)
            {
                _tempVideoLevel = "L";
            }
            else if (videobitrate == 2000)
            {
                _tempVideoLevel = "M";
            }
            else if (videobitrate == 3000)
            {
                _tempVideoLevel = "H";
            }
            else
            {
                _tempVideoLevel = "O";
            }
            #endregion
            // Only the source's base name is kept, without its folder or extension: index 2,
            // bitrate 2000 and C:\v\clip.avi give clip_Convert_M.mp4.
            _tempConvertVideoFileName = Path.GetFileNameWithoutExtension(srcfile) + "_Convert_" + _tempVideoLevel + _dir_ProgramPath;
            return _tempConvertVideoFileName;
        }
        #endregion

        #region 检查转换后的视频是否适合LED屏
        /// <summary>
        /// 检查转换后的视频是否适合LED屏
        /// </summary>
        /// <param name="videofile"></param>
        /// <returns></returns>
        public static bool YB_Check_Video_Adapt_LedCard(string videofile, ValneFen.YBProgram.YBScreen screen, out YBPPicInfo picinfo)
        {
            bool isAdapt = false;
            // picinfo is set to an empty value first and replaced by the probe result once the
            // probe returns. Callers therefore get the probed size and codec even when a later
            // test fails.
            picinfo = new YBPPicInfo();
            try
            {
                YBPPicInfo yb_picinfo=new YBPPicInfo();
                YBAppVideoSizeValueSettings yb_video_value_settings = GobalData.gdata_YB_VideoSize_Value_Settings;
                // The probe fills yb_picinfo with the video's size and a pointer to its codec
                // name, and is given the screen's software width and height.
                YBObjectPreview.YBObjPreview.YB_Get_Object_Preview_Video_Size(videofile, screen.soft_width, screen.soft_height, out yb_picinfo, false);
                picinfo = yb_picinfo;
                // The codec name is read from a native UTF-16 pointer. A null pointer gives null,
                // the following ToUpper throws, and the catch turns that into false.
                string encodestr = Marshal.PtrToStringUni(yb_picinfo.encodestr);
                // A codec the probe reports as UNKNOWN fails at once.
                if (encodestr.ToUpper() == "UNKNOWN")
                {
                    return false;
                }
                string[] VideoSortVal = new string[0];
                YBAppVideoConvertDefaultValueSettings yb_video_conv_default_value_settings = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
                // Support_VideoCoder is a comma-separated list compared without regard to case.
                // Because the test is IndexOf(',') > 0, a setting that starts with a comma is
                // treated as a single name.
                if (yb_video_conv_default_value_settings.Support_VideoCoder.IndexOf(',') > 0)
                {
                    VideoSortVal = yb_video_conv_default_value_settings.Support_VideoCoder.Split(',');
                    for (int i = 0; i < VideoSortVal.Length; i++)
                    {
                        if (encodestr.ToUpper() == VideoSortVal[i].ToUpper())
                        {
                            isAdapt = true;
                            break;
                        }
                    }
                }
                else
                {
                    // With no comma the setting is one codec name, and an empty setting accepts no
                    // codec.
                    if (yb_video_conv_default_value_settings.Support_VideoCoder != "" &&
                       encodestr.ToUpper() == yb_video_conv_default_value_settings.Support_VideoCoder.ToUpper())
                    {
                        isAdapt = true;
                    }
                }
                // A codec match still fails when the video is wider than Video_w or taller than
                // Video_h.
                if (yb_picinfo.width <= yb_video_value_settings.Video_w && yb_picinfo.height <= yb_video_value_settings.Video_h
                    && isAdapt != false)
                {
                    isAdapt = true;
                }
                else
                {
                    isAdapt = false;
                }
                if (isAdapt)
                {
                    // Both sides must also be multiples of 16: 1280x720 passes, while 1920x1080
                    // fails because 1080 leaves a remainder of 8.
                    if ((yb_picinfo.width % 16) == 0 && (yb_picinfo.height % 16) == 0)
                    {
                        isAdapt = true;
                    }
                    else
                    {
                        isAdapt = false;
                    }
                }
            }
            catch
            {
                // Any exception from the probe, the settings or the string handling reports the
                // video as not suitable.
                isAdapt = false;
            }
            return isAdapt;
        }
        #endregion

        #region 读取txt格式文件
        /// <summary>
        /// 读取二维文件
        /// </summary>
        /// <param name="md5txtfile"></param>
        /// <returns></returns>
        public static Hashtable YB_Read_Md5_TxtFile(string md5txtfile)
        {
            // Maps the second comma-separated field of each line to the first; when a key repeats,
            // the first value is kept.
            Hashtable yb_return_ht = new Hashtable();
            //txt文件
            TextReader textReader = null;
            try
            {
                if (File.Exists(md5txtfile))
                {
                    textReader = new StreamReader(md5txtfile);
                    string _line_string = "";
                    string[] md5_enconde_array = new string[0];
                    while ((_line_string = textReader.ReadLine()) != null)
                    {
                        // A blank line or a line without a comma has no second field, and the
                        // IndexOutOfRangeException ends reading. The empty catch swallows it, so
                        // the table holds only the lines read before that one.
                        md5_enconde_array = _line_string.Split(',');
                        if (!yb_return_ht.ContainsKey(md5_enconde_array[1]))
                        {
                            yb_return_ht.Add(md5_enconde_array[1], md5_enconde_array[0]);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The reader is closed here whether reading finished or stopped on an exception.
                if (textReader != null)
                {
                    textReader.Close();
                    textReader.Dispose();
                }
            }
            return yb_return_ht;
        }


        /// <summary>
        /// Maps the first field of each line to the second, the reverse of YB_Read_Md5_TxtFile, and
        /// keeps the first value for a repeated key. With no try here, a blank or malformed line
        /// throws out to the caller.
        /// </summary>
        public static Hashtable YB_Read_Video_Conv_TxtFile(string vdo_conv_file)
        {
            Hashtable yb_return_ht = new Hashtable();
            if (File.Exists(vdo_conv_file))
            {
                TextReader textReader = new StreamReader(vdo_conv_file);
                string _line_string = "";
                string[] md5_enconde_array = new string[0];
                while ((_line_string = textReader.ReadLine()) != null)
                {
                    md5_enconde_array = _line_string.Split(',');
                    if (!yb_return_ht.ContainsKey(md5_enconde_array[0]))
                    {
                        yb_return_ht.Add(md5_enconde_array[0], md5_enconde_array[1]);
                    }
                }
                textReader.Close();
                textReader.Dispose();
                textReader = null;
            }
            return yb_return_ht;
        }
        #endregion
        #region 检查功能节点,场景下增加硬件组件
        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_Panel_Total(YBProgram.YBScene scene, int devicetype)
        {
            // This check and the ones after it share one pattern. Each counts the panels that
            // matter, finds devicetype in the device table, and allows the new panel only while
            // that device's limit is greater than the current count.
            bool isSupport = false;
            int panelcount = 0;
            // A missing scene or panel list is treated as empty, so the add is allowed without
            // consulting the device table.
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Pictures count only when their type is 1 or 2; videos, clocks, time panels and
            // countdowns count once each. Other panel kinds do not count toward this total.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)scene.panels[j];
                    if (picture.type == 1)
                    {
                        panelcount++;
                    }
                    else if (picture.type == 2)
                    {
                        panelcount++;
                    }
                }
                else if (scene.panels[j] is YBProgram.YBVideo)
                {
                    panelcount++;
                }
                else if (scene.panels[j] is YBProgram.YBClockPanel)
                {
                    panelcount++;
                }
                else if (scene.panels[j] is YBProgram.YBTimePanel)
                {
                    panelcount++;
                }
                else if (scene.panels[j] is YBProgram.YBCountDownPanel)
                {
                    panelcount++;
                }
            }
            // Walks every protocol entry. The break leaves only the inner device loop, so when a
            // device type is listed under several protocols, the last listing decides. A device
            // type found nowhere leaves the result false, which blocks the add.
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // The add is allowed only while the limit exceeds the count: with
                        // support_totalpanel 4, three existing panels allow a fourth and four
                        // block it.
                        if (_protocol[i]._devices[j].support_totalpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_Panel_Total(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            // Same count as YB_Check_Scene_Add_Panel_Total, except that Luar panels are also
            // counted here.
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)program.panels[j];
                    if (picture.type == 1)
                    {
                        panelcount++;
                    }
                    else if (picture.type == 2)
                    {
                        panelcount++;
                    }
                }
                else if (program.panels[j] is YBProgram.YBVideo)
                {
                    panelcount++;
                }
                else if (program.panels[j] is YBProgram.YBClockPanel)
                {
                    panelcount++;
                }
                else if (program.panels[j] is YBProgram.YBTimePanel)
                {
                    panelcount++;
                }
                else if (program.panels[j] is YBProgram.YBCountDownPanel)
                {
                    panelcount++;
                }
                else if (program.panels[j] is YBProgram.YBLuarPanel)
                {
                    panelcount++;
                }
            }
            // Device lookup and limit test are the same as in the scene version, against
            // support_totalpanel.
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_totalpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }


        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_PicturePanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Only pictures of type 1 count here; type 2 pictures are counted by the text-panel
            // checks.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)scene.panels[j];
                    if (picture.type == 1)
                    {
                        panelcount++;
                    }
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // The limit is support_picturepanel: with a limit of 2 and one type-1
                        // picture present, one more is allowed.
                        if (_protocol[i]._devices[j].support_picturepanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_PicturePanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            // Same rule as the scene picture check, applied to the program's own panel list.
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)program.panels[j];
                    if (picture.type == 1)
                    {
                        panelcount++;
                    }
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_picturepanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }


        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_TextPanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Text panels are pictures whose type is 2.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)scene.panels[j];
                    if (picture.type == 2)
                    {
                        panelcount++;
                    }
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // Compared against support_textpanel: a limit of 1 allows the first text
                        // panel and blocks a second.
                        if (_protocol[i]._devices[j].support_textpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_TextPanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            // Counts type-2 pictures in the program; the device-table walk is the same as in the
            // scene version.
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture picture = (YBProgram.YBPicture)program.panels[j];
                    if (picture.type == 2)
                    {
                        panelcount++;
                    }
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_textpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }

        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_VideoPanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Every YBVideo counts, whatever its settings.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBVideo)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // A support_videopanel of 1 allows one video per scene and blocks the
                        // next.
                        if (_protocol[i]._devices[j].support_videopanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_VideoPanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            // Same video count, taken over the program's panels.
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBVideo)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_videopanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_ClockPanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Each clock panel counts once.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBClockPanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // Compared with support_clockpanel from the matching device entry.
                        if (_protocol[i]._devices[j].support_clockpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_ClockPanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBClockPanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_clockpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }


        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_TimePanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Each time panel counts once against support_timepanel.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBTimePanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_timepanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_TimePanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBTimePanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_timepanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }


        /// <summary>
        /// 检查场景是否往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Scene_Add_CountDownPanel(YBProgram.YBScene scene, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (scene == null || scene.panels == null)
            {
                return true;
            }
            // Each countdown panel counts once against support_countdownpanel.
            for (int i = scene.panels.Length, j = 0; j < i; j++)
            {
                if (scene.panels[j] is YBProgram.YBCountDownPanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_countdownpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// 检查文字编辑是否可以往增加节点，场景下增加硬件组件
        /// </summary>
        /// <param name="program"></param>
        /// <param name="devicetype"></param>
        /// <returns></returns>
        public static bool YB_Check_Program_Add_CountDownPanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBCountDownPanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_countdownpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }

        /// <summary>
        /// Counts Luar panels against support_luarpanel, with the same null handling and the same
        /// rule that the last listing of the device type wins.
        /// </summary>
        public static bool YB_Check_Program_Add_LuarPanel(YBProgram.YBProgram program, int devicetype)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBLuarPanel)
                {
                    panelcount++;
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        if (_protocol[i]._devices[j].support_luarpanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        /// <summary>
        /// Counts only sensor panels of the requested sensorPanelType, so a temperature panel does
        /// not count against a humidity one.
        /// </summary>
        public static bool YB_Check_Program_Add_SensorPanel(YBProgram.YBProgram program, int devicetype, SensorPanelType sensorPanelType)
        {
            bool isSupport = false;
            int panelcount = 0;
            if (program == null || program.panels == null)
            {
                return true;
            }
            for (int i = program.panels.Length, j = 0; j < i; j++)
            {
                if (program.panels[j] is YBProgram.YBSensorPanel)
                {
                    YBProgram.YBSensorPanel sensorpanel = (YBProgram.YBSensorPanel)program.panels[j];
                    if (sensorpanel.sensorPanelType == sensorPanelType)
                    {
                        panelcount++;
                    }
                }
            }
            protocol_ver_list[] _protocol = GobalData.gdata_YB_AppSoft_Device_Setings._protocol_ver_list;
            for (int i = 0; i < _protocol.Length; i++)
            {
                for (int j = 0; j < _protocol[i]._devices.Length; j++)
                {
                    //GV2
                    if (_protocol[i]._devices[j].device_type == devicetype)
                    {
                        // Every sensor type is checked against support_picturepanel, with each
                        // type counted on its own.
                        if (_protocol[i]._devices[j].support_picturepanel <= panelcount)
                        {
                            isSupport = false;
                            break;
                        }
                        isSupport = true;
                        break;
                    }
                }
            }
            return isSupport;
        }
        #endregion
        #region 生成设置屏幕开关机时间任务
        /// <summary>
        /// 写入生成设置屏幕开关机时间任务
        /// </summary>
        /// <param name="file"></param>
        /// <param name="screen_switch_time_val"></param>
        /// <returns></returns>
        public static bool YB_Writer_Screen_Switch_SchTask(string file, string[,] screen_switch_time_val)
        {
            bool result = false;
            FileStream fileStream = new FileStream(file, System.IO.FileMode.Create, FileAccess.ReadWrite);
            TextWriter tw = new StreamWriter(fileStream);
            try
            {
                // The id is a random number from 0 to 99999998, seeded from the current tick count
                // cast to int.
                Random random = new Random((int)(DateTime.Now.Ticks));
                int id = random.Next(0, 99999999);

                tw.WriteLine("[id]");
                tw.WriteLine("id=" + id.ToString());
                tw.WriteLine();

                tw.WriteLine("[type]");
                tw.WriteLine("type=sch");
                tw.WriteLine();

                // Length on a two-dimensional array is its total cell count, so halving it gives
                // the row count when each row holds a start time and a status: a [3,2] array
                // writes task0 to task2.
                int index = screen_switch_time_val.Length / 2;
                for (int i = 0; i < index; i++)
                {
                    // Task sections are numbered from 0 in row order. Each carries fixed CmdGroup
                    // and Cmd values, with the row's start time and screen status copied as given.
                    tw.WriteLine("[task" + i.ToString() + "]");
                    tw.WriteLine("CmdGroup=3");
                    tw.WriteLine("Cmd=4");
                    tw.WriteLine("sch_start_time=" + screen_switch_time_val[i, 0]);
                    tw.WriteLine("ScreenStatus=" + screen_switch_time_val[i, 1]);
                    tw.WriteLine();
                }
                tw.Flush();
                fileStream.Flush();
                result = true;
            }
            catch (System.Exception exp)
            {
                // Any failure after the file is opened returns false, and the file may then hold
                // only some of the tasks.
                result = false;
            }
            finally
            {
                tw.Close();
                tw.Dispose();
                fileStream.Close();
                fileStream.Dispose();
            }

            return result;

        }
        #endregion
        /// <summary>
        ///从USB导入之播放任务
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool YB_Writer_USB_PlayProgram_Task(string file)
        {
            // Writes a fixed two-task batch with id 00000000; only the output path comes from the
            // caller.
            bool result = false;
            FileStream fileStream = new FileStream(file, System.IO.FileMode.Create, FileAccess.ReadWrite);
            TextWriter tw = new StreamWriter(fileStream);
            try
            {
                tw.WriteLine("[id]");
                tw.WriteLine("id=00000000");
                tw.WriteLine();

                tw.WriteLine("[type]");
                tw.WriteLine("type=batch");
                tw.WriteLine();

                // Both tasks are fixed literals: task0 names /lists/playlist_1.xml and task1
                // carries StorageMedia=2.
                tw.WriteLine("[task0]");
                tw.WriteLine("CmdGroup=128");
                tw.WriteLine("Cmd=1");
                tw.WriteLine("ListPath=/lists/playlist_1.xml");
                tw.WriteLine();

                tw.WriteLine("[task1]");
                tw.WriteLine("CmdGroup=3");
                tw.WriteLine("Cmd=18");
                tw.WriteLine("StorageMedia=2");
                tw.WriteLine();

                tw.Flush();
                fileStream.Flush();
                result = true;
            }
            catch (System.Exception exp)
            {
                result = false;
            }
            finally
            {
                tw.Close();
                tw.Dispose();
                fileStream.Close();
                fileStream.Dispose();
            }
            return result;
        }
        /// <summary>
        ///从USB导入到SD卡再导入播放任务
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool YB_Writer_USB_ImportProgram_To_SDCard_Task(string file)
        {
            bool result = false;
            FileStream fileStream = new FileStream(file, System.IO.FileMode.Create, FileAccess.ReadWrite);
            TextWriter tw = new StreamWriter(fileStream);
            try
            {
                // Unlike the USB play task, this batch gets a random id from 0 to 99999998.
                Random random = new Random((int)(DateTime.Now.Ticks));
                int id = random.Next(0, 99999999);

                tw.WriteLine("[id]");
                tw.WriteLine("id=" + id.ToString());
                tw.WriteLine();

                tw.WriteLine("[type]");
                tw.WriteLine("type=batch");
                tw.WriteLine();

                // Task numbers follow the written order. task1 and task2 give the programs and
                // lists folders under the USB path as sources and the SD path as target, before
                // task3 names the playlist.
                tw.WriteLine("[task0]");
                tw.WriteLine("CmdGroup=128");
                tw.WriteLine("Cmd=3");
                tw.WriteLine();

                tw.WriteLine("[task1]");
                tw.WriteLine("CmdGroup=4");
                tw.WriteLine("Cmd=1");
                // The source paths end with a slash and name folders, while the target is their
                // parent folder on the SD card.
                tw.WriteLine("SourcePath=/mnt/usb1/onbonbx/programs/");
                tw.WriteLine("TargetPath=/mnt/sd/onbonbx/");
                tw.WriteLine();

                tw.WriteLine("[task2]");
                tw.WriteLine("CmdGroup=4");
                tw.WriteLine("Cmd=1");
                tw.WriteLine("SourcePath=/mnt/usb1/onbonbx/lists/");
                tw.WriteLine("TargetPath=/mnt/sd/onbonbx/");
                tw.WriteLine();

                tw.WriteLine("[task3]");
                tw.WriteLine("CmdGroup=128");
                tw.WriteLine("Cmd=1");
                tw.WriteLine("ListPath=/lists/playlist_1.xml");
                tw.WriteLine();

                tw.WriteLine("[task4]");
                tw.WriteLine("CmdGroup=128");
                tw.WriteLine("Cmd=4");
                tw.WriteLine();


                tw.Flush();
                fileStream.Flush();
                result = true;
            }
            catch (System.Exception exp)
            {
                result = false;
            }
            finally
            {
                tw.Close();
                tw.Dispose();
                fileStream.Close();
                fileStream.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 深度克隆
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static object YB_Deep_Clone(object o)
        {
            // Serializes the whole object graph into memory and reads it back, so the result
            // shares no references with o. Every type reachable from o must be marked
            // serializable, or Serialize throws.
            MemoryStream mStream = new MemoryStream();
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(mStream, o);
            // The stream must be rewound, because Serialize leaves the position at the end, where
            // Deserialize would find no data.
            mStream.Position = 0;
            return bFormatter.Deserialize(mStream);
        }

        /// <summary>
        /// 'string转为bool
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool YB_Convert_String_To_Bool(string str)
        {
            // Only the exact string 1 is true; 0, true, an empty string and null all give false.
            if (str == "1")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// bool转string
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string YB_Convert_Bool_To_String(bool val)
        {
            // Writes 0 or 1, the forms YB_Convert_String_To_Bool reads.
            if (val == false)
            {
                return "0";
            }
            return "1";
        }
        /// <summary>
        /// 判断文本是否为中英文文字
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool YB_Check_String_IsLetterOrDigit(string text)
        {
            // True only when the text is non-empty and every character is a letter or digit
            // outside 0x4E00-0x9FFF. So abc12 passes, ab c fails on the space, and any ideograph
            // in that range fails. Letters of other scripts, such as é, still pass, since
            // Char.IsLetterOrDigit accepts them. A null text passes this first test and then
            // throws on text.Length.
            if (text == "")
            {
                return false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                // A character outside the 16-bit range, such as an emoji, is rejected at its high
                // surrogate, which is not a letter or digit. The loop returns before
                // IsChineseLetter can see the unpaired low surrogate.
                if (IsChineseLetter(text, i))
                {
                    return false;
                }
                if (!Char.IsLetterOrDigit(text[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 判断文本是否为中文字符
        /// </summary>
        /// <param name="input"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected static bool IsChineseLetter(string input, int index)
        {
            int code = 0;
            // 0x4E00-0x9FFF is the main CJK Unified Ideographs block; extension blocks and CJK
            // punctuation lie outside it and are not treated as Chinese.
            int chfrom = Convert.ToInt32("4e00", 16);    //范围（0x4e00～0x9fff）转换成int（chfrom～chend）
            int chend = Convert.ToInt32("9fff", 16);
            if (input != "")
            {
                // ConvertToUtf32 returns the full code point for a surrogate pair and throws for
                // an unpaired surrogate at index.
                code = Char.ConvertToUtf32(input, index);    //获得字符串input中指定索引index处字符unicode编码

                if (code >= chfrom && code <= chend)
                {
                    return true;     //当code在中文范围内返回true
                }
                else
                {
                    return false;    //当code不在中文范围内返回false
                }
            }
            return false;
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <returns></returns>
        public static string[] YB_Get_System_FontName()
        {
            // Lists the family names installed for the current session, in the order the
            // collection returns them.
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            FontFamily[] fontFamilies = installedFontCollection.Families;
            ArrayList al = new ArrayList();
            for (int i = 0; i < fontFamilies.Length; i++)
            {
                al.Add(fontFamilies[i].Name);
            }
            // ToArray with typeof(string) produces a string[], so the as-cast does not yield null
            // here.
            return (al.ToArray(typeof(string)) as string[]);
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <returns></returns>
        public static string YB_Get_System_Font_FileName_By_FontName(string fontname)
        {
            try
            {
                if (fontname == "")
                {
                    return "";
                }
                // Constructing a FontFamily throws for a name that is not installed, and the catch
                // below turns that into an empty string.
                FontFamily _ft_family = new FontFamily(fontname);
                // The registry keys hold English family names, so the English name (en-us LCID) is
                // used for the lookup even when fontname is a localized name such as a Chinese
                // family name.
                string _font_logo = _ft_family.GetName(System.Globalization.CultureInfo.GetCultureInfo("en-us").LCID);
                string _font_filename = "";
                // The name-to-file table is built from the registry once and kept in the static
                // field for later calls. It is not rebuilt when fonts are installed afterwards.
                if (YB_FontDictonary_FileName == null)
                {
                    YB_FontDictonary_FileName = ReadFontInformation();
                }

                // A family missing from the table, for example one installed only as a .ttc or
                // .otf file, gives an empty file name.
                if (YB_FontDictonary_FileName.ContainsKey(_font_logo))
                {
                    _font_filename = YB_FontDictonary_FileName[_font_logo];
                }
                else
                {
                    _font_filename = "";
                }
                return _font_filename;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 读取当前系统安装字体之注册表项
        /// </summary>
        /// <returns></returns>
        static SortedDictionary<string, string> ReadFontInformation()
        {
            // Keys are registry value names without their trailing suffix and values are the font
            // file names. SortedDictionary keeps them ordered, and the indexer assignment lets a
            // later duplicate replace an earlier one.
            SortedDictionary<string, string> sd = new SortedDictionary<string, string>();
            //名称  键  
            //类  
            RegistryKey reg;
            //指定注册表中的基节点  
            reg = Registry.LocalMachine;
            //打开一个指定的子键，并指定是否具可写许可  
            RegistryKey sysreg = reg.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", false);
            //获取与已打开子项关联的指定名称的字符串值。  
            string[] fonts = sysreg.GetValueNames();
            //简体中文操作系统，存储中文名称的注册表项为*(TrueType)  
            string value;
            // OpenSubKey returns null when the key is absent, and GetValueNames above then throws,
            // which the caller's catch turns into an empty string.
            foreach (string s in fonts)
            {
                value = sysreg.GetValue(s).ToString();
                // Keeps only entries whose file ends in .TTF and whose value is not a full drive
                // path such as C:\..., so only fonts listed by bare file name are kept. A value
                // shorter than four characters makes Substring throw.
                if (value.Substring(value.Length - 4).ToUpper() == ".TTF" && value.Substring(1, 2).ToUpper() != @":\")
                {
                    // Dropping the last eleven characters removes " (TrueType)", so Arial
                    // (TrueType) becomes Arial. A value name shorter than eleven characters makes
                    // Substring throw; the caller then returns an empty string and the cache stays
                    // null, so the next call tries again.
                    string keystring = s.Substring(0, (s.Length - 11));
                    sd[keystring] = value;
                }
            }
            sysreg.Close();
            return sd;
        }

        /// <summary>
        /// 获取文件夹里文件个数
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static int YB_Get_Folder_File_Count(string dirPath, ref int total)
        {
            // total is passed by reference and grows across the recursion, so callers start it at
            // 0; the return value is the running total. If a subfolder cannot be read, its own
            // call returns 0, which the parent ignores, so only the rest of that subfolder is
            // skipped. A failure on the top folder returns 0, even if total has already grown.
            try
            {
                string[] dirs = Directory.GetFileSystemEntries(dirPath);
                foreach (string s in dirs)
                {
                    if (Directory.Exists(s))
                    {
                        // Folders themselves are not counted, only files at any depth.
                        YB_Get_Folder_File_Count(s, ref total);
                    }
                    else
                    {
                        total = total + 1;
                    }
                }
                return total;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same recursion as the file count, adding each file's length in bytes to filesize: a
        /// 3-byte file at the top and a 5-byte file in a subfolder give 8.
        /// </summary>
        public static long YB_Get_Folder_File_Size(string dirPath, ref long filesize)
        {
            try
            {
                string[] dirs = Directory.GetFileSystemEntries(dirPath);
                foreach (string s in dirs)
                {
                    if (Directory.Exists(s))
                    {
                        YB_Get_Folder_File_Size(s, ref filesize);
                    }
                    else
                    {
                        FileInfo fi = new FileInfo(s);
                        filesize += fi.Length;
                    }
                }
                return filesize;
            }
            catch(Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static long YB_Get_File_Size(string file)
        {
            // A missing file makes FileInfo.Length throw, which returns 0, the same value as an
            // empty file.
            long fileSize = 0;
            try
            {
                FileInfo fi = new FileInfo(file);
                fileSize += fi.Length;
            }
            catch
            {
                return 0;
            }
            return fileSize;
        }
        /// <summary>
        /// 复制大文件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public static bool YB_Copy_BigFile(string source, string target)
        {
            // FileMode.Create overwrites an existing target, and the data is copied in blocks of
            // up to 18 MB, each flushed after it is written.
            try
            {
                using (FileStream Fsr = new FileStream(source, FileMode.Open))
                {
                    using (FileStream Fsw = new FileStream(target, FileMode.Create))
                    {
                        // The 18 MB buffer is allocated anew on every call.
                        byte[] data = new byte[1024 * 1024 * 18];//设置每次读取大小
                        int r = 0;
                        while (true)
                        {
                            //读取文件
                            r = Fsr.Read(data, 0, data.Length);
                            // Read returns 0 only at the end of the file, which ends the loop; a
                            // shorter read in the middle just writes the bytes it got.
                            if (r <= 0)
                            {
                                break;
                            }
                            Fsw.Write(data, 0, r);
                            Fsw.Flush();
                        }

                        Fsw.Close();
                        Fsw.Dispose();
                    }
                    Fsr.Close();
                    Fsr.Dispose();
                }
            }
            catch (System.Exception exp)
            {
                // Any I/O error gives false, and the target may then hold a partial copy.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据网络ID号获取YBScreen对象
        /// </summary>
        /// <param name="ybgroups"></param>
        /// <param name="netid"></param>
        /// <returns></returns>
        public static YBProgram.YBScreen YB_Get_YBScreenByNetId(YBProgram.YBGroup[] ybgroups, string netid)
        {
            // Returns the first screen, in group order and then screen order, whose network_id
            // equals netid and whose network_mode is 1. A screen with another mode is skipped even
            // when its id matches.
            if (ybgroups == null)
            {
                return null;
            }
            for (int i = 0; i < ybgroups.Length; i++)
            {
                if (ybgroups[i].screens != null)
                {
                    for (int j = 0; j < ybgroups[i].screens.Length; j++)
                    {
                        if (ybgroups[i].screens[j].network_id == netid && ybgroups[i].screens[j].network_mode == 1)
                        {
                            return ybgroups[i].screens[j];
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 根据网络类型为服务器，所有的LED屏幕
        /// </summary>
        /// <param name="ybgroups"></param>
        /// <returns></returns>
        public static bool YB_Check_Exists_YBScreen_Network_Mode_Server(YBProgram.YBGroup[] ybgroups)
        {
            // True as soon as any screen in any group has network_mode 1; groups whose screens
            // array is null are skipped.
            if (ybgroups == null)
            {
                return false;
            }
            for (int i = 0; i < ybgroups.Length; i++)
            {
                if (ybgroups[i].screens != null)
                {
                    for (int j = 0; j < ybgroups[i].screens.Length; j++)
                    {
                        if (ybgroups[i].screens[j].network_mode == 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 视频转换尺寸根据LED屏幕尺寸
        /// </summary>
        /// <param name="screeSize"></param>
        /// <param name="srcVideoSize"></param>
        /// <returns></returns>
        public static Size YB_ConvertVideo_Get_VideoSize_By_ScreenSize(Size screeSize, Size suppVideoSize, Size srcVideoSize)
        {
            // Cases are tried in order. A screen larger than the supported size in either
            // direction gets the supported size. A small screen gets a 256-wide frame. Otherwise
            // the video is scaled to cover the screen and then shrunk in 5 percent steps until it
            // fits the supported size. Every result is rounded down to multiples of 16.
            Size _dstVideoSize = new Size(suppVideoSize.Width, suppVideoSize.Height);
            int W = 0;
            int H = 0;
            int w = 0;
            int h = 0;

            // For example, a supported size of 1366x768 on a 1920x1080 screen gives 1360x768,
            // since 1366 is 6 over a multiple of 16.
            if (screeSize.Width > suppVideoSize.Width || screeSize.Height > suppVideoSize.Height)
            {
                w = suppVideoSize.Width % 16;
                h = suppVideoSize.Height % 16;
                suppVideoSize = new Size(suppVideoSize.Width - w, suppVideoSize.Height - h);
                return suppVideoSize;
            }
            //如果屏宽小 <256  屏高小 <192，则按 256 尺寸为基础
            if (screeSize.Width < 256 || screeSize.Height < 192)
            {
                // Screens narrower than 256 or shorter than 192 get a width of 256, with the
                // height taken from the source aspect: a 1920x1080 source gives 256 * 1080 / 1920
                // = 144, already a multiple of 16, so the result is 256x144.
                H = (int)((double)(256 * srcVideoSize.Height) / (double)srcVideoSize.Width);
                h = H % 16;
                _dstVideoSize = new Size(256, (H - h));
                return _dstVideoSize;
            }
            // 源视频图像的宽高比
            //W = (源视频高度 * 屏体宽度) / (源视频宽度)
            W = (int)((double)(screeSize.Height * srcVideoSize.Width) / (double)srcVideoSize.Height);
            //H = (源视频宽度 * 屏体高度) / 源视频高度 ;
            H = (int)((double)(screeSize.Width * srcVideoSize.Height) / (double)srcVideoSize.Width);
            //把宽高比小的, 比屏体的宽高小.
            //如果 W小
            if (W * screeSize.Height > H * screeSize.Width)
            {
                // W is the width that keeps the source aspect at the screen's height, and H is the
                // height that keeps it at the screen's width; the test picks whichever pair covers
                // the screen. For a 640x480 screen and a 1920x1080 source, W is 853 and H is 360;
                // 853 * 480 exceeds 360 * 640, so the target is 853x480.
                _dstVideoSize = new Size(W, screeSize.Height);
            }
            else
            {
                _dstVideoSize = new Size(screeSize.Width, H);
            }
            // Only when both sides exceed the supported size is the target replaced outright by
            // the supported size, rounded down to multiples of 16.
            if (_dstVideoSize.Width > suppVideoSize.Width && _dstVideoSize.Height > suppVideoSize.Height)
            {
                w = suppVideoSize.Width % 16;
                h = suppVideoSize.Height % 16;
                suppVideoSize = new Size(suppVideoSize.Width - w, suppVideoSize.Height - h);
                return suppVideoSize;
            }
            bool iflag = false;
            if (_dstVideoSize.Width > suppVideoSize.Width || _dstVideoSize.Height > suppVideoSize.Height)
            {
                iflag = true;
            }
            else
            {
                iflag = false;
            }
            while (iflag)
            {
                // Each pass keeps 95 percent of both sides, truncated, until both fit: with a
                // supported size of 800x600, 853x480 becomes 810x456 and then 769x433.
                _dstVideoSize.Width = (int)(_dstVideoSize.Width * 0.95);
                _dstVideoSize.Height = (int)(_dstVideoSize.Height * 0.95);
                if (_dstVideoSize.Width > suppVideoSize.Width || _dstVideoSize.Height > suppVideoSize.Height)
                {
                    iflag = true;
                }
                else
                {
                    iflag = false;
                }
            }
            // Final rounding down to multiples of 16: 769x433 becomes 768x432, and 853x480 on a
            // large enough supported size becomes 848x480.
            w = _dstVideoSize.Width % 16;
            h = _dstVideoSize.Height % 16;
            _dstVideoSize = new Size(_dstVideoSize.Width - w, _dstVideoSize.Height - h);
            return _dstVideoSize;
        }

        #region 文本透明换算
        /// <summary>
        /// 透明度255转100
        /// </summary>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public static int YB_Convert_Alpha_To_100(int alpha)
        {
            int transVal = 0;
            // Maps 0-255 onto 0-100 with truncation: 255 gives 100 and 128 gives 50.
            transVal = (int)((alpha / 255d) * 100);
            return transVal;
        }
        /// <summary>
        /// 透明度100转255
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int YB_Convert_100_To_Alpha(int val)
        {
            int transVal = 0;
            // The reverse also truncates, so 50 gives 127, and a round trip starting from 128 ends
            // at 127.
            transVal = (int)((val / 100d) * 255);
            return transVal;
        }
        #endregion

        /// <summary>
        /// 实现检测重叠控件功能
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static bool YB_Check_AreaOver_LapInfo(Control controller, Control ctrl)
        {
            bool returnResult = false;
            // Labels are left out of both the count and the comparison, so only other controls can
            // overlap.
            int _ctrl_count = 0;
            foreach (Control _ctrl in controller.Controls)
            {
                if (!(_ctrl is Label))
                {
                    _ctrl_count++;
                }
            }
            // With exactly one non-label child there is nothing to compare against, so the result
            // is false.
            if (_ctrl_count == 1)
            {
                return false;
            }
            //获得控件在父控件中的左上角点坐标  
            int X1 = ctrl.Location.X;
            int Y1 = ctrl.Location.Y;
            //获得控件在父控件中的右下角点坐标  
            int X2 = X1 + ctrl.Width;
            // X2 and Y2 add the full width and height, so they lie one step past the control's
            // last pixel column and row.
            int Y2 = Y1 + ctrl.Height;
            //遍历父控件的孩子，检测它们与ctrl是否有重叠区域 
            foreach (Control _ctrl in controller.Controls)
            {
                //排除ctrl自己，同时排除Label控件  
                if (!(_ctrl is Label) && _ctrl != ctrl)
                {
                    //得到每一个孩子控件的左上角点坐标和右下角点坐标  
                    int nX1 = _ctrl.Location.X;
                    int nY1 = _ctrl.Location.Y;
                    // All eight corner tests below use inclusive bounds. The first four ask
                    // whether a corner of ctrl lies inside the other control, and the last four
                    // the reverse. Two controls that only touch along an edge, such as one ending
                    // at X 100 and the next starting at X 100 in overlapping rows, therefore count
                    // as overlapping.
                    int nX2 = nX1 + _ctrl.Width;
                    int nY2 = nY1 + _ctrl.Height;
                    //判断任一控件的某个角点是否落在另一控件的区域内  
                    if (X1 >= nX1 && X1 <= nX2 && Y1 >= nY1 && Y1 <= nY2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (X2 >= nX1 && X2 <= nX2 && Y1 >= nY1 && Y1 <= nY2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (X2 >= nX1 && X2 <= nX2 && Y2 >= nY1 && Y2 <= nY2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (X1 >= nX1 && X1 <= nX2 && Y2 >= nY1 && Y2 <= nY2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (nX1 >= X1 && nX1 <= X2 && nY1 >= Y1 && nY1 <= Y2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (nX2 >= X1 && nX2 <= X2 && nY1 >= Y1 && nY1 <= Y2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (nX2 >= X1 && nX2 <= X2 && nY2 >= Y1 && nY2 <= Y2)
                    {
                        returnResult = true;
                        break;
                    }
                    if (nX1 >= X1 && nX1 <= X2 && nY2 >= Y1 && nY2 <= Y2)
                    {
                        returnResult = true;
                        break;
                    }
                }
            }
            
            // The loop stops at the first overlap found, so the result says only that some control
            // overlaps, not which one.
            return returnResult;
        }
        #endregion

        /// <summary>
        /// 整数转换为传感器组件类型
        /// </summary>
        /// <param name="sensorpaneltype"></param>
        /// <returns></returns>
        public static SensorPanelType YB_Convert_Int32_To_SensorPanelType(int sensorpaneltype)
        {
            // Codes 1 to 4 map to temperature, humidity, noise and light; any other code, 0
            // included, falls back to temperature.
            SensorPanelType tr=SensorPanelType.TemperaturePanel;
            switch (sensorpaneltype)
            {
                case 1:
                    tr = SensorPanelType.TemperaturePanel;
                    break;
                case 2:
                    tr = SensorPanelType.HumidityPanel;
                    break;
                case 3:
                    tr = SensorPanelType.NoisePanel;
                    break;
                case 4:
                    tr = SensorPanelType.LightPanel;
                    break;
                default:
                    break;
            }
            return tr;
        }
        public static int YB_Convert_SensorPanelType_To_Int32(SensorPanelType sensorPanelType)
        {
            // The reverse mapping: an enum value outside these four gives 1, matching the fallback
            // above.
            int tr = 1;
            switch (sensorPanelType)
            {
                case SensorPanelType.TemperaturePanel:
                    tr = 1;
                    break;
                case SensorPanelType.HumidityPanel:
                    tr = 2;
                    break;
                case SensorPanelType.NoisePanel:
                    tr = 3;
                    break;
                case SensorPanelType.LightPanel:
                    tr = 4;
                    break;
                default:
                    break;
            }
            return tr;
        }

        /// <summary>
        ///写入动态环境检测的素材文件
        /// </summary>
        /// <param name="matrixfile"></param>
        /// <param name="bgfile"></param>
        /// <param name="sensorpanel"></param>
        public static void YB_SensorPanel_Writer_Material_File(string matrixfile, string bgfile, YBProgram.YBSensorPanel sensorpanel)
        {
            // Glyphs are rendered into a temporary file next to matrixfile. A header, an offset
            // table and the glyph bytes are then assembled in memory, and a CRC over that payload
            // is placed after six leading bytes. The whole file is written in one call.
            string filename = matrixfile;
            FileStream fileStream = new FileStream(filename, System.IO.FileMode.Create, FileAccess.ReadWrite);
            // The temporary file is named after the panel's csGuid, sits in matrixfile's folder,
            // and is deleted once the output has been written.
            string tempFilename = System.IO.Path.Combine(Path.GetDirectoryName(matrixfile), sensorpanel.csGuid + ".tmp");
            FileStream tempfileStream = new FileStream(tempFilename, System.IO.FileMode.Create, FileAccess.ReadWrite);
            #region 变量声明
            long starlen = 0;
            byte[] idbufData = new byte[1];
            // The single byte in idbufData and the five zero bytes of idData make up the six bytes
            // that precede the CRC in the file.
            idbufData[0] = 0xE3;
            byte[] idData = new byte[5];
            YBLedPreivewMethod bm = new YBLedPreivewMethod();
            // The rectangle returned here becomes the x, y, width and height fields of the header.
            Rectangle yb_modelrect = bm.YB_Get_SensorPanel_FontUnit_MaxtriInfo(bgfile, sensorpanel);
            // sensorpanel is passed by ref, so the glyph rendering below works on whatever panel
            // state this call leaves.
            bm.YB_Preview_SensorPanel(ref sensorpanel, 1);

            byte[] model_fontDatasize = new byte[2];
            starlen += 2;

            byte[] yb_font_st = new byte[4];
            // Every multi-byte field comes from BitConverter, so it is in the machine's byte
            // order, little-endian on x86.
            byte[] yb_font_resultVal_2 = System.BitConverter.GetBytes((Int16)1);//2bytes
            byte[] yb_model_x = System.BitConverter.GetBytes((Int32)yb_modelrect.X);//4bytes
            byte[] yb_model_y = System.BitConverter.GetBytes((Int32)yb_modelrect.Y);//4bytes
            byte[] yb_model_w = System.BitConverter.GetBytes((Int32)yb_modelrect.Width);//4bytes
            byte[] yb_model_h = System.BitConverter.GetBytes((Int32)yb_modelrect.Height);//4bytes
            byte yb_agflag = (byte)0;
            byte yb_fzbit = (byte)1;
            byte yb_no_use1 = (byte)0;
            byte yb_no_use2 = (byte)0;
            byte[] modle_3_offset = System.BitConverter.GetBytes((Int16.Parse("0")));//2bytes
            byte[] yb_columnnum = new byte[4];
            //列个数
            byte[] yb_columnnum_2 = System.BitConverter.GetBytes((Int16)1);
            #region 拷贝韩文文库offset到data buff
            //计算数据包大小
            int offsetlen = idbufData.Length + idData.Length + model_fontDatasize.Length;
            // offsetlen adds up the fixed header: 8 bytes of leading data, 6 for the length and
            // count, 16 for the rectangle, 4 flag bytes and 12 for the remaining small fields, 46
            // in all.
            offsetlen += yb_font_st.Length + yb_font_resultVal_2.Length;
            offsetlen += yb_model_x.Length + yb_model_y.Length + yb_model_w.Length + yb_model_h.Length;
            offsetlen += 4;
            offsetlen += modle_3_offset.Length + yb_columnnum.Length + yb_columnnum_2.Length + 4;
            starlen = offsetlen;
            //数据总长度
            byte[] datalenoff = System.BitConverter.GetBytes((int)(offsetlen - 12));
            //数据掩码大小
            byte[] datalenmask = new byte[4];
            //列结构体参数
            byte[] structSiz_offset = System.BitConverter.GetBytes((Int16)(28));
            // datalenoff holds 46 - 12 = 34. That is the number of payload bytes written before
            // datalenoff itself: 4 + 2 + 16 + 4 + 2 + 4 + 2. The struct size is written as 28 and
            // the struct count as 0.
            byte[] structCount_offset = System.BitConverter.GetBytes((Int32)0);
            starlen += datalenoff.Length + datalenmask.Length;
            // offsetlength starts at 118: 2 bytes of struct size, 4 of struct count and a 112-byte
            // table of 28 four-byte entries. From here it serves as a running position, counted
            // from the struct-size field, that grows by each glyph's length.
            int offsetlength = structSiz_offset.Length + structCount_offset.Length;
            offsetlength += 112;
            // starlen is now 46 + 4 + 4 + 118 = 172, before any glyph bytes are added.
            starlen += offsetlength;
            // The first table entry is 118, the position where the first glyph begins.
            byte[] datalenmask_2 = System.BitConverter.GetBytes((Int32)(offsetlength));

            #endregion
            #region 拷贝字库位图偏移种子信息

            // Each digit and sign glyph is rendered twice, in normalcolor here and in
            // thresholdcolor below. Each call writes through tempfileStream and returns that
            // glyph's bytes. All five unit glyphs are rendered in both colours, but only the one
            // matching the panel type goes into the file.
            byte[] chr_0offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "0", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_1offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "1", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_2offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "2", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_3offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "3", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_4offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "4", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_5offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "5", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_6offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "6", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_7offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "7", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_8offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "8", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_9offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "9", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_dotoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, ".", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_addoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "+", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_minusoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "-", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            // Unit glyphs: ℃ or ℉ for temperature depending on unitType, %RH for humidity, dB for
            // noise and nit for light.
            byte[] chr_cosoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "℃", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_fsoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "℉", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_pcoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "%RH", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_dboffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "dB", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));
            byte[] chr_nitoffset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "nit", YB_Convert_HexString_To_Color(sensorpanel.normalcolor));

            // The threshold set repeats the same 18 strings in the same order, drawn in
            // thresholdcolor.
            byte[] chr_0t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "0", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_1t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "1", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_2t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "2", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_3t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "3", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_4t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "4", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_5t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "5", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_6t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "6", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_7t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "7", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_8t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "8", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_9t_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "9", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_dott_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, ".", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_addt_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "+", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_minust_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "-", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_cost_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "℃", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_fst_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "℉", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_pct_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "%RH", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_dbt_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "dB", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));
            byte[] chr_nitt_offset = bm.YB_Get_FontModel_MaxtriInfo(tempfileStream, sensorpanel, "nit", YB_Convert_HexString_To_Color(sensorpanel.thresholdcolor));

            #region  matrix地址offset
            // Each entry is the end position of one glyph, which is also where the next one
            // starts: with a 40-byte first glyph, datalenmask_0 is 158.
            offsetlength += chr_0offset.Length;
            byte[] datalenmask_0 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_1offset.Length;
            byte[] datalenmask_1 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_2offset.Length;
            byte[] datalenmask_2v = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_3offset.Length;
            byte[] datalenmask_3 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_4offset.Length;
            byte[] datalenmask_4 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_5offset.Length;
            byte[] datalenmask_5 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_6offset.Length;
            byte[] datalenmask_6 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_7offset.Length;
            byte[] datalenmask_7 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_8offset.Length;
            byte[] datalenmask_8 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_9offset.Length;
            byte[] datalenmask_9 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_dotoffset.Length;
            byte[] datalenmask_10 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_addoffset.Length;
            byte[] datalenmask_11 = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_minusoffset.Length;
            byte[] datalenmask_12 = System.BitConverter.GetBytes((Int32)offsetlength);
            // datalenmask_13 stays empty when neither the panel type nor unitType matches a case.
            // In that case no unit offset or unit glyph is written, and the table ends up four
            // bytes short of 112.
            byte[] datalenmask_13 = new byte[0];
            // These branches must pick the same unit glyph as the copy steps further down, or the
            // offsets will not match the data.
            if (sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                if (sensorpanel.unitType == 0)
                {
                    offsetlength += chr_cosoffset.Length;
                    datalenmask_13 = System.BitConverter.GetBytes((Int32)offsetlength);
                }
                else if (sensorpanel.unitType == 1)
                {
                    offsetlength += chr_fsoffset.Length;
                    datalenmask_13 = System.BitConverter.GetBytes((Int32)offsetlength);
                }
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                offsetlength += chr_pcoffset.Length;
                datalenmask_13 = System.BitConverter.GetBytes((Int32)offsetlength);
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                offsetlength += chr_dboffset.Length;
                datalenmask_13 = System.BitConverter.GetBytes((Int32)offsetlength);
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                offsetlength += chr_nitoffset.Length;
                datalenmask_13 = System.BitConverter.GetBytes((Int32)offsetlength);
            }
            // Threshold offsets continue from the end of the normal unit glyph.
            offsetlength += chr_0t_offset.Length;
            byte[] datalenmask_0t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_1t_offset.Length;
            byte[] datalenmask_1t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_2t_offset.Length;
            byte[] datalenmask_2t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_3t_offset.Length;
            byte[] datalenmask_3t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_4t_offset.Length;
            byte[] datalenmask_4t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_5t_offset.Length;
            byte[] datalenmask_5t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_6t_offset.Length;
            byte[] datalenmask_6t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_7t_offset.Length;
            byte[] datalenmask_7t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_8t_offset.Length;
            byte[] datalenmask_8t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_9t_offset.Length;
            byte[] datalenmask_9t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_dott_offset.Length;
            byte[] datalenmask_10t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_addt_offset.Length;
            byte[] datalenmask_11t = System.BitConverter.GetBytes((Int32)offsetlength);
            offsetlength += chr_minust_offset.Length;
            byte[] datalenmask_12t = System.BitConverter.GetBytes((Int32)offsetlength);
            // The threshold unit glyph's length is added, but no table entry records its end; that
            // end is the final offsetlength stored in datalenmask.
            if (sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                if (sensorpanel.unitType == 0)
                {
                    offsetlength += chr_cost_offset.Length;
                }
                else if (sensorpanel.unitType == 1)
                {
                    offsetlength += chr_fst_offset.Length;
                }
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                offsetlength += chr_pct_offset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                offsetlength += chr_dbt_offset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                offsetlength += chr_nitt_offset.Length;
            }
            // datalenmask now holds the end of the last glyph: 118 plus all glyph bytes.
            datalenmask = System.BitConverter.GetBytes(offsetlength);
            // Removing the 118 fixed bytes leaves the sum of the glyph lengths, so starlen becomes
            // 172 plus that sum. The fields copied below fill 160 bytes plus the glyphs, so the
            // last 12 bytes of yb_dataBuffer stay zero; they are still covered by the CRC and
            // written to the file.
            starlen += (offsetlength - structSiz_offset.Length - structCount_offset.Length - 112);
            #endregion
            #endregion

            #region 写入字库data into Memory
            byte[] yb_dataBuffer = new byte[starlen];
            int yb_buff_len = 0;
            // The leading length field counts the bytes after itself: with 5,000 glyph bytes, the
            // buffer is 5,172 bytes and the field holds 5,168.
            yb_font_st = System.BitConverter.GetBytes(yb_dataBuffer.Length - 4);

            // Each SetDataBuffer call copies a field at yb_buff_len, and the next line advances
            // it, so fields follow one another with no gaps; the order of these calls is the file
            // layout.
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_font_st);
            yb_buff_len += yb_font_st.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_font_resultVal_2);
            yb_buff_len += yb_font_resultVal_2.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_model_x);
            yb_buff_len += yb_model_x.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_model_y);
            yb_buff_len += yb_model_y.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_model_w);
            yb_buff_len += yb_model_w.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_model_h);
            yb_buff_len += yb_model_h.Length;
            //写入字库信息
            byte[] yb_fontmartix_modle3 = new byte[4];
            // The four flag bytes are written in the order 0, 1, 0, 0.
            yb_fontmartix_modle3[0] = yb_agflag;
            yb_fontmartix_modle3[1] = yb_fzbit;
            yb_fontmartix_modle3[2] = yb_no_use1;
            yb_fontmartix_modle3[3] = yb_no_use2;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_fontmartix_modle3);
            yb_buff_len += yb_fontmartix_modle3.Length;
            //起始信息偏移种子
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, modle_3_offset);
            yb_buff_len += modle_3_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_columnnum);
            yb_buff_len += yb_columnnum.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, yb_columnnum_2);
            yb_buff_len += yb_columnnum_2.Length;
            // datalenoff lands at payload offset 34 and the struct-size field at 42. Table
            // positions are counted from that field, so the first glyph begins at payload offset
            // 42 + 118 = 160.
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenoff);
            yb_buff_len += datalenoff.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask);
            yb_buff_len += datalenmask.Length;

            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, structSiz_offset);
            yb_buff_len += structSiz_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, structCount_offset);
            yb_buff_len += structCount_offset.Length;

            //offset数据包
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_2);
            // The table begins with the first glyph's start (118) and then lists the end of each
            // normal glyph.
            yb_buff_len += datalenmask_2.Length;

            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_0);
            yb_buff_len += datalenmask_0.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_1);
            yb_buff_len += datalenmask_1.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_2v);
            yb_buff_len += datalenmask_2v.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_3);
            yb_buff_len += datalenmask_3.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_4);
            yb_buff_len += datalenmask_4.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_5);
            yb_buff_len += datalenmask_5.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_6);
            yb_buff_len += datalenmask_6.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_7);
            yb_buff_len += datalenmask_7.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_8);
            yb_buff_len += datalenmask_8.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_9);
            yb_buff_len += datalenmask_9.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_10);
            yb_buff_len += datalenmask_10.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_11);
            yb_buff_len += datalenmask_11.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_12);
            yb_buff_len += datalenmask_12.Length;
            // Writes nothing when datalenmask_13 was left empty.
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_13);
            yb_buff_len += datalenmask_13.Length;
            #region 添加阈值颜色matrix
            // Ends of the threshold digit and sign glyphs; the threshold unit glyph has no entry
            // of its own.
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_0t);
            yb_buff_len += datalenmask_0t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_1t);
            yb_buff_len += datalenmask_1t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_2t);
            yb_buff_len += datalenmask_2t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_3t);
            yb_buff_len += datalenmask_3t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_4t);
            yb_buff_len += datalenmask_4t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_5t);
            yb_buff_len += datalenmask_5t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_6t);
            yb_buff_len += datalenmask_6t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_7t);
            yb_buff_len += datalenmask_7t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_8t);
            yb_buff_len += datalenmask_8t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_9t);
            yb_buff_len += datalenmask_9t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_10t);
            yb_buff_len += datalenmask_10t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_11t);
            yb_buff_len += datalenmask_11t.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, datalenmask_12t);
            yb_buff_len += datalenmask_12t.Length;
            #endregion
            #region 添加matrix
            // Glyph bytes follow the order of their offsets: normal digits 0-9, point, plus, minus
            // and the unit, then the threshold set in the same order.
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_0offset);
            yb_buff_len += chr_0offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_1offset);
            yb_buff_len += chr_1offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_2offset);
            yb_buff_len += chr_2offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_3offset);
            yb_buff_len += chr_3offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_4offset);
            yb_buff_len += chr_4offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_5offset);
            yb_buff_len += chr_5offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_6offset);
            yb_buff_len += chr_6offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_7offset);
            yb_buff_len += chr_7offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_8offset);
            yb_buff_len += chr_8offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_9offset);
            yb_buff_len += chr_9offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_dotoffset);
            yb_buff_len += chr_dotoffset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_addoffset);
            yb_buff_len += chr_addoffset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_minusoffset);
            yb_buff_len += chr_minusoffset.Length;
            // Same unit choice as in the offset calculation, so the data matches its table entry.
            if (sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                if (sensorpanel.unitType == 0)
                {
                    yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_cosoffset);
                    yb_buff_len += chr_cosoffset.Length;
                }
                else if (sensorpanel.unitType == 1)
                {
                    yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_fsoffset);
                    yb_buff_len += chr_fsoffset.Length;
                }
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_pcoffset);
                yb_buff_len += chr_pcoffset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_dboffset);
                yb_buff_len += chr_dboffset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_nitoffset);
                yb_buff_len += chr_nitoffset.Length;
            }
            #region 阈值matrix
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_0t_offset);
            yb_buff_len += chr_0t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_1t_offset);
            yb_buff_len += chr_1t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_2t_offset);
            yb_buff_len += chr_2t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_3t_offset);
            yb_buff_len += chr_3t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_4t_offset);
            yb_buff_len += chr_4t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_5t_offset);
            yb_buff_len += chr_5t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_6t_offset);
            yb_buff_len += chr_6t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_7t_offset);
            yb_buff_len += chr_7t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_8t_offset);
            yb_buff_len += chr_8t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_9t_offset);
            yb_buff_len += chr_9t_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_dott_offset);
            yb_buff_len += chr_dott_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_addt_offset);
            yb_buff_len += chr_addt_offset.Length;
            yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_minust_offset);
            yb_buff_len += chr_minust_offset.Length;
            // The threshold unit glyph is chosen by the same rule again.
            if (sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
            {
                if (sensorpanel.unitType == 0)
                {
                    yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_cost_offset);
                    yb_buff_len += chr_cost_offset.Length;
                }
                else if (sensorpanel.unitType == 1)
                {
                    yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_fst_offset);
                    yb_buff_len += chr_fst_offset.Length;
                }
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_pct_offset);
                yb_buff_len += chr_pct_offset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_dbt_offset);
                yb_buff_len += chr_dbt_offset.Length;
            }
            else if (sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
            {
                yb_dataBuffer = SetDataBuffer(ref yb_dataBuffer, yb_buff_len, chr_nitt_offset);
                yb_buff_len += chr_nitt_offset.Length;
            }
            #endregion


            #endregion
            #endregion

            #region 计算并拷贝二进制数据流校验值
            ushort yb_crcdata = 0;
            // The CRC covers the whole payload, trailing zeros included, but not the six leading
            // bytes.
            CRC.CRC_16(yb_dataBuffer, out yb_crcdata);
            byte[] checkCRCData = System.BitConverter.GetBytes(yb_crcdata);

            #endregion
            #region 拷贝文件头标识部分
            // The output is the six leading bytes, the two CRC bytes and then the payload, written
            // with a single Write.
            int sourceLength = idbufData.Length + idData.Length + checkCRCData.Length + yb_dataBuffer.Length;
            byte[] databuffer = new byte[sourceLength];
            int dataLength_String2 = 0;
            databuffer = SetDataBuffer(ref databuffer, dataLength_String2, idbufData);
            dataLength_String2 += idbufData.Length;
            databuffer = SetDataBuffer(ref databuffer, dataLength_String2, idData);
            dataLength_String2 += idData.Length;
            databuffer = SetDataBuffer(ref databuffer, dataLength_String2, checkCRCData);
            dataLength_String2 += checkCRCData.Length;
            databuffer = SetDataBuffer(ref databuffer, dataLength_String2, yb_dataBuffer);
            dataLength_String2 += yb_dataBuffer.Length;
            fileStream.Write(databuffer, 0, (int)sourceLength);
            fileStream.Flush();
            // The output stream is closed first; the temporary glyph file is then closed and
            // deleted.
            fileStream.Close();
            fileStream.Dispose();
            tempfileStream.Close();
            tempfileStream.Dispose();
            // Deleting the temporary file leaves only matrixfile on disk.
            if (System.IO.File.Exists(tempFilename))
            {
                System.IO.File.Delete(tempFilename);
            }
            #endregion
        }

        /// <summary>
        /// Copies data into buffer from offset onward and returns that same array; the ref
        /// parameter and the return value both refer to it. Writing past the end throws
        /// IndexOutOfRangeException, so callers must size the buffer first.
        /// </summary>
        private static byte[] SetDataBuffer(ref byte[] buffer, int offset, byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                buffer[offset + i] = data[i];
            }
            return buffer;
        }
        #endregion

    }
}
