// Stand-in for SymeBex.SoldeNiaLive.Models, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;

namespace SymeBex.SoldeNiaLive.Models
{
    public class SoldeNiaFileClass
    {
    }

    public class SoldeNiaLiveSource
    {
    }

    public class SoldeNiaLiveWebRTCInput
    {
    }

    public class SoldeNiaPreview
    {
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
}
