// Stand-in for DynamicTypeDescriptor.ProviderInstaller, DynamicCustomTypeDescriptor and
// CustomSortOrder of the outside DynamicTypeDescriptor library (no registry serves it), written
// from their callers: Install(this) in the property classes' constructors, then
// m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName / AscendingById before the object
// goes to a PropertyGrid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DynamicTypeDescriptor
{
    /// <summary>
    /// The order of the categories and of the properties inside each category in a property grid.
    /// </summary>
    public enum CustomSortOrder
    {
        /// <summary>By the ids of the properties' Id attributes (properties without one come last).</summary>
        AscendingById,
        /// <summary>By the names the grid shows.</summary>
        AscendingByName,
    }

    /// <summary>
    /// Adds a type description provider for one object, so that every property grid showing it
    /// gets its properties through a DynamicCustomTypeDescriptor.
    /// </summary>
    public static class ProviderInstaller
    {
        public static DynamicCustomTypeDescriptor Install(object instance)
        {
            TypeDescriptionProvider parent = TypeDescriptor.GetProvider(instance);
            DynamicCustomTypeDescriptor descriptor = new DynamicCustomTypeDescriptor(parent.GetTypeDescriptor(instance));
            TypeDescriptor.AddProvider(new Provider(parent, descriptor), instance);
            return descriptor;
        }

        private class Provider : TypeDescriptionProvider
        {
            private readonly DynamicCustomTypeDescriptor descriptor;

            public Provider(TypeDescriptionProvider parent, DynamicCustomTypeDescriptor descriptor)
                : base(parent)
            {
                this.descriptor = descriptor;
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return instance == null ? base.GetTypeDescriptor(objectType, instance) : descriptor;
            }
        }
    }

    /// <summary>
    /// The type descriptor of one object: its categories and properties in CategorySortOrder. The
    /// property grid sorts categories and properties by the names it shows, so each name is given
    /// leading zero-width spaces (which show as nothing), more the earlier it comes: the grid then
    /// sorts them into this order.
    /// </summary>
    public class DynamicCustomTypeDescriptor : CustomTypeDescriptor
    {
        internal DynamicCustomTypeDescriptor(ICustomTypeDescriptor parent)
            : base(parent)
        {
        }

        public CustomSortOrder CategorySortOrder { get; set; }

        public override PropertyDescriptorCollection GetProperties()
        {
            return Sort(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return Sort(base.GetProperties(attributes));
        }

        private PropertyDescriptorCollection Sort(PropertyDescriptorCollection properties)
        {
            bool byId = CategorySortOrder == CustomSortOrder.AscendingById;
            var categories = properties.Cast<PropertyDescriptor>()
                .OrderBy(p => byId ? PropertyId(p) : 0).ThenBy(p => p.DisplayName)
                .GroupBy(p => p.Category)
                .OrderBy(g => byId ? g.Min(p => CategoryId(p)) : 0).ThenBy(g => g.Key)
                .ToList();
            List<PropertyDescriptor> sorted = new List<PropertyDescriptor>();
            for (int i = 0; i < categories.Count; i++)
            {
                List<PropertyDescriptor> inCategory = categories[i].ToList();
                for (int j = 0; j < inCategory.Count; j++)
                {
                    PropertyDescriptor p = inCategory[j];
                    sorted.Add(TypeDescriptor.CreateProperty(p.ComponentType, p,
                        new CategoryAttribute(Ahead(categories.Count - 1 - i) + categories[i].Key),
                        new DisplayNameAttribute(Ahead(inCategory.Count - 1 - j) + p.DisplayName)));
                }
            }
            return new PropertyDescriptorCollection(sorted.ToArray(), true);
        }

        /// <summary>
        /// The invisible prefix that sorts a name ahead of those with fewer.
        /// </summary>
        private static string Ahead(int count)
        {
            return new string('\u200B', count);
        }

        private static int PropertyId(PropertyDescriptor p)
        {
            IdAttribute id = (IdAttribute)p.Attributes[typeof(IdAttribute)];
            return id == null ? int.MaxValue : id.PropertyId;
        }

        private static int CategoryId(PropertyDescriptor p)
        {
            IdAttribute id = (IdAttribute)p.Attributes[typeof(IdAttribute)];
            return id == null ? int.MaxValue : id.CategoryId;
        }
    }
}
