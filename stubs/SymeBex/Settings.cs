// Stand-in for SymeBex.Settings, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Settings
{
    public class AutoIncrementCRUD<T>
    {
    }

    /// <summary>
    /// Settings kept in an XML document at a path.
    /// </summary>
    public class SubCXDoc : SymeBex.Settings.Interfaces.ISettingsService
    {
        public SubCXDoc(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
