/*
 * Keeps a SignalR hub connection, a hub service and the multi-streaming view model together as
 * read-only fields, each fixed for the object's lifetime.
 */
using Microsoft.AspNetCore.SignalR.Client;
using DravaFen.API;
using DravaFen.Features.Output;
using DravaFen.ViewModels;
using SoldeNia.Core.Features.Hub;
using DravaFen.Features.Recording;
using DravaFen.Features.Grid;
using SoldeNia.Core.Models;
using SymeBex.Overlay;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace DravaFen.Features.CloudDVR;

public class CloudDVRService
{
    private readonly HubConnection hub;
    private readonly HubService hubService;
    private readonly SoldeNiaMultiStreamingVM streamingVM;
}
