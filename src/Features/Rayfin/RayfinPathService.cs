
/*
 * Wraps one RayfinFileService, kept as a read-only field set at construction.
 */
namespace DravaFen.Features.Rayfin;
public class RayfinPathService
{
    private readonly RayfinFileService rayfinFileService;
}
