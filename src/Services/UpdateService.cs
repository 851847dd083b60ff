using GalaSoft.MvvmLight;

using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;


using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Desktop.Services;
using DravaFen.ViewModels;

using SymeBex.Enums;
using SoldeNia.Core.Features.MAPI;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;

using Environment = System.Environment;
using System.Security.Principal;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Models;
using SoldeNia.Core.Features.Requests;
using SoldeNia.Core.Features.Requests.Services;

namespace DravaFen.Services
{
    /// <seealso cref="ObservableObject" />
    public class UpdateService
        : ObservableObject
    {
        private const string VersionFullPattern = @"(\d+)\.(\d+)\.(\d+)(?:\.(\d+))?(?:-(\w+))?";
        /// <summary>
        /// Same as the full pattern without the suffix, for example 2.4.1 matches with the fourth
        /// group left empty.
        /// </summary>
        private const string VersionNumberPattern = @"(\d+)\.(\d+)\.(\d+)(?:\.(\d+))?";
        private readonly string container;
        private readonly IDialogService dialog;
        private readonly DeploymentEnvironments environment;
        private readonly EmailService email;
        private readonly Uri restAddress;
        private readonly SoldeNiaVersion version;

        private RelayCommand downloadUpdateCmd;
        private RelayCommand<DateTime> downloadUpdateEndDateCmd;

        /// <summary>
        /// While a check runs, both download commands report they cannot execute.
        /// </summary>
        private bool isChecking;

        /// <summary>
        /// Determines whether an update may be downloaded.
        /// </summary>
        /// <returns><c>true</c> if no check is running; otherwise, <c>false</c>.</returns>
        private bool CanDownloadUpdate() => !this.IsChecking;

        /// <summary>
        /// Determines whether an update may be downloaded for the given end date.
        /// </summary>
        /// <param name="date">The end date.</param>
        /// <returns><c>true</c> if no check is running; otherwise, <c>false</c>.</returns>
        private bool CanDownloadUpdateEndDate(DateTime date) => !this.IsChecking;

        /// <summary>
        /// Gets the download update end date command.
        /// </summary>
        /// <value>
        /// The download update end date command.
        /// </value>
        public RelayCommand<DateTime> DownloadUpdateEndDateCmd { get; }

        /// <summary>
        /// Gets the download update command.
        /// </summary>
        /// <value>
        /// The download update command.
        /// </value>
        public RelayCommand DownloadUpdateCmd { get; }

        /// <summary>
        /// Gets a value indicating whether the [service view model has is checking for updates].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is checking]; otherwise, <c>false</c>.
        /// </value>
        public bool IsChecking => this.isChecking;
    }
}
