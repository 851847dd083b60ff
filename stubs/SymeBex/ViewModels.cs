// Stand-in for SymeBex.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.ViewModels
{
    public class DataIOCollectionVM
    {
    }
}
