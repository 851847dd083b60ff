using System.Diagnostics.Tracing;
using System.Runtime;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    public partial class ExpansionOutputs : UserControl
	{
	}
}
