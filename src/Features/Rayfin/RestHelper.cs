using SymeBex.Http;
using static SymeBex.Http.HttpCommunicationState;

namespace DravaFen.Features.Rayfin
{
    public class RestHelper
    {
        /// <summary>
        /// Request timeout in milliseconds, so 10000 is 10 seconds.
        /// </summary>
        private const int DefaultTimeout = 10000;

        private readonly RayfinIPService rayfinIPService;

        public bool IsConnected { get; }
    }
}
