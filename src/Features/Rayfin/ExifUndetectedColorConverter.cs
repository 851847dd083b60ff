using System.Windows.Media;
using System.Globalization;
using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
	public partial class ExifUndetectedColorConverter : IValueConverter
	{
		/// <summary>
		/// Colours an Exif value red while it has not been detected (null), and leaves it uncoloured once it has.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null ? Brushes.Red : Brushes.Transparent;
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
