/*
 * Exposes product and licence details, such as title, version, layout and channel count, as
 * read-only properties. Only the channel count is filled in by the constructor, from the licence
 * service's selected licence; the other fields keep their defaults.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using SoldeNia.Core.Models;
using DravaFen.Models;
using DravaFen.Services;
using DravaFen.Views;
using SymeBex.Attributes;
using SymeBex.Extensions;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.ViewModels;

public class SKUVM : ObservableObject
{
	private bool allowEdgeStreaming;
	private bool allowEdgeInput;
	private bool isValidLaunchCode;
	private string applicationTitle;
	private string applicationIdentity;
	private string displayVersion;
	private string layout;
	private string manualFilename;
	private int numberOfChannels;
	private SoldeNiaVersion version;
	public SoldeNiaVersion Version => version;

	public string ManualFilename => manualFilename;

	public string DisplayVersion => displayVersion;

	public bool IsValidLaunchCode => isValidLaunchCode;

	public string ApplicationTitle => applicationTitle;

	public string Layout => layout;

	public bool AllowEdgeStreaming => allowEdgeStreaming;

	public string ApplicationIdentity => applicationIdentity;

	public int NumberOfChannels => numberOfChannels;

	/// <summary>
	/// Takes the channel count from the selected licence; with no licence there are no channels.
	/// </summary>
	public SKUVM(LicenseService licenseService)
	{
		// The count is copied once here, for example 4 from a four-channel licence, and is not
		// updated if the selection later changes.
		numberOfChannels = licenseService.SelectedLicense?.NumberOfChannels ?? 0;
	}
}
