/*
 * Gathers the inspector's recording, event, streaming, preview, settings and audio services. Only
 * the audio service and the grid recording come in through the constructor shown. The overlay flag
 * notifies bindings through ObservableObject.Set, and HideOverlayCmd turns it off.
 * IsInspectionStarted and InspectionDirectory can be changed only from inside the class.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Features.DefinedData;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Enum;
using DravaFen.API.Interfaces;
using DravaFen.Features.Grid;
using DravaFen.Services;
using DravaFen.ViewModels;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using System.Collections.Generic;
using SymeBex.Settings;
using SoldeNia.Inspector.WPF.UI.Models;
using SoldeNia.Core.Desktop.Services;

namespace DravaFen.Features.Inspector
{
    /// <summary>
    /// Holds grid recording and screengrab services for the inspector 
    /// and provides them as one for easy control in the client window
    /// </summary>
    public class InspectorService : ObservableObject
    {
        private const string InspectionConfigFile = "inspection.json";
        private readonly SyncRecordingService clipRecordingService;
        private readonly DefinedDataRepo dataRepo;
        private readonly IDispatcher dispatcher;

        private readonly EventsService eventsService;

        private readonly GlobalSettingsVM globalSettings;

        private readonly GridPathSourceService gridPathSourceService;
        private readonly SyncRecordingService gridRecordingService;

        private readonly InspectorStreamingService inspectorStreamingService;

        private readonly IEnumerable<PreviewVM> previews;

        private readonly RecentInspectionService recentInspectionService;

        private readonly SKUVM skuvm;

        private readonly ITimeSourceService timeSourceService;
        private InspectorAudioService audioService;
        private RelayCommand hideOverlayCmd;
        private bool isInspectionStarted;

        private bool showInspectionInProgressOverlay;

        /// <summary>
        /// Holds the inspection's audio and the grid's synchronised recording.
        /// </summary>
        public InspectorService(InspectorAudioService audioService, SyncRecordingService gridRecordingService)
        {
            // The audio service goes into a field that is not readonly, unlike the grid recording,
            // so code inside the class can replace it later.
            this.audioService = audioService;
            this.gridRecordingService = gridRecordingService;
        }

        public bool ShowInspectionInProgressOverlay
        {
            get => showInspectionInProgressOverlay;
            // Set writes the field and raises PropertyChanged only when the new value differs, so
            // clearing an overlay that is already hidden notifies nothing.
            private set => Set(ref showInspectionInProgressOverlay, value);
        }

        /// <summary>
        /// Created on first read and cached in hideOverlayCmd; it only hides the overlay and leaves
        /// the inspection state alone.
        /// </summary>
        public RelayCommand HideOverlayCmd => hideOverlayCmd
                    ?? (hideOverlayCmd = new RelayCommand(() => ShowInspectionInProgressOverlay = false));

        public string InspectionDirectory { get; private set; }

        public InspectorAudioService AudioService => audioService;

        public bool IsInspectionStarted => isInspectionStarted;
    }
}
