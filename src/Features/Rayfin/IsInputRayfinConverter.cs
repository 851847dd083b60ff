using System.Windows.Data;

namespace DravaFen.Features.Rayfin
{
	partial class IsInputRayfinConverter : IValueConverter
	{
	}
}
