/*
 * A list of YBXPropertyField entries that describes itself to the component model. Code reading it
 * through the attribute overload of GetProperties sees one property per browsable entry instead of
 * the list's own members. Most interface members forward to TypeDescriptor with noCustomTypeDesc
 * set to true. That returns the reflected defaults and keeps the lookup from calling back into
 * this class. GetPropertyOwner hands back the list itself as the component the entry descriptors
 * act on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ValneFen.UIDesignAttri
{
    class YBXPropertyFields : List<YBXPropertyField>, ICustomTypeDescriptor
    {
        #region ICustomTypeDescriptor Members
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Entries with Browsable false are skipped, so an empty list, or one with every entry
        /// hidden, gives an empty collection. The attributes are passed to each descriptor rather
        /// than being used to filter here.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            ArrayList properties = new ArrayList();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Browsable == true)
                {
                    YBXPropertyFieldDescriptor pd = new YBXPropertyFieldDescriptor(this[i], attributes);
                    properties.Add(pd);
                }
            }
            PropertyDescriptor[] props = (PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor));

            return new PropertyDescriptorCollection(props);
        }

        /// <summary>
        /// This overload goes to reflection, so it returns the list's own properties, not the
        /// entries.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        /// <summary>
        /// Writes one line per entry with its index in front, as "[0]" for the first entry, "[1]"
        /// for the next, and so on.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Count; i++)
            {
                sb.Append("[" + i + "]" + this[i].ToString() + Environment.NewLine);
            }
            return sb.ToString();
        }
    }
}
