/*
 * Receives a UDP stream into a preview through a file object from MPLATFORMLib. It exposes an
 * address and a parameter string read-only, along with start and stop commands.
 */
using EmbedIO;
using EmbedIO.WebApi;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Forms;
using IPEndPoint = System.Net.IPEndPoint;
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Edge
{
    public class UDPInputVM : ObservableObject
    {
        /// <summary>
        /// Readonly, so one file object serves this view model for its whole life.
        /// </summary>
        private readonly MFileClass file;
        private readonly SoldeNiaPreview preview;
        private string address;
        private string parameters;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;
        public RelayCommand StartCmd { get; }

        public RelayCommand StopCmd { get; }

        /// <summary>
        /// Both values come straight from their fields and have no setters here.
        /// </summary>
        public string Address => address;

        public string Parameters => parameters;
    }
}
