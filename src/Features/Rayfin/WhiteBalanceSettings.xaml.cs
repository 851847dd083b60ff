/*
 * A WPF user control that takes its white balance commands from outside through seven ICommand
 * dependency properties: up and down for red, green and blue, and one for toggling the mode. The
 * XAML that uses the control binds them to a view model's commands. Each is registered once
 * through PrepareDependencyProperty and has a wrapper property over GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    ///     Interaction logic for WhiteBalanceSettings.xaml
    /// </summary>
    public partial class WhiteBalanceSettings : UserControl
    {
        /// <summary>
        /// nameof keeps each registered name equal to its wrapper's name; XAML bindings find the
        /// property by that name, so renaming one without the other breaks the binding.
        /// </summary>
        public static readonly DependencyProperty BUpCmdProperty = PrepareDependencyProperty(nameof(BUpCmd));
        public static readonly DependencyProperty BDownCmdProperty = PrepareDependencyProperty(nameof(BDownCmd));
        public static readonly DependencyProperty GUpCmdProperty = PrepareDependencyProperty(nameof(GUpCmd));
        public static readonly DependencyProperty GDownCmdProperty = PrepareDependencyProperty(nameof(GDownCmd));
        public static readonly DependencyProperty RUpCmdProperty = PrepareDependencyProperty(nameof(RUpCmd));
        public static readonly DependencyProperty RDownCmdProperty = PrepareDependencyProperty(nameof(RDownCmd));

        public static readonly DependencyProperty ToggleModeCmdProperty =
            PrepareDependencyProperty(nameof(ToggleModeCmd));

        /// <summary>
        /// Registers a command property of this control under the given name.
        /// </summary>
        private static DependencyProperty PrepareDependencyProperty(string name)
        {
            // Registered with no metadata, so the default value is null and no change callback
            // runs; registering the same name twice for this type throws ArgumentException.
            return DependencyProperty.Register(name, typeof(ICommand), typeof(WhiteBalanceSettings));
        }

        public ICommand BDownCmd
        {
            // WPF sets bound values through SetValue directly and skips this wrapper, so it must
            // do nothing beyond GetValue and SetValue.
            get => (ICommand)GetValue(BDownCmdProperty);
            set => SetValue(BDownCmdProperty, value);
        }

        public ICommand RUpCmd
        {
            get => (ICommand)GetValue(RUpCmdProperty);
            set => SetValue(RUpCmdProperty, value);
        }

        public ICommand RDownCmd
        {
            get => (ICommand)GetValue(RDownCmdProperty);
            set => SetValue(RDownCmdProperty, value);
        }

        public ICommand GUpCmd
        {
            get => (ICommand)GetValue(GUpCmdProperty);
            set => SetValue(GUpCmdProperty, value);
        }

        public ICommand GDownCmd
        {
            get => (ICommand)GetValue(GDownCmdProperty);
            set => SetValue(GDownCmdProperty, value);
        }

        public ICommand ToggleModeCmd
        {
            get => (ICommand)GetValue(ToggleModeCmdProperty);
            set => SetValue(ToggleModeCmdProperty, value);
        }

        public ICommand BUpCmd
        {
            get => (ICommand)GetValue(BUpCmdProperty);
            set => SetValue(BUpCmdProperty, value);
        }
    }
}
