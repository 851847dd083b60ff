/*
 * An observable object that keeps a blackbox service, a SymeBex logger and a time source as
 * read-only fields, each set once when the object is built.
 */
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using SoldeNia.Core;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Models;
using DravaFen.ViewModels;
using SymeBex.DVR.Models;
using SymeBex.DVR.ViewModels;
using DravaFen.API;
using GalaSoft.MvvmLight.Command;
using DravaFen.Features.Inspector;
using DravaFen.Features.Data;

namespace DravaFen.Features.Blackbox;

[Obfuscation(Exclude = true)]
public class BlackboxDataLoggingService : ObservableObject
{
    private readonly BlackboxService blackboxService;
    /// <summary>
    /// Fully qualified so the SymeBex logger interface is the one used here.
    /// </summary>
    private readonly SymeBex.Interfaces.ILogger logger;
    /// <summary>
    /// Read-only, so the time source stays the same instance for the object's whole lifetime.
    /// </summary>
    private readonly ITimeSourceService timeSourceService;
}
