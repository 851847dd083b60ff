/*
 * Holds two loggers, a path-parsing service, a time source, a file index and a started flag for
 * data logging; the path is written only through SetPath and read through Path.
 */
using Microsoft.AspNetCore.SignalR;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Enum;
using SymeBex.Interfaces;

namespace DravaFen.Features.Inspector
{
    public class InspectionDataLoggingService
    {
        private readonly ILogger dataLogger;
        private readonly ILogger operationLogger;
        private readonly IPathParsingService pathParsingService;
        private readonly ITimeSourceService timeSource;

        private int currentFileIndex;

        private bool isStarted;

        private string path;

        public string Path => path;

        public void SetPath(string path)
        {
            this.path = path;
        }
    }
}
