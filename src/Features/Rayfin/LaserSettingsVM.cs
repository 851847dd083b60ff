/*
 * Bindable laser state: whether the laser is on and whether it is inverted. It holds a command to
 * toggle the laser and a command to invert, plus a SwitchVM for the on/off switch, with a
 * dispatcher and a REST helper held alongside. The JsonIgnore attributes are from
 * System.Text.Json.
 */
using System.Text.Json.Serialization;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using DravaFen.API.Interfaces;
using SymeBex.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class LaserSettingsVM : ObservableObject
    {
        private readonly IDispatcher dispatcher ;
        private readonly RestHelper restHelper ;
        private bool isInverted;
        private bool laserIsOn;

        private RelayCommand<string>? mantaRayInvertCmd;
        private RelayCommand<bool>? toggleLaserCmd;
        [JsonIgnore]
        public RelayCommand<string> MantaRayInvertCmd { get; }
        [JsonIgnore]
        public RelayCommand<bool> ToggleLaserCmd { get;}
        [JsonIgnore]
        public bool LaserIsOn => laserIsOn;

        /// <summary>
        /// The laser's on or off state.
        /// </summary>
        [JsonIgnore]
        public SwitchVM LaserVM { get; } = new SwitchVM();
        [JsonIgnore]
        public bool IsInverted => isInverted;
    }
}
