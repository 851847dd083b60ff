/*
 * A WPF converter that gives true when the bound value is a picture taker and false for anything
 * else, null included; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DravaFen.API.Interfaces;

namespace DravaFen.Features.Stills
{
    public partial class PictureTakerToBoolConverter : IValueConverter
    {
        /// <summary>
        /// True when there is a picture taker.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IAsyncPictureTaker;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For one-way bindings only: a two-way binding throws here.
            throw new NotSupportedException();
        }
    }
}
