// Stand-in for SymeBex.Settings.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Settings.Interfaces
{
    public interface ISettingsService
    {
    }
}
