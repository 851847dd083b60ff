/*
 * Read-only, bindable description of an auxiliary serial device: its name, baud rate and serial
 * standard, any of which may be null.
 */
using GalaSoft.MvvmLight;

namespace DravaFen.Features.Rayfin
{
    public class AuxDevice : ObservableObject
    {
		public string? Name => name;
        public string? BaudRate => baudRate;
        public string? SerialStandard => serialStandard;

        private string? baudRate;
        private string? name;
        private string? serialStandard;
    }
}
