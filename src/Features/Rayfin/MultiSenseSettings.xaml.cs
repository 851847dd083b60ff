using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Interaction logic for MultiSenseSettings.xaml
/// </summary>
public partial class MultiSenseSettings : UserControl
{
    /// <summary>
    /// Code-behind only loads the XAML layout.
    /// </summary>
    public MultiSenseSettings()
    {
        InitializeComponent();
    }
}
