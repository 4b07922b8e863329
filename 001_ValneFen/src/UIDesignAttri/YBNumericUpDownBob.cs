/*
 * Provides a property-grid drop-down editor that shows a NumericUpDown limited by a range
 * attribute on the edited property, together with that attribute. The editor reads the property
 * descriptor from the context and takes the spinner's bounds from NumricRangeAttribute. While the
 * drop-down is open, it writes each spinner change straight back to the instance. When the
 * drop-down closes, it returns the final spinner value converted to the property's type.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValneFen.UIDesignAttri
{
    public class YBNumericUpDownEditor : UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle
            GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.
                    GetService(typeof(IWindowsFormsEditorService));

            if (context != null && editorService != null)
            {
                //获取要更改的属性
                PropertyDescriptor pd = context.PropertyDescriptor;

                //获取该属性相关的RangeAttribute对象
                NumricRangeAttribute range = (NumricRangeAttribute)pd.Attributes[typeof(NumricRangeAttribute)];

                NumericUpDown updown = new NumericUpDown();
                updown.Minimum = range.MinValue;
                updown.Maximum = range.MaxValue;
                updown.Value = Convert.ToDecimal(value);
                // Each change is pushed to the object at once through the descriptor, so the grid
                // sees edits before the drop-down closes. The decimal is converted to the
                // property's type, for example 7m becomes int 7.
                updown.ValueChanged += (sender, e) =>
                {
                    pd.SetValue(context.Instance, Convert.ChangeType(updown.Value, pd.PropertyType));
                };

                editorService.DropDownControl(updown);

                return Convert.ChangeType(updown.Value, pd.PropertyType);
            }
            else
            {
                return base.EditValue(context, provider, value);
            }

        }
    }
    public class NumricRangeAttribute : Attribute
    {
        public int MaxValue { get; set; }
        public int MinValue { get; set; }
        public NumricRangeAttribute(int min, int max)
        {
            this.MinValue = min;
            this.MaxValue = max;
        }
    }
}
