// Stand-in for SoldeNia.Core.Desktop.Messaging.Interfaces, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.Messaging.Interfaces
{
    public interface IDialogService
    {
    }
}
