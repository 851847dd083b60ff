using GalaSoft.MvvmLight;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// The strobe on a camera input: whether it is firing, and whether the camera drives it
    /// itself (internal mode).
    /// </summary>
    public class StrobeSettingsVM : ObservableObject
    {
        private bool isActive;
        private bool isActiveInternalMode;

        /// <summary>
        /// Raised with the new state when the strobe starts or stops firing.
        /// </summary>
        public event EventHandler<bool> IsActiveChanged;

        public bool IsActive
        {
            get => isActive;
            set
            {
                if (Set(ref isActive, value))
                {
                    IsActiveChanged?.Invoke(this, value);
                }
            }
        }

        public bool IsActiveInternalMode
        {
            get => isActiveInternalMode;
            set => Set(ref isActiveInternalMode, value);
        }
    }
}
