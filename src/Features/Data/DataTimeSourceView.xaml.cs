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
