using System.Windows;
using System.Windows.Controls;
using DravaFen.Features.Stills;
using DravaFen.ViewModels;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Features.Reconnection
{
    /// <summary>
    /// Interaction logic for InputReconnection.xaml
    /// </summary>
    public partial class InputReconnection : UserControl
    {
       
    }
}
