using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

using SoldeNia.Core.Desktop.Messaging.Interfaces;

using SymeBex.Extensions;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SubCUI;

using System;

namespace DravaFen.Features.Rayfin
{
    public partial class RayfinNetworkVM : ObservableObject
    {
        private readonly IDialogService dialog;

        private readonly RestHelper restHelper;

        private string dns1;

        private string dns2;

        private RelayCommand<RayfinCameraControlVM> enableDHCPCameraCmd;

        private RelayCommand enableDHCPCmd;

        private RelayCommand<string> enableDHCPSerialCmd;

        private RelayCommand enableStaticIPCmd;

        private string gateway;

        private string ipAddress;

        /// <summary>
        /// Set while the camera is being returned to DHCP.
        /// </summary>
        private bool isRecovering;

        private bool isStatic;

        private string staticIpAddress;

        private string subnetMask;

        public string Gateway => gateway;

        public string IPAddress => ipAddress;

        public event EventHandler IPChanged;

        public bool IsStaticIP => isStatic;

        public bool IsRecovering => isRecovering;

        /// <summary>
        /// A change of address reapplies the static IP configuration.
        /// </summary>
        private void RayfinNetworkVM_IPChanged() => EnableStaticIP();

        public string DNS2 => dns2;

        public string DNS1 => dns1;

        public string SubnetMask => subnetMask;

        /// <summary>
        /// Recovery to DHCP can target a camera control or a serial identifier.
        /// </summary>
        public RelayCommand<RayfinCameraControlVM> RecoverToDHCPCameraCmd { get; }

        public RelayCommand EnableStaticIPCmd { get; }

        public string StaticIPAddress => staticIpAddress;

        public RelayCommand EnableDHCPCmd { get; }

        /// <summary>
        /// Takes a serial string to pick the camera to recover.
        /// </summary>
        public RelayCommand<string> RecoverToDHCPSerialCmd { get; }
    }
}
