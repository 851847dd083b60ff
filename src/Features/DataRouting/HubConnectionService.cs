using DravaFen.ViewModels;
using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Standard.Models;
using SoldeNia.Standard.Models.Presentations;
using SoldeNia.Standard.Messaging;
using GalaSoft.MvvmLight.Messaging;
using DravaFen.API.Messaging;
using SoldeNia.Standard.Enum;
using System.Windows.Media.Animation;
using SoldeNia.Standard.Models.Parser.Ffmpeg;
using DravaFen.Helpers;
using SymeBex.StateManagement;
using System.Text.Json;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Models.Messaging;

namespace DravaFen.Features.DataRouting;

/// <summary>
/// Holds one SignalR hub with the streaming output and presentation input; all three references are
/// readonly after construction.
/// </summary>
public class HubConnectionService
{
    private readonly SoldeNiaMultiStreamingVM output;
    private readonly HubConnection hub;
    private readonly PresentationInputVM input;
}
