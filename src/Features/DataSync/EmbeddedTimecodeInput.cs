/*
 * Reads timecodes carried as QR codes in a video stream, sampling frames rather than decoding each
 * one. The wrapped input's frame event only stores the newest frame. A timer started in the
 * constructor at one tick a second takes that frame, decodes it, and raises TimecodeGenerated when
 * the text parses as a date and time. EmbeddedDataFrequency retunes the timer. Connect and
 * disconnect update IsStarted and are forwarded, and StartAsync keeps the address for restarts.
 */
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using MLCHARGENLib;
using MPLATFORMLib;
using QRCoder;
using QRCodeDecoderLibrary;
using SoldeNia.Standard.Enum;
using DravaFen.ViewModels;
using System.Windows.Interop;
using System.Reflection;
using DravaFen.Features.Data;
using System.Timers;
using SoldeNia.Core.Interfaces;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.DataSync;

[Obfuscation(Exclude = true)]
public class EmbeddedTimecodeInput : MPlaylistClass, IPreviewInput, ISenderReceiver<CommunicationData>, IDataStreamInput
{
    private readonly IStreamInput input;
    /// <summary>
    /// Drives the periodic parsing of frames.
    /// </summary>
    private readonly Timer parseTimer;
    private readonly ITimeSourceService timeSourceService;
    private string address;
    private int embeddedDataFrequency;
    private bool? isStarted;

    public override string ToString()
    {
        return "QR Embedded Stream Input";
    }

    public event EventHandler Connected;
    public bool? IsStarted => isStarted;
    public int EmbeddedDataFrequency
    {
        get => embeddedDataFrequency;
        set
        {
            embeddedDataFrequency = value;
            // Ticks per second become milliseconds per tick: a value of 4 gives 1000.0 / 4 = 250
            // ms. Zero gives an infinite interval and a negative value a negative one, which the
            // timer rejects with an ArgumentException after the field already holds the value.
            parseTimer.Interval = 1000.0 / value;
        }
    }
    public event EventHandler<bool?> IsStartedChanged;
    public TransmissionTypes TransmissionType { get; }

    private readonly QRDecoder qRCodeDecoder = new QRDecoder();

    /// <summary>
    /// The frame most recently received, which the parse timer reads.
    /// </summary>
    private byte[] latestFrame;

    /// <summary>
    /// Reads the timecodes from the QR codes in the frames of the input, once a second until an
    /// EmbeddedDataFrequency is set.
    /// </summary>
    public EmbeddedTimecodeInput(IStreamInput input, ITimeSourceService timeSourceService)
    {
        this.input = input;
        this.timeSourceService = timeSourceService;
        // Overwrites without queueing, so frames arriving between two ticks are dropped and only
        // the newest is decoded.
        input.FrameReceived += (s, frame) => latestFrame = frame;
        input.Connected += (s, e) =>
        {
            SetIsStarted(true);
            Connected?.Invoke(this, EventArgs.Empty);
        };
        input.Disconnected += (s, e) =>
        {
            SetIsStarted(false);
            Disconnected?.Invoke(this, EventArgs.Empty);
        };
        parseTimer = new Timer(1000);
        // Elapsed runs on a thread-pool thread, so TimecodeGenerated is raised there.
        parseTimer.Elapsed += (s, e) => ParseLatestFrame();
        parseTimer.Start();
    }

    /// <summary>
    /// Reads the timecode from the latest frame, once, and raises it.
    /// </summary>
    private void ParseLatestFrame()
    {
        // Takes the frame and clears the field in one atomic step, so each frame is decoded at
        // most once even while FrameReceived writes.
        var frame = Interlocked.Exchange(ref latestFrame, null);
        var text = frame == null ? null : qRCodeDecoder.ImageDecoder(frame);
        // With no new frame since the last tick, or no code read, text is null and TryParse fails,
        // so nothing is raised; RoundtripKind keeps the UTC or local kind written by the
        // round-trip "O" format.
        if (DateTime.TryParse(text, null, System.Globalization.DateTimeStyles.RoundtripKind, out var timecode))
        {
            TimecodeGenerated?.Invoke(this, timecode);
        }
    }

    public void LockResolution(System.Drawing.Size resolution) => input.LockResolution(resolution);

    public string GetAddress() => address;

    /// <summary>
    /// The input is opened by its address.
    /// </summary>
    public string GetPath() => address;

    public async Task StartAsync(string address)
    {
        this.address = address;
        await input.StartAsync(address);
    }

    public Task StopAsync() => input.StopAsync();

    public async Task RestartInput()
    {
        await input.StopAsync();
        await input.StartAsync(address);
    }

    public Task SendAsync(CommunicationData data) => Task.CompletedTask;

    private void SetIsStarted(bool? value)
    {
        if (isStarted != value)
        {
            isStarted = value;
            IsStartedChanged?.Invoke(this, value);
        }
    }
    public bool IsDataEmbedded { get; set; }
    public event EventHandler<DateTime> TimecodeGenerated;
    public event EventHandler Disconnected;

    public void SetName(string name)
    {
        ObjectNameSet(name);
    }

    public IMObject GetMObject()
    {
        return this;
    }
    public event EventHandler<string> DataReceived;
}
