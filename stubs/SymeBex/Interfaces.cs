// Stand-in for SymeBex.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Interfaces
{
    /// <summary>
    /// Runs work on the user interface's thread.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Whether the user interface is shutting down, after which no work is run.
        /// </summary>
        bool HasShutdownStarted { get; }

        Task DispatchAsync(Action action);

        Task DispatchAsync(Func<Task> action);
    }

    public interface ILogger
    {
    }

    public interface IRecordingTimer
    {
    }
}
