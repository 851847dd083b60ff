using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.Enums;
using System;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Holds the camera clock state and publishes each change through its own event, which
    /// RayfinTimeVM subscribes to.
    /// </summary>
    public class RayfinTimeService
    {
        private readonly RestHelper restHelper;

        /// <summary>
        /// Difference between the camera clock and the local clock.
        /// </summary>
        private TimeSpan cameraTimeOffset;

        private RayfinClockMode clockMode;

        private Timer driftTimer;

        private double ntpClockDrift;
        /// <summary>
        /// Drift rejection threshold used in the clock drift calculation.
        /// </summary>
        private double ntpClockDriftThreshold;

        private string ntpServerAddress;

        private DateTime systemDateTime;

        private Timer timer;

        private string timeZone;

        /// <summary>
        /// Each value has a matching Changed event; listeners get the new value as the event
        /// argument.
        /// </summary>
        public event EventHandler<DateTime> SystemDateTimeChanged;

        public DateTime SystemDateTime => systemDateTime;

        /// <summary>
        /// The named converter turns the camera's text value into the enum.
        /// </summary>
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
