using GalaSoft.MvvmLight;
using DravaFen.Features.Rayfin;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SymeBex.SoldeNiaLive.ViewModels
{
    /// <summary>
    /// Models a class that detects Rayfin cameras
    /// </summary>
    public class RayfinDetectionService : ObservableObject
    {
        /// <summary>
        /// The lock object is static, so every instance of this service shares one lock.
        /// </summary>
        static readonly object Sync = new object();
        readonly IOnvifCameraFinder cameraFinder;
        readonly IDispatcher dispatcher;
        readonly List<RayfinCameraControlVM> onvifCameras;
        readonly RayfinRentalAssets rentalAssets;
        readonly RayfinRomService romService;
        readonly IRTSPGrabber rtspGrabber;
        /// <summary>
        /// Cameras found by ONVIF are held here for a while before they become view models.
        /// </summary>
        readonly IList<IOnvifCamera> tempCameras;
        readonly RayfinZeroConfDetectionService zcDetector;
        /// <summary>
        /// A null value means connection state has not yet been worked out, which is different from
        /// false.
        /// </summary>
        bool? isConnected;
        /// <summary>
        /// Zero-configuration cameras are kept apart from the ONVIF cameras.
        /// </summary>
        List<RayfinCameraControlVM> zeroConfCameras;

        /// <summary>
        /// Detects the cameras that announce themselves through the zero-configuration detector.
        /// </summary>
        public RayfinDetectionService(RayfinZeroConfDetectionService zcDetector = null)
        {
            this.zcDetector = zcDetector;
        }

        /// <summary>
        /// Gets a value indicating whether the rayfin cameras detected are connected
        /// </summary>
        public bool? IsConnected => isConnected;

        /// <summary>
        /// Gets the cameras
        /// </summary>
        public ObservableCollection<RayfinCameraControlVM> Cameras { get; }
    }
}
