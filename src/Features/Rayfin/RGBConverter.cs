using System.Windows;
using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
    public partial class RGBConverter : IValueConverter
    {
        /// <summary>
        /// Parameterless constructor so the converter can be created as a XAML resource.
        /// </summary>
        public RGBConverter()
        {
        }
    }
}
