/*
 * Code-behind for the SRT output view; the constructor only builds the XAML content through
 * InitializeComponent.
 */
using DravaFen.Services;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Output
{
    /// <summary>
    /// Interaction logic for SRTOutputView.xaml
    /// </summary>
    public partial class SRTOutputView : UserControl
    {
        public SRTOutputView()
        {
            InitializeComponent();

        }
    }
}
