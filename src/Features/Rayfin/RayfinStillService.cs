using Exif;
using SoldeNia.Standard.Models;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin.Models;
using DravaFen.Services;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SymeBex.Tools;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Implements IAsyncPictureTaker using a REST helper, the EXIF service and camera device info.
/// </summary>
public class RayfinStillService : IAsyncPictureTaker
{
    private readonly RestHelper restHelper;
    private readonly ExifService exifService;
    private readonly SystemInfoVM cameraDevice;
}
