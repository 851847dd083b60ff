/*
 * Code-behind for the media capture wizard. Four dependency properties carry the blackbox,
 * frame-grab, recorder view model and transitioner services, so XAML can supply them by binding.
 * None is registered with metadata, so each starts as null and no change callback runs. The CLR
 * wrappers only cast the result of GetValue and call SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.Logging;
using MPLATFORMLib;
using SoldeNia.Core.Desktop.Services;
using DravaFen.Features.MSAL;
using DravaFen.Features.Recording;
using DravaFen.Services;
using DravaFen.ViewModels;
using SymeBex.Settings;
using SymeBex.DVR.ViewModels;
using DravaFen.API.Interfaces;


namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Interaction logic for MediaCaptureWizard.xaml
    /// </summary>
    public partial class MediaCaptureWizard : UserControl
    {
        /// <summary>
        /// The first argument must match the CLR property name, and nameof keeps it matching
        /// through renames.
        /// </summary>
        public static readonly DependencyProperty BlackboxServiceProperty =
            DependencyProperty.Register(nameof(BlackboxService), typeof(BlackboxService), typeof(MediaCaptureWizard));

        public static readonly DependencyProperty FrameGrabServiceProperty =
            DependencyProperty.Register(nameof(FrameGrabService), typeof(FrameGrabService), typeof(MediaCaptureWizard));

        /// <summary>
        /// Registered under the name SoldeNiaRecordingVM, but the type it holds is
        /// SoldeNiaRecorderVM.
        /// </summary>
        public static readonly DependencyProperty SoldeNiaRecordingVMProperty =
            DependencyProperty.Register(nameof(SoldeNiaRecordingVM), typeof(SoldeNiaRecorderVM), typeof(MediaCaptureWizard));

        public static readonly DependencyProperty TransitionerProperty =
            DependencyProperty.Register(nameof(Transitioner), typeof(TransitionerService), typeof(MediaCaptureWizard));

         /// <summary>
         /// This CLR property calls GetValue and SetValue, so a value bound in XAML reaches it.
         /// </summary>
         public FrameGrabService FrameGrabService 
         { get => (FrameGrabService)GetValue(FrameGrabServiceProperty); set => SetValue(FrameGrabServiceProperty, value); }

        /// <summary>
        /// The cast holds because SetValue rejects any value that is neither a BlackboxService nor
        /// null.
        /// </summary>
        public BlackboxService BlackboxService 
        { get => (BlackboxService)GetValue(BlackboxServiceProperty); set => SetValue(BlackboxServiceProperty, value); }

        public SoldeNiaRecorderVM SoldeNiaRecordingVM 
        { get => (SoldeNiaRecorderVM)GetValue(SoldeNiaRecordingVMProperty); set => SetValue(SoldeNiaRecordingVMProperty, value); }

        public TransitionerService Transitioner { get => (TransitionerService)GetValue(TransitionerProperty); set => SetValue(TransitionerProperty, value); }
    }
}
