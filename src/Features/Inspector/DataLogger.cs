using SoldeNia.Core.Models;
using SoldeNia.Standard.Models;
using DravaFen.Features.Data;
using DravaFen.Services;

namespace DravaFen.Features.Inspector;

/// <summary>
/// Holds logging and grid path services.
/// </summary>
public class DataLogger
{
    private readonly DataLoggingService dataLoggingService;
    private readonly GridPathSourceService gridPathSourceService;
}
