using SoldeNia.Core.Enums;
using System.Windows.Controls;

namespace DravaFen.Features.Stills
{
    /// <summary>
    /// Interaction logic for StillSettings.xaml
    /// </summary>
    public partial class StillSettings : UserControl
    {
    }
}
