using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using SoldeNia.Core;
using SoldeNia.Core.Features.FFMetadata;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models.FFMetadata;
using SoldeNia.Core.Models.Messages;
using SoldeNia.Inspector.WPF.UI.ViewModels;
using SoldeNia.Standard.Models;
using DravaFen.Features.Blackbox.Settings;
using DravaFen.ViewModels;
using SymeBex.DVR.Models;
using SymeBex.DVR.ViewModels;
using DravaFen.Helpers;
using SoldeNia.Standard.Models.Parser.Ffmpeg;
using DravaFen.API;
using GalaSoft.MvvmLight.Command;
using DravaFen.Features.Inspector;
using DravaFen.Features.Data;

namespace DravaFen.Features.Blackbox;

/// <summary>
/// Deriving from ObservableObject lets WPF bindings receive property-change notifications from this
/// service.
/// </summary>
[Obfuscation(Exclude = true)]
public class BlackboxDataLoggingService : ObservableObject
{
    private readonly BlackboxService blackboxService;
    /// <summary>
    /// Fully qualified so the SymeBex logger interface is the one used here.
    /// </summary>
    private readonly SymeBex.Interfaces.ILogger logger;
    private readonly ITimeSourceService timeSourceService;
}
