/*
 * Presents the repeated-still (RDI) feature to the view. It forwards RDIService's measured rate
 * and running state as bindable properties and events. It starts and stops the service's capture
 * loop on this machine, and starts and stops the camera's own on-device capture through REST
 * posts. The local path goes through RDIService.Start and Stop, whose IsRDIingChanged event
 * updates IsRDIing here. The internal path changes IsInternalRDIing only when the camera accepts
 * the post. Properties marked JsonIgnore are left out of the serialized settings.
 */
using System;
using System.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Stills;
using DravaFen.Features.Rayfin;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;


namespace DravaFen.Features.RDI
{

    [System.Reflection.Obfuscation(Exclude=true)]

    public partial class RDIVM : ObservableObject, ISetting, IId, IRDI
    {
        /// <summary>
        /// Raised after IsRDIing has been updated from the service's own change event, so
        /// subscribers already see the new value on the property.
        /// </summary>
        public event EventHandler<bool>? IsRDIingChanged;
        public event EventHandler InternalRayfinPictureSaved;

        [PrimaryKey]
        public int Id { get; set; }
        [JsonIgnore]
		public RelayCommand RDIRateUpCmd { get; }

        [JsonIgnore]
        public bool IsRDIing => isRDIing;
        /// <summary>
        /// The requested rate as stored here. RDIService.Start clamps it to between 0.5 and 10
        /// stills per second, so a value of 20 runs at 10 while this field still reads 20.
        /// </summary>
        public double RDIRate => rdiRate;
        public bool RestartOnFailure => restartOnFailure;
        public bool IsRDI => isRDI;
        [JsonIgnore]
		public RelayCommand StartRDICmd { get; }
        [JsonIgnore]
		public bool IsInternalRDIing { get; private set; } = false;
		[JsonIgnore]
		public RelayCommand RDIRateDownCmd { get; }
        [JsonIgnore]
        public double ActualRDIRate
        {
            get => actualRDIRate;
            private set => Set(ref actualRDIRate, value);
        }
		[JsonIgnore]
		public RelayCommand StopRDICmd { get; }
        [JsonIgnore]
        public RelayCommand StopInternalRDICmd { get; }
        public event EventHandler<bool>? IsRDIChanged;
		[JsonIgnore]
		public RelayCommand StartInternalRDICmd { get; }


        private readonly IDialogService dialogService ;
        private readonly InputMonitorService inputMonitor;
        private readonly PreviewVM preview ;
        private readonly PathService picturePathService ;
        private readonly RayfinPathService rayfinPicturePathService ;
        private readonly RestHelper restHelper;
        private readonly RDIService service;
        private double actualRDIRate;
        private bool isRDI;
        private bool isRDIing = false;

        private double rdiRate;
        private RelayCommand? rdiRateDownCmd;
        private RelayCommand? rdiRateUpCmd;
        private bool restartOnFailure;
        private RelayCommand? startRDICmd;
        private RelayCommand? stopRDICmd;
        private CancellationToken token;
        private CancellationTokenSource tokenSource;
        private RelayCommand? startInternalRDICmd;
        private RelayCommand? stopInternalRDICmd;

		private int failedPings= 0; // count consecutive ping attempts to unanswering Rayfin (like starting next picture before last image transferred which can result in missing higher frames)
		private System.Timers.Timer rayfinRDIStateTimer; // for external rayfins when they stop responding to RDIService setting 
        private void Service_ActualRDIRateChanged(object? sender, double e) => ActualRDIRate = e;

        public RDIVM(RDIService service, RestHelper restHelper)
        {
            this.service = service;
            this.restHelper = restHelper;
            StopRDICmd = stopRDICmd = new RelayCommand(HandleStopRDI);
            StopInternalRDICmd = stopInternalRDICmd = new RelayCommand(HandleStopInternalRDI);
            service.ActualRDIRateChanged += Service_ActualRDIRateChanged;
            // The service raises IsRDIingChanged only on a real change. Set here raises
            // PropertyChanged only on a change, but the view model's own event is re-raised every
            // time.
            service.IsRDIingChanged += (s, e) =>
            {
                Set(nameof(IsRDIing), ref isRDIing, e);
                IsRDIingChanged?.Invoke(this, e);
            };
        }

        private RDIType currentRDIType;

        /// <summary>
        /// How the stills are captured.
        /// </summary>
        [JsonIgnore]
        public RDIType CurrentRDIType
        {
            get => currentRDIType;
            set => Set(ref currentRDIType, value);
        }

        /// <summary>
        /// Starts or stops taking repeated stills here at RDIRate. A restart keeps the rate
        /// measured so far; a fresh start measures anew.
        /// </summary>
        public Task ToggleInRDIAsync(bool isOn, bool isRestart = true)
        {
            // Completes at once because the capture loop runs as an unawaited task inside
            // RDIService. The default isRestart of true keeps the measured window, picture count
            // and drift compensation.
            if (isOn)
            {
                service.Start(rdiRate, isRestart);
            }
            else
            {
                StopRDI();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Starts or stops the camera taking repeated stills onto its own storage, at the rate that
        /// the RDI runs at (RDIRate as RDIService.Start keeps it within its bounds).
        /// </summary>
        public async Task ToggleInternalRDIAsync(bool isOn)
        {
            if (!isOn)
            {
                await StopInternalRDI();
                return;
            }
            // Sends the service's clamped rate from its last Start, which is 0.5 before any start.
            // It is formatted with the invariant culture so that 2.5 goes out as "2.5" whatever
            // the local decimal separator is. A failed post leaves IsInternalRDIing unchanged.
            if (await restHelper.PostAsync("api/rdi/start", new Dictionary<string, string> { ["rate"] = service.RDIRate.ToString(System.Globalization.CultureInfo.InvariantCulture) }))
            {
                IsInternalRDIing = true;
                RaisePropertyChanged(nameof(IsInternalRDIing));
            }
        }

        /// <summary>
        /// Cancels the capture loop and the drift timer. IsRDIing turns false through the service's
        /// change event, not here.
        /// </summary>
        private void StopRDI() => service.Stop();

        private async Task StopInternalRDI()
        {
            if (await restHelper.PostAsync("api/rdi/stop"))
            {
                IsInternalRDIing = false;
                RaisePropertyChanged(nameof(IsInternalRDIing));
            }
        }

        private void HandleStopInternalRDI()
        {
            // The returned task is not awaited, so the command returns while the post is still in
            // flight, and IsInternalRDIing changes later.
            StopInternalRDI();
        }
        private void HandleStopRDI()
        {
            StopRDI();
        }
    }
}
