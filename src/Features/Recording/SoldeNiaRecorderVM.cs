/*
 * View model for one recorder's settings, holding the recorder it was made for. The settings are
 * read-only properties backed by private fields. canConfigureSettings allows changes only while
 * RecordingState is Inactive. HasThisRecorder matches this view model to a recorder by reference,
 * so a caller holding a recorder can find the matching view model in a list.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Reconnection;
using DravaFen.Services;
using SymeBex.Attributes;
using SymeBex.DVR.Services;
using SymeBex.Enums;
using SymeBex.SoldeNiaLive.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace DravaFen.Features.Recording
{
    [Obfuscation(Exclude = true)]
    public class SoldeNiaRecorderVM
        : ObservableObject
        , ISetting
        , IId
    {
        /// <summary>
        /// Matches the recorder's own default of 15 minutes.
        /// </summary>
        private const int DefaultSplitTime = 15;

        private readonly IDialogService dialogService;
        /// <summary>
        /// The recorder these settings belong to; HasThisRecorder compares against this reference.
        /// </summary>
        private readonly SoldeNiaRecorder recorder;
        private readonly RecordingStatsService recordingStatsService;

        private int bitrate;
        private int currentBuffer;
        private string encoderValue;
        private double framerate;
        private bool isEmbeddingAudio;
        private bool isSmartEncoding;
        private int maxBuffer;
        private int previousSplitTime;
        private TimeSpan recordingDuration;
        private RecordingStates recordingState;
        private bool reevaluateTagsOnSplit;
        private Size resolution;
        private bool restartOnFailure;
        private int splitTime;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        [JsonIgnore]
        public RelayCommand StartCmd => startCmd;

        public event EventHandler<string> FileCompleted;

        public int MaxBuffer => maxBuffer;

        public bool IsSmartEncoding => isSmartEncoding;

        [JsonIgnore]
        public TimeSpan RecordingDuration => recordingDuration;

        public int SplitTimeMinutes => splitTime;
        public string Path { get; }

        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }

        public string ProjectPath { get; }

        public bool RestartOnFailure => restartOnFailure;

        [JsonIgnore]
        public RelayCommand StopCmd => stopCmd;

        [JsonIgnore]
        public RecordingStates RecordingState => recordingState;

        [JsonIgnore]
        public IEnumerable<Size> Resolutions { get; }

        public bool ReevaluateTagsOnSplit => reevaluateTagsOnSplit;

        [JsonIgnore]
        public IEnumerable<IPreviewInput> Inputs { get; }
        /// <summary>
        /// Reference equality, not a comparison of settings: two recorders with the same settings
        /// do not match.
        /// </summary>
        public bool HasThisRecorder(SoldeNiaRecorder rec) => recorder == rec;

        /// <summary>
        /// Shows and sets the recorder's settings.
        /// </summary>
        public SoldeNiaRecorderVM(SoldeNiaRecorder recorder)
        {
            this.recorder = recorder;
        }

        [JsonIgnore]
        public IEnumerable<double> FrameRates { get; }

        public double FrameRate => framerate;

        public bool IsRecording { get; }

        /// <summary>
        /// Settings may change only from Inactive; Starting and Active both block them.
        /// </summary>
        private bool canConfigureSettings()
        {
            return RecordingState == RecordingStates.Inactive;
        }

        public int CurrentBuffer => currentBuffer;

        public bool IsEmbeddingAudio => isEmbeddingAudio;

        public int Bitrate => bitrate;

        public string Encoder => encoderValue;

        /// <summary>
        /// The key for storing this setting; the constructor does not set it.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        public Size Resolution => resolution;
    }
}
