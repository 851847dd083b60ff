// Stand-in for SoldeNia.Inspector.WPF.UI.Interfaces, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Inspector.WPF.UI.Interfaces
{
    public interface IDirectoryService
    {
    }
}
