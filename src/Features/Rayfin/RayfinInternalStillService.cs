using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DravaFen.API.Interfaces;
using DravaFen.Services;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Implements IAsyncPictureTaker using a REST helper, the EXIF service and camera device info.
    /// </summary>
    public class RayfinInternalStillService : IAsyncPictureTaker
    {
        private readonly RestHelper restHelper;
        private readonly ExifService exifService;
        private readonly SystemInfoVM cameraDevice;

        public RayfinInternalStillService(RestHelper restHelper)
        {
            this.restHelper = restHelper;
        }

        /// <summary>
        /// Has the camera take a still and keep it on its own storage, so no image comes back;
        /// fails with an IOException when the camera does not take it.
        /// </summary>
        public async Task<byte[]> TakePictureAsync()
        {
            if (!await restHelper.PostAsync("api/still/internal"))
            {
                throw new System.IO.IOException("The camera did not take the still.");
            }
            return null;
        }
    }
}
