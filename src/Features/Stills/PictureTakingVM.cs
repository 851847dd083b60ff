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

        private RelayCommand takePictureCmd;

        private RelayCommand takeInternalPictureCmd;

        /// <summary>
        /// Raised with the path of the saved framegrab.
        /// </summary>
        public event EventHandler<string> FramegrabTaken;

        /// <summary>
        /// Raised separately from FramegrabTaken for pictures stored internally on the Rayfin.
        /// </summary>
        public event EventHandler InternalRayfinPictureSaved;

        public RelayCommand TakePictureCmd  => takePictureCmd;

        public RelayCommand TakeInternalPictureCmd => takeInternalPictureCmd;

        public bool IsTakingPicture => isTakingPicture;
    }
}
