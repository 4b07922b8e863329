using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Shows an int property as a drop-down list: myhash maps each value to its label, filled by
    /// GetConvertHash when the converter is made. Only the listed values can be picked.
    /// </summary>
    public abstract class YBComboBoxItemTypeConvert : TypeConverter
    {
        public Hashtable myhash = new Hashtable();

        public YBComboBoxItemTypeConvert()
        {
            GetConvertHash();
        }

        public abstract void GetConvertHash();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The values in ascending order, so the list reads as the keys were numbered.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList keys = new ArrayList(myhash.Keys);
            keys.Sort();
            return new StandardValuesCollection(keys);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// A label gives its value; text that is no label is taken as the number itself.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (DictionaryEntry entry in myhash)
                {
                    if (entry.Value.ToString() == (string)value)
                    {
                        return entry.Key;
                    }
                }
                return Convert.ToInt32(value);
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// A listed value shows its label; any other value shows as the number.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && myhash.ContainsKey(value))
            {
                return myhash[value].ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
