// Stand-in for SymeBex.Attributes, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Attributes
{
    /// <summary>
    /// Names the converter that turns a property's stored text into its value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConverterAttribute : Attribute
    {
        public ConverterAttribute(Type converterType)
        {
        }
    }

    /// <summary>
    /// Marks the property that is an object's primary key where it is stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
