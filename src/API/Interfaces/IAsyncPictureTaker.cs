namespace DravaFen.API.Interfaces
{
    /// <summary>
    /// Takes stills.
    /// </summary>
    public interface IAsyncPictureTaker
    {
        /// <summary>
        /// Takes a still and gives its encoded image, or null when the still stays where it was
        /// taken (on the camera's own storage).
        /// </summary>
        Task<byte[]> TakePictureAsync();
    }
}
