/*
 * Holds the audio writer, the audio input file and the time source for the inspector, and a flag
 * that chooses separate-file saving.
 */
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using Newtonsoft.Json;
using SoldeNia.Core.Interfaces;
using System.IO;

namespace DravaFen.Features.Inspector
{
    public class InspectorAudioService
    {
        private readonly MWriterClass audioWriter;
        private readonly ITimeSourceService timeSource;

        private RelayCommand<bool>? toggleSaveCmd;

        public bool SaveAsSeparateFile { get; set; }

        public MFileClass AudioInput { get; }

        public string Path { get; private set; }

        /// <summary>
        /// Built on first read and then reused; the command's bool goes straight into
        /// SaveAsSeparateFile.
        /// </summary>
        [JsonIgnore]
        public RelayCommand<bool> ToggleSaveCmd =>
            toggleSaveCmd
            ?? (toggleSaveCmd = new RelayCommand<bool>(v => SaveAsSeparateFile = v));
    }
}
