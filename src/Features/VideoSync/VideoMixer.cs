using GalaSoft.MvvmLight;

using MPLATFORMLib;

namespace DravaFen.Features.VideoSync
{
    /// <summary>
    /// Wraps a single mixer instance.
    /// </summary>
    public class VideoMixer
    {
        /// <summary>
        /// Gets the mixer.
        /// </summary>
        /// <value>
        /// The mixer.
        /// </value>
        public MMixerClass Mixer { get; }

    }
}
