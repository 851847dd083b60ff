/*
 * Presents a UDP listener as a sender-receiver of CommunicationData, with incoming text reported
 * through DataReceived. SendAsync completes at once without sending anything. The parameterless
 * constructor is marked JsonConstructor, so Newtonsoft.Json uses it when deserializing.
 */
using Newtonsoft.Json;

using SoldeNia.Core.Communicators;

using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;

using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace DravaFen.Features.Rayfin
{
    public class RayfinDataListener : ISenderReceiver<CommunicationData>, IDisposable
    {
        private readonly string ipAddress;

        private readonly SubCUDPListener udpListener;

        /// <summary>
        /// Initializes a new instance of the <see cref="RayfinDataListener"/> class.
        /// </summary>
        [JsonConstructor]
        public RayfinDataListener()
        {
        }

        [JsonIgnore]
        public string IPAddress => ipAddress;

        public Task SendAsync(CommunicationData data) => Task.CompletedTask;

        public event EventHandler<string> DataReceived;

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void Dispose()
        {
            // The null-conditional call makes disposing a no-op when udpListener is null.
            udpListener?.Dispose();
        }
    }
}
