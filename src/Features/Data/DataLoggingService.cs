using Newtonsoft.Json;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using DravaFen.Features.DataSync;
using DravaFen.Features.Stills;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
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
        /// The file that the data is logged to, and whether it is logged.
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

        /// <summary>
        /// Logs the data that the inputs send, stamped with the time source's time.
        /// </summary>
        public DataLoggingService(ITimeSourceService timeSourceService, IEnumerable<ISenderReceiver<CommunicationData>> inputs)
        {
            this.timeSourceService = timeSourceService;
            foreach (var input in inputs)
            {
                Add(input);
            }
        }

        /// <summary>
        /// Logs the data that this input sends too.
        /// </summary>
        public void Add(ISenderReceiver<CommunicationData> input)
        {
            input.DataReceived += (s, data) => Log(data);
        }

        /// <summary>
        /// Starts logging to the file at path.
        /// </summary>
        public void StartLogging(string path)
        {
            Path = path;
            IsLogging = true;
        }

        /// <summary>
        /// Writes the data, after the time source's time, as a line of the file at Path while
        /// logging; raises DataReceived, then DataLogged with the file, or null when not logging.
        /// </summary>
        private void Log(string data)
        {
            DataReceived?.Invoke(this, EventArgs.Empty);
            if (!IsLogging)
            {
                DataLogged?.Invoke(this, null);
                return;
            }
            File.AppendAllText(Path, $"{timeSourceService.Now():O}\t{data}{Environment.NewLine}");
            DataLogged?.Invoke(this, new FileInfo(Path));
        }
    }
}
