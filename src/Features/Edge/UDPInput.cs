using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DravaFen.API;
using DravaFen.ViewModels;
using SymeBex;

namespace DravaFen.Features.Edge
{
	/// <summary>
	/// Interaction logic for UDPInput.xaml
	/// </summary>
	public partial class UDPInput : UserControl
	{

    }
}
