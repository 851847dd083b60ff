// Stand-in for SymeBex.Communicators.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Communicators.Interfaces
{
    /// <summary>
    /// Receives items of T.
    /// </summary>
    public interface IReceiver<T>
    {
        event EventHandler<T> Received;
    }

    /// <summary>
    /// A data link that receives text and sends items of T.
    /// </summary>
    public interface ISenderReceiver<T>
    {
        event EventHandler<string> DataReceived;

        Task SendAsync(T data);
    }
}
