using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    ///     Interaction logic for RayfinStillSettings.xaml
    /// </summary>
    public partial class RayfinStillSettings : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the XAML and must run before any named element of the control
        /// is used.
        /// </summary>
        public RayfinStillSettings()
        {
            InitializeComponent();
        }
    }
}
