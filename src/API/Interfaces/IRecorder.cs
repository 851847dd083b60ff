namespace DravaFen.API.Interfaces
{
    public interface IRecorder
    {
    }
}
