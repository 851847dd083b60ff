/*
 * View model for one IP camera input that plays its stream through a SoldeNiaFileClass and exposes
 * connection, decoding and statistics values for binding. The constructor hooks the stream's video
 * canvas Show and Hide events, which drive HasVideo and in turn HasVideoChanged. It also starts a
 * timer that, once a second, pulls a short and a full statistics string from the stream into Stats
 * and FullStats. Connection values and commands are read-only, and the input identifies itself as
 * "IP Camera" both in ToString and InputType.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Inspector;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shell;
using Size = System.Drawing.Size;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.EthernetInput
{
    [Obfuscation(Exclude = true)]
    public class EthernetInputVM : ObservableObject, ISetting, IPreviewInputVM
    {
        protected readonly IDialogService dialog;
        private readonly IDispatcher dispatcher;
        private readonly SoldeNiaFileClass fileClass;
        private readonly ILogger logger;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so Stats and FullStats
        /// change notifications come from that thread rather than the UI thread.
        /// </summary>
        private readonly Timer statsTimer;
        
        private bool advancedMode;
        private RelayCommand autoDetectConnectCmd;
        private float buffer;
        private string cameraName;
        private RelayCommand connectCmd;
        private RelayCommand disconnectCmd;
        private string fullStats;
        private bool hasVideo;
        private string ipAddress;
        private bool isLowLatencyMode;
        private bool? isStarted;
        private string parameters;
        private eMFCC pixelFormat;
        private string resolution;
        private string rtspAddress;
        private string selectedDecoder;
        private string selectedFramerate;
        private KeyValuePair<string, Size> selectedResolution;
        private string stats;
        private RelayCommand stopCmd;
        private string summary;
        private string transport;
        private string userEnteredAddress;
        private string videoCodec;
        
        /// <summary>
        /// Primary key under which this input is stored as a setting.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Time between refreshes of the stream's statistics, in milliseconds.
        /// </summary>
        private const int StatsInterval = 1000;

        /// <summary>
        /// Plays the IP camera input with the given id, and refreshes its statistics every second.
        /// </summary>
        public EthernetInputVM(int id)
        {
            Id = id;
            fileClass = new SoldeNiaFileClass();
            // HasVideo changes only through these two canvas events; until one fires it keeps its
            // default of false.
            fileClass.HasVideoCanvas.Show += HasVideoCanvas_Show;
            fileClass.HasVideoCanvas.Hide += HasVideoCanvas_Hide;
            statsTimer = new Timer(StatsInterval);
            // Each tick reads two strings: GetStats(false) fills Stats and GetStats(true) fills
            // FullStats. Set raises PropertyChanged only when the new text differs from the stored
            // one, so an idle stream with unchanged text causes no notifications.
            statsTimer.Elapsed += (s, e) =>
            {
                Set(nameof(Stats), ref stats, fileClass.GetStats(false));
                Set(nameof(FullStats), ref fullStats, fileClass.GetStats(true));
            };
            // The timer starts inside the constructor, so polling begins as soon as the view model
            // exists, whether or not the stream has been started.
            statsTimer.Start();
        }

        /// <summary>
        /// The stream that the input plays.
        /// </summary>
        [JsonIgnore]
        public SoldeNiaFileClass FileClass => fileClass;

        /// <summary>
        /// InputType returns this same text.
        /// </summary>
        public override string ToString()
        {
            return "IP Camera";
        }
        public string Parameters => parameters;
        [JsonIgnore]
        public RelayCommand ConnectCmd => connectCmd;
        [JsonIgnore]
        public IEnumerable<string> Decoders { get; }
        [JsonIgnore]
        public IEnumerable<string> Framerates { get; }
        [JsonIgnore]
        public RelayCommand StopCmd => stopCmd;
        public string SelectedDecoder => selectedDecoder;
        public string FullStats => fullStats;
        public string IPAddress => ipAddress;
        public string RTSPAddress => rtspAddress;
        public ObservableCollection<string> RecentAddresses { get; }
        public string SelectedFramerate => selectedFramerate;

        /// <summary>
        /// Reached from the canvas Hide event; assigning through HasVideo lets its setter decide
        /// whether to notify.
        /// </summary>
        private void HasVideoCanvas_Hide(object? sender, EventArgs e)
        {
            HasVideo = false;
        }

        private void HasVideoCanvas_Show(object? sender, EventArgs e)
        {
            HasVideo = true;
        }

        [JsonIgnore]
        public Dictionary<eMFCC, string> PixelFormats { get; }
        public int MaxRetries { get; set; }
        public string Summary => summary;
        [JsonIgnore]
        public KeyValuePair<string, Size> SelectedResolution => selectedResolution;
        
        public event EventHandler<bool?> IsStartedChanged;
        public string UserEnteredAddress => userEnteredAddress;
        [JsonIgnore]
        public PathGeometry Icon { get; protected set; }
        public bool? IsStarted => isStarted;
        [JsonIgnore]
        public RelayCommand AutoDetectConnectCmd => autoDetectConnectCmd;
        [JsonIgnore]
        public RelayCommand DisconnectCmd => disconnectCmd;
        [JsonIgnore]
        public float Buffer => buffer;
        /// <summary>
        /// Delegates to ToString, so it always reports "IP Camera".
        /// </summary>
        [JsonIgnore]
        public string InputType => ToString();
        public bool IsLowLatencyMode => isLowLatencyMode;
        public bool AdvancedMode => advancedMode;
        public string Resolution => resolution;
        public string CameraName => cameraName;
        public string Transport => transport;
        public eMFCC PixelFormat => pixelFormat;
        public string Stats => stats;
        /// <summary>
        /// Set returns true only when the value actually differs, so HasVideoChanged fires once per
        /// transition; for example, Show, Show, Hide raises true once and then false once.
        /// </summary>
        public bool HasVideo
        {
            get => hasVideo;
            set
            {
                if (Set(ref hasVideo, value))
                {
                    HasVideoChanged?.Invoke(this, value);
                }
            }
        }
        [JsonIgnore]
        public Dictionary<string, Size> ResSizes { get; }
        
        public event EventHandler<bool> HasVideoChanged;
    }
}
