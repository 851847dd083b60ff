/*
 * Code-behind for the stream output view; the constructor only builds the XAML content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Features.Output
{
    /// <summary>
    /// Interaction logic for StreamOutputView.xaml
    /// </summary>
    public partial class StreamOutputView : UserControl
    {
        public StreamOutputView()
        {
            InitializeComponent();

        }
    }
}
