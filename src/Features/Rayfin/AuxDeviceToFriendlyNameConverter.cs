using System.Globalization;
using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
	public partial class AuxDeviceToFriendlyNameConverter : IValueConverter
	{
		/// <summary>
		/// Shows an auxiliary device by its name, or by its serial standard and baud rate when it has none.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is AuxDevice device ? device.Name ?? $"{device.SerialStandard} {device.BaudRate}" : value;
		}

		/// <summary>
		/// One-way converter; binding back from the view is not supported.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
