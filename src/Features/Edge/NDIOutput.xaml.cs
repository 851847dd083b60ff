using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for NDIOutput.xaml
    /// </summary>
    public class NDIOutput : UserControl
    {
    }
}
