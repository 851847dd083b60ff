// Stand-in for a Rayfin camera, a device: it answers the REST requests that the program's
// RestHelper sends, from state held in memory. No video, stills or recordings are made; the
// still it hands out is whatever its owner puts in Still.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json;

namespace RayfinCamera
{
    public sealed class RayfinCameraStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Listens at address, given as host:port.
        /// </summary>
        public RayfinCameraStandIn(string address)
        {
            listener.Prefixes.Add($"http://{address}/");
            listener.Start();
            _ = ServeAsync();
        }

        /// <summary>
        /// The camera's state (api/state), its clock (api/time), its file templates (api/files)
        /// and its pan and tilt unit (api/pantilt).
        /// </summary>
        public ConcurrentDictionary<string, string> State { get; } = new();

        public ConcurrentDictionary<string, string> Time { get; } = new();

        public ConcurrentDictionary<string, string> Files { get; } = new();

        public ConcurrentDictionary<string, string> PanTilt { get; } = new();

        /// <summary>
        /// The network settings last posted to api/network/static.
        /// </summary>
        public IReadOnlyDictionary<string, string> StaticNetwork { get; private set; }

        /// <summary>
        /// The still that api/still hands out.
        /// </summary>
        public byte[] Still { get; set; } = [];

        public int InternalStills { get; private set; }

        public bool IsRecording { get; private set; }

        /// <summary>
        /// The rate of the repeated stills that the camera takes onto its own storage; null while
        /// it takes none.
        /// </summary>
        public string InternalRDIRate { get; private set; }

        public void Dispose() => listener.Close();

        private async Task ServeAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException or ObjectDisposedException)
                {
                    return;
                }
                _ = HandleAsync(context);
            }
        }

        /// <summary>
        /// Answers one request; a request that fails is dropped without stopping the others.
        /// </summary>
        private async Task HandleAsync(HttpListenerContext context)
        {
            using var response = context.Response;
            // Each answer closes its connection: kept-alive connections were dropped now and then
            // under concurrent requests.
            response.KeepAlive = false;
            try
            {
                var posted = context.Request.HttpMethod == "POST"
                    ? await JsonSerializer.DeserializeAsync<Dictionary<string, string>>(context.Request.InputStream)
                    : null;
                var reply = Answer(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath, posted);
                if (reply == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                var body = reply as byte[] ?? JsonSerializer.SerializeToUtf8Bytes(reply);
                await response.OutputStream.WriteAsync(body);
            }
            catch (Exception e) when (e is HttpListenerException or JsonException or IOException)
            {
                response.StatusCode = 500;
            }
        }

        private object Answer(string request, Dictionary<string, string> posted)
        {
            switch (request)
            {
                case "GET /api/state": return State;
                case "GET /api/time": return Time;
                case "GET /api/files": return Files;
                case "GET /api/pantilt": return PanTilt;
                case "GET /api/still": return Still;
                case "POST /api/still/internal": InternalStills++; return posted;
                case "POST /api/network/static": StaticNetwork = posted; return posted;
                case "POST /api/recording/start": IsRecording = true; return posted;
                case "POST /api/recording/stop": IsRecording = false; return posted;
                case "POST /api/rdi/start": InternalRDIRate = posted["rate"]; return posted;
                case "POST /api/rdi/stop": InternalRDIRate = null; return posted;
                default: return null;
            }
        }
    }
}
