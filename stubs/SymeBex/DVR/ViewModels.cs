// Stand-in for SymeBex.DVR.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.DVR.ViewModels
{
    public class BlackboxService
    {
    }
}
