using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DravaFen.Pages
{
    /// <summary>
    /// Interaction logic for ActivationPage.xaml
    /// </summary>
    public partial class ActivationPage : UserControl
    {
    }
}
