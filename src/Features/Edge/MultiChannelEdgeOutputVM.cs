/*
 * Groups the edge output view models of several channels under one streaming flag and one pair of
 * start and stop commands. Unlike the per-channel view models, it has no primary key or JSON
 * attributes, so it is not itself a stored setting.
 */
using EmbedIO;
using EmbedIO.WebApi;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Desktop;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.DataSync;
using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.DVR;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Forms;
using Point = System.Windows.Point;
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Edge
{
    public class MultiChannelEdgeOutputVM : ObservableObject
    {
        private readonly IEnumerable<EdgeWebRTCOutputVM> outputVMs;

        private bool isStreaming;
        private RelayCommand startCmd;
        private RelayCommand stopCmd;

        /// <summary>
        /// Groups the channels' edge outputs.
        /// </summary>
        public MultiChannelEdgeOutputVM(IEnumerable<EdgeWebRTCOutputVM> outputVMs)
        {
            // The enumerable is kept as passed in, without copying it.
            this.outputVMs = outputVMs;
        }

        /// <summary>
        /// One flag covers the whole group, not each channel.
        /// </summary>
        public bool IsStreaming => isStreaming;

        public RelayCommand StartCmd { get; }

        public RelayCommand StopCmd { get; }
    }
}
