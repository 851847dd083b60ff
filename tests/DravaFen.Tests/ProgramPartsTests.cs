/*
 * Checks the program-wide services that the locator builds around its channels: synchronised
 * recording with a data log, frame grabs over all channels, data and timecode overlays, camera
 * discovery, stream sync and smaller services that follow their sources. Channels come from
 * StartLocatorTests.Channel on the locator. The helpers reach private fields by reflection so that
 * tests can drive or inspect parts that have no public handle. Data enters a channel as a QR code
 * frame fed to its stream input, and is read back out of overlays by decoding their QR images.
 */
using System.Reflection;
using DravaFen.Features.DataSync;
using DravaFen.Features.Recording;
using DravaFen.Features.STR;
using GalaSoft.MvvmLight.Ioc;
using MPLATFORMLib;
using QRCodeDecoderLibrary;
using QRCoder;
using SymeBex.Droid;
using SymeBex.Enums;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using Xunit;

namespace DravaFen.Tests;

/// <summary>
/// The program-wide parts as the start makes them, over channels made by its channel method.
/// </summary>
public class ProgramPartsTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own temporary folder,
    /// deleted with its contents in Dispose.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;
    private readonly ViewModelLocator locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());

    public void Dispose() => Directory.Delete(directory, true);

    /// <summary>
    /// Reads a non-public instance field by name through reflection. A private field declared on a
    /// base class is not found, and a missing name ends in a NullReferenceException from calling
    /// GetValue on null; a wrong T throws on the cast.
    /// </summary>
    internal static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>
    /// The channel's video carries the data as a QR code, which its data input reads.
    /// </summary>
    private static void Receive(EmbeddedDataInput input, string data) =>
        Field<SoldeNiaStreamInput>(input, "input").ReceiveFrame(new BitmapByteQRCode(new QRCodeGenerator().CreateQrCode(data, QRCodeGenerator.ECCLevel.M)).GetGraphic(8));

    [Fact]
    public async Task GridRecordsTheChannelsInStepAndLogsTheirDataBesideTheRecording()
    {
        var channel = StartLocatorTests.Channel(locator, 0, null);
        var recorder = Field<SoldeNiaRecorder>(channel.RecordingSelectionService, "topsideRecorder");
        // Points the topside recorder at the test folder, so the recording and its log can be
        // found and are deleted afterwards.
        recorder.Directory = new DirectoryInfo(directory);
        var durations = new List<TimeSpan>();
        locator.syncRecordingService.RecordingDurationChanged += (s, e) => durations.Add(e);

        recorder.Start();
        Assert.Equal(RecordingStates.Active, locator.syncRecordingService.RecordingState);
        Assert.True(locator.GridService.GlobalStateListener.IsAnyTopsideRecordingStarted);
        // Logging and the first duration report both arrive after the start, so the data is sent
        // only once both are there.
        await Wait.Until(() => Field<Features.Data.DataLoggingService>(locator, "dataLoggingService").IsLogging && durations.Count > 0);
        Receive(locator.dataInputs.Single(), "depth=12");
        // The log sits beside the recording with a .log extension, and the second tab-separated
        // field of its text holds the data received.
        Assert.Equal("depth=12", File.ReadAllText(Path.ChangeExtension(Field<SymeBex.DVR.Features.Encoding.SoldeNiaWriter>(recorder, "writer").Path, ".log")).Split('\t')[1].Trim());
        Assert.Equal(TimeSpan.FromSeconds(1), durations[0]);
        // The recording is named from the channel's template, which holds its channel.
        Assert.Matches(@"\d{8}_\d{6}_0$", Field<SymeBex.DVR.Features.Encoding.SoldeNiaWriter>(recorder, "writer").Path);
    }

    [Fact]
    public async Task InspectionGrabsAFrameOfEveryChannel()
    {
        using var camera = new Camera();
        using var away = new Camera();
        // Disposing this camera's StandIn leaves channel 0 without an answering camera.
        away.StandIn.Dispose();
        camera.StandIn.Still = [0xFF, 0xD8, 0xFF, 0xD9];
        // Channels 2 and 3 save into folders that the stills tests, running beside this one, do
        // not clear.
        StartLocatorTests.Channel(locator, 0, away);
        StartLocatorTests.Channel(locator, 2, camera);
        StartLocatorTests.Channel(locator, 3, camera);
        var grabbed = new List<string>();
        locator.multiFramegrabService.FramegrabTaken += (s, e) => grabbed.Add(e);

        // A camera that does not answer is passed over, and the others are grabbed.
        locator.multiFramegrabService.TakeFrameGrabCmd.Execute(null);
        // Channels 2 and 3 share the answering camera, so two grabs are expected; their files are
        // deleted afterwards.
        await Wait.Until(() => grabbed.Count == 2);
        grabbed.ForEach(File.Delete);
    }

    [Fact]
    public async Task ChannelsDrawTheRelayedDataAndTimeAndLogAndKeepTheirTimes()
    {
        StartLocatorTests.Channel(locator, 0, null);
        var dataMixer = locator.dataMixers.Single();
        var timecodeMixer = locator.timecodeMixers.Single();
        // The mixer carries the timecode overlay first and the data overlay after it.
        Assert.Equal([timecodeMixer.Overlay, dataMixer.Overlay], ((MMixerClass)dataMixer.Mixer).Plugins);
        dataMixer.SetFrequency(20);
        timecodeMixer.SetFrequency(20);
        Field<SymeBex.Services.DataRelayService>(locator, "dataOutput").Relay("heading=270");
        // Each poll processes a frame by hand, so the overlay image is redrawn before it is
        // decoded.
        await Wait.Until(() =>
        {
            ((MMixerClass)dataMixer.Mixer).ProcessFrame();
            var image = dataMixer.Overlay.GetImage(nameof(DataMixer));
            return image != null && new QRDecoder().ImageDecoder(image) == "heading=270";
        });
        // The timecode overlay counts as right once its QR text parses to a time within the last
        // minute.
        await Wait.Until(() => timecodeMixer.Overlay.GetImage(nameof(TimecodeMixer)) is { } image && DateTime.TryParse(new QRDecoder().ImageDecoder(image), out var time) && time > DateTime.Now.AddMinutes(-1));

        // With the data input chosen as time source, data that parses as a date sets LatestData,
        // and the logging service reports it once.
        locator.dataTimeSource.Select(locator.dataTimeSource.Inputs.Single());
        var received = 0;
        Field<Features.Data.DataLoggingService>(locator, "dataLoggingService").DataReceived += (s, e) => received++;
        Receive(locator.dataInputs.Single(), "2026-05-01T10:00:00");
        Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), locator.DataTimeSourceVM.LatestData);
        Assert.Equal(1, received);
    }

    [Fact]
    public async Task CamerasAreDiscoveredAndFoundByTheChannelsEthernetInput()
    {
        var reachable = new CameraInfo { Name = "cam-1", IPAddress = "127.0.0.1" };
        locator.zeroConfDetector.Announce(reachable);
        // A camera announced without an IP address is left out of the detected list.
        locator.zeroConfDetector.Announce(new CameraInfo { Name = "cam-2" });
        await Wait.Until(() => locator.rayfinZeroConfDetectionService.Cameras.SequenceEqual([reachable]));

        var cameras = (FilteredOnvifCameraService)locator.OnvifCameraService;
        var seaVision = new FilteredOnvifCameraService.OnvifCamera("SeaVision 1");
        cameras.Announce(seaVision);
        // Of the two announced cameras, only the first is kept once the channel's Ethernet input
        // connects.
        cameras.Announce(new FilteredOnvifCameraService.OnvifCamera("Other"));
        ((STRSeaViewInputVM)StartLocatorTests.Channel(locator, 0, null).EthernetInputVM).ConnectCmd.Execute(null);
        Assert.Equal([seaVision], cameras.AvailableCameras);
    }

    [Fact]
    public void StreamSyncStartsTheChannelsPreviewsAndStreams()
    {
        var channel = StartLocatorTests.Channel(locator, 0, null);

        locator.streamSyncVM.StartCmd.Execute(null);

        // One start command on stream sync both starts streaming and starts the channel's preview.
        Assert.True(((SoldeNiaWebRTCOutput)channel.SoldeNiaStreamingVM.Streamers.Single()).IsStreaming);
        Assert.True(Field<SoldeNiaPreview>(channel.SoldeNiaOutputVM, "preview").IsStarted);
    }

    [Fact]
    public void ChannelsPathTemplatesAndTheSmallerPartsFollowTheirSources()
    {
        StartLocatorTests.Channel(locator, 0, null);
        var paths = Field<System.Collections.Concurrent.ConcurrentBag<Services.SCIPathSourceService>>(locator, "pathSourceServices").Single();
        // A template set on the locator's path source reaches the channel's path source view
        // model.
        paths.FilenameTemplate = "${HH}";
        Assert.Equal("${HH}", locator.PriorityVideoService.Videos.Single().MediaCaptureService.PathSourceVM.FilenameTemplate);

        locator.dataMatchVM.Matcher.Expression = @"depth=\d+";
        locator.dataMatchVM.Matcher.MatchType = SymeBex.Communicators.MatchTypes.Regex;
        // In Regex mode the latest match is the matched substring, not the whole input.
        locator.dataMatchVM.Matcher.Match("heading=270,depth=12");
        Assert.Equal("depth=12", locator.dataMatchVM.LatestMatch);

        var reader = locator.timecodeReaders.Single();
        var time = new DateTime(2026, 5, 1, 10, 0, 0);
        Field<MLiveClass>(reader, "mLiveClass").ReceiveTimecode(time);
        // The reader's Now returns the last timecode its live source received.
        Assert.Equal(time, reader.Now());
    }
}
