// Stand-in for SoldeNia.Core, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core
{
    public class CompositeTimeSource
    {
    }

    public class NexusTCPServer
    {
    }
}
