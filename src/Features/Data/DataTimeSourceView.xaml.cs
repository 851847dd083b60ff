using DravaFen.Features.Time;
using WPFUI.Controls;
using TextBox = WPFUI.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace DravaFen.Features.Data
{
    /// <summary>
    /// Interaction logic for DataTimeSourceView.xaml
    /// </summary>
    public partial class DataTimeSourceView : UserControl
    {
    }
}
