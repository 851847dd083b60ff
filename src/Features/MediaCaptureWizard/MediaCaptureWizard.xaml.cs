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
        /// The type is given as typeof(BlackboxService) and must match the CLR property, or
        /// bindings will fail.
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
         /// This CLR property keeps its own backing field rather than calling GetValue or SetValue,
         /// so a value bound in XAML never reaches it.
         /// </summary>
         public FrameGrabService FrameGrabService 
         { get; set; }

        public BlackboxService BlackboxService 
        { get; set; }

        public SoldeNiaRecorderVM SoldeNiaRecordingVM 
        { get; set; }

        public TransitionerService Transitioner { get; set; }
    }
}
