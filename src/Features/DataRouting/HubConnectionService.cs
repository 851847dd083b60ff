using DravaFen.ViewModels;
using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Standard.Models;
using GalaSoft.MvvmLight.Messaging;
using SoldeNia.Standard.Enum;
using System.Windows.Media.Animation;
using System.Text.Json;
using SoldeNia.Standard.Attributes;

namespace DravaFen.Features.DataRouting;

/// <summary>
/// Holds one SignalR hub with the streaming output and presentation input.
/// </summary>
public class HubConnectionService
{
    private readonly SoldeNiaMultiStreamingVM output;
    private readonly HubConnection hub;
    private readonly PresentationInputVM input;
}
