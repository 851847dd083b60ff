/*
 * Exposes update and restart commands that take the RayfinCameraControlVM to act on as their
 * parameter, and an IsCameraUpdating flag, alongside a detection service and a dialog service.
 */
using SymeBex.SoldeNiaLive.ViewModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class RayfinUpdateVM : ObservableObject
    {
        #region private

        private readonly RayfinDetectionService detectionService;
        private readonly IDialogService dialog;

        private bool isCameraUpdating;

        private RelayCommand<RayfinCameraControlVM> restartCameraCmd;

        private RelayCommand<RayfinCameraControlVM> updateCmd;

        #endregion

        #region public

        #region properties

        public RelayCommand<RayfinCameraControlVM> RestartCameraCmd { get; }

        public RelayCommand<RayfinCameraControlVM> UpdateCmd { get; }

        /// <summary>
        /// Has no setter; only the isCameraUpdating field changes it.
        /// </summary>
        public bool IsCameraUpdating => isCameraUpdating;

        #endregion

        #endregion
    }
}
