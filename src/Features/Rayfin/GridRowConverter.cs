using System.Globalization;
using System.Windows.Data;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
	public partial class GridRowConverter : IValueConverter
	{
		/// <summary>
		/// Gives the row of the item at index value in a grid whose column count is the parameter.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return System.Convert.ToInt32(value) / System.Convert.ToInt32(parameter);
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
