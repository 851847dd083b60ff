using System.Windows.Controls;
using SymeBex.SubCUI.Controls;
using DravaFen.ViewModels;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using SoldeNia.Standard.Models;
using System.Text.Json;
using GalaSoft.MvvmLight.CommandWpf;

namespace DravaFen.Features.Grid
{
    /// <summary>
    /// Interaction logic for GridView.xaml
    /// </summary>
    public partial class GridView : UserControl
	{

    }
}
