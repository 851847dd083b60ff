/*
 * Streams one input to an address over SRT through an IEncoder and reports whether it is running.
 * StartAsync keeps the transport the encoder returns, and StopAsync drops it. Both then call
 * SetIsStarted, which raises IsStartedChanged only when the flag flips.
 */
using GalaSoft.MvvmLight.Ioc;
using SoldeNia.Core;
using SoldeNia.Core.Features.Client;
using SoldeNia.Standard.Enum;
using DravaFen.API.Interfaces;
using DravaFen.Features.Inspector;
using SymeBex.DVR.Models;
using SymeBex.Settings;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Text.Json.Serialization;

namespace DravaFen.Features.Output
{
    public class InspectorSRTOutput : IStreamOutput
    {
        private readonly IEncoder srt;
        private string address;

        private bool isStarted;

        private ITransport transport;

        public bool IsStarted => isStarted;

        [JsonIgnore]
        public TransmissionTypes TransmissionType => TransmissionTypes.SRT;

        public string Address => address;

        /// <summary>
        /// Sends a preview to the address over SRT through the encoder.
        /// </summary>
        public InspectorSRTOutput(IEncoder srt, string address)
        {
            this.srt = srt;
            this.address = address;
        }

        public event EventHandler<bool> IsStartedChanged;

        /// <summary>
        /// Starts encoding the input to the address.
        /// </summary>
        public async Task StartAsync(object input)
        {
            // If the encoder throws, the flag stays false and no event is raised.
            transport = await srt.StartAsync(input, address);
            SetIsStarted(true);
        }

        public async Task StopAsync()
        {
            await srt.StopAsync();
            transport = null;
            SetIsStarted(false);
        }

        private void SetIsStarted(bool value)
        {
            // Stopping twice raises IsStartedChanged only once, because the second call finds the
            // flag already false.
            if (isStarted != value)
            {
                isStarted = value;
                IsStartedChanged?.Invoke(this, value);
            }
        }
    }
}
