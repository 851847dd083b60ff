/*
 * Reads data carried as QR codes in a video stream by wrapping another stream input. The
 * constructor hooks that input's frame, connect and disconnect events. Each frame is decoded as it
 * arrives, and each successful decode is raised as DataReceived. Connect and disconnect update
 * IsStarted, raising IsStartedChanged only on a real change, and are then forwarded as this
 * object's own events. StartAsync records the address so GetAddress, GetPath and RestartInput
 * reuse it, and SendAsync does nothing.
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
using SymeBex.Factories;
using System.Text.Json;
using DravaFen.Features.Data;
using System.Reflection;

namespace DravaFen.Features.DataSync;

[Obfuscation(Exclude = true)]
public class EmbeddedDataInput : MPlaylistClass, IPreviewInput, ISenderReceiver<CommunicationData>, IDataStreamInput
{
    private static readonly System.Drawing.Size QRSize = new(128, 128);
    private readonly IStreamInput input;
    private string address;
    private int embeddedDataFrequency;
    private bool? isStarted;
    private QRDecoder qRCodeDecoder;

    public override string ToString()
    {
        return "QR Embedded Stream Input";
    }

    public event EventHandler Connected;
    public event EventHandler<string> DataReceived;
    public event EventHandler Disconnected; 
    public event EventHandler<bool?> IsStartedChanged;
    public bool IsDataEmbedded { get; set; }

    /// <summary>
    /// The object is itself the playlist object, since the class derives from MPlaylistClass.
    /// </summary>
    public IMObject GetMObject()
    {
        return this;
    }

    public void SetName(string name)
    {
        ObjectNameSet(name);
    }

    public bool? IsStarted => isStarted;
    public int EmbeddedDataFrequency
    {
        get => embeddedDataFrequency;
        set => embeddedDataFrequency = value;
    }
    public TransmissionTypes TransmissionType { get; }

    /// <summary>
    /// Reads the data from the QR codes in the frames of the input.
    /// </summary>
    public EmbeddedDataInput(IStreamInput input)
    {
        this.input = input;
        qRCodeDecoder = new QRDecoder();
        input.FrameReceived += Input_FrameReceived;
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
    }

    private void Input_FrameReceived(object sender, byte[] frame)
    {
        // Decoding runs on whichever thread raises FrameReceived, once for every frame; a null
        // result means no code was read and nothing is raised.
        var data = qRCodeDecoder.ImageDecoder(frame);
        if (data != null)
        {
            DataReceived?.Invoke(this, data);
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
        // Stored before awaiting the start, so the address is known while starting is still in
        // progress or if it fails.
        this.address = address;
        await input.StartAsync(address);
    }

    public Task StopAsync() => input.StopAsync();

    /// <summary>
    /// Restarts with the address from the last StartAsync; before any StartAsync that address is
    /// null.
    /// </summary>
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
}
