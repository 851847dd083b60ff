/*
 * Implements IConnectionService without a hub behind it: IsConnected reads a private flag, and the
 * change event is only declared.
 */
using GalaSoft.MvvmLight;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using System;

namespace DravaFen.Features.Hub;

public class MockClientHubConnectionService : ObservableObject, IConnectionService
{
    private bool isConnected;
    
    public event EventHandler<bool> IsConnectedChanged;
    public bool IsConnected => isConnected;
}
