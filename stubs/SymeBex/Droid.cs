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

    /// <summary>
    /// The detector that the program uses. Finding cameras on a network is the devices' part
    /// and is not rebuilt: this one knows the cameras that are announced to it.
    /// </summary>
    public class ZeroConfDetector : IZeroConfDetector
    {
        private readonly List<CameraInfo> cameras = new List<CameraInfo>();

        public event EventHandler ServiceAdded;

        public event EventHandler ServiceRemoved;

        public void Announce(CameraInfo camera)
        {
            lock (cameras)
            {
                cameras.Add(camera);
            }
            ServiceAdded?.Invoke(this, EventArgs.Empty);
        }

        public void Withdraw(CameraInfo camera)
        {
            lock (cameras)
            {
                cameras.Remove(camera);
            }
            ServiceRemoved?.Invoke(this, EventArgs.Empty);
        }

        public Task<IReadOnlyList<CameraInfo>> FindCamerasAsync()
        {
            lock (cameras)
            {
                return Task.FromResult<IReadOnlyList<CameraInfo>>(cameras.ToList());
            }
        }
    }
}
