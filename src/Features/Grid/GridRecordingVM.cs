/*
 * Setting view model for grid recording that exposes the recording flag, state, duration, split
 * time, tag re-evaluation and the start, stop, RDI and framegrab commands, all read-only. It is
 * constructed around the SyncRecordingService that records all channels together. The shown
 * members only read back their backing fields.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Data;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.Features.RDI;
using SymeBex.Attributes;
using SymeBex.Enums;
using SymeBex.Interfaces;
using System;
using System.Reflection;

namespace DravaFen.Features.Grid
{
    [Obfuscation(Exclude = true)]
    public class GridRecordingVM : ObservableObject, ISetting
    {
        private readonly IDialogService dialogService;
        private readonly IDispatcher dispatcher;
        private readonly IGridModeTracker gridModeTracker;
        /// <summary>
        /// Maps a channel recorder to its channel number.
        /// </summary>
        private readonly Func<Recording.SoldeNiaRecorder, int> getChannelNumber;
        private readonly SyncRecordingService syncRecordingService;
        private bool isRecording;
        private TimeSpan recordingDuration;
        private RecordingStates recordingState;
        private bool reevaluateTags;
        /// <summary>
        /// Split interval, counted in whole minutes.
        /// </summary>
        private int splitTimeMinutes;

        private RelayCommand startCmd;
        private RelayCommand startRDICmd;
        private RelayCommand stopCmd;
        private RelayCommand stopRDICmd;
        private RelayCommand takeFramegrabsCmd;

        /// <summary>
        /// Records all channels in step through the synchronised recording.
        /// </summary>
        public GridRecordingVM(SyncRecordingService syncRecordingService)
        {
            this.syncRecordingService = syncRecordingService;
        }

        [PrimaryKey]
        public int Id { get; set; }
        public int SplitTimeMinutes => splitTimeMinutes;
        /// <summary>
        /// The commands, state, duration and recording flag are JsonIgnore'd, so the serialized
        /// setting carries only Id, SplitTimeMinutes and ReevaluateTags.
        /// </summary>
        [JsonIgnore]
        public RelayCommand TakeFramegrabsCmd => takeFramegrabsCmd;
        [JsonIgnore]
        public RecordingStates RecordingState => recordingState;
        [JsonIgnore]
        public RelayCommand StopRDICmd => stopRDICmd;
        [JsonIgnore]
        public bool IsRecording => isRecording;
        public bool ReevaluateTags => reevaluateTags;
        [JsonIgnore]
        public TimeSpan RecordingDuration => recordingDuration;
        [JsonIgnore]
        public RelayCommand StopCmd => stopCmd;
        [JsonIgnore]
        public RelayCommand StartRDICmd => startRDICmd;
        [JsonIgnore]
        public RelayCommand StartCmd => startCmd;
    }
}
