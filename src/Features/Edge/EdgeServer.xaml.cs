using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for EdgeServer.xaml
    /// </summary>
    public partial class EdgeServer : UserControl
    {

    }
}
