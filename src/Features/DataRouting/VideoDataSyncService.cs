/*
 * Pairs an embedded-timecode video input with a string receiver and keeps a list of communication
 * data, exposing a Received event that carries CommunicationData.
 */
using SoldeNia.Core.Desktop.Communicators;
using DravaFen.Features.DataSync;
using SymeBex.Attributes;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DravaFen.Features.DataRouting;

public class VideoDataSyncService : IReceiver<CommunicationData>
{
    private readonly EmbeddedTimecodeInput input;
    private readonly IReceiver<string> signalRReceivingService;
    private List<CommunicationData> data;

    public event EventHandler<CommunicationData> Received;
}
