/*
 * View model holding a laser on/off state, an inversion flag and three bindable commands for a
 * settings view. Every public member carries System.Text.Json's JsonIgnore, so serializing an
 * instance writes none of them.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using DravaFen.Features.RDI;
using SymeBex.Interfaces;
using System.Text.Json.Serialization;
using System.Windows;

namespace DravaFen.Features.Rayfin;

public class MultiSenseSettingsVM : ObservableObject
{
    private readonly IDispatcher dispatcher;
    private readonly RestHelper restHelper;
    private bool isInverted;
    private bool laserIsOn;
    private RelayCommand<string> mantaRayInvertCmd;
    private RelayCommand<bool> toggleLaserCmd;
    private RelayCommand zeroCmd;

    [JsonIgnore]
    public RelayCommand<string> MantaRayInvertCmd { get; }

    [JsonIgnore]
    public RelayCommand<bool> ToggleLaserCmd { get; }

    [JsonIgnore]
    public bool LaserIsOn => laserIsOn;

    [JsonIgnore]
    public bool IsInverted => isInverted;

    [JsonIgnore]
    public RelayCommand ZeroCmd { get; }
}
