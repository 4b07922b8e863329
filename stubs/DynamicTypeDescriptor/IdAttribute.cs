// Stand-in for DynamicTypeDescriptor.IdAttribute of the outside DynamicTypeDescriptor library (no
// registry serves it), written from its callers: [Id(propertyId, categoryId)] on the properties of
// the design areas' property classes.
using System;

namespace DynamicTypeDescriptor
{
    /// <summary>
    /// The place of a property in the property grid: its order inside its category, and the order
    /// of its category, used when the descriptor sorts by id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IdAttribute : Attribute
    {
        public IdAttribute(int propertyId, int categoryId)
        {
            PropertyId = propertyId;
            CategoryId = categoryId;
        }

        public int PropertyId { get; private set; }

        public int CategoryId { get; private set; }
    }
}
