/*
 * Tests of the settings window, the layout choice, channel start-up, RDI capture at a rate and on
 * the camera, and the composite time source. Clock lets a test set the time each source reports
 * between calls, and ClosingDispatcher lets the channel test mark shutdown when it ends.
 */
using DravaFen.Features.Channels;
using DravaFen.Features.Clients;
using DravaFen.Features.Nexus;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.SettingsWindow;
using DravaFen.Features.Stills;
using DravaFen.Services;
using DravaFen.ViewModels;
using SoldeNia.Core.Interfaces;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using Xunit;

namespace DravaFen.Tests;

public class FeatureTests
{
    private class Clock(DateTime now) : ITimeSourceService
    {
        public DateTime Time { get; set; } = now;

        public DateTime Now() => Time;
    }

    /// <summary>
    /// Runs dispatched work at once until the test says the program is shutting down.
    /// </summary>
    private class ClosingDispatcher : ImmediateDispatcher, IDispatcher
    {
        public bool IsClosing { get; set; }

        /// <summary>
        /// Implemented explicitly, so only callers holding the object as IDispatcher see it, and it
        /// follows whatever IsClosing is set to.
        /// </summary>
        bool IDispatcher.HasShutdownStarted => IsClosing;
    }

    [Fact]
    public void SettingsWindowShowsAndHides()
    {
        var service = new SettingsWindowService();

        // The command's parameter is the visibility to set.
        service.ShowSettingsCmd.Execute(true);
        Assert.True(service.IsVisible);
        service.ShowSettingsCmd.Execute(false);
        Assert.False(service.IsVisible);
    }

    [Fact]
    public void LayoutIsChosenBetweenGridAndPriority()
    {
        var settings = new ViewModelLocator(new GalaSoft.MvvmLight.Ioc.SimpleIoc(), new ImmediateDispatcher()).GlobalSettingsVM;

        settings.ToGridModeCmd.Execute(null);
        Assert.True(settings.IsGridLayout);
        settings.ToPriorityModeCmd.Execute(null);
        Assert.False(settings.IsGridLayout);
    }

    [Fact]
    public async Task ChannelsInitialiseUseTheGrabberAndStartOnStartup()
    {
        var stream = new StreamInput();
        var second = new StreamInput();
        var cloudSources = new[] { new PresentationInputVM(stream, "presentation.invalid"), new PresentationInputVM(second, "presentation.invalid") };
        var liveSources = new[] { new LiveSourceVM(), new LiveSourceVM() };
        var output = new SoldeNiaWebRTCOutput([], new VideoScalingService()) { IsStreaming = true };
        var stats = new[] { new NetworkStatsService(), new NetworkStatsService() };
        var grabber = new SoldeNiaRTSPGrabber();
        var progress = new ProgressService();
        var dispatcher = new ClosingDispatcher();
        var names = new[] { new ChannelNameVM { StartChannelOnStartup = true }, new ChannelNameVM { StartChannelOnStartup = true } };
        // Two channels, both set to start on start-up; channel 0 has no multi-streaming view model
        // while channel 1 has one whose output already streams.
        var channels = new ChannelService(2, cloudSources, names, liveSources, [null, new SoldeNiaMultiStreamingVM([output])], stats, grabber, progress, dispatcher);

        // Initialisation is asynchronous, so the test waits until channel 1's live source has been
        // given the grabber.
        await Wait.Until(() => liveSources[1].RtspGrabber == grabber);
        Assert.True(cloudSources[0].LiveSourceVM.IsDisposed);
        // Every disposed source is started again, not only the first.
        Assert.Equal((1, 1), (stream.Starts, second.Starts));
        grabber.Connect();
        // A 3-byte frame counts as one frame and 3 bytes in channel 1's stats, turns its live
        // source to streaming and leaves progress not busy; the disconnect after it stops
        // streaming.
        grabber.ReceiveFrame([1, 2, 3]);
        Assert.True(liveSources[1].IsStreaming);
        Assert.Equal((1, 3L), (stats[1].Frames, stats[1].Bytes));
        Assert.False(progress.IsBusy);
        grabber.Disconnect();
        Assert.False(liveSources[1].IsStreaming);

        // Connecting and dropping channel 0's presentation stream drives its live source's
        // streaming state, each change awaited because it arrives asynchronously.
        stream.Connect();
        await Wait.Until(() => cloudSources[0].LiveSourceVM.IsStreaming);
        stream.Disconnect();
        await Wait.Until(() => !cloudSources[0].LiveSourceVM.IsStreaming);
        // The next channel that starts on start-up is watched as well.
        second.Connect();
        await Wait.Until(() => cloudSources[1].LiveSourceVM.IsStreaming);
        // From here HasShutdownStarted is true for anything the channels dispatch after the test
        // ends.
        dispatcher.IsClosing = true;
    }

    [Fact]
    public async Task RdiCapturesAtItsRateUntilStopped()
    {
        using var camera = new Camera();
        camera.StandIn.Still = [0xFF, 0xD8, 0xFF, 0xD9];
        var directory = Directory.CreateTempSubdirectory().FullName;
        var clock = new LocalClock();
        var path = new PathService(1, new PathParsingService(1, "still", () => "channel", clock)) { PathTemplate = Path.Combine(directory, "${HHmmssfff}") };
        var service = new RDIService(new RayfinStillService(camera.Rest), new PictureSavingService(path, clock));
        var rdi = new RDIVM(service, camera.Rest);

        // Turning RDI on starts the service; the wait needs a measured rate above zero and exactly
        // one saved file.
        await rdi.ToggleInRDIAsync(true);
        Assert.True(service.IsStarted);
        await Wait.Until(() => rdi.ActualRDIRate > 0 && Directory.GetFiles(directory).Length == 1);
        rdi.StopRDICmd.Execute(null);
        Assert.False(rdi.IsRDIing);

        await rdi.ToggleInternalRDIAsync(true);
        // The camera is asked for the rate that the RDI runs at, the lowest while none was set.
        Assert.Equal("0.5", camera.StandIn.InternalRDIRate);
        rdi.StopInternalRDICmd.Execute(null);
        // Clearing the camera's rate and leaving internal RDI happen asynchronously, hence the
        // wait.
        await Wait.Until(() => camera.StandIn.InternalRDIRate == null && !rdi.IsInternalRDIing);
        Directory.Delete(directory, true);
    }

    [Fact]
    public void NexusTimeIsTheLatestSourcesAndNeverGoesBack()
    {
        var start = new DateTime(2026, 1, 1, 12, 0, 0);
        var first = new Clock(start);
        var second = new Clock(start.AddSeconds(5));
        var nexus = new CompositeNexusTimeSource([first, second]);

        // Sources at start and start plus 5 s: the later one wins. Moving that source back to
        // start leaves the result at plus 5 s, as the time never goes back; moving the first to
        // plus 9 s makes it the latest, and the result follows.
        Assert.Equal(start.AddSeconds(5), nexus.Now());
        second.Time = start;
        Assert.Equal(start.AddSeconds(5), nexus.Now());
        first.Time = start.AddSeconds(9);
        Assert.Equal(start.AddSeconds(9), nexus.Now());
    }
}
