/*
 * Holds whether the settings window is shown. ShowSettingsCmd sets that flag from its parameter,
 * and the setter tells bound views.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace DravaFen.Features.SettingsWindow
{
    public class SettingsWindowService : ObservableObject
    {
        private bool isVisible;

        private RelayCommand<bool> showSettingsCmd;

        public SettingsWindowService()
        {
        }

        public bool IsVisible
        {
            get => isVisible;
            set => Set(ref isVisible, value);
        }

        /// <summary>
        /// True shows the window and false hides it; one command serves both.
        /// </summary>
        public RelayCommand<bool> ShowSettingsCmd => showSettingsCmd ?? (showSettingsCmd = new RelayCommand<bool>(e => IsVisible = e));
    }
}
