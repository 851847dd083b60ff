using Microsoft.Extensions.Logging;
using GalaSoft.MvvmLight.Ioc;
using EmbedIO;
using EmbedIO.WebApi;

namespace DravaFen.Features.LocalAPI
{
    /// <summary>
    /// An EmbedIO API controller that has no routes.
    /// </summary>
    internal class AdbController : WebApiController
    {
        public AdbController()
        {
        }
    }
}
