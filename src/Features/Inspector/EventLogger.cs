using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Models;
using DravaFen.Features.DataSync;
using SymeBex.Interfaces;
using SymeBex.SubCUI.Controls;

namespace DravaFen.Features.Inspector;

/// <summary>
/// Event logging, with its logger, time source and path parser.
/// </summary>
public class EventLogger
{
    private readonly ILogger logger;
    private readonly ITimeSourceService timeSource;
    private readonly IPathParsingService pathParsingService;
}
