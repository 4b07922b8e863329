/*
 * Property grid value painter that draws a check box beside a bool property, checked for true and
 * normal for false.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ValneFen.UIDesignAttri
{
    public class YBPropertyGridCheckBoxEdit : UITypeEditor
    {
         
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Unboxing throws if the value is null or not a bool.
            bool value = (bool)e.Value;

            ControlPaint.DrawCheckBox(
                e.Graphics,
                e.Bounds,
                value ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
