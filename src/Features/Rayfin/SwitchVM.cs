using GalaSoft.MvvmLight;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// A device on the camera that is switched on or off, such as the lamp or the laser.
    /// </summary>
    public class SwitchVM : ObservableObject
    {
        private bool isActive;

        /// <summary>
        /// Raised with the new state when the device is switched.
        /// </summary>
        public event Action<bool> IsActiveChanged;

        public bool IsActive
        {
            get => isActive;
            set
            {
                if (Set(ref isActive, value))
                {
                    IsActiveChanged?.Invoke(value);
                }
            }
        }
    }
}
