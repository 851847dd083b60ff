/*
 * Checks the camera control features. MultiRayfinControlVM sends step and switch commands out to
 * every RayfinService and gathers their state back. RayfinCameraTests drives stills, RDI,
 * recording, state polling, and clock and file settings against Camera objects that answer over
 * their IPService. The control tests share one Camera between two services, act through the view
 * model's commands and then read each RayfinControl. The camera tests build channels through
 * StartLocatorTests.Channel, set what the camera's StandIn returns or counts, and wait for the
 * services to pick it up.
 */
using CommonServiceLocator;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;
using DravaFen.MediaCaptureWizard;
using DravaFen.Services;
using GalaSoft.MvvmLight.Ioc;
using NAudio.Wave;
using SymeBex.Droid;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace DravaFen.Tests;

/// <summary>
/// Two services over one camera, joined by one view model with a single storage service; each test
/// starts from a fresh set of these.
/// </summary>
public class MultiRayfinControlTests : IDisposable
{
    private readonly Camera camera = new Camera();
    private readonly RayfinService first;
    private readonly RayfinService second;
    private readonly RayfinStorageService storage = new RayfinStorageService();
    private readonly MultiRayfinControlVM vm;

    public MultiRayfinControlTests()
    {
        first = new RayfinService(camera.IPService);
        second = new RayfinService(camera.IPService);
        // Only the services and the storage list are given; the other lists are empty and the
        // other two arguments are null.
        vm = new MultiRayfinControlVM([], [first, second], null, null, [], [storage]);
    }

    /// <summary>
    /// The two cameras' controls, which the asserts read to check that a command reached each one.
    /// </summary>
    private IEnumerable<RayfinControlVM> Controls => [first.RayfinControl, second.RayfinControl];

    public void Dispose() => camera.Dispose();

    [Fact]
    public void StepCommandsActOnEveryCamera()
    {
        foreach (var control in Controls)
        {
            control.ISO = 200;
            control.ShutterSpeed = 2000000;
            control.FocusValue = 0;
            control.ZoomValue = 40;
        }
        // Only the first lens gets a speed multiplier, of 2, so the two cameras zoom by different
        // amounts.
        first.AuxDevicesVM0.ZoomLensFF.MaxSpeed = 500;
        first.AuxDevicesVM0.ZoomLensFF.SetSpeedMul(2);
        second.AuxDevicesVM0.ZoomLensFF.MaxSpeed = 500;

        // Starting from ISO 200, shutter 2000000 and focus 0, the commands below leave every
        // camera at ISO 100, one exposure stop, and shutter 2100000 with raw value 1.
        vm.ISODownCmd.Execute(null);
        vm.ExposureStopsUpCmd.Execute(null);
        vm.SetExposureCmd.Execute(true);
        // The view model follows the cameras: above ISO 50 a step down lowers the ISO, and with
        // stops above 0 a step up lengthens the shutter.
        vm.ExposureDownCmd.Execute(null);
        vm.ExposureUpCmd.Execute(null);
        vm.ShutterUpCmd.Execute(null);
        vm.FocusFarCmd.Execute(null);

        Assert.All(Controls, c => Assert.Equal(100, c.ISO));
        Assert.All(Controls, c => Assert.Equal(1, c.ExposureStops));
        Assert.All(Controls, c => Assert.Equal(2100000, c.ShutterSpeed));
        Assert.All(Controls, c => Assert.Equal(1, c.ShutterSpeedRaw));
        // Focus at its near end zooms out by the lens's speed: 40 - 2 * 5 and 40 - 1 * 5.
        Assert.Equal(30, first.RayfinControl.ZoomValue);
        Assert.Equal(35, second.RayfinControl.ZoomValue);
    }

    [Fact]
    public void ExposureUpRaisesTheExposureValueOnceTheStopsWereRaised()
    {
        // The two cameras get different ISOs, which shows that the stop and exposure steps leave
        // each camera's ISO untouched.
        first.RayfinControl.ISO = 150;
        second.RayfinControl.ISO = 250;
        foreach (var control in Controls)
        {
            control.ExposureValue = 0.5f;
        }

        vm.ExposureStopsUpCmd.Execute(null);
        vm.ExposureStopsUpCmd.Execute(null);
        // After two stops up, one exposure step up raises the value from 0.5 to 0.52 on both
        // cameras, compared within 0.001.
        vm.ExposureUpCmd.Execute(null);

        Assert.Equal([150, 250], Controls.Select(c => c.ISO));
        Assert.All(Controls, c => Assert.Equal(0.52f, c.ExposureValue, 0.001f));
    }

