/*
 * Mirrors a base directory, a directory template and a filename template as bindable properties.
 * When built with a service, the constructor subscribes to the service's three change events, and
 * each handler copies the new value into the matching property, whose setter raises a change
 * notification through Set. The parameterless constructor, used for JSON, leaves service null and
 * subscribes to nothing, so such an instance changes only when its setters are called.
 */
using System.IO;
using System.Reflection;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.Identity;
using SoldeNia.Standard.Interfaces;
using DravaFen.Services;
using SymeBex.Attributes;

namespace DravaFen.ViewModels;

/// <summary>
/// Backed up SCI Path settings.
/// </summary>
[Obfuscation(Exclude = true)]
public class SCIPathSourceVM : ObservableObject, ISetting, IId
{
	private readonly SCIPathSourceService service;
	private DirectoryInfo baseDirectory;
	private string directoryTemplate;
	private string mediaFilenameTemplate;
	private RelayCommand selectDirectoryCmd;

	public string DirectoryTemplate
	{
		get => directoryTemplate;
		set => Set(ref directoryTemplate, value);
	}

	public DirectoryInfo BaseDirectory
	{
		get => baseDirectory;
		set => Set(ref baseDirectory, value);
	}

	[JsonIgnore]
	public RelayCommand SelectDirectoryCmd { get; }

	/// <summary>
	/// Backed by mediaFilenameTemplate; Set takes the caller's name, so the notification names
	/// FilenameTemplate, not the field.
	/// </summary>
	public string FilenameTemplate
	{
		get => mediaFilenameTemplate;
		set => Set(ref mediaFilenameTemplate, value);
	}

	[JsonConstructor]
	public SCIPathSourceVM()
	{
	}

	[PrimaryKey]
	public int Id { get; set; }

	/// <summary>
	/// Follows the base directory and templates that the service gives.
	/// </summary>
	public SCIPathSourceVM(SCIPathSourceService service)
	{
		this.service = service;
		service.BaseDirectoryChanged += OnBaseDirectoryChanged;
		service.DirectoryTemplateChanged += OnDirectoryTemplateChanged;
		service.FilenameTemplateChanged += OnFilenameTemplateChanged;
	}

	private void OnBaseDirectoryChanged(object sender, DirectoryInfo e) => BaseDirectory = e;

	private void OnDirectoryTemplateChanged(object sender, string e) => DirectoryTemplate = e;

	private void OnFilenameTemplateChanged(object sender, string e) => FilenameTemplate = e;
}
