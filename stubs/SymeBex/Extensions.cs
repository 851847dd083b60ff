// Stand-in for SymeBex.Extensions, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Extensions
{
    public class PrecisionTimer
    {
    }
}
