using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Desktop.Services;

using DravaFen.Features;
using DravaFen.Features.Data;
using DravaFen.Features.Edge;
using DravaFen.Features.EthernetInput;
using DravaFen.Features.Orphie;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Recording;
using DravaFen.Features.Reconnection;
using DravaFen.Features.RTSPOutput;
using DravaFen.Features.VideoOutput;
using DravaFen.MediaCaptureWizard;
using DravaFen.ViewModels;

using SymeBex;
using SymeBex.DVR.ViewModels;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.Overlay.ViewModels;
using SymeBex.Extras;
using System.Windows.Threading;
using DravaFen.Features.Channels;

namespace DravaFen.Services
{
    /// <summary>
    /// A video input channel together with the services attached to it.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    public class PriorityVideo : ObservableObject
    {
        /// <summary>
        /// Backing field for IsActive; nothing writes it, so it stays false.
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Gets or sets the RD emulator.
        /// </summary>
        /// <value>
        /// The RD emulator.
        /// </value>
        public RDIVM RDIVM { get; set; }

        /// <summary>
        /// Gets or sets the data receiving service.
        /// </summary>
        /// <value>
        /// The data receiving service.
        /// </value>
        public SignalRDataReceivingService DataReceivingService { get; set; }

        /// <summary>
        /// Gets or sets the RTSP output view model.
        /// </summary>
        /// <value>
        /// The RTSP output view model.
        /// </value>
        public RTSPOutputVM RTSPOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the NDI input view model.
        /// </summary>
        /// <value>
        /// The NDI input view model.
        /// </value>
        public NDIInputVM NDIInputVM { get; set; }

        /// <summary>
        /// Gets or sets the edge output view model.
        /// </summary>
        /// <value>
        /// The edge output view model.
        /// </value>
        public EdgeWebRTCOutputVM EdgeOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the edge input view model.
        /// </summary>
        /// <value>
        /// The edge input view model.
        /// </value>
        public EdgeWebRTCInputVM EdgeInputVM { get; set; }

        /// <summary>
        /// Gets or sets the RTSP connection service.
        /// </summary>
        /// <value>
        /// The RTSP connection service.
        /// </value>
        public RTSPConnectionService RTSPConnectionService { get; set; }

        /// <summary>
        /// Gets or sets the rayfin service.
        /// </summary>
        /// <value>
        /// The rayfin service.
        /// </value>
        public RayfinService RayfinService { get; set; }

        /// <summary>
        /// Gets or sets the network stats service.
        /// </summary>
        /// <value>
        /// The network stats service.
        /// </value>
        public NetworkStatsService NetworkStatsService { get; set; }

        /// <summary>
        /// Gets or sets the orphie input view model.
        /// </summary>
        /// <value>
        /// The orphie input view model.
        /// </value>
        public OrphieInputVM OrphieInputVM { get; set; }

        /// <summary>
        /// Gets or sets the dropout counter.
        /// </summary>
        /// <value>
        /// The dropout counter.
        /// </value>
        public DropoutCounter DropoutCounter { get; set; }

        /// <summary>
        /// Gets or sets the ethernet input configuration service.
        /// </summary>
        /// <value>
        /// The ethernet input configuration service.
        /// </value>
        public EthernetInputConfigurationService EthernetInputConfigurationService { get; set; }

        /// <summary>
        /// Gets or sets the recording timer.
        /// </summary>
        /// <value>
        /// The recording timer.
        /// </value>
        public IRecordingTimer RecordingTimer { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        public bool IsActive => this.isActive;

        /// <summary>
        /// Initializes a new instance of the <see cref="PriorityVideo"/> class.
        /// </summary>
        public PriorityVideo()
        {
        }

        /// <summary>
        /// Gets or sets the recording selection service.
        /// </summary>
        /// <value>
        /// The recording selection service.
        /// </value>
        public RecordingSelectionService RecordingSelectionService { get; set; }

        /// <summary>
        /// Gets or sets the rayfin storage service.
        /// </summary>
        /// <value>
        /// The rayfin storage service.
        /// </value>
        public RayfinStorageService RayfinStorageService { get; set; }

        /// <summary>
        /// Gets or sets the blackbox service.
        /// </summary>
        /// <value>
        /// The blackbox service.
        /// </value>
        public BlackboxService BlackboxService { get; set; }

        /// <summary>
        /// Gets or sets the channel name view model.
        /// </summary>
        /// <value>
        /// The channel name view model.
        /// </value>
        public ChannelNameVM ChannelNameVM { get; set; }

        /// <summary>
        /// Gets or sets the UDP output view model.
        /// </summary>
        /// <value>
        /// The UDP output view model.
        /// </value>
        public UDPOutputVM UDPOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the video output view model.
        /// </summary>
        /// <value>
        /// The video output view model.
        /// </value>
        public VideoOutputVM SoldeNiaOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the ethernet input view model.
        /// </summary>
        /// <value>
        /// The ethernet input view model.
        /// </value>
        public EthernetInputVM EthernetInputVM { get; set; }

        /// <summary>
        /// Gets or sets the media capture service.
        /// </summary>
        /// <value>
        /// The media capture service.
        /// </value>
        public MediaCaptureService MediaCaptureService { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the UDP input view model.
        /// </summary>
        /// <value>
        /// The UDP input view model.
        /// </value>
        public UDPInputVM UDPInputVM { get; set; }

        /// <summary>
        /// Gets or sets the input transitioner service.
        /// </summary>
        /// <value>
        /// The input transitioner service.
        /// </value>
        public TransitionerService InputTransitionerService { get; set; }

        /// <summary>
        /// Gets or sets the streaming view model.
        /// </summary>
        /// <value>
        /// The streaming view model.
        /// </value>
        public SoldeNiaMultiStreamingVM SoldeNiaStreamingVM { get; set; }

        /// <summary>
        /// Gets or sets the SRT output view model.
        /// </summary>
        /// <value>
        /// The SRT output view model.
        /// </value>
        public UDPOutputVM SRTOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the NDI output view model.
        /// </summary>
        /// <value>
        /// The NDI output view model.
        /// </value>
        public NDIOutputVM NDIOutputVM { get; set; }

        /// <summary>
        /// Gets or sets the SRT input view model.
        /// </summary>
        /// <value>
        /// The SRT input view model.
        /// </value>
        public UDPInputVM SRTInputVM { get; set; }

        /// <summary>
        /// Gets or sets the rayfin connection view model.
        /// </summary>
        /// <value>
        /// The rayfin connection view model.
        /// </value>
        public RayfinConnectionVM RayfinConnectionVM { get; set; }

        /// <summary>
        /// Gets or sets the preview view model.
        /// </summary>
        /// <value>
        /// The preview view model.
        /// </value>
        public PreviewVM PreviewVM { get; set; }

        /// <summary>
        /// Gets or sets the overlay view model.
        /// </summary>
        /// <value>
        /// The overlay view model.
        /// </value>
        public SoldeNiaOverlayVM SoldeNiaOverlayVM { get; set; }

        /// <summary>
        /// Gets or sets the input monitor service.
        /// </summary>
        /// <value>
        /// The input monitor service.
        /// </value>
        public InputMonitorService InputMonitorService { get; set; }
    }
}
