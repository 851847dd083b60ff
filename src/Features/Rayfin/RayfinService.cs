using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Communicators;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SymeBex.Extras;
using SymeBex.ViewModels;
using System.Text.Json.Serialization;
using System.Timers;

namespace DravaFen.Features.Rayfin
{
    public partial class RayfinService : ObservableObject
    {
        /// <summary>
        /// Number of missed polls tolerated before the camera is treated as unreachable;
        /// failedPings is counted against it.
        /// </summary>
        private const int MaxPings = 3;
        private readonly DataIOCollectionVM dataIOCollectionVM;
        private readonly IDialogService dialogService;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so work started from it does
        /// not run on the UI thread.
        /// </summary>
        private readonly Timer pollTimer;
        private readonly RayfinIPService rayfinIPService;
        private readonly RestHelper restHelper;

        private readonly SubCUDPListener udpListener;

        /// <summary>
        /// Consecutive failed polls, compared with MaxPings.
        /// </summary>
        private int failedPings;

        /// <summary>
        /// Tracks whether a complete state read has been received yet.
        /// </summary>
        private bool hasFullState;
        private RelayCommand scriptBuilderCmd;

        private RelayCommand speedTestCmd;

        /// <summary>
        /// Persisted along with PanAndTilt, FunctionalSafety and RayfinDefinedDataVM; the child
        /// view models marked JsonIgnore are rebuilt instead of saved.
        /// </summary>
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

        /// <summary>
        /// Thin handler that passes the timer event on to PollTimerElapsed.
        /// </summary>
        private void OnPollTimerElapsed(object sender, ElapsedEventArgs e)
        {
            PollTimerElapsed();
        }

        #region udp

        #endregion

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
