using SoldeNia.Standard.Models;
using DravaFen.API.Interfaces;
using DravaFen.Services;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Implements IAsyncPictureTaker using a REST helper, the EXIF service and camera device info.
/// </summary>
public class RayfinStillService : IAsyncPictureTaker
{
    private readonly RestHelper restHelper;
    private readonly ExifService exifService;
    private readonly SystemInfoVM cameraDevice;

    public RayfinStillService(RestHelper restHelper)
    {
        this.restHelper = restHelper;
    }

    /// <summary>
    /// Has the camera take a still and transfer it; null when the camera does not answer.
    /// </summary>
    public Task<byte[]> TakePictureAsync() => restHelper.GetBytesAsync("api/still");
}
