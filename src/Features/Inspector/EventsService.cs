/*
 * Holds the state behind inspection events: a defined-data repository, an event logger, an
 * in-memory list of InspectionEvent, a time source, and the current directory and events file
 * name. Subscribers to EventsUpdated receive the events as one sequence.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using SoldeNia.Core.Features.DefinedData;
using SoldeNia.Core.Interfaces;
using SoldeNia.Inspector.WPF.UI.Models;
using SoldeNia.Standard.Enum;
using SymeBex.Settings;
using SymeBex.DVR;
using SymeBex.DVR.Models;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace DravaFen.Features.Inspector
{
    public class EventsService
    {
        private const string EventsFile = "events.txt";
        private readonly DefinedDataRepo dataRepo;
        private readonly EventLogger eventLogger;

        private readonly List<InspectionEvent> events;

        private readonly ITimeSourceService timeSourceService;

        private string currentDirectory;
        private string eventsFilename;

        public string LoggingFilename
        {
            // Reads and writes eventsFilename directly with no check, so a null or empty name is
            // stored as given.
            get => eventsFilename;
            set => eventsFilename = value;
        }

        public string InspectionDirectory { get; private set; }

        public event EventHandler<IEnumerable<InspectionEvent>> EventsUpdated;
    }

}
