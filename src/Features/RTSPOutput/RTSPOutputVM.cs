/*
 * Streams a scaled copy of the first preview input over RTSP and gives the view start, stop and
 * copy-address commands. StartCmd makes a scaled input through the scaling service, or reuses the
 * one it has. It points the writer at that input's path with the chosen encoder, adds RTSP
 * streaming on the port, and starts writing at Resolution and Framerate. StopCmd stops the writer
 * and destroys the scaled input. IsStarted passes through null while either command runs.
 * userStarted records whether the user wants the stream, and QueueCheck reads it five seconds
 * after each start.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace DravaFen.Features.RTSPOutput
{
    [Obfuscation(Exclude = true)]
    public partial class RTSPOutputVM
        : ObservableObject, ISetting, IId
    {
        private readonly IEnumerable<IPreviewInput> inputs;
        private readonly VideoScalingService scaler;
        private readonly MPLATFORMLib.MWriterClass writer;

        private RelayCommand copyCmd;
        private string encoder;
        private double framerate;
        private bool isRestartOnOpen;
        /// <summary>
        /// Null before any command has run and while one is running; true once StartCmd finishes,
        /// false once StopCmd finishes.
        /// </summary>
        private bool? isStarted;
        /// <summary>
        /// The constructor builds the stream address from this value only once, so StreamAddress
        /// and AddRTSPStreaming agree only while the port keeps this value.
        /// </summary>
        private int port = 1337;
        private Size resolution;
        /// <summary>
        /// Made on the first start and reused by later starts, including restarts from QueueCheck,
        /// until StopCmd destroys it and sets it back to null.
        /// </summary>
        private IPreviewInput scaledInput;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;
        private string streamAddress;
        /// <summary>
        /// True from StartCmd until StopCmd; QueueCheck restarts the stream only while it is set.
        /// </summary>
        private bool userStarted;

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Streams the first of the inputs, scaled, over RTSP through the writer, on this
        /// machine's address.
        /// </summary>
        public RTSPOutputVM(IEnumerable<IPreviewInput> inputs, VideoScalingService scaler, MPLATFORMLib.MWriterClass writer, IPAddress ipAddress)
        {
            this.inputs = inputs;
            this.scaler = scaler;
            this.writer = writer;
            IPAddress = ipAddress;
            streamAddress = $"rtsp://{ipAddress}:{port}/";
        }

        [JsonIgnore]
        public IPAddress IPAddress { get; set; }

        [JsonIgnore]
        public RelayCommand StartCmd => startCmd ?? (startCmd = new RelayCommand(() =>
        {
            isStarted = null;
            RaisePropertyChanged(nameof(IsStarted));

            userStarted = true;
            // ??= keeps a scaled input from an earlier start, so a restart does not make a second
            // one. Resolution and Framerate are read here only when the input is first made.
            scaledInput ??= scaler.CreateScaledInput(inputs.First(), Resolution, (float)Framerate);
            writer.Init(scaledInput.GetPath(), Encoder, 0);
            writer.AddRTSPStreaming(port.ToString());
            // Width and height go in twice: as separate arguments and as a two-element array.
            writer.Start(Framerate, 0, Resolution.Width, Resolution.Height, new decimal[] { Resolution.Width, Resolution.Height });

            isStarted = true;
            RaisePropertyChanged(nameof(IsStarted));

            // Not awaited: QueueCheck is async void, so the command returns at once and the check
            // runs five seconds later.
            QueueCheck();
        }));

        [JsonIgnore]
        public Size Resolution
        {
            get => resolution;
            set => Set(ref resolution, value);
        }

        [JsonIgnore]
        public string Encoder
        {
            get => encoder;
            set => Set(ref encoder, value);
        }

        public bool? IsStarted => isStarted;

        [JsonIgnore]
        public RelayCommand StopCmd => stopCmd ?? (stopCmd = new RelayCommand(() =>
        {
            isStarted = null;
            RaisePropertyChanged(nameof(IsStarted));

            userStarted = false;
            writer.Stop();
            scaler.DestroyScaledInput(scaledInput);
            scaledInput = null;

            isStarted = false;
            RaisePropertyChanged(nameof(IsStarted));
        }));

        [JsonIgnore]
        public double Framerate
        {
            get => framerate;
            set => Set(ref framerate, value);
        }

        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }

        public bool IsRestartOnOpen => isRestartOnOpen;

        [JsonIgnore]
        public List<IPAddress> IPAddresses { get; }

        public string StreamAddress => streamAddress;

        /// <summary>
        /// Time after a start at which the writer is checked, in milliseconds.
        /// </summary>
        private const int QueueCheckDelay = 5000;

        /// <summary>
        /// Checks, a while after a start, that the writer is still streaming; when it stopped
        /// while the user still wants the stream, the stream is started again.
        /// </summary>
        private async void QueueCheck()
        {
            await Task.Delay(QueueCheckDelay);
            // A restart made here runs StartCmd, which queues another check. So a stopped writer
            // is started again every five seconds for as long as userStarted stays true.
            if (userStarted && !writer.IsWriting)
            {
                StartCmd.Execute(null);
            }
        }

        [JsonIgnore]
        public RelayCommand CopyCmd => copyCmd ?? (copyCmd = new RelayCommand(() => System.Windows.Clipboard.SetText(streamAddress)));
    }
}
