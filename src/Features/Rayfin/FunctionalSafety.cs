/*
 * Holds the lamp, laser and strobe states, the LED and laser view models, and a settable
 * depth-checked flag.
 */
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Rayfin
{
    public class FunctionalSafety
    {
        private readonly LEDSettingsVM led;
        private readonly LaserSettingsVM laser;

        private bool lampIsOn;
        private bool laserIsOn;
        private bool isStrobeEnabled;

        public bool IsDepthChecked { get; set; }
    }
}
