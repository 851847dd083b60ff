/*
 * Bindable state of one expansion output, identified by Id. It shows whether the output is on,
 * whether it is faulted, and whether it disables picture taking, and holds on and off commands
 * with a REST helper.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.API.Interfaces;

namespace DravaFen.Features.Rayfin
{
    public class ExpansionOutputService : ObservableObject
    {
        public bool IsOn => isOn;
        public RelayCommand OnCmd { get; }
        public string Id { get; }
        public bool IsFaulted => isFaulted;
        public RelayCommand OffCmd { get; }
        public bool IsTakingPictureDisabled => isTakingPictureDisabled;

        private readonly RestHelper rest;
        private bool isFaulted;
        private bool isOn;

        private RelayCommand? offCmd;
        private RelayCommand? onCmd;
        private bool isTakingPictureDisabled = false;
    }
}
