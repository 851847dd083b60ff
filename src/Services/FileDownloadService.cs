using GalaSoft.MvvmLight;
using System;


namespace DravaFen.Services
{
    /// <summary>
    /// Reports downloads only through its three events; handlers receive a message or path string,
    /// and progress is an int.
    /// </summary>
    internal class FileDownloadService
    {
        /// <summary>
        /// Occurs when [download failed].
        /// </summary>
        public event EventHandler<string> DownloadFailed;

        /// <summary>
        /// Occurs when [progress changed].
        /// </summary>
        public event EventHandler<int> ProgressChanged;

        /// <summary>
        /// Occurs when [download completed].
        /// </summary>
        public event EventHandler<string> DownloadCompleted;
    }
}