    [Fact]
    public void SwitchCommandsActOnEveryCamera()
    {
        // Each switch is pressed on and off, or only on, to check that the last state wins and
        // that repeated presses do not add listeners.
        vm.SetLampCmd.Execute(true);
        vm.SetLampCmd.Execute(false);
        vm.ToggleLaserCmd.Execute(true);
        vm.ToggleLaserCmd.Execute(false);
        vm.SetStrobeCmd.Execute(true);
        vm.SetMultiStorageCmd.Execute(true);
        vm.SetIsActiveCmd.Execute(true);

        Assert.True(vm.IsMultiLampOn);
        Assert.All([first, second], r => Assert.True(r.LEDSettings.LampVM.IsActive && r.LEDSettings.LampIsOn));
        Assert.All([first, second], r => Assert.True(r.LaserSettings.LaserVM.IsActive));
        Assert.All([first, second], r => Assert.True(r.AuxDevicesVM0.StrobeSettingsVM.IsActiveInternalMode));
        Assert.True(storage.IsInternal);
        Assert.All(Controls, c => Assert.True(c.IsActive));
        Assert.True(vm.IsActive);
        // However often they are pressed, each lamp and laser keeps one listener, which follows it.
        Assert.All([first.LEDSettings.LampVM, second.LEDSettings.LampVM, first.LaserSettings.LaserVM, second.LaserSettings.LaserVM],
            s => Assert.Single(ProgramPartsTests.Field<Action<bool>>(s, "IsActiveChanged").GetInvocationList()));
        // Turning one laser off clears the multi-laser flag, so the flag does not stay set while a
        // laser is off.
        first.LaserSettings.LaserVM.IsActive = false;
        Assert.False(vm.IsMultiLaserOn);
    }

    [Fact]
    public async Task ManualFocusGoesOnForEveryCameraAndTheLensPlacesThoseNearZero()
    {
        first.AuxDevicesVM0.ZoomLensFF.Backfocus = 0.42;
        first.AuxDevicesVM0.ZoomLensFF.SensorOffset = 0.03;
        // The second camera starts at focus 50, while the first stays at its starting value with
        // lens offsets set.
        second.RayfinControl.FocusValue = 50;

        vm.SetFocusCmd.Execute(true);

        // Manual focus takes effect later, so the test waits for every control to report it.
        await Wait.Until(() => Controls.All(c => c.IsManualFocus));
        // The first camera's lens places it at 45, within 0.01; the second keeps its 50.
        Assert.Equal(45, first.RayfinControl.FocusValue, 0.01f);
        Assert.Equal(50, second.RayfinControl.FocusValue);
    }

    [Fact]
    public void ListenersFollowTheCameras()
    {
        first.RayfinControl.DevID = "cam-1";
        second.RayfinControl.DevID = "cam-2";
        second.RayfinControl.IsActive = true;
        // One active camera is enough to make the view model active.
        Assert.True(vm.IsActive);

        first.RayfinControl.IsManualExposure = true;
        first.RayfinControl.ShutterSpeed = 4000;
        // In manual exposure, a shutter change on one camera is passed on to the other.
        Assert.Equal(4000, second.RayfinControl.ShutterSpeed);

        var changes = new List<string>();
        vm.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
        first.AuxDevicesVM0.StrobeSettingsVM.IsActive = true;
        Assert.True(vm.IsMultiStrobeEnabled);
        // The multi-strobe flag comes with a PropertyChanged notice, so bound views update.
        Assert.Contains(nameof(vm.IsMultiStrobeEnabled), changes);

        second.RayfinControl.IsActive = false;
        // While the first camera's strobe is on, turning the second camera off keeps the view
        // model active; once the strobe is off, the same step clears it.
        Assert.True(vm.IsActive);
        first.AuxDevicesVM0.StrobeSettingsVM.IsActive = false;
        second.RayfinControl.IsActive = true;
        second.RayfinControl.IsActive = false;
        Assert.False(vm.IsActive);
    }
}

public class RayfinCameraTests : IDisposable
{
    private readonly Camera camera = new Camera();

    public void Dispose() => camera.Dispose();

    /// <summary>
    /// IWavePlayer that counts Play calls, keeps the wave format passed to Init and raises
    /// PlaybackStopped on Stop; its state always reads Stopped.
    /// </summary>
    private class Player : IWavePlayer
    {
        public int Played { get; private set; }

        public float Volume { get; set; }

        public PlaybackState PlaybackState => PlaybackState.Stopped;

        public WaveFormat OutputWaveFormat { get; private set; }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider) => OutputWaveFormat = waveProvider.WaveFormat;

        public void Play() => Played++;

        public void Stop() => PlaybackStopped?.Invoke(this, new StoppedEventArgs());

