/*
 * Edits a time value in a property grid through a drop-down up-down picker showing hours, minutes
 * and seconds. EditValue gets the grid's editor service and loads the current value into the
 * picker. It then blocks in DropDownControl until the drop-down closes and returns the result as
 * the type it was given: the picker text for a string, the picker Value for a DateTime.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Time-of-day editor of the property grid: YBPropertyGridDatePicker with the picker set to
    /// "HH:mm:ss", so a string property keeps that form.
    /// </summary>
    public class YBPropertyGridDateTimePicker : UITypeEditor
    {
        /// <summary>
        /// One picker serves every EditValue call of this editor, so it carries the last value
        /// until the next call overwrites it.
        /// </summary>
        private DateTimePicker g_yb_timePicker = new DateTimePicker();

        public YBPropertyGridDateTimePicker()
        {
            this.g_yb_timePicker.Width = 120;
            this.g_yb_timePicker.Format = DateTimePickerFormat.Custom;
            this.g_yb_timePicker.CustomFormat = "HH:mm:ss";
            this.g_yb_timePicker.ShowUpDown = true;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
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
                    // DateTime.Parse uses the current culture; text it can't parse throws, and the
                    // catch returns the original value unchanged.
                    if (value is String)
                    {
                        // An empty time opens the picker at the current time.
                        this.g_yb_timePicker.Value = (value as string) == "" ? DateTime.Now : DateTime.Parse(value as string);
                        ds.DropDownControl(this.g_yb_timePicker);
                        // Text follows CustomFormat, so 9:5:0 goes in and 09:05:00 comes back.
                        return this.g_yb_timePicker.Text;
                    }
                    else if (value is DateTime)
                    {
                        this.g_yb_timePicker.Value = (DateTime)value;
                        ds.DropDownControl(this.g_yb_timePicker);
                        return this.g_yb_timePicker.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("YBPropertyGridDateTimePicker Error : " + ex.Message);
                return value;
            }
            // Reached when no editor service is found or the value is neither a string nor a
            // DateTime; the grid keeps the value as it was.
            return value;
        }
    }
}
