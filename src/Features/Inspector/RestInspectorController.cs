using System.Reflection;
using EmbedIO;
using EmbedIO.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravaFen.Features.Inspector;

/// <summary>
/// EmbedIO web API controller over the inspector service.
/// </summary>
[Obfuscation(Exclude = true)]
public class RestInspectorController : WebApiController
{
    private readonly InspectorService inspectorService;
}
