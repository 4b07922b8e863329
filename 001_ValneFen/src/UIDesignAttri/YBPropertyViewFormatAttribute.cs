using System;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Marks a property for YBCustomPropertyGrid; DigitField makes its text box accept digits only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class YBPropertyViewFormatAttribute : Attribute
    {
        public YBPropertyViewAttributeEnum.YBPropertyViewAttributes YB_AttributeFlags;

        public YBPropertyViewFormatAttribute(YBPropertyViewAttributeEnum.YBPropertyViewAttributes yb_flags)
        {
            YB_AttributeFlags = yb_flags;
        }
    }
}
