/*
 * Code-behind for a camera-control panel that declares only dependency properties: many ICommand
 * slots for the host to fill, five numeric readouts and an IsSynced flag. Every registration
 * passes no metadata. As a result, each property starts at its type's default, has no change
 * callback or coercion, and binds one-way unless a binding requests otherwise. The CLR properties
 * are thin GetValue/SetValue wrappers, and nothing in this class reads or executes the commands.
 */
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
    /// Exposure down/up commands; like every ICommand slot here, the default is null until the host
    /// supplies a command.
    /// </summary>
    public static readonly DependencyProperty ExposureDownCmdProperty = DependencyProperty.Register(nameof(ExposureDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureUpCmdProperty = DependencyProperty.Register(nameof(ExposureUpCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// A second down/up pair, with slots separate from ExposureDownCmd and ExposureUpCmd that may
    /// hold different commands.
    /// </summary>
    public static readonly DependencyProperty ExposureStopsDownCmdProperty = DependencyProperty.Register(nameof(ExposureStopsDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ExposureStopsUpCmdProperty = DependencyProperty.Register(nameof(ExposureStopsUpCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// FocusFarCmd, FocusNearCmd and the two Faster variants are four independent slots; assigning
    /// one does not fill in its counterpart.
    /// </summary>
    public static readonly DependencyProperty FocusFarCmdProperty = DependencyProperty.Register(nameof(FocusFarCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusNearCmdProperty = DependencyProperty.Register(nameof(FocusNearCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusFarFasterCmdProperty = DependencyProperty.Register(nameof(FocusFarFasterCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty FocusNearFasterCmdProperty = DependencyProperty.Register(nameof(FocusNearFasterCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty AFLimitCmdProperty = DependencyProperty.Register(nameof(AFLimitCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// ISO down/up pair, matched in naming by the ISO readout registered further down.
    /// </summary>
    public static readonly DependencyProperty ISODownCmdProperty = DependencyProperty.Register(nameof(ISODownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ISOUpCmdProperty = DependencyProperty.Register(nameof(ISOUpCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// The only bool property; it is false until set or bound.
    /// </summary>
    public static readonly DependencyProperty IsSyncedProperty = DependencyProperty.Register(nameof(IsSynced), typeof(bool), typeof(RayfinControls));
    /// <summary>
    /// Set-style slots: ICommand.Execute takes one object argument, and nothing in this class
    /// constrains its type.
    /// </summary>
    public static readonly DependencyProperty SetExposureCmdProperty = DependencyProperty.Register(nameof(SetExposureCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetExposureValueCmdProperty = DependencyProperty.Register(nameof(SetExposureValueCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetFocusCmdProperty = DependencyProperty.Register(nameof(SetFocusCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// Shutter down/up, shutter-limit down/up, and the set and reset limit commands are six
    /// separate slots.
    /// </summary>
    public static readonly DependencyProperty ShutterDownCmdProperty = DependencyProperty.Register(nameof(ShutterDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterUpCmdProperty = DependencyProperty.Register(nameof(ShutterUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterLimitDownCmdProperty = DependencyProperty.Register(nameof(ShutterLimitDownCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ShutterLimitUpCmdProperty = DependencyProperty.Register(nameof(ShutterLimitUpCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetShutterLimitCmdProperty = DependencyProperty.Register(nameof(SetShutterLimitCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ResetShutterLimitCmdProperty = DependencyProperty.Register(nameof(ResetShutterLimitCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// StartRDICmd and StopRDICmd are distinct properties; a host that binds only one leaves the
    /// other null.
    /// </summary>
    public static readonly DependencyProperty StartRDICmdProperty = DependencyProperty.Register(nameof(StartRDICmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty StopRDICmdProperty = DependencyProperty.Register(nameof(StopRDICmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// A Button whose Command is null stays enabled and does nothing when clicked, which is what an
    /// unfilled slot here gives.
    /// </summary>
    public static readonly DependencyProperty TakeStillCmdProperty = DependencyProperty.Register(nameof(TakeStillCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetLampCmdProperty = DependencyProperty.Register(nameof(SetLampCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// MultiSenseSettingsVM exposes a RelayCommand&lt;bool&gt; ToggleLaserCmd, which fits this
    /// plain ICommand slot.
    /// </summary>
    public static readonly DependencyProperty ToggleLaserCmdProperty = DependencyProperty.Register(nameof(ToggleLaserCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty SetStrobeCmdProperty = DependencyProperty.Register(nameof(SetStrobeCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ZoomInCmdProperty = DependencyProperty.Register(nameof(ZoomInCmd), typeof(ICommand), typeof(RayfinControls));
    public static readonly DependencyProperty ZoomOutCmdProperty = DependencyProperty.Register(nameof(ZoomOutCmd), typeof(ICommand), typeof(RayfinControls));
    /// <summary>
    /// The type must match exactly: the getter unboxes to float, and SetValue rejects a double or
    /// int with an ArgumentException.
    /// </summary>
    public static readonly DependencyProperty ExposureValueProperty = DependencyProperty.Register(nameof(ExposureValue), typeof(float), typeof(RayfinControls));
    /// <summary>
    /// Defaults to 0 because no metadata supplies another value.
    /// </summary>
    public static readonly DependencyProperty ExposureStopsProperty = DependencyProperty.Register(nameof(ExposureStops), typeof(int), typeof(RayfinControls));
    /// <summary>
    /// ShutterSpeed is the only long property; code calling SetValue must pass a long, since a
    /// boxed int fails the property-type check.
    /// </summary>
    public static readonly DependencyProperty ShutterSpeedProperty = DependencyProperty.Register(nameof(ShutterSpeed), typeof(long), typeof(RayfinControls));
    public static readonly DependencyProperty ISOProperty = DependencyProperty.Register(nameof(ISO), typeof(int), typeof(RayfinControls));
    /// <summary>
    /// FocusValue is a float like ExposureValue, with the same exact-type rule.
    /// </summary>
    public static readonly DependencyProperty FocusValueProperty = DependencyProperty.Register(nameof(FocusValue), typeof(float), typeof(RayfinControls));

    /// <summary>
    /// Each wrapper only forwards to GetValue or SetValue; bindings and styles call those directly,
    /// so logic added here would be skipped for bound values.
    /// </summary>
    public ICommand ShutterDownCmd { get => (ICommand)GetValue(ShutterDownCmdProperty); set => SetValue(ShutterDownCmdProperty, value); }
    public ICommand ExposureDownCmd { get => (ICommand)GetValue(ExposureDownCmdProperty); set => SetValue(ExposureDownCmdProperty, value); }
    public ICommand ZoomInCmd { get => (ICommand)GetValue(ZoomInCmdProperty); set => SetValue(ZoomInCmdProperty, value); }
    public ICommand FocusFarFasterCmd { get => (ICommand)GetValue(FocusFarFasterCmdProperty); set => SetValue(FocusFarFasterCmdProperty, value); }
    public ICommand ShutterUpCmd { get => (ICommand)GetValue(ShutterUpCmdProperty); set => SetValue(ShutterUpCmdProperty, value); }
    public ICommand ZoomOutCmd { get => (ICommand)GetValue(ZoomOutCmdProperty); set => SetValue(ZoomOutCmdProperty, value); }
    public ICommand SetFocusCmd { get => (ICommand)GetValue(SetFocusCmdProperty); set => SetValue(SetFocusCmdProperty, value); }
    public ICommand ShutterLimitDownCmd { get => (ICommand)GetValue(ShutterLimitDownCmdProperty); set => SetValue(ShutterLimitDownCmdProperty, value); }
    public ICommand SetShutterLimitCmd { get => (ICommand)GetValue(SetShutterLimitCmdProperty); set => SetValue(SetShutterLimitCmdProperty, value); }
    public ICommand SetExposureValueCmd { get => (ICommand)GetValue(SetExposureValueCmdProperty); set => SetValue(SetExposureValueCmdProperty, value); }
    public ICommand SetLampCmd { get => (ICommand)GetValue(SetLampCmdProperty); set => SetValue(SetLampCmdProperty, value); }
    public ICommand SetExposureCmd { get => (ICommand)GetValue(SetExposureCmdProperty); set => SetValue(SetExposureCmdProperty, value); }
    /// <summary>
    /// Getters cast the boxed value, which works because registration fixes each property's type
    /// and default.
    /// </summary>
    public int ExposureStops { get => (int)GetValue(ExposureStopsProperty); set => SetValue(ExposureStopsProperty, value); }
    public float FocusValue { get => (float)GetValue(FocusValueProperty); set => SetValue(FocusValueProperty, value); }
    public ICommand ExposureStopsUpCmd { get => (ICommand)GetValue(ExposureStopsUpCmdProperty); set => SetValue(ExposureStopsUpCmdProperty, value); }
    public ICommand ShutterLimitUpCmd { get => (ICommand)GetValue(ShutterLimitUpCmdProperty); set => SetValue(ShutterLimitUpCmdProperty, value); }
    public int ISO { get => (int)GetValue(ISOProperty); set => SetValue(ISOProperty, value); }
    public ICommand TakeStillCmd { get => (ICommand)GetValue(TakeStillCmdProperty); set => SetValue(TakeStillCmdProperty, value); }
    public ICommand ExposureUpCmd { get => (ICommand)GetValue(ExposureUpCmdProperty); set => SetValue(ExposureUpCmdProperty, value); }
    /// <summary>
    /// Like every value property here, IsSynced can be set locally or bound; a local assignment
    /// replaces any one-way binding on it.
    /// </summary>
    public bool IsSynced { get => (bool)GetValue(IsSyncedProperty); set => SetValue(IsSyncedProperty, value); }
    public ICommand ISODownCmd { get => (ICommand)GetValue(ISODownCmdProperty); set => SetValue(ISODownCmdProperty, value); }
    /// <summary>
    /// Because no registration sets BindsTwoWayByDefault, a binding that a host places on
    /// ExposureValue carries edits back to its source only if it declares Mode=TwoWay.
    /// </summary>
    public float ExposureValue { get => (float)GetValue(ExposureValueProperty); set => SetValue(ExposureValueProperty, value); }
    public ICommand StartRDICmd { get => (ICommand)GetValue(StartRDICmdProperty); set => SetValue(StartRDICmdProperty, value); }
    public ICommand SetStrobeCmd { get => (ICommand)GetValue(SetStrobeCmdProperty); set => SetValue(SetStrobeCmdProperty, value); }
    public ICommand ISOUpCmd { get => (ICommand)GetValue(ISOUpCmdProperty); set => SetValue(ISOUpCmdProperty, value); }
    public ICommand AFLimitCmd { get => (ICommand)GetValue(AFLimitCmdProperty); set => SetValue(AFLimitCmdProperty, value); }
    public ICommand FocusFarCmd { get => (ICommand)GetValue(FocusFarCmdProperty); set => SetValue(FocusFarCmdProperty, value); }
    /// <summary>
    /// Registrations use nameof, so renaming a wrapper also renames the registered property name
    /// that XAML resolves.
    /// </summary>
    public long ShutterSpeed { get => (long)GetValue(ShutterSpeedProperty); set => SetValue(ShutterSpeedProperty, value); }
    public ICommand ResetShutterLimitCmd { get => (ICommand)GetValue(ResetShutterLimitCmdProperty); set => SetValue(ResetShutterLimitCmdProperty, value); }
    public ICommand FocusNearCmd { get => (ICommand)GetValue(FocusNearCmdProperty); set => SetValue(FocusNearCmdProperty, value); }
    public ICommand StopRDICmd { get => (ICommand)GetValue(StopRDICmdProperty); set => SetValue(StopRDICmdProperty, value); }
    public ICommand ExposureStopsDownCmd { get => (ICommand)GetValue(ExposureStopsDownCmdProperty); set => SetValue(ExposureStopsDownCmdProperty, value); }
    public ICommand FocusNearFasterCmd { get => (ICommand)GetValue(FocusNearFasterCmdProperty); set => SetValue(FocusNearFasterCmdProperty, value); }
    /// <summary>
    /// A new slot needs both a static DependencyProperty registered with RayfinControls as owner
    /// and a wrapper whose name matches the registered name.
    /// </summary>
    public ICommand ToggleLaserCmd { get => (ICommand)GetValue(ToggleLaserCmdProperty); set => SetValue(ToggleLaserCmdProperty, value); }
}
