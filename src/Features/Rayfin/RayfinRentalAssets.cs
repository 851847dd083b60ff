/*
 * Holds a FileInfo, a stream-functions service and a list of strings, all private and none
 * exposed.
 */
using DravaFen.Services;

using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace DravaFen.Features.Rayfin
{
    public class RayfinRentalAssets
    {
        private readonly StreamFunctionsService streamFunctionsService;

        private readonly FileInfo rentalsFile;

        private List<string> rayfinsList;
    }
}
