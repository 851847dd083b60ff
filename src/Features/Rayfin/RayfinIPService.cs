namespace DravaFen.Features.Rayfin
{
    public class RayfinIPService
    {
        /// <summary>
        /// Address used to reach the camera.
        /// </summary>
        public string IPAddress { get; set; }
    }
}
