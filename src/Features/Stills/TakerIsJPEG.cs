using SoldeNia.Core.Enums;
using DravaFen.API.Interfaces;
using System;
using System.Windows;
using System.Windows.Data;

namespace DravaFen.Features.Stills
{
    public partial class TakerIsJPEG : IValueConverter
    {
        /// <summary>
        /// True when the picture taker's stills are JPEGs: the camera's always are, and a frame
        /// grab's are when it is set to JPEG.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value switch
            {
                Services.FrameGrabService frameGrab => frameGrab.IsJpeg,
                Rayfin.RayfinStillService or Rayfin.RayfinInternalStillService => true,
                _ => false,
            };
        }

        /// <summary>
        /// One-way converter; the view never writes values back through it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
