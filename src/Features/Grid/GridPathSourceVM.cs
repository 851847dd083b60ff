/*
 * Setting view model that mirrors a GridPathSourceService. The constructor subscribes to the
 * service's base directory, filename template and directory template events, and each handler
 * copies the new value into the matching property, which raises PropertyChanged when the value
 * differs. The flow runs one way: setting these properties does not pass anything back to the
 * service. Recording and still paths, a refresh flag and several commands are exposed read-only.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Enums;
using DravaFen.Features.Rayfin;
using DravaFen.Services;
using SymeBex.Attributes;
using SymeBex.Enums;
using SymeBex.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Features.Grid
{
    [Obfuscation(Exclude = true)]
    public class GridPathSourceVM : ObservableObject, ISetting
    {
        /// <summary>
        /// The ${...} tokens use .NET date-time format parts from four-digit year down to
        /// milliseconds, followed by @ and a channel name token; a filled name therefore sorts by
        /// time, then by channel.
        /// </summary>
        private const string DefaultFilenameTemplate = "${yyyy}${MM}${dd}${HH}${mm}${ss}${fff}@${channelname}";

        private readonly IDialogService dialog;
        private readonly IDispatcher dispatcher;
        private readonly IEnumerable<RayfinService> rayfinServices;
        private readonly GridPathSourceService service;
        private readonly ForegroundWindowService windowGrabber;

        private RelayCommand applyCmd;
        private DirectoryInfo baseDirectory;
        private string directoryTemplate;
        private bool isRefreshRequired;
        private string mediaFilenameTemplate;
        private string recordingdirectory;
        private string recordingfilename;
        private RelayCommand reviewMediaCmd;
        private RelayCommand selectDirectoryCmd;
        private string stilldirectory;
        private string stillfilename;
        private RelayCommand updateCmd;

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Follows the base directory and the templates that the service holds.
        /// </summary>
        public GridPathSourceVM(GridPathSourceService service)
        {
            this.service = service;
            // These subscriptions give the service a reference to this view model, which keeps it
            // reachable for as long as the service lives.
            service.BaseDirectoryChanged += Service_BaseDirectoryChanged;
            service.FilenameTemplateChanged += Service_FilenameTemplateChanged;
            service.DirectoryTemplateChanged += Service_DirectoryTemplateChanged;
        }
        public DirectoryInfo BaseDirectory
        {
            get => baseDirectory;
            // Set compares DirectoryInfo by reference, so a new DirectoryInfo for the same path
            // still raises PropertyChanged.
            set => Set(ref baseDirectory, value);
        }
        public string DirectoryTemplate
        {
            get => directoryTemplate;
            set => Set(ref directoryTemplate, value);
        }
        [JsonIgnore]
        public RelayCommand ApplyCmd => applyCmd;
        [JsonIgnore]
        public RelayCommand ReviewMediaCmd => reviewMediaCmd;
        [JsonIgnore]
        public RelayCommand SelectDirectoryCmd => selectDirectoryCmd;
        /// <summary>
        /// Backed by mediaFilenameTemplate, and filled from the service's FilenameTemplateChanged
        /// event.
        /// </summary>
        public string FilenameTemplate
        {
            get => mediaFilenameTemplate;
            set => Set(ref mediaFilenameTemplate, value);
        }
        public string RecordingDirectory => recordingdirectory;
        public string RecordingFilename => recordingfilename;
        public bool IsRefreshRequired => isRefreshRequired;
        public RelayCommand UpdateCmd => updateCmd;
        public string StillDirectory => stilldirectory;
        public string StillFilename => stillfilename;

        /// <summary>
        /// Assigns directly on whatever thread the service raises the event on; no dispatcher is
        /// involved.
        /// </summary>
        private void Service_BaseDirectoryChanged(object? sender, DirectoryInfo e)
        {
            BaseDirectory = e;
        }

        private void Service_FilenameTemplateChanged(object? sender, string e)
        {
            FilenameTemplate = e;
        }

        private void Service_DirectoryTemplateChanged(object? sender, string e)
        {
            DirectoryTemplate = e;
        }
    }
}
