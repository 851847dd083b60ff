using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Caching;
using SoldeNia.Core.Desktop.Features.File;
using SoldeNia.Core.Desktop.Features.UI;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Features.Identity;
using SoldeNia.Inspector.WPF.UI.Input;
using SoldeNia.Nexus;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Standard.Models;
using DravaFen.Features.Clients;
using DravaFen.Features.Clients.Inspector;
using DravaFen.Features.Clients.Rayfin;
using DravaFen.Features.Clients.Vnp;
using DravaFen.Features.DataSync;
using DravaFen.Features.Grid;
using DravaFen.Features.Input;
using DravaFen.Features.Licensing;
using DravaFen.Features.Media;
using DravaFen.Features.Recording;
using DravaFen.Features.Reporting;
using DravaFen.Features.RtspServer;
using DravaFen.Features.SeesoSDK;
using DravaFen.Services;
using DravaFen.Services.Priority;
using DravaFen.Services.Recording;
using DravaFen.Services.Stills;
using DravaFen.Services.Streaming;
using DravaFen.Views;
using SymeBex.Attributes;
using SymeBex.Containers;
using SymeBex.DVR.Features.ClosedCaptioning;
using SymeBex.DVR.Features.Encoding;
using SymeBex.DVR.Features.ShadowManagement;
using SymeBex.DVR.ViewModels;
using SymeBex.Encryption;
using SymeBex.EventArguments;
using SymeBex.Extensions;
using SymeBex.Infrastructure;
using SymeBex.Interfaces;
using SymeBex.Networking;
using SymeBex.Overlay;
using SymeBex.Secret;
using SymeBex.Sendout.ViewModels;
using SymeBex.SoldeNiaLive.Features.Channels;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SubCUI.Settings;
using SymeBex.Synchronization;
using SymeBex.Validation;
using Color = System.Windows.Media.Color;
using Microsoft.Extensions.Logging;
using System.Threading.Channels;

namespace DravaFen.ViewModels;

/// <summary>
/// Backed up settings.
/// </summary>
[Obfuscation(Exclude = true)]
public partial class GlobalSettingsVM : ObservableObject, ISetting, IId
{
	private readonly IDispatcher dispatcher;
	private readonly GridVM gridVM;
	private readonly SoldeNiaWriter[] inspectorSRTOutputs;
	private readonly int numberOfChannels;
	private readonly IEnumerable<PresentationInputVM> presentationInputs;
	private readonly PreviewVM[] previewVMs;
	private readonly SoldeNiaRecorder[] recordingVMs;
	private readonly IEnumerable<SoldeNiaMultiStreamingVM> streamingVMs;
	private bool downscaleInspectorOutput;
	private bool ignoreAccessCode;
	private bool isAutoAlign;
	private bool isGridLayout;
	private bool isSoftwareFallbackEnabled;
	private bool? rayfinBrowseContentsWeb;
	private bool restartOnFailure;
	private bool showBlackboxButton;
	private bool showDataOutput;
	private bool showEdgeButton;
	private bool showFullscreenButton;
	private bool showImageEnhanceButton;
	private bool showRayfinControls;
	private bool showRecordingButton;
	private bool showRtspParameters;
	private bool showStillsButton;
	private bool showStreamButton;
	private bool streamOnOpen;
	private RelayCommand toGridModeCmd;
	private RelayCommand toPriorityModeCmd;

	/// <summary>
	/// Excluded from the saved JSON, so this flag does not survive between sessions.
	/// </summary>
	[JsonIgnore]
	public bool ShowRtspParameters => showRtspParameters;

	public bool StreamOnOpen => streamOnOpen;

	public bool ShowRecordingButton => showRecordingButton;

	public bool ShowStillsButton => showStillsButton;

	public bool ShowEdgeButton => showEdgeButton;

	public bool ShowFullscreenButton => showFullscreenButton;

	/// <summary>
	/// Priority mode is the non-grid layout, so switching to it clears the grid flag rather than
	/// setting a separate mode.
	/// </summary>
	private void ToPriorityMode() => SetIsGridLayout(false);

	public bool ShowBlackboxButton => showBlackboxButton;

	public bool IsAutoAlign => isAutoAlign;

	/// <summary>
	/// Commands are JsonIgnore because they hold behaviour, not state, and must be rebuilt after
	/// loading.
	/// </summary>
	[JsonIgnore]
	public RelayCommand ToGridModeCmd { get; }

	public bool IsGridLayout => isGridLayout;

	public bool ShowStreamButton => showStreamButton;

	public bool DownscaleInspectorOutput => downscaleInspectorOutput;

	public bool IsSoftwareFallbackEnabled => isSoftwareFallbackEnabled;

	public bool ShowDataOutput => showDataOutput;

	public bool ShowRayfinControls => showRayfinControls;

	[JsonIgnore]
	public RelayCommand ToPriorityModeCmd { get; }

	/// <summary>
	/// Nullable so that a setting never chosen can be told apart from an explicit false.
	/// </summary>
	public bool? RayfinBrowseContentsWeb => rayfinBrowseContentsWeb;

	/// <summary>
	/// When true the access code check is bypassed for presentations.
	/// </summary>
	public bool IgnoreAccessCode => ignoreAccessCode;

	/// <summary>
	/// Key used by the settings store; it is JsonIgnore, so it is not part of the serialized
	/// settings body.
	/// </summary>
	[PrimaryKey]
	[JsonIgnore]
	public int Id { get; set; }

	public bool ShowImageEnhanceButton => showImageEnhanceButton;

	public bool RestartOnFailure => restartOnFailure;
}
