/*
 * Holds the live control state of one camera as bindable properties and passes selected changes on
 * through events. The state covers exposure, ISO, shutter, focus, zoom, image format and JPEG
 * quality. Every writable property except Id goes through Set, which raises PropertyChanged and
 * returns true only when the value actually differs. Only then do the ISO and exposure setters
 * raise ISOAndExposureChanged, ShutterSpeed raise ShutterSpeedSet and IsActive raise
 * IsActiveChanged, so assigning the same value again notifies nobody. Listeners get this object as
 * sender and read the current values from it.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using Newtonsoft.Json;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard.Interfaces;

using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reflection;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Every public property carries JsonIgnore except Id, Nickname and ResetCameraOnFailure, so
    /// those three are the only ones Newtonsoft.Json writes out; Id also carries PrimaryKey.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class RayfinControlVM : ObservableObject, ISetting, IId
    {
        private readonly IDialogService dialogService;

        private readonly IDispatcher dispatcher;

        /// <summary>
        /// Read through IsScriptRunning; nothing sets it, so it stays false.
        /// </summary>
        private bool isScriptRunning = false;

        private RelayCommand<int> afModeCmd;

        private RelayCommand exposureDownCmd;

        /// <summary>
        /// ExposureDownCmd_CanExecute and ExposureUpCmd_CanExecute read this directly: stepping
        /// down is allowed only above 0 and stepping up only below 15, so at 0 only up is allowed
        /// and at 15 only down.
        /// </summary>
        private int exposureStops;

        private RelayCommand exposureStopsDownCmd;

        private RelayCommand exposureStopsUpCmd;

        private RelayCommand exposureUpCmd;

        private float exposureValue;

        private int farLimit;

        private RelayCommand focusFarCmd;

        private RelayCommand focusFarFasterCmd;

        private string focusLimit;

        private RelayCommand focusNearCmd;

        private RelayCommand focusNearFasterCmd;

        private float focusValue;

        private bool isBusy;

        private bool isFocusBusy;

        private bool isLiveTransfer;

        private bool isManualExposure;

        private bool isManualFocus;

        /// <summary>
        /// ISODownCmd_CanExecute allows lowering only while this is above 50, so at 50 the down
        /// step is refused.
        /// </summary>
        private int iso;

        private RelayCommand isoDownCmd;

        private RelayCommand isoUpCmd;

        private bool isShutterLocked;

        private int jpegQuality;

        private string lensType;

        private float maxFocus;

        private float maxZoom;

        private int nearLimit;

        private string nickname;

        private RelayCommand reinitializeCameraCmd;

        private bool resetCameraOnFailure;

        private RelayCommand resetShutterLimitCmd;

        private RelayCommand restartCameraCmd;

        private RestHelper restHelper;

        private RelayCommand<bool> setExposureCmd;

        private RelayCommand<int> setExposureValueCmd;

        private RelayCommand<bool> setFocusCmd;

        private RelayCommand<int> setJpegQualityCmd;

        private RelayCommand setNicknameCmd;

        private RelayCommand setShutterLimitCmd;

        private RelayCommand shutterDownCmd;

        private long shutterLimit;

        private RelayCommand shutterLimitDownCmd;

        private RelayCommand shutterLimitUpCmd;

        private long shutterSpeed;

        private RelayCommand shutterUpCmd;

        private RelayCommand toggleShutterCmd;

        private RelayCommand zoomInCmd;

        private RelayCommand zoomOutCmd;

        /// <summary>
        /// AFModeCmd_CanExecute needs this above 1: at zoom 1 the autofocus mode cannot be changed,
        /// and at 2 it can.
        /// </summary>
        private int zoomValue;

        private bool isActive;

        private string devID;

        private int shutterSpeedRaw;

        /// <summary>
        /// The lens on this camera, passed with ISOAndExposureChanged.
        /// </summary>
        private readonly LensMountVM lensMount = new LensMountVM();

        [JsonIgnore]
        public float MaxZoom => maxZoom;

        [JsonIgnore]
        public RelayCommand ZoomOutCmd { get; }

        [JsonIgnore]
        public RelayCommand<int> SetExposureValueCmd { get; }

        [JsonIgnore]
        public int ZoomValue
        {
            get => zoomValue;
            // Zoom changes raise only PropertyChanged, with no custom event, unlike ISO and
            // exposure.
            set => Set(ref zoomValue, value);
        }

        [JsonIgnore]
        public RelayCommand FocusFarCmd { get; }

        [JsonIgnore]
        public int ExposureStops
        {
            get => exposureStops;
            set
            {
                // Raised with this view model as sender and the lens mount as argument, so
                // listeners read the new stop count from the sender.
                if (Set(ref exposureStops, value))
                {
                    ISOAndExposureChanged?.Invoke(this, lensMount);
                }
            }
        }

        public bool ResetCameraOnFailure => resetCameraOnFailure;

        [JsonIgnore]
        public RelayCommand ShutterLimitDownCmd { get; }

        [JsonIgnore]
        public string FocusLimit => focusLimit;

        [JsonIgnore]
        public RelayCommand ExposureStopsUpCmd { get; }

        [JsonIgnore]
        public RelayCommand FocusNearCmd { get; }

        [JsonIgnore]
        public RelayCommand ExposureStopsDownCmd { get; }

        [JsonIgnore]
        public long ShutterLimit => shutterLimit;

        [JsonIgnore]
        public RelayCommand<bool> SetExposureCmd { get; }

        [JsonIgnore]
        public long ShutterSpeed
        {
            get => shutterSpeed;
            set
            {
                if (Set(ref shutterSpeed, value))
                {
                    // DevID and IsManualExposure are read at the moment of the change. If
                    // IsManualExposure is set after ShutterSpeed, listeners see the old mode with
                    // the new speed.
                    ShutterSpeedSet?.Invoke(DevID, value, IsManualExposure);
                }
            }
        }

        [JsonIgnore]
        public int ISO
        {
            get => iso;
            set
            {
                if (Set(ref iso, value))
                {
                    // This is the same event that ExposureStops and ExposureValue raise, so the
                    // arguments do not say which of the three changed; a listener must reread all
                    // of them from the sender.
                    ISOAndExposureChanged?.Invoke(this, lensMount);
                }
            }
        }

        [JsonIgnore]
        public RelayCommand FocusNearFasterCmd { get; }

        [JsonIgnore]
        public int JPEGQuality
        {
            get => jpegQuality;
            set => Set(ref jpegQuality, value);
        }

        [JsonIgnore]
        public RelayCommand ZoomInCmd { get; }

        [JsonIgnore]
        public RelayCommand ShutterLimitUpCmd { get; }

        [JsonIgnore]
        public RelayCommand ShutterDownCmd { get; }

        [JsonIgnore]
        public float FocusValue
        {
            get => focusValue;
            set => Set(ref focusValue, value);
        }

        [JsonIgnore]
        public string LensType => lensType;

        [JsonIgnore]
        public bool IsShutterLocked => isShutterLocked;

        [PrimaryKey]
        public int Id { get; set; }

        [JsonIgnore]
        public bool IsLiveTransfer => isLiveTransfer;

        [JsonIgnore]
        public RelayCommand ReinitializeCameraCmd { get; }

        [JsonIgnore]
        public bool IsJpeg => isJpeg;

        [JsonIgnore]
        public bool IsBusy => isBusy;

        [JsonIgnore]
        public RelayCommand ResetShutterLimitCmd { get; }

        [JsonIgnore]
        public int FarLimit => farLimit;

        [JsonIgnore]
        public bool IsAFRegionEnabled => isAFRegionEnabled;

        public string Nickname => nickname;

        [JsonIgnore]
        public RelayCommand ToggleShutterCmd { get; }

        [JsonIgnore]
        public RelayCommand<int> AFModeCmd { get; }

        [JsonIgnore]
        public RelayCommand RestartCameraCmd { get; }

        [JsonIgnore]
        public RelayCommand SetShutterLimitCmd { get; }

        [JsonIgnore]
        public bool IsMonoEnabled => isMonoEnabled;

        [JsonIgnore]
        public float MaxFocus => maxFocus;

        [JsonIgnore]
        public RelayCommand<bool> SetFocusCmd { get; }

        [JsonIgnore]
        public bool IsFocusBusy => isFocusBusy;

        [JsonIgnore]
        public bool IsScriptRunning => isScriptRunning;

        /// <summary>
        /// The command is built on first read with ??= and cached, so every binding gets the same
        /// instance. Executing it with 85 sets JPEGQuality to 85 and raises PropertyChanged once.
        /// </summary>
        [JsonIgnore]
        public RelayCommand<int> SetJpegQualityCmd => setJpegQualityCmd ??= new RelayCommand<int>(SetJpegQualityCmd_Action);

        [JsonIgnore]
        public List<string> FocusRange { get; }

        [JsonIgnore]
        public RelayCommand ISOUpCmd { get; }

        [JsonIgnore]
        public RelayCommand ExposureUpCmd { get; }

        [JsonIgnore]
        public RelayCommand FocusFarFasterCmd { get; }

        [JsonIgnore]
        public RelayCommand SetNicknameCmd { get; }

        [JsonIgnore]
        public RelayCommand ShutterUpCmd { get; }

        [JsonIgnore]
        public bool IsManualExposure
        {
            get => isManualExposure;
            // A plain setter, so toggling manual exposure raises only PropertyChanged; listeners
            // learn the new mode from the next ShutterSpeedSet.
            set => Set(ref isManualExposure, value);
        }

        [JsonIgnore]
        public RelayCommand ExposureDownCmd { get; }

        [JsonIgnore]
        public float ExposureValue
        {
            get => exposureValue;
            set
            {
                if (Set(ref exposureValue, value))
                {
                    ISOAndExposureChanged?.Invoke(this, lensMount);
                }
            }
        }

        [JsonIgnore]
        public int NearLimit => nearLimit;

        /// <summary>
        /// Returns an already completed task without reading clone, so applying settings changes
        /// nothing here.
        /// </summary>
        public Task ApplySettingsAsync(object clone) => Task.CompletedTask;

        private bool isJpeg;

        private bool isAFRegionEnabled;

        private bool isMonoEnabled;

        private RelayCommand<bool> setJpegImageFormatCmd;

        [JsonIgnore]
        public RelayCommand<bool> SetJpegImageFormatCmd { get; }

        public event EventHandler<bool> ImageFormatChanged;

        [JsonIgnore]
        public bool IsManualFocus
        {
            get => isManualFocus;
            set => Set(ref isManualFocus, value);
        }

        [JsonIgnore]
        public RelayCommand ISODownCmd { get; }

        /// <summary>
        /// Whether this camera takes part in the commands given to all cameras.
        /// </summary>
        [JsonIgnore]
        public bool IsActive
        {
            get => isActive;
            set
            {
                if (Set(ref isActive, value))
                {
                    // Raised only on a real change, with the new state as argument; setting true
                    // twice raises it once.
                    IsActiveChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// The camera's device id, as its state reports it.
        /// </summary>
        [JsonIgnore]
        public string DevID
        {
            get => devID;
            // No custom event is raised here, but ShutterSpeedSet reads this value when it fires.
            // It must be set before the shutter speed changes for listeners to receive the right
            // id.
            set => Set(ref devID, value);
        }

        /// <summary>
        /// The shutter as the camera's own step index, one step a press.
        /// </summary>
        [JsonIgnore]
        public int ShutterSpeedRaw
        {
            get => shutterSpeedRaw;
            set => Set(ref shutterSpeedRaw, value);
        }

        /// <summary>
        /// Raised with the new state when IsActive changes.
        /// </summary>
        public event EventHandler<bool> IsActiveChanged;

        /// <summary>
        /// Raised with the lens when the ISO, the exposure value or the exposure stops change.
        /// </summary>
        public event EventHandler<LensMountVM> ISOAndExposureChanged;

        /// <summary>
        /// Raised with the device id, the new shutter speed and whether exposure is manual when
        /// the shutter speed changes.
        /// </summary>
        public event Action<string, long, bool> ShutterSpeedSet;
        /// <summary>
        /// True only at zoom above 1, read from the field, not the property.
        /// </summary>
        private bool AFModeCmd_CanExecute() => zoomValue > 1;

        private bool ExposureDownCmd_CanExecute() => exposureStops > 0;

        private bool ExposureUpCmd_CanExecute() => exposureStops < 15;

        /// <summary>
        /// At iso 50 or below this returns false; there is no matching upper bound for raising ISO
        /// here.
        /// </summary>
        private bool ISODownCmd_CanExecute() => iso > 50;

        /// <summary>
        /// Goes through the JPEGQuality setter, not the field, so bound views are notified.
        /// </summary>
        private void SetJpegQualityCmd_Action(int quality) => JPEGQuality = quality;
    }
}
