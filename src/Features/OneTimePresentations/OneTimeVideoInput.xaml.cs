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

        public ICommand StartCommand { get => (ICommand)GetValue(StartCommandProperty); set => SetValue(StartCommandProperty, value); }

        /// <summary>
        /// Registered under the name "StartCommand" so XAML can bind it; the CLR property above
        /// reads and writes this property.
        /// </summary>
        public static readonly DependencyProperty StartCommandProperty =
            DependencyProperty.Register("StartCommand", typeof(ICommand), typeof(OneTimeVideoInput));

    }

}
