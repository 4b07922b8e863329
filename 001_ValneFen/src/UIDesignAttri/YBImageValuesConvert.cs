/*
 * Converts enum values to and from display strings for property editing. It uses each member's
 * Description attribute when the member has one and the member name otherwise. ConvertTo finds the
 * member for a value and reads its attribute. ConvertFrom scans every member for a matching
 * description before it falls back to parsing the text as a member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace ValneFen.UIDesignAttri
{
    class YBImageValuesConvert : EnumConverter
    {
        private Type _enumType;
        public YBImageValuesConvert(Type type)
            : base(type)
        {
            _enumType = type;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            FieldInfo fi = _enumType.GetField(Enum.GetName(_enumType, value));
            DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
            if (dna != null)
                return dna.Description;
            else
                return value.ToString();
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            foreach (FieldInfo fi in _enumType.GetFields())
            {
                DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                // The cast relies on CanConvertFrom, which allows only string sources.
                if ((dna != null) && ((string)value == dna.Description))
                    return Enum.Parse(_enumType, fi.Name);
            }
            // No description matched, so the text is parsed as the member name itself, and
            // Enum.Parse throws if it is not one.
            return Enum.Parse(_enumType, (string)value);
        }
    }
}
