/*
 * Follows the sources that an edge server reports, keeping the hub connection, the connection
 * state and the outputs it was given. Each output comes with a function that returns its address
 * or null, so the address is read when the function is called. Listeners learn of changes through
 * the sources-changed and connected-changed events.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;
using SoldeNia.Core.Desktop;
using DravaFen.Features.Channels;
using SymeBex.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using static System.Net.WebRequestMethods;

namespace DravaFen.Features.Edge
{
    public class EdgeSourcesService
    {
        private readonly IDispatcher dispatcher;
        private readonly (EdgeOutputService output, Func<string?> address)[] outputs;
        private readonly IEnumerable<EdgeSource> sourceRepo;
        private string edgeServerAddress;
        private HubConnection? hubConnection;
        private bool isConnected;
        private PeerService peerService;

        /// <summary>
        /// Follows the sources of the edge server for the outputs, each with its address.
        /// </summary>
        public EdgeSourcesService(IDispatcher dispatcher, (EdgeOutputService output, Func<string?> address)[] outputs, IEnumerable<EdgeSource> sourceRepo)
        {
            this.dispatcher = dispatcher;
            this.outputs = outputs;
            this.sourceRepo = sourceRepo;
        }

        public event EventHandler<IEnumerable<EdgeSource>>? EdgeSourcesChanged;

        public bool IsConnected => isConnected;

        /// <summary>
        /// Returns null before a connection exists, so callers must check for null.
        /// </summary>
        public HubConnection? GetHubConnection() => hubConnection;

        public event EventHandler<bool>? IsConnectedChanged;

        public ObservableCollection<EdgeSource> EdgeSources { get; }
    }
}
