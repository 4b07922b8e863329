/*
 * Declares a flags enumeration of property-view options with one bit, DigitField, equal to 1.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace ValneFen.UIDesignAttri
{
    public class YBPropertyViewAttributeEnum
    {
        [FlagsAttribute]
        public enum YBPropertyViewAttributes
        {
            DigitField = 0x00000001,
        }
    }
}
