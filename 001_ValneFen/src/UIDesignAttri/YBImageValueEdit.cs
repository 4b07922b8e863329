/*
 * Paints a small preview image for a property-grid value. The value's hash code names a PNG file
 * in the application's image\clock folder. The file is loaded, made transparent unless the hash
 * code is zero, stretched into the preview bounds and then disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing;

namespace ValneFen.UIDesignAttri
{
	/// <summary>
	/// Description of YBImageValueEdit.
	/// </summary>
    class YBImageValueEdit : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {

            string path;

            // For a boxed int the hash code is the number itself, so a value of 3 loads
            // image\clock\3.png. That file must exist, or Image.FromFile throws.
            path = e.Value.GetHashCode().ToString();


            path += ".png";

            string newPath = AppDomain.CurrentDomain.BaseDirectory + @"image\clock\";
            path = newPath + path;

            Bitmap tmpimg;
            tmpimg = new Bitmap(32, 32);
            tmpimg = (Bitmap)Image.FromFile(path);

            Rectangle rect;

            rect = e.Bounds;

            if (e.Value.GetHashCode() != 0)
            {
                // MakeTransparent with no argument treats the colour of the lower-left pixel as
                // transparent, so 0.png is the only image drawn opaque.
                tmpimg.MakeTransparent();
            }
            e.Graphics.DrawImage(tmpimg, rect);

            //清除瞬时图形
            tmpimg.Dispose();
            tmpimg = null;
         }
    }
}
