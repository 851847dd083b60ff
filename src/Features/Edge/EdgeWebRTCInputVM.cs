/*
 * Receives an edge server's WebRTC stream as a preview input. It wraps a data stream input; when
 * that input implements INotifyPropertyChanged, each of its property changes is raised again here
 * under the same name. Views bound to a same-named property of this view model then read it again.
 * It also holds the selected source, channel and index, an address and a summary for display. Its
 * commands and display-only values are excluded from JSON. ToString gives the name Edge, and
 * InputType reuses it.
 */
using EmbedIO;
using EmbedIO.WebApi;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Stills;
using SoldeNia.Core.Interfaces;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Point = System.Windows.Point;
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Edge
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public partial class EdgeWebRTCInputVM : ObservableObject, IPreviewInputVM, ISetting, IId
    {
        private readonly IDialogService dialog;
        private readonly IDataStreamInput source;
        private readonly IEnumerable<EdgeSource> sourceRepo;
        private string address;
        private RelayCommand copyUrlCmd;
        private bool? isStarted;
        private RelayCommand refreshCmd;
        private EdgeChannel selectedChannel;
        private int selectedChannelIndex;
        private EdgeSource? selectedSource;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;
        private string summary;
        public event EventHandler<bool?>? IsStartedChanged;

        public string Address => address;

        public int SelectedChannelIndex => selectedChannelIndex;

        [JsonIgnore]
        public RelayCommand StopCmd { get; }

        /// <summary>
        /// Nullable, so an unknown start state can be told apart from stopped.
        /// </summary>
        public bool? IsStarted => isStarted;

        public string Summary => summary;

        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Receives from the edge server through the source, and passes on the changes of the
        /// source's properties.
        /// </summary>
        public EdgeWebRTCInputVM(IDataStreamInput source)
        {
            this.source = source;
            // A source that does not notify gets no subscription, and this view model then raises
            // no changes on its behalf.
            if (source is System.ComponentModel.INotifyPropertyChanged notifying)
            {
                // From here on, the source's event holds a reference to this instance.
                notifying.PropertyChanged += Source_PropertyChanged;
            }
        }

        public override string ToString() => "Edge";

        [JsonIgnore]
        public EdgeChannel SelectedChannel => selectedChannel;

        [JsonIgnore]
        public RelayCommand CopyUrlCmd { get; }

        public EdgeSource? SelectedSource => selectedSource;

        /// <summary>
        /// Excluded from JSON because it is display geometry, not a setting.
        /// </summary>
        [JsonIgnore]
        public PathGeometry Icon { get; }

        [JsonIgnore]
        public RelayCommand StartCmd { get; }

        [JsonIgnore]
        public RelayCommand RefreshCmd { get; }

        [JsonIgnore]
        public string InputType => ToString();

        private void Source_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The name is passed through unchanged, so a change of the source's property appears
            // as a change of the property with that name here.
            RaisePropertyChanged(e.PropertyName);
        }
    }
}
