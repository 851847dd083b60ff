using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
	public partial class BaudStandard : UserControl
	{
	}
}
