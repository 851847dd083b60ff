using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

using MPLATFORMLib;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Standard.Interfaces;

using DravaFen.ViewModels;

using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.Attributes;
using SoldeNia.Core.Models;
using SymeBex.SoldeNiaLive.Models;

namespace DravaFen.Features.VideoOutput
{
    /// <seealso cref="ObservableObject" />
    /// <seealso cref="ISetting" />
    [Obfuscation(Exclude = true)]
    public partial class VideoOutputVM
        : ObservableObject
        , ISetting
        , IId
    {
        /// <summary>
        /// The renderer plays the preview out to the selected output; both are fixed for this view
        /// model's lifetime.
        /// </summary>
        private readonly IDialogService dialogService;
        private readonly SoldeNiaPreview preview;
        private readonly MRendererClass renderer;

        /// <summary>
        /// Format reported by the playback device, kept apart from videoFormat, which is the format
        /// the user selects.
        /// </summary>
        private eMVideoFormat inputFormat;

        /// <summary>
        /// The start and stop commands have no can-execute checks, so both stay available whatever
        /// this flag is.
        /// </summary>
        private bool isStarted;

        /// <summary>
        /// Selected output name, persisted in settings; Outputs lists the choices and is not
        /// serialized.
        /// </summary>
        private string output;

        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        private eMVideoFormat videoFormat;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [PrimaryKey]
        public int Id { get; set; }
        /// <summary>
        /// Gets the stop command.
        /// </summary>
        /// <value>
        /// The stop command.
        /// </value>
        [JsonIgnore]
        public RelayCommand StopCmd => this.stopCmd
                                      ??= new RelayCommand(this.Stop);

        /// <summary>
        /// Gets or sets the output.
        /// </summary>
        /// <value>
        /// The output.
        /// </value>
        public string Output
        {
            get => this.output;
            set => this.Set(ref this.output, value);
        }

        /// <summary>
        /// Gets the selectable outputs.
        /// </summary>
        /// <value>
        /// The outputs.
        /// </value>
        [JsonIgnore]
        public IEnumerable<string> Outputs { get; }

        /// <summary>
        /// Gets the start command.
        /// </summary>
        /// <value>
        /// The start command.
        /// </value>
        [JsonIgnore]
        public RelayCommand StartCmd => this.startCmd
                                        ??= new RelayCommand(this.Start);

        /// <summary>
        /// Gets the input format of the playback device.
        /// </summary>
        /// <value>
        /// The input format of the playback device.
        /// </value>
        public eMVideoFormat InputFormat => this.inputFormat;

        /// <summary>
        /// Gets the selectable video formats.
        /// </summary>
        /// <value>
        /// The video formats.
        /// </value>
        [JsonIgnore]
        public IEnumerable<eMVideoFormat> VideoFormats { get; }

        /// <summary>
        /// Gets the video format.
        /// </summary>
        /// <value>
        /// The video format.
        /// </value>
        public eMVideoFormat VideoFormat => this.videoFormat;

        /// <summary>
        /// Gets a value indicating whether this instance is started.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is started; otherwise, <c>false</c>.
        /// </value>
        public bool IsStarted => this.isStarted;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoOutputVM"/> class, which renders the
        /// preview to a video output.
        /// </summary>
        /// <param name="preview">The preview.</param>
        public VideoOutputVM(SoldeNiaPreview preview)
        {
            this.preview = preview;
            this.renderer = new MRendererClass();
        }

        /// <summary>
        /// Renders the preview to the selected output.
        /// </summary>
        private void Start()
        {
            this.renderer.DeviceSet("renderer", this.output, string.Empty);
            this.renderer.ObjectStart(this.preview);
            this.Set(nameof(this.IsStarted), ref this.isStarted, true);
        }

        /// <summary>
        /// Stops rendering to the output.
        /// </summary>
        private void Stop()
        {
            this.renderer.ObjectClose();
            this.Set(nameof(this.IsStarted), ref this.isStarted, false);
        }
    }
}
