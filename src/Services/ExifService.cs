using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

using ExifLibrary;

using DravaFen.Features.Recording;

using SymeBex.Extras;

namespace DravaFen.Services
{
    /// <summary>
    /// Class that tracks the temporal Exif metadata associated with
    /// snapped <see cref="BitmapSource"/>s.
    /// </summary>
    public class ExifService
    {
        /// <summary>
        /// Clears expired tags periodically; its Elapsed handler runs on a pool thread.
        /// </summary>
        private readonly System.Timers.Timer cleanupTimer;
        private readonly Func<bool> isFlashEnabled;
        /// <summary>
        /// Time each tag was last set, compared with ttl to decide when the tag expires.
        /// </summary>
        private readonly Dictionary<ExifTag, DateTime> tagTimestamps;
        /// <summary>
        /// How long a tag stays valid after it was last set.
        /// </summary>
        private readonly TimeSpan ttl;

        /// <summary>
        /// Gets the current tags.
        /// </summary>
        /// <value>
        /// The current tags.
        /// </value>
        public ObservableDictionary<ExifTag, object> Tags { get; }
    }
}
