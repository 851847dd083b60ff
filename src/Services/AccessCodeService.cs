using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;

using DravaFen.ViewModels;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Desktop.Services;

using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using DravaFen.Models;
using System.Collections.Generic;
using System.Linq;
using SoldeNia.Standard.Models;

namespace DravaFen.Services
{
    /// <summary>
    /// Service that handles entering an access code for validation.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    public partial class AccessCodeService
        : ObservableObject
    {
        /// <summary>
        /// Set once and never reassigned; the collections are enumerated again on each use, not
        /// copied.
        /// </summary>
        private readonly IDispatcher dispatcher;
        private readonly IEnumerable<InputMonitorService> inputMonitorServices;
        private readonly IEnumerable<PresentationInputVM> inputs;
        private readonly TransitionerService transitioner;
        private readonly IEnumerable<PriorityVideo> videos;

        /// <summary>
        /// True while the access code dialog is showing.
        /// </summary>
        private bool isDialogOpen;

        private RelayCommand startInputsCmd;

        /// <summary>
        /// Gets a value indicating whether this instance is access code dialog open.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is access code dialog open; otherwise, <c>false</c>.
        /// </value>
        public bool IsDialogOpen => this.isDialogOpen;

        /// <summary>
        /// Gets the start inputs command.
        /// </summary>
        /// <value>
        /// The start inputs command.
        /// </value>
        public RelayCommand StartInputsCmd => this.startInputsCmd
                                              ??= new RelayCommand(this.StartInputsFromDialog);

        /// <summary>
        /// Gets the presentations.
        /// </summary>
        /// <value>
        /// The presentations.
        /// </value>
        public ObservableCollection<PresentationAccessCodeEntry> Presentations { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessCodeService"/> class over the
        /// inputs, their monitors and the videos that start once an access code is entered.
        /// </summary>
        public AccessCodeService(IDispatcher dispatcher, IEnumerable<PresentationInputVM> inputs, IEnumerable<InputMonitorService> inputMonitorServices, IEnumerable<PriorityVideo> videos, TransitionerService transitioner)
        {
            this.dispatcher = dispatcher;
            this.inputs = inputs;
            this.inputMonitorServices = inputMonitorServices;
            this.videos = videos;
            this.transitioner = transitioner;
            this.Presentations = new ObservableCollection<PresentationAccessCodeEntry>();
        }

        /// <summary>
        /// Starts the inputs, then their monitors, then the videos' previews, and closes the
        /// dialog.
        /// </summary>
        private async Task StartInputs()
        {
            foreach (var input in this.inputs)
            {
                await input.Initialize();
            }

            foreach (var monitor in this.inputMonitorServices)
            {
                monitor.Start();
            }

            foreach (var video in this.videos)
            {
                video.PreviewVM?.Start();
            }

            this.Set(nameof(this.IsDialogOpen), ref this.isDialogOpen, false);
        }

        /// <summary>
        /// Convenience method used to start inputs from the access code validation dialog.
        /// </summary>
        private void StartInputsFromDialog()
        {
            // Thin wrapper so the dialog command runs the same start logic as every other caller.
            this.StartInputs();
        }
    }
}
