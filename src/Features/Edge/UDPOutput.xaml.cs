using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for UDPOutput.xaml
    /// </summary>
    public class UDPOutput : UserControl
    {
    }
}
