using DravaFen.Features.Clients;
using DravaFen.Features.DataSync;
using SoldeNia.Core.Models;
using SymeBex.SoldeNiaLive.Abstractions;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Factories;

public static class InputFactory
{
    /// <summary>
    /// Makes one input a channel, named after it, that receives the channel's stream from the
    /// server.
    /// </summary>
    public static IEnumerable<IPreviewInput> GetInputs(IEnumerable<string> defaultChannelNames, ServerId server, SpringDynamicsGrabber grabber, ChannelService[] channelServices, TaskBarService taskBarService)
    {
        return defaultChannelNames.Select(name =>
        {
            var input = new EmbeddedDataInput(new SoldeNiaStreamInput());
            input.SetName(name);
            return input;
        }).ToList();
    }
}
