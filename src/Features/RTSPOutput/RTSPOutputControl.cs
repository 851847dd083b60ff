using System.Windows;
using System.Windows.Controls;
using DravaFen.ViewModels;
using SoldeNia.Standard.Models;
using System.Windows.Controls.Primitives;
using GalaSoft.MvvmLight.Command;
using DravaFen.Features.Output;

namespace DravaFen.Features.RTSPOutput
{
    /// <summary>
    /// Interaction logic for RTSPOutputControl.xaml
    /// </summary>
    public partial class RTSPOutputControl : UserControl
	{

	}
}
