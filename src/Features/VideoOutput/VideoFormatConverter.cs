using System.Windows.Data;

using MPLATFORMLib;

using DravaFen.ViewModels;

namespace DravaFen.Features.VideoOutput
{
    partial class VideoFormatConverter : IValueConverter
    {
    }
}
