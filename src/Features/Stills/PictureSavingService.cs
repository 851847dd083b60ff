using SoldeNia.Core.Interfaces;
using DravaFen.API.Interfaces;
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

        public PictureSavingService(PathService pathService, ITimeSourceService timeSourceService)
        {
            this.pathService = pathService;
            this.timeSourceService = timeSourceService;
        }

        /// <summary>
        /// Writes the still to the path that the path service gives, stamped with the time
        /// source's time; a write that takes longer than Timeout is cancelled.
        /// </summary>
        public async Task<FileInfo> SavePictureAsync(byte[] picture)
        {
            var file = new FileInfo(pathService.GetPath() + ".jpg");
            file.Directory.Create();
            using (var cancel = new CancellationTokenSource(Timeout))
            {
                await File.WriteAllBytesAsync(file.FullName, picture, cancel.Token);
            }
            File.SetCreationTime(file.FullName, timeSourceService.Now());
            file.Refresh();
            PictureSaved?.Invoke(this, file);
            return file;
        }
    }
}
