using DravaFen.API.Interfaces;
using DravaFen.Features.Data;
using DravaFen.Features.DataSync;
using DravaFen.Features.Grid;
using DravaFen.Features.RDI;
using DravaFen.Features.Recording;
using DravaFen.Services;
using MPLATFORMLib;
using QRCodeDecoderLibrary;
using QRCoder;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Enums;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using Xunit;

namespace DravaFen.Tests;

public class DataTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(directory, true);

    /// <summary>
    /// A data link that receives what its owner says.
    /// </summary>
    private class Link : ISenderReceiver<CommunicationData>
    {
        public event EventHandler<string> DataReceived;

        public void Receive(string data) => DataReceived?.Invoke(this, data);

        public Task SendAsync(CommunicationData data) => Task.CompletedTask;
    }

    private class Input : IPreviewInput
    {
        public bool? IsStarted => true;

        public string GetPath() => "cam1";
    }

    private static byte[] QrCode(string text) => new BitmapByteQRCode(new QRCodeGenerator().CreateQrCode(text, QRCodeGenerator.ECCLevel.M)).GetGraphic(8);

    /// <summary>
    /// Hands the mixer frames until the overlay shows a QR code, and reads it.
    /// </summary>
    private static async Task<string> ReadOverlay(MMixerClass mixer, MLCHARGENLib.CoMLCharGenClass overlay, string id)
    {
        string text = null;
        await Wait.Until(() =>
        {
            mixer.ProcessFrame();
            var image = overlay.GetImage(id);
            return (text = image == null ? null : new QRDecoder().ImageDecoder(image)) != null;
        });
        return text;
    }

    [Fact]
    public void DataIsLoggedWithTheTimeUntilLoggingStops()
    {
        var link = new Link();
        var service = new DataLoggingService(new LocalClock(), [link]);
        var vm = new DataLoggingVM(service);
        var file = Path.Combine(directory, "data.log");
        var received = 0;
        service.DataReceived += (s, e) => received++;

        service.StartLogging(file);
        link.Receive("depth=12.5");
        Assert.Equal(file, vm.LatestLogFile.FullName);
        var line = File.ReadAllLines(file).Single().Split('\t');
        Assert.Equal("depth=12.5", line[1]);
        Assert.InRange(DateTime.Parse(line[0]), DateTime.Now.AddMinutes(-1), DateTime.Now);

        service.StopLogging();
        link.Receive("depth=13");
        Assert.Null(vm.LatestLogFile);
        Assert.Single(File.ReadAllLines(file));
        Assert.Equal(2, received);
    }

    [Fact]
    public void TimeSourceKeepsTheTimesItReceives()
    {
        var link = new Link();
        var source = new DataTimeSource();
        var vm = new DataTimeSourceVM(source);
        source.Select(link);

        link.Receive("not a time");
        link.Receive("2026-05-01T10:00:00");

        Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), vm.LatestData);
        Assert.InRange(source.Now(), vm.LatestData, vm.LatestData.AddMinutes(1));
    }

    [Fact]
    public async Task DataMixerDrawsTheRelayedDataAsAQrCode()
    {
        var mixer = new MMixerClass();
        var relay = new DataRelayService();
        var dataMixer = new DataMixer(mixer, relay);
        dataMixer.SetFrequency(20);
        dataMixer.AddOverlay();
        Assert.Equal([dataMixer.Overlay], mixer.Plugins);

        Assert.Equal("No Data", await ReadOverlay(mixer, dataMixer.Overlay, nameof(DataMixer)));
        relay.Relay(new string('x', 400));
        await Wait.Until(() =>
        {
            mixer.ProcessFrame();
            return new QRDecoder().ImageDecoder(dataMixer.Overlay.GetImage(nameof(DataMixer))) == new string('x', 300);
        });

        dataMixer.Close();
        Assert.Empty(mixer.Plugins);
    }

    [Fact]
    public async Task TimecodeMixerDrawsTheTimeSourcesTime()
    {
        var mixer = new MMixerClass();
        var timecodeMixer = new TimecodeMixer(mixer, new LocalClock());
        timecodeMixer.SetFrequency(20);

        var timecode = DateTime.Parse(await ReadOverlay(mixer, timecodeMixer.Overlay, nameof(TimecodeMixer)));

        Assert.InRange(timecode, DateTime.Now.AddMinutes(-1), DateTime.Now);
        timecodeMixer.Close();
    }

    [Fact]
    public async Task EmbeddedDataAndTimecodeAreReadBackFromTheVideo()
    {
        var stream = new SoldeNiaStreamInput();
        var dataInput = new EmbeddedDataInput(stream);
        var received = new List<string>();
        dataInput.DataReceived += (s, e) => received.Add(e);

        await dataInput.StartAsync("srt://video.invalid:9000");
        Assert.True(dataInput.IsStarted);
        Assert.Equal("srt://video.invalid:9000", stream.Address);
        stream.ReceiveFrame(QrCode("heading=270"));
        Assert.Equal(["heading=270"], received);

        var timecodeStream = new SoldeNiaStreamInput();
        var timecodeInput = new EmbeddedTimecodeInput(timecodeStream, new LocalClock()) { EmbeddedDataFrequency = 20 };
        var timecodes = new List<DateTime>();
        timecodeInput.TimecodeGenerated += (s, e) => timecodes.Add(e);
        var sent = new DateTime(2026, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        timecodeStream.ReceiveFrame(QrCode(sent.ToString("O")));
        await Wait.Until(() => timecodes.Count == 1);
        Assert.Equal(sent, timecodes[0]);
    }

    [Fact]
    public void GridPathsFollowTheirService()
    {
        var service = new GridPathSourceService();
        var paths = new GridPathSourceVM(service);
        service.BaseDirectory = directory;
        service.FilenameTemplate = "${HH}";
        service.DirectoryTemplate = "${yyyy}";
        Assert.Equal((directory, "${HH}", "${yyyy}"), (paths.BaseDirectory.FullName, paths.FilenameTemplate, paths.DirectoryTemplate));
    }

    private SoldeNiaRecorder Recorder() =>
        new SoldeNiaRecorder([new Input()], new PathParsingService(1, "video", () => "ch", new LocalClock()), new SoldeNiaWriter(), "rec") { Directory = new DirectoryInfo(directory) };

    [Fact]
    public void GridRecordingFollowsTheChannelRecorders()
    {
        var recorder = Recorder();
        var sync = new SyncRecordingService(new MultiChannelRecorder([recorder]));
        recorder.Start();
        Assert.Equal(RecordingStates.Active, sync.RecordingState);
    }

    [Fact]
    public void GlobalStateTellsWhatRuns()
    {
        var recorder = Recorder();
        var state = new GlobalStateListener([new PreviewVM { IsStarted = true }], [], [], [new MultiChannelRecorder([recorder])]);
        recorder.Start();
        Assert.True(state.IsAnyPreviewStarted && state.IsAnyTopsideRecordingStarted && state.IsAnyRecordingStarted);
    }
}
