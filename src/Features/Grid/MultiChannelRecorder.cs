/*
 * Presents several channel recorders as one IRecorder. Add subscribes to each recorder's state,
 * duration and file-started events and re-raises them with this object as the sender. State and
 * duration follow whichever channel reported last, and IsRecording is true exactly when that
 * latest state is Active. The filename is only stored and returned.
 */
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Recording;
using SymeBex;
using SymeBex.Enums;
using SymeBex.Extensions;
using System;
using System.Collections.Generic;
using System.Windows;
using Rectangle = System.Drawing.Rectangle;

namespace DravaFen.Features.Grid;

public class MultiChannelRecorder : IRecorder
{
    private readonly IEnumerable<SoldeNiaRecorder> recorders;
    private readonly IGridModeTracker gridModeTracker;
    private readonly PrecisionTimer timer;
    private string filename;
    private bool isRecording;
    private TimeSpan recordingDuration;
    private RecordingStates recordingState;

    public RecordingStates RecordingState => recordingState;

    /// <summary>
    /// Records as the channel recorders do: their state and their duration are this recorder's.
    /// </summary>
    public MultiChannelRecorder(IEnumerable<SoldeNiaRecorder> recorders)
    {
        this.recorders = recorders;
        // The sequence is enumerated once here; a recorder passed to Add later joins the events
        // but is not in the recorders field.
        foreach (var recorder in recorders)
        {
            Add(recorder);
        }
    }

    /// <summary>
    /// Follows a channel recorder: its state, its duration and the files it starts.
    /// </summary>
    public void Add(SoldeNiaRecorder recorder)
    {
        recorder.RecordingStateChanged += Recorder_RecordingStateChanged;
        recorder.RecordingDurationChanged += Recorder_RecordingDurationChanged;
        // A lambda subscription cannot be removed afterwards; each file start from any channel
        // reaches OnFileEvent with this object as the sender.
        recorder.FileStarted += (s, path) => OnFileEvent?.Invoke(this, path);
    }

    private void Recorder_RecordingStateChanged(object sender, RecordingStates e)
    {
        // The state is stored before the event is raised, so handlers that read RecordingState see
        // the new value.
        recordingState = e;
        RecordingStateChanged?.Invoke(this, e);
        // IsRecordingChanged fires only on a flip. For example, Active from channel 1 and then
        // Active from channel 2 raises true once; a later non-Active state from either channel
        // raises false, even if the other channel is still active.
        if (isRecording != (e == RecordingStates.Active))
        {
            isRecording = e == RecordingStates.Active;
            IsRecordingChanged?.Invoke(this, isRecording);
        }
    }

    private void Recorder_RecordingDurationChanged(object sender, TimeSpan e)
    {
        // The latest reporting channel wins, so with unequal channel durations this value can jump
        // between them.
        recordingDuration = e;
        RecordingDurationChanged?.Invoke(this, e);
    }

    public event EventHandler<RecordingStates> RecordingStateChanged;

    public bool IsRecording => isRecording;

    public string GetFilename()
    {
        return filename;
    }

    public event EventHandler<bool> IsRecordingChanged;

    public TimeSpan RecordingDuration => recordingDuration;

    /// <summary>
    /// Only stores the name; nothing here passes it to the channel recorders.
    /// </summary>
    public void SetFilename(string filename)
    {
        this.filename = filename;
    }

    public event EventHandler<string> OnFileEvent;
    public event EventHandler<TimeSpan> RecordingDurationChanged;
}
