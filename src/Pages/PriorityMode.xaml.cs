using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using DravaFen.Features.Channels;
using DravaFen.ViewModels;
using SymeBex.DVR.Features.Encoding;
using System.Windows.Media.Animation;

namespace DravaFen.Pages;

public partial class PriorityMode : UserControl
{
}
