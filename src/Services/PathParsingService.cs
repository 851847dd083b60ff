using System;
using SoldeNia.Core.Interfaces;
using SymeBex.Overlay;
using Newtonsoft.Json;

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

        public PathParsingService(int id, string type, Func<string> getChannelName, ITimeSourceService timeSource)
        {
            this.id = id;
            this.type = type;
            this.getChannelName = getChannelName;
            this.timeSource = timeSource;
        }

        /// <summary>
        /// Replaces each ${token} of the template: ${channelname}, ${id} and ${type} by the channel's
        /// name, id and type, and any other token by the time source's time in that format, so
        /// ${HH}${mm} gives 1425 at 14:25.
        /// </summary>
        public string Parse(string template)
        {
            var now = timeSource.Now();
            return System.Text.RegularExpressions.Regex.Replace(template, @"\$\{([^}]*)\}", m => m.Groups[1].Value switch
            {
                "channelname" => getChannelName(),
                "id" => id.ToString(),
                "type" => type,
                var format => now.ToString(format),
            });
        }
    }
}
