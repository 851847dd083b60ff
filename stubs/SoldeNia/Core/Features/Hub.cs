// Stand-in for SoldeNia.Core.Features.Hub, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.Hub
{
    public class HubService
    {
    }
}
