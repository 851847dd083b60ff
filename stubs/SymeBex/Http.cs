// Stand-in for SymeBex.Http, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Http
{
    public class HttpCommunicationState
    {
    }
}
