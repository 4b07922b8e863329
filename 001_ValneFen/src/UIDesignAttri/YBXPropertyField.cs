/*
 * Lets a property grid show loose name and value pairs. Each YBXPropertyField holds one pair, and
 * a YBXPropertyFieldDescriptor bound to it reads and writes its Value directly, ignoring the
 * component argument the grid passes.
 */
using System;
using System.ComponentModel;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// One named value of a YBXPropertyFields list; only browsable fields are shown.
    /// </summary>
    class YBXPropertyField
    {
        public string Name;
        public object Value;
        public bool Browsable = true;

        public override string ToString()
        {
            return Name + " = " + Value;
        }
    }

    /// <summary>
    /// Property-grid descriptor of a YBXPropertyField: reads and writes the field's Value.
    /// </summary>
    class YBXPropertyFieldDescriptor : PropertyDescriptor
    {
        private YBXPropertyField g_yb_field;

        public YBXPropertyFieldDescriptor(YBXPropertyField yb_field, Attribute[] attributes)
            : base(yb_field.Name, attributes)
        {
            g_yb_field = yb_field;
        }

        public override Type ComponentType
        {
            get { return typeof(YBXPropertyFields); }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            // The type follows the current Value: a field holding an int is edited as an int, and
            // a null field falls back to object.
            get { return g_yb_field.Value == null ? typeof(object) : g_yb_field.Value.GetType(); }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            return g_yb_field.Value;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            // Stores any object without a type check and doesn't call OnValueChanged, so handlers
            // added through AddValueChanged hear nothing.
            g_yb_field.Value = value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Returning false makes the grid draw every value in normal rather than bold type.
            return false;
        }
    }
}
