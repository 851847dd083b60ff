/*
 * Holds the outputs and inputs of one stream, along with lists of resolutions, frame rates and bit
 * rates, and mirrors the outputs' running state. The constructor subscribes to each output's
 * IsStartedChanged, and every report is copied into IsStarted. The private setter of IsStarted
 * raises this class's event only on a real change.
 */
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Core.Features.Client;
using DravaFen.API.Interfaces;
using DravaFen.Features.Inspector;
using DravaFen.Features.LocalAPI;
using SymeBex.DVR.Models;
using SymeBex.Settings;
using SymeBex.SoldeNiaLive.ViewModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.Json.Serialization;

namespace DravaFen.Features.Output
{
    public class StreamOutput : IStreamConfiguration
    {
        private bool isStarted;

        private object selectedInput;
        private IStreamOutput selectedOutput;

        public event EventHandler<bool> IsStartedChanged;

        public event EventHandler<object> SelectedInputChanged;

        public event EventHandler<IStreamOutput> SelectedOutputChanged;

        /// <summary>
        /// JsonIgnore keeps these option lists out of System.Text.Json output, and virtual lets a
        /// subclass supply other resolutions.
        /// </summary>
        [JsonIgnore]
        public virtual IEnumerable<Size> Resolutions { get; }

        public object SelectedInput => selectedInput;

        public IEnumerable<IStreamOutput> Outputs { get; }

        /// <summary>
        /// The sender is ignored, so the latest report from any output decides; if one output
        /// starts and then another stops, IsStarted ends false.
        /// </summary>
        private void Output_IsStartedChanged(object sender, bool e)
        {
            IsStarted = e;
        }

        [JsonIgnore]
        public IEnumerable<double> FrameRates { get; }

        [JsonIgnore]
        public IEnumerable<int> BitRates { get; }

        /// <summary>
        /// The setter raises IsStartedChanged when the state changes.
        /// </summary>
        public bool IsStarted
        {
            get => isStarted;
            private set
            {
                if (isStarted != value)
                {
                    isStarted = value;
                    IsStartedChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Streams the inputs through the outputs, and follows the outputs' started state.
        /// </summary>
        public StreamOutput(IEnumerable<IStreamOutput> outputs, IEnumerable<object> inputs)
        {
            Outputs = outputs;
            Inputs = inputs;
            foreach (var output in outputs)
            {
                output.IsStartedChanged += Output_IsStartedChanged;
            }
        }

        public IStreamOutput SelectedOutput => selectedOutput;

        public IEnumerable<object> Inputs { get; }
    }
}
