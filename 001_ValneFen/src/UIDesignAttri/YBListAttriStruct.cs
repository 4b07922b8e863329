/*
 * Gives a property grid a fixed drop-down list. YBListAttriStruct carries the item strings on a
 * property. YBListAttriStructConverter reads that attribute back from the property being edited
 * and returns its items as the only allowed values.
 */
using System;
using System.ComponentModel;

namespace ValneFen.UIDesignAttri
{
    class YBListAttriStruct : Attribute
    {
        public string[] YB_ListItems;

        /// <summary>
        /// 提供属性的下拉列表项
        /// </summary>
        /// <param name="yb_listItems">string[]类型的数组</param>
        public YBListAttriStruct(string[] yb_listItems)
        {
            YB_ListItems = yb_listItems;
        }
    }
    class YBListAttriStructConverter : System.ComponentModel.ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext yb_context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext yb_context)
        {
            // True keeps the user to the listed items; free text is not accepted.
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext yb_context)
        {
            // The edited property must carry YBListAttriStruct, whose array becomes the list.
            YBListAttriStruct yb_array = (YBListAttriStruct)yb_context.PropertyDescriptor.Attributes[typeof(YBListAttriStruct)];

            StandardValuesCollection yb_ret_std_values = new StandardValuesCollection(yb_array.YB_ListItems);

            return yb_ret_std_values;
        }

        public override bool CanConvertTo(ITypeDescriptorContext yb_context, Type yb_destination_type)
        {
            return true;
        }
    }
}
