/*
 * Code-behind for a control where a base directory, a directory template and a file-name template
 * are entered. Every text or setting change reruns one validity check. The check reads the three
 * boxes on the UI thread, tests them on a pool thread and writes the outcome to IsValid.
 */
using Microsoft.Extensions.Logging;
using SoldeNia.Core.Desktop.Services;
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
        /// No metadata is given, so every flag here, IsValid included, starts false.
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

        private void TxtBaseDirectoryFullName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The call is not awaited; the async void method returns at its first await, so typing
            // is not held up while the disk is checked.
            SetIsValidAsync();
        }

        public MediaFolderFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks, off the UI thread, that the base directory exists and that the templates give
        /// valid directory and file names, and sets IsValid.
        /// </summary>
        private async void SetIsValidAsync()
        {
            // The texts are copied to locals first because WPF controls may be read only on their
            // own thread; the lambda on the pool thread sees only these strings.
            var baseDirectory = TxtBaseDirectoryFullName.Text;
            var directoryTemplate = TxtDirectoryTemplate.Text;
            var filenameTemplate = TxtFilenameTemplate.Text;
            // The tests stop at the first false one, so an empty or missing base directory fails
            // before any template is looked at. An empty directory template passes, but a blank
            // file-name template fails. "a/b" also fails, since '/' is not allowed in a file name.
            // The result is assigned after the await, back on the UI thread.
            IsValid = await Task.Run(() => System.IO.Directory.Exists(baseDirectory)
                && directoryTemplate.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0
                && !string.IsNullOrWhiteSpace(filenameTemplate)
                && filenameTemplate.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0);
        }

        public bool CanChangeRecord { get => (bool)GetValue(CanChangeRecordProperty); set => SetValue(CanChangeRecordProperty, value); }

        /// <summary>
        /// Reads and writes IsValidProperty, so a change to it reaches its bindings.
        /// </summary>
        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

        /// <summary>
        /// Any setting change, not only a text edit, reruns the check.
        /// </summary>
        private void Setting_Changed(object sender, RoutedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowStills { get => (bool)GetValue(ShowStillsProperty); set => SetValue(ShowStillsProperty, value); }

        private void TxtDirectoryTemplate_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowData { get => (bool)GetValue(ShowDataProperty); set => SetValue(ShowDataProperty, value); }

        private void TxtFilenameTemplate_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetIsValidAsync();
        }

        public bool ShowRecording { get => (bool)GetValue(ShowRecordingProperty); set => SetValue(ShowRecordingProperty, value); }
    }
}
