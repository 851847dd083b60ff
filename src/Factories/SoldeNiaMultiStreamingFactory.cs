using DravaFen.Features.Channels;
using DravaFen.ViewModels;
using SymeBex.Settings.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Factories;

public static class SoldeNiaMultiStreamingFactory
{
    /// <summary>
    /// Builds a channel's multi-streaming view model, streaming its inputs through a WebRTC output.
    /// </summary>
    public static SoldeNiaMultiStreamingVM GetSoldeNiaMultiStreamingVM(ISettingsService settingsService, IEnumerable<IPreviewInput> inputs, ChannelNameVM channelNameVM)
    {
        return new SoldeNiaMultiStreamingVM([new SoldeNiaWebRTCOutput(inputs, new VideoScalingService())], channelNameVM);
    }
}
