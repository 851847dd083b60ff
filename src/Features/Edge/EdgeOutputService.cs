/*
 * Wraps a WebRTC output built over the preview inputs and exposes its stream settings for binding.
 * The constructor creates the output from the inputs and scaler and subscribes to the output's
 * PropertyChanged and AddressChanged events. The handlers cache the streaming state and the
 * address, then raise them again as this service's own events. Room, Key and SelectedInput read
 * straight from the output, and IP and Port read from the server model. The Resolutions,
 * FrameRates and BitRates lists are choices for the UI and are excluded from JSON, while the
 * chosen values sit in plain fields.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using DravaFen.Features.Channels;
using SymeBex.Converters;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DravaFen.Features.Edge
{
    public class EdgeOutputService
    {
        private readonly EdgeDataOutputService dataOutput;
        private readonly IEnumerable<IPreviewInput> inputs;
        private readonly EdgeServerModel model;
        private readonly SoldeNiaWebRTCOutput output;
        private readonly VideoScalingService scaler;
        private string address;
        private int audioBitrate;
        private int bitrate;
        private string encoder;
        private double framerate;
        private bool isAudioEnabled;
        private bool? isStreaming;
        private Size resolution;

        public event EventHandler<bool?>? IsStreamingChanged;

        public EdgeOutputService(EdgeServerModel model, IEnumerable<IPreviewInput> inputs, VideoScalingService scaler, Func<HubConnection> hub, string encoder, EdgeDataOutputService dataOutput)
        {
            this.scaler = scaler;
            this.inputs = inputs;
            // This service creates and holds the output. The handlers are attached right after
            // creation so that changes raised later reach this service.
            output = new SoldeNiaWebRTCOutput(inputs, scaler);
            output.PropertyChanged += OnIsStreaming;
            output.AddressChanged += OnAddressChanged;
            this.model = model;
            this.dataOutput = dataOutput;
            this.Encoder = encoder;

        }

        private void OnAddressChanged(object? sender, string e)
        {
            // The address is cached before the event is raised, so handlers that read Address
            // already see the new value.
            address = e;
            AddressChanged?.Invoke(this, e);
        }
        public event EventHandler<string>? AddressChanged;

        private void OnIsStreaming(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsStreaming changes are forwarded; other property changes of the output are
            // ignored.
            if(e.PropertyName == nameof(output.IsStreaming))
            {
                // Cached first, so this service's IsStreaming already matches the event argument
                // when handlers run.
                this.isStreaming = output.IsStreaming;
                IsStreamingChanged?.Invoke(this, output.IsStreaming);
            }
        }
        public bool IsAudioEnabled
        {
            get
            {
                return isAudioEnabled;
            }
            set
            {
                this.isAudioEnabled = value;
            }
        }

        public int AudioBitrate
        {
            get
            {
                return audioBitrate;
            }
            set
            {
                this.audioBitrate = value;
            }
        }

        /// <summary>
        /// Excluded from JSON because it reads the output's current channel id instead of a stored
        /// setting.
        /// </summary>
        [JsonIgnore]
        public string Room => output.ChannelId;

        public string Key => output.Key;

        [PropertyConverter(typeof(AutoSettingConverter))]
        public Size Resolution
        {
            get
            {
                return resolution;
            }
            set
            {
                this.resolution = value;
            }
        }

        /// <summary>
        /// Falls back to the loopback address while the model has no address, so IP is never null.
        /// </summary>
        public string IP => model.Address?.ToString() ?? "127.0.0.1";

        [PropertyConverter(typeof(AutoSettingConverter))]
        public double FrameRate
        {
            get
            {
                return framerate;
            }
            set
            {
                this.framerate = value;
            }
        }
        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }

        /// <summary>
        /// The first of the output's inputs, or null when it has none.
        /// </summary>
        public IPreviewInput? SelectedInput => output.Inputs.FirstOrDefault();

        public string Encoder
        {
            get
            {
                return encoder;
            }
            set
            {
                this.encoder = value;
            }
        }

        /// <summary>
        /// A new collection is built on each read, and the property is virtual so a subclass can
        /// offer other sizes. Six of the nine sizes are wide, such as 1920x1080 at 16:9; the last
        /// three are 1280x1024 at 5:4 and 1600x1200 and 2048x1536 at 4:3.
        /// </summary>
        [JsonIgnore]
        public virtual IEnumerable<Size> Resolutions => [
            new Size(1280, 720),
            new Size(1366, 768),
            new Size(1920, 1080),
            new Size(3200, 1800),
            new Size(3840, 2160),
            new Size(5120, 2880),
            new Size(1280, 1024),
            new Size(1600, 1200),
            new Size(2048, 1536)
            ];

        [JsonIgnore]
        public ISoldeNiaStream SelectedStreamer
        {
            // Hands out the wrapped output as the selected streamer.
            get => output;
            set
            {
            }
        }
        public int BitRate
        {
            get
            {
                return bitrate;
            }
            set
            {
                this.bitrate = value;
            }
        }

        /// <summary>
        /// Offers the 25- and 50-based rates next to 30 and 60, plus 10, 12.5, 15 and 20.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<double> FrameRates { get; } = new List<double> { 10, 12.5, 15, 20, 25, 30, 50, 60 };

        /// <summary>
        /// Comparing with true counts a null IsStarted as not started; with no inputs, Any gives
        /// false.
        /// </summary>
        public bool IsInputStarted => inputs.Any(i => i.IsStarted == true);

        /// <summary>
        /// Stays null until the output first reports a streaming change.
        /// </summary>
        public bool? IsStreaming => isStreaming;

        /// <summary>
        /// Choices in the unit of BitRate, from 2000 up to 15000000, excluded from JSON because
        /// they are options and not settings.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<int> BitRates { get; } = new List<int> { 2000, 4000, 8000, 16000, 20000, 24000, 28000, 32000, 36000, 40000, 50000, 100000, 200000, 500000, 1000000, 1500000, 2000000, 3000000, 4000000, 5000000, 6000000, 7000000, 8000000, 9000000, 10000000, 15000000 };

        public string Address => address;

        /// <summary>
        /// Read from the server model on each access.
        /// </summary>
        public int Port => model.Port;
    }
}
