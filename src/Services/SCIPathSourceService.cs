using System;
using System.IO;

using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Features.MAPI;

using DravaFen.Features.Data;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;

namespace DravaFen.Services
{
    /// <summary>
    /// A path source service that tracks multiple current output formats for either the still image or video image.
    /// </summary>
    public class SCIPathSourceService
    {
        /// <summary>
        /// Data logging, picture path and recorder sources are combined so one service can report
        /// the formats of stills and video together.
        /// </summary>
        private readonly DataLoggingVM dataLoggingVM;
        private readonly PicturePathVM pictureSaver;
        private readonly SoldeNiaRecorder recordingVM;

        /// <summary>
        /// Occurs when [directory template changed].
        /// </summary>
        public event EventHandler<string> DirectoryTemplateChanged;

        /// <summary>
        /// Occurs when [filename template changed].
        /// </summary>
        public event EventHandler<string> FilenameTemplateChanged;

        /// <summary>
        /// Occurs when [base directory changed].
        /// </summary>
        public event EventHandler<DirectoryInfo> BaseDirectoryChanged;

        private DirectoryInfo baseDirectory;
        private string directoryTemplate;
        private string filenameTemplate;

        /// <summary>
        /// The directory that media are saved under; a new one raises BaseDirectoryChanged.
        /// </summary>
        public DirectoryInfo BaseDirectory
        {
            get => baseDirectory;
            set
            {
                if (baseDirectory?.FullName != value?.FullName)
                {
                    baseDirectory = value;
                    BaseDirectoryChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// The template of the media's directories; a new one raises DirectoryTemplateChanged.
        /// </summary>
        public string DirectoryTemplate
        {
            get => directoryTemplate;
            set
            {
                if (directoryTemplate != value)
                {
                    directoryTemplate = value;
                    DirectoryTemplateChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// The template of the media's file names; a new one raises FilenameTemplateChanged.
        /// </summary>
        public string FilenameTemplate
        {
            get => filenameTemplate;
            set
            {
                if (filenameTemplate != value)
                {
                    filenameTemplate = value;
                    FilenameTemplateChanged?.Invoke(this, value);
                }
            }
        }
    }
}
