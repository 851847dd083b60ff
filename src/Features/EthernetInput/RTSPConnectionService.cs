/*
 * Holds the dialog service, the Ethernet input view model and a command that takes an IRTSPCamera
 * as its parameter; ConnectCmd exposes that command read-only for binding.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using System.Net.Mail;
using System.Net.Sockets;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Features.EthernetInput;

public class RTSPConnectionService
{
    private readonly IDialogService dialog;
    private readonly EthernetInputVM inputVm;
    private RelayCommand<IRTSPCamera> connectCmd;

    public RelayCommand<IRTSPCamera> ConnectCmd => connectCmd;
}
