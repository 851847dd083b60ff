/*
 * Registers the same four attached flags as MediaFolderFiles, but here the CLR properties are
 * auto-properties that call neither GetValue nor SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Interaction logic for MediaFoldersFiles.xaml
    /// </summary>
    public partial class MediaFoldersFiles : UserControl
    {
        public static readonly DependencyProperty CanChangeRecordProperty =
            DependencyProperty.RegisterAttached(nameof(CanChangeRecord), typeof(bool), typeof(MediaFoldersFiles));

        public static readonly DependencyProperty ShowDataProperty =
            DependencyProperty.RegisterAttached(nameof(ShowData), typeof(bool), typeof(MediaFoldersFiles));

        public static readonly DependencyProperty ShowRecordingProperty =
            DependencyProperty.RegisterAttached(nameof(ShowRecording), typeof(bool), typeof(MediaFoldersFiles));
        public static readonly DependencyProperty ShowStillsProperty =
            DependencyProperty.RegisterAttached(nameof(ShowStills), typeof(bool), typeof(MediaFoldersFiles));

        /// <summary>
        /// This value lives in its own backing field, apart from CanChangeRecordProperty, so a
        /// value set through the dependency property is not returned here.
        /// </summary>
        public bool CanChangeRecord { get; set; }

        public bool ShowData { get; set; }

        public bool ShowRecording { get; set; }

        public bool ShowStills { get; set; }
    }
}
