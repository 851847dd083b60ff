/*
 * View model over a StreamOutput. The constructor subscribes to its started and selected-output
 * events and copies each value into IsStarted or SelectedOutput. Their private setters use
 * ObservableObject.Set, so bindings hear only of real changes.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.ViewModels;
using System.Collections.Generic;

namespace DravaFen.Features.Output
{
    public class StreamOutputVM : ObservableObject
    {
        private readonly StreamOutput streamOutput;

        private bool isStarted;

        private object selectedOutput;

        private RelayCommand startCmd;

        private RelayCommand stopCmd;

        public bool IsStarted
        {
            get => isStarted;
            private set => Set(ref isStarted, value);
        }

        public object SelectedOutput
        {
            get => selectedOutput;
            private set => Set(ref selectedOutput, value);
        }

        /// <summary>
        /// SelectedOutputChanged passes an IStreamOutput, and this handler's object parameter takes
        /// it through delegate contravariance.
        /// </summary>
        private void StreamOutput_SelectedOutputChanged(object sender, object e)
        {
            SelectedOutput = e;
        }

        private void StreamOutput_IsStartedChanged(object sender, bool e)
        {
            IsStarted = e;
        }

        public IEnumerable<object> Outputs { get; }

        /// <summary>
        /// Follows the stream output's started state and selected output.
        /// </summary>
        public StreamOutputVM(StreamOutput streamOutput)
        {
            this.streamOutput = streamOutput;
            streamOutput.IsStartedChanged += StreamOutput_IsStartedChanged;
            streamOutput.SelectedOutputChanged += StreamOutput_SelectedOutputChanged;
        }

        /// <summary>
        /// These commands are get-only, so they can be set only in a constructor; the startCmd and
        /// stopCmd fields are separate from them.
        /// </summary>
        public RelayCommand StartCmd { get; }

        public RelayCommand StopCmd { get; }

        public IEnumerable<object> Inputs { get; }
    }
}
