/*
 * Holds key-up and key-down commands that take WPF key event arguments. It also holds the
 * pan-and-tilt and picture-taking view models and a REST helper, and leaves both commands out of
 * JSON.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.API.Interfaces;
using DravaFen.Features.Stills;
using System.Windows.Input;
using Newtonsoft.Json;

namespace DravaFen.Features.Rayfin
{
    public class HotKeyService
	{
		[JsonIgnore]
        public RelayCommand<KeyEventArgs> HotKeyUpCmd { get; }
		[JsonIgnore]
        public RelayCommand<KeyEventArgs> HotKeyDownCmd { get; }
		private readonly PanAndTiltVM panTilt;
		private readonly PictureTakingVM pictureTakingVM;
        private readonly RestHelper restHelper;

		private RelayCommand<KeyEventArgs>? hotKeyDownCmd;
        private RelayCommand<KeyEventArgs>? hotKeyUpCmd;
    }
}
