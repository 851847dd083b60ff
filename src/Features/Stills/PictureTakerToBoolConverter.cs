using System;
using System.Globalization;
using System.Windows.Data;

namespace DravaFen.Features.Stills
{
    public partial class PictureTakerToBoolConverter : IValueConverter
    {
        /// <summary>
        /// One-way converter; binding back from the view is not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
