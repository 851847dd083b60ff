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
        public string BaseDirectory
        {
            get => this.baseDirectory;
            set
            {
                if (this.baseDirectory != value)
                {
                    this.baseDirectory = value;
                    this.BaseDirectoryChanged?.Invoke(this, new DirectoryInfo(value));
                }
            }
        }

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
        public string FilenameTemplate
        {
            get => this.filenameTemplate;
            set
            {
                if (this.filenameTemplate != value)
                {
                    this.filenameTemplate = value;
                    this.FilenameTemplateChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Gets the directory template.
        /// </summary>
        /// <value>
        /// The directory template.
        /// </value>
        public string DirectoryTemplate
        {
            get => this.directoryTemplate;
            set
            {
                if (this.directoryTemplate != value)
                {
                    this.directoryTemplate = value;
                    this.DirectoryTemplateChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Occurs when [filename template changed].
        /// </summary>
        public event EventHandler<string> FilenameTemplateChanged;
    }
}
