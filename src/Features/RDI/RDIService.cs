using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using timer = System.Timers.Timer;
using DravaFen.Features.Stills;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin;

namespace DravaFen.Features.RDI
{
    /// <summary>
    /// Runs repeated still capture at a target rate and reports the measured rate alongside it.
    /// </summary>
    public class RDIService
	{
        public double ActualRDIRate => actualRDIRate;

        /// <summary>
        /// The target RDI rate.
        /// </summary>
        public double RDIRate { get; private set; }

        public event EventHandler<double>? ActualRDIRateChanged;
        /// <summary>
        /// Occurs when the capture has failed with the supplied reason.
        /// </summary>
        public event EventHandler<string>? CaptureFailed;
        /// <summary>
        /// Occurs when the <see cref="IsRDIing"/> property has changed.
        /// </summary>
        public event EventHandler<bool>? IsRDIingChanged;
        /// <summary>
        /// Occurs when a picture has successfully taken and saved.
        /// </summary>
        public event EventHandler? RDIPictureSaved;

		/// <summary>
		/// Gets a value indicating whether this instance is currently
		/// performing RDI.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is currently performing RDI;
		/// otherwise, <c>false</c>.
		/// </value>
		public bool IsRDIing => isRDIing;
        public bool IsInternalRDI { get; private set; }

        /// <summary>
        /// Capture times older than this window are dropped, so the measured rate covers roughly
        /// the last ten seconds.
        /// </summary>
        private const int QueueMaxSeconds = 10;
        /// <summary>
        /// Rates at or above this value are handled differently from slower ones.
        /// </summary>
        private const double RawRDIRateMin = 1.5; // decided by testing
        /// <summary>
        /// Together with RDIRateMin this bounds the target rate to 0.5 through 10 pictures per
        /// second.
        /// </summary>
        private const double RDIRateMax = 10; // 10 FPS seems like a solid cap
        /// <summary>
        /// 0.5 per second means one picture every two seconds.
        /// </summary>
        private const double RDIRateMin = 0.5; // one picture every two seconds.
        public timer RDIInternalActualRateTimer;
		/// <summary>
		/// A guess at how much we are drifting over a period of
		/// the last <see cref="QueueMaxSeconds"/> seconds. This value
		/// is loosely calculated based on an estimated drift per
		/// second.
		/// </summary>
		private static readonly TimeSpan DefaultDriftCompensation = Debugger.IsAttached ? TimeSpan.FromMilliseconds(150) : TimeSpan.FromMilliseconds(150);
        private readonly IAsyncPictureTaker? compositeTaker;
        private readonly PathService? picturePathService;
        private readonly PictureSavingService? pictureSaver;
        /// <summary>
        /// Fires separately from the capture loop to adjust the drift compensation.
        /// </summary>
        private readonly timer rdiDriftCompensationTimer;
        /// <summary>
        /// Holds recent capture timestamps; with 20 entries in the 10 second window the measured
        /// rate is 2 per second.
        /// </summary>
        private readonly Queue<DateTime> rdiTimes;
        private readonly RestHelper? restHelper;
        /// <summary>
        /// Measured rate, which can differ from RDIRate.
        /// </summary>
        private double actualRDIRate;
        private bool isRDIing;
        private int pictureCount;
        private TimeSpan rdiDriftCompensation;
        private int sanityCount;
        /// <summary>
        /// Replaced for each run so that stopping cancels only the current capture loop.
        /// </summary>
        private CancellationTokenSource? tokenSource;
    }
}
