/*
 * Keeps a data-logging directory, directory template and file name as settings, and shows the file
 * that the logging service last wrote to. The constructor subscribes to the service's DataLogged
 * event. From then on, LatestLogFile follows each logged line, and it becomes null when data
 * arrives while logging is off. Set raises a change notification, so bound views update.
 */
using EmbedIO;
using EmbedIO.WebApi;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Stills;
using DravaFen.ViewModels;
using SymeBex.Attributes;
using System.IO;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Windows;
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class DataLoggingVM : ObservableObject, ISetting, IId
    {
        private DirectoryInfo directory;
        private string directoryTemplate;
        private string filename;
        private FileInfo? latestLogFile;
        private RelayCommand openCmd;

        private PathService? pathService;
        private RelayCommand selectDirectoryCmd;

        /// <summary>
        /// Commands are excluded from JSON, so only the settings are written out.
        /// </summary>
        [JsonIgnore]
        public RelayCommand SelectDirectoryCmd { get; }

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Shows the file that the logging service last wrote to.
        /// </summary>
        public DataLoggingVM(DataLoggingService dataLoggingService)
        {
            // From here on, the service's event holds a reference to this instance.
            dataLoggingService.DataLogged += OnDataLogged;
        }

        public DirectoryInfo Directory => directory;

        [JsonIgnore]
        public FileInfo? LatestLogFile
        {
            get => latestLogFile;
            private set => Set(ref latestLogFile, value);
        }

        private void OnDataLogged(object? sender, FileInfo? e)
        {
            // e is the file just written, or null when the service received data while not
            // logging, so the shown file clears in that case.
            LatestLogFile = e;
        }

        public string DirectoryTemplate => directoryTemplate;

        public string Filename => filename;

        [JsonIgnore]
        public RelayCommand OpenCmd { get; }

        private bool OpenCanExecute()
        {
            // Opening is offered only once a directory is set; Directory returns the field as it
            // is.
            return Directory != null;
        }
        public PathService? PathService => pathService;
    }
}
