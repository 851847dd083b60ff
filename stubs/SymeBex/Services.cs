// Stand-in for SymeBex.Services, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Services
{
    public class DataRelayService
    {
    }

    public class RelaySender
    {
    }
}
