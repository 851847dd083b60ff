// Stand-in for SymeBex.Overlay.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Overlay.ViewModels
{
    public class SoldeNiaOverlayVM
    {
    }
}
