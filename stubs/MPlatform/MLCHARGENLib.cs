// Stand-in for MLCHARGENLib, part of the COM video SDK's libraries, which no registry serves.
namespace MLCHARGENLib
{
    /// <summary>
    /// The SDK's character generator, which draws text and images over video. The stand-in keeps
    /// the images that it shows, by item id; nothing is drawn.
    /// </summary>
    public class CoMLCharGenClass
    {
        private readonly Dictionary<string, byte[]> images = new Dictionary<string, byte[]>();

        /// <summary>
        /// Shows the image (an encoded picture) as the item with the id, replacing what that item
        /// showed.
        /// </summary>
        public void ShowImage(string id, byte[] image)
        {
            lock (images)
            {
                images[id] = image;
            }
        }

        public byte[] GetImage(string id)
        {
            lock (images)
            {
                return images.GetValueOrDefault(id);
            }
        }
    }
}
