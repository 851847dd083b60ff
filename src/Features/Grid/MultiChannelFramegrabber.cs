/*
 * Holds one frame grab service per channel, each paired with the path parsing service that names
 * its files, plus a settable path template. Two string events are declared for file notices and
 * taken framegrabs. The constructor stores the pairs as given, without enumerating or copying
 * them.
 */
using GalaSoft.MvvmLight.Command;
using DravaFen.API.Interfaces;
using DravaFen.Features.RDI;
using DravaFen.Services;
using SymeBex.Extensions;
using System;
using System.Collections.Generic;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.Stills;

namespace DravaFen.Features.Grid;

public class MultiChannelFramegrabber
{
    /// <summary>
    /// A tuple keeps each grabber and its path parser together, so a channel's files are named by
    /// its own parser.
    /// </summary>
    private readonly IEnumerable<(FrameGrabService frameGrabService, IPathParsingService pathService)> frameGrabServices;
    private readonly List<PathService> picturePathServices;
    private readonly PictureSavingService pictureSavingService;
    private readonly IEnumerable<RDIVM> rdiVMs;
    private readonly ITimeSourceService timeSource;
    /// <summary>
    /// Grabs through each channel's frame grabber, named by its path parser.
    /// </summary>
    public MultiChannelFramegrabber(IEnumerable<(FrameGrabService frameGrabService, IPathParsingService pathService)> frameGrabServices)
    {
        this.frameGrabServices = frameGrabServices;
    }

    public string PathTemplate { get; set; }
    
    public event EventHandler<string> OnFileEvent;
    public event EventHandler<string> FramegrabTaken;
}
