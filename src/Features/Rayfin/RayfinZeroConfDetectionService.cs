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
        /// Supplied dispatcher used to marshal work onto the UI thread.
        /// </summary>
        private readonly IZeroConfDetector detector;
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// Cameras rejected during detection.
        /// </summary>
        private List<CameraInfo> rejects;

        /// <summary>
        /// Gets camera information as a collection from the ethernet adapter.
        /// </summary>
        public ObservableCollection<CameraInfo> Cameras { get; }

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
