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

    public interface IRTSPGrabber
    {
    }

    /// <summary>
    /// A stream out of the program.
    /// </summary>
    public interface ISoldeNiaStream
    {
        void Start();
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
