using System.Net.NetworkInformation;
using System.Threading;
using System.Timers;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using JetBrains.Annotations;
using DravaFen.Application;
using DravaFen.Services;
using NAudio.Wave;
using SymeBex;
using SymeBex.Settings;
using SymeBex.Settings.Interfaces;
using Timer = System.Timers.Timer;

namespace DravaFen
{
    // Interaction logic for App.xaml
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Marked as used implicitly because it is only reached through binding or reflection.
        /// </summary>
        [UsedImplicitly] public string Title { get; set; }

        /// <summary>
        /// This runs from the Startup attribute in App.xaml.
        /// </summary>
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
            // The IoC container has to be set up before any resolved service or window is used.
            InitIOC();
        }

        /// <summary>
        /// Sets up the container that services are resolved from and hands it to the common
        /// service locator, registers the services that the code resolves, creates the view model
        /// locator where the views reach it (the "Locator" resource), and shows the main window.
        /// </summary>
        private void InitIOC()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register(() => new AudioFeedbackService(() => new WaveOutEvent()));
            var locator = new ViewModelLocator(SimpleIoc.Default, new DVRODispatcher(Dispatcher));
            SimpleIoc.Default.Register(() => locator);
            Resources["Locator"] = locator;
            MainWindow = new DVROMainWindow();
            MainWindow.Show();
        }
    }
}
