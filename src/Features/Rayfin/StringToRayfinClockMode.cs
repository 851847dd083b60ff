namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Turns the clock mode that the camera reports as text into the enum.
    /// </summary>
    public class StringToRayfinClockMode
    {
        public RayfinClockMode Convert(string value) => Enum.Parse<RayfinClockMode>(value, true);
    }
}
