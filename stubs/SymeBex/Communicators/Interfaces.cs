// Stand-in for SymeBex.Communicators.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Communicators.Interfaces
{
    public interface IReceiver<T>
    {
    }

    public interface ISenderReceiver<T>
    {
    }
}
