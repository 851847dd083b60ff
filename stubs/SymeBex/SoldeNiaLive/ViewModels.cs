// Stand-in for SymeBex.SoldeNiaLive.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.SoldeNiaLive.ViewModels
{
    public class CaptureSourceVM
    {
    }

    public class DetectedVideoVM
    {
    }

    /// <summary>
    /// The live source of a channel. The stand-in streams nothing; it keeps its grabber and
    /// whether it streams.
    /// </summary>
    public class LiveSourceVM
    {
        public IRTSPGrabber RtspGrabber { get; private set; }

        public bool IsStreaming { get; private set; }

        public bool IsDisposed { get; private set; }

        public void SetRtspGrabber(IRTSPGrabber grabber) => RtspGrabber = grabber;

        public Task StartStreamingAsync()
        {
            IsStreaming = true;
            return Task.CompletedTask;
        }

        public Task StopStreamingAsync()
        {
            IsStreaming = false;
            return Task.CompletedTask;
        }

        public Task Dispose()
        {
            IsStreaming = false;
            IsDisposed = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The preview of an input. The stand-in shows nothing; it keeps the frame that its owner
    /// last gave it.
    /// </summary>
    public class PreviewVM
    {
        /// <summary>
        /// The current frame, as an encoded image.
        /// </summary>
        public byte[] Frame { get; set; }

        /// <summary>
        /// Whether the preview runs.
        /// </summary>
        public bool IsStarted { get; set; }

        public void Start() => IsStarted = true;

        /// <summary>
        /// Raised when the preview's parameter set gains or loses focus.
        /// </summary>
        public event EventHandler<bool?> IsParameterSetFocusChanged;

        /// <summary>
        /// Grabs the current frame; the stand-in's frames are already encoded.
        /// </summary>
        public Task<byte[]> GrabFrameAsync(bool jpeg) => Task.FromResult(Frame);
    }

    public class RayfinCameraControlVM
    {
    }

    /// <summary>
    /// The outputs that can be picked, over the source groups. The stand-in's source groups hold
    /// no outputs, so it lists none.
    /// </summary>
    public class OutputSelector
    {
        public OutputSelector(SymeBex.SoldeNiaLive.Services.SourceGroupManagementService sources)
        {
            OutputVMs = [];
        }

        public IReadOnlyList<OutputSelectorItem> OutputVMs { get; }
    }

    /// <summary>
    /// An output that can be picked; it is left with its exit action and loaded again. The
    /// stand-in shows nothing, so neither does anything.
    /// </summary>
    public class OutputSelectorItem
    {
        public object OutputVM { get; init; }

        public void ExitAction(OutputSelectorItem item)
        {
        }

        public void Load()
        {
        }
    }

    /// <summary>
    /// The RTMP output.
    /// </summary>
    public class RTMPOutputVM : OutputSelectorItem
    {
    }

    /// <summary>
    /// An output's view model.
    /// </summary>
    public class OutputVM
    {
    }
}
