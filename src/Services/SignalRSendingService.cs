using GalaSoft.MvvmLight;
using DravaFen.Helpers;
using DravaFen.ViewModels;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;
using Microsoft.AspNetCore.SignalR.Client;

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
        /// Any thread raising the event may run this handler, and the plain field write is not
        /// synchronized.
        /// </summary>
        private void Receiver_DataReceived(object sender, string e)
        {
            lastReceived = e;
        }
    }
}
