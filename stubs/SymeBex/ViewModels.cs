// Stand-in for SymeBex.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.ViewModels
{
    /// <summary>
    /// The data inputs and outputs, one collection for the program.
    /// </summary>
    public class DataIOCollectionVM
    {
        public static DataIOCollectionVM Instance { get; } = new DataIOCollectionVM();
    }
}
