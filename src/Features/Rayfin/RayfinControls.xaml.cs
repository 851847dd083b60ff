using DravaFen.API.Interfaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Interaction logic for RayfinControls.xaml
/// </summary>
public partial class RayfinControls : UserControl
{
    /// <summary>
    /// Every camera control is exposed as an ICommand dependency property so a parent view can bind
    /// in the commands of whichever camera view model it shows; the same control can serve one
    /// camera or a synced group.
    /// </summary>
    public static readonly DependencyProperty ExposureDownCmdProperty = DependencyProperty.Register(nameof(ExposureDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureUpCmdProperty = DependencyProperty.Register(nameof(ExposureUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureStopsDownCmdProperty = DependencyProperty.Register(nameof(ExposureStopsDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureStopsUpCmdProperty = DependencyProperty.Register(nameof(ExposureStopsUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusFarCmdProperty = DependencyProperty.Register(nameof(FocusFarCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusNearCmdProperty = DependencyProperty.Register(nameof(FocusNearCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusFarFasterCmdProperty = DependencyProperty.Register(nameof(FocusFarFasterCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusNearFasterCmdProperty = DependencyProperty.Register(nameof(FocusNearFasterCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// Registered commands default to null until bound, and WPF treats a button with a null command
    /// as having nothing to run.
    /// </summary>
    public static readonly DependencyProperty AFLimitCmdProperty = DependencyProperty.Register(nameof(AFLimitCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ISODownCmdProperty = DependencyProperty.Register(nameof(ISODownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ISOUpCmdProperty = DependencyProperty.Register(nameof(ISOUpCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// IsSynced lets the view tell whether the controls act on one camera or on cameras kept in
    /// step.
    /// </summary>
    public static readonly DependencyProperty IsSyncedProperty = DependencyProperty.Register(nameof(IsSynced), typeof(bool), typeof(RayfinControls));
    public static readonly DependencyProperty SetExposureCmdProperty = DependencyProperty.Register(nameof(SetExposureCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetExposureValueCmdProperty = DependencyProperty.Register(nameof(SetExposureValueCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetFocusCmdProperty = DependencyProperty.Register(nameof(SetFocusCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterDownCmdProperty = DependencyProperty.Register(nameof(ShutterDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterUpCmdProperty = DependencyProperty.Register(nameof(ShutterUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterLimitDownCmdProperty = DependencyProperty.Register(nameof(ShutterLimitDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterLimitUpCmdProperty = DependencyProperty.Register(nameof(ShutterLimitUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetShutterLimitCmdProperty = DependencyProperty.Register(nameof(SetShutterLimitCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ResetShutterLimitCmdProperty = DependencyProperty.Register(nameof(ResetShutterLimitCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty StartRDICmdProperty = DependencyProperty.Register(nameof(StartRDICmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty StopRDICmdProperty = DependencyProperty.Register(nameof(StopRDICmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty TakeStillCmdProperty = DependencyProperty.Register(nameof(TakeStillCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetLampCmdProperty = DependencyProperty.Register(nameof(SetLampCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ToggleLaserCmdProperty = DependencyProperty.Register(nameof(ToggleLaserCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetStrobeCmdProperty = DependencyProperty.Register(nameof(SetStrobeCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ZoomInCmdProperty = DependencyProperty.Register(nameof(ZoomInCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ZoomOutCmdProperty = DependencyProperty.Register(nameof(ZoomOutCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// The value properties carry the current camera readings for display: exposure value and focus
    /// as float, exposure stops and ISO as int, and shutter speed as long.
    /// </summary>
    public static readonly DependencyProperty ExposureValueProperty = DependencyProperty.Register(nameof(ExposureValue), typeof(float), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureStopsProperty = DependencyProperty.Register(nameof(ExposureStops), typeof(int), typeof(RayfinControls));
    /// <summary>
    /// Shutter speed is a long, so a binding source must supply a value convertible to Int64.
    /// </summary>
    public static readonly DependencyProperty ShutterSpeedProperty = DependencyProperty.Register(nameof(ShutterSpeed), typeof(long), typeof(RayfinControls));
    public static readonly DependencyProperty ISOProperty = DependencyProperty.Register(nameof(ISO), typeof(int), typeof(RayfinControls));
    public static readonly DependencyProperty FocusValueProperty = DependencyProperty.Register(nameof(FocusValue), typeof(float), typeof(RayfinControls));

    /// <summary>
    /// Each name here must match the nameof used in its registration above, since the registration
    /// ties the XAML binding name to the member.
    /// </summary>
    public ICommand ShutterDownCmd { get; set; }
    public ICommand ExposureDownCmd { get; set; }
    public ICommand ZoomInCmd { get; set; }
    public ICommand FocusFarFasterCmd { get; set; }
    public ICommand ShutterUpCmd { get; set; }
    public ICommand ZoomOutCmd { get; set; }
    public ICommand SetFocusCmd { get; set; }
    public ICommand ShutterLimitDownCmd { get; set; }
    public ICommand SetShutterLimitCmd { get; set; }
    public ICommand SetExposureValueCmd { get; set; }
    public ICommand SetLampCmd { get; set; }
    public ICommand SetExposureCmd { get; set; }
    public int ExposureStops { get; set; }
    public float FocusValue { get; set; }
    public ICommand ExposureStopsUpCmd { get; set; }
    public ICommand ShutterLimitUpCmd { get; set; }
    public int ISO { get; set; }
    public ICommand TakeStillCmd { get; set; }
    public ICommand ExposureUpCmd { get; set; }
    public bool IsSynced { get; set; }
    public ICommand ISODownCmd { get; set; }
    public float ExposureValue { get; set; }
    public ICommand StartRDICmd { get; set; }
    public ICommand SetStrobeCmd { get; set; }
    public ICommand ISOUpCmd { get; set; }
    public ICommand AFLimitCmd { get; set; }
    public ICommand FocusFarCmd { get; set; }
    public long ShutterSpeed { get; set; }
    public ICommand ResetShutterLimitCmd { get; set; }
    public ICommand FocusNearCmd { get; set; }
    public ICommand StopRDICmd { get; set; }
    public ICommand ExposureStopsDownCmd { get; set; }
    public ICommand FocusNearFasterCmd { get; set; }
    public ICommand ToggleLaserCmd { get; set; }
}
