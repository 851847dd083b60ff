/*
 * A bindable copy of RayfinTimeService's values. The constructor hooks a handler to each of the
 * service's six change events, and each handler passes the new value to the matching property,
 * whose private setter uses Set to store it and raise PropertyChanged when it differs. Values here
 * flow from the service into the view model; the to-set values, the time zone list and the
 * commands are exposed for binding.
 */
using SymeBex.Attributes;
using SymeBex.Converters;
using SymeBex.Enums;
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SymeBex.Extras;
using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class RayfinTimeVM : ObservableObject
    {
        #region const

        private const string DefaultNTPServer = "pool.ntp.org";

        #endregion

        #region private

        private readonly RayfinTimeService rayfinTimeService;
        private readonly IDialogService dialog;

        private RayfinClockMode clockMode;

        private RayfinClockMode clockModeToSet;
        private RelayCommand enableNTPCmd;

        private string ntpServerAddress;

        private RelayCommand setTimeCmd;
        private RelayCommand setTimeZoneCmd;
        private RelayCommand driftThresholdChangedCmd;

        private DateTime systemDateTime;

        private string timeZone;
        private double ntpClockDrift;

        private double ntpClockDriftThreshold;
        private KeyValuePair<string,string> timeZoneToSet;

        #endregion

        /// <summary>
        /// The service starts its timers when it is built and raises each event only on a change,
        /// so a value read before these subscriptions reaches the view model only when it next
        /// changes.
        /// </summary>
        public RayfinTimeVM(RayfinTimeService rayfinTimeService)
        {
            this.rayfinTimeService = rayfinTimeService;
            rayfinTimeService.SystemDateTimeChanged += OnSystemDateTimeChanged;
            rayfinTimeService.TimeZoneChanged += OnTimeZoneChanged;
            rayfinTimeService.NtpServerChanged += OnNtpServerChanged;
            rayfinTimeService.ClockModeChanged += OnClockModeChanged;
            rayfinTimeService.NtpClockDriftChanged += OnNtpClockDriftChanged;
            // The drift and threshold come from the service's second timer and the other four from
            // its first, so they update independently.
            rayfinTimeService.NtpClockDriftThresholdChanged += OnNtpClockDriftThresholdChanged;
        }

        private void OnNtpClockDriftThresholdChanged(object sender, double e)
        {
            NtpClockDriftThreshold = e;
        }

        public KeyValuePair<string,string> TimeZoneToSet => timeZoneToSet;

        /// <summary>
        /// Like the other handlers, this runs on the thread of the service's timer, so
        /// PropertyChanged is raised from that thread.
        /// </summary>
        private void OnSystemDateTimeChanged(object sender, DateTime e)
        {
            SystemDateTime = e;
        }

        public double NtpClockDrift
        {
            get => ntpClockDrift;
            // MvvmLight's Set compares with the default equality comparer and takes the property
            // name from the caller, here NtpClockDrift.
            private set => Set(ref ntpClockDrift, value);
        }

        public RelayCommand SetTimeCmd { get; }

        [Converter(typeof(StringToRayfinClockMode))]
        public RayfinClockMode ClockMode
        {
            get => clockMode;
            private set => Set(ref clockMode, value);
        }

        public string TimeZone
        {
            get => timeZone;
            private set => Set(ref timeZone, value);
        }

        private void OnNtpClockDriftChanged(object sender, double e)
        {
            NtpClockDrift = e;
        }

        public RelayCommand SetTimeZoneCmd { get; }

        public RelayCommand EnableNTPCmd { get; }

        /// <summary>
        ///     Gets the clock mode to set
        /// </summary>
        public RayfinClockMode ClockModeToSet => clockModeToSet;

        private void OnClockModeChanged(object sender, RayfinClockMode e)
        {
            ClockMode = e;
        }

        /// <summary>
        ///     Gets the valid time zones known to this camera
        /// </summary>
        public ObservableDictionary<string,string> TimeZones { get; }

        public RelayCommand DriftThresholdChangedCmd { get; }

        private void OnNtpServerChanged(object sender, string e)
        {
            NtpServer = e;
        }

        private void OnTimeZoneChanged(object sender, string e)
        {
            TimeZone = e;
        }

        /// <summary>
        ///     Gets the drift rejection threshold in the clock drift calculation
        /// </summary>
        public double NtpClockDriftThreshold
        {
            get => ntpClockDriftThreshold;
            private set => Set(ref ntpClockDriftThreshold, value);
        }

        public string NtpServer
        {
            get => ntpServerAddress;
            private set => Set(ref ntpServerAddress, value);
        }

        [Converter(typeof(StringToDateTime))]
        public DateTime SystemDateTime
        {
            get => systemDateTime;
            private set => Set(ref systemDateTime, value);
        }
    }
}
