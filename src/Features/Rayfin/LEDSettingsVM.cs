/*
 * Bindable lamp and strobe state: on or off flags, integer brightness values, and commands to set
 * them or step them up and down. The JsonIgnore attributes here come from System.Text.Json, so
 * they affect only that serializer.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Text.Json.Serialization;

namespace DravaFen.Features.Rayfin
{
    public class LEDSettingsVM : ObservableObject
    {
        public int StrobeBrightness => strobeBrightness;
        [JsonIgnore]
        public RelayCommand<string> SetLampBrightness { get; }
        public RelayCommand StrobeBrightnessUpCmd { get; }
        [JsonIgnore]
        public bool IsStrobeEnabled => isStrobeEnabled;
        public int LampBrightness => lampBrightness;
        public RelayCommand LampBrightnessDownCmd { get; }
        public RelayCommand LampBrightnessUpCmd { get; }
        [JsonIgnore]
        public bool LampIsOn
        {
            get => lampIsOn;
            set => Set(ref lampIsOn, value);
        }

        /// <summary>
        /// The lamp's on or off state.
        /// </summary>
        [JsonIgnore]
        public SwitchVM LampVM { get; } = new SwitchVM();
        public RelayCommand StrobeBrightnessDownCmd { get; }
        [JsonIgnore]
        public RelayCommand<bool> SetStrobeCmd { get; }
        [JsonIgnore]
        public RelayCommand<string> SetStrobeBrightness { get; }
        [JsonIgnore]
        public RelayCommand<bool> SetLampCmd { get; }
        private readonly RestHelper restHelper;

        private int lampBrightness;
        private int strobeBrightness;

        private RelayCommand? lampBrightnessUpCmd;
        private RelayCommand? lampBrightnessDownCmd;
        private RelayCommand? strobeBrightnessUpCmd;
        private RelayCommand? strobeBrightnessDownCmd;

        private RelayCommand<bool>? setLampCmd;

        private bool lampIsOn;

        private bool isStrobeEnabled;

        private RelayCommand<bool>? setStrobeCmd;
        private RelayCommand<string>? setStrobeBrightness;

        private RelayCommand<string>? setLampBrightness;

        /// <summary>
        /// Gates the step-up commands: at a brightness of 100, stepping up is disabled, and at 99
        /// it is still allowed.
        /// </summary>
        private bool CanStrobeBrightnessUp() => StrobeBrightness < 100;

        private bool CanLampBrightnessUp() => LampBrightness < 100;

        /// <summary>
        /// Gates the step-down commands: at a brightness of 5, stepping down is disabled. Together
        /// with the up checks, stepping keeps brightness between 5 and 100, though the
        /// set-brightness commands are not gated here.
        /// </summary>
        private bool CanLampBrightnessDown() => LampBrightness > 5;

        private bool CanStrobeBrightnessDown() => StrobeBrightness > 5;
    }
}
