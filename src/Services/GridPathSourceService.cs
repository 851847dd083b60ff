using System;
using System.IO;

using DravaFen.Features.Stills;

using DravaFen.ViewModels;

namespace DravaFen.Services
{
    /// <summary>
    /// A path source service intended for the grid (full wizard experience).
    /// Tracks the media path templates and the base directory.
    /// </summary>
    public class GridPathSourceService
    {
        /// <summary>
        /// The picture path service
        /// </summary>
        private readonly PathService picturePathService;

        /// <summary>
        /// The base directory
        /// </summary>
        private string baseDirectory;

        /// <summary>
        /// The directory template
        /// </summary>
        private string directoryTemplate;

        /// <summary>
        /// The filename template
        /// </summary>
        private string filenameTemplate;

        /// <summary>
        /// Occurs when [directory template changed].
        /// </summary>
        public event EventHandler<string> DirectoryTemplateChanged;

        /// <summary>
        /// Gets the base directory.
        /// </summary>
        /// <value>
        /// The base directory.
        /// </value>
        public string BaseDirectory => this.baseDirectory;

        /// <summary>
        /// Occurs when [base directory changed].
        /// </summary>
        public event EventHandler<DirectoryInfo> BaseDirectoryChanged;

        /// <summary>
        /// Gets the filename template.
        /// </summary>
        /// <value>
        /// The filename template.
        /// </value>
        public string FilenameTemplate => this.filenameTemplate;

        /// <summary>
        /// Gets the directory template.
        /// </summary>
        /// <value>
        /// The directory template.
        /// </value>
        public string DirectoryTemplate => this.directoryTemplate;

        /// <summary>
        /// Occurs when [filename template changed].
        /// </summary>
        public event EventHandler<string> FilenameTemplateChanged;
    }
}
