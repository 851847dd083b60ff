using Microsoft.Extensions.Logging;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Core.Features.File;
using SoldeNia.Core.UI;
using DravaFen.Services;
using SymeBex.Settings;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Interaction logic for MediaFolderFiles.xaml
    /// </summary>
    public partial class MediaFolderFiles : UserControl
    {
        /// <summary>
        /// Registered as attached, so other elements can also set it.
        /// </summary>
        public static readonly DependencyProperty CanChangeRecordProperty =
            DependencyProperty.RegisterAttached(nameof(CanChangeRecord), typeof(bool), typeof(MediaFolderFiles));

        public static readonly DependencyProperty ShowDataProperty =
            DependencyProperty.RegisterAttached(nameof(ShowData), typeof(bool), typeof(MediaFolderFiles));

        public static readonly DependencyProperty ShowRecordingProperty =
            DependencyProperty.RegisterAttached(nameof(ShowRecording), typeof(bool), typeof(MediaFolderFiles));
        public static readonly DependencyProperty ShowStillsProperty =
            DependencyProperty.RegisterAttached(nameof(ShowStills), typeof(bool), typeof(MediaFolderFiles));

        public static readonly DependencyProperty IsValidProperty =
            DependencyProperty.RegisterAttached(nameof(IsValid), typeof(bool), typeof(MediaFolderFiles));

        /// <summary>
        /// Any change to the base directory, the templates or a setting checks the whole form
        /// again; none of these handlers waits for the check to finish.
        /// </summary>
        private void TxtBaseDirectoryFullName_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool CanChangeRecord { get; set; }

        /// <summary>
        /// A plain auto-property, so a change to it does not reach IsValidProperty or its bindings.
        /// </summary>
        public bool IsValid { get; set; }

        private void Setting_Changed(object sender, RoutedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowStills { get; set; }

        private void TxtDirectoryTemplate_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowData { get; set; }

        private void TxtFilenameTemplate_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowRecording { get; set; }
    }
}
