/*
 * Holds a SignalR hub connection, a presentation input and a stream key, alongside a data relay
 * service and a dispatcher, and exposes its relay senders as an observable collection for binding.
 */
using GalaSoft.MvvmLight;
using Microsoft.AspNetCore.SignalR.Client;
using DravaFen.ViewModels;
using SymeBex.Services;
using SymeBex.ViewModels;
using System.Net.NetworkInformation;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Net.Sockets;
using DravaFen.Services;
using SymeBex.Interfaces;

namespace DravaFen.Features.Data;

public class SignalRDataReceivingService : ObservableObject
{
    private readonly HubConnection clientHub;
    private readonly DataRelayService dataOutputService;
    private readonly IDispatcher dispatcher;
    private readonly PresentationInputVM input;
    private string streamKey;

    public ObservableCollection<RelaySender> Senders { get; }
}
