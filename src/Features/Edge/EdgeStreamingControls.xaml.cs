/*
 * Registers four boolean dependency properties, all defaulting to true. A host can hide the audio,
 * network factor, server and transmission type parts of these controls by setting a property to
 * false.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for EdgeStreamingControls.xaml
    /// </summary>
    public partial class EdgeStreamingControls : UserControl
    {
        /// <summary>
        /// Each registration names its wrapper through nameof and this control as owner, so XAML
        /// bindings find it by that name.
        /// </summary>
        public static readonly DependencyProperty ShowAudioProperty =
        DependencyProperty.Register(nameof(ShowAudio), typeof(bool), typeof(EdgeStreamingControls), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowNetworkFactorProperty =
            DependencyProperty.Register(nameof(ShowNetworkFactor), typeof(bool), typeof(EdgeStreamingControls), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowServerProperty =
          DependencyProperty.Register(nameof(ShowServer), typeof(bool), typeof(EdgeStreamingControls), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowTransmissionTypeProperty =
            DependencyProperty.Register(nameof(ShowTransmissionType), typeof(bool), typeof(EdgeStreamingControls), new PropertyMetadata(true));
        /// <summary>
        /// The wrappers only forward to GetValue and SetValue, because WPF bindings set the value
        /// without calling them.
        /// </summary>
        public bool ShowTransmissionType { get => (bool)GetValue(ShowTransmissionTypeProperty); set => SetValue(ShowTransmissionTypeProperty, value); }
        public bool ShowAudio { get => (bool)GetValue(ShowAudioProperty); set => SetValue(ShowAudioProperty, value); }
        public bool ShowNetworkFactor { get => (bool)GetValue(ShowNetworkFactorProperty); set => SetValue(ShowNetworkFactorProperty, value); }
        public bool ShowServer { get => (bool)GetValue(ShowServerProperty); set => SetValue(ShowServerProperty, value); }
    }
}
