// Stand-in for SoldeNia.Core.Features.MAPI, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.MAPI
{
    public class MAPIService
    {
    }
}
