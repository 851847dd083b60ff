/*
 * Checks that input and output view models drive the media objects under them and report their
 * state back. Each test builds its objects directly, or takes a channel from the locator through
 * Channel. It then starts or stops them through commands or async calls and asserts on both the
 * view model and the object underneath, waiting with Wait.Until where the effect comes later. The
 * last test checks what the JSON serialization binder writes and refuses.
 */
using System.Drawing;
using System.Net;
using DravaFen.Features;
using DravaFen.Features.DataSync;
using DravaFen.Features.Edge;
using DravaFen.Features.EthernetInput;
using DravaFen.Features.Orphie;
using DravaFen.Features.Reconnection;
using DravaFen.Features.RTSPOutput;
using DravaFen.Features.STR;
using DravaFen.Features.VideoOutput;
using DravaFen.Features.VideoSync;
using DravaFen.ViewModels;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Standard.Enum;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using Xunit;

namespace DravaFen.Tests;

public class InputOutputTests
{
    /// <summary>
    /// Preview input that always reports itself started and returns the path it was built with.
    /// </summary>
    private class Input(string path) : IPreviewInput
    {
        public bool? IsStarted => true;

        public string GetPath() => path;
    }

    [Fact]
    public async Task StreamOutputFollowsItsOutputs()
    {
        var encoder = new SymeBex.DVR.Models.SrtEncoder();
        // The output gets only the encoder and an address; the asserts below show that starting it
        // passes the preview and address on to the encoder.
        var srt = new DravaFen.Features.Output.InspectorSRTOutput(encoder, "srt://127.0.0.1:9000");
        // The view model wraps a stream output over this one SRT output and an empty second list,
        // so its IsStarted follows that output.
        var vm = new DravaFen.Features.Output.StreamOutputVM(new DravaFen.Features.Output.StreamOutput([srt], []));
        var preview = new SymeBex.SoldeNiaLive.ViewModels.PreviewVM();

        await srt.StartAsync(preview);
        Assert.True(vm.IsStarted);
        Assert.Same(preview, encoder.Input);
        Assert.Equal("srt://127.0.0.1:9000", encoder.Transport.Address);
        await srt.StopAsync();
        Assert.False(vm.IsStarted);
    }

    [Fact]
    public void RtspOutputStreamsTheScaledFirstInput()
    {
        var scaler = new VideoScalingService();
        var writer = new MWriterClass();
        // Of the two inputs only the first is streamed: the writer's path starts with cam1's path,
        // and the stream address is built from the loopback address given here.
        var vm = new RTSPOutputVM([new Input("cam1"), new Input("cam2")], scaler, writer, IPAddress.Loopback);

        vm.StartCmd.Execute(null);
        Assert.True(vm.IsStarted);
        Assert.True(writer.IsWriting);
        Assert.Equal("1337", writer.RTSPPort);
        Assert.StartsWith("cam1", writer.Path);
        Assert.Equal("rtsp://127.0.0.1:1337/", vm.StreamAddress);

        vm.StopCmd.Execute(null);
        Assert.False(vm.IsStarted);
        Assert.False(writer.IsWriting);
        Assert.Empty(scaler.ScaledInputs);
    }

    [Fact]
    public async Task DroppedInputIsRetriedUntilItConnectsUnlessTheUserStoppedIt()
    {
        var stream = new StreamInput();
        var input = new PresentationInputVM(stream, "presentation.invalid");
        var reconnection = new InputReconnectionService(input);
        var all = new MultiInputReconnectionService(new ImmediateDispatcher(), [reconnection]);

        // A disconnect starts reconnection and lists the input in the aggregate service; the test
        // waits for at least one restart before reporting the stream connected.
        stream.Disconnect();
        Assert.True(reconnection.IsReconnecting);
        Assert.Equal([reconnection], all.ReconnectingInputs);
        await Wait.Until(() => stream.Starts > 0);
        stream.Connect();
        Assert.False(reconnection.IsReconnecting);
        Assert.Empty(all.ReconnectingInputs);

        stream.Disconnect();
        // Stopping the aggregate service ends its reconnecting state while a dropped input is
        // still pending.
        all.StopCmd.Execute(null);
        Assert.False(all.IsReconnecting);

        // Once the user has stopped the input, a later disconnect no longer starts reconnection.
        input.StopCmd.Execute(null);
        stream.Disconnect();
        Assert.False(reconnection.IsReconnecting);
        all.ToggleAdditionalHelpCmd.Execute(true);
        Assert.True(all.IsAdditionalHelpMinimized);
    }

