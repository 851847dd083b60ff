// Stand-in for SymeBex.Droid, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Droid
{
    /// <summary>
    /// A camera that announced itself on the network.
    /// </summary>
    public class CameraInfo
    {
        public string Name { get; init; }

        public string IPAddress { get; init; }
    }

    /// <summary>
    /// Finds the cameras that announce themselves on the network (zero configuration).
    /// </summary>
    public interface IZeroConfDetector
    {
        /// <summary>
        /// Raised when a camera announces itself.
        /// </summary>
        event EventHandler ServiceAdded;

        /// <summary>
        /// Raised when a camera withdraws its announcement.
        /// </summary>
        event EventHandler ServiceRemoved;

        /// <summary>
        /// Gets the cameras that are announced now.
        /// </summary>
        Task<IReadOnlyList<CameraInfo>> FindCamerasAsync();
    }
}
