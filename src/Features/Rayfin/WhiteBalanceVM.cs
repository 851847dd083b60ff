/*
 * Bindable white balance state for the camera: red, green and blue gains as floats, an auto flag,
 * the selected preset and name, and the custom preset lists. Each gain has up, down and
 * set-from-a-value commands, alongside commands for toggling white balance, handling a selection
 * change and saving, deleting or cancelling a custom preset. The values are read-only over private
 * fields, so they change only inside the class.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SymeBex.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class WhiteBalanceVM : ObservableObject
    {
        #region const

        private const int MaxGain = 3;

        private const int MinGain = 0;
        private static readonly bool DefaultWhiteBalance = false;

        #endregion

        #region private

        private readonly IDispatcher dispatcher;
        private float b;

        private RelayCommand bDownCmd;

        private RelayCommand bUpCmd;
        private float g;

        private RelayCommand gDownCmd;

        private RelayCommand gUpCmd;
        private bool isAuto;
        private float r;

        private RelayCommand rDownCmd;
        private RestHelper restHelper;

        private RelayCommand rUpCmd;

        private string selectedWB;

        private RelayCommand toggleWhiteBalanceCmd;

        #endregion private

        #region public

        #region properties
        private RelayCommand<SelectionChangedEventArgs> selectionChangedCmd;

        public float R => r;

        public RelayCommand BDownCmd { get; }

        /// <summary>
        /// Takes a float command parameter, as UpdateGCmd and UpdateBCmd do.
        /// </summary>
        public RelayCommand<float> UpdateRCmd { get; }

        public RelayCommand RUpCmd { get; }

        public float G => g;
        private bool isCustomPresetSelected;
        private RelayCommand saveCustomPresetCommand;
        private RelayCommand deleteCustomPresetCommand;
        private RelayCommand cancelCustomPresetCommand;
        private string selectedName;
        private RelayCommand<float> updateRCmd;
        private RelayCommand<float> updateBCmd;
        private RelayCommand<float> updateGCmd;

        public string SelectedName => selectedName;

        public RelayCommand BUpCmd { get; }

        public float B => b;

        public RelayCommand RDownCmd { get; }

        /// <summary>
        /// Takes WPF's SelectionChangedEventArgs, so the view has to pass the event's arguments to
        /// the command.
        /// </summary>
        public RelayCommand<SelectionChangedEventArgs> SelectionChangedCmd { get; }

        public RelayCommand<float> UpdateGCmd { get; }

        // custom presets
        public ObservableCollection<string> WhiteBalancePresets { get; set; }

        public RelayCommand ToggleWhiteBalanceCmd { get; }

        public RelayCommand DeleteCustomPresetCommand { get; }

        public bool IsCustomPresetSelected => isCustomPresetSelected;

        public RelayCommand GDownCmd { get; }

        public bool IsAuto => isAuto;

        public RelayCommand<float> UpdateBCmd { get; }

        public RelayCommand SaveCustomPresetCommand { get; }

        public RelayCommand GUpCmd { get; }

        /// <summary>
        /// A plain List with a public setter, so neither replacing it nor changing its items raises
        /// a notification, unlike item changes in the ObservableCollection of presets above.
        /// </summary>
        public List<string> OriginalWBPresetList { get; set; }

        public string SelectedWB => selectedWB;

        public RelayCommand CancelCustomPresetCommand { get; }

        #endregion

        #endregion
    }
}
