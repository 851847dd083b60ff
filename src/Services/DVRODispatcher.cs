using SymeBex.Interfaces;
using System.Windows.Threading;

namespace DravaFen.Services
{
    /// <seealso cref="SymeBex.Interfaces.IDispatcher" />
    public partial class DVRODispatcher
        : IDispatcher
    {
        /// <summary>
        /// The WPF dispatcher of the user interface's thread.
        /// </summary>
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="DVRODispatcher"/> class over the WPF
        /// dispatcher of the user interface's thread.
        /// </summary>
        /// <param name="dispatcher">The dispatcher.</param>
        public DVRODispatcher(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Gets a value indicating whether the dispatcher is shutting down.
        /// </summary>
        public bool HasShutdownStarted => this.dispatcher.HasShutdownStarted;

        /// <summary>
        /// Runs the action on the user interface's thread.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>A task that completes when the action has run.</returns>
        public Task DispatchAsync(Action action) => this.dispatcher.InvokeAsync(action).Task;

        /// <summary>
        /// Runs the asynchronous action on the user interface's thread.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>A task that completes when the action's task has completed.</returns>
        public Task DispatchAsync(Func<Task> action) => this.dispatcher.InvokeAsync(action).Task.Unwrap();
    }
}
