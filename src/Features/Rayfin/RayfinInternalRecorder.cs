/*
 * Drives the camera's built-in recorder over REST and reports its state and elapsed time through
 * events. Starting posts api/recording/start and, only on success, resets the duration, starts a
 * one-second timer and moves to Active. Stopping posts api/recording/stop and stops the timer only
 * on success. Each tick adds one second and raises both PropertyChanged and
 * RecordingDurationChanged, so the duration counts local ticks rather than reading the camera's
 * clock.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

using SymeBex.Enums;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;

using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Timers;

using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    public class RayfinInternalRecorder : ObservableObject, IRecordingTimer
    {
        private readonly IDispatcher dispatcher;

        private readonly RestHelper restHelper;

        private readonly IEnumerable<IPreviewInput> inputs;

        private string encoderValue;

        private Timer isRecordingTimer;

        private TimeSpan recordingDuration;

        private RecordingStates recordingState = RecordingStates.Stopped;

        private Timer recordingTimer;

        private bool isRecordingStarted;

        private int responseCheckCounter;

        private int isRecordingCounter;

        private string resolution;

        private RelayCommand startRecordingCmd;

        private RelayCommand stopRecordingCmd;

        public RayfinInternalRecorder(RestHelper restHelper)
        {
            this.restHelper = restHelper;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler below
            // runs off the UI thread.
            recordingTimer = new Timer(1000);
            recordingTimer.Elapsed += (s, e) =>
            {
                // After three ticks from TimeSpan.Zero this is 00:00:03.
                recordingDuration += TimeSpan.FromSeconds(1);
                RaisePropertyChanged(nameof(RecordingDuration));
                RecordingDurationChanged?.Invoke(this, recordingDuration);
            };
        }

        /// <summary>
        /// Starts the camera's own recorder; the recording counts as active once the camera
        /// accepts.
        /// </summary>
        public RelayCommand StartRecordingCmd => startRecordingCmd ??= new RelayCommand(async () =>
        {
            // Starting is published before the request so the view can show the pending call; a
            // failed post moves back to Stopped.
            SetRecordingState(RecordingStates.Starting);
            if (await restHelper.PostAsync("api/recording/start"))
            {
                isRecordingStarted = true;
                // Reset before the timer starts, so a new recording does not continue the previous
                // count.
                recordingDuration = TimeSpan.Zero;
                recordingTimer.Start();
                SetRecordingState(RecordingStates.Active);
            }
            else
            {
                SetRecordingState(RecordingStates.Stopped);
            }
        });

        /// <summary>
        /// Stops the camera's own recorder.
        /// </summary>
        public RelayCommand StopRecordingCmd => stopRecordingCmd ??= new RelayCommand(async () =>
        {
            // If the post fails, the flag, timer and state are left as they were, so the recording
            // still counts as Active.
            if (await restHelper.PostAsync("api/recording/stop"))
            {
                isRecordingStarted = false;
                recordingTimer.Stop();
                SetRecordingState(RecordingStates.Stopped);
            }
        });

        /// <summary>
        /// Passing the property name makes Set raise PropertyChanged for RecordingState.
        /// RecordingStateChanged fires only on a real change, so setting Stopped while already
        /// Stopped raises nothing.
        /// </summary>
        private void SetRecordingState(RecordingStates state)
        {
            if (Set(nameof(RecordingState), ref recordingState, state))
            {
                RecordingStateChanged?.Invoke(this, state);
            }
        }

        public event EventHandler<TimeSpan> RecordingDurationChanged;

        public event EventHandler<RecordingStates> RecordingStateChanged;

        [JsonIgnore]
        public RecordingStates RecordingState => recordingState;

        public string Resolution => resolution;

        [JsonIgnore]
        public TimeSpan RecordingDuration => recordingDuration;

        public IEnumerable<string> Encoders { get; }

        [JsonIgnore]
        public IEnumerable<IPreviewInput> Inputs => inputs;

        public IEnumerable<string> QualityPresets { get; }

        public string Encoder => encoderValue;
    }
}
