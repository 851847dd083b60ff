// Stand-in for SymeBex.SoldeNiaLive.Models.EventArgs, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.SoldeNiaLive.Models.EventArgs
{
    public class VideoStreamEventArgs
    {
    }
}