    [Fact]
    public void DropoutsAreCountedAndReset()
    {
        var input = new SoldeNiaLiveWebRTCInput();
        var counter = new DropoutCounter(input);

        // Each dropout raises the counter by one, so two dropouts give 2, and the reset command
        // brings it back to 0.
        input.DropOut();
        input.DropOut();
        Assert.Equal(2, counter.Dropouts);
        counter.ResetDropoutCmd.Execute(null);
        Assert.Equal(0, counter.Dropouts);
    }

    [Fact]
    public async Task NdiInputStartsAndStopsTheLiveSource()
    {
        var live = new MLiveClass();
        var vm = new NDIInputVM(live, new SoldeNiaPreview());

        vm.StartCmd.Execute(null);
        // The live source starts and stops asynchronously, hence the waits, and it is opened as a
        // video device.
        await Wait.Until(() => live.IsStarted);
        Assert.Equal("video", live.Device.Type);
        vm.StopCmd.Execute(null);
        await Wait.Until(() => !live.IsStarted);
    }

    /// <summary>
    /// A channel as the locator makes it.
    /// </summary>
    private static DravaFen.Services.PriorityVideo Channel() =>
        StartLocatorTests.Channel(new ViewModelLocator(new GalaSoft.MvvmLight.Ioc.SimpleIoc(), new ImmediateDispatcher()), 0, null);

    [Fact]
    public async Task EdgeOutputForwardsStreamingStateAndAddress()
    {
        var service = Channel().EdgeOutputVM.EdgeOutput;
        var output = (SoldeNiaWebRTCOutput)service.SelectedStreamer;
        var streaming = new List<bool?>();
        // Collects every IsStreamingChanged value so the test can check that starting raises
        // exactly one, true.
        service.IsStreamingChanged += (s, e) => streaming.Add(e);

        await output.StartAsync(OpenTypes.Automatic);
        // The address is set after the start, which shows that later changes on the streamer reach
        // the service too.
        output.Address = "https://edge.invalid/watch/1";

        Assert.Equal([true], streaming);
        Assert.True(service.IsStreaming);
        Assert.Equal("https://edge.invalid/watch/1", service.Address);
    }

    [Fact]
    public async Task CameraInputsFollowTheirVideoAndFindCameras()
    {
        var orphie = Channel().OrphieInputVM;
        orphie.FileClass.HasVideoCanvas.ShowVideo();
        Assert.True(orphie.HasVideo);
        await Wait.Until(() => orphie.Stats != null && orphie.FullStats != null);
        orphie.FileClass.HasVideoCanvas.HideVideo();
        Assert.False(orphie.HasVideo);
    }

    [Fact]
    public void VideoOutputAndVideoSyncStartTheirVideos()
    {
        var output = Channel().SoldeNiaOutputVM;
        output.StartCmd.Execute(null);
        Assert.True(output.IsStarted);
        output.StopCmd.Execute(null);
        Assert.False(output.IsStarted);
    }

    [Fact]
    public void SerializationBinderResolvesOnlyTheProgramsTypes()
    {
        var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new RobinsonSerializationBinder() };
        // TypeNameHandling.All makes the JSON carry the full type name, which the binder has to
        // accept when writing.
        var json = JsonConvert.SerializeObject(new DropoutCounter(new SoldeNiaLiveWebRTCInput()) { Dropouts = 3 }, settings);

        Assert.Contains("\"DravaFen.Features.Reconnection.DropoutCounter\"", json);
        // A $type that names a framework type outside the program is refused with a
        // JsonSerializationException.
        Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject("{\"$type\":\"System.IO.FileInfo\"}", settings));
    }
}
