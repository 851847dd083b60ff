/*
 * A user control that carries a preview view model as a settable property.
 */
using System.Windows;
using System.Windows.Controls;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Pages;

public partial class OverlayPage : UserControl
{
	public static readonly DependencyProperty PreviewVMProperty;

	public PreviewVM PreviewVM { get; set; }
}
