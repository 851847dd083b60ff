using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Features.Identity;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Clients;
using DravaFen.Features.DataSync;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.ViewModels;

/// <summary>
/// Backed up settings.
/// </summary>
[Obfuscation(Exclude = true)]
public class PresentationInputVM : ObservableObject, IPreviewInputVM, ISetting, IId
{
	private readonly IDialogService dialog;
	private readonly IDispatcher dispatcher;
	private readonly IdentityService identityService;
	private readonly ILogger logger;
	private readonly PresentationSourcesService presentationService;
	private readonly IEnumerable<IDataStreamInput> streamInputs;
	private string accessCode;
	private string address;
	private Channel channel;
	private bool ignoreAccessCode;
	private IDataStreamInput input;
	private bool isRefreshing;
	/// <summary>
	/// Nullable so a third state can sit between started and stopped.
	/// </summary>
	private bool? isStarted;
	/// <summary>
	/// A copy of this input, kept alongside the live instance.
	/// </summary>
	private PresentationInputVM pClone;
	private RelayCommand refreshCmd;
	private string resolution;
	private RelayCommand restartCmd;
	private RelayCommand restartInputCmd;
	private PresentationSources selectedPresentation;
	private RelayCommand<int> setLatencyCmd;
	private RelayCommand startCmd;
	private RelayCommand startOneTimeCmd;
	private RelayCommand stopCmd;
	private string summary;
	private bool isValidAccessCode;

	[JsonIgnore]
	public RelayCommand<int> SetLatencyCmd { get; }

	[JsonIgnore]
	public RelayCommand StopCmd { get; }

	/// <summary>
	/// Always "Presentation", taken from ToString.
	/// </summary>
	[JsonIgnore]
	public string InputType => ToString();

	public bool IsValidAccessCode => isValidAccessCode;

	[JsonIgnore]
	public RelayCommand RestartCmd { get; }

	[JsonIgnore]
	public RelayCommand RestartInputCmd { get; }

	/// <summary>
	/// Unlike GlobalSettingsVM, this Id is serialized as well as used as the store key.
	/// </summary>
	[PrimaryKey]
	public int Id { get; set; }

	public Channel Channel => channel;

	/// <summary>
	/// Fixed type label shown through InputType.
	/// </summary>
	public override string ToString()
	{
		return "Presentation";
	}

	public string Summary => summary;

	[JsonIgnore]
	public RelayCommand RestartInputInputCmd { get; }

	public event EventHandler Connected;

	[JsonIgnore]
	public ObservableCollection<PresentationSources> PresentationSources { get; }

	public bool? IsStarted => isStarted;

	/// <summary>
	/// JsonIgnore keeps the access code out of saved settings, so it must be entered again each
	/// session.
	/// </summary>
	[JsonIgnore]
	public string AccessCode => accessCode;

	[JsonProperty]
	public string Address { get => address; private set => address = value; }

	public event EventHandler Disconnected;

	/// <summary>
	/// Raised when the user stops the input, which is then not reconnected.
	/// </summary>
	public event EventHandler UserStopped;

	/// <summary>
	/// Plays the presentation at Address through the input, which reports when it connects and
	/// disconnects.
	/// </summary>
	public PresentationInputVM(IDataStreamInput input, string address)
	{
		this.input = input;
		this.address = address;
		LiveSourceVM = new LiveSourceVM();
		StopCmd = stopCmd = new RelayCommand(async () =>
		{
			await input.StopAsync();
			SetIsStarted(false);
			UserStopped?.Invoke(this, EventArgs.Empty);
		});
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

	/// <summary>
	/// Starts the input at the presentation's address.
	/// </summary>
	public Task Initialize() => input.StartAsync(address);

	/// <summary>
	/// The live source that streams the presentation into its channel.
	/// </summary>
	[JsonIgnore]
	public LiveSourceVM LiveSourceVM { get; }

	/// <summary>
	/// The presentation's address; the same as Address.
	/// </summary>
	public string IPAddress => Address;

	/// <summary>
	/// Streams the presentation into its channel.
	/// </summary>
	public Task StartStreaming() => LiveSourceVM.StartStreamingAsync();

	/// <summary>
	/// Stops streaming the presentation into its channel.
	/// </summary>
	public Task StopStreaming() => LiveSourceVM.StopStreamingAsync();

	/// <summary>
	/// Stops the input and releases the live source.
	/// </summary>
	public async Task Dispose()
	{
		await input.StopAsync();
		await LiveSourceVM.Dispose();
	}

	private void SetIsStarted(bool? value)
	{
		if (Set(nameof(IsStarted), ref isStarted, value))
		{
			IsStartedChanged?.Invoke(this, value);
		}
	}

	[JsonIgnore]
	public PathGeometry Icon { get; }

	public PresentationSources SelectedPresentation => selectedPresentation;

	[JsonIgnore]
	public RelayCommand StartOneTimeCmd { get; }

	/// <summary>
	/// Carries the nullable started state, so handlers must deal with null as well as true and
	/// false.
	/// </summary>
	public event EventHandler<bool?> IsStartedChanged;

	[JsonIgnore]
	public RelayCommand RefreshCmd { get; }

	[JsonIgnore]
	public RelayCommand StartCmd { get; }

	public bool IsRefreshing => isRefreshing;

	[JsonIgnore]
	public bool IgnoreAccessCode => ignoreAccessCode;
}
