/*
 * Builds the main window and sends the standard minimize, maximize, restore and close commands to
 * handlers. Each handler applies its action to this window through SystemCommands.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using JetBrains.Annotations;
using DravaFen.Application;
using DravaFen.Features.Grid;
using SymeBex;
using SymeBex.Enums;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Formatting = Newtonsoft.Json.Formatting;

namespace DravaFen
{
    /// <summary>
    /// Interaction logic for DVROMainWindow.xaml
    /// </summary>
    public partial class DVROMainWindow : Window
    {
        const int SettingsWidth = 500;
        DeploymentEnvironments currentEnvironment;

        /// <summary>
        /// Builds the window and binds its chrome's handlers to the standard window commands.
        /// </summary>
        public DVROMainWindow()
        {
            // Loads the XAML-defined content first. The bindings are then added to this window's
            // own CommandBindings, so window commands routed through the window reach these
            // handlers.
            InitializeComponent();
            // These bindings give no CanExecute handler, so WPF reports each bound command as
            // executable while it routes to this window.
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, OnMinimizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, OnMaximizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, OnRestoreWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, OnCloseWindow));
        }

        /// <summary>
        /// Each handler ignores its target and arguments and calls the matching SystemCommands
        /// method on this window.
        /// </summary>
        private void OnMinimizeWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }

        private void OnCloseWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }

        private void OnRestoreWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.RestoreWindow(this);
        }

        private void OnMaximizeWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MaximizeWindow(this);
        }
    }
}
