/*
 * Describes one channel's stream configuration: the streamers it can use, the server, resolution,
 * frame rate, bitrates and related flags, most exposed read-only over private fields. The
 * constructor takes the streamers, selects the first one, and starts with empty server, channel
 * service and input lists, listing itself as the only streaming configuration. RestoreChannels
 * rebuilds Inputs through the InputFactory delegate, which must be assigned beforehand for Inputs
 * to change, then raises StreamsAvailable with the streamers. Collections, commands and runtime
 * state carry JsonIgnore and stay out of JSON, while chosen settings such as Resolution and
 * FrameRate do not.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Net.Http;
using System.Reflection;
using System.Timers;
using Microsoft.AspNetCore.SignalR.Client;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Enum;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Standard.Models;
using MLCHARGENLib;
using DravaFen.Features.DataSync;
using DravaFen.Features.Output;
using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Overlay;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using Newtonsoft.Json;
using DravaFen.API;
using DravaFen.Features.Channels;
using DravaFen.Features.Clients;
using DravaFen.Models;
using DravaFen.Services;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Models.EventArgs;
using Size = System.Drawing.Size;

namespace DravaFen.ViewModels;

/// <summary>
/// Backed up settings.
/// </summary>
[Obfuscation(Exclude = true)]
public class SoldeNiaMultiStreamingVM : ObservableObject, ISetting, IId, IStreamConfiguration
{
	public const string Auto = "Auto";

	private readonly ChannelNameVM channelNameVM;
	private readonly DataRelayService dataOutput;
	private readonly IDialogService dialog;
	private readonly IEnumerable<IPreviewInput> inputs;
	private readonly ILogger logger;
	private readonly PresentationSourcesService presentationService;
	private readonly VideoScalingService scaler;
	private readonly ITimeSourceService timeSource;
	private string address;
	private int audioBitrate;
	private RelayCommand copyLinkCmd;
	private RelayCommand copyUrlCmd;
	private int dataEmbedFrequency;
	private double framerate;
	private bool isAudioEnabled;
	private bool isAutoReconnect;
	private bool isDataEmbedded;
	private bool isReconnecting;
	private bool isRemoteOnly;
	/// <summary>
	/// Nullable, so IsStreaming and IsStreamingChanged can carry a third, null state besides true
	/// and false.
	/// </summary>
	private bool? isStreaming;
	private int loginTimeout;
	private Bitmap logoImage;
	private IMixer mixer;
	private string peerIP;
	private Presentation presentation;
	private int presentationId;
	private RelayCommand refreshCmd;
	private int reRequestFactor;
	private Size resolution;
	private ServerId selectedServer;
	private ISoldeNiaStream selectedStreamer;
	private RelayCommand showUrlDialogCmd;
	private string srtContainerName;
	private RelayCommand startCmd;
	private RelayCommand stopCmd;
	private StreamClientInfo streamClientInfo;
	private string streamId;
	private bool streamOnStart;
	private IMPlugins videoDeliverable;
	private IMPlugins videoSource;
	private CoMLCharGenClass watermark;
	private string watermarkId;

	public int LoginTimeout => loginTimeout;

	/// <summary>
	/// Streams through the streamers; the first is the one selected.
	/// </summary>
	public SoldeNiaMultiStreamingVM(IEnumerable<ISoldeNiaStream> streamers)
	{
		Streamers = streamers;
		// FirstOrDefault gives null for an empty sequence, so SelectedStreamer and MappedChannel
		// can be null. The sequence is kept as passed and enumerated here and again in
		// RestoreChannels, so a lazy sequence runs its query each time.
		selectedStreamer = streamers.FirstOrDefault();
		// Collection expressions make Servers and Inputs start empty rather than null.
		Servers = [];
		ChannelServices = new List<ChannelService>();
		// Starts with this instance as its one entry.
		StreamingVMs = new List<IStreamConfiguration> { this };
		Inputs = [];
	}

	/// <summary>
	/// Streams a channel, whose name the restored inputs take.
	/// </summary>
	public SoldeNiaMultiStreamingVM(IEnumerable<ISoldeNiaStream> streamers, ChannelNameVM channelNameVM) : this(streamers)
	{
		// Only this overload sets channelNameVM; through the other it stays null, and
		// RestoreChannels then passes a name list holding a single null.
		this.channelNameVM = channelNameVM;
	}

	/// <summary>
	/// Makes the inputs of a channel from the default channel names, the channel, the server, the
	/// inputs and the streamers.
	/// </summary>
	[JsonIgnore]
	public Func<IEnumerable<string>, int, ServerId, IEnumerable<IPreviewInput>, IEnumerable<ISoldeNiaStream>, IEnumerable<IPreviewInput>> InputFactory { get; set; }

	/// <summary>
	/// The services of the channels.
	/// </summary>
	[JsonIgnore]
	public IList<ChannelService> ChannelServices { get; }

	/// <summary>
	/// The streaming configurations of the channels, this one first.
	/// </summary>
	[JsonIgnore]
	public IList<IStreamConfiguration> StreamingVMs { get; }

	/// <summary>
	/// Finds the cameras whose timecode the streams can carry.
	/// </summary>
	[JsonIgnore]
	public OnvifCameraService TimecodeCameraService { get; } = new OnvifCameraService();

	/// <summary>
	/// The inputs that the channels stream.
	/// </summary>
	[JsonIgnore]
	public IEnumerable<IPreviewInput> Inputs { get; private set; }

	/// <summary>
	/// Raised when streams become available.
	/// </summary>
	public event EventHandler<VideoStreamEventArgs> StreamsAvailable;

	/// <summary>
	/// Makes the channel's inputs again through InputFactory, from the selected server, and
	/// reports the streamers as available.
	/// </summary>
	public void RestoreChannels()
	{
		// If InputFactory is null, the ?. yields null and ?? keeps the current Inputs. Otherwise
		// the factory gets a one-element name list, channel index 0, the selected server, the
		// current inputs and the streamers, and ToList materialises its result so later reads do
		// not rerun its query; a factory that returns null makes ToList throw.
		Inputs = InputFactory?.Invoke([channelNameVM?.ChannelName], 0, selectedServer, Inputs, Streamers).ToList() ?? Inputs;
		// Raised after Inputs is replaced, so handlers see the new inputs, and raised even when no
		// factory ran; the arguments carry a fresh array of Streamers.
		StreamsAvailable?.Invoke(this, new VideoStreamEventArgs { Streamers = Streamers.ToArray() });
	}

	/// <summary>
	/// The channel's stream, which is the selected streamer.
	/// </summary>
	[JsonIgnore]
	public ISoldeNiaStream MappedChannel => selectedStreamer;

	public bool ShowPointToPoint { get; }

	public bool IsAutoReconnect => isAutoReconnect;

	[JsonIgnore]
	public RelayCommand ShowUrlDialogCmd { get; }

	[JsonIgnore]
	public RelayCommand StopCmd { get; }

	public ServerId SelectedServer => selectedServer;

	[JsonIgnore]
	public IEnumerable<ISoldeNiaStream> Streamers { get; }

	[PropertyConverter(typeof(AutoSettingConverter))]
	public Size Resolution => resolution;

	[JsonIgnore]
	public RelayCommand CopyUrlCmd { get; }

	[JsonIgnore]
	public IEnumerable<int> BitRates { get; }

	public int PresentationId => presentationId;

	[PropertyConverter(typeof(AutoSettingConverter))]
	public double FrameRate => framerate;

	[JsonIgnore]
	public Size SourceResolution { get; private set; }

	public string Address => address;

	public int AudioBitrate => audioBitrate;

	public event EventHandler<ServerId> SelectedServerChanged;

	[JsonIgnore]
	public RelayCommand CopyLinkCmd { get; }

	[JsonIgnore]
	public int ReRequestFactor => reRequestFactor;

	public bool IsDataEmbedded => false;

	[JsonIgnore]
	public string ConnectionId { get; set; }

	[JsonIgnore]
	public IEnumerable<ServerId> Servers { get; }

	/// <summary>
	/// Returns the same streamer as MappedChannel, but unlike it is not marked JsonIgnore.
	/// </summary>
	public ISoldeNiaStream SelectedStreamer => selectedStreamer;

	public string PeerIP => peerIP;

	[JsonIgnore]
	public Presentation Presentation => presentation;

	[JsonIgnore]
	public bool IsReconnecting => isReconnecting;

	public int DataEmbedFrequency => dataEmbedFrequency;

	public bool StreamOnStart => streamOnStart;

	[JsonIgnore]
	public RelayCommand RefreshCmd { get; }

	/// <summary>
	/// The stream id associated with the server. Required for the Sendout application.
	/// </summary>
	[JsonIgnore]
	public string StreamId => streamId;

	[JsonIgnore]
	public ObservableCollection<Presentation> Presentations { get; }

	[JsonIgnore]
	public virtual RelayCommand StartCmd { get; }

	public event EventHandler<bool?> IsStreamingChanged;

	[JsonIgnore]
	public IEnumerable<double> FrameRates { get; }

	[JsonIgnore]
	public bool IsRemoteOnly => isRemoteOnly;

	public bool IsAudioEnabled => isAudioEnabled;

	[JsonIgnore]
	public bool? IsStreaming => isStreaming;

	[JsonIgnore]
	public virtual IEnumerable<Size> Resolutions { get; }

	[JsonIgnore]
	public StreamClientInfo StreamClientInfo => streamClientInfo;

	[PrimaryKey]
	public int Id { get; set; }
}
