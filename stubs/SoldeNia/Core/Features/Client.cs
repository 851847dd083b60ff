// Stand-in for SoldeNia.Core.Features.Client, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.Client
{
    public class Channel
    {
    }

    public class PresentationSources
    {
    }

    public class Profile
    {
    }
}
