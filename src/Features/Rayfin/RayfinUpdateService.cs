using SoldeNia.Core.Models;
using SymeBex.Enums;
using SymeBex.Http;
using SymeBex.SoldeNiaLive.Models;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.Json.Serialization;

namespace DravaFen.Features.Rayfin
{
    public static class RayfinUpdateService
    {
        private static readonly string BaseAddress =


#if WEBONLY
            @"https://www.subcltd.com/downloads/";
#else
            @"fw/";
#endif
        private static readonly string Rom;
        private static readonly string Updater;
    }
}
