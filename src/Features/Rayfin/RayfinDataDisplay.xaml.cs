using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Interaction logic for RayfinDataDisplay.xaml
    /// </summary>
    public partial class RayfinDataDisplay : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RayfinDataDisplay"/> class.
        /// </summary>
        public RayfinDataDisplay()
        {
            // Loads the XAML; must run before any named element is touched.
            InitializeComponent();
        }
    }
}
