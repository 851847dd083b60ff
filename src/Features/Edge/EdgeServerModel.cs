/*
 * Holds the edge server's IP address and port, exposed read-only, and declares an event for
 * address changes that carries the new address or null.
 */
using EmbedIO;
using EmbedIO.WebApi;
using Newtonsoft.Json.Linq;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Stills;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Windows;

namespace DravaFen.Features.Edge
{
    public class EdgeServerModel
    {
        private IPAddress address;

        private int port;

        public event EventHandler<IPAddress?>? AddressChanged;

        public int Port => port;

        /// <summary>
        /// Null until an address is assigned to the field.
        /// </summary>
        public IPAddress? Address => address;
    }
}
