// Stand-in for SoldeNia.Standard.Attributes, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Standard.Attributes
{
    /// <summary>
    /// Names the converter that a property's value goes through when settings are stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyConverterAttribute : Attribute
    {
        public PropertyConverterAttribute(Type converterType)
        {
        }
    }
}
