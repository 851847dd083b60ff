// Stand-in for SymeBex.DVR.Features.Encoding, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.DVR.Features.Encoding
{
    /// <summary>
    /// Records an input to files through the video SDK's writer. The stand-in keeps the file it
    /// records to and whether it records; no video is encoded.
    /// </summary>
    public class SoldeNiaWriter
    {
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
        }
    }
}
