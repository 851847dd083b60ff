using System;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Holds the camera's still and recording directory and filename templates, with an event per
    /// template so views can follow changes.
    /// </summary>
    public class RayfinFileService
    {
        private readonly RestHelper restHelper;

        private bool isRefreshRequired;

        private string recordingdirectory;

        private string recordingfilename;

        private string stilldirectory;

        private string stillfilename;

        public event EventHandler<string> RecordingDirectoryTemplateChanged;

        /// <summary>
        /// Raised when the templates shown may be stale and should be read again.
        /// </summary>
        public event EventHandler<bool> IsRefreshRequiredChanged;

        public event EventHandler<string> StillFilenameTemplateChanged;

        public string StillDirectory => stilldirectory;

        public string RecordingDirectory => recordingdirectory;

        public string RecordingFilename => recordingfilename;

        public bool IsRefreshRequired => isRefreshRequired;

        public event EventHandler<string> StillDirectoryTemplateChanged;

        public event EventHandler<string> RecordingFilenameTemplateChanged;

        public string StillFilename => stillfilename;
    }
}
