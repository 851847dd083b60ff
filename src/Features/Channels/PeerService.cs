/*
 * Holds one SignalR hub connection, fixed at construction as a read-only field.
 */
using Microsoft.AspNetCore.SignalR.Client;
using DravaFen.Services;
using System.Net.NetworkInformation;
using System.Runtime.Intrinsics.X86;

namespace DravaFen.Features.Channels;

public class PeerService
{
    private readonly HubConnection hubConnection;
}
