using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin;
using System;
using System.Windows;
using System.Reflection;

namespace DravaFen.Features.Stills
{
    [Obfuscation(Exclude = true)]
    public class PictureTakingVM : ObservableObject
    {
        private readonly IDialogService dialogService;
        private readonly PathService picturePathService;
        private readonly RayfinPathService rayfinPicturePathService;
        private readonly IAsyncPictureSaver pictureSaver;
        private readonly IAsyncPictureTaker pictureTaker;

        /// <summary>
        /// Set while a capture is running.
        /// </summary>
        private bool isTakingPicture;

        private RelayCommand<int> takePictureCmd;

        private RelayCommand takeInternalPictureCmd;

        /// <summary>
        /// Raised with the path of the saved framegrab.
        /// </summary>
        public event EventHandler<string> FramegrabTaken;

        /// <summary>
        /// Raised separately from FramegrabTaken for pictures stored internally on the Rayfin.
        /// </summary>
        public event EventHandler InternalRayfinPictureSaved;

        public RelayCommand<int> TakePictureCmd  => takePictureCmd;

        public RelayCommand TakeInternalPictureCmd => takeInternalPictureCmd;

        public bool IsTakingPicture => isTakingPicture;

        public PictureTakingVM(IAsyncPictureTaker pictureTaker, IAsyncPictureSaver pictureSaver)
        {
            this.pictureTaker = pictureTaker;
            this.pictureSaver = pictureSaver;
            // Takes as many stills, one after another, as the command's parameter asks for; a
            // camera that does not answer ends the press, with no still reported as taken.
            takePictureCmd = new RelayCommand<int>(async count =>
            {
                try
                {
                    for (var i = 0; i < count; i++)
                    {
                        await TakePictureAsync();
                    }
                }
                catch (System.IO.IOException)
                {
                }
            });
        }

        /// <summary>
        /// The source that stills are taken from.
        /// </summary>
        public IAsyncPictureTaker PictureTaker => pictureTaker;

        /// <summary>
        /// Raised with the still as it was taken; null for a still kept on the camera.
        /// </summary>
        public event EventHandler<byte[]> OnPictureTaken;

        /// <summary>
        /// Raised once a still has been taken and stored.
        /// </summary>
        public event EventHandler PictureTaken;

        /// <summary>
        /// Takes a still and saves it, or reports it saved on the camera when the taker keeps it
        /// there; gives the saved file's path, or null for a still kept on the camera.
        /// </summary>
        public async Task<string> TakePictureAsync()
        {
            Set(nameof(IsTakingPicture), ref isTakingPicture, true);
            try
            {
                var picture = await pictureTaker.TakePictureAsync();
                OnPictureTaken?.Invoke(this, picture);
                string path = null;
                if (picture == null)
                {
                    InternalRayfinPictureSaved?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    path = (await pictureSaver.SavePictureAsync(picture)).FullName;
                    FramegrabTaken?.Invoke(this, path);
                }
                PictureTaken?.Invoke(this, EventArgs.Empty);
                return path;
            }
            finally
            {
                Set(nameof(IsTakingPicture), ref isTakingPicture, false);
            }
        }
    }
}
