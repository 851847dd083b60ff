using SoldeNia.Core.Desktop.Stateful;
using SoldeNia.Core.Enums;
using SoldeNia.Inspector.WinUI;
using DravaFen.API.Interfaces;
using System;
using System.Windows;
using System.Windows.Data;
using Markers = DravaFen.Services.Markers;

namespace DravaFen.Features.Stills
{
    public partial class TakerIsJPEG : IValueConverter
    {
        /// <summary>
        /// One-way converter; the view never writes values back through it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
