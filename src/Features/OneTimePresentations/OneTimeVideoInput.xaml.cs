using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DravaFen.Features.OneTimePresentations
{
    /// <summary>
    /// Interaction logic for OneTimeVideoInput.xaml
    /// </summary>
    public partial class OneTimeVideoInput : UserControl
    {
        /// <summary>
        /// Only the generated XAML initialisation runs here, so any bindings on this control must
        /// be declared in its XAML.
        /// </summary>
        public OneTimeVideoInput()
        {
            InitializeComponent();
        }

        public ICommand StartCommand { get; set; }

        /// <summary>
        /// Registered under the name "StartCommand" so XAML can bind it, but the CLR property above
        /// keeps its own backing field and never reads or writes this property.
        /// </summary>
        public static readonly DependencyProperty StartCommandProperty =
            DependencyProperty.Register("StartCommand", typeof(ICommand), typeof(OneTimeVideoInput));

    }

}
