/*
 * Code-behind for the StreamQuality view; its constructor only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;
using SymeBex.Extras;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    ///     Interaction logic for StreamQuality.xaml
    /// </summary>
    public partial class StreamQuality : UserControl
    {
        public StreamQuality()
        {
            InitializeComponent();
        }
    }
}
