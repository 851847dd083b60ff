// Stand-in for the maker's SymeBex.Attributes, which no registry serves.
namespace SymeBex.Attributes
{
    /// <summary>
    /// Marks the property that is an object's primary key where it is stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
