/*
 * Turns a packed integer colour into a WPF brush for one-way bindings; ConvertBack throws
 * NotSupportedException.
 */
using System.Windows.Media;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
    public partial class RGBConverter : IValueConverter
    {
        /// <summary>
        /// Turns a 0xRRGGBB colour value into a brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rgb = System.Convert.ToInt32(value);
            // Each shift brings one channel down to the low byte and the byte cast drops the bits
            // above it: 0x336699 gives red 0x33, green 0x66 and blue 0x99.
            return new SolidColorBrush(Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public RGBConverter()
        {
        }
    }
}
