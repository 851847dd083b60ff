// Stand-in for SoldeNia.Core.Models, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Models
{
    public class ServerId
    {
    }

    public class SoldeNiaVersion
    {
    }

    public class StreamClientInfo
    {
    }
}
