/*
 * Builds the multi-streaming view model for cloud streaming and wires it into the program.
 * GetCloudStreamingVM takes the overlay settings service, makes an output selector and task bar
 * service, builds the view model, and gives it an input factory and a StreamsAvailable handler. It
 * then starts a client input/output service on a thread-pool task, and reloads the RTMP output
 * when one exists beside at least one streaming configuration. MultiVM_StreamsAvailable wraps each
 * new stream set's proxy and applies an audio gain.
 */
using SoldeNia.Core.Features;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Models;
using DravaFen.Features.Cloud;
using DravaFen.Features.Clients;
using DravaFen.Features.ClientIO;
using DravaFen.Features.Output;
using DravaFen.ViewModels;
using SymeBex.Factories;
using SymeBex.Settings.Interfaces;
using SymeBex.SoldeNiaLive.Abstractions;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Models.EventArgs;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DravaFen.Factories;

public static class CloudStreamingFactory
{
    public static SoldeNiaMultiStreamingVM GetCloudStreamingVM(IEnumerable<IPreviewInput> inputs, DravaFen.Features.Channels.ChannelNameVM channelNameVM)
    {
        var settingsService = OverlayVMFactory.GetSettingsService();

        var outputSelector = OutputSelectorFactory.GetOutputSelector(new SourceGroupManagementService(settingsService));
        var service = DataOutputServiceFactory.GetDataOutputService();
        var taskBarService = TaskBarFactory.GetTaskBarService();
        var multiVM = SoldeNiaMultiStreamingFactory.GetSoldeNiaMultiStreamingVM(settingsService, inputs, channelNameVM);
        // Of its arguments the factory uses only the default channel names and the server; each
        // call gets a new grabber and the channel services as they are at that moment, through
        // ToArray.
        multiVM.InputFactory = (defaultChannelNames, channel, server, inputs, streamers) =>
        {
            return InputFactory.GetInputs(defaultChannelNames, server, new SpringDynamicsGrabber(), multiVM.ChannelServices.ToArray(), taskBarService);
        };
        multiVM.StreamsAvailable += MultiVM_StreamsAvailable;
        try
        {
            // Snapshot taken before the background task starts, so that task projects a fixed
            // array of streamers.
            var streamers = multiVM.Streamers.ToArray();
            // Not awaited: the method goes on and returns the view model while the service may
            // still be under construction.
            _ = Task.Run(() =>
            {
                return new ClientIOService(
                        streamers.Select(s => s.MappedChannel),
                        outputSelector.OutputVMs.Select(s => s.OutputVM),
                        multiVM.Servers,
                        multiVM.StreamingVMs.ToArray(),
                        multiVM.TimecodeCameraService,
                        new WindowGrabber(1280, 720, false, new SpringDynamicsGrabber()),
                        new RayfinDetectionService(),
                        new InputConfigurationService(),
                        multiVM.Inputs.ToArray());
            });
            var outputVM = outputSelector.OutputVMs.FirstOrDefault(o => o is RTMPOutputVM);
            if (outputVM?.OutputVM is OutputVM vm && multiVM.StreamingVMs is { Count: >= 1 })
            {
                multiVM.RestoreChannels();
                outputVM.ExitAction(outputVM);
                outputVM.ExitAction(outputVM);
                outputVM.Load();
            }
        }
        catch (Exception ex)
        {
            // An exception from the restore and reload steps goes to Handle with this context
            // text, and the view model is still returned.
            ex.Handle("Accessing outputVM");
        }
        return multiVM;
    }

    private static void MultiVM_StreamsAvailable(object sender, VideoStreamEventArgs e)
    {
        if (sender is not SoldeNiaMultiStreamingVM multiVM || e is not { Streamers: { Length: > 0 } streamers, MLProxy: var proxy })
        {
            return;
        }

        _ = new AutoMLProxyService(proxy);
        if (e.HasExtra<int>("AudioGain") is { Flag: true, Data: var gain })
        {
            _ = Task.Run(async () =>
            {
                // The gain is applied 300 ms later, to the first streamer only, on a thread-pool
                // thread.
                await Task.Delay(300);
                streamers[0].AudioOutput = gain;
            });
        }
    }
}
