/*
 * Chooses where recordings are made: through the topside recorder, or on the camera itself when
 * useRayfin is set. StartCmd sets the state to Starting and starts the topside recorder. The
 * recorder's FileStarted event then moves the state to Active. The command can run only while the
 * state is Inactive. IsRecording is worked out from RecordingState each time it is read.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.Features.Rayfin;
using SymeBex.Enums;
using SymeBex.Interfaces;
using System;
using System.IO;

namespace DravaFen.Features.Recording
{
    public class RecordingSelectionService : ObservableObject
    {
        private readonly IDispatcher dispatcher;
        private readonly IDialogService dialogService;
        private readonly Func<DirectoryInfo> recordingDirectory;

        private TimeSpan recordingDuration;
        private RecordingStates recordingState;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;
        private bool useRayfin;

        private readonly SoldeNiaRecorder topsideRecorder;

        [JsonIgnore]
        public RelayCommand StopCmd => stopCmd;

        public TimeSpan RecordingDuration => recordingDuration;

        [JsonIgnore]
        public RecordingStates RecordingState
        {
            get => recordingState;
            // Set raises a change only for RecordingState; IsRecording, which reads it, gets no
            // notice of its own.
            set => Set(ref recordingState, value);
        }

        public bool UseRayfin => useRayfin;

        /// <summary>
        /// Whether a recording is active.
        /// </summary>
        public bool IsRecording => RecordingState == RecordingStates.Active;

        [JsonIgnore]
        public RelayCommand StartCmd => startCmd ?? (startCmd = new RelayCommand(() =>
        {
            // Once the state leaves Inactive, canConfigureSettings returns false, so the command
            // reports that it cannot run again until the state is Inactive.
            RecordingState = RecordingStates.Starting;

            topsideRecorder.Start();
            // The handler is added after Start; it is removed first, so one started file runs it
            // once however often the command is pressed.
            topsideRecorder.FileStarted -= TopsideRecorder_FileStarted;
            topsideRecorder.FileStarted += TopsideRecorder_FileStarted;
        }, canConfigureSettings));

        private void TopsideRecorder_FileStarted(object sender, string path)
        {
            // This is the step that ends Starting: it runs when the recorder reports a file that
            // has actually begun.
            RecordingState = RecordingStates.Active;
        }

        private bool canConfigureSettings()
        {
            // Start is allowed only from Inactive; both Starting and Active block it.
            return RecordingState == RecordingStates.Inactive;
        }

        public RayfinInternalRecorder RayfinInternalRecorder { get; }

        /// <summary>
        /// Records through the topside recorder, or on the camera itself when useRayfin is set.
        /// </summary>
        public RecordingSelectionService(SoldeNiaRecorder topsideRecorder, RayfinInternalRecorder rayfinInternalRecorder, bool useRayfin)
        {
            this.topsideRecorder = topsideRecorder;
            RayfinInternalRecorder = rayfinInternalRecorder;
            this.useRayfin = useRayfin;
        }

        public event EventHandler<RecordingStates> RecordingStateChanged;
    }
}
