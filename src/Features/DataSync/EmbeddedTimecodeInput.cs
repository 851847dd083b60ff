using LineChart.DataModel;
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
using SoldeNia.Core.IO;
using DravaFen.ViewModels;
using System.Windows.Interop;
using System.Reflection;
using DravaFen.Features.Data;
using System.Timers;
using SoldeNia.Core.Desktop.Interfaces;
using SymeBex.Encoding;
using SoldeNia.Core.Interfaces;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.DataSync;

/// <summary>
/// Playlist that reads timecodes back from QR codes embedded in the video and raises them through
/// TimecodeGenerated.
/// </summary>
[Obfuscation(Exclude = true)]
public class EmbeddedTimecodeInput : MPlaylistClass, IPreviewInput, ISenderReceiver<CommunicationData>, IDataStreamInput
{
    private readonly IStreamInput input;
    /// <summary>
    /// Readonly timer that drives the periodic parsing of frames.
    /// </summary>
    private readonly Timer parseTimer;
    private readonly ITimeSourceService timeSourceService;
    private string address;
    private int embeddedDataFrequency;
    private bool? isStarted;

    /// <summary>
    /// Returns the same text as EmbeddedDataInput, so lists cannot tell the two apart by their
    /// displayed name.
    /// </summary>
    public override string ToString()
    {
        return "QR Embedded Stream Input";
    }

    public event EventHandler Connected;
    public bool? IsStarted => isStarted;
    public int EmbeddedDataFrequency => embeddedDataFrequency;
    public event EventHandler<bool?> IsStartedChanged;
    public TransmissionTypes TransmissionType { get; }
    public bool IsDataEmbedded { get; set; }
    /// <summary>
    /// Raised with the DateTime read from the embedded timecode.
    /// </summary>
    public event EventHandler<DateTime> TimecodeGenerated;
    public event EventHandler Disconnected;

    public void SetName(string name)
    {
        ObjectNameSet(name);
    }

    /// <summary>
    /// Returns this object, since the playlist is itself the media object.
    /// </summary>
    public IMObject GetMObject()
    {
        return this;
    }
    public event EventHandler<string> DataReceived;
}
