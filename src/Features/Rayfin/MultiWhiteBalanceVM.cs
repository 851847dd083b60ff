/*
 * Bindable holder for seven parameterless MVVM Light WPF commands, paired down/up for R, G and B
 * plus one toggle, kept beside a sequence of RayfinService instances; the class raises no change
 * notifications.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;

namespace DravaFen.Features.Rayfin;

public class MultiWhiteBalanceVM
{
    private readonly IEnumerable<RayfinService> rayfins;
    private RelayCommand bDownCmd;
    private RelayCommand bUpCmd;
    private RelayCommand gDownCmd;
    private RelayCommand gUpCmd;
    private bool isActive;
    private RelayCommand rDownCmd;
    private RelayCommand rUpCmd;
    private RelayCommand toggleWhiteBalanceCmd;

    public RelayCommand GUpCmd { get; }

    public RelayCommand RUpCmd { get; }

    public RelayCommand BDownCmd { get; }

    public RelayCommand BUpCmd { get; }

    public RelayCommand GDownCmd { get; }

    public RelayCommand ToggleWhiteBalanceCmd { get; }

    public RelayCommand RDownCmd { get; }
}
