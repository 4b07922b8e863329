/*
 * Changes at run time the attribute values a property grid reads for a named property of an
 * object. It does this by using reflection to write fields of the attribute instances that
 * TypeDescriptor returns.
 */
using System;
using System.ComponentModel;
using ValneFen.UIDesignAttri;

namespace ValneFen
{
    class YBPropertyGridProperty
    {

        public void SetPropertyVisibility( object obj,string propertyName, bool visible)
        {
            Type desType = typeof(BrowsableAttribute);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(obj);
            // A name that is not in the collection gives null here, so the attribute access
            // throws.
            AttributeCollection attrs = pdc[propertyName].Attributes;
            // Writes the private browsable field of the attribute found for the property.
            System.Reflection.FieldInfo fld = desType.GetField("browsable",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            fld.SetValue(attrs[desType], visible);
        }

        /// <summary>
        /// 设置属性栏属性的只读与否
        /// </summary>
        public void SetPropertyReadOnly(object obj , string propertyName, bool readOnly)
        {
            Type desType = typeof(ReadOnlyAttribute);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(obj);
            AttributeCollection attrs = pdc[propertyName].Attributes;
            // The private isReadOnly field is looked up by name; if it is not found, fld is null
            // and SetValue throws.
            System.Reflection.FieldInfo fld = desType.GetField("isReadOnly",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance);
            fld.SetValue(attrs[desType], readOnly);
        }
        /// <summary>
        /// 设置属性栏的组合框的内容
        /// </summary>
        public void SetPropertyComboBoxItem(object obj ,string propertyName, string[] items)
        {
            Type desType = typeof(YBComboItem);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(obj);
            AttributeCollection attrs = pdc[propertyName].Attributes;
            // With no binding flags, GetField finds only public fields, so _comboItems must be
            // public on YBComboItem.
            System.Reflection.FieldInfo fld = desType.GetField("_comboItems");
            fld.SetValue(attrs[desType], items);
        }
    }

}
