/*
 * Builds the view models for one camera around a single RestHelper, so each of them sends to the
 * address that the given RayfinIPService holds. The constructor then starts a timer that polls the
 * camera's state every second and copies the values into RayfinControl and the zoom lens of
 * AuxDevicesVM0. Two fields carry state between polls: failedPings counts null reads in a row, and
 * hasFullState says whether the id and lens values have been read since the camera was last
 * reached. RayfinControl and AuxDevicesVM0 are set before the timer starts, which each poll relies
 * on.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Communicators;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SymeBex.Extras;
using SymeBex.ViewModels;
using System.Text.Json.Serialization;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    public partial class RayfinService : ObservableObject
    {
        private const int MaxPings = 3;

        /// <summary>
        /// Time between polls of the camera's state, in milliseconds.
        /// </summary>
        private const int PollInterval = 1000;
        private readonly DataIOCollectionVM dataIOCollectionVM;
        private readonly IDialogService dialogService;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so the poll and the
        /// property writes it makes run off the UI thread.
        /// </summary>
        private readonly Timer pollTimer;
        private readonly RayfinIPService rayfinIPService;
        private readonly RestHelper restHelper;

        private readonly SubCUDPListener udpListener;

        /// <summary>
        /// Polls in a row that got no state; the next successful poll resets it to zero.
        /// </summary>
        private int failedPings;

        /// <summary>
        /// False until a poll succeeds and again after MaxPings failures in a row; while false, the
        /// next successful poll also reads the id and lens values.
        /// </summary>
        private bool hasFullState;
        private RelayCommand scriptBuilderCmd;

        private RelayCommand speedTestCmd;

        public RayfinRTSPInputVM RayfinInput { get; }

        [JsonIgnore]
        public RayfinNetworkVM Network { get; }

        public PanAndTiltVM PanAndTilt { get; }

        [JsonIgnore]
        public IMUVM IMUVM { get; }

        public FunctionalSafety FunctionalSafety { get; }

        [JsonIgnore]
        public ExpansionVM ExpansionVM { get; }

        [JsonIgnore]
        public RayfinControlVM RayfinControl { get; }

        [JsonIgnore]
        public WhiteBalanceVM WhiteBalance { get; }

        public RayfinService(RayfinIPService rayfinIPService)
        {
            this.rayfinIPService = rayfinIPService;
            // The same RestHelper goes to the network, time and file view models below.
            restHelper = new RestHelper(rayfinIPService);
            RayfinControl = new RayfinControlVM();
            AuxDevicesVM0 = new AuxDevicesVM();
            AuxDevicesVM1 = new AuxDevicesVM();
            LEDSettings = new LEDSettingsVM();
            LaserSettings = new LaserSettingsVM();
            Network = new RayfinNetworkVM(restHelper);
            RayfinTimeVM = new RayfinTimeVM(new RayfinTimeService(restHelper));
            RayfinfileVM = new RayfinFileVM(new RayfinFileService(restHelper));

            pollTimer = new Timer(PollInterval);
            pollTimer.Elapsed += OnPollTimerElapsed;
            pollTimer.Start();
        }

        /// <summary>
        /// A camera with a pan and tilt unit, which polls on its own.
        /// </summary>
        public RayfinService(RayfinIPService rayfinIPService, PanAndTiltVM panAndTilt) : this(rayfinIPService)
        {
            // The chained constructor has already started polling when PanAndTilt is assigned; the
            // poll does not read it.
            PanAndTilt = panAndTilt;
        }

        private void OnPollTimerElapsed(object sender, ElapsedEventArgs e)
        {
            PollTimerElapsed();
        }

        /// <summary>
        /// Reads the camera's state into the controls. The first read after the camera was
        /// reached (the full state) also takes its id and the lens values, which do not change
        /// while it stays connected. After MaxPings failed polls in a row the full state is read
        /// again.
        /// </summary>
        private async void PollTimerElapsed()
        {
            // Null when the camera gave no answer or a reply that could not be read, since
            // RestHelper.SendAsync turns those errors into null.
            var state = await restHelper.GetStateAsync();
            if (state == null)
            {
                // With MaxPings at 3: two failed polls leave failedPings at 2 and the flag
                // untouched; the third makes it 3 and clears the flag, so the next good poll reads
                // the full state again. Further failures keep the count at or above 3.
                if (++failedPings >= MaxPings)
                {
                    hasFullState = false;
                }
                return;
            }

            failedPings = 0;
            var control = RayfinControl;
            if (!hasFullState)
            {
                // Taken once so the lambdas below all write to the same lens object.
                var lens = AuxDevicesVM0.ZoomLensFF;
                state.Read<string>("devId", v => control.DevID = v);
                state.Read<int>("zoomMaxSpeed", v => lens.MaxSpeed = v);
                state.Read<double>("zoomSpeedMul", lens.SetSpeedMul);
                state.Read<double>("backfocus", v => lens.Backfocus = v);
                state.Read<double>("sensorOffset", v => lens.SensorOffset = v);
            }

            state.Read<int>("iso", v => control.ISO = v);
            state.Read<long>("shutterSpeed", v => control.ShutterSpeed = v);
            state.Read<int>("shutterSpeedRaw", v => control.ShutterSpeedRaw = v);
            state.Read<float>("exposureValue", v => control.ExposureValue = v);
            state.Read<int>("exposureStops", v => control.ExposureStops = v);
            state.Read<float>("focusValue", v => control.FocusValue = v);
            state.Read<int>("zoomValue", v => control.ZoomValue = v);
            state.Read<bool>("isManualExposure", v => control.IsManualExposure = v);
            state.Read<bool>("isManualFocus", v => control.IsManualFocus = v);
            // Reached only after a successful read, so a failed poll that returned early leaves
            // the flag as it was.
            hasFullState = true;
        }

        #region methods

        public RelayCommand ScriptBuilderCmd { get; }

        public RelayCommand SpeedTestCmd { get; }

        public RayfinDefinedDataVM RayfinDefinedDataVM { get; }

        #endregion

        [JsonIgnore]
        public SystemInfoVM SystemInfoVM { get; }

        [JsonIgnore]
        public AuxDevicesVM AuxDevicesVM1 { get; }

        [JsonIgnore]
        public LEDSettingsVM LEDSettings { get; }

        [JsonIgnore]
        public RayfinTimeVM RayfinTimeVM { get; }

        [JsonIgnore]
        public AuxDevicesVM AuxDevicesVM0 { get; }

        [JsonIgnore]
        public ObservableDictionary<int, ExpansionOutputService> ExpansionOutputs { get; }

        [JsonIgnore]
        public MultiSenseSettingsVM MultiSenseSettings { get; }

        [JsonIgnore]
        public LaserSettingsVM LaserSettings { get; }

        [JsonIgnore]
        public RayfinFileVM RayfinfileVM { get; }
    }
}
