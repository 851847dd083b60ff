/*
 * Configures the connection to the edge server. It keeps the dispatcher, the edge sources service
 * and the server model given to its constructor. It exposes connect, disconnect and refresh
 * commands, a tri-state connection flag and a bindable sources collection. Commands, sources and
 * network stats are excluded from JSON, so only values such as the address and the auto-reconnect
 * flag are written out as settings.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;
using System.Collections.ObjectModel;
using System.Diagnostics.Metrics;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Forms;
using GalaSoft.MvvmLight;



namespace DravaFen.Features.Edge
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class EdgeServerVM : ObservableObject, ISetting, IId
    {
        private readonly IDialogService dialogService;
        private readonly IDispatcher dispatcher;
        private readonly EdgeSourcesService edgeSourcesService;
        private readonly EdgeServerModel model;
        private string address;
        private RelayCommand connectCmd;
        private RelayCommand disconnectCmd;
        private bool isAutoReconnect;
        /// <summary>
        /// Nullable, so a third state besides connected and disconnected can be shown.
        /// </summary>
        private bool? isConnected;
        private NetworkStatsService? networkStatsService;
        private RelayCommand refreshCmd;

        /// <summary>
        /// Configures the edge server of the model, whose sources the sources service follows.
        /// </summary>
        public EdgeServerVM(IDispatcher dispatcher, EdgeSourcesService edgeSourcesService, EdgeServerModel model)
        {
            this.dispatcher = dispatcher;
            this.edgeSourcesService = edgeSourcesService;
            this.model = model;
        }

        [JsonIgnore]
        public NetworkStatsService? NetworkStatsService => networkStatsService;
        /// <summary>
        /// Marked as the primary key for the stored settings record.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        [JsonIgnore]
        public RelayCommand ConnectCmd { get; }
        [JsonIgnore]
        public RelayCommand DisconnectCmd { get; }
        public bool IsAutoReconnect => isAutoReconnect;
        /// <summary>
        /// Created once and never replaced, so bindings to it stay valid; its contents change in
        /// place.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<EdgeSource> Sources { get; } = new ObservableCollection<EdgeSource>();
        [JsonIgnore]
        public RelayCommand RefreshCmd { get; }
        public bool? IsConnected => isConnected;
        public string Address => address;
    }
}