        public void Pause()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The camera sound that the stills play, counted.
    /// </summary>
    private static Player Clicks()
    {
        var player = new Player();
        // Replaces the default container's AudioFeedbackService with one that hands out this
        // player, and points ServiceLocator at that container, so code resolving through it gets
        // the counting player.
        SimpleIoc.Default.Unregister<AudioFeedbackService>();
        SimpleIoc.Default.Register(() => new AudioFeedbackService(() => player));
        ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
        return player;
    }

    [Fact]
    public async Task MultiCameraStillsAndRDI()
    {
        var player = Clicks();
        camera.StandIn.Still = [0xFF, 0xD8, 0xFF, 0xD9];
        var locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());
        // Two channels on the same camera; the second stores on the camera through UseLocalRayfin.
        var topside = StartLocatorTests.Channel(locator, 0, camera);
        var onCamera = StartLocatorTests.Channel(locator, 1, camera);
        onCamera.RayfinStorageService.UseLocalRayfin = true;
        var vm = locator.MultiRayfinStillVM;
        var files = new List<string>();
        topside.MediaCaptureService.PictureTakingVM.FramegrabTaken += (s, p) => files.Add(p);
        var stills = 0;
        vm.StillTaken += (s, e) => stills++;

        vm.TakePictureCmd.Execute(null);
        await Wait.Until(() => stills == 1 && files.Count == 1);
        // The saved file holds exactly the bytes the camera returned, and one camera click was
        // played.
        Assert.Equal(camera.StandIn.Still, File.ReadAllBytes(files[0]));
        Assert.Equal(1, player.Played);

        vm.TakeInternalPictureCmd.Execute(null);
        await Wait.Until(() => camera.StandIn.InternalStills == 1);
        // An internal still is counted on the camera and adds no file on the topside.
        Assert.Single(files);

        vm.StartInternalRDICmd.Execute(null);
        await Wait.Until(() => camera.StandIn.InternalRDIRate != null && onCamera.RDIVM.IsInternalRDIing);
        vm.StopInternalRDICmd.Execute(null);
        await Wait.Until(() => camera.StandIn.InternalRDIRate == null);

        vm.StartRDICmd.Execute(null);
        await Wait.Until(() => topside.RDIVM.IsRDIing);
        // Topside RDI is taken to be writing once the still's folder holds more than that first
        // still.
        await Wait.Until(() => Directory.GetFiles(Path.GetDirectoryName(files[0])).Length > 1);
        vm.StopRDICmd.Execute(null);
        Assert.False(topside.RDIVM.IsRDIing);
        Assert.Equal(RDIType.Stereo, topside.RDIVM.CurrentRDIType);
        // Removes the still folders of channels 0 and 1 under the pictures folder, so later runs
        // start empty.
        var pictures = Path.GetDirectoryName(Path.GetDirectoryName(files[0]));
        foreach (var still in Directory.GetDirectories(pictures).Where(d => Path.GetFileName(d) is "0" or "1"))
        {
            Directory.Delete(still, true);
        }

