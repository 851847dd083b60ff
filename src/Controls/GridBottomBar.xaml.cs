using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for GridBottomBar.xaml
/// </summary>
public partial class GridBottomBar : UserControl
{
    /// <summary>
    /// Field for a control declared in the XAML.
    /// </summary>
    internal System.Windows.Controls.Button StartStreamingEdge;

    internal System.Windows.Controls.Grid Column2Sizer;
}
