/*
 * Paints a solid colour swatch for a property-grid value. The value is cast to uint and written as
 * a "0x"-prefixed hexadecimal string, a shared helper turns that string into a Color, and the
 * swatch fills the preview bounds with it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using YBLedShowCommCSharp;

namespace ValneFen.UIDesignAttri
{
	/// <summary>
	/// Description of YBCustomerColorsEdit.
	/// </summary>
    class YBCustomerColorsEdit : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            String tmpColor;
            Color color;
            Rectangle vRect;
            SolidBrush vSolidBrush;

            // Convert.ToString with base 16 gives lowercase digits and no leading zeros, so a
            // value of 255 becomes "0xff".
            tmpColor = "0x" + Convert.ToString((uint)e.Value, 16);
            color = YBLedFormPubMethod.YB_Convert_HexString_To_Color(tmpColor);

            vRect = e.Bounds;
            vSolidBrush = new SolidBrush(color);

            e.Graphics.FillRectangle(vSolidBrush, vRect);
        }
    }
}
