using DravaFen.Features.Rayfin;
using SymeBex.SoldeNiaLive.ViewModels;
using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace SymeBex.SoldeNiaLive.Services
{
    /// <summary>
    /// Models a Rayfin input device viewmodel
    /// </summary>
    public class RayfinConnectionVM
    {
        readonly RayfinRTSPInputVM inputVm;
        readonly RayfinRentalAssets rayfinRentalAssets;
        readonly IDialogService dialog;

        /// <summary>
        /// The ConnectCmd auto-property does not read this field, so it is not tied to the command.
        /// </summary>
        GalaSoft.MvvmLight.CommandWpf.RelayCommand<RayfinCameraControlVM> connectCmd;

        /// <summary>
        /// Gets the connect command
        /// </summary>
        public GalaSoft.MvvmLight.CommandWpf.RelayCommand<RayfinCameraControlVM> ConnectCmd { get; }
    }
}
