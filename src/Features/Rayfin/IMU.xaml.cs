using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
	/// <summary>
	/// Interaction logic for IMU.xaml
	/// </summary>
	public partial class IMU : UserControl
	{
	}
}
