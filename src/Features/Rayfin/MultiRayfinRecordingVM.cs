/*
 * Starts and stops internal recording on several cameras together. Each command walks the injected
 * recording selection services and executes the internal recorder command of every service whose
 * UseRayfin is set.
 */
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

        private RelayCommand stopRecordingCmd;

        #endregion Private Fields

        /// <summary>
        /// The sequence is kept as given, so the UseRayfin filter is evaluated again each time a
        /// command runs.
        /// </summary>
        public MultiRayfinRecordingVM(System.Collections.Generic.IEnumerable<RecordingSelectionService> recordings)
        {
            this.recordings = recordings;
        }

        #region Public Properties

        /// <summary>
        /// Starts recording on the camera of every service with UseRayfin set.
        /// </summary>
        public RelayCommand StartRecordingCmd => startRecordingCmd ??= new RelayCommand(() =>
        {
            // A service whose UseRayfin changed after construction is included or skipped
            // according to its value at the moment of the press.
            foreach (var r in recordings.Where(r => r.UseRayfin).Select(r => r.RayfinInternalRecorder))
            {
                r.StartRecordingCmd.Execute(null);
            }
        });

        public RelayCommand StopRecordingCmd => stopRecordingCmd ??= new RelayCommand(() =>
        {
            // Stopping uses the same filter as starting, so only services with UseRayfin set at
            // the moment of the press are stopped.
            foreach (var r in recordings.Where(r => r.UseRayfin).Select(r => r.RayfinInternalRecorder))
            {
                r.StopRecordingCmd.Execute(null);
            }
        });

        #endregion Public Properties
    }
}
