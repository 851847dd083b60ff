using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for NDIInput.xaml
    /// </summary>
    public class NDIInput : UserControl
    {
    }
}
