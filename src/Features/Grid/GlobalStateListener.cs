/*
 * Answers whether any preview, RDI service or recording is active across injected collections of
 * previews, RDI services, recording selection services and recorders. Every property runs a LINQ
 * query over the collections on each read and caches nothing. No PropertyChanged is raised here,
 * so a binding sees a new value only when it reads again.
 */
using GalaSoft.MvvmLight;
using DravaFen.API.Interfaces;
using DravaFen.Features.Recording;
using DravaFen.Features.RDI;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace DravaFen.Features.Grid;

public class GlobalStateListener : ObservableObject
{
    private readonly IEnumerable<PreviewVM> previewVMs;
    private readonly IEnumerable<RDIService> rdiServices;
    private readonly IEnumerable<RecordingSelectionService> rayfinRecordings;
    private readonly IEnumerable<IRecorder> recorders;
    public GlobalStateListener(IEnumerable<PreviewVM> previewVMs, IEnumerable<RDIService> rdiServices, IEnumerable<RecordingSelectionService> rayfinRecordings, IEnumerable<IRecorder> recorders)
    {
        this.previewVMs = previewVMs;
        this.rdiServices = rdiServices;
        this.rayfinRecordings = rayfinRecordings;
        this.recorders = recorders;
    }

    /// <summary>
    /// Any stops at the first started preview; an empty collection gives false.
    /// </summary>
    public bool IsAnyPreviewStarted => previewVMs.Any(p => p.IsStarted);
    /// <summary>
    /// True when a topside recorder or recording selection is recording, or any RDI service is
    /// started.
    /// </summary>
    public bool IsAnyRecordingStarted => IsAnyTopsideRecordingStarted || IsAnyRDIStarted;
    public bool IsAnyTopsideRDIStarted => rdiServices.Any(p => p.IsStarted);
    /// <summary>
    /// Counts started previews; with an empty collection or none started the result is 0.
    /// </summary>
    public int NumberOfStartedInputs => previewVMs.Count(p => p.IsStarted);
    public bool IsAnyRDIStarted => rdiServices.Any(p => p.IsStarted);
    /// <summary>
    /// Checks the IRecorder implementations first and falls back to the recording selection
    /// services only if none is recording.
    /// </summary>
    public bool IsAnyTopsideRecordingStarted => recorders.Any(p => p.IsRecording) || rayfinRecordings.Any(p => p.IsRecording);
}
