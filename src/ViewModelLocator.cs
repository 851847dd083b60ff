/*
 * Builds and holds every service and view model the desktop program uses, and exposes them as
 * properties for views to bind to. The constructor first makes the program-wide services, then
 * calls AddChannel once for each licensed channel, and then builds the multi-channel view models
 * over projections of the per-channel lists that AddChannel filled. AddChannel wires one channel's
 * input, stills, recording, streaming and outputs together and registers each part in shared lists
 * and in the settings store. Settings are loaded only after all channels exist, so each registered
 * setting receives its stored value. The grid and channel start-up are made last, and only when at
 * least one channel exists.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Core;
using SoldeNia.Core.Communicators;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Core.Desktop.ViewModels;
using SoldeNia.Core.Features.DefinedData;
using SoldeNia.Core.Features.MAPI;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using DravaFen.Features;
using DravaFen.Features.AudioInput;
using DravaFen.Features.Data;
using DravaFen.Features.Edge;
using DravaFen.Features.EthernetInput;
using DravaFen.Features.Grid;
using DravaFen.Features.Hub;
using DravaFen.Features.Inspector;
using DravaFen.Features.Location;
using DravaFen.Features.MSAL;
using DravaFen.Features.Nexus;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Recording;
using DravaFen.Features.SettingsWindow;
using DravaFen.Features.Stills;
using DravaFen.Services;
using DravaFen.ViewModels;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.ViewModels;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace DravaFen
{
    /// <summary>
    /// Derives from ObservableObject so that views can bind to it, although the fields below are
    /// set in the constructor and AddChannel rather than through notifying setters.
    /// </summary>
    public class ViewModelLocator : ObservableObject
    {
        /// <summary>
        /// The container passed in by the caller. It is stored here, but the constructor builds
        /// every part directly instead of resolving it from the container.
        /// </summary>
        private readonly SimpleIoc ioc;

        #region Private members

        private SoldeNiaLiveSource audioInput;
        private DravaFen.Features.DataSync.EmbeddedTimecodeInput timecodeInput;
        private VideoScalingService videoScalingService;
        private ConcurrentBag<SoldeNiaWriter> blackboxWriters;
        private ClientHubConnectionService clientHubConnectionService;
        private AccessCodeService accessCodeService;
        private ActivationService activationService;
        private SoldeNiaRecorder anomaly;
        private AudioInputVM audioInputVM;
        private InspectorAudioService audioService;
        private List<SoldeNiaRecorder> clipRecorders;
        private DataIOCollectionVM dataIOCollectionVM;
        private DataLoggingVM dataLoggingVM;
        private DataRelayService dataOutput;
        private DataRoutingService dataRoutingService;
        private DataRoutingVM dataRoutingVM;
        private DataSelectionVM dataSelectionVM;
        private DataSelectionVM outputDataSelectionVM;
        private DataWizardService dataWizardService;
        private InspectionFilePickingService dialogFilePickingService;
        private DivePlanVM divePlanVM;
        private EdgeServerVM edgeServerVM;
        private EventsVM eventsVM;
        private FolderPickingService folderPickingService;
        private GlobalSettingsVM globalSettings;
        /// <summary>
        /// Exposed read-only through HasStartedLoggingIn; no shown member assigns it, so it stays
        /// at its default of false.
        /// </summary>
        private bool hasStartedLoggingIn;
        private DataRelayService inputRelay;
        private LocationService locationService;
        /// <summary>
        /// True only while the constructor runs: it is set at the start and cleared once channels,
        /// settings and the grid have been made.
        /// </summary>
        private bool isInitializing;
        private LastReceivedService lastReceivedService;
        private LicenseService licenseService;
        private MultiInputReconnectionService multiInputReconnectionService;
        private MultiRayfinControlVM multiRayfinControlVM;
        private MultiWhiteBalanceVM multiWhiteBalanceVM;
        private TransitionerService overlaysTransitioner;
        private ConcurrentBag<SCIPathSourceService> pathSourceServices;
        private ConcurrentBag<EdgeSource> sources;
        private PriorityVideoService priorityVideoService;
        private EdgeServerModel edgeServerModel;
        private GridService gridService;
        private GridVM gridVM;
        private ConcurrentBag<RecordingDirectorySyncService> syncServices;

        private ProgressService progressService;
        private ProxyVM proxyVM;
        private TimedSettingsService settingsService;
        private SettingsWindowService settingsWindowService;
        private SignInVM signInVM;
        private SKUVM skuVM;
        private StreamLogInService streamLoginService;
        private StreamTransitionerService streamTransitionerService;
        #endregion
        private ValidationService validationService;
        private TimeSourceVM timeSourceVM;
        private DataTimeSourceVM dataTimeSourceVM;
        private RayfinControlVM rayfinControl;
        private List<DataDefinition> definitions;
        private TagsVM tagsVM;


        /// <summary>
        /// One entry per channel, made in AddChannel: the still path view model, the still-taking
        /// view model and the channel's preview.
        /// </summary>
        private ConcurrentBag<(PicturePathVM, PictureTakingVM, PreviewVM)> pictureVMs;
        private ConcurrentBag<SoldeNiaRecorderVM> recordingVMs;
        /// <summary>
        /// Filled by AddChannel with each channel's recorder. The same recorder is also handed to
        /// multiChannelRecorder, so both hold every channel's recorder.
        /// </summary>
        private ConcurrentBag<SoldeNiaRecorder> recorders;
        private ConcurrentBag<RDIService> rdiServices;
        private ConcurrentBag<SnapPreviewVM> snapItemVMs;

        private MultiRayfinRecordingVM multiRayfinRecordingVM;
        private PictureTakingVM pictureTakingVM;



        private MultiRayfinStillVM multiRayfinStillVM;
        private RayfinDetectionService rayfinDetectionService;
        private OnvifCameraService onvifCameraService;
        private EdgeSourcesService edgeSourcesService;
        private InspectorService inspectorService;
        private ConcurrentBag<SoldeNiaWriter> soldeNiaWriters;
        private ITimeSourceService timeSource;
        private ConcurrentBag<PathService> picturePathServices;
        private SubCUDPListener udpListener;
        private DataLoggingService dataLoggingService;
        public MultiRayfinStillVM MultiRayfinStillVM
        {
            get
            {
                return multiRayfinStillVM;
            }
        }

        public TimeSourceVM TimeSourceVM
        {
            get
            {
                return timeSourceVM;
            }
        }

        public RayfinRomService RomService { get; private set; }

        public MultiWhiteBalanceVM MultiWhiteBalanceVM => multiWhiteBalanceVM;
        public EnvironmentService EnvironmentService { get; private set; }
        public DataWizardService DataWizardService
        {
            get
            {
                return dataWizardService;
            }
        }

        public OnvifCameraService OnvifCameraService
        {
            get
            {
                return onvifCameraService;
            }
        }

        public ProgressService ProgressService
        {
            get
            {
                return progressService;
            }
        }

        public DivePlanVM DivePlanVM
        {
            get
            {
                return divePlanVM;
            }
        }

        public FolderPickingService FolderPickingService
        {
            get
            {
                return folderPickingService;
            }
        }

        public EdgeServerVM EdgeServerVM
        {
            get
            {
                return edgeServerVM;
            }
        }

        public InspectorService InspectorService
        {
            get
            {
                return inspectorService;
            }
        }

        public InspectionFilePickingService DialogFilePickingService
        {
            get
            {
                return dialogFilePickingService;
            }
        }

        public StreamTransitionerService StreamTransitionerService
        {
            get
            {
                return streamTransitionerService;
            }
        }

        public LicenseService LicenseService { get => licenseService; }
        public AccessCodeService AccessCodeService { get => accessCodeService; }
        public ProxyVM ProxyVM { get; }
        public DataRoutingService DataRoutingService { get => dataRoutingService; }
        public TransitionerService OverlaysTransitioner { get => overlaysTransitioner; }
        public SettingsWindowService SettingsWindowService { get => settingsWindowService; }
        public DataRelayService DataRelayService { get => inputRelay; }
        public GridService GridService { get => gridService; }
        public PriorityVideoService PriorityVideoService { get => priorityVideoService; }
        public DataIOCollectionVM DataIOCollectionVM { get => dataIOCollectionVM; }
        public DataSelectionVM DataSelectionVM { get => dataSelectionVM; }

        public MAPIService ManagementService { get; private set; }

        /// <summary>
        /// Only this class can change the value.
        /// </summary>
        public bool HasStartedLoggingIn { get { return hasStartedLoggingIn; } }

        public DataLoggingVM DataLoggingVM { get => dataLoggingVM; }
        public SKUVM SKUVM => skuVM;
        public RayfinDetectionService RayfinDetectionService => rayfinDetectionService;
        public ClientHubConnectionService ClientHubConnectionService { get => clientHubConnectionService; }
        public StreamFunctionsService StreamFunctionsService { get; private set; }
        public TagsVM TagsVM { get => tagsVM; }
        public AudioInputVM AudioInputVM { get => audioInputVM; }
        public SnackbarVM SnackbarVM { get; private set; }

        public MultiRayfinRecordingVM MultiRayfinRecordingVM => multiRayfinRecordingVM;
        public MultiRayfinControlVM MultiRayfinControlVM => multiRayfinControlVM;
        /// <summary>
        /// Lets bindings tell whether the locator is still building its parts; it reads false once
        /// construction has returned.
        /// </summary>
        public bool IsInitializing
        {
            get
            {
                return isInitializing;
            }
        }
        public RayfinUpdateVM RayfinUpdateVM { get; private set; }
        public MultiChannelEdgeOutputVM MultiChannelEdgeOutputVM => multiChannelEdgeOutputVM;
        public ActivationService ActivationService { get => activationService; }
        public List<RTSPConnectionService> RTSPConnectionServices { get; }
        public GlobalSettingsVM GlobalSettingsVM { get => globalSettings; }
        public LocationService LocationService { get => locationService; }
        public StreamLogInService StreamLoginService { get => streamLoginService; }
        public MultiInputReconnectionService MultiInputReconnectionService { get => multiInputReconnectionService; }
        public UpdateService UpdateService { get; private set; }
        public RayfinRentalAssets RayfinRentalAssets { get; private set; }
        public DataRoutingVM DataRoutingVM { get => dataRoutingVM; }
        public SignInVM SignInVM { get => signInVM; }
        /// <summary>
        /// Has a private setter that no shown code calls, so it keeps its default value here.
        /// </summary>
        public bool IsConnectedToHub { get; private set; }
        public EventsVM EventsVM { get => eventsVM; }
        public DataSelectionVM OutputDataSelectionVM { get => outputDataSelectionVM; }

        public LastReceivedService LastReceivedService { get => lastReceivedService; }
        public GridVM GridVM { get => gridVM; }
        public DataTimeSourceVM DataTimeSourceVM { get => dataTimeSourceVM; }

        public ApplicationInfo AppInfo { get; private set; }
        public ValidationService ValidationService { get => validationService; }
        private ConcurrentBag<NexusTCPServer> nexusTCPServers;
        private CompositeNexusTimeSource compositeNexusTimeSource;
        private PathParsingService dataPathParsingService;
        private CompositeTimeSource compositeTimeSource;
        private MultiChannelEdgeOutputVM multiChannelEdgeOutputVM;

        /// <summary>
        /// Starts the channels that start on start-up, once they are initialised.
        /// </summary>
        private DravaFen.Features.Clients.ChannelService channelService;

        /// <summary>
        /// Passed on to most view models and services that need to reach the UI thread, including
        /// every channel part made in AddChannel.
        /// </summary>
        private readonly SymeBex.Interfaces.IDispatcher dispatcher;
        /// <summary>
        /// Store for every channel's persisted settings. AddChannel adds six settings per channel
        /// to it, and settingsService loads into it and saves from it.
        /// </summary>
        private readonly SettingsService settings = new SettingsService();
        /// <summary>
        /// Every channel made by AddChannel, in order of id. Many multi-channel view models are
        /// built over Select projections of this list rather than copies.
        /// </summary>
        private readonly List<PriorityVideo> priorityVideos = new List<PriorityVideo>();
        /// <summary>
        /// Each channel's input presentation view model. ChannelService and AccessCodeService both
        /// take these, each at its own index.
        /// </summary>
        private readonly List<PresentationInputVM> cloudSources = new List<PresentationInputVM>();
        /// <summary>
        /// One reconnection service per channel, made over that channel's input view model and
        /// handed together to MultiInputReconnectionService.
        /// </summary>
        private readonly List<DravaFen.Features.Reconnection.InputReconnectionService> reconnections = new List<DravaFen.Features.Reconnection.InputReconnectionService>();

        // The program-wide parts that have no holder of their own, and the channels' parts that
        // they are made over.
        internal readonly List<DravaFen.Features.DataSync.EmbeddedDataInput> dataInputs = new List<DravaFen.Features.DataSync.EmbeddedDataInput>();
        /// <summary>
        /// Each channel's data overlay mixer. Its timecode mixer below works on the same native
        /// mixer object.
        /// </summary>
        internal readonly List<DravaFen.Features.DataSync.DataMixer> dataMixers = new List<DravaFen.Features.DataSync.DataMixer>();
        internal readonly List<DravaFen.Features.DataSync.TimecodeMixer> timecodeMixers = new List<DravaFen.Features.DataSync.TimecodeMixer>();
        /// <summary>
        /// Pairs each channel's preview frame grabber with the still path parser, so that
        /// MultiChannelFramegrabber can name the files it grabs.
        /// </summary>
        internal readonly List<(FrameGrabService, IPathParsingService)> frameGrabServices = new List<(FrameGrabService, IPathParsingService)>();
        /// <summary>
        /// Pairs each channel's inspection frame grab, which takes a still through the channel's
        /// still-taking view model, with the preview it belongs to.
        /// </summary>
        private readonly List<(DravaFen.API.Interfaces.IInspectionFramegrabService, PreviewVM)> inspectionFramegrabServices = new List<(DravaFen.API.Interfaces.IInspectionFramegrabService, PreviewVM)>();
        private readonly List<SoldeNiaPreview> soldeNiaPreviews = new List<SoldeNiaPreview>();
        private readonly List<EdgeOutputService> edgeOutputServices = new List<EdgeOutputService>();
        private readonly List<SignalRSendingService> signalRSendingServices = new List<SignalRSendingService>();
        internal readonly List<SoldeNia.WebRTC.Viewer.TimecodeReader> timecodeReaders = new List<SoldeNia.WebRTC.Viewer.TimecodeReader>();
        private readonly List<NexusOverlayer> nexusOverlayers = new List<NexusOverlayer>();
        /// <summary>
        /// Created with the field and shared by reference with RayfinZeroConfDetectionService in
        /// the constructor.
        /// </summary>
        internal readonly SymeBex.Droid.ZeroConfDetector zeroConfDetector = new SymeBex.Droid.ZeroConfDetector();
        internal RayfinZeroConfDetectionService rayfinZeroConfDetectionService;
        internal DataTimeSource dataTimeSource;
        internal MultiChannelRecorder multiChannelRecorder;
        internal SyncRecordingService syncRecordingService;
        internal MultiFramegrabService multiFramegrabService;
        internal DravaFen.Features.VideoSync.StreamSyncVM streamSyncVM;
        internal SymeBex.Overlay.ViewModels.Overlays.DataMatchVM dataMatchVM;
        /// <summary>
        /// A single hub connection shared by the client hub service, every channel's SignalR
        /// sender, and every edge output, which reads it through a delegate.
        /// </summary>
        private HubConnection hubConnection;
        private DirectoryService directoryService;

        /// <summary>
        /// Each channel's media capture for its stills: the one that has the camera keep them
        /// while the camera stores locally, the one that brings them topside otherwise.
        /// </summary>
        private readonly List<Func<DravaFen.MediaCaptureWizard.MediaCaptureService>> stillCaptures = new List<Func<DravaFen.MediaCaptureWizard.MediaCaptureService>>();

        /// <summary>
        /// Creates the program's parts and sets going what runs by itself. There are as many
        /// channels as the licence grants (SKUVM.NumberOfChannels).
        /// </summary>
        public ViewModelLocator(SimpleIoc ioc, SymeBex.Interfaces.IDispatcher dispatcher)
        {
            // The order of the steps below matters: everything AddChannel uses (the time source,
            // relay, logging service, multi-channel recorder, hub connection, edge server model
            // and ONVIF service) must exist before the channel loop runs.
            this.ioc = ioc;
            this.dispatcher = dispatcher;
            isInitializing = true;
            licenseService = new LicenseService();
            // The SKU view model reads its channel count from the licence service. That count sets
            // how many times AddChannel runs below.
            skuVM = new SKUVM(licenseService);
            globalSettings = new GlobalSettingsVM();
            settingsWindowService = new SettingsWindowService();
            progressService = new ProgressService();
            priorityVideoService = new PriorityVideoService();
            // inputRelay is what DataRelayService exposes, while dataOutput is the relay that
            // every channel's DataMixer is given.
            inputRelay = new DataRelayService();
            dataOutput = new DataRelayService();
            // Starts with no member sources. It is the time source for data logging, for still and
            // video file names, and for each channel's timecode overlay.
            compositeNexusTimeSource = new CompositeNexusTimeSource([]);
            timeSource = compositeNexusTimeSource;
            // Built over the dataInputs list while it is still empty. It sees the inputs that
            // AddChannel adds later only if it reads the list rather than copying it.
            dataTimeSource = new DataTimeSource(dataInputs);
            dataTimeSourceVM = new DataTimeSourceVM(dataTimeSource);
            audioInputVM = new AudioInputVM(new SoldeNiaLiveSource(), dispatcher);
            // The timed settings service persists the shared settings object to the settings
            // directory. Load is called only after the channel loop.
            settingsService = new TimedSettingsService(new SoldeNia.Standard.Interfaces.FileCRUD(DravaFen.Settings.Paths.SettingsPaths.GetSettingsDirectory()), settings);
            // AddChannel casts this field to FilteredOnvifCameraService for each channel's
            // Ethernet input, so assigning a different type here would make that cast throw.
            onvifCameraService = new FilteredOnvifCameraService("SeaVision");
            edgeServerModel = new EdgeServerModel();
            pictureVMs = new ConcurrentBag<(PicturePathVM, PictureTakingVM, PreviewVM)>();
            recordingVMs = new ConcurrentBag<SoldeNiaRecorderVM>();
            recorders = new ConcurrentBag<SoldeNiaRecorder>();
            rdiServices = new ConcurrentBag<RDIService>();
            picturePathServices = new ConcurrentBag<PathService>();
            pathSourceServices = new ConcurrentBag<SCIPathSourceService>();
            sources = new ConcurrentBag<EdgeSource>();
            // Points at the loopback address with a retry policy that keeps reconnecting. Build
            // only creates the connection; it does not start it.
            hubConnection = new HubConnectionBuilder().WithUrl($"http://{System.Net.IPAddress.Loopback}").WithAutomaticReconnect(new DravaFen.Models.ForeverRetryPolicy()).Build();
            clientHubConnectionService = new ClientHubConnectionService(hubConnection);
            // The logging service gets the shared input list here and also each channel's input
            // one by one through Add in AddChannel.
            dataLoggingService = new DataLoggingService(timeSource, dataInputs);
            dataLoggingVM = new DataLoggingVM(dataLoggingService);
            // Created empty over the recorders bag; AddChannel adds each channel's recorder to it.
            multiChannelRecorder = new MultiChannelRecorder(recorders);
            // Synchronised recording combines the multi-channel recorder, a frame grabber over
            // every channel's grab and parser pair, and data logging.
            syncRecordingService = new SyncRecordingService(multiChannelRecorder, new MultiChannelFramegrabber(frameGrabServices), dataLoggingService);
            // The Select projections over priorityVideos are deferred, so while the list is still
            // empty here they yield channels only when enumerated after the loop below.
            gridService = new GridService(new GlobalStateListener(priorityVideos.Select(v => v.PreviewVM), rdiServices, priorityVideos.Select(v => v.RecordingSelectionService), recorders), new GridRecordingVM(syncRecordingService));
            audioService = new InspectorAudioService();
            inspectorService = new InspectorService(audioService, syncRecordingService);
            multiFramegrabService = new MultiFramegrabService(inspectionFramegrabServices);
            rayfinZeroConfDetectionService = new RayfinZeroConfDetectionService(zeroConfDetector, dispatcher);
            rayfinDetectionService = new RayfinDetectionService(rayfinZeroConfDetectionService);
            // Also a deferred projection, made before any channel exists; it yields each channel's
            // edge output view model once enumerated after AddChannel has run.
            multiChannelEdgeOutputVM = new MultiChannelEdgeOutputVM(priorityVideos.Select(v => v.EdgeOutputVM));
            // SelectMany gathers the streamers of all channels lazily, when the sequence is
            // enumerated, together with the shared preview list.
            streamSyncVM = new DravaFen.Features.VideoSync.StreamSyncVM(soldeNiaPreviews, priorityVideos.SelectMany(v => v.SoldeNiaStreamingVM.Streamers));
            dataMatchVM = new SymeBex.Overlay.ViewModels.Overlays.DataMatchVM(new SymeBex.Communicators.Matcher());
            directoryService = new DirectoryService();

            // The channel ids are 0 to count minus 1. A count of 0 makes no channels and skips the
            // grid and ChannelService below.
            var channels = skuVM.NumberOfChannels;
            for (var i = 0; i < channels; i++)
            {
                // Each call gives the channel a camera service whose pan and tilt view model polls
                // through its own REST helper over the channel's camera address, every 1000 ms.
                AddChannel(i, camera => new RayfinService(camera, new PanAndTiltVM(new RestHelper(camera), PanAndTiltPollInterval)));
            }

            var gridPathSourceVM = new GridPathSourceVM(new GridPathSourceService());
            // Made after the loop, so the projections and recordingVMs it receives already hold
            // every channel's parts.
            multiRayfinControlVM = new MultiRayfinControlVM(priorityVideos.Select(v => v.InputMonitorService), priorityVideos.Select(v => v.RayfinService), dispatcher, gridPathSourceVM, recordingVMs, priorityVideos.Select(v => v.RayfinStorageService));
            // The still capture delegates run each time this sequence is enumerated, so each
            // channel's capture is picked from its storage setting at that moment rather than
            // fixed here.
            multiRayfinStillVM = new MultiRayfinStillVM(stillCaptures.Select(c => c()), dispatcher);
            multiRayfinRecordingVM = new MultiRayfinRecordingVM(priorityVideos.Select(v => v.RecordingSelectionService));
            multiInputReconnectionService = new MultiInputReconnectionService(dispatcher, reconnections);
            // The access code service gets both the channels' input view models and the channel
            // list itself, with null for its last argument.
            accessCodeService = new AccessCodeService(dispatcher, cloudSources, priorityVideos.Select(v => v.InputMonitorService), priorityVideos, null);
            // ToArray takes a snapshot: only edge outputs made before this line are included. Each
            // address is read through a delegate, so address changes are still seen.
            edgeSourcesService = new EdgeSourcesService(dispatcher, edgeOutputServices.Select(o => (o, (Func<string>)(() => o.Address))).ToArray(), sources);
            edgeServerVM = new EdgeServerVM(dispatcher, edgeSourcesService, edgeServerModel);
            // The settings are loaded before the channels start up, so that the stored input
            // addresses are the ones that they start with.
            settingsService.Load();
            // The grid and the channels' start-up are made only when there are channels.
            if (channels > 0)
            {
                // Made only after settings are loaded and channels exist, so the grid's snap views
                // cover every channel's preview.
                CreateGrid();
                // ChannelService gets per-channel arrays, each indexed by channel, together with
                // the shared progress and dispatcher objects; each array is a snapshot taken at
                // this point.
                channelService = new DravaFen.Features.Clients.ChannelService(channels, cloudSources.ToArray(), priorityVideos.Select(v => v.ChannelNameVM).ToArray(), cloudSources.Select(c => c.LiveSourceVM).ToArray(), priorityVideos.Select(v => v.SoldeNiaStreamingVM).ToArray(), priorityVideos.Select(v => v.NetworkStatsService).ToArray(), new SoldeNiaRTSPGrabber(), progressService, dispatcher);
            }

            // Cleared only after all parts, settings and the grid are made; an exception in any
            // step above leaves the constructor without reaching this line.
            isInitializing = false;

            // Creates one snap view per channel preview in a new bag; channels added later do not
            // appear in it.
            void CreateGrid()
            {
                snapItemVMs = new ConcurrentBag<SnapPreviewVM>(priorityVideos.Select(v => new SnapPreviewVM(v.PreviewVM)));
                gridVM = new GridVM(dispatcher, snapItemVMs);
            }
        }

        /// <summary>
        /// Time between polls of a camera's pan and tilt unit, in milliseconds.
        /// </summary>
        private const int PanAndTiltPollInterval = 1000;

        /// <summary>
        /// Makes a channel whole: its camera, input, stills, RDI, recording, streams, inputs and
        /// outputs, each kept in the locator's lists and its settings stored under the channel's
        /// id. The camera's service is made by the caller over the camera's address, since the
        /// one that the program makes holds the pan and tilt unit, a WPF type.
        /// </summary>
        internal PriorityVideo AddChannel(int id, Func<RayfinIPService, RayfinService> rayfinService)
        {
            // DoNotVerify returns the folder path without checking or creating the folder, so the
            // default directories may not yet exist.
            var pictures = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify));
            var videos = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos, Environment.SpecialFolderOption.DoNotVerify));
            // The same id is set on the name, camera address, storage, input view model and
            // several outputs, and the settings store uses it to keep each channel's values apart.
            var name = new DravaFen.Features.Channels.ChannelNameVM { Id = id };
            var cameraAddress = new RayfinIPService { Id = id };
            var rest = new RestHelper(cameraAddress);
            var storage = new RayfinStorageService { Id = id };
            // One embedded data input carries the channel's stream. The recorder, edge output,
            // RTSP output, streaming view model and SignalR sender all take this same object.
            var input = new DravaFen.Features.DataSync.EmbeddedDataInput(new SoldeNiaStreamInput());
            var cloudSource = new PresentationInputVM(input, null) { Id = id };
            var preview = new PreviewVM();
            var soldeNiaPreview = new SoldeNiaPreview();
            var scaler = new VideoScalingService();
            // The native live and mixer objects are each made once per channel: live feeds both
            // the timecode reader and NDI input, and mixer is shared by the two overlays below.
            var live = new MPLATFORMLib.MLiveClass();
            var mixer = new MPLATFORMLib.MMixerClass();
            dataInputs.Add(input);
            dataLoggingService.Add(input);
            // Both mixers add an overlay to the same native mixer, one showing relayed data and
            // one showing the composite timecode.
            var dataMixer = new DravaFen.Features.DataSync.DataMixer(mixer, dataOutput);
            dataMixer.AddOverlay();
            dataMixers.Add(dataMixer);
            var timecodeMixer = new DravaFen.Features.DataSync.TimecodeMixer(mixer, timeSource);
            timecodeMixer.AddOverlay();
            timecodeMixers.Add(timecodeMixer);
            soldeNiaPreviews.Add(soldeNiaPreview);
            // Each channel gets a sender over the shared hub connection for its own input.
            signalRSendingServices.Add(new SignalRSendingService(hubConnection, input));
            // The reader is started as soon as it is made, before the channel's other parts exist.
            var timecodeReader = new SoldeNia.WebRTC.Viewer.TimecodeReader(live);
            timecodeReader.Start();
            timecodeReaders.Add(timecodeReader);
            nexusOverlayers.Add(new NexusOverlayer(preview));

            // Still and video paths are named with the id, a kind label, the channel name read
            // through a delegate and the shared time source. Because the name is read at use,
            // renaming a channel changes later file names.
            var picturePath = new PathService(id, new PathParsingService(id, "still", () => name.ChannelName, timeSource));
            picturePathServices.Add(picturePath);
            frameGrabServices.Add((new FrameGrabService(preview), picturePath.PathParsingService));
            var picturePathVM = new PicturePathVM(picturePath, pictures, id);
            var saver = new PictureSavingService(picturePath, timeSource);
            // The camera still service goes through the REST helper made over this channel's
            // camera address. The still-taking view model pairs it with the path-based saver.
            var taker = new RayfinStillService(rest);
            var stills = new PictureTakingVM(taker, saver);
            pictureVMs.Add((picturePathVM, stills, preview));
            inspectionFramegrabServices.Add((new InspectionFramegrabService(stills), preview));
            // RDI uses the same taker and saver as the still view model, so its images follow the
            // same path rules.
            var rdi = new RDIService(taker, saver);
            rdiServices.Add(rdi);
            var rdiVM = new RDIVM(rdi, rest);

            // The recorder writes to the user's Videos folder, with a file name template built
            // from the date and time and the id; templating is switched on just after.
            var recorder = new SoldeNiaRecorder([input], new PathParsingService(id, "video", () => name.ChannelName, timeSource), new SoldeNiaWriter(), "${yyyyMMdd_HHmmss}_${id}") { Directory = videos };
            recorder.EnableTemplating();
            recorders.Add(recorder);
            // The recorder goes into both the recorders bag and the multi-channel recorder, since
            // synchronised recording works through the latter.
            multiChannelRecorder.Add(recorder);
            var recordingVM = new SoldeNiaRecorderVM(recorder) { Id = id };
            recordingVMs.Add(recordingVM);
            var pathSource = new SCIPathSourceService();
            pathSourceServices.Add(pathSource);
            // This capture takes stills through the camera still service and brings them topside,
            // using the path source view model made just above.
            var capture = new DravaFen.MediaCaptureWizard.MediaCaptureService(dispatcher, null, () => globalSettings, stills, rdiVM, recordingVM) { Id = id, PathSourceVM = new SCIPathSourceVM(pathSource) };
            // The internal capture builds its own still-taking view model over the camera's
            // internal still service, but reuses the saver, RDI and recording view models.
            var internalCapture = new DravaFen.MediaCaptureWizard.MediaCaptureService(dispatcher, null, () => globalSettings, new PictureTakingVM(new RayfinInternalStillService(rest), saver), rdiVM, recordingVM) { Id = id };
            // The delegate reads UseLocalRayfin each time it runs, so switching the storage
            // setting changes which capture MultiRayfinStillVM gets the next time it enumerates.
            stillCaptures.Add(() => storage.UseLocalRayfin ? internalCapture : capture);
            cloudSources.Add(cloudSource);
            reconnections.Add(new DravaFen.Features.Reconnection.InputReconnectionService(cloudSource));

            // The edge output reads the hub connection through a delegate, and the video scaler is
            // shared with the channel's RTSP output.
            var edgeOutput = new EdgeOutputService(edgeServerModel, [input], scaler, () => hubConnection, null, new EdgeDataOutputService());
            edgeOutputServices.Add(edgeOutput);
            // The camera service is made by the caller's factory over this channel's address. The
            // channel's MediaCaptureService is always the topside capture, whatever the storage
            // setting.
            var video = new PriorityVideo
            {
                ID = id,
                ChannelNameVM = name,
                PreviewVM = preview,
                RayfinService = rayfinService(cameraAddress),
                RayfinStorageService = storage,
                InputMonitorService = new InputMonitorService(),
                RDIVM = rdiVM,
                MediaCaptureService = capture,
                RecordingSelectionService = new RecordingSelectionService(recorder, new RayfinInternalRecorder(rest), true),
                SoldeNiaStreamingVM = DravaFen.Factories.CloudStreamingFactory.GetCloudStreamingVM([input], name),
                RTSPOutputVM = new DravaFen.Features.RTSPOutput.RTSPOutputVM([input], scaler, new MPLATFORMLib.MWriterClass(), System.Net.IPAddress.Loopback) { Id = id },
                NDIInputVM = new NDIInputVM(live, soldeNiaPreview),
                NDIOutputVM = new NDIOutputVM(id, soldeNiaPreview),
                EdgeOutputVM = new EdgeWebRTCOutputVM(edgeOutput) { Id = id },
                EdgeInputVM = new EdgeWebRTCInputVM(input) { Id = id },
                OrphieInputVM = new DravaFen.Features.Orphie.OrphieInputVM(id),
                EthernetInputVM = new DravaFen.Features.STR.STRSeaViewInputVM(id, (FilteredOnvifCameraService)onvifCameraService),
                DropoutCounter = new DravaFen.Features.Reconnection.DropoutCounter(new SoldeNiaLiveWebRTCInput()),
                SoldeNiaOutputVM = new DravaFen.Features.VideoOutput.VideoOutputVM(soldeNiaPreview) { Id = id },
                NetworkStatsService = new NetworkStatsService(),
            };
            // These six settings are keyed by channel id. They must be added before
            // settingsService.Load runs, or they would keep their defaults.
            foreach (var setting in new SoldeNia.Standard.Interfaces.ISetting[] { name, cameraAddress, storage, cloudSource, video.RTSPOutputVM, video.SoldeNiaOutputVM })
            {
                settings.Add(setting);
            }
            // The channel is added to the list that the deferred projections read and to the
            // priority video service.
            priorityVideos.Add(video);
            priorityVideoService.Add(video);
            return video;
        }

        /// <summary>
        /// Returns the IsConnectedToHub property as it stands.
        /// </summary>
        private bool GetIsConnectedToHub()
        {
            return IsConnectedToHub;
        }
    }
}
