/*
 * Records the first preview input to files through a writer and reports progress through events.
 * Start builds the file path from Directory and the filename template, parsing the template's
 * tokens only while templating is on. It hands the writer a split interval only while splitting is
 * on. It then resets and starts the one-second duration timer and raises IsRecordingChanged,
 * RecordingStateChanged and RecordingStarted, in that order. The writer's FileStarted event is
 * passed on as this recorder's own FileStarted. The Enable and Disable methods switch templating
 * and splitting, and only Start reads those switches.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Enums;
using SoldeNia.Core.Interfaces;
using DravaFen.API.Interfaces;
using SymeBex.DVR.Features.Encoding;
using SymeBex.DVR.Services;
using SymeBex.Enums;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;


namespace DravaFen.Features.Recording
{
    public class SoldeNiaRecorder
        : IRecorder
            , IRecordingTimer
            , INexusRecorder
            , IIntegrityElementsRecorder
    {
        /// <summary>
        /// Minutes between splits. Start turns the value into a TimeSpan, so 15 gives the writer an
        /// interval of 15 minutes.
        /// </summary>
        private const int DefaultSplitTime = 15;

        #region Injected
        private readonly IEnumerable<IPreviewInput> inputs;
        private readonly IPathParsingService pathParsingService;
        private readonly IPathTimeParsingService pathTimeParsingService;
        private readonly SoldeNiaWriter writer;
        #endregion

        #region Fields
        private int bitrate;
        private bool didPreviouslyFail;
        /// <summary>
        /// May be null; Start then combines the name with an empty string, so the file path is the
        /// bare name.
        /// </summary>
        private DirectoryInfo directory;
        private string directoryTemplate;
        private string encoderValue;
        private string errorMessage;
        /// <summary>
        /// Full path worked out by the latest Start; it stays set after the call.
        /// </summary>
        private string filename;
        private string filenameTemplate;
        private double framerate;
        private bool isEmbeddingAudio;
        private bool isRecording;
        private bool isSmartEncoding;
        /// <summary>
        /// Off by default; while it is off, Start passes null as the split interval.
        /// </summary>
        private bool isSplittingEnabled;
        /// <summary>
        /// Off by default, so the template is used word for word as the filename until
        /// EnableTemplating is called.
        /// </summary>
        private bool isTemplatingEnabled;
        private int previousSplitTime;
        private TimeSpan recordingDuration;
        private RecordingStates recordingState;
        private bool reevaluateTagsOnSplit;
        private Size resolution;
        private bool restartOnFailure;
        private int splitTime;
        /// <summary>
        /// Advances the recording's duration once a second while recording.
        /// </summary>
        private readonly System.Timers.Timer durationTimer;
        #endregion

        public string DirectoryTemplate => directoryTemplate;

        /// <summary>
        /// Records the inputs through the writer, naming files by the filename template.
        /// </summary>
        public SoldeNiaRecorder(IEnumerable<IPreviewInput> inputs, IPathParsingService pathParsingService, SoldeNiaWriter writer, string filenameTemplate)
        {
            this.inputs = inputs;
            this.pathParsingService = pathParsingService;
            this.writer = writer;
            this.filenameTemplate = filenameTemplate;
            // Every recorder starts with the default split interval.
            splitTime = DefaultSplitTime;
            // This subscription is what turns the writer's file starts into this recorder's
            // FileStarted events.
            writer.FileStarted += Writer_FileStarted;
            durationTimer = new System.Timers.Timer(1000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so
            // RecordingDurationChanged fires off the caller's thread. Each tick adds exactly one
            // second, so the duration counts ticks rather than reading a clock.
            durationTimer.Elapsed += (s, e) =>
            {
                recordingDuration += TimeSpan.FromSeconds(1);
                RecordingDurationChanged?.Invoke(this, recordingDuration);
            };
        }
        [JsonIgnore]
        public IEnumerable<IPreviewInput> Inputs => inputs;
        public event EventHandler<string> FileStarted;
        public event EventHandler<bool> ReevaluateTagsOnSplitChanged;
        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }
        public event EventHandler<DirectoryInfo> DirectoryChanged;
        public event EventHandler<string> EncoderChanged;
        public event EventHandler RecordingStopped;
        public void EnableTemplating()
        {
            isTemplatingEnabled = true;
        }

        public string GetFilename()
        {
            // Gives the raw template, not the parsed name that Start used.
            return FilenameTemplate;
        }

        public event EventHandler<bool> IsRecordingChanged;
        public event EventHandler<string> FilenameTemplateChanged;
        public void DisableSplitting()
        {
            isSplittingEnabled = false;
        }
        public event EventHandler RecordingStarted;
        public event EventHandler<string> FileSplit;
        public event EventHandler<bool> RestartOnFailureChanged;

        public bool IsRecording => isRecording;

        public bool IsSmartEncoding => isSmartEncoding;

        public string Encoder => encoderValue;

        public bool ReevaluateTagsOnSplit => reevaluateTagsOnSplit;

        [JsonIgnore]
        public RecordingStates RecordingState => recordingState;

        public IPathParsingService PathParsingService => pathParsingService;

        public event EventHandler<int> BitrateChanged;

        public DirectoryInfo Directory
        {
            get => directory;
            // A plain field write: no DirectoryChanged event is raised.
            set => directory = value;
        }

        public void ClearDirectory()
        {
            // After this, the next Start uses the bare filename as its path.
            Directory = null;
        }

        public event EventHandler<bool> IsEmbeddingAudioChanged;

        public int Bitrate => bitrate;
        public event EventHandler<string> Error;
        [JsonIgnore]
        public TimeSpan RecordingDuration => recordingDuration;

        public bool RestartOnFailure => restartOnFailure;

        public string FilenameTemplate => filenameTemplate;
        public event EventHandler<string> DirectoryTemplateChanged;
        public Size Resolution => resolution;
        public event EventHandler<RecordingStates> RecordingStateChanged;
        public string Path { get; }

        public double FrameRate => framerate;
        public void DisableTemplating()
        {
            isTemplatingEnabled = false;
        }

        public void EnableSplitting()
        {
            isSplittingEnabled = true;
        }
        [JsonIgnore]
        public IEnumerable<double> FrameRates { get; }

        public bool IsEmbeddingAudio => isEmbeddingAudio;
        public event EventHandler<string> PathTimeParsed;
        public event EventHandler<TimeSpan> RecordingDurationChanged;
        public event EventHandler<bool> IsSmartEncodingChanged;
        [JsonIgnore]
        public IEnumerable<Size> Resolutions { get; }


        public event EventHandler<double> FrameRateChanged;
        public event EventHandler<Size> ResolutionChanged;

        public int SplitTimeMinutes => splitTime;
        public event EventHandler<int> SplitTimeMinutesChanged;
        public event EventHandler<string> FileCompleted;
        public string ProjectPath { get; }

        /// <summary>
        /// Starts recording the first input into Directory, under the filename template (with its
        /// tokens filled in while templating is on), split every SplitTimeMinutes while splitting
        /// is on. FileStarted follows once the writer has started the file.
        /// </summary>
        public void Start()
        {
            // Parsing happens on every Start, so each recording gets its tokens filled in afresh.
            var name = isTemplatingEnabled ? pathParsingService.Parse(filenameTemplate) : filenameTemplate;
            // Example: with Directory C:\Rec and a parsed name run1, filename is C:\Rec\run1; with
            // no Directory it is just run1.
            filename = System.IO.Path.Combine(directory?.FullName ?? string.Empty, name);
            // First() throws InvalidOperationException when there are no inputs, before any state
            // below changes.
            writer.Start(inputs.First(), filename, encoderValue, isSplittingEnabled ? TimeSpan.FromMinutes(splitTime) : null);
            isRecording = true;
            // The duration is zeroed before the timer starts, so the first tick reports one
            // second.
            recordingDuration = TimeSpan.Zero;
            durationTimer.Start();
            // Set to Active at once, without waiting for the writer's FileStarted, and without a
            // property change; only the events below report it.
            recordingState = RecordingStates.Active;
            // The events are raised after all state is updated, so handlers see IsRecording as
            // true and the state as Active.
            IsRecordingChanged?.Invoke(this, true);
            RecordingStateChanged?.Invoke(this, recordingState);
            RecordingStarted?.Invoke(this, EventArgs.Empty);
        }

        private void Writer_FileStarted(object sender, string path)
        {
            // Raised again with this recorder as the sender, so listeners do not need the writer.
            FileStarted?.Invoke(this, path);
        }
    }
}
