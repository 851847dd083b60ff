using System;
using System.Collections.Generic;
using System.IO;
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
        /// Occurs when a picture has been taken and saved.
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
        /// Whether this instance is taking stills; the same as IsRDIing.
        /// </summary>
        public bool IsStarted => IsRDIing;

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
		private static readonly TimeSpan DefaultDriftCompensation = TimeSpan.FromMilliseconds(150);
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

        /// <summary>
        /// Takes repeated stills through the taker and saves them through the saver.
        /// </summary>
        public RDIService(IAsyncPictureTaker compositeTaker, PictureSavingService pictureSaver)
        {
            this.compositeTaker = compositeTaker;
            this.pictureSaver = pictureSaver;
            rdiTimes = new Queue<DateTime>();
            rdiDriftCompensation = DefaultDriftCompensation;
            RDIRate = RDIRateMin;
            rdiDriftCompensationTimer = new timer(1000);
            rdiDriftCompensationTimer.Elapsed += (s, e) => CompensateDrift();
        }

        /// <summary>
        /// Starts taking stills at the rate, kept within RDIRateMin and RDIRateMax. A fresh start
        /// forgets the rate measured so far; a restart keeps it.
        /// </summary>
        public void Start(double rate, bool isRestart)
        {
            RDIRate = Math.Clamp(rate, RDIRateMin, RDIRateMax);
            if (!isRestart)
            {
                rdiTimes.Clear();
                pictureCount = 0;
                rdiDriftCompensation = DefaultDriftCompensation;
            }
            tokenSource?.Cancel();
            tokenSource = new CancellationTokenSource();
            _ = CaptureAsync(tokenSource.Token);
            rdiDriftCompensationTimer.Start();
            SetIsRDIing(true);
        }

        /// <summary>
        /// Stops taking stills.
        /// </summary>
        public void Stop()
        {
            tokenSource?.Cancel();
            rdiDriftCompensationTimer.Stop();
            SetIsRDIing(false);
        }

        /// <summary>
        /// Takes and saves a still every 1/RDIRate seconds, less the time the still took and each
        /// still's share of the drift compensation, until cancelled or a still fails.
        /// </summary>
        private async Task CaptureAsync(CancellationToken token)
        {
            var interval = TimeSpan.FromSeconds(1 / RDIRate);
            while (!token.IsCancellationRequested)
            {
                var started = DateTime.Now;
                try
                {
                    var picture = await compositeTaker.TakePictureAsync();
                    if (picture != null)
                    {
                        await pictureSaver.SavePictureAsync(picture);
                    }
                }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException or InvalidOperationException)
                {
                    CaptureFailed?.Invoke(this, e.Message);
                    Stop();
                    return;
                }
                pictureCount++;
                RDIPictureSaved?.Invoke(this, EventArgs.Empty);
                MeasureRate(DateTime.Now);
                // The compensation is the drift over the whole window, so each still of the
                // window takes its share.
                var wait = interval - (DateTime.Now - started) - rdiDriftCompensation / (RDIRate * QueueMaxSeconds);
                if (wait > TimeSpan.Zero)
                {
                    try
                    {
                        await Task.Delay(wait, token);
                    }
                    catch (TaskCanceledException)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the stills of the last QueueMaxSeconds; their number over that window is the
        /// measured rate.
        /// </summary>
        private void MeasureRate(DateTime now)
        {
            lock (rdiTimes)
            {
                rdiTimes.Enqueue(now);
                while (rdiTimes.Peek() < now.AddSeconds(-QueueMaxSeconds))
                {
                    rdiTimes.Dequeue();
                }
                actualRDIRate = rdiTimes.Count / (double)QueueMaxSeconds;
            }
            ActualRDIRateChanged?.Invoke(this, actualRDIRate);
        }

        /// <summary>
        /// Once a full window has been measured, shortens the wait between stills while the
        /// measured rate lags the target, and lengthens it while the rate runs ahead.
        /// </summary>
        private void CompensateDrift()
        {
            if (pictureCount < RDIRate * QueueMaxSeconds)
            {
                return;
            }
            var step = TimeSpan.FromMilliseconds(10);
            rdiDriftCompensation += actualRDIRate < RDIRate ? step : -step;
        }

        private void SetIsRDIing(bool value)
        {
            if (isRDIing != value)
            {
                isRDIing = value;
                IsRDIingChanged?.Invoke(this, value);
            }
        }
    }
}
