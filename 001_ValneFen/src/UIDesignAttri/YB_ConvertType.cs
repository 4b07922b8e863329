/*
 * Supplies fixed drop-down lists of strings for property-grid fields: one converter uses the HMS
 * format array and the other uses the week format array, both held as statics on the combo box
 * item classes.
 */
using System.ComponentModel;

namespace ValneFen.UIDesignAttri
{
// 转换类型
    public class YBHMSFormatConvert : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true; //下拉列表形式显示
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true; //表示只能从下拉列表中选择其中之一
        }

        /// <summary>
        /// Because GetStandardValuesExclusive returns true, the grid accepts only entries of
        /// _hms_format; the week converter below works the same way with _week_format.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(YBComboBoxItem_HMS_Format._hms_format);
        }
    }

    public class YBWeekFormatConvert : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true; //下拉列表形式显示
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true; //表示只能从下拉列表中选择其中之一
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(YBComboBoxItem_Week_Format._week_format);
        }
    }
}
