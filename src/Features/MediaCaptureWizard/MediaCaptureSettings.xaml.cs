/*
 * Code-behind for a WPF control that keeps a MediaFolderFiles control in a field that other code
 * in the same assembly can reach.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using DravaFen.ViewModels;
using SymeBex.Settings;
using SymeBex.DVR.ViewModels;

namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Interaction logic for MediaCaptureSettings.xaml
    /// </summary>
    public partial class MediaCaptureSettings : UserControl
    {
        internal MediaFolderFiles MediaFolderFiles;
    }
}
