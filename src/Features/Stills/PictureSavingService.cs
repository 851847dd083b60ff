using SoldeNia.Core.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.RecordingTimers;
using DravaFen.Services;
using System;
using System.IO;
using System.Threading;

namespace DravaFen.Features.Stills
{
    public class PictureSavingService : IAsyncPictureSaver
    {
        /// <summary>
        /// Timeout in milliseconds, which is 5 seconds.
        /// </summary>
        private const int Timeout = 5000;

        private readonly PathService pathService;
        private readonly ITimeSourceService timeSourceService;

        public event EventHandler<FileInfo> PictureSaved;

        public ExifService ExifService { get; }
    }
}
