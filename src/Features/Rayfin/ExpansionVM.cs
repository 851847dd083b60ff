/*
 * Shows the expansion port type, which stays null until set, with a refresh command and a REST
 * helper.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace DravaFen.Features.Rayfin
{
    public class ExpansionVM : ObservableObject
    {
        public string ExpansionPortType => expansionType;
        public RelayCommand RefreshCmd { get; }
        private readonly RestHelper rest;
        private string? expansionType;
        private RelayCommand? refreshCmd;
    }
}
