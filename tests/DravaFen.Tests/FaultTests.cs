/*
 * Tests named for the behaviour they pin down: stills and RDI that fail or succeed, multi-camera
 * RDI, static camera network settings, saved settings, reconnection after a user's stop, and the
 * values that outputs and inputs receive. Each instance owns a Camera, whose Rest member the
 * services talk to and whose StandIn member the tests set up and read, plus a temporary directory;
 * Dispose releases both. Saver builds a picture saver whose path template places stills in that
 * directory.
 */
using System.Drawing;
using System.Net;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Edge;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Reconnection;
using DravaFen.Features.RTSPOutput;
using DravaFen.Features.Stills;
using DravaFen.Features.VideoOutput;
using DravaFen.MediaCaptureWizard;
using DravaFen.Services;
using DravaFen.ViewModels;
using MPLATFORMLib;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Standard.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using Xunit;

namespace DravaFen.Tests;

/// <summary>
/// Results that were wrong on good input.
/// </summary>
public class FaultTests : IDisposable
{
    private readonly Camera camera = new Camera();
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        camera.Dispose();
        // A still that a stopped RDI was already saving can still land while the folder goes.
        for (var i = 0; ; i++)
        {
            // Deletion is tried up to 21 times, 100 ms apart; the filter stops catching once i
            // reaches 20, so a folder that stays locked fails the test instead of looping forever.
            try
            {
                Directory.Delete(directory, true);
                return;
            }
            catch (IOException) when (i < 20)
            {
                Thread.Sleep(100);
            }
        }
    }

    private PictureSavingService Saver()
    {
        var clock = new LocalClock();
        // The path parser and the saver share one clock.
        return new PictureSavingService(new PathService(1, new PathParsingService(1, "still", () => "ch", clock)) { PathTemplate = Path.Combine(directory, "${HHmmssfff}") }, clock);
    }

    private class Input(string path) : IPreviewInput
    {
        public bool? IsStarted => true;

        public string GetPath() => path;
    }

    /// <summary>
    /// An input that drops, as a real one does, when it is stopped.
    /// </summary>
    private class StoppingInput : StreamInput, IDataStreamInput
    {
        /// <summary>
        /// Because the class lists IDataStreamInput again, calls through that interface map to this
        /// StopAsync rather than the base one if the interface declares it; stopping then raises a
        /// disconnect, as a dropped input would.
        /// </summary>
        public new Task StopAsync()
        {
            Disconnect();
            return Task.CompletedTask;
        }
    }

    [Fact]
    public async Task StillsThatNeverArriveAreFailures()
    {
        // Disposing camera.StandIn first means requests through camera.Rest get no still back,
        // which is the case under test.
        camera.StandIn.Dispose();
        var rdi = new RDIService(new RayfinStillService(camera.Rest), Saver());
        var failures = 0;
        var saved = 0;
        rdi.CaptureFailed += (s, e) => failures++;
        rdi.RDIPictureSaved += (s, e) => saved++;
        // RDI at one still a second must report exactly one failure through CaptureFailed and save
        // nothing.
        rdi.Start(1, false);
        await Wait.Until(() => failures == 1);
        Assert.Equal(0, saved);

        var onCamera = new PictureTakingVM(new RayfinInternalStillService(camera.Rest), Saver());
        var reported = 0;
        onCamera.PictureTaken += (s, e) => reported++;
        onCamera.InternalRayfinPictureSaved += (s, e) => reported++;
        // A still taken on the camera throws IOException instead, and neither completion event may
        // fire.
        await Assert.ThrowsAsync<IOException>(onCamera.TakePictureAsync);
        Assert.Equal(0, reported);
    }

    [Fact]
    public async Task StillCountAndMultiCameraRDIReachTheCameras()
    {
        camera.StandIn.Still = [0xFF, 0xD8, 0xFF, 0xD9];
        var taker = new RayfinStillService(camera.Rest);
        var stills = new PictureTakingVM(taker, Saver());
        var taken = 0;
        stills.PictureTaken += (s, e) => taken++;
        // The parameter asks for three stills in one command; the test waits for three
        // PictureTaken events.
        stills.TakePictureCmd.Execute(3);
        await Wait.Until(() => taken == 3);

        // A still that arrives while every camera runs RDI puts its camera back into RDI.
        var topside = new MediaCaptureService(null, null, null, stills, new RDIVM(new RDIService(taker, Saver()), camera.Rest));
        var vm = new MultiRayfinStillVM([topside], new ImmediateDispatcher());
        vm.StartRDICmd.Execute(null);
        // Stopping this camera's RDI while the multi-camera RDI still runs is the case in the
        // comment above: the next still must restart it. After the multi-camera stop, a still must
        // leave it stopped.
        topside.RDIVM.StopRDICmd.Execute(null);
        await stills.TakePictureAsync();
        await Wait.Until(() => topside.RDIVM.IsRDIing);
        vm.StopRDICmd.Execute(null);
        await stills.TakePictureAsync();
        Assert.False(topside.RDIVM.IsRDIing);
    }

    [Fact]
    public async Task StaticNetworkSendsItsChosenValues()
    {
        var network = new RayfinNetworkVM(camera.Rest) { SubnetMask = "255.255.255.0", Gateway = "192.0.2.1", DNS1 = "192.0.2.53", DNS2 = "192.0.2.54" };

        // The static address is set after the other values; the test then waits for IsStaticIP and
        // reads back each value the camera holds under its key.
        network.StaticIPAddress = "192.0.2.10";

        await Wait.Until(() => network.IsStaticIP);
        Assert.Equal(["255.255.255.0", "192.0.2.1", "192.0.2.53", "192.0.2.54"], new[] { "subnetMask", "gateway", "dns1", "dns2" }.Select(k => camera.StandIn.StaticNetwork[k]));
    }

    [Fact]
    public async Task RDIWaitsBetweenStillsAtItsHighestRate()
    {
        var rdi = new RDIService(new RayfinStillService(camera.Rest), Saver());
        var saved = 0;
        rdi.RDIPictureSaved += (s, e) => saved++;
        // Taken before Start so the measured span covers every wait between stills.
        var started = DateTime.Now;

        // At rate 10, nine waits come to about 900 ms; the 600 ms bound is below that, so it
        // tolerates timer jitter yet still fails if the waits were skipped.
        rdi.Start(10, false);
        await Wait.Until(() => saved >= 10);
        rdi.Stop();

        // Ten stills at ten a second span nine waits of about a tenth of a second.
        Assert.True(DateTime.Now - started > TimeSpan.FromMilliseconds(600));
    }

    [Fact]
    public void ChannelsSettingsOfOneTypeAreKeptApart()
    {
        var store = new FileCRUD(directory);
        var saved = new SettingsService();
        saved.Add(new ChannelNameVM { Id = 0, StartChannelOnStartup = true });
        saved.Add(new ChannelNameVM { Id = 1 });
        saved.Add(new VideoOutputVM(new SoldeNiaPreview()) { Id = 1, Output = "SDI 2" });
        saved.Add(new RayfinStorageService { Id = 0, UseLocalRayfin = true });
        // The two ChannelNameVMs differ only by Id, as the other two types carry their own Ids;
        // everything is saved to files in the test directory, and a fresh set of objects is loaded
        // back.
        new TimedSettingsService(store, saved).Save();

        var first = new ChannelNameVM { Id = 0 };
        var second = new ChannelNameVM { Id = 1 };
        var output = new VideoOutputVM(new SoldeNiaPreview()) { Id = 1 };
        var storage = new RayfinStorageService { Id = 0 };
        var loaded = new SettingsService();
        loaded.Add(first);
        loaded.Add(second);
        loaded.Add(output);
        loaded.Add(storage);
        new TimedSettingsService(store, loaded).Load();

        // Each loaded object must get only its own saved values: channel 0 starts on start-up and
        // channel 1 does not.
        Assert.Equal((true, false), (first.StartChannelOnStartup, second.StartChannelOnStartup));
        Assert.Equal("SDI 2", output.Output);
        Assert.True(storage.UseLocalRayfin);
    }

    [Fact]
    public void UsersStopHoldsUntilTheInputConnectsAgain()
    {
        var stream = new StoppingInput();
        var reconnection = new InputReconnectionService(new PresentationInputVM(stream, "presentation.invalid"));

        // A user's stop disconnects the StoppingInput, yet it must not start reconnecting.
        reconnection.Input.StopCmd.Execute(null);
        Assert.False(reconnection.IsReconnecting);

        stream.Connect();
        stream.Disconnect();
        // A connect followed by a drop does start reconnecting; the reconnection's StopCmd then
        // ends the test's loop.
        Assert.True(reconnection.IsReconnecting);
        reconnection.StopCmd.Execute(null);
    }

    [Fact]
    public async Task OutputsAndInputsUseTheChosenValues()
    {
        var writer = new MWriterClass();
        var rtsp = new RTSPOutputVM([new Input("cam1")], new VideoScalingService(), writer, IPAddress.Loopback) { Resolution = new Size(1280, 720), Framerate = 25, Encoder = "h264" };
        rtsp.StartCmd.Execute(null);
        // The single input goes through VideoScalingService, so the writer's path is the input's
        // path with size and rate appended, cam1#1280x720@25, as CreateScaledInput builds it.
        Assert.Equal(("cam1#1280x720@25", "h264"), (writer.Path, writer.Encoder));
        rtsp.StopCmd.Execute(null);

        var live = new MLiveClass();
        var ndi = new NDIInputVM(live, new SoldeNiaPreview()) { SelectedSource = "NDI 1" };
        ndi.StartCmd.Execute(null);
        // Starting is asynchronous, so the test waits for the live device to start before checking
        // that it got the chosen source.
        await Wait.Until(() => live.IsStarted);
        Assert.Equal("NDI 1", live.Device.Name);
    }
}
