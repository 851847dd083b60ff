using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Interaction logic for RayfinRecordingSettings.xaml
    /// </summary>
    public partial class RayfinRecordingSettings : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RayfinRecordingSettings"/> class.
        /// </summary>
        public RayfinRecordingSettings()
        {
            InitializeComponent();
        }
    }
}
