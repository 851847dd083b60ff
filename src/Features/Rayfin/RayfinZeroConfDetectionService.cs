using SymeBex.Droid;
using SymeBex.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace DravaFen.Features.Rayfin
{
    public partial class RayfinZeroConfDetectionService
    {
        /// <summary>
        /// Finds the cameras that announce themselves on the network.
        /// </summary>
        private readonly IZeroConfDetector detector;
        /// <summary>
        /// Supplied dispatcher used to marshal work onto the UI thread.
        /// </summary>
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// Cameras rejected during detection.
        /// </summary>
        private List<CameraInfo> rejects;

        /// <summary>
        /// Gets camera information as a collection from the ethernet adapter.
        /// </summary>
        public ObservableCollection<CameraInfo> Cameras { get; }

        public RayfinZeroConfDetectionService(IZeroConfDetector detector, IDispatcher dispatcher)
        {
            this.detector = detector;
            this.dispatcher = dispatcher;
            rejects = new List<CameraInfo>();
            Cameras = new ObservableCollection<CameraInfo>();
            detector.ServiceAdded += (s, e) => OnServiceAdded();
            detector.ServiceRemoved += (s, e) => OnServiceRemoved();
        }

        /// <summary>
        /// Asks the detector for the cameras on the network and shows those that can be reached;
        /// a camera that reports no address is rejected.
        /// </summary>
        private async void FindEthernetCameras()
        {
            var found = await detector.FindCamerasAsync();
            rejects = found.Where(c => string.IsNullOrEmpty(c.IPAddress)).ToList();
            await dispatcher.DispatchAsync(() =>
            {
                Cameras.Clear();
                foreach (var camera in found.Except(rejects))
                {
                    Cameras.Add(camera);
                }
            });
        }

        /// <summary>
        /// Adding or removing a service both trigger a full rescan rather than an incremental
        /// update of Cameras.
        /// </summary>
        private void OnServiceAdded()
        {
            FindEthernetCameras();
        }

        private void OnServiceRemoved()
        {
            FindEthernetCameras();
        }
    }
}
