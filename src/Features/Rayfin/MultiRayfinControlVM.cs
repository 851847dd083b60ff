/*
 * Drives several cameras as one: each command loops over the injected camera services and applies
 * the same step to every camera's control, lens, lamp, laser, strobe or storage setting. Events
 * flow the other way. The constructor subscribes to each camera's exposure, activity, shutter and
 * strobe events, and the handlers fold them into this object's mirrored ISO, exposure, active and
 * strobe state, or copy a manual shutter speed to the other active cameras. The step commands read
 * the mirrored ISO and exposure stops, so their choice of branch follows whichever camera last
 * reported a change. Per-camera lens data is found by keeping an index in step with the camera
 * loop.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Grid;
using DravaFen.Features.Recording;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace DravaFen.Features.Rayfin;

[Obfuscation(Exclude = true)]
public class MultiRayfinControlVM : ObservableObject, ISetting, IId, IGridModeTracker
{
    #region Private Fields

    private readonly GridPathSourceVM gridPathSourceVM;
    private readonly IEnumerable<InputMonitorService> inputs;
    private readonly IEnumerable<RayfinService> rayfinControlServices;
    private readonly IEnumerable<SoldeNiaRecorderVM> recordingVMs;
    private readonly IEnumerable<RayfinStorageService> storageServices;
    private RelayCommand exposureDownCmd;
    private RelayCommand exposureStopsDownCmd;
    private RelayCommand exposureStopsUpCmd;
    private RelayCommand exposureUpCmd;
    private RelayCommand focusFarCmd;
    private RelayCommand focusFarFasterCmd;
    private RelayCommand focusNearCmd;
    private RelayCommand focusNearFasterCmd;
    private bool isActive;
    private bool isAllRayfins;
    private bool isMultiInternal;
    private bool isMultiLampOn;
    private bool isMultiLaser;
    private bool isMultiLaserOn;
    private bool isMultiLED;
    private bool isMultiStrobeEnabled;
    private RelayCommand isoDownCmd;
    private RelayCommand isoUpCmd;
    private RelayCommand resetShutterLimitCmd;
    private RelayCommand<bool> setExposureCmd;
    private RelayCommand<int> setExposureValueCmd;
    private RelayCommand<bool> setFocusCmd;
    private RelayCommand<bool> setIsActiveCmd;
    private RelayCommand<bool> setLampCmd;
    private RelayCommand<bool> setMultiStorageCmd;
    private RelayCommand setShutterLimitCmd;

    private RelayCommand<bool> setStrobeCmd;

    private RelayCommand shutterDownCmd;
    private RelayCommand shutterLimitDownCmd;
    private RelayCommand shutterLimitUpCmd;
    private RelayCommand shutterUpCmd;
    private RelayCommand<bool> toggleLaserCmd;
    private RelayCommand zoomInCmd;
    private RelayCommand zoomOutCmd;
    private int zoomValue;
    private bool hasVideo;
    #endregion Private Fields

    #region Public Constructors

    /// <summary>
    /// Every camera is wired before the initial active state is computed. The mirrored ISO,
    /// exposure stops and exposure value stay at zero until some camera raises
    /// ISOAndExposureChanged.
    /// </summary>
    public MultiRayfinControlVM(IEnumerable<InputMonitorService> inputs, IEnumerable<RayfinService> rayfinControlServices, IDispatcher? dispatcher, GridPathSourceVM gridPathSourceVM, IEnumerable<SoldeNiaRecorderVM> recordingVMs, IEnumerable<RayfinStorageService> storageServices)
    {
        this.gridPathSourceVM = gridPathSourceVM;
        this.inputs = inputs;
        this.rayfinControlServices = rayfinControlServices;
        this.recordingVMs = recordingVMs;
        this.storageServices = storageServices;

        // Strobe activity is watched through AuxDevicesVM0, which SetStrobeCmd and the strobe
        // state check read.
        var auxDevicesVMs = rayfinControlServices.Select(r => r.AuxDevicesVM0);

        foreach (var auxDevicesVM in auxDevicesVMs)
        {
            auxDevicesVM.StrobeSettingsVM.IsActiveChanged += StrobeSettingsVM_IsActiveChanged;
        }
        this.dispatcher = dispatcher;

        SubscribeToEvents();

        // Only the cameras' own IsActive counts here, while AllRayfinsActiveChanged later also
        // counts an active strobe.
        if (rayfinControlServices.Any(x=>x.RayfinControl.IsActive))
        {
            IsActive = true;
        }
        else
        {
            IsActive = false;
        }
    }

    #endregion Public Constructors

    #region Public Properties

    /// <summary>
    /// The key is a constant and assignments are ignored, so every instance reports the same Id.
    /// </summary>
    [PrimaryKey]
    public int Id
    {
        get => 888777;
        set { }
    }

    [JsonIgnore]
    public RelayCommand ExposureDownCmd => exposureDownCmd ??= new RelayCommand(async () =>
    {
        // ISO is lowered first: while the mirrored ISO is above 50, each press takes 50 off every
        // camera and returns. Only at ISO 50 or less, with stops under 15, does a press shorten
        // exposure instead. For example, a manual shutter speed of 1,000,000 becomes about
        // 950,000, or an automatic exposure value drops by 0.02.
        if (ISO > 50)
        {
            foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
            {
                r.ISO -= 50;
            }
            return;
        }

        if (ExposureStops < 15)
        {
            foreach(var r in rayfinControlServices.Select(r=>r.RayfinControl))
            {
                if(r.IsManualExposure)
                {
                    // The cast to long truncates: 10 * 0.95 gives 9, and 1 * 0.95 gives 0.
                    r.ShutterSpeed = (long)(r.ShutterSpeed * 0.95f);
                }
                else
                {
                    r.ExposureValue -= 0.02f;
                }                
            }
        }
    });

    [JsonIgnore]
    public RelayCommand ExposureStopsDownCmd => exposureStopsDownCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ExposureStops -= 1;
        }
    });

    [JsonIgnore]
    public RelayCommand ExposureStopsUpCmd => exposureStopsUpCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ExposureStops += 1;
        }
    });

    [JsonIgnore]
    public RelayCommand ExposureUpCmd => exposureUpCmd ??= new RelayCommand(async () =>
    {
        // The checks run in the opposite order to ExposureDownCmd. While the mirrored stops are
        // above zero, a press lengthens exposure (shutter speed times 1.05, or exposure value plus
        // 0.02). Only at zero stops does it raise ISO by 50, and only while ISO is under 25600.
        if (ExposureStops > 0)
        {
            foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
            {
                if (r.IsManualExposure)
                {
                    r.ShutterSpeed = (long)(r.ShutterSpeed * 1.05f);
                }
                else
                {
                    r.ExposureValue += 0.02f;
                }
            }
            return;
        }

        if (ISO < 25600)
        {
            foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
            {
                r.ISO = r.ISO + 50;
            }
        }
    });

    [JsonIgnore]
    public RelayCommand FocusFarCmd => focusFarCmd ??= new RelayCommand(async () =>
    {
        // idx counts cameras so that rayfinControlServices.ToList()[idx] is the service that owns
        // r. Both branches must advance it, or later cameras would read another camera's lens.
        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            // When focus is below 0.01 and zoom is above 1, the press changes zoom instead of
            // focus. Example: zoom 50, speed multiplier 2 and MaxSpeed 300 give 50 - 2 * 3 = 44.
            // Results under 1 are held at 1.
            if (r.FocusValue < 0.01f)
            {
                if (r.ZoomValue > 1)
                {
                    var factor = (float)rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.GetSpeedMul();
                    var currentValue = r.ZoomValue;
                    var max = rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.MaxSpeed;
                    var newValue = currentValue - (factor * (max / 100.0f));
                    r.ZoomValue = (int)Math.Round(Math.Max(1, newValue));

                    idx++;
                    continue;
                }
            }

            // Otherwise focus moves by the fine step of 0.00001.
            r.FocusValue += 0.00001f;

            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand FocusFarFasterCmd => focusFarFasterCmd ??= new RelayCommand(async () =>
    {
        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            if (r.FocusValue < 0.01f)
            {
                if (r.ZoomValue > 1)
                {
                    // This variant ignores the speed multiplier, so MaxSpeed 300 lowers zoom by 3.
                    // Its focus step of 0.0001 is ten times that of FocusFarCmd.
                    var factor = rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.MaxSpeed / 100.0f;
                    var currentValue = r.ZoomValue;

                    var newValue = currentValue - factor;

                    r.ZoomValue = (int)Math.Round(Math.Max(1, newValue));

                    idx++;

                    continue;
                }
            }

            r.FocusValue += 0.0001f;
            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand FocusNearCmd => focusNearCmd ??= new RelayCommand(async () =>
    {
        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            // If any of these per-camera readings is above its floor, the press becomes a zoom-in
            // step. Focus only moves on a camera at zero stops, ISO 50 or less, shutter speed
            // 2332000 or less and exposure value 0 or less.
            if (r.ExposureStops > 0
                || r.ISO > 50
                || r.ShutterSpeed > 2332000
                || r.ExposureValue > 0
                )

            {
                var currentValue = r.ZoomValue;

                var factor = (float)rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.GetSpeedMul();
                var max = rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.MaxSpeed;
                var newValue = currentValue + (factor * (max / 100.0f));

                // Zoom is capped at 100; for example, 98 plus a step of 6 becomes 100.
                r.ZoomValue = (int)Math.Round(Math.Min(newValue, 100));
                idx++;
                continue;
            }

            r.FocusValue -= 0.00001f;

            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand FocusNearFasterCmd => focusNearFasterCmd ??= new RelayCommand(async () =>
    {
        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            if (r.ExposureStops > 0
                || r.ISO > 50
                || r.ShutterSpeed > 2332000
                || r.ExposureValue > 0
                )
            {
                // This uses the same test as FocusNearCmd, but the zoom step is MaxSpeed / 100
                // without the multiplier and the focus step is 0.0001.
                var factor = rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.MaxSpeed/100.0f;
                var currentValue = r.ZoomValue;

                var newValue = currentValue + factor;

                r.ZoomValue = (int)Math.Round(Math.Min(newValue, 100));
                idx++;
                continue;
            }

            r.FocusValue -= 0.0001f;
            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand ISODownCmd => isoDownCmd ??= new RelayCommand(async () =>
    {
        // Unlike ExposureDownCmd, this command checks no bound; each camera's ISO setter simply
        // gets its current value minus 50.
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ISO -= 50;
        }
    });

    [JsonIgnore]
    public RelayCommand ISOUpCmd => isoUpCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ISO += 50;
        }
    });


    [JsonIgnore]
    public RelayCommand ResetShutterLimitCmd => resetShutterLimitCmd ??= new RelayCommand(async () =>
    {
        // Each camera's current shutter speed is written back through its setter, so whatever that
        // setter does on assignment runs again with the same value. SetShutterLimitCmd does the
        // same.
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ShutterSpeed = r.ShutterSpeed;
        }
    });
    [JsonIgnore]
    public RelayCommand<bool> SetLampCmd => setLampCmd ??= new RelayCommand<bool>(async e =>
    {
        // The argument is the lamps' current state and the command sets the opposite, so passing
        // true turns every lamp off.
        IsMultiLampOn = !e;

        foreach (var l in rayfinControlServices.Select(r => r.LEDSettings))
        {
            // Detaching before attaching keeps one handler on every lamp, however often this runs.
            l.LampVM.IsActiveChanged -= LampVM_IsActiveChanged;
            l.LampVM.IsActive = IsMultiLampOn;
            l.LampVM.IsActiveChanged += LampVM_IsActiveChanged;

            // LampIsOn is given the same value as LampVM.IsActive.
            l.LampIsOn = IsMultiLampOn;
        }
    });

    [JsonIgnore]
    public RelayCommand<bool> SetMultiStorageCmd => setMultiStorageCmd ??= new RelayCommand<bool>(async e =>
    {
        // Each storage service gets the same UseLocalRayfin flag.
        foreach (var s in storageServices)
        {
            s.UseLocalRayfin = e;
        }
    });

    [JsonIgnore]
    public RelayCommand SetShutterLimitCmd => setShutterLimitCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ShutterSpeed = r.ShutterSpeed;
        }
    });

    [JsonIgnore]
    public RelayCommand ShutterDownCmd => shutterDownCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            // ShutterUpCmd and ShutterDownCmd step the raw shutter value by one unit, while the
            // ShutterLimit commands move ShutterSpeed by 1000.
            r.ShutterSpeedRaw = r.ShutterSpeedRaw - 1;
        }
    });

    [JsonIgnore]
    public RelayCommand ShutterLimitDownCmd => shutterLimitDownCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ShutterSpeed = r.ShutterSpeed - 1000;
        }
    });

    [JsonIgnore]
    public RelayCommand ShutterLimitUpCmd => shutterLimitUpCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ShutterSpeed = r.ShutterSpeed + 1000;
        }
    });

    [JsonIgnore]
    public RelayCommand ShutterUpCmd => shutterUpCmd ??= new RelayCommand(async () =>
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.ShutterSpeedRaw = r.ShutterSpeedRaw + 1;
        }
    });

    [JsonIgnore]
    public RelayCommand<bool> SetIsActiveCmd => setIsActiveCmd ??= new RelayCommand<bool>(async e =>
    {
        // This view model's IsActive is not set here; it is only recomputed in
        // AllRayfinsActiveChanged.
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.IsActive = e;
        }
    });

    [JsonIgnore]
    public RelayCommand<bool> SetStrobeCmd => setStrobeCmd ??= new RelayCommand<bool>(async e => {

        // IsMultiStrobeEnabled is not set here; StrobeSettingsVM_IsActiveChanged recomputes it.
        foreach (var r in rayfinControlServices.Select(r => r.AuxDevicesVM0.StrobeSettingsVM))
        {
            r.IsActiveInternalMode = e;
        }
    });

    [JsonIgnore]
    public RelayCommand<bool> ToggleLaserCmd => toggleLaserCmd ??= new RelayCommand<bool>(async e =>
    {
        // Same toggle pattern as SetLampCmd, with one handler on every laser.
        IsMultiLaserOn = !e;

        // As with lamps, passing the current state true switches every laser off.
        foreach (var l in rayfinControlServices.Select(r => r.LaserSettings))
        {
            l.LaserVM.IsActiveChanged -= LaserVM_IsActiveChanged;
            l.LaserVM.IsActive = IsMultiLaserOn;
            l.LaserVM.IsActiveChanged += LaserVM_IsActiveChanged;
        }
    });

    [JsonIgnore]
    public RelayCommand ZoomInCmd => zoomInCmd ??= new RelayCommand(async () =>
    {
        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            // When focus is above 99.99 and zoom is under 100, the press raises zoom by multiplier
            // times MaxSpeed / 100, capped at 100; for example, 97 + 2 * 3 = 103 becomes 100.
            // Otherwise it lowers focus by 0.00001.
            if (r.FocusValue > 99.99f)
            {
                if (r.ZoomValue<100)
                {
                    var factor = (float)rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.GetSpeedMul();
                    var currentValue = r.ZoomValue;
                    var max = rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.MaxSpeed;
                    var newValue = currentValue + (factor * (max / 100.0f));
                    r.ZoomValue = (int)Math.Round(Math.Min(100, newValue));

                    idx++;

                    continue;
                }
            }

            r.FocusValue -= 0.00001f;
            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand ZoomOutCmd => zoomOutCmd ??= new RelayCommand(async () =>
    {
        foreach(var r in rayfinControlServices.Select(r=>r.RayfinControl))
        {
            // Zoom drops by one on every camera, with none of the focus checks or caps that
            // ZoomInCmd uses.
            r.ZoomValue -= 1;
        }
    });

    public bool HasVideo => hasVideo;

    private float focusValue;

    [JsonIgnore]
    public bool IsMultiLED => isMultiLED;

    /// <summary>
    /// This is true while any camera, or any camera's strobe, is active. It is set at construction
    /// and again in AllRayfinsActiveChanged.
    /// </summary>
    public bool IsActive
    {
        get => isActive;
        private set => Set(ref isActive, value);
    }

    [JsonIgnore]
    public bool IsAllRayfins => isAllRayfins;

    [JsonIgnore]
    public bool IsMultiInternal => isMultiInternal;

    [JsonIgnore]
    public bool IsMultiLampOn
    {
        get => isMultiLampOn;
        private set => Set(ref isMultiLampOn, value);
    }

    [JsonIgnore]
    public bool IsMultiLaser => isMultiLaser;

    [JsonIgnore]
    public bool IsMultiLaserOn
    {
        get => isMultiLaserOn;
        private set => Set(ref isMultiLaserOn, value);
    }

    [JsonIgnore]
    public bool IsMultiStrobeEnabled => isMultiStrobeEnabled;
    private int exposureStops;

    [JsonIgnore]
    public float FocusValue => focusValue;

    [JsonIgnore]
    public int ExposureStops => exposureStops;

    [JsonIgnore]
    public float ExposureValue => exposureValue;
    private float exposureValue;

    /// <summary>
    /// ISO, ExposureStops and ExposureValue mirror the last camera that raised
    /// ISOAndExposureChanged. They are written straight to their fields, so no change notification
    /// is raised.
    /// </summary>
    [JsonIgnore]
    public int ISO => iso;

    [JsonIgnore]
    public long ShutterSpeed => shutterSpeed;
    private int iso;

    private long shutterSpeed;

    public int ZoomValue => zoomValue;
    private readonly IDispatcher dispatcher;

    private EventHandler<bool> activeChangedHandler;

    [JsonIgnore]
    public RelayCommand<bool> SetFocusCmd => setFocusCmd ??= new RelayCommand<bool>(async e =>
    {
        // Turning manual focus off is applied to every camera at once, with no lens lookup.
        if (!e)
        {
            // Manual focus is turned off or on for every camera. When it is turned on, cameras
            // whose focus is near zero first get a position derived from the lens.
            rayfinControlServices.Select(r => r.RayfinControl).ToList().ForEach(r => r.IsManualFocus = e);
            return;
        }

        var idx = 0;

        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            if (e && r.FocusValue < 0.01f)
            {
                // Backfocus is read on a worker thread, and the await completes before idx++, so
                // the lambda still reads this camera's index. Cameras are handled one after
                // another.
                var value = await Task.Run(() => rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.Backfocus);

                // Example: a backfocus of 0.2 and a sensor offset of 0.05 give a focus value of
                // 25.
                r.FocusValue = (float)(value + rayfinControlServices.ToList()[idx].AuxDevicesVM0.ZoomLensFF.SensorOffset) * 100.0f;
            }

            r.IsManualFocus = e;

            idx++;
        }
    });

    [JsonIgnore]
    public RelayCommand<bool> SetExposureCmd => setExposureCmd ??= new RelayCommand<bool>(async e =>
    {
        // Every camera gets the same manual-exposure flag.
        rayfinControlServices.Select(r => r.RayfinControl).ToList().ForEach(r => r.IsManualExposure = e);
    });

    [JsonIgnore]
    public RelayCommand<int> SetExposureValueCmd => setExposureValueCmd ??= new RelayCommand<int>(async e =>
    {
        // The same integer means different units in each mode. With e = -1, a manual camera's
        // shutter speed drops by 1, while an automatic one loses one exposure stop.
        foreach (var s in rayfinControlServices.Select(r=>r.RayfinControl))
        {
            if (s.IsManualExposure)
            {
                s.ShutterSpeed += e;
            }
            else
            {
                s.ExposureStops += e;
            }
        }
    });

    public event EventHandler<bool> IsAllRayfinsChanged;
    #endregion Public Properties

    #region Private Methods

    private void UpdateIsActive(bool e)
    {
        IsActive = e;
    }

    private async void AllRayfinsExposureOrISOChanged(object? sender, LensMountVM e)
    {
        // The sender is the camera that changed; its values become the mirrored state.
        var orig = sender as RayfinControlVM;

        var rayfinControlVMs = rayfinControlServices.Select(x => x.RayfinControl).ToList();

        var originalValue = new Dictionary<RayfinControlVM, float>();

        foreach(var r in rayfinControlVMs)
        {
            originalValue.Add(r, r.ExposureValue);
        }

        float expectedValue = orig.ExposureValue;

        // The step commands read these, so they follow the camera that changed.
        iso = orig.ISO;
        exposureStops = orig.ExposureStops;
        exposureValue = expectedValue;

        

        // Detaching and then reattaching leaves each camera with the single subscription that
        // SubscribeToEvents set up.
        foreach (var r in rayfinControlVMs)
        {
            r.ISOAndExposureChanged -= AllRayfinsExposureOrISOChanged;
            r.ISOAndExposureChanged += AllRayfinsExposureOrISOChanged;
        }
    }

    private async void StrobeSettingsVM_IsActiveChanged(object? sender, bool b)
    {
        // Strobe state is true if any camera's strobe is active. The backing field is written
        // directly, and the change notification is raised once the state is known.
        isMultiStrobeEnabled = false;

        var strobeSettingsVMs = rayfinControlServices.Select(r => r.AuxDevicesVM0.StrobeSettingsVM).ToList();
        

        foreach (var s in strobeSettingsVMs)
        {
            if (s.IsActive)
            {
                isMultiStrobeEnabled = true;
                break;
            }
        }
        // The notification is raised after every strobe change, whether or not the combined value
        // moved.
        RaisePropertyChanged(nameof(IsMultiStrobeEnabled));

    }
    /// <summary>
    /// IsActive is recomputed as true if any camera or its strobe is active. Because it is set to
    /// false first, a binding can see false and then true in one call when it was already true.
    /// </summary>
    private async void AllRayfinsActiveChanged(object? sender, bool e)
    {
        IsActive = false;

        foreach(var rayfinControlService in rayfinControlServices)
        {
            if (rayfinControlService.RayfinControl.IsActive|| rayfinControlService.AuxDevicesVM0.StrobeSettingsVM.IsActive)
            {
                IsActive = true;
                break;
            }
        }
        
    }

    /// <summary>
    /// Any single lamp's report overwrites the combined flag, so it shows the last lamp that
    /// changed. This handler is attached only by SetLampCmd.
    /// </summary>
    private void LampVM_IsActiveChanged(bool e) => IsMultiLampOn = e;

    private void LaserVM_IsActiveChanged(bool e) => IsMultiLaserOn = e;

    /// <summary>
    /// One focus value is copied to every camera, including the one that raised it.
    /// </summary>
    private async void FocusValue_ValueChanged(object? sender, float e)
    {
        foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
        {
            r.FocusValue = e;
        }
    }

    /// <summary>
    /// The constructor calls this once; running it again would add a second copy of each handler.
    /// </summary>
    private void SubscribeToEvents()
    {
        foreach (var s in rayfinControlServices)
        {
            var r = s.RayfinControl;

            r.ISOAndExposureChanged += AllRayfinsExposureOrISOChanged;
            r.IsActiveChanged += AllRayfinsActiveChanged;

            r.ShutterSpeedSet += async (devID, e, isManual) =>
            {
                // Only manual shutter changes are spread. The camera with the sender's DevID and
                // any inactive camera are skipped.
                if (isManual)
                {
                    foreach (var r in rayfinControlServices.Select(r => r.RayfinControl))
                    {
                        if (r.DevID == devID)
                        {
                            continue;
                        }

                        if (r.IsActive)
                        {
                            r.ShutterSpeed = e;
                            // The 333 ms pause spaces the writes: with four other active cameras,
                            // the fourth is written about one second after the first.
                            await Task.Delay(333);
                        }
                    }
                }
            };
        }
    }

    #endregion Private Methods
}
