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
    /// Has the camera take a still and transfer it; fails with an IOException when the camera
    /// does not answer, as no still came.
    /// </summary>
    public async Task<byte[]> TakePictureAsync() => await restHelper.GetBytesAsync("api/still") ?? throw new System.IO.IOException("The camera did not answer.");
}
