/*
 * Lets a property grid edit an integer, held either as a string or as an Int32, through a
 * NumericUpDown that drops down under the grid row. EditValue asks the provider for the editor
 * service and clamps the current value into the control's Minimum–Maximum range. It then shows the
 * control and returns the chosen number in the same type it received. Any other type, a missing
 * service or a thrown exception returns the value unchanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;

namespace ValneFen.UIDesignAttri
{
    public class YBPropertyGridItemInt32 : UITypeEditor
    {

        /// <summary>
        /// The one NumericUpDown reused by every edit; its Minimum and Maximum, 0 and 100 unless
        /// set elsewhere, bound the clamping in EditValue.
        /// </summary>
        public NumericUpDown temp_num_updown = new NumericUpDown();
        public YBPropertyGridItemInt32()
        {
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return base.GetPaintValueSupported(context);
        }
        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            base.PaintValue(e);
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {

                IWindowsFormsEditorService editorService;
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (editorService != null)
                {

                    if (value is string)
                    {
                        // A non-numeric string throws FormatException and one past Int32 range
                        // throws OverflowException, both caught below; with the default range
                        // "250" is shown as 100 and "-5" as 0.
                        int temp_val = Convert.ToInt32((String)value);
                        // Setting Value outside Minimum–Maximum throws
                        // ArgumentOutOfRangeException, so out-of-range input is pinned to the
                        // nearest bound first.
                        if (temp_val > temp_num_updown.Maximum)
                        {
                            temp_num_updown.Value = temp_num_updown.Maximum;
                        }
                        else if (temp_val < temp_num_updown.Minimum)
                        {
                            temp_num_updown.Value = temp_num_updown.Minimum;
                        }
                        else
                        {
                            temp_num_updown.Value = temp_val;
                        }
                        // DropDownControl blocks until the drop-down closes, so the Value read
                        // next is the user's choice.
                        editorService.DropDownControl(temp_num_updown);
                        // A string value is returned as a string, matching the incoming type.
                        return ((int)temp_num_updown.Value).ToString();
                        
                    }
                    else if (value is Int32)
                    {


                        int temp_val = Convert.ToInt32(value);
                        if (temp_val > temp_num_updown.Maximum)
                        {
                            temp_num_updown.Value = temp_num_updown.Maximum;
                        }
                        else if (temp_val < temp_num_updown.Minimum)
                        {
                            temp_num_updown.Value = temp_num_updown.Minimum;
                        }
                        else
                        {
                            temp_num_updown.Value = (int)value;
                        }
                        editorService.DropDownControl(temp_num_updown);
                        return (int)temp_num_updown.Value;
                    }

                }
            }
            catch (Exception e)
            {
                Console.WriteLine("YBPropertyGridDateTimePicker Error : " + e.Message);
                return value;
            }
            return value;
        }


    }
}
