// Stand-in for SymeBex.Settings.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Settings.Interfaces
{
    /// <summary>
    /// Settings kept in a file.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// The file that the settings are kept in.
        /// </summary>
        string Path { get; }
    }
}
