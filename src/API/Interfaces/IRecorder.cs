namespace DravaFen.API.Interfaces
{
    /// <summary>
    /// Records video.
    /// </summary>
    public interface IRecorder
    {
        bool IsRecording { get; }
    }
}
