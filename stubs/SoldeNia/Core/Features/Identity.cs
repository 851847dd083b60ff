// Stand-in for SoldeNia.Core.Features.Identity, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.Identity
{
    public class IdentityService
    {
    }
}
