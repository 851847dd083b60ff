// Stand-in for SymeBex.SoldeNiaLive.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.SoldeNiaLive.Interfaces
{
    /// <summary>
    /// A camera that answers ONVIF on the network.
    /// </summary>
    public interface IOnvifCamera
    {
        string Name { get; }
    }

    public interface IOnvifCameraFinder
    {
    }

    /// <summary>
    /// A live video input that can be previewed, recorded and streamed.
    /// </summary>
    public interface IPreviewInput
    {
        /// <summary>
        /// Whether the input runs; null while it is starting or stopping.
        /// </summary>
        bool? IsStarted { get; }

        /// <summary>
        /// Gets the address that the video SDK opens the input by.
        /// </summary>
        string GetPath();
    }

    public interface IPreviewInputVM
    {
    }

    /// <summary>
    /// Grabs the frames of an RTSP stream.
    /// </summary>
    public interface IRTSPGrabber
    {
        event EventHandler Connected;

        event EventHandler Disconnected;

        /// <summary>
        /// Raised with each frame, as an encoded image.
        /// </summary>
        event EventHandler<byte[]> RTSPFrameReceived;

        /// <summary>
        /// Raised with true while the grabber is busy connecting, and false once it is not.
        /// </summary>
        event EventHandler<bool> BusyStateChanged;
    }

    /// <summary>
    /// A stream out of the program.
    /// </summary>
    public interface ISoldeNiaStream
    {
        /// <summary>
        /// Whether the stream has started; null until it has reported.
        /// </summary>
        bool? HasStarted { get; }

        /// <summary>
        /// The channel's stream that this stream is mapped to.
        /// </summary>
        ISoldeNiaStream MappedChannel { get; }

        Task StartAsync(SymeBex.SoldeNiaLive.Models.OpenTypes openType);

        /// <summary>
        /// The audio gain that the stream sends out with.
        /// </summary>
        int AudioOutput { get; set; }
    }

    /// <summary>
    /// A video stream received from an address, frame by frame.
    /// </summary>
    public interface IStreamInput
    {
        /// <summary>
        /// Raised with each frame, as a 24-bit BMP image.
        /// </summary>
        event EventHandler<byte[]> FrameReceived;

        event EventHandler Connected;

        event EventHandler Disconnected;

        /// <summary>
        /// Keeps the frames at this size, whatever the stream sends.
        /// </summary>
        void LockResolution(System.Drawing.Size resolution);

        Task StartAsync(string address);

        Task StopAsync();
    }

    public interface IWindowGrabber
    {
    }
}
