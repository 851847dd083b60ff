/*
 * Holds the live audio source, audio writer, recorder and time source that audio recording works
 * with, and exposes a read-only IsEnabled flag and an Id marked as the primary key.
 */
using GalaSoft.MvvmLight;
using MPLATFORMLib;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Recording;
using DravaFen.Services;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Reflection;
using System.Timers;

namespace DravaFen.Features.AudioInput;

[Obfuscation(Exclude = true)]
public class AudioRecordingService : ObservableObject, ISetting, IId
{
    private readonly MLiveClass audioInput;
    private readonly MWriterClass audioWriter;
    private readonly SoldeNiaRecorder recordingVM;
    private readonly ITimeSourceService timeSource;
    private bool isEnabled;
    private int splitNumber;

    public bool IsEnabled => isEnabled;

    [PrimaryKey]
    public int Id { get; set; }
}
