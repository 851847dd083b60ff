/*
 * Holds application-wide view settings as read-only properties over private fields, most of them
 * flags for which buttons and controls to show, plus two commands that switch between the grid
 * layout and the priority layout. Both commands end in SetIsGridLayout, so IsGridLayout is the one
 * flag this class itself changes. Set raises a change notification for IsGridLayout only when the
 * stored value actually differs. The commands and Id carry JsonIgnore and are left out of JSON, as
 * is ShowRtspParameters, while the other flags are not.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Features.Identity;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Standard.Models;
using DravaFen.Features.Clients;
using DravaFen.Features.DataSync;
using DravaFen.Features.Grid;
using DravaFen.Features.Input;
using DravaFen.Features.Recording;
using DravaFen.Services;
using DravaFen.Views;
using SymeBex.Attributes;
using SymeBex.DVR.Features.Encoding;
using SymeBex.DVR.ViewModels;
using SymeBex.Extensions;
using SymeBex.Interfaces;
using SymeBex.Overlay;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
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
	/// <summary>
	/// Nullable, so besides true and false it can hold null, a third state that
	/// RayfinBrowseContentsWeb passes on as is.
	/// </summary>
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

	[JsonIgnore]
	public bool ShowRtspParameters => showRtspParameters;

	public bool StreamOnOpen => streamOnOpen;

	public bool ShowRecordingButton => showRecordingButton;

	public bool ShowStillsButton => showStillsButton;

	public bool ShowEdgeButton => showEdgeButton;

	public bool ShowFullscreenButton => showFullscreenButton;

	/// <summary>
	/// Bound as a method group by the priority command in the constructor; passing false selects
	/// the priority layout.
	/// </summary>
	private void ToPriorityMode() => SetIsGridLayout(false);

	public GlobalSettingsVM()
	{
		// Each command is kept in its backing field and in its get-only property; with no
		// can-execute predicate given, RelayCommand reports both as always executable.
		ToGridModeCmd = toGridModeCmd = new RelayCommand(() => SetIsGridLayout(true));
		ToPriorityModeCmd = toPriorityModeCmd = new RelayCommand(ToPriorityMode);
	}

	/// <summary>
	/// Switches between the grid layout and the priority (single video) layout.
	/// </summary>
	private void SetIsGridLayout(bool value) => Set(nameof(IsGridLayout), ref isGridLayout, value);

	public bool ShowBlackboxButton => showBlackboxButton;

	public bool IsAutoAlign => isAutoAlign;

	[JsonIgnore]
	public RelayCommand ToGridModeCmd { get; }

	/// <summary>
	/// Starts false as a field default, so a new instance shows the priority layout until
	/// ToGridModeCmd runs.
	/// </summary>
	public bool IsGridLayout => isGridLayout;

	public bool ShowStreamButton => showStreamButton;

	public bool DownscaleInspectorOutput => downscaleInspectorOutput;

	public bool IsSoftwareFallbackEnabled => isSoftwareFallbackEnabled;

	public bool ShowDataOutput => showDataOutput;

	public bool ShowRayfinControls => showRayfinControls;

	[JsonIgnore]
	public RelayCommand ToPriorityModeCmd { get; }

	public bool? RayfinBrowseContentsWeb => rayfinBrowseContentsWeb;

	public bool IgnoreAccessCode => ignoreAccessCode;

	/// <summary>
	/// Settable from outside, unlike the read-only flags.
	/// </summary>
	[PrimaryKey]
	[JsonIgnore]
	public int Id { get; set; }

	public bool ShowImageEnhanceButton => showImageEnhanceButton;

	public bool RestartOnFailure => restartOnFailure;
}
