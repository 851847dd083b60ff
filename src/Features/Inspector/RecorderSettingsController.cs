using System.Reflection;
using EmbedIO;
using EmbedIO.WebApi;
using SoldeNia.Core.Features.VideoInfo;
using SoldeNia.Core.Services.Utilities;
using SoldeNia.Standard.Models;
using SoldeNia.Standard.Models.Parser.Ffmpeg;
using DravaFen.Environment;
using DravaFen.Features.Output;
using DravaFen.Features.Recording;
using DravaFen.Helpers;
using DravaFen.ViewModels;
using SymeBex.DVR.ViewModels;
using SymeBex.StateManagement;
namespace DravaFen.Features.Inspector;

/// <summary>
/// EmbedIO web API controller working over a fixed set of recorders.
/// </summary>
[Obfuscation(Exclude = true)]
public class RecorderSettingsController : WebApiController
{
    /// <summary>
    /// The array reference is readonly, but its elements can still be replaced.
    /// </summary>
    private readonly SoldeNiaRecorder[] recordingVMs;
}
