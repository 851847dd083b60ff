/*
 * Plays a named source through a live input object from MPLATFORMLib. The start and stop commands
 * call StartAsync and StopAsync, which run the device calls on the thread pool through Task.Run,
 * so the thread that runs the command is not blocked. Changes to SelectedSource raise a change
 * notification through Set.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using SymeBex.SoldeNiaLive.Models;
using System.Collections.ObjectModel;

namespace DravaFen.Features.Edge
{
    public partial class NDIInputVM : ObservableObject
    {
        private readonly MLiveClass input;
        private readonly SoldeNiaPreview preview;
        private RelayCommand refreshCmd;
        private string selectedSource;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        /// <summary>
        /// Plays the selected NDI source through the live input.
        /// </summary>
        public NDIInputVM(MLiveClass input, SoldeNiaPreview preview)
        {
            this.input = input;
            this.preview = preview;
            // Each command is stored both in its field and in its get-only property, so both refer
            // to the same instance.
            StartCmd = startCmd = new RelayCommand(OnStart);
            StopCmd = stopCmd = new RelayCommand(OnStop);
        }

        public RelayCommand StartCmd { get; }

        public RelayCommand StopCmd { get; }

        public string SelectedSource
        {
            get => selectedSource;
            // Set raises PropertyChanged only when the new value differs from the old one.
            set => Set(ref selectedSource, value);
        }

        public ObservableCollection<string> Sources { get; }

        public RelayCommand RefreshCmd { get; }

        private void OnStop()
        {
            StopAsync();
        }

        private void OnStart()
        {
            StartAsync();
        }

        /// <summary>
        /// Opens the selected NDI source as the live input.
        /// </summary>
        private Task StartAsync() => Task.Run(() =>
        {
            // The lambda reads selectedSource when the task runs, so a change made before then is
            // picked up.
            input.DeviceSet("video", selectedSource, string.Empty);
            // Started only after the device is set, so the object opens the chosen source.
            input.ObjectStart(null);
        });

        /// <summary>
        /// Closes the live input.
        /// </summary>
        private Task StopAsync() => Task.Run(input.ObjectClose);
    }
}
