using System.Windows.Data;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
	public partial class GridRowConverter : IValueConverter
	{
	}
}
