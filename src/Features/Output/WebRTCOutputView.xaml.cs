/*
 * Code-behind for the WebRTC output view; the constructor only builds the XAML content through
 * InitializeComponent.
 */
using DravaFen.Features.Channels;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Output
{
    /// <summary>
    /// Interaction logic for WebRTCOutputView.xaml
    /// </summary>
    public partial class WebRTCOutputView : UserControl
    {
        public WebRTCOutputView()
        {
            InitializeComponent();

        }
    }
}
