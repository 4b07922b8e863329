/*
 * Supplies a drop-down color picker for property grid entries, built on one ColorComboBox that the
 * editor keeps and reuses for each edit. While the drop-down is open, each color change is written
 * straight into the edited property, and the final selection is returned as the new value.
 */
using System;
using System.ComponentModel;
using YBUIDesignControl_v2.YBColorComBox;
using YBUIDesignControl_v2;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
namespace ValneFen.UIDesignAttri
{
    public class YBPropertyColorComBoxEdit : UITypeEditor
    {
        /// <summary>
        /// Because the combo box is reused, a value that is not a Color leaves it showing the last
        /// color chosen, or Transparent on first use.
        /// </summary>
        ColorComboBox g_yb_ColorComBox = new ColorComboBox();
        public YBPropertyColorComBoxEdit()
        {
            g_yb_ColorComBox.SelectedColor = Color.Transparent;
            g_yb_ColorComBox.Extended = true;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (context != null && svc != null)
            {
                PropertyDescriptor pd = context.PropertyDescriptor;
                //On Color Changed Handler
                ColorChangedHandler colorChangedHandler = delegate(object sender, ColorChangeArgs  e){
                    pd.SetValue(context.Instance, Convert.ChangeType(g_yb_ColorComBox.SelectedColor, pd.PropertyType));
                };
                if (value is Color)
                    g_yb_ColorComBox.SelectedColor = (Color)value;
                g_yb_ColorComBox.ColorChanged += colorChangedHandler;
                svc.DropDownControl(g_yb_ColorComBox);
                // DropDownControl blocks until the drop-down closes; unhooking afterwards keeps
                // handlers from earlier edits from piling up on the shared combo box.
                g_yb_ColorComBox.ColorChanged -= colorChangedHandler;
                return g_yb_ColorComBox.SelectedColor;
            }
            return base.EditValue(context, provider, value);
        }
    }
}
