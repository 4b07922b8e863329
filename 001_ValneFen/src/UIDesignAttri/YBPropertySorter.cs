/*
 * Orders the properties a property grid shows by an integer key. YBPropertySorter, used as a type
 * converter, reads PropertyOrderAttribute from each property and gives properties without it order
 * 0. It sorts PropertyOrderPair entries by order and then by name, and reorders the descriptor
 * collection by the resulting names. YBYMDFormatConvert separately offers the strings in
 * YBComboBoxItem_YMD_Format._ymd_format as a closed drop-down list.
 */
using System;

/////////////////////////////集合对象的转换实现参数排序////////////////////////////////
namespace ValneFen.UIDesignAttri
{
    //集合对象的转换
    class YBPropertySorter : System.ComponentModel.ExpandableObjectConverter
    {
        //获取父类某种属性
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        //对某件进行排序
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            System.ComponentModel.PropertyDescriptorCollection disColl = System.ComponentModel.TypeDescriptor.GetProperties(value, attributes);
            System.Collections.ArrayList ccoll = new System.Collections.ArrayList();

            //遍历，转换成并增加最新排序增加到集合中
            foreach (System.ComponentModel.PropertyDescriptor des in disColl)
            {
                System.Attribute swew = des.Attributes[typeof(PropertyOrderAttribute)];
                if (swew != null)
                {
                    PropertyOrderAttribute order = (PropertyOrderAttribute)swew;
                    ccoll.Add(new PropertyOrderPair(des.Name, order.Order));
                }
                else
                {
                    // Unmarked properties sort as order 0, so they come before any positive order
                    // and after any negative one.
                    ccoll.Add(new PropertyOrderPair(des.Name, 0));
                }
            }
            // Uses PropertyOrderPair.CompareTo; for example, A with order 2, B unmarked and C with
            // order 2 sort as B, A, C.
            ccoll.Sort();

            System.Collections.ArrayList yb_orders = new System.Collections.ArrayList();
            foreach (PropertyOrderPair pop in ccoll)
            {
                yb_orders.Add(pop.Name);
            }

            // Sort(string[]) returns a new collection with the descriptors in the given name
            // order; disColl itself is left as it was.
            return disColl.Sort((string[])yb_orders.ToArray(typeof(string)));
        }
    }

    //设置属性特性类
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;

        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get
            {
                return _order;
            }
        }
    }

    //排序类
    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
        }

        //生成实例
        public PropertyOrderPair(string name, int order)
        {
            this._order = order;
            this._name = name;
        }

        //重写IComparable接口方法
        public int CompareTo(object obj)
        {
            // Lower order sorts first, and equal orders fall back to a culture-sensitive
            // string.Compare on the names. The argument must be a PropertyOrderPair, or the cast
            // throws.
            int zz = ((PropertyOrderPair)obj)._order;

            if (zz == _order)
            {
                string ss = ((PropertyOrderPair)obj)._name;
                return string.Compare(this._name, ss);
            }
            else
                if (zz > _order)
            {
                return -1;
            }
            return 1;
        }
    }

    public class YBYMDFormatConvert : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Exclusive standard values mean only the entries of that array can be chosen for the
            // property.
            return true;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection
            GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(YBComboBoxItem_YMD_Format._ymd_format);
        }
    }
}
