using GalaSoft.MvvmLight;
using System.Data.SqlTypes;
using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Grid
{
    /// <summary>
    /// Interaction logic for GridMode.xaml
    /// </summary>
    public partial class GridMode : UserControl
    {
    }
}
