using Newtonsoft.Json;
using SoldeNia.Core.Data;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using DravaFen.Features.DataSync;
using DravaFen.Features.Manifest;
using DravaFen.Features.Stills;
using SymeBex.Interfaces;
using System;
using System.IO;
using System.Text.Json;

namespace DravaFen.Features.Data
{
    /// <summary>
    /// Logs incoming data and raises DataLogged with the file written, or null.
    /// </summary>
    public class DataLoggingService
    {
        private readonly ILogger logger;
        private readonly ITimeSourceService timeSourceService;


        public event EventHandler<FileInfo?>? DataLogged;

        public event EventHandler? DataReceived;
        /// <summary>
        /// Clears the flag only; Path keeps its last value.
        /// </summary>
        public void StopLogging()
        {
            IsLogging = false;
        }

        /// <summary>
        /// Both setters are private, so only this service changes them.
        /// </summary>
        public string Path { get; private set; }
        public bool IsLogging { get; private set; }

        /// <summary>
        /// A parameterless constructor for deserialization, so logger and time source remain unset
        /// when built this way.
        /// </summary>
        [JsonConstructor]
        public DataLoggingService()
        {
        }
    }
}
