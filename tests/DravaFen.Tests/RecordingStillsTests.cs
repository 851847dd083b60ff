/*
 * Checks recording, stills and two small services, all built directly without the locator.
 * Recorders and picture takers write into a temporary folder made for each test, through path
 * services named for channel ch1. One SoldeNiaWriter is shared with each recorder, so its path,
 * split time and state can be read after a start.
 */
using DravaFen.Features.AudioInput;
using DravaFen.Features.Inspector;
using DravaFen.Features.MSAL;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;
using DravaFen.Services;
using Microsoft.IdentityModel.Abstractions;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Enums;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using Xunit;

namespace DravaFen.Tests;

public class RecordingStillsTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;
    /// <summary>
    /// Kept as a field so that tests can read the writer's path and split time after the recorder
    /// starts.
    /// </summary>
    private readonly SoldeNiaWriter writer = new SoldeNiaWriter();

    public void Dispose() => Directory.Delete(directory, true);

    private class Input : IPreviewInput
    {
        public bool? IsStarted => true;

        public string GetPath() => "cam1";
    }

    /// <summary>
    /// Builds a recorder over one started input that writes into the test folder under the given
    /// template.
    /// </summary>
    private SoldeNiaRecorder Recorder(string template) =>
        new SoldeNiaRecorder([new Input()], new PathParsingService(1, "video", () => "ch1", new LocalClock()), writer, template) { Directory = new DirectoryInfo(directory) };

    private PictureTakingVM Stills(PreviewVM preview)
    {
        var clock = new LocalClock();
        // Stills are named by the time down to milliseconds, inside the test folder.
        var path = new PathService(1, new PathParsingService(1, "still", () => "ch1", clock)) { PathTemplate = Path.Combine(directory, "${HHmmssfff}") };
        return new PictureTakingVM(new FrameGrabService(preview), new PictureSavingService(path, clock));
    }

    [Fact]
    public async Task TopsideRecordingIsActiveOnceTheFileStarts()
    {
        var selection = new RecordingSelectionService(Recorder("dive"), null, false);

        selection.StartCmd.Execute(null);

        // The recording reads Starting right after the command and becomes Active once the file
        // starts.
        Assert.Equal(RecordingStates.Starting, selection.RecordingState);
        await Wait.Until(() => selection.RecordingState == RecordingStates.Active);
        Assert.Equal(Path.Combine(directory, "dive"), writer.Path);
        Assert.True(writer.IsRecording);
    }

    [Fact]
    public void RecorderSettingsShapeTheRecording()
    {
        var recorder = Recorder("${channelname}-dive");

        recorder.EnableTemplating();
        recorder.EnableSplitting();
        recorder.Start();
        // With templating on, ${channelname} becomes ch1, and splitting sets a 15-minute split.
        Assert.Equal(Path.Combine(directory, "ch1-dive"), writer.Path);
        Assert.Equal(TimeSpan.FromMinutes(15), writer.SplitTime);

        recorder.DisableTemplating();
        recorder.DisableSplitting();
        recorder.ClearDirectory();
        recorder.Start();
        // With templating and splitting off and the directory cleared, the template text is used
        // as it stands, with no split.
        Assert.Equal("${channelname}-dive", writer.Path);
        Assert.Null(writer.SplitTime);
        Assert.Equal("${channelname}-dive", recorder.GetFilename());
    }

    [Fact]
    public async Task StillsAndFramegrabsAreTakenAndSaved()
    {
        var preview = new PreviewVM { Frame = [0xFF, 0xD8, 0xFF, 0xD9] };
        var stills = Stills(preview);
        var taken = new List<byte[]>();
        var stored = 0;
        stills.OnPictureTaken += (s, e) => taken.Add(e);
        stills.PictureTaken += (s, e) => stored++;

        stills.TakePictureCmd.Execute(1);
        // OnPictureTaken carries the frame bytes, and PictureTaken comes once the still is stored,
        // so the test waits on it before reading the file.
        await Wait.Until(() => stored == 1);
        Assert.Equal([preview.Frame], taken);
        Assert.Equal(preview.Frame, File.ReadAllBytes(Directory.GetFiles(directory).Single()));
    }

    [Fact]
    public void AudioInputStopStopsTheLiveSource()
    {
        var source = new SoldeNiaLiveSource();
        source.Start();
        var audio = new AudioInputVM(source, new ImmediateDispatcher());
        audio.StopCmd.Execute(null);
        // Stopping the audio view model also stops its live source.
        Assert.False(source.IsStarted);
    }

    [Fact]
    public void SignInLoggerTakesTheLevelsAtLeastAsSevereAsItsMinimum()
    {
        // With Warning as the minimum, Error passes and Verbose does not.
        var logger = new IdentityLogger(EventLogLevel.Warning);
        Assert.True(logger.IsEnabled(EventLogLevel.Error));
        Assert.False(logger.IsEnabled(EventLogLevel.Verbose));
    }
}