        vm.MultiSelectCmd.Execute(null);
        Assert.True(vm.IsMultiRDI);
    }

    [Fact]
    public async Task EachMultiCameraStillIsReportedOnceAndACameraAwayTakesNone()
    {
        var player = Clicks();
        using var away = new Camera();
        away.StandIn.Dispose();
        camera.StandIn.Still = [0xFF, 0xD8, 0xFF, 0xD9];
        var locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());
        var stills = StartLocatorTests.Channel(locator, 0, camera).MediaCaptureService.PictureTakingVM;
        // The away camera's StandIn is disposed, so its channel takes no still.
        var awayStills = StartLocatorTests.Channel(locator, 1, away).MediaCaptureService.PictureTakingVM;
        var files = new List<string>();
        stills.FramegrabTaken += (s, p) => files.Add(p);
        var taken = 0;
        locator.MultiRayfinStillVM.StillTaken += (s, e) => taken++;

        for (var press = 1; press <= 2; press++)
        {
            locator.MultiRayfinStillVM.TakePictureCmd.Execute(null);
            // Each press waits until its file is in and both channels have finished taking, so the
            // presses do not overlap.
            await Wait.Until(() => files.Count == press && !stills.IsTakingPicture && !awayStills.IsTakingPicture);
        }
        files.ForEach(File.Delete);
        // Two presses give two reported stills and two clicks, so each still is reported once.
        Assert.Equal((2, 2), (taken, player.Played));
    }

    [Fact]
    public async Task MultiCameraRecordingRecordsOnEveryCamera()
    {
        using var other = new Camera();
        var locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());
        // The commands are there before any channel is.
        var (start, stop) = (locator.MultiRayfinRecordingVM.StartRecordingCmd, locator.MultiRayfinRecordingVM.StopRecordingCmd);
        // Channels 0 and 1 each get their own camera, and channel 0's internal recorder is
        // watched.
        var recorder = StartLocatorTests.Channel(locator, 0, camera).RecordingSelectionService.RayfinInternalRecorder;
        StartLocatorTests.Channel(locator, 1, other);

        start.Execute(null);
        // Starting records on both cameras and sets channel 0's recorder Active; stopping reverses
        // both.
        await Wait.Until(() => camera.StandIn.IsRecording && other.StandIn.IsRecording && recorder.RecordingState == SymeBex.Enums.RecordingStates.Active);
        stop.Execute(null);
        await Wait.Until(() => !camera.StandIn.IsRecording && !other.StandIn.IsRecording && recorder.RecordingState == SymeBex.Enums.RecordingStates.Stopped);
    }

    [Fact]
    public async Task PollingReadsTheStateAndRereadsItAfterMissedPings()
    {
        camera.StandIn.State["devId"] = "cam-1";
        camera.StandIn.State["iso"] = "400";
        // The service starts polling as soon as it is constructed, and its first read brings both
        // ISO and id.
        var service = new RayfinService(camera.IPService);
        await Wait.Until(() => service.RayfinControl.ISO == 400 && service.RayfinControl.DevID == "cam-1");

        // The id comes with the full state only, which is read again once the camera missed
        // MaxPings polls.
        camera.StandIn.State["devId"] = "cam-2";
        camera.StandIn.State["iso"] = "800";
        await Wait.Until(() => service.RayfinControl.ISO == 800);
        Assert.Equal("cam-1", service.RayfinControl.DevID);

        // The camera is away while its address refuses the polls; once a fourth poll came, the
        // first MaxPings (3) refusals have been read.
        var away = new TcpListener(IPAddress.Loopback, 0);
        away.Start();
        var missed = 0;
        _ = Task.Run(async () =>
        {
            while (true)
            {
                var poll = await away.AcceptTcpClientAsync();
                _ = Task.Run(async () =>
                {
                    using (poll)
                    {
                        // Only the first read, of up to 4096 bytes, is examined for the request
                        // line.
                        var request = new byte[4096];
                        var read = await poll.GetStream().ReadAsync(request);
                        await poll.GetStream().WriteAsync("HTTP/1.1 503 Away\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8.ToArray());
                        // Only state polls are counted; the trailing space makes the match stop at
                        // that exact path and not a longer one.
                        if (System.Text.Encoding.ASCII.GetString(request, 0, read).Contains("/api/state "))
                        {
                            // Polls are handled on parallel tasks, so the count is raised with
                            // Interlocked and read with Volatile.
                            Interlocked.Increment(ref missed);
                        }
                    }
                });
            }
        });
        // Pointing the service at the refusing listener makes the camera away.
        camera.IPService.IPAddress = $"127.0.0.1:{((IPEndPoint)away.LocalEndpoint).Port}";
        await Wait.Until(() => Volatile.Read(ref missed) >= 4);
        // Once the camera answers again, the full state is read again and brings the new id.
        camera.IPService.IPAddress = camera.Address;
        away.Stop();
        await Wait.Until(() => service.RayfinControl.DevID == "cam-2");
    }

    [Fact]
    public async Task ClockAndFileTemplatesFollowTheCamera()
    {
        camera.StandIn.Time["systemDateTime"] = "2026-01-02T03:04:05";
        camera.StandIn.Time["timeZone"] = "UTC";
        camera.StandIn.Time["ntpServer"] = "ntp.invalid";
        camera.StandIn.Time["clockMode"] = "ntp";
        camera.StandIn.Time["ntpClockDrift"] = "0.5";
        camera.StandIn.Time["ntpClockDriftThreshold"] = "2";
        camera.StandIn.Files["stillDirectory"] = "stills";
        camera.StandIn.Files["stillFilename"] = "still";
        camera.StandIn.Files["recordingDirectory"] = "videos";
        camera.StandIn.Files["recordingFilename"] = "video";

        // The service is taken from a channel built on a fresh locator.
        var service = StartLocatorTests.Channel(new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher()), 0, camera).RayfinService;
        var (clock, files) = (service.RayfinTimeVM, service.RayfinfileVM);

        // The clock mode text ntp is read as RayfinClockMode.NTP, and the drift values are read as
        // numbers.
        await Wait.Until(() => clock.NtpClockDriftThreshold == 2 && clock.NtpClockDrift == 0.5 && clock.ClockMode == RayfinClockMode.NTP);
        Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), clock.SystemDateTime);
        Assert.Equal(("UTC", "ntp.invalid"), (clock.TimeZone, clock.NtpServer));
        // File settings are waited for on their own before the rest of them are compared.
        await Wait.Until(() => files.RecordingFilename == "video");
        Assert.Equal(("stills", "still", "videos"), (files.StillDirectory, files.StillFilename, files.RecordingDirectory));
    }
}
