using SoldeNia.Standard.Extensions;

using DravaFen.ViewModels;

using System.Windows.Data;

namespace DravaFen.Features.VideoOutput
{
    partial class VideoFormatsConverter : IValueConverter
    {
    }
}
