/*
 * Keeps a grid path source, a logger, a time source and getChannelNumber, a function giving an int
 * for a recorder, all read-only.
 */
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using DravaFen.Features.Output;
using DravaFen.Features.Recording;
using DravaFen.Services;
using SymeBex.Interfaces;
using System;
namespace DravaFen.Features.Inspector;

public class VideoLogger
{
    private readonly GridPathSourceService gridPathSourceService;
    private readonly ILogger logger;
    private readonly ITimeSourceService timeSource;

    private readonly Func<SoldeNiaRecorder,int> getChannelNumber;
}
