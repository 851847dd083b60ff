/*
 * Checks the data features through their public members: a logging service fed by an in-memory
 * link, inputs that read QR-coded text and timestamps out of video frames, and grid path settings
 * mirrored into their view model. xUnit builds a new instance for each test and calls Dispose
 * afterwards because the class implements IDisposable, so each test gets its own temporary
 * directory, created when the field is set and deleted with everything in it. Link lets a test
 * push received text without a network.
 */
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

        /// <summary>
        /// Raises DataReceived at once on the caller's thread, so the assertions that follow a
        /// Receive see whatever the subscribers did synchronously.
        /// </summary>
        public void Receive(string data) => DataReceived?.Invoke(this, data);

        /// <summary>
        /// Sending completes immediately and keeps nothing, since these tests check only what is
        /// received.
        /// </summary>
        public Task SendAsync(CommunicationData data) => Task.CompletedTask;
    }

    private class Input : IPreviewInput
    {
        public bool? IsStarted => true;

        public string GetPath() => "cam1";
    }

    /// <summary>
    /// Encodes the text as a QR code at error-correction level M and renders it as bitmap bytes at
    /// 8 pixels per module, which the tests then hand to a stream as one received frame.
    /// </summary>
    private static byte[] QrCode(string text) => new BitmapByteQRCode(new QRCodeGenerator().CreateQrCode(text, QRCodeGenerator.ECCLevel.M)).GetGraphic(8);

    [Fact]
    public void DataIsLoggedWithTheTimeUntilLoggingStops()
    {
        var link = new Link();
        // The service listens to the one link; StartLogging decides whether lines go to a file,
        // while DataReceived fires for every message either way, so two receipts are expected
        // against one logged line.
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
        // The first tab-separated field is the receipt time, checked only to lie within the last
        // minute so the test does not hang on exact timing.
        Assert.InRange(DateTime.Parse(line[0]), DateTime.Now.AddMinutes(-1), DateTime.Now);

        service.StopLogging();
        link.Receive("depth=13");
        // Stopping clears the view model's latest log file and leaves the file with its single
        // line.
        Assert.Null(vm.LatestLogFile);
        Assert.Single(File.ReadAllLines(file));
        Assert.Equal(2, received);
    }

    [Fact]
    public async Task EmbeddedDataAndTimecodeAreReadBackFromTheVideo()
    {
        var stream = new SoldeNiaStreamInput();
        var dataInput = new EmbeddedDataInput(stream);
        var received = new List<string>();
        dataInput.DataReceived += (s, e) => received.Add(e);

        // Starting passes the address through to the stream, and a frame holding a QR code of a
        // text comes back as that same text through DataReceived.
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
        // The round-trip format "O" keeps every tick of the time, so the value decoded from the
        // frame can be compared for exact equality.
        timecodeStream.ReceiveFrame(QrCode(sent.ToString("O")));
        // The timecode arrives asynchronously, so the test waits for it rather than asserting
        // straight after the frame.
        await Wait.Until(() => timecodes.Count == 1);
        Assert.Equal(sent, timecodes[0]);
    }

    [Fact]
    public void GridPathsFollowTheirService()
    {
        var service = new GridPathSourceService();
        // The view model is created before the service's values change, so the assertions show
        // that it follows later changes instead of copying values at construction.
        var paths = new GridPathSourceVM(service);
        service.BaseDirectory = directory;
        service.FilenameTemplate = "${HH}";
        service.DirectoryTemplate = "${yyyy}";
        Assert.Equal(directory, paths.BaseDirectory.FullName);
        Assert.Equal(("${HH}", "${yyyy}"), (paths.FilenameTemplate, paths.DirectoryTemplate));
    }
}
