namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// How the camera keeps its clock: set by hand, or from an NTP server.
    /// </summary>
    public enum RayfinClockMode
    {
        Manual,
        NTP,
    }
}
