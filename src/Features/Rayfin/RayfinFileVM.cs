/*
 * Exposes a RayfinFileService's templates as bindable properties. The constructor subscribes to
 * all five of the service's change events, then starts a refresh without awaiting it, so the
 * properties fill in whenever the read completes. Each handler only assigns the matching property,
 * whose Set raises PropertyChanged. The view model keeps its own copies, so editing a bound
 * property changes only these fields, not the service's cached values.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class RayfinFileVM : ObservableObject
    {
        private readonly IDialogService dialogService;

        private readonly RayfinFileService rayfinFileService;

        private RelayCommand applyCmd;

        private bool isRefreshRequired;

        private string recordingdirectory;

        private string recordingfilename;

        private string stilldirectory;

        private string stillfilename;

        private RelayCommand updateCmd;

        public RayfinFileVM(RayfinFileService rayfinFileService)
        {
            this.rayfinFileService = rayfinFileService;
            rayfinFileService.StillDirectoryTemplateChanged += RayfinFileService_StillDirectoryTemplateChanged;
            rayfinFileService.StillFilenameTemplateChanged += RayfinFileService_StillFilenameTemplateChanged;
            rayfinFileService.RecordingDirectoryTemplateChanged += RayfinFileService_RecordingDirectoryTemplateChanged;
            rayfinFileService.RecordingFilenameTemplateChanged += RayfinFileService_RecordingFilenameTemplateChanged;
            rayfinFileService.IsRefreshRequiredChanged += RayfinFileService_IsRefreshRequiredChanged;
            // The discard drops the task, so the constructor returns before the read finishes. The
            // subscriptions above must come first, or the first change events would reach no
            // handler.
            _ = rayfinFileService.RefreshAsync();
        }

        /// <summary>
        /// Mirrors the service's flag so the view can show that the templates may be out of date.
        /// </summary>
        private void RayfinFileService_IsRefreshRequiredChanged(object sender, bool e) =>
            IsRefreshRequired = e;

        public string RecordingFilename
        {
            get => recordingfilename;
            set => Set(ref recordingfilename, value);
        }

        public RelayCommand ApplyCmd { get; }

        public RelayCommand UpdateCmd { get; }

        private void RayfinFileService_RecordingDirectoryTemplateChanged(object sender, string e) =>
            RecordingDirectory = e;

        private void RayfinFileService_StillFilenameTemplateChanged(object sender, string e) =>
            StillFilename = e;

        public string StillDirectory
        {
            get => stilldirectory;
            set => Set(ref stilldirectory, value);
        }

        private void RayfinFileService_RecordingFilenameTemplateChanged(object sender, string e) =>
            RecordingFilename = e;

        public string RecordingDirectory
        {
            get => recordingdirectory;
            set => Set(ref recordingdirectory, value);
        }

        private void RayfinFileService_StillDirectoryTemplateChanged(object sender, string e) =>
            StillDirectory = e;

        public RayfinFileService RayfinFileService => rayfinFileService;

        public bool IsRefreshRequired
        {
            get => isRefreshRequired;
            set => Set(ref isRefreshRequired, value);
        }

        public string StillFilename
        {
            get => stillfilename;
            set => Set(ref stillfilename, value);
        }
    }
}
