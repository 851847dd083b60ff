using System.Net.NetworkInformation;
using System.Threading;
using System.Timers;
using CommonServiceLocator;
using JetBrains.Annotations;
using SoldeNia.Core.Desktop.IOC;
using DravaFen.Application;
using DravaFen.MLProtect;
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
    }
}
