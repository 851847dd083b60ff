using System.Windows.Data;

using MPLATFORMLib;

using DravaFen.ViewModels;

namespace DravaFen.Features.VideoOutput
{
    partial class VideoFormatConverter : IValueConverter
    {
        /// <summary>
        /// Shows a video format by its name.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Reads a video format back from its name.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Enum.Parse<eMVideoFormat>((string)value);
        }
    }
}
