using GalaSoft.MvvmLight;
using SoldeNia.Core.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.RecordingTimers;
using System;
using System.IO;

namespace DravaFen.Features.Stills
{
    /// <summary>
    /// Framegrab facade for inspections; the directory and name templates are exposed so callers
    /// can build paths.
    /// </summary>
    public class InspectionFramegrabService : IInspectionFramegrabService
    {
        private readonly PicturePathVM picturePath;
        private readonly PictureTakingVM pictureTakingVM;

        public DirectoryInfo Directory { get; set; }
        public string FilenameTemplate { get; set; }
        public string DirectoryTemplate { get; set; }

        /// <summary>
        /// Returns the extension without a leading dot, and always jpg whatever the picture
        /// settings say.
        /// </summary>
        public string GetFileExtension() => "jpg";
        public event EventHandler<string> FramegrabTaken;
    }
}
