/*
 * Code-behind for a connection control exposing two dependency properties, a RayfinConnectionVM
 * and an observable collection of RayfinCameraControlVM. It also implements INotifyPropertyChanged
 * for its plain HasRayfins flag.
 */
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Interaction logic for RayfinConnection.xaml
/// </summary>
public partial class RayfinConnection : UserControl, INotifyPropertyChanged
{
    public static readonly DependencyProperty RayfinConnectionVMProperty = DependencyProperty.Register(nameof(RayfinConnectionVM), typeof(RayfinConnectionVM), typeof(RayfinConnection));
    /// <summary>
    /// Registered without metadata, so the property system does not follow the collection's own
    /// change events; only assigning a different instance counts as a property change.
    /// </summary>
    public static readonly DependencyProperty RayfinsProperty = DependencyProperty.Register(nameof(Rayfins), typeof(ObservableCollection<RayfinCameraControlVM>), typeof(RayfinConnection));

    private bool hasRayfins;

    public RayfinConnectionVM RayfinConnectionVM { get => (RayfinConnectionVM)GetValue(RayfinConnectionVMProperty); set => SetValue(RayfinConnectionVMProperty, value); }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool HasRayfins => hasRayfins;
    public ObservableCollection<RayfinCameraControlVM> Rayfins { get => (ObservableCollection<RayfinCameraControlVM>)GetValue(RayfinsProperty); set => SetValue(RayfinsProperty, value); }
}
