using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.Generic;
using System.Timers;

using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Features.VideoSync
{
    public partial class StreamSyncVM
    {
        /// <summary>
        /// Previews and streamers are held together so one start command can act on all of them.
        /// </summary>
        private readonly IEnumerable<SoldeNiaPreview> previews;
        private readonly IEnumerable<ISoldeNiaStream> streamers;
        private RelayCommand startCmd;

        /// <summary>
        /// Gets the start video sync back command.
        /// </summary>
        /// <value>
        /// The start video sync back command.
        /// </value>
        public RelayCommand StartCmd => this.startCmd
                                        ??= new RelayCommand(this.Start);

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamSyncVM"/> class over the previews
        /// and streamers that start together.
        /// </summary>
        /// <param name="previews">The previews.</param>
        /// <param name="streamers">The streamers.</param>
        public StreamSyncVM(IEnumerable<SoldeNiaPreview> previews, IEnumerable<ISoldeNiaStream> streamers)
        {
            this.previews = previews;
            this.streamers = streamers;
        }

        /// <summary>
        /// Starts every preview, then every streamer, one after the other so their videos start
        /// in step.
        /// </summary>
        private void Start()
        {
            foreach (var preview in this.previews)
            {
                preview.Start();
            }

            foreach (var streamer in this.streamers)
            {
                _ = streamer.StartAsync(OpenTypes.Automatic);
            }
        }
    }
}
