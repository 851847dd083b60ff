using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DravaFen.Views
{
    /// <summary>
    /// Interaction logic for BlackBoxSettings.xaml
    /// </summary>
    public partial class BlackBoxSettings : UserControl
    {
    }
}
