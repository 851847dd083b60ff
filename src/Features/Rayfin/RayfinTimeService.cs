/*
 * Polls the camera's api/time resource on two one-second timers, both started by the constructor:
 * one reads the clock, time zone, NTP server and clock mode, the other the NTP drift and its
 * threshold. Each value is kept in a field and passed through Update, which raises that value's
 * event only when it differs from the stored one, so subscribers such as RayfinTimeVM hear of
 * changes rather than of every read. The read-only properties return the last stored values.
 */
using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.Enums;
using System;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    public class RayfinTimeService
    {
        private readonly RestHelper restHelper;

        private TimeSpan cameraTimeOffset;

        private RayfinClockMode clockMode;

        private Timer driftTimer;

        private double ntpClockDrift;
        private double ntpClockDriftThreshold;

        private string ntpServerAddress;

        private DateTime systemDateTime;

        private Timer timer;

        private string timeZone;

        public event EventHandler<DateTime> SystemDateTimeChanged;

        /// <summary>
        /// Time between reads of the camera's clock settings, and of its drift, in milliseconds.
        /// </summary>
        private const int ReadInterval = 1000;

        public RayfinTimeService(RestHelper restHelper)
        {
            this.restHelper = restHelper;
            timer = new Timer(ReadInterval);
            // Elapsed runs on a thread-pool thread, so the events below are raised on that thread
            // too.
            timer.Elapsed += async (s, e) => await ReadClockAsync();
            timer.Start();
            driftTimer = new Timer(ReadInterval);
            driftTimer.Elapsed += async (s, e) => await ReadDriftAsync();
            driftTimer.Start();
        }

        /// <summary>
        /// Reads the camera's clock, time zone, NTP server and clock mode, and raises the event
        /// of each one that changed.
        /// </summary>
        private async Task ReadClockAsync()
        {
            // A null state, when the camera does not answer, skips every read, so the fields keep
            // their last values and no event is raised.
            var state = await restHelper.GetStateAsync("api/time");
            state?.Read<DateTime>("systemDateTime", v =>
            {
                // The offset of the camera clock from the local one at this read: a camera at
                // 10:00:05 against a local 10:00:00 gives +5 seconds.
                cameraTimeOffset = v - DateTime.Now;
                Update(ref systemDateTime, v, SystemDateTimeChanged);
            });
            state?.Read<string>("timeZone", v => Update(ref timeZone, v, TimeZoneChanged));
            state?.Read<string>("ntpServer", v => Update(ref ntpServerAddress, v, NtpServerChanged));
            // The camera's text is converted to RayfinClockMode before Update compares it.
            state?.Read<string>("clockMode", v => Update(ref clockMode, new StringToRayfinClockMode().Convert(v), ClockModeChanged));
        }

        /// <summary>
        /// Reads the camera's NTP clock drift and its rejection threshold, and raises the event of
        /// each one that changed.
        /// </summary>
        private async Task ReadDriftAsync()
        {
            var state = await restHelper.GetStateAsync("api/time");
            state?.Read<double>("ntpClockDrift", v => Update(ref ntpClockDrift, v, NtpClockDriftChanged));
            state?.Read<double>("ntpClockDriftThreshold", v => Update(ref ntpClockDriftThreshold, v, NtpClockDriftThresholdChanged));
        }

        /// <summary>
        /// The field is set before the event is raised, so a handler that reads the property sees
        /// the new value. A first read that equals the type's default, such as a drift of 0, raises
        /// nothing.
        /// </summary>
        private void Update<T>(ref T field, T value, EventHandler<T> changed)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                changed?.Invoke(this, value);
            }
        }

        public DateTime SystemDateTime => systemDateTime;

        [Converter(typeof(StringToRayfinClockMode))]
        public RayfinClockMode ClockMode => clockMode;

        public string TimeZone => timeZone;
        public event EventHandler<string> TimeZoneChanged;
        public double NtpClockDrift => ntpClockDrift;

        public string NtpServer => ntpServerAddress;

        public event EventHandler<double> NtpClockDriftThresholdChanged;
        public event EventHandler<string> NtpServerChanged;
        public event EventHandler<RayfinClockMode> ClockModeChanged;

        public double NtpClockDriftThreshold => ntpClockDriftThreshold;

        public event EventHandler<double> NtpClockDriftChanged;
    }
}
