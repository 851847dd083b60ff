namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// The lens mounted on a camera.
    /// </summary>
    public class LensMountVM
    {
    }
}
