namespace ValneFen
{
    /// <summary>
    /// Common base of the property-grid classes (YB*Property). It adds nothing: each subclass
    /// installs its own DynamicTypeDescriptor provider, which orders and names its properties.
    /// </summary>
    public class GlobalizedObject
    {
    }
}
