/*
 * An Ethernet input view model that finds cameras on the network through a filtered ONVIF camera
 * service. ConnectCmd searches for cameras and stores the result on the service. The JSON
 * constructor builds it without a camera service.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.Features.EthernetInput;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Reflection;

namespace DravaFen.Features.STR
{
    [Obfuscation(Exclude = true)]
    public class STRSeaViewInputVM : EthernetInputVM
    {
        private RelayCommand connectCmd;

        [JsonIgnore]
        public FilteredOnvifCameraService CameraService { get; }

        /// <summary>
        /// Used when restoring from JSON; it leaves CameraService unset.
        /// </summary>
        [JsonConstructor]
        public STRSeaViewInputVM(int id) : base(id)
        {
        }

        /// <summary>
        /// Finds its cameras through the camera service.
        /// </summary>
        public STRSeaViewInputVM(int id, FilteredOnvifCameraService cameraService) : base(id)
        {
            CameraService = cameraService;
        }

        /// <summary>
        /// Asks the camera service for the cameras on the network now.
        /// </summary>
        private IReadOnlyList<IOnvifCamera> FetchAvailableCameras() => CameraService.FindCameras();

        [JsonIgnore]
        public RelayCommand ConnectCmd => connectCmd ?? (connectCmd = new RelayCommand(() =>
        {
            // Each press searches again and replaces the service's earlier list rather than adding
            // to it.
            CameraService.AvailableCameras = FetchAvailableCameras();
        }));

        /// <summary>
        /// The text shown wherever this input is rendered as a string.
        /// </summary>
        public override string ToString() => "SeaVision";
    }
}
