using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
	/// <summary>
	/// Interaction logic for LaserSettings.xaml
	/// </summary>
	public partial class LaserSettings : UserControl
	{
	}
}
