using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Models;
using DravaFen.Services;
using SymeBex.Interfaces;

namespace DravaFen.Features.Inspector;

/// <summary>
/// Photo logging, with its logger, time source and grid path service.
/// </summary>
public class PhotoLogger
{
    private readonly GridPathSourceService gridPathSourceService;
    private readonly ILogger logger;
    private readonly ITimeSourceService timeSource;
}
