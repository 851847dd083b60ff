using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using System;
using System.Reflection;
using System.Windows.Media.Imaging;

using SoldeNia.Standard.Interfaces;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Core.Desktop.Messaging.Interfaces;

using DravaFen.Features.Stills;
using DravaFen.Features.Recording;
using DravaFen.Features.RDI;
using DravaFen.ViewModels;

using SymeBex;
using SymeBex.DVR.ViewModels;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using DravaFen.Features.Rayfin;
using DravaFen.Features.AudioInput;

namespace DravaFen.MediaCaptureWizard
{
    /// <summary>
    /// Class that coordinates the capture of recordings and pictures and
    /// tracks the latest captured media.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    [Obfuscation(Exclude = true)]
    public partial class MediaCaptureService
        : ObservableObject
        , ISetting
        , IId
    {
        /// <summary>
        /// The dispatcher
        /// </summary>
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// The window grabber
        /// </summary>
        private readonly ForegroundWindowService windowGrabber;

        /// <summary>
        /// A function that builds the global settings.
        /// </summary>
        private readonly Func<GlobalSettingsVM> globalSettings;

        /// <summary>
        /// The data thumbnail
        /// </summary>
        private BitmapImage dataThumbnail;

        /// <summary>
        /// The dialog
        /// </summary>
        private IDialogService dialog;

        /// <summary>
        /// The identifier
        /// </summary>
        private int id;

        /// <summary>
        /// The latest picture file
        /// </summary>
        private string latestPictureFile;

        /// <summary>
        /// The latest picture thumbnail
        /// </summary>
        private BitmapImage latestPictureThumbnail;

        /// <summary>
        /// The latest recording file
        /// </summary>
        private string latestRecordingFile;

        /// <summary>
        /// The latest recording thumbnail
        /// </summary>
        private BitmapImage latestRecordingThumbnail;

        /// <summary>
        /// The media capture directory
        /// </summary>
        private string mediaCaptureDirectory;

        /// <summary>
        /// The media filename
        /// </summary>
        private string mediaFilename;

        /// <summary>
        /// The open file command
        /// </summary>
        private RelayCommand<string> openFileCmd;

        /// <summary>
        /// The reset media wizard command
        /// </summary>
        private RelayCommand resetMediaWizardCmd;

        /// <summary>
        /// The review internal media command
        /// </summary>
        private RelayCommand<string> reviewInternalMediaCmd;

        /// <summary>
        /// The review media command
        /// </summary>
        private RelayCommand reviewMediaCmd;

        /// <summary>
        /// The select directory command
        /// </summary>
        private RelayCommand selectDirectoryCmd;

        /// <summary>
        /// The show media capture wizard
        /// </summary>
        private bool showMediaCaptureWizard;

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaCaptureService"/> class.
        /// </summary>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="windowGrabber">The window grabber.</param>
        /// <param name="globalSettings">The global settings.</param>
        public MediaCaptureService(IDispatcher dispatcher,
                                   ForegroundWindowService windowGrabber,
                                   Func<GlobalSettingsVM> globalSettings)
        {
            // Dependencies are stored as given; none is checked for null here, so a null argument
            // surfaces only when the member is first used.
            this.dispatcher = dispatcher;
            this.windowGrabber = windowGrabber;
            // The settings are held as a factory, so each call builds or fetches the view model at
            // that moment instead of capturing one instance at construction.
            this.globalSettings = globalSettings;
            
            // The wizard starts visible, and nothing clears the flag.
            this.showMediaCaptureWizard = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaCaptureService"/> class that takes
        /// stills and repeated stills (RDI) through the given view models.
        /// </summary>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="windowGrabber">The window grabber.</param>
        /// <param name="globalSettings">The global settings.</param>
        /// <param name="pictureTakingVM">The picture taking view model.</param>
        /// <param name="rdiVM">The RDI view model.</param>
        public MediaCaptureService(IDispatcher dispatcher,
                                   ForegroundWindowService windowGrabber,
                                   Func<GlobalSettingsVM> globalSettings,
                                   PictureTakingVM pictureTakingVM,
                                   RDIVM rdiVM,
                                   SoldeNiaRecorderVM recordingVM = null)
            : this(dispatcher, windowGrabber, globalSettings)
        {
            this.PictureTakingVM = pictureTakingVM;
            this.RDIVM = rdiVM;
            this.SoldeNiaRecordingVM = recordingVM;
        }

        /// <summary>
        /// Gets the reset media wizard command.
        /// </summary>
        /// <value>
        /// The reset media wizard command.
        /// </value>
        [JsonIgnore]
        public RelayCommand ResetMediaWizardCmd => this.resetMediaWizardCmd
                                                   ??= new RelayCommand(this.Reset);

        /// <summary>
        /// Gets the recording view model.
        /// </summary>
        /// <value>
        /// The recording view model.
        /// </value>
        [JsonIgnore]
        public SoldeNiaRecorderVM SoldeNiaRecordingVM
        {
            // The private setter lets only this class assign the recorder view model, and
            // JsonIgnore keeps it out of the persisted settings.
            get;
            private set;
        }

        /// <summary>
        /// Gets the picture path view model.
        /// </summary>
        /// <value>
        /// The picture path view model.
        /// </value>
        public PicturePathVM PicturePathVM
        {
            // Getter-only, so it can be assigned only during construction; unlike most neighbours
            // it carries no JsonIgnore and is part of the serialized settings.
            get;
        }

        /// <summary>
        /// Gets the latest media filename.
        /// </summary>
        /// <value>
        /// The latest media filename.
        /// </value>
        public string MediaFilename => this.mediaFilename;

        /// <summary>
        /// Gets the latest recording thumbnail.
        /// </summary>
        /// <value>
        /// The latest recording thumbnail.
        /// </value>
        [JsonIgnore]
        public BitmapImage LatestRecordingThumbnail => this.latestRecordingThumbnail;

        /// <summary>
        /// Gets the rayfin control view model.
        /// </summary>
        /// <value>
        /// The rayfin control view model.
        /// </value>
        [JsonIgnore]
        public RayfinControlVM RayfinControlVM
        {
            // Assignable only from inside this class and excluded from JSON, so it is never
            // restored from settings.
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the media capture transitioner.
        /// </summary>
        /// <value>
        /// The media capture transitioner.
        /// </value>
        [JsonIgnore]
        public TransitionerService MediaCaptureTransitionerService
        {
            // Publicly settable so the owner can attach the transitioner after construction; it
            // may be null until then.
            get;
            set;
        }

        /// <summary>
        /// Gets the latest recording file.
        /// </summary>
        /// <value>
        /// The latest recording file.
        /// </value>
        [JsonIgnore]
        public string LatestRecordingFile => this.latestRecordingFile;

        /// <summary>
        /// Gets or sets the blackbox service.
        /// </summary>
        /// <value>
        /// The blackbox service.
        /// </value>
        [JsonIgnore]
        public BlackboxService BlackboxService
        {
            // Publicly settable and ignored by JSON; callers must assign it before use because
            // nothing here creates it.
            get;
            set;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [PrimaryKey]
        public int Id { get => this.id; set => this.id = value; }

        /// <summary>
        /// Gets the picture thumbnail.
        /// </summary>
        /// <value>
        /// The picture thumbnail.
        /// </value>
        [JsonIgnore]
        public BitmapImage LatestPictureThumbnail => this.latestPictureThumbnail;

        /// <summary>
        /// Gets the RDI view model.
        /// </summary>
        /// <value>
        /// The RDI view model.
        /// </value>
        public RDIVM RDIVM
        {
            // Getter-only and serialized, so its state travels with this object's settings.
            get;
        }

        /// <summary>
        /// Gets or sets the path source view model.
        /// </summary>
        /// <value>
        /// The path source view model.
        /// </value>
        public SCIPathSourceVM PathSourceVM
        {
            // Settable and serialized; replacing it swaps the path source used for captured media
            // names.
            get;
            set;
        }

        /// <summary>
        /// Gets the dialog service.
        /// </summary>
        /// <value>
        /// The dialog service.
        /// </value>
        public IDialogService Dialog => this.dialog;

        /// <summary>
        /// Gets the picture taking view model.
        /// </summary>
        /// <value>
        /// The picture taking view model.
        /// </value>
        [JsonIgnore]
        public PictureTakingVM PictureTakingVM
        {
            // Getter-only and not serialized; it must be created during construction.
            get;
        }

        /// <summary>
        /// Gets the review media command.
        /// </summary>
        /// <value>
        /// The review media command.
        /// </value>
        [JsonIgnore]
        public RelayCommand ReviewMediaCmd
        {
            // This getter-only command never uses the reviewMediaCmd field, and no constructor
            // sets it, so it stays null.
            get;
        }

        /// <summary>
        /// Gets the hot key service.
        /// </summary>
        /// <value>
        /// The hot key service.
        /// </value>
        public HotKeyService HotKeyService
        {
            // Serialized with the settings because it has no JsonIgnore.
            get;
        }

        /// <summary>
        /// Gets the review internal media command.
        /// </summary>
        /// <value>
        /// The review internal media command.
        /// </value>
        [JsonIgnore]
        public RelayCommand<string> ReviewInternalMediaCmd
        {
            // Getter-only and separate from the reviewInternalMediaCmd field; no constructor sets
            // it, so it stays null.
            get;
        }

        /// <summary>
        /// Gets the latest picture filename.
        /// </summary>
        /// <value>
        /// The latest picture filename.
        /// </value>
        [JsonIgnore]
        public string LatestPictureFile => this.latestPictureFile;

        /// <summary>
        /// Gets the data thumbnail.
        /// </summary>
        /// <value>
        /// The data thumbnail.
        /// </value>
        [JsonIgnore]
        public BitmapImage DataThumbnail => this.dataThumbnail;

        /// <summary>
        /// Gets the picture saving service.
        /// </summary>
        /// <value>
        /// The picture saving service.
        /// </value>
        [JsonIgnore]
        public PictureSavingService PictureSavingService
        {
            // Not serialized; exists only for the running session.
            get;
        }

        /// <summary>
        /// Gets the picture source selection service.
        /// </summary>
        /// <value>
        /// The picture source selection service.
        /// </value>
        public PictureSourceSelectionService PictureSourceSelectionService
        {
            // Serialized, so the chosen picture source is kept across sessions.
            get;
        }

        /// <summary>
        /// Gets the open file command.
        /// </summary>
        /// <value>
        /// The open file command.
        /// </value>
        [JsonIgnore]
        public RelayCommand<string> OpenFileCmd
        {
            // Getter-only and separate from the openFileCmd field; no constructor sets it, so it
            // stays null.
            get;
        }

        /// <summary>
        /// Gets or sets the audio recording service.
        /// </summary>
        /// <value>
        /// The audio recording service.
        /// </value>
        [JsonIgnore]
        public AudioRecordingService AudioRecordingService
        {
            // Settable and not serialized; null until an owner assigns it.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether [show media capture wizard].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show media capture wizard]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowMediaCaptureWizard => this.showMediaCaptureWizard;

        /// <summary>
        /// Starts the media capture wizard again: the latest media are forgotten and the wizard is
        /// shown.
        /// </summary>
        private void Reset()
        {
            this.latestPictureFile = null;
            this.latestRecordingFile = null;
            this.mediaFilename = null;
            this.Set(nameof(this.ShowMediaCaptureWizard), ref this.showMediaCaptureWizard, true);
            this.RaisePropertyChanged(nameof(this.LatestPictureFile));
            this.RaisePropertyChanged(nameof(this.LatestRecordingFile));
            this.RaisePropertyChanged(nameof(this.MediaFilename));
        }
    }
}
