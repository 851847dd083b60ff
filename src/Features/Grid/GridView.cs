using System.Windows.Controls;
using SymeBex.SubCUI.Controls;
using DravaFen.ViewModels;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using SoldeNia.Standard.Messaging;
using SymeBex.SubCUI.Models;
using SoldeNia.Standard.Models;
using System.Text.Json;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.Features.Grid.Snapping;
using SymeBex.SubCUI.Screens.Demo_Control_Container;

namespace DravaFen.Features.Grid
{
    /// <summary>
    /// Interaction logic for GridView.xaml
    /// </summary>
    public partial class GridView : UserControl
	{

    }
}
