using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.SignIn
{
    /// <summary>
    /// Interaction logic for SignIn.xaml
    /// </summary>
    public partial class SignIn : UserControl
    {
    }
}
