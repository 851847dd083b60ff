// Stand-in for SymeBex.DVR.Features.Encoding, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.DVR.Features.Encoding
{
    /// <summary>
    /// Records an input to files through the video SDK's writer. The stand-in keeps the file it
    /// records to and whether it records, and reports the file started a moment after it starts,
    /// as the writer does once its first frame is written; no video is encoded.
    /// </summary>
    public class SoldeNiaWriter
    {
        /// <summary>
        /// Raised with the file's path once the file has started.
        /// </summary>
        public event EventHandler<string> FileStarted;

        public string Path { get; private set; }

        public string Encoder { get; private set; }

        public TimeSpan? SplitTime { get; private set; }

        public bool IsRecording { get; private set; }

        public void Start(IPreviewInput input, string path, string encoder, TimeSpan? splitTime)
        {
            Path = path;
            Encoder = encoder;
            SplitTime = splitTime;
            IsRecording = true;
            Task.Delay(100).ContinueWith(t => FileStarted?.Invoke(this, path));
        }
    }
}
