using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Features.File;
using DravaFen.API.Interfaces;
using DravaFen.Services;
using SymeBex.Settings;
using SymeBex.SoldeNiaLive.ViewModels;
using System;
using System.Collections.Generic;

namespace DravaFen.Features.Inspector
{
    public partial class MultiFramegrabService
    {
        /// <summary>
        /// Each framegrab service is paired with the preview it captures.
        /// </summary>
        private readonly IEnumerable<(IInspectionFramegrabService FramegrabService, PreviewVM PreviewVM)> framegrabServices;
        private RelayCommand takeFramegrabCmd;

        /// <summary>
        /// The task is not awaited, so any exception from it is not seen here; FramegrabTaken is
        /// how a caller learns a grab has finished.
        /// </summary>
        public RelayCommand TakeFrameGrabCmd => takeFramegrabCmd
                    ?? (takeFramegrabCmd = new RelayCommand(() => TakeFramegrabAsync()));

        public event EventHandler<string> FramegrabTaken;
    }
}
