/*
 * Acts as an EmbedIO Web API controller that holds an array of PictureTakingVM instances.
 */
using EmbedIO;
using EmbedIO.WebApi;
using DravaFen.Features.Stills;
using static DravaFen.Features.Stills.PictureTakingVM;
using SoldeNia.Core;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Services.Rayfin
{
    public class StillController : WebApiController
    {
        /// <summary>
        /// Readonly fixes the array reference, not its elements.
        /// </summary>
        readonly PictureTakingVM[] pictureTakingVMs;
    }
}
