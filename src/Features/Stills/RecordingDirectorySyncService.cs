/*
 * Holds references to the data logging service, two path parsing services and the picture path
 * objects, with a data path and an IsListening flag that callers can set.
 */
using GalaSoft.MvvmLight;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.Data;

namespace DravaFen.Features.Stills
{
    public class RecordingDirectorySyncService : ObservableObject
    {
        private readonly DataLoggingService dataLoggingService;
        private readonly IPathParsingService dataParsingService;
        private readonly IPathParsingService pictureParsingService;
        private readonly PathService picturePathService;
        private readonly PicturePathVM picturePathVM;

        private string dataPath;

        /// <summary>
        /// A plain auto-property: setting it raises no change notice, despite the ObservableObject
        /// base.
        /// </summary>
        public bool IsListening { get; set; }
    }
}
