using GalaSoft.MvvmLight.CommandWpf;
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

        public MultiFramegrabService(IEnumerable<(IInspectionFramegrabService FramegrabService, PreviewVM PreviewVM)> framegrabServices)
        {
            this.framegrabServices = framegrabServices;
        }

        /// <summary>
        /// Grabs a frame of each preview in turn, raising FramegrabTaken with each one's path; a
        /// grab that fails because its camera did not answer is passed over.
        /// </summary>
        private async Task TakeFramegrabAsync()
        {
            foreach (var (framegrabService, _) in framegrabServices)
            {
                try
                {
                    FramegrabTaken?.Invoke(this, await framegrabService.TakeFramegrabAsync());
                }
                catch (System.IO.IOException)
                {
                }
            }
        }
    }
}
