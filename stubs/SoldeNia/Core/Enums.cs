// Stand-in for SoldeNia.Core.Enums, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Enums
{
    public enum ImageFileTypes
    {
        JPG,
    }
}
