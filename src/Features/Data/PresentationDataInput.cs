using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Core.Desktop.Communicators;
using DravaFen.Features.Cloud;
using DravaFen.Services;
using SymeBex.Communicators.DataTypes;
using DravaFen.ViewModels;
using SymeBex.Communicators.Interfaces;
using SymeBex.Services;
using SymeBex.ViewModels;
using System.IO.Ports;
using System.Reflection;

namespace DravaFen.Features.Data;

/// <summary>
/// Receiver for presentation data that holds a SignalR hub connection and a stream key.
/// </summary>
[Obfuscation(Exclude = true)]
public class PresentationDataInput : ISenderReceiver<CommunicationData>
{
    private readonly HubConnection clientHub;
    private readonly DataIOCollectionVM dataIOCollection;
    private readonly PresentationInputVM input;
    /// <summary>
    /// The key of the stream that SendAsync sends to.
    /// </summary>
    private string streamKey;

    public event EventHandler<string> DataReceived;

    /// <summary>
    /// Sends the data to the presentation's stream through the hub.
    /// </summary>
    public Task SendAsync(CommunicationData data) => clientHub.InvokeAsync("SendData", streamKey, data);

}
