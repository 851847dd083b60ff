using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

using DravaFen.Features.Reconnection;

using SymeBex.Extras;
using SymeBex.Interfaces;

using System.Collections.ObjectModel;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features
{
    /// <summary>
    /// A service that coordinates the reconnection service
    /// of all <see cref="PriorityVideo"/>s.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    public partial class MultiInputReconnectionService 
        : ObservableObject
    {
        /// <summary>
        /// All reconnection UI state changes should go through this dispatcher so bindings are
        /// updated on the UI thread.
        /// </summary>
        private readonly IDispatcher dispatcher;
        private readonly IEnumerable<InputReconnectionService> inputReconnectionServices;

        /// <summary>
        /// Timer that controls when the additional help is shown during a long reconnection; it
        /// fires on a pool thread.
        /// </summary>
        private Timer additionalHelpTimer;
        private bool isReconnecting;
        /// <summary>
        /// While stop is executing, CanShowAdditional returns false so help is not offered in the
        /// middle of a stop.
        /// </summary>
        private bool isStopExecuting;

        private bool showAdditionalHelp;
        private bool isAdditionalHelpMinimized;

        private RelayCommand stopCmd;
        private RelayCommand<bool> toggleAdditionalHelpCmd;

        /// <summary>
        /// Gets a value indicating whether this instance is additional help is minimized.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is additional help is minimized; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdditionalHelpMinimized
        {
            // The setter goes through Set, so bindings are notified only when the value actually
            // changes.
            get => this.isAdditionalHelpMinimized;
            private set => this.Set(ref this.isAdditionalHelpMinimized, value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is show additional help.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is show additional help; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAdditionalHelp => this.showAdditionalHelp;

        /// <summary>
        /// Determines whether the additional help can be shown.
        /// </summary>
        /// <returns><c>true</c> if no stop is executing; otherwise, <c>false</c>.</returns>
        private bool CanShowAdditional() => !this.IsStopExecuting;

        /// <summary>
        /// Gets a value indicating whether this instance is stop executing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is stop executing; otherwise, <c>false</c>.
        /// </value>
        public bool IsStopExecuting => this.isStopExecuting;

        /// <summary>
        /// Gets a value indicating whether this instance is reconnecting.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is reconnecting; otherwise, <c>false</c>.
        /// </value>
        public bool IsReconnecting => this.isReconnecting;

        /// <summary>
        /// Time a reconnection runs before the additional help is offered, in milliseconds.
        /// </summary>
        private const int AdditionalHelpDelay = 30000;

        /// <summary>
        /// Follows the reconnection of every input, and offers additional help while one takes
        /// long.
        /// </summary>
        public MultiInputReconnectionService(IDispatcher dispatcher, IEnumerable<InputReconnectionService> inputReconnectionServices)
        {
            this.dispatcher = dispatcher;
            this.inputReconnectionServices = inputReconnectionServices;
            this.ReconnectingInputs = new ObservableCollection<InputReconnectionService>();
            this.additionalHelpTimer = new Timer(AdditionalHelpDelay) { AutoReset = false };
            this.additionalHelpTimer.Elapsed += (s, e) => this.dispatcher.DispatchAsync(() => this.Set(nameof(this.ShowAdditionalHelp), ref this.showAdditionalHelp, this.CanShowAdditional() && this.isReconnecting));
            foreach (var service in inputReconnectionServices)
            {
                service.IsReconnectingChanged += (s, e) => this.dispatcher.DispatchAsync(() => this.OnIsReconnectingChanged(service, e));
            }
        }

        /// <summary>
        /// Keeps ReconnectingInputs and IsReconnecting up to date, and times the additional help
        /// from the first input that starts reconnecting.
        /// </summary>
        private void OnIsReconnectingChanged(InputReconnectionService service, bool isReconnecting)
        {
            if (isReconnecting)
            {
                this.ReconnectingInputs.Add(service);
            }
            else
            {
                this.ReconnectingInputs.Remove(service);
            }
            var wasReconnecting = this.isReconnecting;
            this.Set(nameof(this.IsReconnecting), ref this.isReconnecting, this.ReconnectingInputs.Count > 0);
            if (this.isReconnecting && !wasReconnecting)
            {
                this.additionalHelpTimer.Start();
            }
            else if (!this.isReconnecting)
            {
                this.additionalHelpTimer.Stop();
                this.Set(nameof(this.ShowAdditionalHelp), ref this.showAdditionalHelp, false);
            }
        }

        /// <summary>
        /// Stops the reconnection of every input.
        /// </summary>
        private void Stop()
        {
            this.Set(nameof(this.IsStopExecuting), ref this.isStopExecuting, true);
            foreach (var service in this.inputReconnectionServices)
            {
                service.StopCmd.Execute(null);
            }
            this.Set(nameof(this.IsStopExecuting), ref this.isStopExecuting, false);
        }

        /// <summary>
        /// Gets the toggle additional help command.
        /// </summary>
        /// <value>
        /// The toggle additional help command.
        /// </value>
        public RelayCommand<bool> ToggleAdditionalHelpCmd => this.toggleAdditionalHelpCmd
                                                        ??= new RelayCommand<bool>(this.ToggleAdditionalHelp);

        /// <summary>
        /// Gets the input reconnecting services.
        /// </summary>
        /// <value>
        /// The input reconnecting services.
        /// </value>
        public ObservableCollection<InputReconnectionService> ReconnectingInputs { get; }

        /// <summary>
        /// Gets the stop command.
        /// </summary>
        /// <value>
        /// The stop command.
        /// </value>
        public RelayCommand StopCmd => this.stopCmd
                                       ??= new RelayCommand(this.Stop);

        /// <summary>
        /// Toggles the additional help.
        /// </summary>
        /// <param name="isMinimized">if set to <c>true</c> [the additional help is minimized].</param>
        private void ToggleAdditionalHelp(bool isMinimized)
        {
            // The argument is stored as the minimized state, so passing true minimizes the help;
            // it does not touch ShowAdditionalHelp.
            this.IsAdditionalHelpMinimized = isMinimized;
        }
    }
}
