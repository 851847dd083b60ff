using System.Windows;
using System.Windows.Controls;
using DravaFen.Services.RTSPOutput;
using DravaFen.ViewModels;
using SoldeNia.Standard.Models;
using System.Windows.Controls.Primitives;
using SoldeNia.Core.Features.VideoInfo;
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
