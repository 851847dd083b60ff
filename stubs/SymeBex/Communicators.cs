// Stand-in for SymeBex.Communicators, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Communicators
{
    public enum MatchTypes
    {
    }

    public class Matcher
    {
    }
}
