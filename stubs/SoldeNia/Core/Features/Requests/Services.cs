// Stand-in for SoldeNia.Core.Features.Requests.Services, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.Requests.Services
{
    public class EmailService
    {
    }
}
