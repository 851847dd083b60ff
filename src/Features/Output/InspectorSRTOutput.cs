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
    /// <summary>
    /// One SRT encoder for one preview; Address holds the target that was last set.
    /// </summary>
    public class InspectorSRTOutput
    {
        private readonly IEncoder srt;
        private string address;

        private bool isStarted;

        private ITransport transport;

        public bool IsStarted => isStarted;

        /// <summary>
        /// Kept out of JSON because the value is fixed to SRT.
        /// </summary>
        [JsonIgnore]
        public TransmissionTypes TransmissionType => TransmissionTypes.SRT;

        public string Address => address;
    }
}
