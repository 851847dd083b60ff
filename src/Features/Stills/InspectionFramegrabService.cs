using GalaSoft.MvvmLight;
using SoldeNia.Core.Interfaces;
using DravaFen.API.Interfaces;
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

        /// <summary>
        /// Takes framegrabs through the picture taking view model.
        /// </summary>
        public InspectionFramegrabService(PictureTakingVM pictureTakingVM)
        {
            this.pictureTakingVM = pictureTakingVM;
        }

        /// <summary>
        /// Takes a framegrab, raises FramegrabTaken with its path and gives the path.
        /// </summary>
        public async Task<string> TakeFramegrabAsync()
        {
            var path = await pictureTakingVM.TakePictureAsync();
            FramegrabTaken?.Invoke(this, path);
            return path;
        }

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
