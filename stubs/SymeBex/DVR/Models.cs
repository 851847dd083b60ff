// Stand-in for SymeBex.DVR.Models, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.DVR.Models
{
    public interface IEncoder
    {
    }

    public interface ITransport
    {
    }
}
