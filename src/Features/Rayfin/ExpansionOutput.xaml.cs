using System.Diagnostics.Tracing;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    public partial class ExpansionOutput : UserControl
	{
	}
}
