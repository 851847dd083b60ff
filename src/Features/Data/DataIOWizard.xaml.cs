using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Data
{
    /// <summary>
    /// Interaction logic for DataIOWizard.xaml
    /// </summary>
    public partial class DataIOWizard : UserControl
    {
    }
}
