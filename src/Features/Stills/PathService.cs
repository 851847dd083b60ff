/*
 * Turns a path template into a concrete path through the parsing service, parsing it afresh on
 * every GetPath call.
 */
using SoldeNia.Core.Interfaces;

namespace DravaFen.Features.Stills
{
    public class PathService
    {
        private readonly IPathParsingService pathParsingService;

        public int Id { get; }
        public IPathParsingService PathParsingService => pathParsingService;

        /// <summary>
        /// Write-only from outside; GetPath parses whatever was set last.
        /// </summary>
        public string PathTemplate { private get; set; }

        public PathService(int id, IPathParsingService pathParsingService)
        {
            Id = id;
            this.pathParsingService = pathParsingService;
        }

        /// <summary>
        /// Gets the path that the template gives now.
        /// </summary>
        public string GetPath() => pathParsingService.Parse(PathTemplate);
    }
}
