using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin;
/// <summary>
/// Interaction logic for LEDSettings.xaml
/// </summary>
public partial class LEDSettings : UserControl
{
}
