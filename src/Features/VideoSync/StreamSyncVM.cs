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
    }
}
