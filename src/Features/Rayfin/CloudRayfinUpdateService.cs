/*
 * Holds three ROM directory paths, named mk1, mk2 and zoom.
 */
using SoldeNia.Core.Desktop;
using System.Net.Sockets;

namespace DravaFen.Features.Rayfin
{
    public class CloudRayfinUpdateService
	{
        string mk1RomDirectory;
        string mk2RomDirectory;
        string zoomRomDirectory;
	}
}
