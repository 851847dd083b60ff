/*
 * Switches edge data output on and off. Start and Stop only flip a flag, and a static field keeps
 * the last data sent.
 */
using Microsoft.AspNetCore.SignalR.Client;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using SymeBex.Converters;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Net.WebSockets;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DravaFen.Features.Edge
{
    public class EdgeDataOutputService
    {
        /// <summary>
        /// Kept as a factory, so a hub connection is obtained when the factory is called, not at
        /// construction.
        /// </summary>
        private readonly Func<HubConnection> hub;
        private bool isStarted;
        public void Stop()
        {
            isStarted = false;
        }

        /// <summary>
        /// Static, so every instance shares one last-sent value, which starts empty.
        /// </summary>
        static string lastSent = string.Empty;
        public void Start()
        {

            isStarted = true;

        }

    }
}
