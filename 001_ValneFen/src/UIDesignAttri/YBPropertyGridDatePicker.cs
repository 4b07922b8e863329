/*
 * Supplies a property-grid drop-down editor that edits a date with a spin-style DateTimePicker
 * shown as yyyy-MM-dd. One picker is created with each editor instance and reused across edits. A
 * string value is parsed into the picker, and the picker's formatted text is returned. A DateTime
 * value goes in and comes back as a DateTime. Any other value type, a missing editor service or
 * any exception returns the incoming value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValneFen.UIDesignAttri
{
    public class YBPropertyGridDatePicker : UITypeEditor
    {
        private DateTimePicker g_yb_datePicker = new DateTimePicker();

        public YBPropertyGridDatePicker()
        {
            this.g_yb_datePicker.Width = 120;
            this.g_yb_datePicker.Format = DateTimePickerFormat.Custom;
            this.g_yb_datePicker.CustomFormat = "yyyy-MM-dd";
            this.g_yb_datePicker.ShowUpDown = true;
        }
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService ds = (IWindowsFormsEditorService)provider.GetService(
                     typeof(IWindowsFormsEditorService));

                if (ds != null)
                {
                    if (value is String)
                    {
                        this.g_yb_datePicker.Value = DateTime.Parse(value as string);
                        ds.DropDownControl(this.g_yb_datePicker);
                        // Returning Text keeps a string property a string, reformatted to the
                        // yyyy-MM-dd custom format set in the constructor.
                        return this.g_yb_datePicker.Text;
                    }
                    else if (value is DateTime)
                    {
                        this.g_yb_datePicker.Value = (DateTime)value;
                        ds.DropDownControl(this.g_yb_datePicker);
                        return this.g_yb_datePicker.Value;
                    }
                }


            }
            catch (Exception ex)
            {
                // Parse or picker failures are written to the console, and the original value is
                // kept.
                Console.WriteLine("YBPropertyGridDatePicker Error : " + ex.Message);
                return value;
            }
            return value;
        }
    }
}
