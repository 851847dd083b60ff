// Stand-in for SymeBex.SoldeNiaLive.Models, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;

namespace SymeBex.SoldeNiaLive.Models
{
    /// <summary>
    /// Plays a network stream through the video SDK. No video passes in the stand-in: its canvas
    /// shows or hides as its owner says.
    /// </summary>
    public class SoldeNiaFileClass : MPLATFORMLib.MFileClass
    {
        /// <summary>
        /// The canvas that the video is drawn on; shown while there is video.
        /// </summary>
        public VideoCanvas HasVideoCanvas { get; } = new VideoCanvas();

        /// <summary>
        /// Describes the stream from the state that the stand-in holds: whether video is shown, and
        /// in full also whether the source runs.
        /// </summary>
        public string GetStats(bool full) => full
            ? $"Video shown: {HasVideoCanvas.IsShown}, started: {IsStarted}"
            : $"Video shown: {HasVideoCanvas.IsShown}";
    }

    /// <summary>
    /// A surface that video is drawn on, shown while video arrives.
    /// </summary>
    public class VideoCanvas
    {
        public event EventHandler Show;

        public event EventHandler Hide;

        public bool IsShown { get; private set; }

        public void ShowVideo()
        {
            IsShown = true;
            Show?.Invoke(this, System.EventArgs.Empty);
        }

        public void HideVideo()
        {
            IsShown = false;
            Hide?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// A live source, such as an audio input. The stand-in receives nothing; it keeps whether it
    /// runs.
    /// </summary>
    public class SoldeNiaLiveSource
    {
        public bool IsStarted { get; private set; }

        public void Start() => IsStarted = true;

        public void Stop() => IsStarted = false;
    }

    /// <summary>
    /// A live input received over WebRTC. The stand-in receives nothing; it reports a dropout
    /// when its owner says the connection dropped.
    /// </summary>
    public class SoldeNiaLiveWebRTCInput
    {
        /// <summary>
        /// Raised each time the connection drops.
        /// </summary>
        public event EventHandler DroppedOut;

        public void DropOut() => DroppedOut?.Invoke(this, System.EventArgs.Empty);
    }

    /// <summary>
    /// A preview of an input. The stand-in shows nothing; it keeps whether it runs.
    /// </summary>
    public class SoldeNiaPreview
    {
        public bool IsStarted { get; private set; }

        public void Start() => IsStarted = true;
    }

    /// <summary>
    /// Streams inputs over WebRTC to an edge server. The streaming engine is not rebuilt: the
    /// stand-in keeps the inputs, the channel and the streaming state that its owner sets.
    /// </summary>
    public class SoldeNiaWebRTCOutput : ISoldeNiaStream, System.ComponentModel.INotifyPropertyChanged
    {
        private bool? isStreaming;

        public SoldeNiaWebRTCOutput(IEnumerable<IPreviewInput> inputs, VideoScalingService scaler)
        {
            Inputs = inputs;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the address that the stream can be watched at.
        /// </summary>
        public event EventHandler<string> AddressChanged;

        public IEnumerable<IPreviewInput> Inputs { get; }

        public bool? HasStarted => IsStreaming;

        public int AudioOutput { get; set; }

        /// <summary>
        /// The output is its own channel's stream.
        /// </summary>
        public ISoldeNiaStream MappedChannel => this;

        /// <summary>
        /// Starts streaming; the stand-in reports that it streams.
        /// </summary>
        public Task StartAsync(OpenTypes openType)
        {
            IsStreaming = true;
            return Task.CompletedTask;
        }

        private string address;

        /// <summary>
        /// The address that the stream can be watched at, as the edge server gives it.
        /// </summary>
        public string Address
        {
            get => address;
            set
            {
                address = value;
                AddressChanged?.Invoke(this, value);
            }
        }

        public string ChannelId { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Whether the output streams; null until it has reported.
        /// </summary>
        public bool? IsStreaming
        {
            get => isStreaming;
            set
            {
                isStreaming = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsStreaming)));
            }
        }
    }

    /// <summary>
    /// The stream input that the program uses. Receiving video is the streaming engine's part and
    /// is not rebuilt: the stand-in connects when it is given an address, and hands on the frames
    /// that its owner gives it.
    /// </summary>
    public class SoldeNiaStreamInput : IStreamInput
    {
        public event EventHandler<byte[]> FrameReceived;

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public string Address { get; private set; }

        public void LockResolution(System.Drawing.Size resolution)
        {
        }

        public Task StartAsync(string address)
        {
            Address = address;
            if (!string.IsNullOrEmpty(address))
            {
                Connected?.Invoke(this, System.EventArgs.Empty);
            }
            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            Disconnected?.Invoke(this, System.EventArgs.Empty);
            return Task.CompletedTask;
        }

        public void ReceiveFrame(byte[] bmp) => FrameReceived?.Invoke(this, bmp);
    }

    /// <summary>
    /// How a stream is opened.
    /// </summary>
    public enum OpenTypes
    {
        Automatic,
    }

    /// <summary>
    /// The RTSP grabber that the program uses. Receiving RTSP is the streaming engine's part and
    /// is not rebuilt: the stand-in reports what its owner says the stream does.
    /// </summary>
    public class SoldeNiaRTSPGrabber : IRTSPGrabber
    {
        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler<byte[]> RTSPFrameReceived;

        public event EventHandler<bool> BusyStateChanged;

        public void Connect()
        {
            BusyStateChanged?.Invoke(this, true);
            Connected?.Invoke(this, System.EventArgs.Empty);
            BusyStateChanged?.Invoke(this, false);
        }

        public void Disconnect() => Disconnected?.Invoke(this, System.EventArgs.Empty);

        public void ReceiveFrame(byte[] frame) => RTSPFrameReceived?.Invoke(this, frame);
    }
}
