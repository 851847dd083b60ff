using DravaFen.Features.DataSync;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Data
{
    /// <summary>
    /// Interaction logic for DataOutputWizard.xaml
    /// </summary>
    public partial class DataOutputWizard : UserControl
    {
    }
}
