using System;
using DravaFen.Features.DVRControl.Services;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.RTC;
using SymeBex.Overlay;
using Newtonsoft.Json;
using DravaFen.Features.Videos.Services;
using SoldeNia.Core.Extensions;
using SoldeNia.Core.Helpers;

namespace DravaFen.Services
{
    /// <summary>
    /// Builds file paths from templates and also serves as the time parser for them.
    /// </summary>
    public class PathParsingService : IPathParsingService, IPathTimeParsingService
    {
        /// <summary>
        /// Read on each call rather than stored as a string, so a renamed channel shows up in paths
        /// built later.
        /// </summary>
        readonly Func<string> getChannelName;
        readonly int id;
        /// <summary>
        /// The clock behind the time tokens, which lets a path follow a chosen time source instead
        /// of the local system clock.
        /// </summary>
        readonly ITimeSourceService timeSource;
        readonly string type;
    }
}
