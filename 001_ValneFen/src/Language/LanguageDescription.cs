/*
 * Returns the display text for a YB_Language_Type_Enum value: the first DescriptionAttribute on
 * the matching enum field, or the member's name when no such attribute is present.
 */
using System.ComponentModel;

namespace ValneFen.Language
{
    public class LanguageDescription
    {
        public static string GetDescription(YB_Language_Type_Enum value)
        {
            // Finds the enum field by its member name so that the attributes declared on that
            // field can be read.
            System.Reflection.FieldInfo EnumInfo = value.GetType().GetField(value.ToString());

            System.ComponentModel.DescriptionAttribute[] EnumAttributes =
            (System.ComponentModel.DescriptionAttribute[])EnumInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            // Only the first attribute's text is used, and the lookup asks for attributes declared
            // directly on the field.
            if (EnumAttributes.Length > 0)
            {
                return EnumAttributes[0].Description;
            }

            return value.ToString();
        }
    }
}
