using System.Reflection;
using EmbedIO;
using EmbedIO.Utilities;
using EmbedIO.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DravaFen.Features.Inspector;
using DravaFen.Features.Rayfin.Models;
using SymeBex.Inspector.Models;
using SymeBex.SubCUI.Demo;
using SymeBex.SubCUI.Models;
using SymeBex.SubCUI.Models.Controls;
using SymeBex.SubCUI.Models.List_Items;

namespace DravaFen.Features.Inspector;

/// <summary>
/// EmbedIO web API controller that works against a single readonly InspectorService instance.
/// </summary>
[Obfuscation(Exclude = true)]
public class RestInspectorController : WebApiController
{
    private readonly InspectorService inspectorService;
}
