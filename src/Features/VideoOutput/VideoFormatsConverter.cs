
/*
 * Turns a sequence of video formats into a list of their names for display, in one direction only.
 */
using DravaFen.ViewModels;

using System.Windows.Data;

namespace DravaFen.Features.VideoOutput
{
    partial class VideoFormatsConverter : IValueConverter
    {
        /// <summary>
        /// Shows video formats by their names.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-enumerable value gives null; otherwise each item becomes its ToString
            // text, so two formats give a two-name list.
            return (value as System.Collections.IEnumerable)?.Cast<object>().Select(f => f.ToString()).ToList();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Names cannot be read back into formats, so any write back through this converter
            // throws.
            throw new NotSupportedException();
        }
    }
}
