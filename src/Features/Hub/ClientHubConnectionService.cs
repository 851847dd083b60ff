/*
 * Wraps a SignalR HubConnection behind IConnectionService, exposing a connected flag and an
 * IsConnectedChanged event. The connection is passed in ready-made and kept for the object's
 * lifetime.
 */
using System;
using GalaSoft.MvvmLight;
using Microsoft.AspNetCore.SignalR.Client;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Features.Hub;

public class ClientHubConnectionService : ObservableObject, IConnectionService
{
    private readonly HubConnection connection;
    private bool isConnected;

    /// <summary>
    /// Holds the connection to the hub.
    /// </summary>
    public ClientHubConnectionService(HubConnection connection)
    {
        this.connection = connection;
    }

    public event EventHandler<bool> IsConnectedChanged;
    public bool IsConnected => isConnected;
}
