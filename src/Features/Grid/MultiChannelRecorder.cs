using SoldeNia.Core.Desktop.Messaging.Extensions;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Messages;
using DravaFen.Features.Recording;
using SymeBex;
using SymeBex.Enums;
using SymeBex.Extensions;
using System;
using System.Collections.Generic;
using System.Windows;
using Rectangle = System.Drawing.Rectangle;

namespace DravaFen.Features.Grid;

/// <summary>
/// Runs several channel recorders as one recorder, timed by a single precision timer.
/// </summary>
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

    public event EventHandler<RecordingStates> RecordingStateChanged;

    public bool IsRecording => isRecording;

    public string GetFilename()
    {
        return filename;
    }

    public event EventHandler<bool> IsRecordingChanged;

    public TimeSpan RecordingDuration => recordingDuration;

    /// <summary>
    /// Only stores the name; it does not rename a recording already in progress.
    /// </summary>
    public void SetFilename(string filename)
    {
        this.filename = filename;
    }

    public event EventHandler<string> OnFileEvent;
    public event EventHandler<TimeSpan> RecordingDurationChanged;
}
