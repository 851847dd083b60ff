using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    public partial class AuxDevices : UserControl
	{
    }
}
