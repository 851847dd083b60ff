using GalaSoft.MvvmLight;
using DravaFen.ViewModels;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;
using Microsoft.AspNetCore.SignalR.Client;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;

namespace DravaFen.Services
{
    // SignalR client for sending data to a hub
    public class SignalRSendingService : ObservableObject
    {

        private readonly HubConnection hub;
        private readonly SoldeNiaMultiStreamingVM output;
        private readonly Timer timer;

        /// <summary>
        /// Only the most recent payload is kept, so each new value overwrites the previous one
        /// without queuing.
        /// </summary>
        string lastReceived;

        /// <summary>
        /// Time between sends of the latest payload, in milliseconds.
        /// </summary>
        private const int SendInterval = 1000;

        /// <summary>
        /// Sends what the receiver receives to the hub: the latest payload, every SendInterval
        /// while the hub is connected.
        /// </summary>
        public SignalRSendingService(HubConnection hub, ISenderReceiver<CommunicationData> receiver)
        {
            this.hub = hub;
            receiver.DataReceived += Receiver_DataReceived;
            timer = new Timer(SendInterval);
            timer.Elapsed += async (s, e) =>
            {
                var data = Interlocked.Exchange(ref lastReceived, null);
                if (data != null && hub.State == HubConnectionState.Connected)
                {
                    await hub.SendAsync("SendData", data);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Any thread raising the event may run this handler, and the plain field write is not
        /// synchronized.
        /// </summary>
        private void Receiver_DataReceived(object sender, string e)
        {
            lastReceived = e;
        }
    }
}
