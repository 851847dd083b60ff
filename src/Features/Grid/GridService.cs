/*
 * Bundles the grid-mode parts so callers can take one object. The state listener and the recording
 * view model come in through the constructor, while the mixer, clip recording, path source and
 * picture saving properties are get-only.
 */
using DravaFen.Features.Identity;
using SymeBex.Interfaces;
using DravaFen.Features.Stills;

namespace DravaFen.Features.Grid
{
    public class GridService
    {
        /// <summary>
        /// Holds the grid's state listener and its recording.
        /// </summary>
        public GridService(GlobalStateListener globalStateListener, GridRecordingVM gridRecordingVM)
        {
            GlobalStateListener = globalStateListener;
            GridRecordingVM = gridRecordingVM;
        }

        public GridRecordingVM GridRecordingVM { get; }
        public GridMixerService GridMixerService { get; }
        /// <summary>
        /// Uses the same GridRecordingVM type as GridRecordingVM but is a separate property with
        /// its own value.
        /// </summary>
        public GridRecordingVM ClipRecordingVM { get; }
        public GlobalStateListener GlobalStateListener { get; }
        public GridPathSourceVM PathSourceVM { get; }
        public PictureSavingService PictureSavingService { get; }
    }
}
