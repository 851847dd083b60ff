using System.Globalization;
using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
	partial class IsInputRayfinConverter : IValueConverter
	{
		/// <summary>
		/// True when the input is a Rayfin camera's input.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is RayfinRTSPInputVM;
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
