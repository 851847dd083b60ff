using DravaFen.ViewModels;
using SymeBex.Settings.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Factories;

public static class SoldeNiaMultiStreamingFactory
{
    /// <summary>
    /// Builds the multi-streaming view model, streaming through a WebRTC output.
    /// </summary>
    public static SoldeNiaMultiStreamingVM GetSoldeNiaMultiStreamingVM(ISettingsService settingsService)
    {
        return new SoldeNiaMultiStreamingVM([new SoldeNiaWebRTCOutput([], new VideoScalingService())]);
    }
}
