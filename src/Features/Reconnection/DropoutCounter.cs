/*
 * Counts the dropouts that a WebRTC input reports, and exposes the count as an observable property
 * that the view can reset to zero.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SymeBex.SoldeNiaLive.Models;

namespace DravaFen.Features.Reconnection
{
    public class DropoutCounter : ObservableObject
    {
        private readonly SoldeNiaLiveWebRTCInput input;
        private RelayCommand resetDropoutCmd;
        private int dropouts;
        /// <summary>
        /// The reset goes through the Dropouts setter, so bound views are told about the zero.
        /// </summary>
        public RelayCommand ResetDropoutCmd => resetDropoutCmd ??= new RelayCommand(() => Dropouts = 0);
        /// <summary>
        /// Counts each dropout of the input.
        /// </summary>
        public DropoutCounter(SoldeNiaLiveWebRTCInput input)
        {
            this.input = input;
            // Each DroppedOut event raises the count through the setter; the input keeps this
            // handler, and so this counter, referenced.
            input.DroppedOut += (s, e) => Dropouts++;
        }

        public int Dropouts
        {
            get => dropouts;
            set => Set(ref dropouts, value);
        }
    }
}
