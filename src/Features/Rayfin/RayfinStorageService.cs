/*
 * A stored setting with an Id whose one live value, isInternal, is reached through two properties:
 * IsInternal, which Newtonsoft.Json writes and reads, and UseLocalRayfin, for bindings. A change
 * made through either one shows in both.
 */
using System.Reflection;
using System.Timers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;
using SymeBex.Overlay.ViewModels;
using SymeBex.SoldeNiaLive.Services;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    [Obfuscation(Exclude = true)]
    public class RayfinStorageService : ObservableObject, ISetting, IId
    {
        private readonly InputMonitorService inputMonitorService;
        private readonly SoldeNiaOverlayVM overlay;
        private readonly PictureSourceSelectionService pictureSourceSelectionService;
        private readonly RayfinFileService rayfinFileService;
        private readonly RecordingSelectionService recordingSelectionService;
        private readonly RestHelper restHelper;
        private int failedPings;
        private bool isInternal;
        private string previousAddress;
        private RelayCommand<bool> setStorageCmd;
        private Timer statusCheckTimer;
        private bool wasInternal;
        [SymeBex.Attributes.PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// JsonProperty lets Newtonsoft.Json use the private setter when it reads the setting back.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public bool IsInternal { get => isInternal; private set => isInternal = value; }

        /// <summary>
        /// Whether recordings and stills are stored on the camera itself; the same state as
        /// IsInternal.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool UseLocalRayfin
        {
            get => isInternal;
            // Set stores the value and raises PropertyChanged under the name IsInternal, and does
            // so only when the value differs.
            set => Set(nameof(IsInternal), ref isInternal, value);
        }
        [Newtonsoft.Json.JsonIgnore]
        public RelayCommand<bool> SetStorageCmd { get; }
    }
}
