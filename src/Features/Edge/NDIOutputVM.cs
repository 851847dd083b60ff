using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using SymeBex.SoldeNiaLive.Models;

namespace DravaFen.Features.Edge
{
    public partial class NDIOutputVM
    {
        /// <summary>
        /// The channel number passed in when the renderer output is created.
        /// </summary>
        private readonly int channel;
        private readonly MRendererClass output;
        private readonly SoldeNiaPreview preview;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        /// <summary>
        /// Stopping runs without being awaited.
        /// </summary>
        private void OnStop()
        {
            StopAsync();
        }

        /// <summary>
        /// Sends the preview out as NDI on the channel.
        /// </summary>
        public NDIOutputVM(int channel, SoldeNiaPreview preview)
        {
            this.channel = channel;
            this.preview = preview;
            output = new MRendererClass();
            StartCmd = startCmd = new RelayCommand(OnStart);
            StopCmd = stopCmd = new RelayCommand(OnStop);
        }

        public RelayCommand StopCmd { get; }

        public RelayCommand StartCmd { get; }

        /// <summary>
        /// Starting runs without being awaited.
        /// </summary>
        private void OnStart()
        {
            StartAsync();
        }

        /// <summary>
        /// Sends the preview out as NDI on this output's channel.
        /// </summary>
        private Task StartAsync() => Task.Run(() =>
        {
            output.DeviceSet("renderer", "NDI", channel.ToString());
            output.ObjectStart(preview);
        });

        /// <summary>
        /// Stops the NDI output.
        /// </summary>
        private Task StopAsync() => Task.Run(output.ObjectClose);
    }
}
