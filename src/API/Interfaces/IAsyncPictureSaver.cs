using System.IO;

namespace DravaFen.API.Interfaces
{
    /// <summary>
    /// Saves stills.
    /// </summary>
    public interface IAsyncPictureSaver
    {
        /// <summary>
        /// Saves the encoded still and gives the file it was saved to.
        /// </summary>
        Task<FileInfo> SavePictureAsync(byte[] picture);
    }
}
