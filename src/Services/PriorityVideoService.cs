using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using MPLATFORMLib;

using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Desktop.Services;

using DravaFen.Features;
using DravaFen.Features.AudioInput;
using DravaFen.Features.Data;
using DravaFen.Features.Edge;
using DravaFen.Features.EthernetInput;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Reconnection;
using DravaFen.Features.RTSPOutput;
using DravaFen.Features.VideoOutput;
using DravaFen.MediaCaptureWizard;
using DravaFen.ViewModels;
using SymeBex;
using SymeBex.Interfaces;
using SymeBex.Overlay.ViewModels;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Services
{
    /// <summary>
    /// Service that tracks the available videos, the active videos and the priority video.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    public partial class PriorityVideoService
        : ObservableObject
    {
        /// <summary>
        /// Kept as a single instance captured at construction, unlike services that take a settings
        /// factory.
        /// </summary>
        private readonly GlobalSettingsVM globalSettings;
        private readonly SKUVM skuVM;

        /// <summary>
        /// Cached count of ActiveVideos, kept as a separate field so the UI can bind to a plain
        /// number.
        /// </summary>
        private int activeVideosLength;

        /// <summary>
        /// True when at least one video is streaming; it is derived over all videos, not just the
        /// priority one.
        /// </summary>
        private bool isAnyStarted;
        private bool isPreviewing;

        /// <summary>
        /// The one video treated as primary; PriorityVideoChanged reports it whenever it is
        /// replaced.
        /// </summary>
        private PriorityVideo priorityVideo;

        /// <summary>
        /// Created lazily on first access and then reused for the life of the service.
        /// </summary>
        private RelayCommand<PriorityVideo> setPriorityVideoCmd;
        private RelayCommand toggleIsPreviewingCmd;

        /// <summary>
        /// Initializes a new instance of the <see cref="PriorityVideoService"/> class, with no
        /// videos yet.
        /// </summary>
        public PriorityVideoService()
        {
            Videos = [];
            ActiveVideos = new ObservableCollection<PriorityVideo>();
        }

        /// <summary>
        /// Adds a channel's video to the videos and to the active videos.
        /// </summary>
        public void Add(PriorityVideo video)
        {
            Videos = [.. Videos, video];
            ActiveVideos.Add(video);
            this.Set(nameof(this.ActiveVideosLength), ref this.activeVideosLength, ActiveVideos.Count);
        }

        /// <summary>
        /// Gets the priority videos.
        /// </summary>
        /// <value>
        /// The priority videos.
        /// </value>
        public PriorityVideo[] Videos { get; private set; }

        /// <summary>
        /// Gets a value indicating whether any video is streaming online.
        /// </summary>
        /// <value>
        ///   <c>true</c> if any video is streaming online; otherwise, <c>false</c>.
        /// </value>
        public bool IsAnyStarted => this.isAnyStarted;

        /// <summary>
        /// Gets the length of active videos.
        /// </summary>
        /// <value>
        /// The length of active videos.
        /// </value>
        public int ActiveVideosLength => this.activeVideosLength;

        /// <summary>
        /// Gets the toggle is previewing command.
        /// </summary>
        /// <value>
        /// The toggle is previewing command.
        /// </value>
        public RelayCommand ToggleIsPreviewingCmd => this.toggleIsPreviewingCmd
                                                     ??= new RelayCommand(this.ToggleIsPreviewing);

        /// <summary>
        /// Gets the active videos.
        /// </summary>
        /// <value>
        /// The active videos.
        /// </value>
        public ObservableCollection<PriorityVideo> ActiveVideos { get; }

        /// <summary>
        /// Gets the set priority video command.
        /// </summary>
        /// <value>
        /// The set priority video command.
        /// </value>
        public RelayCommand<PriorityVideo> SetPriorityVideoCmd => this.setPriorityVideoCmd
                                                                  ??= new RelayCommand<PriorityVideo>(this.SetPriorityVideo);

        /// <summary>
        /// Gets a value indicating whether this instance is previewing.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is previewing; otherwise, <c>false</c>.
        /// </value>
        public bool IsPreviewing => this.isPreviewing;

        /// <summary>
        /// Occurs when [active video changed].
        /// </summary>
        public event EventHandler<PriorityVideo> PriorityVideoChanged;

        /// <summary>
        /// Gets the priority video.
        /// </summary>
        /// <value>
        /// The priority video.
        /// </value>
        public PriorityVideo PriorityVideo => this.priorityVideo;

        /// <summary>
        /// Gets the index of the selected.
        /// </summary>
        /// <value>
        /// The index of the selected.
        /// </value>
        public int SelectedIndex { get; }

        /// <summary>
        /// Turns the preview of the videos on or off.
        /// </summary>
        private void ToggleIsPreviewing()
        {
            this.Set(nameof(this.IsPreviewing), ref this.isPreviewing, !this.isPreviewing);
        }

        /// <summary>
        /// Makes the video the priority video and reports it through PriorityVideoChanged.
        /// </summary>
        /// <param name="video">The video.</param>
        private void SetPriorityVideo(PriorityVideo video)
        {
            if (this.Set(nameof(this.PriorityVideo), ref this.priorityVideo, video))
            {
                this.PriorityVideoChanged?.Invoke(this, video);
            }
        }
    }
}
