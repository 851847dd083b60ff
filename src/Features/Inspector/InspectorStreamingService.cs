/*
 * Pairs each preview with its own SRT output in an array of named tuples, next to an array of
 * channel name view models.
 */
using Newtonsoft.Json;
using SoldeNia.Core;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Enum;
using DravaFen.Features.Channels;
using DravaFen.Features.Clients;
using DravaFen.Features.Output;
using DravaFen.ViewModels;
using SymeBex.DVR.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Text.Json;

namespace DravaFen.Features.Inspector
{
    public class InspectorStreamingService
    {
        private readonly ChannelNameVM[] channelNames;

        private readonly (PreviewVM Preview, InspectorSRTOutput Output)[] previews;
    }
}
