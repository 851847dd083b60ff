using System.Windows;
using System.Windows.Controls;
using DravaFen.ViewModels;
using SoldeNia.Core.Models;

namespace DravaFen.Controls
{
	/// <summary>
	/// Interaction logic for Activation.xaml
	/// </summary>
	public partial class Activation : UserControl
	{
	}
}
