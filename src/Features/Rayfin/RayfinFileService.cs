/*
 * Mirrors the camera's still and recording directory and file-name templates, read over REST from
 * api/files. RefreshAsync reads the four values, stores each one that differs from the cached copy
 * and raises that template's own change event. It then updates IsRefreshRequired from whether the
 * read failed. RayfinFileVM subscribes to all these events before its first call, so no initial
 * update is missed.
 */
using System;

namespace DravaFen.Features.Rayfin
{
    public class RayfinFileService
    {
        private readonly RestHelper restHelper;

        private bool isRefreshRequired;

        private string recordingdirectory;

        private string recordingfilename;

        private string stilldirectory;

        private string stillfilename;

        public event EventHandler<string> RecordingDirectoryTemplateChanged;

        public RayfinFileService(RestHelper restHelper)
        {
            this.restHelper = restHelper;
        }

        /// <summary>
        /// Reads the still and recording templates from the camera and raises the event of each
        /// one that changed. Templates that could not be read may be stale, and need a refresh.
        /// </summary>
        public async Task RefreshAsync()
        {
            // A null state means the read failed; every Read below is then skipped through ?. and
            // the cached values stay as they were.
            var state = await restHelper.GetStateAsync("api/files");
            state?.Read<string>("stillDirectory", v => Update(ref stilldirectory, v, StillDirectoryTemplateChanged));
            state?.Read<string>("stillFilename", v => Update(ref stillfilename, v, StillFilenameTemplateChanged));
            state?.Read<string>("recordingDirectory", v => Update(ref recordingdirectory, v, RecordingDirectoryTemplateChanged));
            state?.Read<string>("recordingFilename", v => Update(ref recordingfilename, v, RecordingFilenameTemplateChanged));
            // Compares the stored flag with this read's outcome, so the event fires only on a
            // transition. A failure after a success sets it true, the next success sets it false,
            // and repeated failures raise nothing further.
            if (isRefreshRequired != (state == null))
            {
                isRefreshRequired = state == null;
                IsRefreshRequiredChanged?.Invoke(this, isRefreshRequired);
            }
        }

        /// <summary>
        /// The field is passed by ref so one helper serves all four templates. Strings compare by
        /// value, so reading the same text again raises nothing.
        /// </summary>
        private void Update(ref string field, string value, EventHandler<string> changed)
        {
            if (field != value)
            {
                field = value;
                changed?.Invoke(this, value);
            }
        }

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
