/*
 * Holds the camera's network settings as bindable strings and pushes a static configuration to it
 * over REST. Setting StaticIPAddress to a new value raises IPChanged, whose handler is attached in
 * the constructor and calls EnableStaticIP. That method posts all five values to
 * api/network/static and, on success, marks the camera static. The subnet mask, gateway and name
 * servers must be set before the address, because the post reads them at that moment.
 */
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

        private bool isRecovering;

        private bool isStatic;

        private string staticIpAddress;

        private string subnetMask;

        public RayfinNetworkVM(RestHelper restHelper)
        {
            this.restHelper = restHelper;
            // Subscribes to its own event, so every new static address triggers a post without a
            // separate command.
            IPChanged += (s, e) => RayfinNetworkVM_IPChanged();
        }

        public string Gateway
        {
            get => gateway;
            set => Set(ref gateway, value);
        }

        public string IPAddress => ipAddress;

        public event EventHandler IPChanged;

        public bool IsStaticIP => isStatic;

        public bool IsRecovering => isRecovering;

        private void RayfinNetworkVM_IPChanged() => EnableStaticIP();

        public string DNS2
        {
            get => dns2;
            set => Set(ref dns2, value);
        }

        public string DNS1
        {
            get => dns1;
            set => Set(ref dns1, value);
        }

        public string SubnetMask
        {
            get => subnetMask;
            set => Set(ref subnetMask, value);
        }

        public RelayCommand<RayfinCameraControlVM> RecoverToDHCPCameraCmd { get; }

        public RelayCommand EnableStaticIPCmd { get; }

        /// <summary>
        /// The static address to give the camera; a new address raises IPChanged.
        /// </summary>
        public string StaticIPAddress
        {
            get => staticIpAddress;
            set
            {
                if (Set(ref staticIpAddress, value))
                {
                    IPChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Sends the static address, subnet mask, gateway and name servers to the camera; once
        /// it accepts them the camera is on a static address.
        /// </summary>
        private async void EnableStaticIP()
        {
            // Values are read at call time; any not yet set are null in the dictionary.
            var settings = new Dictionary<string, string>
            {
                ["ipAddress"] = staticIpAddress,
                ["subnetMask"] = subnetMask,
                ["gateway"] = gateway,
                ["dns1"] = dns1,
                ["dns2"] = dns2,
            };
            // The IPChanged handler does not wait for this, so two quick address changes start two
            // posts, each with the values current when it began. A failed post leaves IsStaticIP
            // unchanged.
            if (await restHelper.PostAsync("api/network/static", settings))
            {
                isStatic = true;
                // isStatic is written directly rather than through Set, so the notification for
                // IsStaticIP is raised by hand.
                RaisePropertyChanged(nameof(IsStaticIP));
            }
        }

        public RelayCommand EnableDHCPCmd { get; }

        public RelayCommand<string> RecoverToDHCPSerialCmd { get; }
    }
}
