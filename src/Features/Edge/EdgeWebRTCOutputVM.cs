/*
 * Streams a channel to the edge server through an edge output service, which the constructor
 * stores and EdgeOutput exposes. It shows the stream settings as read-only values taken from its
 * own fields. It offers the same resolution, frame rate and bit rate choices as the service, along
 * with start, stop and copy-URL commands. The choice lists, commands, address, selected input and
 * streaming state are excluded from JSON. Resolution, frame rate, bit rate, encoder and audio
 * values stay in the stored settings, and resolution and frame rate are marked for the auto
 * setting converter.
 */
using EmbedIO;
using EmbedIO.WebApi;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.DataSync;
using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.DVR;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using Point = System.Windows.Point;
using Size = System.Drawing.Size;
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Edge
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class EdgeWebRTCOutputVM : ObservableObject, ISetting, IId
    {
        private readonly IDialogService dialogService;
        private readonly IDispatcher dispatcher;
        private readonly EdgeOutputService edgeOutput;
        private string address;
        private int audioBitrate;
        private int bitrate;
        private RelayCommand copyUrlCmd;
        private string encoder;
        private double framerate;
        private bool isAudioEnabled;
        private bool? isStreaming;
        /// <summary>
        /// Size is System.Drawing.Size through the alias, the same type the output service uses for
        /// its resolution.
        /// </summary>
        private Size resolution;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        private bool wasStreaming;

        /// <summary>
        /// Built anew on each read and virtual, so a subclass can change the list; these are the
        /// same nine sizes the output service offers.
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

        [PropertyConverter(typeof(AutoSettingConverter))]
        public Size Resolution => resolution;

        [JsonIgnore]
        public RelayCommand StopCmd { get; }

        [JsonIgnore]
        public RelayCommand StartCmd { get; }

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Streams to the edge server through the edge output.
        /// </summary>
        public EdgeWebRTCOutputVM(EdgeOutputService edgeOutput)
        {
            this.edgeOutput = edgeOutput;
        }

        [JsonIgnore]
        public IEnumerable<int> BitRates { get; } = new List<int> { 2000, 4000, 8000, 16000, 20000, 24000, 28000, 32000, 36000, 40000, 50000, 100000, 200000, 500000, 1000000, 1500000, 2000000, 3000000, 4000000, 5000000, 6000000, 7000000, 8000000, 9000000, 10000000, 15000000 };

        /// <summary>
        /// Excluded from JSON, so a streaming state is never restored from settings.
        /// </summary>
        [JsonIgnore]
        public bool? IsStreaming => isStreaming;

        public int BitRate => bitrate;

        [JsonIgnore]
        public IEnumerable<double> FrameRates { get; } = new List<double> { 10, 12.5, 15, 20, 25, 30, 50, 60 };
        /// <summary>
        /// Excluded from JSON, so the service itself is not written out with this view model's
        /// settings.
        /// </summary>
        [JsonIgnore]
        public EdgeOutputService EdgeOutput => edgeOutput;

        [JsonIgnore]
        public RelayCommand CopyUrlCmd { get; }

        [JsonIgnore]
        public string Address => address;

        [PropertyConverter(typeof(AutoSettingConverter))]
        public double FrameRate => framerate;

        /// <summary>
        /// Excluded from JSON, so the chosen input is not stored with the settings.
        /// </summary>
        [JsonIgnore]
        public IPreviewInput? SelectedInput { get; }

        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }

        public bool IsAudioEnabled => isAudioEnabled;

        public string Encoder => encoder;

        public int AudioBitrate => audioBitrate;
    }
}
