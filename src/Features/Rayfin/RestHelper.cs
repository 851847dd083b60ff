using SymeBex.Http;
using static SymeBex.Http.HttpCommunicationState;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Sends the camera's REST requests to the address that RayfinIPService holds.
    /// </summary>
    public class RestHelper
    {
        /// <summary>
        /// Request timeout in milliseconds, so 10000 is 10 seconds.
        /// </summary>
        private const int DefaultTimeout = 10000;

        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(DefaultTimeout) };

        private readonly RayfinIPService rayfinIPService;

        public RestHelper(RayfinIPService rayfinIPService)
        {
            this.rayfinIPService = rayfinIPService;
        }

        /// <summary>
        /// Whether the camera answered the last request.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Reads the camera's state, or null when the camera does not answer.
        /// </summary>
        public async Task<RayfinState> GetStateAsync(string path = "api/state")
        {
            var values = await SendAsync(c => c.GetFromJsonAsync<Dictionary<string, string>>(Url(path)));
            return values == null ? null : new RayfinState(values);
        }

        /// <summary>
        /// Reads the bytes at path, such as a still, or null when the camera does not answer.
        /// </summary>
        public Task<byte[]> GetBytesAsync(string path) => SendAsync(c => c.GetByteArrayAsync(Url(path)));

        /// <summary>
        /// Posts the values to path and reads the camera's reply; false when the camera does not
        /// answer or refuses.
        /// </summary>
        public async Task<bool> PostAsync(string path, object values = null)
        {
            var response = await SendAsync(c => c.PostAsJsonAsync(Url(path), values ?? new Dictionary<string, string>()));
            return response?.IsSuccessStatusCode == true;
        }

        private string Url(string path) => $"http://{rayfinIPService.IPAddress}/{path}";

        /// <summary>
        /// Sends the request to the camera. A camera that does not answer, or that has no address
        /// to send to, gives null.
        /// </summary>
        private async Task<T> SendAsync<T>(Func<HttpClient, Task<T>> request) where T : class
        {
            try
            {
                var result = await request(client);
                IsConnected = true;
                return result;
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException or UriFormatException)
            {
                IsConnected = false;
                return null;
            }
        }
    }
}
