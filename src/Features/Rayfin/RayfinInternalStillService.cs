using Exif;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin.Models;
using DravaFen.Services;
using SymeBex.Tools;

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
    }
}
