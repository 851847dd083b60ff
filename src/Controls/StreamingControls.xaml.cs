/*
 * Code-behind for a user control that registers six boolean dependency properties:
 * ShowNetworkFactor, ShowPresentation, ShowServer, ShowTransmissionType, ShowAudio and
 * ShowOneTimeAddress. Each is registered with StreamingControls as owner and a default of false.
 * The class also declares a bool CLR property of the same name for each one.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Controls
{
    /// <summary>
    /// Interaktionslogik für StreamingControls.xaml
    /// </summary>
    public partial class StreamingControls : UserControl
    {
        /// <summary>
        /// Each registration uses the string name as the property's identity in the dependency
        /// property system; until a value is set, GetValue on the field returns the registered
        /// default of false.
        /// </summary>
        public static readonly DependencyProperty ShowNetworkFactorProperty = DependencyProperty.Register("ShowNetworkFactor", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public static readonly DependencyProperty ShowPresentationProperty = DependencyProperty.Register("ShowPresentation", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public static readonly DependencyProperty ShowServerProperty = DependencyProperty.Register("ShowServer", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public static readonly DependencyProperty ShowTransmissionTypeProperty = DependencyProperty.Register("ShowTransmissionType", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public static readonly DependencyProperty ShowAudioProperty = DependencyProperty.Register("ShowAudio", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public static readonly DependencyProperty ShowOneTimeAddressProperty = DependencyProperty.Register("ShowOneTimeAddress", typeof(bool), typeof(StreamingControls), new PropertyMetadata(false));
        public bool ShowOneTimeAddress
        {
            get;
            set;
        }

        public bool ShowPresentation
        {
            get;
            set;
        }

        public bool ShowServer
        {
            get;
            set;
        }

        public bool ShowAudio
        {
            get;
            set;
        }

        public bool ShowNetworkFactor
        {
            get;
            set;
        }

        public bool ShowTransmissionType
        {
            get;
            set;
        }

        
    }
}
