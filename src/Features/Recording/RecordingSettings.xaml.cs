using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Recording
{
    /// <summary>
    /// Interaction logic for RecordingSettings.xaml
    /// </summary>
    public partial class RecordingSettings : UserControl
    {
        /// <summary>
        /// Registered dependency properties; the CLR wrappers below read and write them.
        /// </summary>
        public static readonly DependencyProperty IsAudioEnabledProperty = DependencyProperty.Register(nameof(IsAudioEnabled), typeof(bool), typeof(RecordingSettings));
        public static readonly DependencyProperty SaveAsSeparateProperty = DependencyProperty.Register(nameof(SaveAsSeparate), typeof(bool), typeof(RecordingSettings));

        public bool SaveAsSeparate
        {
            get => (bool)GetValue(SaveAsSeparateProperty); set => SetValue(SaveAsSeparateProperty, value);
        }

        public bool IsAudioEnabled
        {
            get => (bool)GetValue(IsAudioEnabledProperty); set => SetValue(IsAudioEnabledProperty, value);
        }
    }
}
