/*
 * Relays the multi-channel recorder's state and duration through its own properties and events,
 * and starts data logging whenever the recorder reports a new file. The constructor wires all
 * three subscriptions, so there is nothing to call before events begin to flow. Both private
 * setters store the value and then raise their event with no equality check.
 */
using DravaFen.Features.Data;
using DravaFen.Features.Inspector;
using DravaFen.Features.Stills;
using DravaFen.Services;
using SymeBex.Enums;
using System;
using System.Timers;
using SoldeNia.Core.Interfaces;
using SymeBex;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Grid;

public class SyncRecordingService
{
    private readonly DataLoggingService dataLoggingService;
    private readonly MultiChannelFramegrabber framegrabber;
    private readonly GridPathSourceService gridPathSourceService;
    private readonly PathService pathService;
    private readonly MultiChannelRecorder recorder;
    private readonly RecordingDirectorySyncService[] recordingDirectorySyncServices;
    private readonly EventsService eventsService;
    
    private readonly ITimeSourceService timeSourceService;
    private TimeSpan recordingDuration;
    private RecordingStates recordingState;
    private bool reevaluateTags;
    private int splitTimeMinutes;
    private Timer splitTimer;
    
    public int SplitTimeMinutes => splitTimeMinutes;

    /// <summary>
    /// Follows the recorder's state and duration, and logs the data beside the recording file
    /// that the recorder started last: the data logger keeps one path, so one log is written
    /// however many channels record.
    /// </summary>
    public SyncRecordingService(MultiChannelRecorder recorder, MultiChannelFramegrabber framegrabber, DataLoggingService dataLoggingService)
    {
        this.recorder = recorder;
        this.framegrabber = framegrabber;
        this.dataLoggingService = dataLoggingService;
        recorder.RecordingStateChanged += Recorder_RecordingStateChanged;
        recorder.RecordingDurationChanged += Recorder_RecordingDurationChanged;
        // ChangeExtension replaces the extension, so a path ending in clip.mp4 logs to clip.log
        // beside it; a path without an extension gets .log appended, and a null path gives null.
        recorder.OnFileEvent += (s, path) => dataLoggingService.StartLogging(System.IO.Path.ChangeExtension(path, ".log"));
    }
    public TimeSpan RecordingDuration
    {
        get => recordingDuration;
        // Every duration report from the recorder is re-raised, even when it equals the previous
        // one.
        private set
        {
            recordingDuration = value;
            RecordingDurationChanged?.Invoke(this, value);
        }
    }
    public event EventHandler<string> RecordingError;
    
    private void Recorder_RecordingStateChanged(object? sender, RecordingStates e)
    {
        // Assigning through the property setter raises RecordingStateChanged.
        RecordingState = e;
    }

    public event EventHandler<RecordingStates> RecordingStateChanged;
    public event EventHandler<bool> ReevaluateTagsChanged;
    public event EventHandler<int> SplitTimeMinutesChanged;
    
    private void Recorder_RecordingDurationChanged(object? sender, TimeSpan e)
    {
        RecordingDuration = e;
    }

    public event EventHandler<TimeSpan> RecordingDurationChanged;
    public RecordingStates RecordingState
    {
        get => recordingState;
        private set
        {
            recordingState = value;
            RecordingStateChanged?.Invoke(this, value);
        }
    }
    public bool ReevaluateTags => reevaluateTags;
    public bool IsRecording { get; }
}
