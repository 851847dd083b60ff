/*
 * Holds a SignalR hub connection and a multi-streaming view model for streaming data, plus a
 * static record of the data last sent.
 */
using EmbedIO;
using EmbedIO.WebApi;
using Microsoft.AspNetCore.SignalR.Client;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex.Interfaces;
using Newtonsoft.Json; 
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Channels;
using System.Windows;

namespace DravaFen.Features.Data
{
    public class DataStreamingService
    {
        /// <summary>
        /// Readonly, so the hub connection object stays fixed for the life of this service.
        /// </summary>
        private readonly HubConnection clientHub;
        private readonly SoldeNiaMultiStreamingVM videoStream;

        /// <summary>
        /// The data sent last, shared by all instances.
        /// </summary>
        static string lastSent = string.Empty;
    }
}
