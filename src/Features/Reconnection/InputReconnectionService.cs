/*
 * Keeps a presentation input connected. On each disconnect it calls Input.Initialize every
 * RetryInterval on a timer until the input reports that it has connected. A user stop sets a flag
 * that blocks retries and stops any that are running, and the flag is cleared only when the input
 * connects again. The input's Connected, Disconnected and UserStopped events drive the service,
 * along with StopCmd. IsReconnecting and IsReconnectingChanged report whether retries are running.
 */
using System;
using System.Timers;
using System.Windows;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.Client;
using SoldeNia.Standard.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Reconnection;
using DravaFen.Features.Stills;
using DravaFen.ViewModels;
using SymeBex.DVR;
using SymeBex.SoldeNiaLive.ViewModels;
using Timer = System.Timers.Timer;
using DravaFen.Features.RDI;
using DravaFen.Features.Clients;


namespace DravaFen.Features.Reconnection
{
    public partial class InputReconnectionService : ObservableObject
    {
        private readonly string filename;
        private readonly PresentationSourcesService presentationSourcesService;
        
        /// <summary>
        /// Created on the first reconnection and then reused, so Stop followed by Start resumes the
        /// same timer.
        /// </summary>
        private Timer? inputTimer;
        private bool isReconnecting = false;
        public event EventHandler<bool>? IsReconnectingChanged;
        private RelayCommand? stopCmd;
        private bool userStopped;
        public RelayCommand StopCmd
        {
            get
            {
                // Stops the current retries without setting userStopped, so the next disconnect
                // starts them again.
                stopCmd ??= new RelayCommand(StopReconnection);
                return stopCmd;
            }
        }
        public bool IsReconnecting => isReconnecting;
        public PresentationInputVM Input { get; }

        /// <summary>
        /// Time between attempts to reconnect the input, in milliseconds.
        /// </summary>
        private const int RetryInterval = 1000;

        /// <summary>
        /// Reconnects the input whenever it drops, unless the user stopped it.
        /// </summary>
        public InputReconnectionService(PresentationInputVM input)
        {
            Input = input;
            input.Connected += Input_Connected;
            input.Disconnected += Input_Disconnected;
            input.UserStopped += Input_UserStopped;
        }

        /// <summary>
        /// Starts the input again every RetryInterval until it connects.
        /// </summary>
        private void StartReconnection()
        {
            // While the user has stopped the input, a disconnect does not retry. While retries are
            // already running, a second disconnect neither restarts the timer nor raises the state
            // again.
            if (userStopped || isReconnecting)
            {
                return;
            }
            if (inputTimer == null)
            {
                // AutoReset keeps its default of true, so the timer keeps firing every
                // RetryInterval until StopReconnection stops it.
                inputTimer = new Timer(RetryInterval);
                // Subscribed only when the timer is created, so repeated reconnections never add a
                // second handler.
                inputTimer.Elapsed += async (s, e) => await Input.Initialize();
            }
            inputTimer.Start();
            SetIsReconnecting(true);
        }

        private void StopReconnection()
        {
            inputTimer?.Stop();
            SetIsReconnecting(false);
        }

        private void SetIsReconnecting(bool value)
        {
            // Set returns true only when the value actually changed, so IsReconnectingChanged
            // fires once per transition.
            if (Set(nameof(IsReconnecting), ref isReconnecting, value))
            {
                IsReconnectingChanged?.Invoke(this, value);
            }
        }
        /// <summary>
        /// Records that the user stopped the input, until it connects again, and ends the retries
        /// that the disconnect of the stop started.
        /// </summary>
        void Input_UserStopped(object? sender, EventArgs e)
        {
            // The flag is set before stopping the timer. A Disconnected event that arrives after
            // this then returns at once in StartReconnection instead of starting new retries.
            userStopped = true;
            StopReconnection();
        }
        void Input_Disconnected(object? sender, EventArgs e)
        {
            StartReconnection();
        }

        void Input_Connected(object? sender, EventArgs e)
        {
            // Clearing the flag here lets the next unexpected drop start retries again.
            userStopped = false;
            StopReconnection();
        }
    }
}
