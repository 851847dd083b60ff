using System.Reflection;
using EmbedIO;
using EmbedIO.WebApi;
using SoldeNia.Standard.Models;
using DravaFen.Features.Output;
using DravaFen.Features.Recording;
using DravaFen.ViewModels;
using SymeBex.DVR.ViewModels;
namespace DravaFen.Features.Inspector;

/// <summary>
/// EmbedIO web API controller working over a fixed set of recorders.
/// </summary>
[Obfuscation(Exclude = true)]
public class RecorderSettingsController : WebApiController
{
    /// <summary>
    /// The recorders whose settings the controller serves.
    /// </summary>
    private readonly SoldeNiaRecorder[] recorders;
}
