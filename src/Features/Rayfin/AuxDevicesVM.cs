/*
 * View model for the auxiliary devices on one input. It exposes the selected device and the device
 * names on offer, commands to select a device and to apply serial settings, and the strobe and
 * zoom-lens view models for that input. A REST helper and the laser settings are held alongside
 * them, and PanTiltConfigured reports an integer when raised.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.API.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class AuxDevicesVM : ObservableObject
    {
        public event EventHandler<int>? PanTiltConfigured;
        public AuxDevice? SelectedDevice => selectedDevice;
        public IEnumerable<string> AvailableDevices { get; }

		public RelayCommand SelectDeviceCmd { get; }

		public RelayCommand ApplySerialSettingsCmd { get; }
        private readonly int input;
        private readonly LaserSettingsVM laser;
        private readonly RestHelper restHelper;
        private RelayCommand? applySerialSettingsCmd;

        private RelayCommand? selectDeviceCmd;
        private AuxDevice? selectedDevice;

        /// <summary>
        /// The strobe on this input.
        /// </summary>
        public StrobeSettingsVM StrobeSettingsVM { get; } = new StrobeSettingsVM();

        /// <summary>
        /// The zoom lens on this input.
        /// </summary>
        public ZoomLensVM ZoomLensFF { get; } = new ZoomLensVM();
    }
}
