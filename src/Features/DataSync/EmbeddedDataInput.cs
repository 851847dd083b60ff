using SymeBex.Enum.DataIdentifier;
using static SymeBex.Utilities.UnitUtility;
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
using SoldeNia.Core.IO;
using SymeBex.Encryption;
using System.Text.Json;
using DravaFen.Features.Data;
using System.Reflection;

namespace DravaFen.Features.DataSync;

/// <summary>
/// Playlist that reads data back from QR codes embedded in the video and raises it as DataReceived.
/// </summary>
[Obfuscation(Exclude = true)]
public class EmbeddedDataInput : MPlaylistClass, IPreviewInput, ISenderReceiver<CommunicationData>, IDataStreamInput
{
    /// <summary>
    /// Size of the QR region, 128 by 128 pixels.
    /// </summary>
    private static readonly System.Drawing.Size QRSize = new(128, 128);
    private readonly IStreamInput input;
    private string address;
    private int embeddedDataFrequency;
    /// <summary>
    /// Three-state: null while not yet known, then true or false; changes are raised through
    /// IsStartedChanged.
    /// </summary>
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
    /// Returns this object, since the playlist is itself the media object.
    /// </summary>
    public IMObject GetMObject()
    {
        return this;
    }

    /// <summary>
    /// Forwards to ObjectNameSet on the base class.
    /// </summary>
    public void SetName(string name)
    {
        ObjectNameSet(name);
    }

    public bool? IsStarted => isStarted;
    public int EmbeddedDataFrequency => embeddedDataFrequency;
    public TransmissionTypes TransmissionType { get; }
}
