using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.Features.Recording;
using System.Linq;

namespace DravaFen.Features.Rayfin
{
    public class MultiRayfinRecordingVM : ObservableObject
    {
        #region Private Fields

        private readonly System.Collections.Generic.IEnumerable<RecordingSelectionService> recordings;

        private readonly IDialogService dialog;

        private RelayCommand startRecordingCmd;

        private RelayCommand stoptRecordingCmd;

        #endregion Private Fields

        public MultiRayfinRecordingVM(System.Collections.Generic.IEnumerable<RecordingSelectionService> recordings)
        {
            this.recordings = recordings;
        }

        #region Public Properties

        /// <summary>
        /// The first service with UseRayfin set supplies the command. If none has it set, First
        /// throws when the property is read.
        /// </summary>
        public RelayCommand StartRecordingCmd => recordings.Where(r => r.UseRayfin).Select(r => r.RayfinInternalRecorder).First().StartRecordingCmd;

        public RelayCommand StopRecordingCmd => recordings.Where(r => r.UseRayfin).Select(r => r.RayfinInternalRecorder).First().StopRecordingCmd;

        #endregion Public Properties
    }
}
