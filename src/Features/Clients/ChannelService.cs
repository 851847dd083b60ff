using GalaSoft.MvvmLight.Messaging;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Models;
using SymeBex;
using SoldeNia.Core.Features.Identity;
using DravaFen.Features.Data;
using DravaFen.Features.Channels;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using DravaFen.Features.Cloud;
using SymeBex.SoldeNiaLive.Services;
using DravaFen.ViewModels;
using DravaFen.Features.Rayfin;
using MPLATFORMLib;
using SymeBex.Services;
using SoldeNia.Core.Features;
using SoldeNia.Core.Features.MAPI;
using DravaFen.Features.Clients;
using System.Collections.Generic;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Windows.Controls;
using System.Reflection;
using System.CodeDom;
using SoldeNia.Core.Features.Client;

namespace DravaFen.Features.Clients;

public partial class ChannelService
{
    private readonly OnvifCameraService cameraFinder;
    private readonly CaptureSourceVM[] captureSources;
    private readonly ChannelNameVM[] channelNameVMs;
    private readonly PresentationInputVM[] cloudSources;
    private readonly IDispatcher dispatcher;
    private readonly SoldeNiaFileClass[] ethernetSources;
    private readonly LiveSourceVM[] livesources;
    private readonly NetworkStatsService[] networkStatsServices;
    private readonly int numberOfChannels;
    private readonly PresentationSourcesService presentationService;
    private readonly ProgressService progressService;
    private readonly RayfinService[] rayfinServices;
    private readonly IRTSPGrabber rtspGrabber;
    private readonly SoldeNiaMultiStreamingVM[] streamingVMs;
    private IEnumerable<Presentation> presentations;

    public event EventHandler Initialized;

    /// <summary>
    /// Time after the channels are initialised at which the channels start, in milliseconds.
    /// </summary>
    private const int StartupDelay = 3000;

    /// <summary>
    /// Runs StartChannelsOnStartup once, StartupDelay after the channels are initialised.
    /// </summary>
    private System.Threading.Timer startupTimer;

    /// <summary>
    /// Sets up the channels: their sources, names, live sources, streams and statistics, with the
    /// shared RTSP grabber for the channels after the first. Initialising starts at once.
    /// </summary>
    public ChannelService(int numberOfChannels, PresentationInputVM[] cloudSources, ChannelNameVM[] channelNameVMs, LiveSourceVM[] livesources, SoldeNiaMultiStreamingVM[] streamingVMs, NetworkStatsService[] networkStatsServices, IRTSPGrabber rtspGrabber, ProgressService progressService, IDispatcher dispatcher)
    {
        this.numberOfChannels = numberOfChannels;
        this.cloudSources = cloudSources;
        this.channelNameVMs = channelNameVMs;
        this.livesources = livesources;
        this.streamingVMs = streamingVMs;
        this.networkStatsServices = networkStatsServices;
        this.rtspGrabber = rtspGrabber;
        this.progressService = progressService;
        this.dispatcher = dispatcher;
        Initialized += (s, e) => startupTimer = new System.Threading.Timer(StartChannelsOnStartup, null, StartupDelay, Timeout.Infinite);
        _ = InitializeChannelsAsync();
    }

    /// <summary>
    /// The channels after the first stream from the grabber while it is connected.
    /// </summary>
    private void RtspGrabber_Connected(object sender, EventArgs e)
    {
        foreach (var liveSource in livesources.Skip(1))
        {
            _ = liveSource.StartStreamingAsync();
        }
    }

    private void RtspGrabber_Disconnected(object sender, EventArgs e)
    {
        foreach (var liveSource in livesources.Skip(1))
        {
            _ = liveSource.StopStreamingAsync();
        }
    }

    /// <summary>
    /// Counts each grabbed frame in the statistics of the channels that it feeds.
    /// </summary>
    private void RtspGrabber_RTSPFrameReceived(object sender, byte[] frame)
    {
        foreach (var stats in networkStatsServices.Skip(1))
        {
            stats.AddFrame(frame.Length);
        }
    }

    /// <summary>
    /// Shows the program busy while the grabber is.
    /// </summary>
    private void RtspGrabber_BusyStateChanged(object sender, bool isBusy)
    {
        progressService.IsBusy = isBusy;
    }

    /// <summary>
    /// Async void, so exceptions are not returned to a caller; each await must handle its own
    /// failures.
    /// </summary>
    [Obfuscation(Exclude = true)]
    private async void StartChannelsOnStartup(object state)
    {
        for (var i = 0; i < cloudSources.Length; i++)
        {
            var stopping = false;
            var starting = false;
            // Only channels marked StartChannelOnStartup are considered; index i must be valid in
            // both arrays.
            if (!channelNameVMs[i].StartChannelOnStartup)
            {
                continue;
            }

            var cloudSource = cloudSources[i];

            // Skips a slot with no source or with an empty IP address.
            if (cloudSources[i]?.IPAddress?.IsNotEmpty() != true)
            {
                continue;
            }

            // Each qualifying channel is watched in a loop of its own, which runs until dispatcher
            // shutdown starts while the next channels are taken up.
            _ = Task.Run(async () =>
            {
                while (!dispatcher.HasShutdownStarted)
                {
                    // The starting and stopping flags make each start or stop call run once per
                    // change of IsStarted, not on every poll.
                    if (cloudSource.IsStarted == true)
                    {
                        if (!starting)
                        {
                            stopping = false;
                            starting = true;
                            await cloudSource.StartStreaming();
                        }
                    }
                    else
                    {
                        if (!stopping)
                        {
                            starting = false;
                            stopping = true;
                            await cloudSource.StopStreaming();
                        }
                    }
                    // Polls every 1.5 seconds.
                    await Task.Delay(1500);
                }
            });
        }
    }

    /// <summary>
    /// Disposes every source, initializes each again, hooks the RTSP grabber, then raises
    /// Initialized.
    /// </summary>
    private async Task InitializeChannelsAsync()
    {
        foreach (PresentationInputVM cloudSource in cloudSources)
        {
            // A null source yields a completed task, so the await does not throw.
            await (cloudSource?.Dispose() ?? Task.CompletedTask);
        }
        // Throws if the array is empty or its first element is null.
        await cloudSources[0].LiveSourceVM.Dispose();
        // Every disposed source is initialized again.
        for (var i = 0; i < cloudSources.Length; i++)
        {
            await cloudSources[i].Initialize();
        }
        // Channel 0 is skipped; the later channels get the shared grabber and restart if they had
        // already started.
        for (var i = 0; i < numberOfChannels; i++)
        {
            if (i > 0)
            {
                livesources[i].SetRtspGrabber(rtspGrabber);
                if (streamingVMs[i].MappedChannel.HasStarted == true)
                {
                    // Fire-and-forget; failures from StartAsync are not observed.
                    _ = streamingVMs[i].MappedChannel.StartAsync(OpenTypes.Automatic);
                }
            }
        }
        // Handlers are attached after the channels start, so grabber events raised before this
        // point are missed.
        rtspGrabber.Connected += RtspGrabber_Connected;
        rtspGrabber.Disconnected += RtspGrabber_Disconnected;
        rtspGrabber.RTSPFrameReceived += RtspGrabber_RTSPFrameReceived;
        rtspGrabber.BusyStateChanged += RtspGrabber_BusyStateChanged;
        // Raised last, so subscribers see channels that have already been set up.
        Initialized?.Invoke(this, EventArgs.Empty);
    }
}
