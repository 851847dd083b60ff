/*
 * Exposes a recording duration and its change event to meet the recording timer interface.
 */
using GalaSoft.MvvmLight;
using SymeBex.Interfaces;
using System;

namespace DravaFen.Features.Recording
{
    public class CompositeRecordingTimer : ObservableObject, IRecordingTimer
    {
        private TimeSpan recordingDuration;
        public TimeSpan RecordingDuration => recordingDuration;

        public event EventHandler<TimeSpan> RecordingDurationChanged;
    }
}
