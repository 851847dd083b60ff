// Stand-in for SymeBex.SoldeNiaLive.Interfaces, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.SoldeNiaLive.Interfaces
{
    public interface IOnvifCamera
    {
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

    public interface ISoldeNiaStream
    {
    }

    public interface IStreamInput
    {
    }

    public interface IWindowGrabber
    {
    }
}
