/*
 * ILogger implementation that holds an inner logger, a time source and a settable inspection
 * directory.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ExifLibrary;
using SoldeNia.Core.Interfaces;
using SymeBex.Enums;
using SymeBex.Interfaces;

namespace DravaFen.Features.Inspector;

public class OperationLogger : ILogger
{
    private readonly ILogger logger;
    private readonly ITimeSourceService timeSource;
    
    public DirectoryInfo InspectionDirectory { get; set; }
}
