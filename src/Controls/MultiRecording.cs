using System.Windows;
using System.Windows.Controls;
using DravaFen.ViewModels;
using SoldeNia.Core.Models;
using DravaFen.Services;

namespace DravaFen.Controls
{
    /// <summary>
    /// Interaction logic for MultiRecording.xaml
    /// </summary>
    public partial class MultiRecording : UserControl
    {

    }


}
