/*
 * Extends the WinForms PropertyGrid so that a property marked with a YBPropertyViewFormatAttribute
 * carrying the DigitField flag accepts only digits as it is typed. On each selection change the
 * grid finds its internal edit TextBox and detaches the filter. It reattaches the filter only when
 * the newly selected property carries that flag. The filter then reduces the box text to its
 * digits, places the caret and keeps that caret position in a field for the next edit.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
namespace ValneFen.UIDesignAttri
{
    class YBCustomPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// The internal edit box is cached here once it is found and is reused for every later
        /// selection.
        /// </summary>
        TextBox g_YB_TextBox = null;
        int g_yb_last_selection = 0;
        String g_yb_digital_string = "";
        public YBCustomPropertyGrid()
        {
        }
        protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
        {
            Control g_YB_ChildControl = this.ActiveControl;
            GridItem g_YB_GridItem = SelectedGridItem;
            if(g_YB_ChildControl != null)
            {
            }
            // Detaching first means the filter does not stay on after moving to a property without
            // the flag, and does not stack a second handler when both properties have it.
            if(g_YB_TextBox != null)
                g_YB_TextBox.TextChanged -= new EventHandler(g_YB_TextBox_TextChanged);
            if (g_YB_TextBox == null && this.ActiveControl != null)
            {
                foreach (Control o in this.ActiveControl.Controls)
                {
                    // The edit control's type is internal to WinForms, so it is matched by its
                    // full type name string instead of a type reference.
                    if (o.GetType().ToString() == "System.Windows.Forms.PropertyGridInternal.PropertyGridView+GridViewEdit" && o is System.Windows.Forms.TextBox)
                    {
                        g_YB_TextBox = o as TextBox;
                        break;
                    }
                }
            }
            if (g_YB_GridItem.PropertyDescriptor != null)
            {
                foreach (Attribute attri in g_YB_GridItem.PropertyDescriptor.Attributes)
                {
                    if (attri.GetType() == typeof(YBPropertyViewFormatAttribute) && (((YBPropertyViewFormatAttribute)attri).YB_AttributeFlags & YBPropertyViewAttributeEnum.YBPropertyViewAttributes.DigitField) == YBPropertyViewAttributeEnum.YBPropertyViewAttributes.DigitField)
                    {
                        if (g_YB_TextBox == null)
                            break;
                        // Sets the starting caret position that the filter compares against on the
                        // first change.
                        g_yb_last_selection = g_YB_TextBox.SelectionStart;
                        g_YB_TextBox.TextChanged += new EventHandler(g_YB_TextBox_TextChanged);
                        break;
                    }
                }
            }
            base.OnSelectedGridItemChanged(e);
        }
        void g_YB_TextBox_TextChanged(object sender, EventArgs e)
        {
            String g_yb_temp = g_YB_TextBox.Text;
            String g_yb_now_string = "";
            int g_yb_now_length = g_YB_TextBox.Text.Length;
            int g_yb_now_selection = g_YB_TextBox.SelectionStart;
            Type g_yb_type = sender.GetType();
            PropertyInfo g_yb_m_property_info = g_yb_type.GetProperty("Modified");
            // Only changes the box reports as Modified are filtered; any other change returns here
            // untouched.
            bool g_yb_m_modified = (bool)g_yb_m_property_info.GetValue(sender, null);
            if (!g_yb_m_modified)
                return;
            // Each digit that is kept adds one to the caret target whenever the previous caret was
            // before the current one. For example, with the last caret at 2 and text 123 with the
            // caret at 3, the target goes 4, 5, 6.
            for (int i = 0; i < g_yb_now_length; i++)
            {
                if (g_yb_temp[i] >= '0' && g_yb_temp[i] <= '9')
                {
                    g_yb_now_string += g_yb_temp[i];
                    if (g_yb_last_selection < g_yb_now_selection)
                        g_yb_now_selection += 1;
                }
            }
            g_YB_TextBox.Text = g_yb_now_string;
            if (g_yb_now_selection < 0)
                g_yb_now_selection = 0;
            g_YB_TextBox.Select(g_yb_now_selection, 0);
            g_yb_last_selection = g_yb_now_selection;
            // When no digit is left, the box is set to 0, after the caret has already been placed
            // and saved.
            if(g_yb_now_string == "")
                g_YB_TextBox.Text = "0";
        }
        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            base.OnSelectedObjectsChanged(e);
        }
    }
}
