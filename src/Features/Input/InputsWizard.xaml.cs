/*
 * Code-behind for a user control that receives everything it shows through dependency properties:
 * the inputs, the detected HD/SD and RTSP cameras, the RTSP connection service, a connection view
 * model, a transitioner and button sizing. Each CLR property only forwards to GetValue or
 * SetValue. Because of this, bindings, styles and animations go through the WPF property system
 * rather than through these wrappers.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Services;
using DravaFen.Features.EthernetInput;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Collections.Generic;
using SymeBex.SoldeNiaLive.Services;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Input;

/// <summary>
/// Interaction logic for InputsWizard.xaml
/// </summary>
public partial class InputsWizard : UserControl
{
    /// <summary>
    /// The default margin is -50 on every side; Thickness is a struct, so each instance gets its
    /// own copy of the default.
    /// </summary>
    public static readonly DependencyProperty ButtonMarginProperty = DependencyProperty.Register(nameof(ButtonMargin), typeof(Thickness), typeof(InputsWizard), new PropertyMetadata(new Thickness(-50)));
    /// <summary>
    /// The default of 150 holds until a value is set or bound; because the property is registered
    /// as int, SetValue with a value of another type throws.
    /// </summary>
    public static readonly DependencyProperty ButtonSizeProperty = DependencyProperty.Register(nameof(ButtonSize), typeof(int), typeof(InputsWizard), new PropertyMetadata(150));
    /// <summary>
    /// Registered without metadata, so the default is null and the getter returns null until a
    /// value is set or bound.
    /// </summary>
    public static readonly DependencyProperty HDSDCamerasProperty = DependencyProperty.Register(nameof(HDSDCameras), typeof(IEnumerable<DetectedVideoVM>), typeof(InputsWizard));
    public static readonly DependencyProperty InputsProperty = DependencyProperty.Register(nameof(Inputs), typeof(IEnumerable<IPreviewInputVM>), typeof(InputsWizard));
    public static readonly DependencyProperty RayfinConnectionVMProperty = DependencyProperty.Register(nameof(RayfinConnectionVM), typeof(RayfinConnectionVM), typeof(InputsWizard));
    public static readonly DependencyProperty RTSPCamerasProperty = DependencyProperty.Register(nameof(RTSPCameras), typeof(IEnumerable<IRTSPCamera>), typeof(InputsWizard));
    public static readonly DependencyProperty RTSPConnectionServiceProperty = DependencyProperty.Register(nameof(RTSPConnectionService), typeof(RTSPConnectionService), typeof(InputsWizard));
    public static readonly DependencyProperty TransitionerProperty = DependencyProperty.Register(nameof(Transitioner), typeof(TransitionerService), typeof(InputsWizard));
    /// <summary>
    /// WPF bindings call SetValue directly, so logic added to these setters would be skipped; react
    /// to changes through a PropertyChangedCallback in the metadata instead.
    /// </summary>
    public IEnumerable<IPreviewInputVM> Inputs
    {
        // The cast holds because registration restricts stored values to the declared type.
        get { return (IEnumerable<IPreviewInputVM>)GetValue(InputsProperty); }
        set { SetValue(InputsProperty, value); }
    }
    public int ButtonSize
    {
        get { return (int)GetValue(ButtonSizeProperty); }
        set { SetValue(ButtonSizeProperty, value); }
    }
    public RTSPConnectionService RTSPConnectionService
    {
        get { return (RTSPConnectionService)GetValue(RTSPConnectionServiceProperty); }
        set { SetValue(RTSPConnectionServiceProperty, value); }
    }
    public IEnumerable<DetectedVideoVM> HDSDCameras
    {
        get { return (IEnumerable<DetectedVideoVM>)GetValue(HDSDCamerasProperty); }
        set { SetValue(HDSDCamerasProperty, value); }
    }
    public TransitionerService Transitioner
    {
        get { return (TransitionerService)GetValue(TransitionerProperty); }
        set { SetValue(TransitionerProperty, value); }
    }
    public RayfinConnectionVM RayfinConnectionVM
    {
        get { return (RayfinConnectionVM)GetValue(RayfinConnectionVMProperty); }
        set { SetValue(RayfinConnectionVMProperty, value); }
    }
    public Thickness ButtonMargin
    {
        get { return (Thickness)GetValue(ButtonMarginProperty); }
        set { SetValue(ButtonMarginProperty, value); }
    }
    public IEnumerable<IRTSPCamera> RTSPCameras
    {
        get { return (IEnumerable<IRTSPCamera>)GetValue(RTSPCamerasProperty); }
        set { SetValue(RTSPCamerasProperty, value); }
    }
}
