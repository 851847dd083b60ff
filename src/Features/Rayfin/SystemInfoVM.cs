/*
 * A read-only bindable summary of the camera's system information: temperatures, humidity, disk
 * space, version strings, serial number, NTP server, time zone and link speed. Each public
 * property returns a private field, and nothing here writes those fields.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Core.Models;
using SymeBex.Extras;
using System;
using System.Collections.Concurrent;
using System.Timers;
using System.Windows.Threading;

namespace DravaFen.Features.Rayfin
{
    public class SystemInfoVM : ObservableObject
    {
        private double ambientTemp;

        private double cpuTemp;
        private string firmwareVersion;

        private string generation;

        private double humidity;
        private int networkLinkSpeed;

        private string ntpServerAddress;

        private string romVersion;

        private string serialNumber;

        private double storageSpace;
        private string teensyState;
        private string timeZone;
        private string version;

        private double totalStorageSpace;
        /// <summary>
        /// Backed by storageSpace, as TotalDiskSpaceGB is by totalStorageSpace and NtpServer by
        /// ntpServerAddress, so field names differ from property names.
        /// </summary>
        public double DiskSpaceRemainingGB => storageSpace;

        public string Version => version;

        public double AmbientTemp => ambientTemp;

        public string SerialNumber => serialNumber;

        public string NtpServer => ntpServerAddress;

        public string Generation => generation;

        public double TotalDiskSpaceGB => totalStorageSpace;

        public string RomVersion => romVersion;

        public string TimeZone => timeZone;

        public string TeensyState => teensyState;

        public double CPUTemp => cpuTemp;
        public double Humidity => humidity;

        public string FirmwareVersion => firmwareVersion;

        public int NetworkLinkSpeed => networkLinkSpeed;
    }
}
